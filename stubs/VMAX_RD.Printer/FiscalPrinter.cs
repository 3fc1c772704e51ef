// Stand-in for the vMax fiscal printer that the VMAX_RD ActiveX control drives (VMAX_RD.VMAXRD
// and AxVMAX_RD.AxVMAXRD sit on top of it). There is no printer here: every call it receives is
// written to VMAX_RD.journal beside the program, the documents it is sent are kept, and the
// status and information queries are answered from them. Amounts arrive in hundredths, prices
// include the tax.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace VMAX_RD.Printer
{
    public class FiscalPrinter
    {
        /// <summary>Result codes of this stand-in; 2052 is the printer's "Z closing required".</summary>
        public const int Ok = 0, PortClosed = 1, WrongState = 2, BadValue = 3, ZRequired = 2052;

        public static string JournalPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VMAX_RD.journal");

        private enum Document { None, Fiscal, NonFiscal }

        private class ZReport
        {
            public int Number;
            public DateTime Date;
            public int Documents;
            public long Total;
        }

        /// <summary>
        /// Fixed text takes the place of the header a real printer has programmed into it, and
        /// header lines after these three read back as empty.
        /// </summary>
        private static readonly string[] headerLines = { "COMERCIO DE PRUEBA", "RNC 000000000", "SANTO DOMINGO, R.D." };
        /// <summary>
        /// This state is static and in memory only: the Z history, numbering and open day are
        /// shared by every instance and are lost when the program ends, whereas a fiscal printer
        /// keeps them in its fiscal memory.
        /// </summary>
        private static readonly List<ZReport> zReports = new List<ZReport>();
        private static int fiscalSequence;
        private static DateTime? dayOpened;
        private static int dayDocuments;
        private static long dayTotal;

        private bool portOpen;
        private Document document = Document.None;
        private int documentType;
        private long gross, tax, paid;
        private readonly HashSet<int> rates = new HashSet<int>();

        public string Fecha { get; private set; } = "";
        public string Hora { get; private set; } = "";
        public int cambio { get; private set; }
        public int lModo { get; private set; }
        public string lineaEncabezado { get; private set; } = "";
        public string numRNC { get; private set; } = "";
        public string razonSocial { get; private set; } = "";
        public string ITBIS_1 { get; private set; } = "";
        public string ITBIS_2 { get; private set; } = "";
        public string ITBIS_3 { get; private set; } = "";
        public string ITBIS_4 { get; private set; } = "";
        public string ITBIS_5 { get; private set; } = "";
        public string ITBIS_6 { get; private set; } = "";
        public string ITBIS_7 { get; private set; } = "";
        public string ITBIS_8 { get; private set; } = "";
        public string ITBIS_9 { get; private set; } = "";
        public string ITBIS_10 { get; private set; } = "";
        public string infComprobante_nif { get; private set; } = "";
        public int infComprobante_TipoDoc { get; private set; }
        public int infComprobante_TotalBruto { get; private set; }
        public int infComprobante_TotalNeto { get; private set; }
        public int infComprobante_TotalITBIS { get; private set; }
        public int infComprobante_CantItemConITBIS { get; private set; }
        public int infComprobante_CantItemExentos { get; private set; }
        public int infComprobante_CantTasasImpuesto { get; private set; }
        public int infComprobante_CantPagos { get; private set; }
        public int infComprobante_CantDonaciones { get; private set; }

        private static void Journal(string text)
        {
            File.AppendAllText(JournalPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
        }

        private int Check(Document expected)
        {
            if (!portOpen) return PortClosed;
            return document == expected ? Ok : WrongState;
        }

        /// <summary>
        /// No device is contacted, so any port number from 1 up succeeds, even one the machine does
        /// not have, unlike opening a real serial port, which fails when the port does not exist.
        /// </summary>
        public int AbrirPuerto(ref short puerto)
        {
            if (puerto < 1) return BadValue;
            portOpen = true;
            Journal($"AbrirPuerto COM{puerto}");
            return Ok;
        }

        public int CerrarPuerto()
        {
            portOpen = false;
            Journal("CerrarPuerto");
            return Ok;
        }

        public int AbrirCFC(ref int copias, ref int tipo, ref short logo, ref string sucursal, ref string caja, ref string ncf, ref string razonSocialCliente, ref string rnc, ref string ncfReferencia)
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            if (string.IsNullOrWhiteSpace(ncf)) return BadValue;
            // The fiscal day starts with its first document and must be closed with a Z before
            // another day's documents.
            if (dayOpened.HasValue && dayOpened.Value != DateTime.Today) return ZRequired;
            dayOpened = DateTime.Today;
            document = Document.Fiscal;
            documentType = tipo;
            gross = tax = paid = 0;
            rates.Clear();
            cambio = 0;
            infComprobante_nif = ncf.Trim();
            infComprobante_TipoDoc = tipo;
            infComprobante_CantItemConITBIS = infComprobante_CantItemExentos = infComprobante_CantPagos = 0;
            Journal($"AbrirCFC tipo={tipo} copias={copias} logo={logo} sucursal={sucursal} caja={caja} ncf={ncf} razonSocial={razonSocialCliente} rnc={rnc} ncfRef={ncfReferencia}");
            return Ok;
        }

        public int ItemCF(ref int tipo, string descripcion1, string descripcion2, string descripcion3, string descripcion4, string descripcion5, string descripcion6, string descripcion7, string descripcion8, string descripcion9, string descripcion, ref int cantidad, ref int precio, ref short itbis)
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            if (cantidad <= 0 || precio < 0) return BadValue;
            long amount = (long)Math.Round((decimal)cantidad * precio / 100m, MidpointRounding.AwayFromZero);
            // Type 2 is a discount line: it takes the amount off the receipt.
            if (tipo == 2) amount = -amount;
            int rate = documentType >= 4 ? 0 : itbis;
            gross += amount;
            tax += rate == 0 ? 0 : (long)Math.Round((decimal)amount * rate / (10000m + rate), MidpointRounding.AwayFromZero);
            if (tipo != 2)
            {
                if (rate > 0) { infComprobante_CantItemConITBIS++; rates.Add(rate); }
                else infComprobante_CantItemExentos++;
            }
            Journal($"ItemCF tipo={tipo} descripcion={descripcion} cantidad={cantidad} precio={precio} itbis={itbis} importe={amount}" +
                string.Concat(new[] { descripcion1, descripcion2, descripcion3, descripcion4, descripcion5, descripcion6, descripcion7, descripcion8, descripcion9 }.Where(d => !string.IsNullOrEmpty(d)).Select(d => " | " + d)));
            return Ok;
        }

        public int SubtotalCF()
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            Journal($"SubtotalCF total={gross}");
            return Ok;
        }

        /// <summary>Type 1 is a surcharge, type 0 a discount; the tax follows the total in proportion.</summary>
        public int DesRecGlobal(ref int tipo, ref string descripcion, ref int monto)
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            if (monto <= 0 || (tipo == 0 && monto > gross)) return BadValue;
            long total = gross + (tipo == 1 ? monto : -monto);
            tax = gross == 0 ? 0 : (long)Math.Round((decimal)tax * total / gross, MidpointRounding.AwayFromZero);
            gross = total;
            Journal($"DesRecGlobal tipo={(tipo == 1 ? "recargo" : "descuento")} descripcion={descripcion} monto={monto}");
            return Ok;
        }

        public int PagoCF(ref int prioridad, ref short tipoPago, ref int monto, ref string descripcion1, ref string descripcion2, ref string descripcion3)
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            if (monto <= 0) return BadValue;
            paid += monto;
            infComprobante_CantPagos++;
            cambio = (int)(Math.Max(0, paid - gross) / 100);
            Journal($"PagoCF tipo={tipoPago} monto={monto} {descripcion1} {descripcion2} {descripcion3}".TrimEnd());
            return Ok;
        }

        public int CerrarCF()
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            fiscalSequence++;
            dayDocuments++;
            dayTotal += gross;
            document = Document.None;
            Journal($"CerrarCF ncf={infComprobante_nif} total={gross} itbis={tax} pagado={paid} cambio={cambio} documento={fiscalSequence}");
            return Ok;
        }

        public int CancelarCF()
        {
            if (!portOpen) return PortClosed;
            if (document != Document.None)
            {
                Journal($"CancelarCF documento={(document == Document.Fiscal ? infComprobante_nif : "no fiscal")}");
                document = Document.None;
            }
            return Ok;
        }

        public int LineaComentario(string texto)
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            Journal("LineaComentario " + texto);
            return Ok;
        }

        public int LineaComentarioTextoEnriquecido(string texto, bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido, bool codigoBarra, short tipoCodigoBarra, string alto, string ancho, short imprime)
        {
            int result = Check(Document.Fiscal);
            if (result != Ok) return result;
            Journal($"LineaComentario {Style(negrita, dobleAlto, dobleAncho, subrayado, reducido, codigoBarra)}{texto}");
            return Ok;
        }

        public int AbrirDNF()
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            if (dayOpened.HasValue && dayOpened.Value != DateTime.Today) return ZRequired;
            document = Document.NonFiscal;
            Journal("AbrirDNF");
            return Ok;
        }

        public int LineaDNF(string linea)
        {
            int result = Check(Document.NonFiscal);
            if (result != Ok) return result;
            Journal("LineaDNF " + linea);
            return Ok;
        }

        public int LineaDNF_TextoEnriquecido(string linea, bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido, bool codigoBarra, short tipoCodigoBarra, string alto, string ancho, short imprime)
        {
            int result = Check(Document.NonFiscal);
            if (result != Ok) return result;
            Journal($"LineaDNF {Style(negrita, dobleAlto, dobleAncho, subrayado, reducido, codigoBarra)}{linea}");
            return Ok;
        }

        public int CerrarDNF()
        {
            int result = Check(Document.NonFiscal);
            if (result != Ok) return result;
            document = Document.None;
            Journal("CerrarDNF");
            return Ok;
        }

        private static string Style(bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido, bool codigoBarra)
        {
            var styles = new List<string>();
            if (negrita) styles.Add("negrita");
            if (dobleAlto) styles.Add("doblealto");
            if (dobleAncho) styles.Add("dobleancho");
            if (subrayado) styles.Add("subrayado");
            if (reducido) styles.Add("reducido");
            if (codigoBarra) styles.Add("codigobarra");
            return styles.Count == 0 ? "" : "[" + string.Join(",", styles) + "] ";
        }

        public int ReporteX()
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            Journal($"ReporteX documentos={dayDocuments} total={dayTotal}");
            return Ok;
        }

        public int ReporteZ(ref int tipo)
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            var z = new ZReport { Number = zReports.Count + 1, Date = DateTime.Today, Documents = dayDocuments, Total = dayTotal };
            zReports.Add(z);
            dayOpened = null;
            dayDocuments = 0;
            dayTotal = 0;
            Journal($"ReporteZ tipo={tipo} z={z.Number} documentos={z.Documents} total={z.Total}");
            return Ok;
        }

        /// <summary>Dates come as ddMMyyyy.</summary>
        public int InformeCierreZPorRangoFecha(int opcion, string fechaInicial, string fechaFinal)
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            if (!DateTime.TryParseExact(fechaInicial, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime from)
                || !DateTime.TryParseExact(string.IsNullOrWhiteSpace(fechaFinal) ? fechaInicial : fechaFinal, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime to))
                return BadValue;
            JournalZ($"InformeCierreZPorRangoFecha opcion={opcion} {fechaInicial}-{fechaFinal}", zReports.Where(z => z.Date >= from && z.Date <= to));
            return Ok;
        }

        public int InformeCierreZPorRangoNum(int opcion, short zInicial, short zFinal)
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            JournalZ($"InformeCierreZPorRangoNum opcion={opcion} {zInicial}-{zFinal}", zReports.Where(z => z.Number >= zInicial && z.Number <= zFinal));
            return Ok;
        }

        private static void JournalZ(string title, IEnumerable<ZReport> reports)
        {
            Journal(title + string.Concat(reports.Select(z => $" | z={z.Number} fecha={z.Date:ddMMyyyy} documentos={z.Documents} total={z.Total}")));
        }

        public int InformacionComprobanteFiscal()
        {
            if (!portOpen) return PortClosed;
            infComprobante_TotalBruto = (int)gross;
            infComprobante_TotalITBIS = (int)tax;
            infComprobante_TotalNeto = (int)(gross - tax);
            infComprobante_CantTasasImpuesto = rates.Count;
            infComprobante_CantDonaciones = 0;
            return Ok;
        }

        public int InformacionPago()
        {
            return portOpen ? Ok : PortClosed;
        }

        /// <summary>
        /// Answers only whether the port is open and never a device condition such as paper out,
        /// which a real printer's status reports.
        /// </summary>
        public int ObtenerEstado()
        {
            return portOpen ? Ok : PortClosed;
        }

        /// <summary>Fecha as ddMMyyyy and Hora as HHmm:ss.</summary>
        public int ObtenerFechaHora()
        {
            // Reads the computer's clock, not the printer's own clock that a fiscal printer keeps,
            // so the answer always matches the PC time.
            if (!portOpen) return PortClosed;
            DateTime now = DateTime.Now;
            Fecha = now.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
            Hora = now.ToString("HHmm':'ss", CultureInfo.InvariantCulture);
            return Ok;
        }

        public int ObtenerLineasEncabezado(ref short linea)
        {
            if (!portOpen) return PortClosed;
            if (linea < 1 || linea > 10) return BadValue;
            lineaEncabezado = linea <= headerLines.Length ? headerLines[linea - 1] : "";
            return Ok;
        }

        public int ObtenerCaracteristicasFiscales()
        {
            return portOpen ? Ok : PortClosed;
        }

        /// <summary>The printer's registration: the business in the header and the ITBIS rates in hundredths.</summary>
        public int ObtenerDatosFiscalizacion()
        {
            // These are fixed test values rather than the registration a real printer stores at
            // fiscalization: the business and RNC come from the built-in header, the rates are
            // constants, and ITBIS_4 to ITBIS_10 stay empty.
            if (!portOpen) return PortClosed;
            razonSocial = headerLines[0];
            numRNC = headerLines[1].Substring(4);
            ITBIS_1 = "1800";
            ITBIS_2 = "1600";
            ITBIS_3 = "0";
            return Ok;
        }

        /// <summary>Mode 2 is retail, where the tax is shown apart.</summary>
        public int ObtenerModoDeConfiguracion()
        {
            // Always answers mode 2, whatever mode a real printer has been configured for.
            if (!portOpen) return PortClosed;
            lModo = 2;
            return Ok;
        }

        /// <summary>
        /// No drawer opens here; the call is only journaled, and it is refused while a document is
        /// open, whereas a real printer pulses the cash drawer wired to it.
        /// </summary>
        public int AbrirGaveta(ref short gaveta)
        {
            int result = Check(Document.None);
            if (result != Ok) return result;
            Journal($"AbrirGaveta gaveta={gaveta}");
            return Ok;
        }
    }
}
