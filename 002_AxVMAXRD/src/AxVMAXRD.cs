/*
 * Exposes a fiscal printer's properties and commands to Windows Forms by forwarding every member
 * to one VMAX_RD.VMAXRD instance, held for the life of the control. Nothing is computed, cached or
 * checked here. Each property reads the held object at the moment it is asked, and each method
 * passes its arguments through and returns the held object's integer result unchanged. Parameters
 * declared ref are passed on by ref, so any value the held object writes into them reaches the
 * caller. All members are virtual, so a subclass can replace any single call.
 */
namespace AxVMAX_RD
{
    /// <summary>
    /// Windows Forms host of the vMax fiscal printer control. With no ActiveX control registered
    /// here, every member is answered by the printer object it holds, VMAX_RD.VMAXRD, and the
    /// class id given to AxHost is this stand-in's own.
    /// </summary>
    public class AxVMAXRD : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Created together with the host and, being readonly, never replaced. Every member of one
        /// control instance therefore works with the same printer object and sees the state left by
        /// earlier calls.
        /// </summary>
        private readonly VMAX_RD.VMAXRD ocx = new VMAX_RD.VMAXRD();

        /// <summary>
        /// The string is handed to AxHost as the class id that the base host works with. The
        /// constructor does nothing else.
        /// </summary>
        public AxVMAXRD() : base("4b7a127d-78fa-4257-bac0-532c1cef2fba")
        {
        }

        /// <summary>
        /// Read through on every access rather than stored, so the value is whatever the held
        /// object reports at that moment.
        /// </summary>
        public virtual string Fecha => ocx.Fecha;

        public virtual string Hora => ocx.Hora;

        public virtual int cambio => ocx.cambio;

        public virtual int lModo => ocx.lModo;

        public virtual string lineaEncabezado => ocx.lineaEncabezado;

        public virtual string numRNC => ocx.numRNC;

        public virtual string razonSocial => ocx.razonSocial;

        public virtual string ITBIS_1 => ocx.ITBIS_1;

        public virtual string ITBIS_2 => ocx.ITBIS_2;

        public virtual string ITBIS_3 => ocx.ITBIS_3;

        public virtual string ITBIS_4 => ocx.ITBIS_4;

        public virtual string ITBIS_5 => ocx.ITBIS_5;

        public virtual string ITBIS_6 => ocx.ITBIS_6;

        public virtual string ITBIS_7 => ocx.ITBIS_7;

        public virtual string ITBIS_8 => ocx.ITBIS_8;

        public virtual string ITBIS_9 => ocx.ITBIS_9;

        public virtual string ITBIS_10 => ocx.ITBIS_10;

        /// <summary>
        /// Unlike the other infComprobante_ members, this one is a string. The rest are ints,
        /// returned exactly as the held object gives them, with no scaling here.
        /// </summary>
        public virtual string infComprobante_nif => ocx.infComprobante_nif;

        public virtual int infComprobante_TipoDoc => ocx.infComprobante_TipoDoc;

        public virtual int infComprobante_TotalBruto => ocx.infComprobante_TotalBruto;

        public virtual int infComprobante_TotalNeto => ocx.infComprobante_TotalNeto;

        public virtual int infComprobante_TotalITBIS => ocx.infComprobante_TotalITBIS;

        public virtual int infComprobante_CantItemConITBIS => ocx.infComprobante_CantItemConITBIS;

        public virtual int infComprobante_CantItemExentos => ocx.infComprobante_CantItemExentos;

        public virtual int infComprobante_CantTasasImpuesto => ocx.infComprobante_CantTasasImpuesto;

        public virtual int infComprobante_CantPagos => ocx.infComprobante_CantPagos;

        public virtual int infComprobante_CantDonaciones => ocx.infComprobante_CantDonaciones;

        /// <summary>
        /// The port number is passed by ref, so any value the held object writes back shows up in
        /// the caller's variable.
        /// </summary>
        public virtual int AbrirPuerto(ref short puerto)
        {
            return ocx.AbrirPuerto(ref puerto);
        }

        public virtual int CerrarPuerto()
        {
            return ocx.CerrarPuerto();
        }

        /// <summary>
        /// All nine arguments are passed by ref, in this order. The caller must pass variables, not
        /// literals, and may find them changed afterwards.
        /// </summary>
        public virtual int AbrirCFC(ref int copias, ref int tipo, ref short logo, ref string sucursal, ref string caja, ref string ncf, ref string razonSocial, ref string rnc, ref string ncfReferencia)
        {
            return ocx.AbrirCFC(ref copias, ref tipo, ref logo, ref sucursal, ref caja, ref ncf, ref razonSocial, ref rnc, ref ncfReferencia);
        }

