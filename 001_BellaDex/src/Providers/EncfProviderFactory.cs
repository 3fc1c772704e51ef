using MiroVia.Encf;
using System;

namespace BellaDex.Providers;

/// <summary>
/// Chooses the signing backend named by the company's e-CF setting. E-taxcore is the one
/// provider there is, and an empty provider type means it.
/// </summary>
public static class EncfProviderFactory
{
    public static IEncfProvider CreateProvider(EcfSetting ecfSetting)
    {
        string providerType = ecfSetting?.ProviderType?.Trim() ?? string.Empty;
        if (providerType.Length == 0 || providerType.Replace("-", "").Equals("etaxcore", StringComparison.OrdinalIgnoreCase))
            return new EtaxcoreEncfProvider();
        throw new NotSupportedException($"Proveedor de e-CF no soportado: {ecfSetting.ProviderType}");
    }
}
