/*
 * Drives an Epsonfiscal device through fiscal receipts, non-fiscal documents and reports, and
 * caches the device's replies in public fields. inicializa opens the port and reads the fiscal
 * setup into the if_ fields. A sale then goes abredocfiscal, agregaitem per line, agrega_pagos and
 * agrega_comentario_fiscal to queue payments and comment lines, and cierradocfiscal to subtotal,
 * apply global charges, send payments, print the queued comments and close. Non-fiscal lines are
 * queued with agrega_comentario_nofiscal and printed by cierradocumentonofiscal. Every text wrap
 * shares one line buffer, and limpiar resets the per-sale counters and payment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entities.POS;


namespace Devices
{
    /// <summary>
    /// Most public methods return the device's integer result code, and callers inside the class
    /// stop at the first nonzero one; a few local checks return -1 instead.
    /// </summary>
    public class EpsonFiscalPrinter
    {
        private int version = 1;

        /// <summary>
        /// The one device object behind every call; its result properties, such as
        /// infComprobante_nif or lineaEncabezado, are read here only after calling the device
        /// method that comes before them.
        /// </summary>
        public  Epsonfiscal impresorafiscal = new Epsonfiscal();

        // my variables
        private int tiempoesperarespuesta = 10;

        public string ha;
        public string hb;
        public string hc;
        public string hd;
        public string he;
        public string hf;
        public string h0;
        public string h1;
        public string h2;
        public string h3;
        public string h4;
        public string h5;
        public string h6;
        public string h7;
        public string h8;
        public string h9;

        /// <summary>
        /// Set by cierradocfiscal just before CerrarCF: the device's current document number, the
        /// net total from the last refresh and the device's cambio value.
        /// </summary>
        public int ultimonif_devuelta;
        public string ultimonif_no = "";
        public decimal ultimonif_monto;

        public string logo = "";
        public string densidad = "";

        public int cantidacampos;
        /// <summary>
        /// The _encurso fields are filled by obtener_informacion_cf_encurso from the open document
        /// and zeroed by limpiar; amounts are in currency units, not cents.
        /// </summary>
        public string nif_en_curso = "";
        public string descripciontipopago = "";
        public int tiempopausaejecutacomando;
        public int ultimo_error = 0;
        /// <summary>
        /// Set by obtener_fecha_hora in the form HH:MM:SS.
        /// </summary>
        public string hora_impresora = "";
        /// <summary>
        /// The if_ fields are filled by obtener_datos_fiscalizacion, so they are empty until
        /// inicializa has run successfully.
        /// </summary>
        public string if_razonsocial = "";
        public string if_rnc = "";
        public string if_linearesolucion = "";
        /// <summary>
        /// "S" only when the device's lModo is 2; agregaitem uses it to add the item's tax rate to
        /// a line discount.
        /// </summary>
        public string if_discriminaritbis = "";
        /// <summary>
        /// Filled by obtener_lineas_encabezado with the line it last read.
        /// </summary>
        public string texto_linea_encabezado = "";
        public string texto_linea_cola = "";

        private int intentos_apertura = 5;
        private int valor_incorrecto = -999999;

        private int version_impresora_fiscal = 1;
        private string directorio = @"c:\lventas";


        /// <summary>
        /// Count of queued fiscal comment lines, checked against if_maxlineasdocfiscal before more
        /// lines are queued; reset after printing and by limpiar.
        /// </summary>
        public int elementoscomentariosfiscales = 0;
        /// <summary>
        /// Counts agrega_pagos calls, including calls whose type matches no entry.
        /// </summary>
        public int elementospagos = 0;
        public int tipo_nif_encurso;
        public int cantidad_impuestos_encurso;
        public int cantidad_pagos_encurso;
        public int cantidad_max_items_encurso;
        public int cantidad_max_descrec_encurso;
        public int cantidad_max_impuestos_encurso;
        public int cantidad_donaciones_encurso;
        public int cantidad_max_donaciones_encurso;
        /// <summary>
        /// 10 when the device's lModo is 0, otherwise 0.
        /// </summary>
        public int if_porley;
        /// <summary>
        /// Set to 40 and 100 by obtener_datos_fiscalizacion; the fiscal limit gates both ways of
        /// queuing fiscal comments.
        /// </summary>
        public int if_maxlineasdocfiscal;
        public int if_maxlineasdocnofiscal;
        public string linea_avance = "";
        /// <summary>
        /// Document type chosen by obtener_tipo_comprobante in abredocfiscal (0, 1, 2, 3, 5 or 7);
        /// from 4 upward obtener_informacion_cf_encurso reports zero ITBIS and uses the gross total
        /// as the net total.
        /// </summary>
        public int tipo_comprobante;
        /// <summary>
        /// Passed by inicializa to abrirpuerto, so it must be set before inicializa is called.
        /// </summary>
        public int velocidad_puerto;
        public int elementoscomentarios_nofiscales = 0;
        public int re_subtotal_itbis = 0;
        public int re_subtotal_bruto = 0;
        public int numero_cajon = 0;

        public int cantidad_items_exentos = 0;
        /// <summary>
        /// Tax rates from the device strings divided by 100 with integer division: "1800" gives 18,
        /// "1850" also gives 18, and an empty string gives 0.
        /// </summary>
        public long if_tasaitbis1 = 0;
        public long if_tasaitbis2 = 0;
        public long if_tasaitbis3 = 0;
        public long if_tasaitbis4 = 0;
        public long if_tasaitbis5 = 0;
        public long if_tasaitbis6 = 0;
        public long if_tasaitbis7 = 0;
        public long if_tasaitbis8 = 0;
        public long if_tasaitbis9 = 0;
        public long if_tasaitbis10 = 0;

        /// <summary>
        /// Converted from the device's cent values by dividing by 100, for example 11800 becomes
        /// 118.00.
        /// </summary>
        public decimal total_bruto_encurso = 0;
        public decimal total_neto_encurso = 0;
        public decimal total_itbis_encurso = 0;
        public decimal total_item_encurso = 0;
        public decimal total_descuento_encurso = 0;
        public decimal itbis_global;

        public bool tf_negrita_on = false;
        public bool tf_negrita_off = false;
        public bool tf_doblealto_on = false;
        public bool tf_doblealto_off = false;
        public bool tf_dobleancho_on = false;
        public bool tf_dobleancho_off = false;
        public bool tf_subrayado_on = false;
        public bool tf_subrayado_off = false;
        public bool tf_reducido_on = false;
        public bool tf_reducido_off = false;
        public bool tf_codigobarra_on = false;
        public bool tf_codigobarra_off = false;

        /// <summary>
        /// Copied from abredocfiscal; when false, cierradocfiscal ignores the invoice discount it
        /// is given.
        /// </summary>
        public bool aplicar_desc_subtotal = false;
        /// <summary>
        /// Set by obtener_tipo_comprobante: true for document types 2, 3, 6 and 7.
        /// </summary>
        public bool es_nota_credito = false;

        public bool cancelado_por_usuario = false;

        /// <summary>
        /// Payment type codes compared with TipoPago in ListaPagos and passed to PagoCF.
        /// </summary>
        public readonly int tp_efectivo = 1;
        public readonly int tp_cheque = 2;
        public readonly int tp_tarjetacredito = 3;
        public readonly int tp_tarjetadebito = 4;
        public readonly int tp_tarjetapropia = 5;
        public readonly int tp_cupon = 6;
        public readonly int tp_otros1 = 7;
        public readonly int tp_otros2 = 8;
        public readonly int tp_otros3 = 9;
        public readonly int tp_otros4 = 10;
        public readonly int tp_notacredito = 11;

        /// <summary>
        /// Mode text set from lModo values 0, 1 or 2; any other value leaves the previous text in
        /// place.
        /// </summary>
        public string __lsModo = "";

        public DateTime fecha_impresora;

        /// <summary>
        /// Wrap width used by texto_a_lineas for every queued comment line.
        /// </summary>
        public int max_caracteres_por_linea = 56;


        public int lntipopago;
        public int lnmonto;
        public int lcdescripcionextra1 = 0;
        public int lcdescripcionextra2 = 0;
        public int lcdescripcionextra3 = 0;
        public int cashDrawerNumber = 0;
        /// <summary>
        /// Taken from the local clock in obtener_datos_fiscalizacion, not from the device.
        /// </summary>
        public DateTime if_fechafiscal;

        /// <summary>
        /// Payment entries from FillPaymentList; agrega_pagos adds amounts into matching entries,
        /// aplicar_pagos adjusts and sends them, and limpiar rebuilds the list so amounts do not
        /// carry into the next sale.
        /// </summary>
        List<FiscalPaymentsList> ListaPagos = new FiscalPayments().FillPaymentList();
        /// <summary>
        /// Queued fiscal lines, emptied only after imprimir_comentarios_fiscales prints them all.
        /// </summary>
        List<FiscalFCommentsList> fiscalFComments = new List<FiscalFCommentsList>();
        /// <summary>
        /// Queued non-fiscal lines, emptied only by cierradocumentonofiscal.
        /// </summary>
        List<FiscalFCommentsList> NonFiscalComments = new List<FiscalFCommentsList>();
        /// <summary>
        /// Output buffer of texto_a_lineas; each call overwrites it, so callers copy the non-empty
        /// slots out before wrapping again.
        /// </summary>
        private string[] atextolineas = new string[100];
        private string[,] array_comentarios_nofiscales = new string[1000, 11];
        

        /// <summary>
        /// Runs open port, cancel, fiscal data, fiscal features and serialisation in that order and
        /// returns the first nonzero code; limpiar runs only when all of them return 0.
        /// </summary>
        public int inicializa(short pnpuerto)
        {
            // Port 0 is treated as port 1.
            if (pnpuerto == 0)
                pnpuerto = 1;

            int e = 0;

            e = abrirpuerto(pnpuerto, velocidad_puerto);

            if (e != 0)
                return e;

            // Unlike abredocfiscal, which also accepts 257 from this call, any nonzero result here
            // stops initialisation.
            e = cancelar();

            if (e != 0)
                return e;

            e = obtener_datos_fiscalizacion();

            if (e != 0)
                return e;

            e = caracteristicasfiscales();

            if (e != 0)
                return e;

            e = ObtenerDatosSerializacion();

            if (e != 0)
                return e;

            // Resets per-sale state only after the device reads succeed.
            limpiar();

            return e;
        }

        public int cancelar()
        {

            return impresorafiscal.CancelarCF();

        }

        /// <summary>
        /// The parameter has the same name as the field; inicializa passes the field's value in.
        /// </summary>
        public int abrirpuerto(short pnpuerto,int velocidad_puerto)
        {
            return impresorafiscal.AbrirPuerto(pnpuerto, velocidad_puerto);
        }


        public int cierrapuerto()
        {
            return impresorafiscal.CerrarPuerto();
        }

        /// <summary>
        /// Zeroes the counters and totals and rebuilds ListaPagos; the queued comment lists are not
        /// cleared here, only after they are printed.
        /// </summary>
        public void limpiar()
        {
            elementoscomentariosfiscales = 0;
            elementospagos = 0;
            elementoscomentarios_nofiscales = 0;

            nif_en_curso = "";
            tipo_nif_encurso = 0;
            total_bruto_encurso = 0;
            total_neto_encurso = 0;
            total_itbis_encurso = 0;
            total_item_encurso = 0;
            cantidad_items_exentos = 0;
            cantidad_max_items_encurso = 0;
            total_descuento_encurso = 0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = 0;
            cantidad_max_impuestos_encurso = 0;
            cantidad_pagos_encurso = 0;
            cantidad_donaciones_encurso = 0;
            cantidad_max_donaciones_encurso = 0;
            FiscalPayments pagos = new FiscalPayments();
            ListaPagos = pagos.FillPaymentList();
        }

        /// <summary>
        /// Normalises the document numbers, picks the document type, pads the branch and register
        /// codes and opens the fiscal document, recovering once from result 2052.
        /// </summary>
        public int abredocfiscal(int pnCopias, short pnLogo, string pcSucursal, string pcCaja, string pcNCF, string pcRazonSocial, string pcRnc, string pcNCFRef, bool plDescSubtotal, decimal pnItbisGlobal)
        {

            // An 11-character number is prefixed with eight zeros to 19 characters, so its 2nd and
            // 3rd characters land at index 9 and 10, where obtener_tipo_comprobante reads the type
            // code.
            if (pcNCF.Trim().Length == 11)
                pcNCF = new string('0', 8) + pcNCF;

            if (pcNCFRef.Trim().Length == 11)
                pcNCFRef = new string('0', 8) + pcNCFRef;
               
            aplicar_desc_subtotal = plDescSubtotal;
            itbis_global = pnItbisGlobal;

            int e = 0;


            // A result of 0 or 257 lets the opening go on; any other result gives -1.
            e = cancelar();

            if (e != 257 && e != 0)
                return -1;

            int x = 0;

            x = obtener_tipo_comprobante(pcNCF, pcNCFRef);

            tipo_comprobante = x;

            // Document types 0 and 2 are opened with an empty RNC.
            if (tipo_comprobante == 0 || tipo_comprobante == 2)
                pcRnc = "";


            // Left-padded to four characters, so "7" becomes "0007" and blank becomes "0001";
            // callers must pass at most four characters, since a longer value gives new string a
            // negative count and it throws.
            if (pcSucursal.Trim() == "")
                pcSucursal = "0001";
            else
                pcSucursal = new string('0',4-pcSucursal.Trim().Length) + pcSucursal.Trim();


            if (pcCaja.Trim() == "")
                pcCaja = "0001";
            else
                pcCaja = new string('0',4-pcCaja.Trim().Length) + pcCaja.Trim();

            e = impresorafiscal.AbrirCFC(pnCopias, x, pnLogo, pcSucursal, pcCaja, pcNCF, pcRazonSocial, pcRnc, pcNCFRef);

            // On 2052 a Z close of type 1 runs; if it succeeds the opening is tried once more and
            // that result is returned as is.
            if (e == 2052)
            {
                e = cierrez(1);

                if (e != 0)
                {
                    return e;
                }
                else
                {
                    e = impresorafiscal.AbrirCFC(pnCopias, x, pnLogo, pcSucursal, pcCaja, pcNCF, pcRazonSocial, pcRnc, pcNCFRef);

                    return e;
                }
            }


            return e;
        }

        /// <summary>
        /// Sends one item line and, when a discount is given, a separate discount line of type 2;
        /// amounts go to the device in hundredths.
        /// </summary>
        public int agregaitem(string pcdescripcion, decimal pncantidad, decimal pnprecio, decimal pndescuento, short pnitbis, int pnTipo = 0, string pcdesext1 = "", string pcdesext2 = "", string pcdesext3 = "", string pcdesext4 = "", string pcdesext5 = "", string pcdesext6 = "", string pcdesext7 = "", string pcdesext8 = "", string pcdesext9 = "", decimal pnRecargo = 0)
        {
            // A zero or negative quantity returns 0 without sending anything.
            if (pncantidad <= 0)
                return 0;

            // Keeps the rate as a percentage before pnitbis is scaled to hundredths below.
            decimal itbispcnt = (decimal)pnitbis;

            // Scaling truncates: a price of 12.345 becomes 1234, a quantity of 2.5 becomes 250 and
            // a rate of 18 becomes 1800.
            int precio = (int)(pnprecio * 100);
            pnitbis = (short)(pnitbis * 100);
            int cantidad = (int)(pncantidad * 100);
            int oneUnit = 100;

            int rres = 0;
            
            // Only types 0, 1, 4 and 5 send the item; any other type goes straight to the discount
            // step.
            if (pnTipo == 0 ||
                pnTipo == 1 ||
                pnTipo == 4 ||
                pnTipo == 5)
            {
                rres = impresorafiscal.ItemCF(pnTipo, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, cantidad, precio, pnitbis);

                if (rres != 0)
                    return rres;
            }

            // The discount is sent as one unit (quantity 100) described as "Descuento", carrying
            // the item's tax rate.
            if (pndescuento > 0)
            {

                // With tax shown separately and a positive rate the discount is grossed up: 10 at
                // 18 becomes 11.80, sent as 1180.
                if (itbispcnt > 0 && if_discriminaritbis == "S")
                    pndescuento = System.Math.Round(pndescuento * (1 + itbispcnt / 100), 2);

                pcdescripcion = "Descuento";
                pndescuento = pndescuento * 100;
                int pndes = (int)pndescuento;
                rres = impresorafiscal.ItemCF(2, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, oneUnit, pndes, pnitbis);

                // When a discount line is sent, its result is what the method returns.
                return rres;
            }

            return rres;
        }


        /// <summary>
        /// Refreshes the open document's totals, reconciles the queued payments against the net
        /// total, then sends each type's amount in a fixed order, stopping at the first nonzero
        /// result.
        /// </summary>
        public int aplicar_pagos()
        {

            var tipo = 0;


            if (obtener_informacion_cf_encurso() != 0)
                return -1;

            decimal lnTotalPagos = 0;
            decimal lnTipoPago = 0;
            decimal lnTotalTC = 0;
            decimal lnTotalTP = 0;
            decimal lnDiferencia;
            bool tieneTC = false;
            bool tieneTP = false;

            foreach (var pag in ListaPagos)
            {
                lnTotalPagos += pag.MontoPago;
                // Sums every entry and records card totals separately for the rounding step below.
                lnTipoPago = pag.MontoPago > 0 ? pag.TipoPago : lnTipoPago;
                if (pag.TipoPago == tp_tarjetacredito && pag.MontoPago > 0)
                {
                    tieneTC = true;
                    lnTotalTC += pag.MontoPago;
                }
                if (pag.TipoPago == tp_tarjetapropia && pag.MontoPago > 0)
                {
                    tieneTP = true;
                    lnTotalTP += pag.MontoPago;
                }
            }

            // A shortfall is added to the first positive entry in list order: net 100.00 with
            // payments of 95.00 raises that entry by 5.00.
            if (total_neto_encurso > lnTotalPagos)
            {
                lnDiferencia = Math.Abs(total_neto_encurso - lnTotalPagos);
                foreach (var pag in ListaPagos)
                {
                    if (pag.MontoPago > 0)
                    {
                        pag.MontoPago += lnDiferencia;
                        break;
                    }
                }
            }
            else if (tieneTC || tieneTP)
            {
                if (Math.Abs(lnTotalTC - lnTotalPagos) < (decimal).5 || Math.Abs(lnTotalTP - lnTotalPagos) < (decimal).5)
                {
                    // Example: net 100.00 and a credit card payment of 100.30 leave 100.00 on each
                    // credit card entry.
                    lnDiferencia = Math.Abs(total_neto_encurso - lnTotalPagos);
                    if (tieneTC)
                    {
                        ListaPagos.Where(tp => tp.TipoPago.Equals(tp_tarjetacredito)).ToList().ForEach(mp => mp.MontoPago -= lnDiferencia);
                    }
                    else
                    {
                        ListaPagos.Where(tp => tp.TipoPago.Equals(tp_tarjetapropia)).ToList().ForEach(mp => mp.MontoPago -= lnDiferencia);
                    }
                }   
            }

            // Amounts are multiplied by 100 as decimals before PagoCF, so 25.50 is sent as 2550.
            decimal lnMonto = 0;

            // Only the first entry of each type is sent, although agrega_pagos updates every entry
            // of that type.
            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetacredito).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetacredito).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetacredito).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetacredito).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_tarjetacredito, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_cheque).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_cheque).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_cheque).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_cheque).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_cheque, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_notacredito).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_notacredito).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_notacredito).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_notacredito).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_notacredito, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros1).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros1).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros1).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros1).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_otros1, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros2).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros2).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros2).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros2).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_otros2, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros3).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros3).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros3).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros3).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_otros3, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros4).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros4).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros4).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_otros4).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_otros4, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_efectivo).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_efectivo).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_efectivo).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_efectivo).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_efectivo, lnMonto, d1, d2, d3);
                if (tipo != 0)
                    return tipo;
            }

            // Own card is sent last and its result is returned directly.
            lnMonto = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetapropia).MontoPago * 100;
            if (lnMonto > 0)
            {
                var d1 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetapropia).Descripcion1;
                var d2 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetapropia).Descripcion2;
                var d3 = ListaPagos.FirstOrDefault(tp => tp.TipoPago == tp_tarjetapropia).Descripcion3;
                tipo = impresorafiscal.PagoCF(0, tp_tarjetapropia, lnMonto, d1, d2, d3);
                return tipo;
            }

            

            // Returns 0 when no type has a positive amount.
            return tipo;
        }

        /// <summary>
        /// Prints the queued fiscal lines in order; on a failure it returns at once and keeps the
        /// queue, and it clears the queue and counter only after every line is printed.
        /// </summary>
        public int imprimir_comentarios_fiscales()
        {
            int tipo = obtener_informacion_cf_encurso();

            if (tipo != 0)
                return tipo;

            foreach (var fc in fiscalFComments)
            {
                tipo = lineacomentariofiscal(fc.Texto, fc.Negrita, fc.DobleAlto, fc.DobleAncho, fc.Subrayado, fc.Reducido, fc.CodigoBarra, fc.TipoCodigoBarra, fc.Alto, fc.Ancho, fc.Imprime);
                if (tipo != 0)
                    return tipo;
            }
            fiscalFComments.Clear();
            elementoscomentariosfiscales = 0;
            
            return 0;

        }

        /// <summary>
        /// Closes the open fiscal document: subtotal, global charge, global discount, totals
        /// refresh, payments, queued comments, then CerrarCF, returning the first nonzero result.
        /// </summary>
        public int cierradocfiscal(int pndescuentofactura, int pncargo, string pcDescripcionDesc, string pcDescripcionRec, bool lImprime40LineasComentarios)
        {
            int tipo = subtotalparcial();

            if (tipo != 0)
                return tipo;

            // The invoice discount is applied only when abredocfiscal was called with
            // plDescSubtotal set.
            if (!aplicar_desc_subtotal)
                pndescuentofactura = 0;

            if (pncargo > 0)
            {
                if (pcDescripcionRec.Trim() == "")
                    pcDescripcionRec = "Recargo";

                // Whole currency units become hundredths: a charge of 5 is sent as 500 with
                // DesRecGlobal type 1, while the discount below uses type 0.
                pncargo = pncargo * 100;

                tipo = impresorafiscal.DesRecGlobal(1, pcDescripcionRec, pncargo);

                if (tipo != 0)
                    return tipo;

            }

            if (tipo != 0)
                return tipo;

            if (pndescuentofactura > 0)
            {
                if (pcDescripcionDesc.Trim() == "")
                    pcDescripcionDesc = "Descuento";

                pndescuentofactura = pndescuentofactura * 100;


                tipo = impresorafiscal.DesRecGlobal(0, pcDescripcionDesc, pndescuentofactura);

                if (tipo != 0)
                    return tipo;
            }


            // When the totals cannot be read the document is cancelled and -1 is returned.
            if (obtener_informacion_cf_encurso() != 0)
            {
                cancelar();
                return -1;
            }

            // Payments are sent before the queued comments are printed.
            tipo = aplicar_pagos();

            if (tipo != 0)
                return tipo;

            tipo = imprimir_comentarios_fiscales();

            if (tipo != 0)
                return tipo;

            // Read before CerrarCF; the net total comes from the refresh done in
            // imprimir_comentarios_fiscales.
            ultimonif_no = impresorafiscal.infComprobante_nif;

            ultimonif_monto = total_neto_encurso;

            ultimonif_devuelta = impresorafiscal.cambio;

            tipo = impresorafiscal.CerrarCF();

            return tipo;
        }

        public int subtotalparcial()
        {
            return impresorafiscal.SubtotalCF();
        }

        /// <summary>
        /// Maps the two characters at index 9 and 10 of the padded number to a device document
        /// type, so pcNCF needs at least 11 characters.
        /// </summary>
        private int obtener_tipo_comprobante(string pcNCF, string pcNCFRef)
        {
            int x = 0;
            string ref_ncf = "";

            string ncf = pcNCF.Substring(9, 2);



            // Without a reference, "01" and "15" give 1, "02" gives 0, "14" gives 5, and any other
            // code gives 0.
            if (string.IsNullOrEmpty(pcNCFRef))
            {
                switch (ncf)
                {
                    case "01":
                        x = 1;
                        break;

                    case "02":
                        x = 0;
                        break;
                    case "14":
                        x = 5;
                        break;
                    case "15":
                        x = 1;
                        break;
                }
            }
            else if (ncf == "04")
            {
                ref_ncf = pcNCFRef.Substring(9, 2);

                switch (ref_ncf)
                {
                    case "01":
                        x = 3;
                        break;
                    case "02":
                        x = 2;
                        break;
                    case "14":
                        x = 7;
                        break;
                    case "15":
                        x = 3;
                        break;
                }
            }

            var lsTipoNCF = new List<int> { 2, 3, 6, 7 };


            es_nota_credito = lsTipoNCF.Contains(x) ? true : false;


            return x;
        }

        /// <summary>
        /// Reads the fiscal data, date and time, and configuration mode in that order, returning
        /// the first nonzero code before any field is changed, then copies the device's values into
        /// the if_ fields.
        /// </summary>
        public int obtener_datos_fiscalizacion()
        {
            int x = 0;

            x = impresorafiscal.ObtenerDatosFiscalizacion();


            if (x != 0)
                return x; 


            x = impresorafiscal.ObtenerFechaHora();

            if (x != 0)
                return x;


            x = impresorafiscal.ObtenerModoDeConfiguracion();


            if (x != 0)
                return x;


            if_razonsocial = impresorafiscal.razonSocial.Trim();
            if_rnc = impresorafiscal.numRNC;
            if_linearesolucion = impresorafiscal.linearesolucion;

            if_maxlineasdocnofiscal = 100;
            if_maxlineasdocfiscal = 40;
            if_discriminaritbis = impresorafiscal.lModo == 2 ? "S" : "N";
            if_tasaitbis1 = !impresorafiscal.ITBIS_1.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_1) / 100 : 0;
            if_tasaitbis2 = !impresorafiscal.ITBIS_2.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_2) / 100 : 0;
            if_tasaitbis3 = !impresorafiscal.ITBIS_3.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_3) / 100 : 0;
            if_tasaitbis4 = !impresorafiscal.ITBIS_4.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_4) / 100 : 0;
            if_tasaitbis5 = !impresorafiscal.ITBIS_5.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_5) / 100 : 0;
            if_tasaitbis6 = !impresorafiscal.ITBIS_6.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_6) / 100 : 0;
            if_tasaitbis7 = !impresorafiscal.ITBIS_7.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_7) / 100 : 0;
            if_tasaitbis8 = !impresorafiscal.ITBIS_8.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_8) / 100 : 0;
            if_tasaitbis9 = !impresorafiscal.ITBIS_9.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_9) / 100 : 0;
            if_tasaitbis10 = !impresorafiscal.ITBIS_10.Equals("") ? Convert.ToInt32(impresorafiscal.ITBIS_10) / 100 : 0;
            if_porley = impresorafiscal.lModo == 0 ? 10 : 0;
            if_fechafiscal = DateTime.Now;
            switch (impresorafiscal.lModo)
            {
                case 0: __lsModo = "MODO RESTAURANT CON 10%";
                    break;
                case 1: __lsModo = "MODO RESTAURANT SIN 10%"; break;
               case 2: __lsModo = "MODO RETAIL"; break;
            }

            

           
            return x;
        }

        /// <summary>
        /// Reads the open document's summary and converts the device's cents to currency units;
        /// returns the device code without touching the fields when it is nonzero.
        /// </summary>
        public int obtener_informacion_cf_encurso()
        {
            int x = impresorafiscal.InformacionComprobanteFiscal();

            if (x != 0)
                return x;

            nif_en_curso = impresorafiscal.infComprobante_nif;
            tipo_nif_encurso = impresorafiscal.infComprobante_TipoDoc;
            total_bruto_encurso = impresorafiscal.infComprobante_TotalBruto / 100m;
            // Uses tipo_comprobante from the last abredocfiscal, so this must follow that call.
            total_itbis_encurso = tipo_comprobante < 4 ? impresorafiscal.infComprobante_TotalITBIS / 100m : 0;
            total_neto_encurso = tipo_comprobante < 4 ? impresorafiscal.infComprobante_TotalNeto / 100m : impresorafiscal.infComprobante_TotalBruto / 100m;
            total_item_encurso = impresorafiscal.infComprobante_CantItemConITBIS + impresorafiscal.infComprobante_CantItemExentos;
            cantidad_items_exentos = impresorafiscal.infComprobante_CantItemExentos;
            cantidad_max_items_encurso = 999;
            total_descuento_encurso = 0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = impresorafiscal.infComprobante_CantTasasImpuesto;
            cantidad_max_impuestos_encurso = 10;
            cantidad_pagos_encurso = impresorafiscal.infComprobante_CantPagos;
            cantidad_donaciones_encurso = impresorafiscal.infComprobante_CantDonaciones;
            cantidad_max_donaciones_encurso = 10;
     

            return x;
        }

        /// <summary>
        /// abredocfiscal and abredocumentonofiscal call this with type 1 when opening returns 2052.
        /// </summary>
        public int cierrez(int pntipoCierre)
        {
            return impresorafiscal.ReporteZ(pntipoCierre);
        }

        /// <summary>
        /// Prints one fiscal comment line, using the plain call when no style flag is set, in which
        /// case height, width and barcode values are not sent.
        /// </summary>
        public int lineacomentariofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            short lImprime = (short)(Convert.ToBoolean(plImprime) ? 1 : 0);
            // Height and width are zero-padded to two digits, 5 becoming "05"; a value of three or
            // more digits makes new string throw.
            string lnAlto = new string('0', 2 - Convert.ToString(pnAlto).Trim().Length) + Convert.ToString(pnAlto).Trim();
            string lnAncho = new string('0', 2 - Convert.ToString(pnAncho).Trim().Length) + Convert.ToString(pnAncho).Trim();



            if (!plNegrita && !plDobleAlto && !plDobleAncho && !plSubrayado && !plReducido && !plCodigoBarra)
            {
                return impresorafiscal.LineaComentario(pctexto);
            }
            else
            {
                return impresorafiscal.LineaComentarioTextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, lnAlto, lnAncho, lImprime);
            }

        }

        /// <summary>
        /// Adds the amount, in currency units, onto every entry of that type, so repeated calls for
        /// one type accumulate, while the three descriptions are replaced and the last call's text
        /// wins.
        /// </summary>
        public int agrega_pagos(int lntipopago, decimal lnmonto, string lcdescripcionextra1 = "", string lcdescripcionextra2 = "", string lcdescripcionextra3 = "")
        {

            // The check is made before incrementing, so eleven calls are accepted and later ones
            // return 0 without adding anything.
            if (elementospagos > 10)
                return 0;

            elementospagos++;
            ListaPagos.Where(tp => tp.TipoPago.Equals(lntipopago)).ToList().ForEach(mp => mp.MontoPago = mp.MontoPago + lnmonto);
            ListaPagos.Where(tp => tp.TipoPago.Equals(lntipopago)).ToList().ForEach(d1 => d1.Descripcion1 = lcdescripcionextra1);
            ListaPagos.Where(tp => tp.TipoPago.Equals(lntipopago)).ToList().ForEach(d2 => d2.Descripcion2 = lcdescripcionextra2);
            ListaPagos.Where(tp => tp.TipoPago.Equals(lntipopago)).ToList().ForEach(d3 => d3.Descripcion3 = lcdescripcionextra3);

            return 0;
        }

        public int abrir_cajon_dinero(short pnGaveta)
        {
            return impresorafiscal.AbrirGaveta(pnGaveta);
        }

        /// <summary>
        /// Reads the device date and time; the device result is not checked and the method returns
        /// 0.
        /// </summary>
        public int obtener_fecha_hora()
        {
            impresorafiscal.ObtenerFechaHora();
            string fecha = impresorafiscal.Fecha;
            string hora = impresorafiscal.Hora;
            // Today's local date stays when the device date cannot be parsed as DDMMYYYY.
            this.fecha_impresora = DateTime.Now.Date;

            try
            {
                var culture = System.Globalization.CultureInfo.InvariantCulture;
                var ls_fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(2, 2) + "/" + fecha.Substring(4);
                this.fecha_impresora = DateTime.ParseExact(ls_fecha, "dd/MM/yyyy", culture);
            }
            catch (Exception) { }

            // Takes characters 0-1, 2-3 and 5-6 of the device time, skipping index 4.
            this.hora_impresora = hora.Substring(0, 2) + ":" + hora.Substring(2, 2) + ":" + hora.Substring(5, 2);

            return 0;
        }

        /// <summary>
        /// Opens a non-fiscal document with the same 2052 recovery as abredocfiscal.
        /// </summary>
        public int abredocumentonofiscal()
        {

            int tipo = impresorafiscal.AbrirDNF();

            if (tipo == 2052)
            {
                tipo = cierrez(1);
                if (tipo != 0)
                {
                    return tipo;
                }
                else
                {
                    tipo = impresorafiscal.AbrirDNF();
                }
            }
            return tipo;
        }

        /// <summary>
        /// Prints the queued non-fiscal lines and closes; only the final CerrarDNF result is
        /// returned, and the results of the line prints and of the mid-run close and reopen are not
        /// checked.
        /// </summary>
        public int cierradocumentonofiscal()
        {
            int tipo = 0;
            foreach (var nofiscal in NonFiscalComments)
            {
                tipo++;
                if (tipo == 99) {
                    tipo = 0;
                    lineanofiscal("*** CONTINUA EN LA PROXIMA PAGINA ***", true, false, false, false, false, false, 0, "", "", true);
                    impresorafiscal.CerrarDNF();
                    abredocumentonofiscal();
                }
                lineanofiscal(nofiscal.Texto, nofiscal.Negrita, nofiscal.DobleAlto, nofiscal.DobleAncho, nofiscal.Subrayado, nofiscal.Reducido,
                    nofiscal.CodigoBarra, nofiscal.TipoCodigoBarra, nofiscal.Alto.ToString(), nofiscal.Ancho.ToString(), nofiscal.Imprime);
            }
            NonFiscalComments.Clear();
            elementoscomentarios_nofiscales = 0;
            return impresorafiscal.CerrarDNF();
        }

        /// <summary>
        /// Wraps each comment and queues one line per wrapped line; the limit is checked before
        /// each comment, so the last accepted comment can take the count past
        /// if_maxlineasdocfiscal.
        /// </summary>
        public int agregarComentariosFiscales(List<FiscalComment> fiscalComments) {
            foreach (var comment in fiscalComments) {
                if (elementoscomentariosfiscales > if_maxlineasdocfiscal)
                    return 0;
                // An empty comment adds no line.
                if (!string.IsNullOrEmpty(comment.Value))
                    texto_a_lineas(comment.Value);
                else
                    continue;
                // One stored entry is added per wrapped line, with the comment's style.
                for (int i = 0; i < atextolineas.Length; i++)
                {
                    if (atextolineas[i] != "")
                    {
                        elementoscomentariosfiscales++;
                        fiscalFComments.Add(new FiscalFCommentsList(comment) { Texto = atextolineas[i] });
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Wraps the text and queues its lines with one style; once the limit is passed it returns
        /// 0 and queues nothing, so extra comments are dropped without a failure code.
        /// </summary>
        public int agrega_comentario_fiscal(string plctexto, bool plNegrita = false, bool plDobleAlto = false, bool plDobleAncho = false, bool plSubrayado = false, bool plReducido = false, bool plCodigoBarra = false, int pnTipoCodigoBarra = 0, int pnAlto = 0, int pnAncho = 0, bool plImprime = true)
        {

            if (elementoscomentariosfiscales > if_maxlineasdocfiscal)
                return 0;

            texto_a_lineas(plctexto);

            for (int i = 0; i < atextolineas.Length; i++)
            {
                if (atextolineas[i] != "")
                {
                    elementoscomentariosfiscales++;
                    fiscalFComments.Add(new FiscalFCommentsList(atextolineas[i], plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, pnAlto, pnAncho, plImprime));
                }
            }

            return 0;
        }

        /// <summary>
        /// Non-fiscal counterpart of lineacomentariofiscal; height and width arrive as strings and
        /// are passed on without padding.
        /// </summary>
        public int lineanofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, string pnAlto, string pnAncho, bool plImprime)
        {
            short lImprime = (short)(Convert.ToBoolean(plImprime) ? 1 : 0);



            if ((!plNegrita) && (!plDobleAlto) && (!plDobleAncho) && (!plSubrayado) && (!plReducido) && (!plCodigoBarra))
            {
                return impresorafiscal.LineaDNF(pctexto);
            }
            else
            {
                return impresorafiscal.LineaDNF_TextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, pnAlto, pnAncho, lImprime);
            }
        }

        /// <summary>
        /// Splits on single spaces and fills lines greedily, adding a space after every word; a
        /// word starts a new line when the current line's length plus the word's length exceeds
        /// max_caracteres_por_linea.
        /// </summary>
        public void texto_a_lineas(string pcTexto)
        {
            string[] array;

            // Clearing all 100 slots matters because callers scan the whole buffer for non-empty
            // entries and would pick up lines from the previous call.
            for (int i = 0; i < 100; i++)
            {
                atextolineas[i] = "";
            }
            
            array = pcTexto.Split(' ');

            for (int i = 0; i < array.Length; i++)
            {
                atextolineas[i] = "";
            }

            var x = 0;

            for (int i = 0; i < array.Length; i++)
            {

                if (x > array.Length)
                    break;

                // Example: a line already holding 50 characters and a 7-character word gives 57,
                // above 56, so the word starts the next slot.
                if (atextolineas[x].Length + array[i].Length > max_caracteres_por_linea)
                {
                    x++;
                }

                atextolineas[x] = atextolineas[x] + array[i] + ' ';


            }

        }

        /// <summary>
        /// Queues the business name, RNC and resolution line as non-fiscal lines; they need
        /// obtener_datos_fiscalizacion to have run and print only when cierradocumentonofiscal is
        /// called.
        /// </summary>
        public void imprimir_encabezado()
        {
            agrega_comentario_nofiscal(if_razonsocial, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, pnTipoCodigoBarra: 0, pnAlto: 0, pnAncho: 0, plImprime: true);
            agrega_comentario_nofiscal("RNC " + if_rnc, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, pnTipoCodigoBarra: 0, pnAlto: 0, pnAncho: 0, plImprime: true);
            agrega_comentario_nofiscal(if_linearesolucion, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, pnTipoCodigoBarra: 0, pnAlto: 0, pnAncho: 0, plImprime: true);
        }

        /// <summary>
        /// Unlike the fiscal version there is no line limit; long queues are split into several
        /// documents when they are printed.
        /// </summary>
        public void agrega_comentario_nofiscal(string plctexto, bool plNegrita = false, bool plDobleAlto = false, bool plDobleAncho = false, bool plSubrayado = false, bool plReducido = false, bool plCodigoBarra = false, int pnTipoCodigoBarra = 0, int pnAlto = 0, int pnAncho = 0, bool plImprime = true)
        {
            texto_a_lineas(plctexto);


            for (int i = 0; i < atextolineas.Length; i++)
            {
                if (atextolineas[i] != "")
                {
                    elementoscomentarios_nofiscales++;
                    NonFiscalComments.Add(new FiscalFCommentsList(atextolineas[i],plNegrita,plDobleAlto,plDobleAncho,plSubrayado,plReducido,plCodigoBarra,pnTipoCodigoBarra,pnAlto,pnAncho,plImprime));
                }
            }

            
        }

        public int caracteristicasfiscales()
        {
            return impresorafiscal.ObtenerCaracteristicasFiscales();
        }

        public int obtener_informacion_pago()
        {
            return impresorafiscal.InformacionPago();
        }

        /// <summary>
        /// Line numbers outside 1 to 10 return -1, and a nonzero device result is also returned as
        /// -1, so its code is not passed on.
        /// </summary>
        public int obtener_lineas_encabezado(short iLinea)
        {

            if (iLinea < 1 || iLinea > 10)
                return -1;

            int x = impresorafiscal.ObtenerLineasEncabezado(iLinea);

            if (x != 0)
                return -1;

            texto_linea_encabezado = impresorafiscal.lineaEncabezado;


            return x;
        }


        public int estadoimpresora()
        {
            return impresorafiscal.ObtenerEstado();
        }

        public int cierrex()
        {
            return impresorafiscal.ReporteX();
        }

        /// <summary>
        /// The Z numbers are passed to the device as decimal strings.
        /// </summary>
        public int cierrez_rangoz(int pnOpcion, short pnZInicial, short pnZFinal)
        {
            return impresorafiscal.InformeCierreZPorRangoNum(pnOpcion, Convert.ToString(pnZInicial), Convert.ToString(pnZFinal));
        }

        /// <summary>
        /// Dates are passed through unchanged as strings, so the caller supplies the device's
        /// format.
        /// </summary>
        public int cierrez_fechas(string pdFechaInicial, string pdFechaFinal, int pnOpcion)
        {
            return impresorafiscal.InformeCierreZPorRangoFecha(pnOpcion, pdFechaInicial, pdFechaFinal);
        }

        public int ObtenerDatosSerializacion()
        {
            return impresorafiscal.ObtenerDatosSerializacion();
        }

    }
}
