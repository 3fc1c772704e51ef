/*
 * Models taxpayer registry data. RncRequest is one registry row used as a selectable record.
 * RncResponse is one record returned by a lookup, and RncApiResponse pairs a count with a list of
 * those records.
 */
using System.Collections.Generic;

namespace Entities.POS
{
    public class RncRequest
    {
        public string RGE_RUC { get; set; }
        public string RGE_NOMBRE { get; set; }
        public string NOMBRE_COMERCIAL { get; set; }
        public string CATEGORIA { get; set; }
        public string REGIMEN_PAGOS { get; set; }
        public string ESTATUS { get; set; }

        /// <summary>
        /// Returns the key property's name through nameof, so renaming RGE_RUC updates it.
        /// GetDisplayMember does the same for RGE_NOMBRE.
        /// </summary>
        public static string GetValueMember()
        {
            return nameof(RGE_RUC);
        }

        public static string GetDisplayMember()
        {
            return nameof(RGE_NOMBRE);
        }
    }

    public class RncResponse
    {
        /// <summary>
        /// Every string defaults to empty, so a record whose fields are never set reads as empty
        /// strings rather than null.
        /// </summary>
        public string cedulaRNC { get; set; } = string.Empty;
        public string razonSocial { get; set; } = string.Empty;
        public string nombreComercial { get; set; } = string.Empty;
        public string actividadEconomica { get; set; } = string.Empty;
        public string fechaRegistro { get; set; } = string.Empty;
        public string estado { get; set; } = string.Empty;
        public string regimenPagos { get; set; } = string.Empty;
    }

    public class RncApiResponse
    {
        public int count { get; set; }
        /// <summary>
        /// Not initialized, so it stays null unless assigned.
        /// </summary>
        public List<RncResponse> data { get; set; }
    }
}
