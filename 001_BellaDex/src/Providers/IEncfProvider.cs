/*
 * Declares a named provider that signs an invoice using Company and EcfSetting data, checks
 * whether an ecf exists, and reports which ecf types it supports.
 */
using MiroVia;
using MiroVia.Encf;
using System.Threading.Tasks;

namespace BellaDex.Providers;

public interface IEncfProvider
{
    string ProviderName { get; }
    
    Task<EncfSignResult> SignEcfAsync(Company company, EcfSetting ecfSetting, Invoice invoice);
    Task<EncfValidationResult> ValidateEcfExistsAsync(Company company, EcfSetting ecfSetting, string ecf);

    bool SupportsEcfType(string ecfType);
}
