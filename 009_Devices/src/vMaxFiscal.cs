/*
 * Drives a fiscal receipt printer through one VMAXRD library object and passes the library's
 * integer status codes back to callers, treating 0 as success. A typical fiscal sale runs
 * inicializa, obtener_datos_fiscalizacion, abredocfiscal, then agregaitem for each line,
 * agrega_pagos and agrega_comentario_fiscal to queue data in local arrays, aplicar_pagos and
 * imprimir_comentarios_fiscales to use that queued data, and finally cierradocfiscal. Non-fiscal
 * documents are built by queueing word-wrapped lines with agrega_comentario_nofiscal, then calling
 * abredocumentonofiscal and cierradocumentonofiscal, which prints them. The *_encurso fields
 * mirror the open receipt and are reloaded from the printer by obtener_informacion_cf_encurso
 * whenever a step needs current totals. Opening a fiscal or non-fiscal document retries once after
 * a type 1 Z report when the printer answers 2052.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using VMAX_RD;

namespace Devices
{
    public class vMaxFiscal
    {
        /// <summary>
        /// Single library handle used by every printer call in this class; the port opened through
        /// it by abrirpuerto stays in use until cierrapuerto is called.
        /// </summary>
        public VMAXRD impresorafiscal = new VMAXRD();
        public readonly int version = 1;
        private int intentos_apertura = 5;
        private int valor_incorrecto = -999999;
        public readonly int tiempoesperarespuesta = 10;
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
        /// Filled by cierradocfiscal together with ultimonif_monto and ultimonif_devuelta just
        /// before the receipt is closed, so the three describe the last closed fiscal receipt.
        /// </summary>
        public string ultimonif_no = "";
        public int ultimonif_devuelta;
        public string logo = "";
        public string densidad = "";
        /// <summary>
        /// This field and the *_encurso block below are cleared by limpiar and reloaded from the
        /// printer by obtener_informacion_cf_encurso; amounts arrive in cents and are stored
        /// divided by 100.
        /// </summary>
        public string nif_en_curso = "";
        public int cantidacampos;
        public int tiempopausaejecutacomando;
        public int ultimo_error;
        /// <summary>
        /// Number of rows filled in array_comentarios_fiscales, which is also the index of the next
        /// free row.
        /// </summary>
        public int elementoscomentariosfiscales;
        /// <summary>
        /// Number of queued payments; agrega_pagos increments it before writing, so it is also the
        /// row index of the last filled payment.
        /// </summary>
        public int elementospagos;
        public int tipo_nif_encurso;
        public int cantidad_impuestos_encurso;
        public int cantidad_pagos_encurso;
        public int cantidad_max_items_encurso;
        public int cantidad_max_descrec_encurso;
        public int cantidad_max_impuestos_encurso;
        public int cantidad_donaciones_encurso;
        public int cantidad_max_donaciones_encurso;
        /// <summary>
        /// Set by obtener_datos_fiscalizacion to 10 when the printer reports mode 0 and to 0 for
        /// any other mode.
        /// </summary>
        public int if_porley;
        /// <summary>
        /// Stays 0 until obtener_datos_fiscalizacion sets it to 40; while it is 0,
        /// imprimir_comentarios_fiscales prints no queued lines.
        /// </summary>
        public int if_maxlineasdocfiscal;
        public int if_maxlineasdocnofiscal;
        /// <summary>
        /// Receipt type from obtener_tipo_comprobante, stored by abredocfiscal;
        /// obtener_informacion_cf_encurso reads it to decide whether ITBIS is added into the net
        /// total.
        /// </summary>
        public int tipo_comprobante;
        private int version_impresora_fiscal = 1;
        public string descripciontipopago = "";
        public string hora_impresora = "";
        public int velocidad_puerto;
        /// <summary>
        /// Count of rows queued in array_comentarios_nofiscales; cierradocumentonofiscal prints
        /// rows 0 through this count minus one.
        /// </summary>
        public int elementoscomentarios_nofiscales;
        public int re_subtotal_itbis;
        public int re_subtotal_bruto;
        public int numero_cajon;
        public int cantidad_items_exentos;
        public int lntipopago; // Comprobante de Pago, Código de pago
        public int lnmonto; // Comprobante de Pago, Monto del Pago
        public int lcdescripcionextra1; // Comprobante de Pago, Descripción extra 1
        public int lcdescripcionextra2; // Comprobante de Pago, Descripción extra 2
        public int lcdescripcionextra3; // Comprobante de Pago, Descripción extra 3
        public int cashDrawerNumber;


        /// <summary>
        /// Whole-percent tax rates loaded by obtener_datos_fiscalizacion; a rate the printer
        /// returns as an empty string becomes 0.
        /// </summary>
        public long if_tasaitbis1, if_tasaitbis2, if_tasaitbis3, if_tasaitbis4, if_tasaitbis5, if_tasaitbis6, if_tasaitbis7, if_tasaitbis8, if_tasaitbis9, if_tasaitbis10;
        public decimal total_bruto_encurso, total_neto_encurso, total_itbis_encurso, total_item_encurso, total_descuento_encurso, itbis_global;
        public decimal ultimonif_monto;
        public bool tf_negrita_on;
        public bool tf_negrita_off;
        public bool tf_doblealto_on;
        public bool tf_doblealto_off;
        public bool tf_dobleancho_on;
        public bool tf_dobleancho_off;
        public bool tf_subrayado_on;
        public bool tf_subrayado_off;
        public bool tf_reducido_on;
        public bool tf_reducido_off;
        public bool tf_codigobarra_on;
        public bool tf_codigobarra_off;
        /// <summary>
        /// Copied from the abredocfiscal argument; when false, cierradocfiscal discards any global
        /// discount passed to it.
        /// </summary>
        public bool aplicar_desc_subtotal;
        private DateTime fecha_impresora;
        private DateTime if_fechafiscal;
        /// <summary>
        /// True for receipt types 2, 3, 6 and 7; set by obtener_tipo_comprobante and read by
        /// aplicar_pagos to decide whether payments are sent to the printer.
        /// </summary>
        public bool es_nota_credito;
        public readonly bool cancelado_por_usuario = false;
        /// <summary>
        /// if_discriminaritbis is "S" when the printer reports mode 2 and "N" otherwise; agregaitem
        /// grosses up item discounts by the tax rate only when it is "S".
        /// </summary>
        public string if_razonsocial = "", if_rnc = "", if_linearesolucion = "", if_discriminaritbis = "";
        public string texto_linea_encabezado = "";
        public string texto_linea_cola = "";
        public string linea_avance = "";
        public string __lsModo = "";
        public string Error = "";
        private string directorio = @"c:\lventas";
        private string[] arreglocampos = new string[60];
        /// <summary>
        /// Payment queue of 11 rows by five string columns: type code, amount, and three extra
        /// texts. agrega_pagos fills rows 1 to 10, so row 0 stays null.
        /// </summary>
        private string[,] arraypagos = new string[11, 5];
        /// <summary>
        /// Scratch output of texto_a_lineas, shared by both comment-queueing methods; every call
        /// overwrites all 100 slots.
        /// </summary>
        private string[] atextolineas = new string[100];
        /// <summary>
        /// Queued fiscal comment lines with eleven string columns: text, six formatting flags,
        /// barcode type, two-digit height, two-digit width and print flag.
        /// imprimir_comentarios_fiscales parses them back into typed values.
        /// </summary>
        private string[,] array_comentarios_fiscales = new string[100, 11];
        /// <summary>
        /// Same column layout as the fiscal array. limpiar only sets its count back to 0 without
        /// reallocating, so later rows overwrite earlier ones.
        /// </summary>
        private string[,] array_comentarios_nofiscales = new string[1000, 11];
        /// <summary>
        /// Payment type codes passed through agrega_pagos; aplicar_pagos compares stored types
        /// against tp_tarjetacredito and tp_tarjetapropia.
        /// </summary>
        public readonly int tp_efectivo = 1, tp_cheque = 2, tp_tarjetacredito = 3, tp_tarjetadebito = 4, tp_tarjetapropia = 5, tp_cupon = 6, tp_otros1 = 7, tp_otros2 = 8, tp_otros3 = 9, tp_otros4 = 10, tp_notacredito = 11;
        /// <summary>
        /// Wrap width used by texto_a_lineas when splitting comment text into printer lines.
        /// </summary>
        public readonly int max_caracteres_por_linea = 56;

        #region --- Metodos globales ---
        public vMaxFiscal() { }

        /// <summary>
        /// Opens the port, cancels any receipt left open, and clears queued data, stopping at the
        /// first nonzero code. Port 0 is treated as port 1.
        /// </summary>
        public int inicializa(short pnpuerto)
        {
            if (pnpuerto == 0)
            {
                pnpuerto = 1;
            }
            int lnretorno = 0;
            
            lnretorno = abrirpuerto(pnpuerto);
            if (lnretorno != 0) return lnretorno;

            // Unlike abredocfiscal, this step does not accept code 257; any nonzero cancel result
            // is returned and limpiar is skipped.
            lnretorno = cancelar();
            if (lnretorno != 0)
            {
                return lnretorno;
            }

            limpiar();
            return lnretorno;
        }

        public int cancelar()
        {
            return impresorafiscal.CancelarCF();
        }

        public int abrirpuerto(short pnpuerto)
        {
            return impresorafiscal.AbrirPuerto(ref pnpuerto);
        }
        public int cierrapuerto()
        {
            return impresorafiscal.CerrarPuerto();
        }

        /// <summary>
        /// Clears the payment queue, the fiscal comment array, all three counters, and the
        /// in-progress totals, so a new document does not inherit queued data from the previous
        /// one.
        /// </summary>
        public void limpiar()
        {
            arraypagos = new string[11, 5];
            array_comentarios_fiscales = new string[100, 11];
            elementoscomentariosfiscales = 0;
            elementospagos = 0;
            elementoscomentarios_nofiscales = 0;
            // Datos del comprobante fiscal en curso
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
        }

        /// <summary>
        /// Normalizes the NCF values and the branch and register codes, cancels any open receipt,
        /// derives the receipt type, then opens the receipt with AbrirCFC. Returns -1 only when
        /// cancelling fails with a code other than 0 or 257; otherwise it returns the library's
        /// code.
        /// </summary>
        public int abredocfiscal(int pnCopias, short pnLogo, string pcSucursal, string pcCaja, string pcNCF, string pcRazonSocial, string pcRnc, string pcNCFRef, bool plDescSubtotal, decimal pnItbisGlobal)
        {

            // An NCF whose trimmed length is 11 gets eight leading zeros, so an 11-character value
            // becomes 19 characters; obtener_tipo_comprobante then reads the series at positions 9
            // and 10 of the padded string.
            if (pcNCF.Trim().Length == 11)
            {
                string rellenarNCF = new String('0', 8);
                pcNCF = rellenarNCF + pcNCF;
            }
            if (pcNCFRef.Trim().Length == 11 )
            {
                string rellenarNCF = new String('0', 8);
                pcNCFRef = rellenarNCF + pcNCFRef; 
            }

            aplicar_desc_subtotal = plDescSubtotal;
            itbis_global = pnItbisGlobal;

            int lnretorno = 0;
            lnretorno = cancelar();
            // Code 257 is accepted alongside 0, so only other cancel results abort the open.
            if (lnretorno != 0 && lnretorno != 257)
            {
                return -1; // Fallo 
            }

            // Both the local and the field are set because obtener_informacion_cf_encurso later
            // reads the field to split ITBIS from the net total.
            int tipo_comprobante = 0;
            tipo_comprobante = obtener_tipo_comprobante(pcNCF, pcNCFRef);
            this.tipo_comprobante = tipo_comprobante;

            if (tipo_comprobante == 0 || tipo_comprobante == 2) // No es Comprobante Fiscal
            {
                pcRnc = ""; // Para evitar el error de que no puede mandar el rnc en No Fiscal
            }

            // Branch and register are left-padded with zeros to four characters, for example "7"
            // becomes "0007", and blank becomes "0001". Values must be at most four characters
            // after trimming, since the pad count is 4 minus the length.
            if (pcSucursal.Trim() == "")
            {
                pcSucursal = "0001";
            }
            else
            {
                pcSucursal = new String('0', 4 - pcSucursal.Trim().Length) + pcSucursal.Trim();
            }

            if (pcCaja.Trim() == "")
            {
                pcCaja = "0001";
            }
            else
            {
                pcCaja = new String('0', 4 - pcCaja.Trim().Length) + pcCaja.Trim();
            }

            // AbrirCFC takes every argument by ref, so the parameters are copied into locals; the
            // retry below reloads these locals from the parameters so the second call gets the
            // same inputs.
            int copias = pnCopias;
            int tipo = tipo_comprobante;
            string sucursal = pcSucursal;
            string caja = pcCaja;
            string ncf = pcNCF;
            string razonsocial = pcRazonSocial;
            string rnc = pcRnc;
            string ncfref = pcNCFRef;
            lnretorno = impresorafiscal.AbrirCFC(ref copias, ref tipo, ref pnLogo, ref sucursal, ref caja, ref ncf, ref razonsocial, ref rnc, ref ncfref);

            if (lnretorno == 2052)
            { // Cierre Z obligatorio
                // After a 2052 answer, a type 1 Z report runs and the open is tried once more; if
                // the Z report fails, its code is returned and no retry happens.
                lnretorno = cierrez(1);
                if (lnretorno != 0) return lnretorno;

                copias = pnCopias;
                tipo = tipo_comprobante;
                sucursal = pcSucursal;
                caja = pcCaja;
                ncf = pcNCF;
                razonsocial = pcRazonSocial;
                rnc = pcRnc;
                ncfref = pcNCFRef;
                lnretorno = impresorafiscal.AbrirCFC(ref copias, ref tipo, ref pnLogo, ref sucursal, ref caja, ref ncf, ref razonsocial, ref rnc, ref ncfref);
            }

            return lnretorno;

        }

        /// <summary>
        /// Sends one sale line and, when pndescuento is positive, a discount line after it. All
        /// amounts go to the printer as integers in hundredths. Returns 0 without printing anything
        /// when the quantity is zero or negative.
        /// </summary>
        public int agregaitem(string pcdescripcion, decimal pncantidad, decimal pnprecio, decimal pndescuento, short pnitbis, decimal pnRecargo = 0, int pnTipo = 0, string pcdesext1 = "", string pcdesext2 = "", string pcdesext3 = "", string pcdesext4 = "", string pcdesext5 = "", string pcdesext6 = "", string pcdesext7 = "", string pcdesext8 = "", string pcdesext9 = "")
        {
            if (pncantidad <= 0)
            {
                return 0;
            }

            int lnretorno = 0;

            decimal itbis2 = Convert.ToDecimal(pnitbis);
            // Price and quantity are scaled to hundredths with Convert.ToInt32, which rounds:
            // 12.50 becomes 1250 and 1.5 becomes 150. The tax rate is copied into itbis2 before it
            // is scaled, for example 18 becomes 1800.
            int precio = Convert.ToInt32(pnprecio * 100);
            pnitbis *= 100;
            int cantidad = Convert.ToInt32(pncantidad * 100);
            int decimales = 100;
            int tipo_retorno = 2;

            // The item itself is printed only for pnTipo 0, 1, 4 or 5; for any other type, only
            // the discount line below can be sent.
            if ((pnTipo == 0 || pnTipo == 1 || pnTipo == 4 || pnTipo == 5))
            {
                lnretorno = impresorafiscal.ItemCF(ref pnTipo, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, ref cantidad, ref precio, ref pnitbis);
                if (lnretorno != 0) return lnretorno;
            }

            if (pndescuento > 0)
            {
                if (itbis2 > 0 && if_discriminaritbis == "S")
                {
                    // With a nonzero rate and tax discrimination on, the discount is grossed up by
                    // the rate: 10.00 at 18 becomes 10.00 × 1.18 = 11.80.
                    pndescuento = pndescuento * (1 + Math.Round( itbis2/100, 2));
                }
                pcdescripcion = "Descuento";
                pndescuento = (pndescuento * 100);
                // The cast truncates rather than rounds: 11.805 scales to 1180.5 and is sent as
                // 1180.
                int descuento = (int) pndescuento;
                // The discount is sent as item type 2 with quantity 100, meaning one unit at two
                // decimals, a price equal to the discount in hundredths, and the item's scaled tax
                // rate.
                lnretorno = impresorafiscal.ItemCF(ref tipo_retorno, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, ref decimales, ref descuento, ref pnitbis);
            }

            return lnretorno;
        }
        /// <summary>
        /// Reconciles queued payments with the printer's net total and, for credit notes only,
        /// sends each payment with PagoCF. For other receipt types, it only adjusts the stored
        /// amounts. Returns -1 when the totals cannot be refreshed.
        /// </summary>
        public int aplicar_pagos()
        {
            if (obtener_informacion_cf_encurso() != 0) return - 1;

            decimal lnPagado = 0;
            int lnUltimoPagoAutoriz = 0;
            int respuesta = 0;
            bool lbExisteTarjetaCredito = false;
            bool lbExisteTarjetaPropia = false;

            // Sums all 11 rows. Null rows convert to 0, so row 0 and unused rows add nothing. The
            // loop also records the last row that has an amount and whether any credit card or
            // own-card payment is present.
            for (int i = 0; i < 11; i++)
            {
                lnPagado += ((arraypagos[i, 1] == "") ? 0 : System.Convert.ToDecimal(arraypagos[i, 1]));
                lnUltimoPagoAutoriz = (string.IsNullOrEmpty(arraypagos[i, 1]) ? lnUltimoPagoAutoriz : i);
                if (System.Convert.ToInt64(arraypagos[i, 0]) == tp_tarjetacredito && arraypagos[i, 0] != "")
                {
                    lbExisteTarjetaCredito = true;
                }
                if (System.Convert.ToInt64(arraypagos[i, 0]) == tp_tarjetapropia && arraypagos[i, 0] != "")
                {
                    lbExisteTarjetaPropia = true;
                }
            }

            // A shortfall is added to the first row that has an amount: with a net total of 100.03
            // and payments of 60 and 40, the first payment becomes 60.03.
            if ((total_neto_encurso) > lnPagado)
            {
                decimal centavos = Math.Abs((total_neto_encurso) - lnPagado);
                for (int j = 0; j < 11; j++)
                {
                    if (!string.IsNullOrEmpty(arraypagos[j, 1]))
                    {
                        arraypagos[j, 1] = Convert.ToString(Convert.ToDecimal(arraypagos[j, 1]) + centavos);
                        break;
                    }
                }
            } else if (lbExisteTarjetaCredito || lbExisteTarjetaPropia)
            {
                // Reached when payments meet or exceed the total and a card payment exists; the
                // excess is taken from the last row with an amount. For example, a total of 100
                // paid as 60.50 and 40 leaves the last payment at 39.50.
                decimal centavos = Math.Abs((total_neto_encurso) - lnPagado);
                arraypagos[lnUltimoPagoAutoriz, 1] = Convert.ToString(Convert.ToDecimal(arraypagos[lnUltimoPagoAutoriz, 1]) - centavos);
            }

            // Only credit notes push payments to the printer here, each with drawer number 0.
            if (es_nota_credito == true)
            {
                for (int i = 0; i < 11; i++)
                {
                    Int16 lntipoPago = Convert.ToInt16( arraypagos[i, 0] );
                    // The stored amount is scaled by 100 here, to cents. Empty slots give 0.
                    Int32 lnmontoF = ((arraypagos[i, 1] == "") ? 0 : System.Convert.ToInt32(System.Convert.ToDecimal(arraypagos[i, 1]) * 100));
                    string lcarraye1 = arraypagos[i, 2];
                    string lcarraye2 = arraypagos[i, 3];
                    string lcarraye3 = arraypagos[i, 4];

                    // Rows whose type converts to 0, including null rows, are skipped. The first
                    // nonzero PagoCF result ends the loop and is returned.
                    if (lntipoPago != 0)
                    {
                        int numerogaveta = 0;
                        respuesta = impresorafiscal.PagoCF(ref numerogaveta, ref lntipoPago, ref lnmontoF, ref lcarraye1, ref lcarraye2, ref lcarraye3);
                        if (respuesta != 0) return respuesta;
                    }
                }
                
            }
            return respuesta;
        }

        /// <summary>
        /// Prints queued fiscal comments in row order after confirming that the printer can report
        /// the open receipt. Returns -1 if that check fails or if any line fails to print.
        /// </summary>
        public int imprimir_comentarios_fiscales()
        {
            if (obtener_informacion_cf_encurso() != 0) return -1;

            // Only the first if_maxlineasdocfiscal rows are considered, so rows queued beyond that
            // limit are not printed.
            for (int i = 0; i < if_maxlineasdocfiscal; i++)
            {
                if (!string.IsNullOrEmpty(array_comentarios_fiscales[i, 0]))
                {
                    string lctexto = array_comentarios_fiscales[i, 0];
                    bool lbnegrita = System.Convert.ToBoolean(array_comentarios_fiscales[i, 1]);
                    bool lbdoblealto = System.Convert.ToBoolean(array_comentarios_fiscales[i, 2]);
                    bool lbdobleancho = System.Convert.ToBoolean(array_comentarios_fiscales[i, 3]);
                    bool lbsubrayado = System.Convert.ToBoolean(array_comentarios_fiscales[i, 4]);
                    bool lbreducido = System.Convert.ToBoolean(array_comentarios_fiscales[i, 5]);
                    bool lbcodigobarra = System.Convert.ToBoolean(array_comentarios_fiscales[i, 6]);
                    Int16 lntipocodigobarra = System.Convert.ToInt16(array_comentarios_fiscales[i, 7]);
                    Int32 lnalto = System.Convert.ToInt32(array_comentarios_fiscales[i, 8]);
                    Int32 lnancho = System.Convert.ToInt32(array_comentarios_fiscales[i, 9]);
                    bool lbimprimir = System.Convert.ToBoolean(array_comentarios_fiscales[i, 10]);
                    if (lineacomentariofiscal(lctexto, lbnegrita, lbdoblealto, lbdobleancho, lbsubrayado, lbreducido, lbcodigobarra, lntipocodigobarra, lnalto, lnancho, lbimprimir) != 0)
                        return -1;
                }

            }
            return 0;

        }
        /// <summary>
        /// Subtotals the receipt, applies an optional global surcharge and then an optional global
        /// discount, records the last-receipt fields, and closes with CerrarCF. Amounts arrive as
        /// whole units and are sent in hundredths.
        /// </summary>
        public int cierradocfiscal(int pndescuentofactura, int pncargo, string pcDescripcionDesc, string pcDescripcionRec, bool lImprime40LineasComentarios)
        {

            int lnretorno = subtotalparcial();
            if (lnretorno != 0)
            {
                return lnretorno;
            }

            // A global discount is honoured only when abredocfiscal was called with plDescSubtotal
            // set to true.
            if (!aplicar_desc_subtotal)
            {
                pndescuentofactura = 0;
            }

            if (pncargo > 0)
            {
                if (pcDescripcionRec.Trim() == "") {
                    pcDescripcionRec = "Recargo";
                }
                // The surcharge uses DesRecGlobal type 1 and is scaled to hundredths, so 5 becomes
                // 500. A blank description becomes "Recargo".
                pncargo = (pncargo * 100);
                int recargo = 1;
                lnretorno = impresorafiscal.DesRecGlobal(ref recargo, ref pcDescripcionRec, ref pncargo);
                if (lnretorno != 0) return lnretorno;
            }
            
            // DESCUENTO GLOBAL
            if (lnretorno != 0) return lnretorno;
            if (pndescuentofactura > 0)
            {
                if (pcDescripcionDesc.Trim() == "")
                {
                    pcDescripcionDesc = "Descuento";
                }
                // The discount uses DesRecGlobal type 0 with the same scaling; a blank description
                // becomes "Descuento".
                pndescuentofactura = (pndescuentofactura * 100);
                int descuento = 0;
                lnretorno = impresorafiscal.DesRecGlobal(ref descuento, ref pcDescripcionDesc, ref pndescuentofactura);
                if (lnretorno != 0) return lnretorno;
            }

            if ( obtener_informacion_cf_encurso() != 0 ) return -1; // Necesario para reglas del Negocio, no tocar

            // These values are read after the refresh and before CerrarCF, so they describe the
            // receipt being closed.
            ultimonif_no = impresorafiscal.infComprobante_nif;
            ultimonif_monto = total_neto_encurso;
            ultimonif_devuelta = impresorafiscal.cambio;

            lnretorno = impresorafiscal.CerrarCF();
            return lnretorno;
        }

        public int subtotalparcial()
        {
            return impresorafiscal.SubtotalCF();
        }

        #endregion
        #region --- Metodos Privados ---
        /// <summary>
        /// Maps the NCF series to a receipt type. Without a reference, 01 and 15 map to 1, 02 to 0,
        /// and 14 to 5. With a reference, only series 04 is mapped, using the reference series: 01
        /// and 15 map to 3, 02 to 2, and 14 to 7. Any other combination gives 0.
        /// </summary>
        private int obtener_tipo_comprobante(string pcNCF, string pcNCFRef)
        {
            int lntipo_comprobante = 0;
            string lcseriencf = "";
            string lcseriencfref = "";
            // Requires at least 11 characters. For the padded value "00000000B0100000001",
            // positions 9 and 10 hold "01", so it maps to type 1.
            lcseriencf = pcNCF.Substring(9, 2);

            if (string.IsNullOrEmpty(pcNCFRef))
            {
                switch (lcseriencf)
                {
                    case "01":
                        lntipo_comprobante = 1;
                        break;
                    case "02":
                        lntipo_comprobante = 0;
                        break;
                    case "14":
                        lntipo_comprobante = 5; // Regimen Especial
                        break;
                    case "15":
                        lntipo_comprobante = 1; // Gubernamental
                        break;
                }
            }
            else
            {
                if (lcseriencf == "04")
                {
                    lcseriencfref = pcNCFRef.Substring(9, 2);
                    switch (lcseriencfref)
                    {
                        case "01":
                            lntipo_comprobante = 3;
                            break;
                        case "02":
                            lntipo_comprobante = 2;
                            break;
                        case "14":
                            lntipo_comprobante = 7; // Regimen Especial 
                            break;
                        case "15":
                            lntipo_comprobante = 3; // Gubernamental 
                            break;
                    }
                }
            }

            es_nota_credito = false;
            // Types 2, 3, 6 and 7 are treated as credit notes; aplicar_pagos relies on this flag.
            if (new List<int>() { 2, 3, 6, 7 }.Contains(lntipo_comprobante)) {
                es_nota_credito = true;
			}
			
            return lntipo_comprobante;
        }
        #endregion

        /// <summary>
        /// Queries fiscalization data, date and time, and configuration mode, stopping at the first
        /// nonzero code. It then loads the company data, line limits, tax discrimination flag,
        /// rates, service percentage, and mode label into fields.
        /// </summary>
        public int obtener_datos_fiscalizacion()
        {
            int retorno = 0;
            retorno = impresorafiscal.ObtenerDatosFiscalizacion();
            if (retorno != 0) return retorno;



            retorno = impresorafiscal.ObtenerFechaHora();
            if (retorno != 0) return retorno;

            retorno = impresorafiscal.ObtenerModoDeConfiguracion();
            if (retorno != 0) return retorno;

            string fechaImpresora;

            if (impresorafiscal.Fecha != "")
            {
                fechaImpresora = impresorafiscal.Fecha;
                
            }

            if_razonsocial = impresorafiscal.razonSocial.Trim();
            if_rnc = impresorafiscal.numRNC;
            // Line limits are fixed here rather than read from the printer: 100 for non-fiscal
            // documents and 40 for fiscal ones.
            if_maxlineasdocnofiscal = 100;
            if_maxlineasdocfiscal = 40;
            if_discriminaritbis = ((impresorafiscal.lModo == 2) ? "S" : "N");

            // Rates come in hundredths and are divided as integers, so "1800" gives 18 and "1850"
            // also gives 18.
            if_tasaitbis1 = ((impresorafiscal.ITBIS_1 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_1) / 100 : 0);
            if_tasaitbis2 = ((impresorafiscal.ITBIS_2 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_2) / 100 : 0);
            if_tasaitbis3 = ((impresorafiscal.ITBIS_3 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_3) / 100 : 0);
            if_tasaitbis4 = ((impresorafiscal.ITBIS_4 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_4) / 100 : 0);
            if_tasaitbis5 = ((impresorafiscal.ITBIS_5 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_5) / 100 : 0);
            if_tasaitbis6 = ((impresorafiscal.ITBIS_6 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_6) / 100 : 0);
            if_tasaitbis7 = ((impresorafiscal.ITBIS_7 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_7) / 100 : 0);
            if_tasaitbis8 = ((impresorafiscal.ITBIS_8 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_8) / 100 : 0);
            if_tasaitbis9 = ((impresorafiscal.ITBIS_9 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_9) / 100 : 0);
            if_tasaitbis10 = ((impresorafiscal.ITBIS_10 != "") ? Convert.ToInt32(impresorafiscal.ITBIS_10) / 100 : 0);

            if_porley = (impresorafiscal.lModo == 0) ? 10 : 0;
		    // The fiscal date field takes the computer's clock, not the printer's.
		    if_fechafiscal = DateTime.Now;

            // Modes other than 0, 1 and 2 leave __lsModo unchanged.
            switch (impresorafiscal.lModo)
            {
                case 0:
                    __lsModo = "MODO RESTAURANT CON 10%";
                    break;
                case 1:
                    __lsModo = "MODO RESTAURANT SIN 10%";
                    break;
                case 2:
                    __lsModo = "MODO RETAIL";
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Loads the open receipt's data from the printer into the *_encurso fields. If
        /// InformacionComprobanteFiscal fails, its code is returned and the previous values remain.
        /// </summary>
        public int obtener_informacion_cf_encurso()
        {
            int respuesta = 0;
            respuesta = impresorafiscal.InformacionComprobanteFiscal();
            if (respuesta != 0) return respuesta;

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

            nif_en_curso = impresorafiscal.infComprobante_nif;
            tipo_nif_encurso = impresorafiscal.infComprobante_TipoDoc;
            total_bruto_encurso = impresorafiscal.infComprobante_TotalBruto / 100m;
            total_itbis_encurso = (tipo_comprobante >= 4) ? 0 : impresorafiscal.infComprobante_TotalITBIS / 100m;
            // For types 4 and up, ITBIS is reported as 0 and net is the printer's net alone.
            // Otherwise ITBIS is added: net 10000 and ITBIS 1800 give 118.00.
            total_neto_encurso = (tipo_comprobante >= 4) ? impresorafiscal.infComprobante_TotalNeto / 100m : impresorafiscal.infComprobante_TotalNeto / 100m + impresorafiscal.infComprobante_TotalITBIS / 100m;
            total_item_encurso = impresorafiscal.infComprobante_CantItemConITBIS + impresorafiscal.infComprobante_CantItemExentos;
            cantidad_items_exentos = impresorafiscal.infComprobante_CantItemExentos;
            // Maximum counts are fixed values set here, not read from the printer.
            cantidad_max_items_encurso = 999;
            total_descuento_encurso = 0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = impresorafiscal.infComprobante_CantTasasImpuesto;
            cantidad_max_impuestos_encurso = 10;
            cantidad_pagos_encurso = impresorafiscal.infComprobante_CantPagos;
            cantidad_donaciones_encurso = impresorafiscal.infComprobante_CantDonaciones;
            cantidad_max_donaciones_encurso = 10;

            return respuesta;
        }

        /// <summary>
        /// abredocfiscal and abredocumentonofiscal call this with type 1 when the printer demands a
        /// Z report.
        /// </summary>
        public int cierrez(int pntipoCierre)
        {

            return impresorafiscal.ReporteZ(ref pntipoCierre);
        }

        /// <summary>
        /// Prints one fiscal comment line immediately. Height and width are left-padded to two
        /// digits, so 5 becomes "05".
        /// </summary>
        public int lineacomentariofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, Int16 pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            int lnretorno = 0;
            short lbimprime = System.Convert.ToInt16(((plImprime) ? 1 : 0));
            string lcalto = new String('0', (2 - System.Convert.ToString(pnAlto).Trim().Length)) + pnAlto;
            string lcancho = new String('0', (2 - System.Convert.ToString(pnAncho).Trim().Length)) + pnAncho;

            // With no formatting flag set, the plain call is used, and height, width and the print
            // flag are not sent.
            if ((!plNegrita) && (!plDobleAlto) && (!plDobleAncho) && (!plSubrayado) && (!plReducido) && (!plCodigoBarra))
            {
                lnretorno = impresorafiscal.LineaComentario(pctexto);
            }
            else
            {
                lnretorno = impresorafiscal.LineaComentarioTextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, lcalto, lcancho, lbimprime);
            }


            return lnretorno;
        }

        /// <summary>
        /// Stores a payment for aplicar_pagos. Slots 1 to 10 are filled, and anything past that is
        /// ignored and still returns 0.
        /// </summary>
        public int agrega_pagos(int lntipopago, decimal lnmonto, string lcdescripcionextra1 = "", string lcdescripcionextra2 = "", string lcdescripcionextra3 = "")
        {
            if (elementospagos >= 10) return 0;
            elementospagos++;
            arraypagos[elementospagos, 0] = Convert.ToString(lntipopago);
            arraypagos[elementospagos, 1] = Convert.ToString(lnmonto);
            arraypagos[elementospagos, 2] = lcdescripcionextra1;
            arraypagos[elementospagos, 3] = lcdescripcionextra2;
            arraypagos[elementospagos, 4] = lcdescripcionextra3;

            return 0;
        }

        public int abrir_cajon_dinero(short pnGaveta)
        {
            
            // The caller numbers drawers from 1 and the library from 0, so drawer 1 is sent as 0.
            pnGaveta--;
            return impresorafiscal.AbrirGaveta(ref pnGaveta);
        }

        /// <summary>
        /// Reads the printer clock into fecha_impresora and hora_impresora and always returns 0,
        /// even if ObtenerFechaHora fails.
        /// </summary>
        public int obtener_fecha_hora()
        {
            impresorafiscal.ObtenerFechaHora();
            string fechaestadoimpre = impresorafiscal.Fecha;
            string horaestadoimpre = impresorafiscal.Hora;

            // Today's date is kept when the printer's ddMMyyyy string cannot be parsed, because
            // the parse error is swallowed.
            fecha_impresora = DateTime.Now.Date;
            try
            {
                CultureInfo culture = CultureInfo.InvariantCulture;

                string date = fechaestadoimpre.Substring(0, 2) + "/" + fechaestadoimpre.Substring(2, 2) + "/" + fechaestadoimpre.Substring(4);
                fecha_impresora = DateTime.ParseExact(date, "dd/MM/yyyy", culture);

            }
            catch (Exception) { }

            // Takes characters 0–1, 2–3 and 5–6 of the time string and skips index 4. This runs
            // outside the try, so a string shorter than 7 characters throws.
            hora_impresora = horaestadoimpre.Substring(0, 2) + ":" + horaestadoimpre.Substring(2, 2) + ":" + horaestadoimpre.Substring(5, 2);

            return 0;
        }

        public int abredocumentonofiscal()
        {
            // Like abredocfiscal, a 2052 answer triggers a type 1 Z report followed by a single
            // retry.
            int respuesta = impresorafiscal.AbrirDNF();
            if ( respuesta == 2052 )
            {
                respuesta = cierrez(1);
                if ( respuesta != 0 ) return respuesta;
                respuesta = impresorafiscal.AbrirDNF();
            }
            return respuesta;
        }

        /// <summary>
        /// Prints every queued non-fiscal row and closes the document. Only the final CerrarDNF
        /// code is returned, and results from line printing and page breaks are ignored.
        /// </summary>
        public int cierradocumentonofiscal()
        {
            int numerolinea = 0;
            for (int i = 0; i < elementoscomentarios_nofiscales; i++)
            {
                if (array_comentarios_nofiscales[i, 0] != "")
                {
                    string lctexto = array_comentarios_nofiscales[i, 0];
                    bool lbnegrita = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 1]);
                    bool lbdoblealto = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 2]);
                    bool lbdobleancho = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 3]);
                    bool lbsubrayado = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 4]);
                    bool lbreducido = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 5]);
                    bool lbcodigobarra = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 6]);
                    Int16 lntipocodigobarra = System.Convert.ToInt16(array_comentarios_nofiscales[i, 7]);
                    string lcalto = array_comentarios_nofiscales[i, 8];
                    string lcancho = array_comentarios_nofiscales[i, 9];
                    bool lbimprimir = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 10]);
                    numerolinea++;
                    // The 99th counted line triggers a break. A bold continuation notice is
                    // printed, the document is closed and a new one opened, and the current line
                    // then prints in the new document. The counter restarts at 0.
                    if (numerolinea == 99)
                    {
                        numerolinea = 0;
                        lineanofiscal("*** CONTINUA EN LA PROXIMA PAGINA ***", true, false, false, false, false, false, 0, "", "", true);
                        impresorafiscal.CerrarDNF();
                        abredocumentonofiscal();
                    }
                    lineanofiscal(lctexto, lbnegrita, lbdoblealto, lbdobleancho, lbsubrayado, lbreducido, lbcodigobarra, lntipocodigobarra, lcalto, lcancho, lbimprimir);
                }
            }
            return impresorafiscal.CerrarDNF();
            
        }


        /// <summary>
        /// Word-wraps the text and queues each resulting line with the same formatting for
        /// imprimir_comentarios_fiscales. Height and width are stored as two-digit strings, and it
        /// always returns 0.
        /// </summary>
        public int agrega_comentario_fiscal(string plctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            // The limit is checked only on entry, so one long text can add several rows past
            // if_maxlineasdocfiscal; those rows are not printed.
            if (elementoscomentariosfiscales > if_maxlineasdocfiscal) return 0;

            string lcalto = new String('0', (2 - System.Convert.ToString(pnAlto).Trim().Length)) + pnAlto;
            string lcancho = new String('0', (2 - System.Convert.ToString(pnAncho).Trim().Length)) + pnAncho;
            texto_a_lineas(plctexto);

            for (int i = 0; i < atextolineas.Length; i++)
            {
                if (atextolineas[i] != "")
                {
                    array_comentarios_fiscales[elementoscomentariosfiscales, 0] = atextolineas[i];
                    array_comentarios_fiscales[elementoscomentariosfiscales, 1] = System.Convert.ToString(plNegrita);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 2] = System.Convert.ToString(plDobleAlto);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 3] = System.Convert.ToString(plDobleAncho);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 4] = System.Convert.ToString(plSubrayado);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 5] = System.Convert.ToString(plReducido);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 6] = System.Convert.ToString(plCodigoBarra);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 7] = System.Convert.ToString(pnTipoCodigoBarra);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 8] = lcalto;
                    array_comentarios_fiscales[elementoscomentariosfiscales, 9] = lcancho;
                    array_comentarios_fiscales[elementoscomentariosfiscales, 10] = System.Convert.ToString(plImprime);
                    elementoscomentariosfiscales++;
                }
            }
            return 0;
        }
        /// <summary>
        /// Prints one non-fiscal line immediately; height and width arrive already formatted as
        /// strings.
        /// </summary>
        public int lineanofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, Int16 pnTipoCodigoBarra, string pnAlto, string pnAncho, bool plImprime)
        {
            Int16 lbimprime = Convert.ToInt16(((plImprime) ? 1 : 0));
            if ((!plNegrita) && (!plDobleAlto) && (!plDobleAncho) && (!plSubrayado) && (!plReducido) && (!plCodigoBarra))
            {
                return impresorafiscal.LineaDNF(pctexto);
            }
            else {
                return impresorafiscal.LineaDNF_TextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, pnAlto, pnAncho, lbimprime);
            }
        }

        /// <summary>
        /// Greedy word wrap into atextolineas. All 100 slots are cleared, the text is split on
        /// single spaces, and each word is appended with a trailing space. A new line starts when
        /// the current length plus the word's length exceeds max_caracteres_por_linea.
        /// </summary>
        public void texto_a_lineas(string pcTexto)
        {
            string[] palabras;
            int j;

            for (int i = 0; i < 100; i++)
            {
                atextolineas[i] = "";
            }

            palabras = pcTexto.Split(' ');

            for (int i = 0; i < palabras.Length; i++)
            {
                atextolineas[i] = string.Empty;
            }

            j = 0;

            for ( int i = 0; i < palabras.Length; i++)
			{
                if ( j > palabras.Length)
				{
                    break;
				}

                // The current length includes the trailing space, so a 49-character line plus a
                // 7-letter word (56) still fits and reaches 57 characters. A word longer than 56
                // characters on an empty line advances first, leaving an empty slot that both
                // callers skip.
                if ((atextolineas[j].Length + palabras[i].Length) > max_caracteres_por_linea)
				{
                    j++;
				}
                atextolineas[j] = atextolineas[j] + palabras[i] + " ";
            }
        }
        /// <summary>
        /// Only queues three lines into the non-fiscal buffer; company name and RNC are empty until
        /// obtener_datos_fiscalizacion has run.
        /// </summary>
        public void imprimir_encabezado()
        {
            agrega_comentario_nofiscal(if_razonsocial, false, false, false, false, false, false, 0, 0, 0, true);
            agrega_comentario_nofiscal("RNC " + if_rnc, false, false, false, false, false, false, 0, 0, 0, true);
            agrega_comentario_nofiscal(if_linearesolucion, false, false, false, false, false, false, 0, 0, 0, true);
        }

        /// <summary>
        /// Same wrapping and row layout as agrega_comentario_fiscal, but height and width are
        /// always stored as "00" and there is no line limit check.
        /// </summary>
        public void agrega_comentario_nofiscal(string plctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            string lcalto = "00";
            string lcancho = "00";
            texto_a_lineas(plctexto);
            for (int i = 0; i < this.atextolineas.Length; i++)
            {
                if (atextolineas[i] != "")
                {
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 0] = atextolineas[i];
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 1] = System.Convert.ToString(plNegrita);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 2] = System.Convert.ToString(plDobleAlto);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 3] = System.Convert.ToString(plDobleAncho);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 4] = System.Convert.ToString(plSubrayado);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 5] = System.Convert.ToString(plReducido);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 6] = System.Convert.ToString(plCodigoBarra);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 7] = System.Convert.ToString(pnTipoCodigoBarra);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 8] = lcalto;
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 9] = lcancho;
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 10] = System.Convert.ToString(plImprime);
                    elementoscomentarios_nofiscales++;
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
        public int obtener_lineas_encabezado(short iLinea)
        {
            if (iLinea < 1 || iLinea > 10)
            {
                return -1;
            }

            int respuesta = impresorafiscal.ObtenerLineasEncabezado(ref iLinea);
            if (respuesta != 0) return -1;
            texto_linea_encabezado = impresorafiscal.lineaEncabezado;
            return respuesta;
        }
        public int estadoimpresora()
        {
            return impresorafiscal.ObtenerEstado();
        }

        public int cierrex()
        {
            return impresorafiscal.ReporteX();
        }

        public int cierrez_rangoz(int pnOpcion, Int16 pnZInicial, Int16 pnZFinal)
        {
            return impresorafiscal.InformeCierreZPorRangoNum(pnOpcion, pnZInicial, pnZFinal);
        }

        /// <summary>
        /// The option is passed first to the library, ahead of the two dates.
        /// </summary>
        public int cierrez_fechas(string pdFechaInicial, string pdFechaFinal, int pnOpcion)
        {
            return impresorafiscal.InformeCierreZPorRangoFecha(pnOpcion, pdFechaInicial, pdFechaFinal);
        }
    }
}