        /// <summary>
        /// The ten description strings are passed by value, while tipo, cantidad, precio and itbis
        /// are passed by ref, matching the held object's signature. cantidad and precio are ints,
        /// and no conversion happens here.
        /// </summary>
        public virtual int ItemCF(ref int tipo, string descripcion1, string descripcion2, string descripcion3, string descripcion4, string descripcion5, string descripcion6, string descripcion7, string descripcion8, string descripcion9, string descripcion, ref int cantidad, ref int precio, ref short itbis)
        {
            return ocx.ItemCF(ref tipo, descripcion1, descripcion2, descripcion3, descripcion4, descripcion5, descripcion6, descripcion7, descripcion8, descripcion9, descripcion, ref cantidad, ref precio, ref itbis);
        }

        public virtual int SubtotalCF()
        {
            return ocx.SubtotalCF();
        }

        public virtual int DesRecGlobal(ref int tipo, ref string descripcion, ref int monto)
        {
            return ocx.DesRecGlobal(ref tipo, ref descripcion, ref monto);
        }

        /// <summary>
        /// Returns the held object's code as is. A failed payment is reported only through this
        /// int, since nothing here throws or checks it.
        /// </summary>
        public virtual int PagoCF(ref int prioridad, ref short tipoPago, ref int monto, ref string descripcion1, ref string descripcion2, ref string descripcion3)
        {
            return ocx.PagoCF(ref prioridad, ref tipoPago, ref monto, ref descripcion1, ref descripcion2, ref descripcion3);
        }

        public virtual int CerrarCF()
        {
            return ocx.CerrarCF();
        }

        public virtual int CancelarCF()
        {
            return ocx.CancelarCF();
        }

        public virtual int LineaComentario(string texto)
        {
            return ocx.LineaComentario(texto);
        }

        /// <summary>
        /// The formatting flags and barcode settings pass straight through. alto and ancho are
        /// strings here and are neither parsed nor checked.
        /// </summary>
        public virtual int LineaComentarioTextoEnriquecido(string texto, bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido, bool codigoBarra, short tipoCodigoBarra, string alto, string ancho, short imprime)
        {
            return ocx.LineaComentarioTextoEnriquecido(texto, negrita, dobleAlto, dobleAncho, subrayado, reducido, codigoBarra, tipoCodigoBarra, alto, ancho, imprime);
        }

        public virtual int AbrirDNF()
        {
            return ocx.AbrirDNF();
        }

        public virtual int LineaDNF(string linea)
        {
            return ocx.LineaDNF(linea);
        }

        public virtual int LineaDNF_TextoEnriquecido(string linea, bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido, bool codigoBarra, short tipoCodigoBarra, string alto, string ancho, short imprime)
        {
            return ocx.LineaDNF_TextoEnriquecido(linea, negrita, dobleAlto, dobleAncho, subrayado, reducido, codigoBarra, tipoCodigoBarra, alto, ancho, imprime);
        }

        public virtual int CerrarDNF()
        {
            return ocx.CerrarDNF();
        }

        public virtual int ReporteX()
        {
            return ocx.ReporteX();
        }

        /// <summary>
        /// tipo is passed by ref, like the other report arguments; the range variants below take
        /// theirs by value.
        /// </summary>
        public virtual int ReporteZ(ref int tipo)
        {
            return ocx.ReporteZ(ref tipo);
        }

        public virtual int InformeCierreZPorRangoFecha(int opcion, string fechaInicial, string fechaFinal)
        {
            return ocx.InformeCierreZPorRangoFecha(opcion, fechaInicial, fechaFinal);
        }

        /// <summary>
        /// The Z numbers are shorts, so a range beyond 32767 cannot be expressed through this
        /// member.
        /// </summary>
        public virtual int InformeCierreZPorRangoNum(int opcion, short zInicial, short zFinal)
        {
            return ocx.InformeCierreZPorRangoNum(opcion, zInicial, zFinal);
        }

        public virtual int InformacionComprobanteFiscal()
        {
            return ocx.InformacionComprobanteFiscal();
        }

        public virtual int InformacionPago()
        {
            return ocx.InformacionPago();
        }

        public virtual int ObtenerEstado()
        {
            return ocx.ObtenerEstado();
        }

        public virtual int ObtenerFechaHora()
        {
            return ocx.ObtenerFechaHora();
        }

        public virtual int ObtenerLineasEncabezado(ref short linea)
        {
            return ocx.ObtenerLineasEncabezado(ref linea);
        }

        public virtual int ObtenerCaracteristicasFiscales()
        {
            return ocx.ObtenerCaracteristicasFiscales();
        }

        public virtual int ObtenerDatosFiscalizacion()
        {
            return ocx.ObtenerDatosFiscalizacion();
        }

        public virtual int ObtenerModoDeConfiguracion()
        {
            return ocx.ObtenerModoDeConfiguracion();
        }

        /// <summary>
        /// gaveta is passed by ref, as the port number is in AbrirPuerto.
        /// </summary>
        public virtual int AbrirGaveta(ref short gaveta)
        {
            return ocx.AbrirGaveta(ref gaveta);
        }
    }
}
