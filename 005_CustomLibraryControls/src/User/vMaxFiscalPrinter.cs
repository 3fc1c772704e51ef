/*
 * Hosts an ActiveX control (impresorafiscal) inside a WinForms UserControl and wraps its device
 * calls in methods that return the control's integer status, where the code treats 0 as success. A
 * fiscal receipt runs as a sequence: inicializa opens the port, cancels any open receipt and
 * clears state; abredocfiscal opens the receipt; agregaitem prints items; agrega_pagos and
 * agrega_comentario_fiscal only queue rows in string arrays, which aplicar_pagos and
 * imprimir_comentarios_fiscales later send; cierradocfiscal applies global charges and closes.
 * Non-fiscal text is queued with agrega_comentario_nofiscal and printed between
 * abredocumentonofiscal and cierradocumentonofiscal. Money and quantities go to the control
 * multiplied by 100, and totals read back are divided by 100. obtener_datos_fiscalizacion must run
 * first, because it sets the fiscal line limit and the ITBIS display flag that later methods read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxVMAX_RD;

namespace CustomLibrary.Controls.User
{
    public class vMaxFiscalPrinter : UserControl
    {
        private string ha;

        private string hb;

        private string hc;

        private string hd;

        private string he;

        private string hf;

        private string h0;

        private string h1;

        private string h2;

        private string h3;

        private string h4;

        private string h5;

        private string h6;

        private string h7;

        private string h8;

        private string h9;

        private int version = 1;

        private int ultimonif_devuelta;

        private int cantidacampos;

        private int tiempopausaejecutacomando;

        private int ultimo_error;

        private int elementoscomentariosfiscales;

        private int elementospagos;

        private int tipo_nif_encurso;

        private int cantidad_impuestos_encurso;

        private int cantidad_pagos_encurso;

        private int cantidad_max_items_encurso;

        private int cantidad_max_descrec_encurso;

        private int cantidad_max_impuestos_encurso;

        private int cantidad_donaciones_encurso;

        private int cantidad_max_donaciones_encurso;

        private int if_porley;

        private int if_maxlineasdocfiscal;

        private int if_maxlineasdocnofiscal;

        private int tiempoesperarespuesta = 10;

        private int tipo_comprobante;

        private int velocidad_puerto;

        private int elementoscomentarios_nofiscales;

        private int re_subtotal_itbis;

        private int re_subtotal_bruto;

        private int numero_cajon;

        private int cantidad_items_exentos;

        private int lntipopago;

        private int lnmonto;

        private int lcdescripcionextra1;

        private int lcdescripcionextra2;

        private int lcdescripcionextra3;

        private int cashDrawerNumber;

        /// <summary>
        /// Payment type codes matched against column 0 of arraypagos; aplicar_pagos reads only 3
        /// (tp_tarjetacredito) and 5 (tp_tarjetapropia), to decide whether an overpayment is
        /// trimmed.
        /// </summary>
        private readonly long tp_efectivo = 1L;

        private readonly long tp_cheque = 2L;

        private readonly long tp_tarjetacredito = 3L;

        private readonly long tp_tarjetadebito = 4L;

        private readonly long tp_tarjetapropia = 5L;

        private readonly long tp_cupon = 6L;

        private readonly long tp_otros1 = 7L;

        private readonly long tp_otros2 = 8L;

        private readonly long tp_otros3 = 9L;

        private readonly long tp_otros4 = 10L;

        private readonly long tp_notacredito = 11L;

        /// <summary>
        /// Tax rates from obtener_datos_fiscalizacion, reduced by integer division by 100, so a
        /// control value of "1800" becomes 18.
        /// </summary>
        private long if_tasaitbis1;

        private long if_tasaitbis2;

        private long if_tasaitbis3;

        private long if_tasaitbis4;

        private long if_tasaitbis5;

        private long if_tasaitbis6;

        private long if_tasaitbis7;

        private long if_tasaitbis8;

        private long if_tasaitbis9;

        private long if_tasaitbis10;

        private double total_bruto_encurso;

        private double total_neto_encurso;

        private double total_itbis_encurso;

        private double total_item_encurso;

        private double total_descuento_encurso;

        private double itbis_global;

        private double ultimonif_monto;

        private bool tf_negrita_on;

        private bool tf_negrita_off;

        private bool tf_doblealto_on;

        private bool tf_doblealto_off;

        private bool tf_dobleancho_on;

        private bool tf_dobleancho_off;

        private bool tf_subrayado_on;

        private bool tf_subrayado_off;

        private bool tf_reducido_on;

        private bool tf_reducido_off;

        private bool tf_codigobarra_on;

        private bool tf_codigobarra_off;

        private bool aplicar_desc_subtotal;

        private bool es_nota_credito;

        private bool cancelado_por_usuario;

        /// <summary>
        /// Wrap width used by texto_a_lineas to split queued comment text into printer lines.
        /// </summary>
        private int max_caracteres_por_linea = 56;

        private int intentos_apertura = 5;

        private int valor_incorrecto = -999999;

        private int version_impresora_fiscal = 1;

        private string directorio = "c:\\lventas";

        private string ultimonif_no = "";

        private string logo = "";

        private string densidad = "";

        private string nif_en_curso = "";

        private string descripciontipopago = "";

        private string hora_impresora = "";

        private string if_razonsocial = "";

        private string if_rnc = "";

        private string if_linearesolucion = "";

        private string if_discriminaritbis = "";

        private string texto_linea_encabezado = "";

        private string texto_linea_cola = "";

        private string linea_avance = "";

        private DateTime fecha_impresora;

        private DateTime if_fechafiscal;

        private string[] arreglocampos = new string[60];

        private string __lsModo = "";

        /// <summary>
        /// Queued payments, one row per payment: type, amount in whole units, then three extra
        /// description strings. agrega_pagos fills rows 1 to 10; row 0 stays null.
        /// </summary>
        private string[,] arraypagos = new string[11, 5];

        /// <summary>
        /// Scratch buffer of wrapped lines; each texto_a_lineas call overwrites all 100 slots, so
        /// callers must copy the lines out before wrapping the next text.
        /// </summary>
        private string[] atextolineas = new string[100];

        /// <summary>
        /// Queued fiscal comment rows: text, six style flags stored as "True"/"False", barcode
        /// type, two-digit height and width strings, and the print flag.
        /// </summary>
        private string[,] array_comentarios_fiscales = new string[100, 11];

        /// <summary>
        /// Queued non-fiscal rows in the same column layout. limpiar resets only their counter, so
        /// old rows remain past the count and are overwritten as new ones are added.
        /// </summary>
        private string[,] array_comentarios_nofiscales = new string[1000, 11];

        private IContainer components;

        /// <summary>
        /// The single hosted control through which every device call passes; it exists only once
        /// InitializeComponent has run in the constructor.
        /// </summary>
        private AxVMAXRD impresorafiscal;

        public vMaxFiscalPrinter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Port 0 is treated as port 1. Opening, cancelling and clearing run in that order, and the
        /// first nonzero status is returned with the later steps skipped.
        /// </summary>
        public int inicializa(short pnpuerto)
        {
            if (pnpuerto == 0)
            {
                pnpuerto = 1;
            }

            int num = 0;
            num = abrirpuerto(pnpuerto);
            if (num != 0)
            {
                return num;
            }

            num = cancelar();
            if (num != 0)
            {
                return num;
            }

            limpiar();
            return num;
        }

        public int cancelar()
        {
            return impresorafiscal.CancelarCF();
        }

        public int abrirpuerto(short pnpuerto)
        {
            // The control takes the port by reference, so the short is passed through ref.
            int result = impresorafiscal.AbrirPuerto(ref pnpuerto);
            return result;
        }

        public int cierrapuerto()
        {
            int result = impresorafiscal.CerrarPuerto();
            return result;
        }

        /// <summary>
        /// Resets counters and totals and empties the payment and fiscal comment arrays.
        /// </summary>
        public void limpiar()
        {
            // Fresh arrays replace the payment and fiscal comment queues; the non-fiscal array is
            // kept and only its counter goes back to zero.
            arraypagos = new string[11, 5];
            array_comentarios_fiscales = new string[100, 11];
            elementoscomentariosfiscales = 0;
            elementospagos = 0;
            elementoscomentarios_nofiscales = 0;
            nif_en_curso = "";
            tipo_nif_encurso = 0;
            total_bruto_encurso = 0.0;
            total_neto_encurso = 0.0;
            total_itbis_encurso = 0.0;
            total_item_encurso = 0.0;
            cantidad_items_exentos = 0;
            cantidad_max_items_encurso = 0;
            total_descuento_encurso = 0.0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = 0;
            cantidad_max_impuestos_encurso = 0;
            cantidad_pagos_encurso = 0;
            cantidad_donaciones_encurso = 0;
            cantidad_max_donaciones_encurso = 0;
        }

        /// <summary>
        /// Opens a fiscal receipt, first normalising the NCF strings, the branch and the register
        /// number, and then choosing the receipt type from the NCF pair.
        /// </summary>
        public int abredocfiscal(int pnCopias, short pnLogo, string pcSucursal, string pcCaja, string pcNCF, string pcRazonSocial, string pcRnc, string pcNCFRef, bool plDescSubtotal, double pnItbisGlobal)
        {
            // An 11-character NCF gets eight leading zeros, which brings it to 19 characters;
            // obtener_tipo_comprobante reads positions 9–10 of that padded form, for example
            // "B0100000001" becomes "00000000B0100000001", and positions 9–10 give "01".
            if (pcNCF.Trim().Length == 11)
            {
                pcNCF = new string('0', 8) + pcNCF;
            }

            if (pcNCFRef.Trim().Length == 11)
            {
                pcNCFRef = new string('0', 8) + pcNCFRef;
            }

            // Stored for cierradocfiscal, which drops the invoice discount when this flag is
            // false; itbis_global is kept but not read elsewhere here.
            aplicar_desc_subtotal = plDescSubtotal;
            itbis_global = pnItbisGlobal;
            int num = 0;
            // Any receipt left open is cancelled first; statuses 0 and 257 let the open go ahead,
            // and any other status makes the method return -1.
            num = cancelar();
            if (num != 257 && num != 0)
            {
                return -1;
            }

            int tipo_comprobante = 0;
            tipo_comprobante = obtener_tipo_comprobante(pcNCF, pcNCFRef);
            this.tipo_comprobante = tipo_comprobante;
            // Receipt types 0 and 2 are opened with an empty RNC, whatever the caller passed.
            if (this.tipo_comprobante == 0 || this.tipo_comprobante == 2)
            {
                pcRnc = "";
            }

            if (pcSucursal.Trim() == "")
            {
                pcSucursal = "0001";
            }
            else
            {
                // Pads the trimmed value to four digits, so "7" becomes "0007"; a trimmed value
                // longer than four characters makes the string constructor throw, because the zero
                // count turns negative.
                pcSucursal = new string('0', 4 - pcSucursal.Trim().Length) + pcSucursal.Trim();
            }

            if (pcCaja.Trim() == "")
            {
                pcCaja = "0001";
            }
            else
            {
                pcCaja = new string('0', 4 - pcCaja.Trim().Length) + pcCaja.Trim();
            }

            num = impresorafiscal.AbrirCFC(ref pnCopias, ref tipo_comprobante, ref pnLogo, ref pcSucursal, ref pcCaja, ref pcNCF, ref pcRazonSocial, ref pcRnc, ref pcNCFRef);
            // On status 2052 a Z report of type 1 is run and the open is retried once; a failed Z
            // report is returned, and so is the retry's status.
            if (num == 2052)
            {
                num = cierrez(1);
                if (num != 0)
                {
                    return num;
                }

                num = impresorafiscal.AbrirCFC(ref pnCopias, ref tipo_comprobante, ref pnLogo, ref pcSucursal, ref pcCaja, ref pcNCF, ref pcRazonSocial, ref pcRnc, ref pcNCFRef);
                return num;
            }

            return num;
        }

        /// <summary>
        /// Prints one item line and, when pndescuento is positive, a second discount line. Amounts
        /// arrive in whole units and are scaled by 100 here.
        /// </summary>
        public int agregaitem(string pcdescripcion, int pncantidad, int pnprecio, double pndescuento, short pnitbis, string pcdesext1, string pcdesext2, string pcdesext3, string pcdesext4, string pcdesext5, string pcdesext6, string pcdesext7, string pcdesext8, string pcdesext9, double pnRecargo, int pnTipo)
        {
            // Zero or negative quantities print nothing and report success.
            if (pncantidad <= 0)
            {
                return 0;
            }

            // Keeps the unscaled tax rate, because the discount gross-up below needs the rate
            // before pnitbis is multiplied.
            double num = (double)(int)pnitbis;
            // Scaling example: price 150, quantity 2 and rate 18 reach the control as 15000, 200
            // and 1800.
            pnprecio *= 100;
            pnitbis = (short)(pnitbis * 100);
            pncantidad *= 100;
            int num2 = 100;
            int num3 = 0;

            // Only types 0, 1, 4 and 5 print an item line; any other pnTipo goes straight to the
            // discount step.
            if (pnTipo == 0 || pnTipo == 1 || pnTipo == 4 || pnTipo == 5)
            {
                num3 = impresorafiscal.ItemCF(ref pnTipo, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, ref pncantidad, ref pnprecio, ref pnitbis);
                if (num3 != 0)
                {
                    return num3;
                }
            }

            if (pndescuento > 0.0)
            {
                // In retail mode ("S", set by obtener_datos_fiscalización when lModo is 2) the
                // discount is grossed up by the rate: 50 at 18% becomes 50 × 1.18 = 59, then 5900
                // after scaling.
                if (num > 0.0 && if_discriminaritbis == "S")
                {
                    pndescuento *= 1.0 + Math.Round(num / 100.0, 2);
                }

                pcdescripcion = "Descuento";
                pndescuento *= 100.0;
                int pnprecio2 = (int)pndescuento;
                int pnTipo2 = 2;
                // The discount goes out as type 2 with quantity 100 (one unit after scaling) and
                // the same scaled rate as the item.
                num3 = impresorafiscal.ItemCF(ref pnTipo2, pcdesext1, pcdesext2, pcdesext3, pcdesext4, pcdesext5, pcdesext6, pcdesext7, pcdesext8, pcdesext9, pcdescripcion, ref num2, ref pnprecio2, ref pnitbis);
                return num3;
            }

            return num3;
        }

        /// <summary>
        /// Balances the queued payments against the receipt's net total and, for credit notes only,
        /// sends them to the control.
        /// </summary>
        public int aplicar_pagos()
        {
            // Refreshes total_neto_encurso from the printer; if that fails nothing is adjusted and
            // -1 is returned.
            if (obtener_informacion_cf_encurso() != 0)
            {
                return -1;
            }

            int num = 0;
            int num2 = 0;
            int num3 = 0;
            bool flag = false;
            bool flag2 = false;
            // Sums the queued amounts and records the last filled row and whether a card type is
            // present. Unused rows hold null, which Convert turns into 0, so they add nothing and
            // match no type.
            for (int i = 0; i < 11; i++)
            {
                num += ((arraypagos[i, 1] == "") ? 0 : System.Convert.ToInt32(arraypagos[i, 1]));
                num2 = (string.IsNullOrEmpty(arraypagos[i, 1]) ? num2 : i);
                if (System.Convert.ToInt64(arraypagos[i, 0]) == tp_tarjetacredito && arraypagos[i, 0] != "")
                {
                    flag = true;
                }

                if (System.Convert.ToInt64(arraypagos[i, 0]) == tp_tarjetapropia && arraypagos[i, 0] != "")
                {
                    flag2 = true;
                }
            }

            // Underpayment: the shortfall is added to the first filled row, for example a net of
            // 1180.00 against payments of 1000 adds 180 to that row.
            if (total_neto_encurso > (double)num)
            {
                double num4 = Math.Abs(total_neto_encurso - (double)num);
                for (int j = 0; j < 11; j++)
                {
                    if (!string.IsNullOrEmpty(arraypagos[j, 1]))
                    {
                        arraypagos[j, 1] = System.Convert.ToString(System.Convert.ToInt64(arraypagos[j, 1]) + num4);
                        break;
                    }
                }
            }
            else if (flag || flag2)
            {
                // Overpayment with a credit or own card present: the excess comes off the last
                // filled row, so a 1200 card payment against 1180 becomes 1180.
                double num5 = Math.Abs(total_neto_encurso - (double)num);
                arraypagos[num2, 1] = System.Convert.ToString(System.Convert.ToInt64(arraypagos[num2, 1]) - num5);
            }

            // Payments are sent only when es_nota_credito is set; in every other case the method
            // returns 0 without calling PagoCF.
            if (es_nota_credito)
            {
                for (int k = 0; k < 11; k++)
                {
                    short num6 = System.Convert.ToInt16(arraypagos[k, 0]);
                    // Amounts are scaled by 100 before they reach the control, and each row is
                    // sent with priority 0; rows whose type parses to 0 are skipped.
                    int pnPago = ((arraypagos[k, 1] == "") ? 0 : (System.Convert.ToInt32(arraypagos[k, 1]) * 100));
                    string pcDescripcionExtra = arraypagos[k, 2];
                    string pcDescripcionExtra2 = arraypagos[k, 3];
                    string pcDescripcionExtra3 = arraypagos[k, 4];
                    if (num6 != 0)
                    {
                        int pnPrioridad = 0;
                        num3 = impresorafiscal.PagoCF(ref pnPrioridad, ref num6, ref pnPago, ref pcDescripcionExtra, ref pcDescripcionExtra2, ref pcDescripcionExtra3);
                        if (num3 != 0)
                        {
                            return num3;
                        }
                    }
                }
            }

            return num3;
        }

        /// <summary>
        /// Replays the queued fiscal comment rows, turning each stored string back into bools and
        /// numbers, and stops with -1 at the first refused line.
        /// </summary>
        public int imprimir_comentarios_fiscales()
        {
            if (obtener_informacion_cf_encurso() != 0)
            {
                return -1;
            }

            // The bound is if_maxlineasdocfiscal, which is 0 until obtener_datos_fiscalizacion
            // sets it to 40, so before that call the loop prints nothing.
            for (int i = 0; i < if_maxlineasdocfiscal; i++)
            {
                if (!string.IsNullOrEmpty(array_comentarios_fiscales[i, 0]))
                {
                    string pcTexto = array_comentarios_fiscales[i, 0];
                    bool plNegrita = System.Convert.ToBoolean(array_comentarios_fiscales[i, 1]);
                    bool plDobleAlto = System.Convert.ToBoolean(array_comentarios_fiscales[i, 2]);
                    bool plDobleAncho = System.Convert.ToBoolean(array_comentarios_fiscales[i, 3]);
                    bool plSubrayado = System.Convert.ToBoolean(array_comentarios_fiscales[i, 4]);
                    bool plReducido = System.Convert.ToBoolean(array_comentarios_fiscales[i, 5]);
                    bool plCodigoBarra = System.Convert.ToBoolean(array_comentarios_fiscales[i, 6]);
                    short pnTipoCodigoBarra = System.Convert.ToInt16(array_comentarios_fiscales[i, 7]);
                    int pnAlto = System.Convert.ToInt32(array_comentarios_fiscales[i, 8]);
                    int pnAncho = System.Convert.ToInt32(array_comentarios_fiscales[i, 9]);
                    bool plImprime = System.Convert.ToBoolean(array_comentarios_fiscales[i, 10]);
                    int num = lineacomentariofiscal(pcTexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, pnAlto, pnAncho, plImprime);
                    if (num != 0)
                    {
                        return -1;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Subtotals the receipt, then applies a global surcharge and discount, refreshes the
        /// totals, records the last receipt's data, and closes.
        /// </summary>
        public int cierradocfiscal(int pndescuentofactura, int pncargo, string pcDescripcionDesc, string pcDescripcionRec, bool lImprime40LineasComentarios)
        {
            int num = subtotalparcial();
            if (num != 0)
            {
                return num;
            }

            // The invoice discount applies only when abredocfiscal was given plDescSubtotal as
            // true.
            if (!aplicar_desc_subtotal)
            {
                pndescuentofactura = 0;
            }

            if (pncargo > 0)
            {
                if (pcDescripcionRec.Trim() == "")
                {
                    pcDescripcionRec = "Recargo";
                }

                // A surcharge goes out as DesRecGlobal type 1 and is scaled by 100, so 25 becomes
                // 2500; with an empty description the text "Recargo" is used.
                pncargo *= 100;
                int num2 = 1;
                num = impresorafiscal.DesRecGlobal(ref num2, ref pcDescripcionRec, ref pncargo);
                if (num != 0)
                {
                    return num;
                }
            }

            if (num != 0)
            {
                return num;
            }

            if (pndescuentofactura > 0)
            {
                if (pcDescripcionDesc.Trim() == "")
                {
                    pcDescripcionDesc = "Descuento";
                }

                // The discount uses DesRecGlobal type 0 with the same scaling, and "Descuento"
                // replaces an empty description.
                pndescuentofactura *= 100;
                int num3 = 0;
                num = impresorafiscal.DesRecGlobal(ref num3, ref pcDescripcionDesc, ref pndescuentofactura);
                if (num != 0)
                {
                    return num;
                }
            }

            if (obtener_informacion_cf_encurso() != 0)
            {
                return -1;
            }

            // The NCF, the net total and the change are saved before CerrarCF, while the control
            // still holds this receipt's data.
            ultimonif_no = impresorafiscal.infComprobante_nif;
            ultimonif_monto = total_neto_encurso;
            ultimonif_devuelta = impresorafiscal.cambio;
            num = impresorafiscal.CerrarCF();
            return num;
        }

        public int subtotalparcial()
        {
            int result = impresorafiscal.SubtotalCF();
            return result;
        }

        /// <summary>
        /// Maps the NCF, or the NCF with its reference, to the control's receipt type and sets
        /// es_nota_credito. Both strings are read at positions 9–10, so they must be at least 11
        /// characters long, or Substring throws.
        /// </summary>
        private int obtener_tipo_comprobante(string pcNCF, string pcNCFRef)
        {
            int result = 0;
            string text = "";
            string text2 = "";
            text = pcNCF.Substring(9, 2);
            // With no reference: "01" and "15" give 1, "02" gives 0, "14" gives 5, and any other
            // code gives 0.
            if (pcNCFRef.Trim() == "")
            {
                switch (text)
                {
                    case "01":
                        result = 1;
                        break;
                    case "02":
                        result = 0;
                        break;
                    case "14":
                        result = 5;
                        break;
                    case "15":
                        result = 1;
                        break;
                }
            }
            else if (text == "04")
            {
                text2 = pcNCFRef.Substring(9, 2);
                switch (text2)
                {
                    case "01":
                        result = 3;
                        break;
                    case "02":
                        result = 2;
                        break;
                    case "14":
                        result = 7;
                        break;
                    case "15":
                        result = 3;
                        break;
                }
            }

            // Types 2, 3, 6 and 7 mark a credit note, which turns on the payment sending in
            // aplicar_pagos.
            es_nota_credito = false;
            if (new List<int> { 2, 3, 6, 7 }.Contains(result))
            {
                es_nota_credito = true;
            }

            return result;
        }

        /// <summary>
        /// Queries the fiscalisation data, then the clock, then the configuration mode, and stops
        /// at the first nonzero status; it fills the if_ fields only once all three succeed.
        /// </summary>
        public int obtener_datos_fiscalizacion()
        {
            int num = 0;
            num = impresorafiscal.ObtenerDatosFiscalizacion();
            if (num != 0)
            {
                return num;
            }

            num = impresorafiscal.ObtenerFechaHora();
            if (num != 0)
            {
                return num;
            }

            num = impresorafiscal.ObtenerModoDeConfiguracion();
            if (num != 0)
            {
                return num;
            }
            if (impresorafiscal.Fecha != "")
            {
                _ = impresorafiscal.Fecha;
            }

            if_razonsocial = impresorafiscal.razonSocial.Trim();
            if_rnc = impresorafiscal.numRNC;
            // Fixed limits: 40 fiscal comment lines and 100 non-fiscal lines.
            if_maxlineasdocnofiscal = 100;
            if_maxlineasdocfiscal = 40;
            if_discriminaritbis = ((impresorafiscal.lModo == 2) ? "S" : "N");
            // Each rate string is divided as an integer, so "1850" yields 18; an empty string
            // yields 0.
            if_tasaitbis1 = (long)((impresorafiscal.ITBIS_1 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_1) / 100) : 0);
            if_tasaitbis2 = (long)((impresorafiscal.ITBIS_2 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_2) / 100) : 0);
            if_tasaitbis3 = (long)((impresorafiscal.ITBIS_3 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_3) / 100) : 0);
            if_tasaitbis4 = (long)((impresorafiscal.ITBIS_4 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_4) / 100) : 0);
            if_tasaitbis5 = (long)((impresorafiscal.ITBIS_5 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_5) / 100) : 0);
            if_tasaitbis6 = (long)((impresorafiscal.ITBIS_6 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_6) / 100) : 0);
            if_tasaitbis7 = (long)((impresorafiscal.ITBIS_7 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_7) / 100) : 0);
            if_tasaitbis8 = (long)((impresorafiscal.ITBIS_8 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_8) / 100) : 0);
            if_tasaitbis9 = (long)((impresorafiscal.ITBIS_9 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_9) / 100) : 0);
            if_tasaitbis10 = (long)((impresorafiscal.ITBIS_10 != "") ? (System.Convert.ToInt32(impresorafiscal.ITBIS_10) / 100) : 0);
            // if_porley is 10 only in mode 0, the mode labelled as 10%.
            if_porley = ((impresorafiscal.lModo == 0) ? 10 : 0);
            // The local clock is stored here, not the printer's date.
            if_fechafiscal = DateTime.Now;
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

            return num;
        }

        /// <summary>
        /// Reads the open receipt's figures into the _encurso fields and converts amounts from
        /// hundredths. If the query fails, the fields keep their earlier values.
        /// </summary>
        public int obtener_informacion_cf_encurso()
        {
            int num = 0;
            num = impresorafiscal.InformacionComprobanteFiscal();
            if (num != 0)
            {
                return num;
            }

            nif_en_curso = "";
            tipo_nif_encurso = 0;
            total_bruto_encurso = 0.0;
            total_neto_encurso = 0.0;
            total_itbis_encurso = 0.0;
            total_item_encurso = 0.0;
            cantidad_items_exentos = 0;
            cantidad_max_items_encurso = 0;
            total_descuento_encurso = 0.0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = 0;
            cantidad_max_impuestos_encurso = 0;
            cantidad_pagos_encurso = 0;
            cantidad_donaciones_encurso = 0;
            cantidad_max_donaciones_encurso = 0;
            nif_en_curso = impresorafiscal.infComprobante_nif;
            tipo_nif_encurso = impresorafiscal.infComprobante_TipoDoc;
            total_bruto_encurso = impresorafiscal.infComprobante_TotalBruto / 100.0;
            // For receipt types 4 and up, ITBIS is reported as 0 and the net total is used as it
            // is. For lower types the net total adds ITBIS, so a net of 100000 and ITBIS of 18000
            // give 1000.00 + 180.00 = 1180.00.
            total_itbis_encurso = ((tipo_comprobante >= 4) ? 0 : (impresorafiscal.infComprobante_TotalITBIS / 100.0));
            total_neto_encurso = ((tipo_comprobante >= 4) ? (impresorafiscal.infComprobante_TotalNeto / 100.0) : (impresorafiscal.infComprobante_TotalNeto / 100.0 + impresorafiscal.infComprobante_TotalITBIS / 100.0));
            total_item_encurso = impresorafiscal.infComprobante_CantItemConITBIS + impresorafiscal.infComprobante_CantItemExentos;
            cantidad_items_exentos = impresorafiscal.infComprobante_CantItemExentos;
            // The maximum counts are fixed values, not read from the printer.
            cantidad_max_items_encurso = 999;
            total_descuento_encurso = 0.0;
            cantidad_max_descrec_encurso = 0;
            cantidad_impuestos_encurso = impresorafiscal.infComprobante_CantTasasImpuesto;
            cantidad_max_impuestos_encurso = 10;
            cantidad_pagos_encurso = impresorafiscal.infComprobante_CantPagos;
            cantidad_donaciones_encurso = impresorafiscal.infComprobante_CantDonaciones;
            cantidad_max_donaciones_encurso = 10;
            return num;
        }

        public int cierrez(int pntipoCierre)
        {
            int result = impresorafiscal.ReporteZ(ref pntipoCierre);
            return result;
        }

        /// <summary>
        /// Prints one fiscal comment line, rich or plain depending on whether any style flag is
        /// set.
        /// </summary>
        public int lineacomentariofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, short pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            int num = 0;
            int num2 = (plImprime ? 1 : 0);
            // Height and width are padded to two digits, so 5 becomes "05"; a value of three or
            // more digits makes the string constructor throw.
            string text = new string('0', 2 - System.Convert.ToString(pnAlto).Trim().Length) + System.Convert.ToString(pnAlto).Trim();
            string text2 = new string('0', 2 - System.Convert.ToString(pnAncho).Trim().Length) + System.Convert.ToString(pnAncho).Trim();
            // When no style flag is set the plain LineaComentario call is used, and the size and
            // print arguments are not sent.
            if (!(plNegrita || plDobleAlto || plDobleAncho || plSubrayado || plReducido || plCodigoBarra))
            {
                num = impresorafiscal.LineaComentario(pctexto);
                return num;
            }

            num = impresorafiscal.LineaComentarioTextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, text, text2, (short)num2);
            return num;
        }

        /// <summary>
        /// Queues one payment for aplicar_pagos. The parameters share names with fields, so the
        /// fields of those names are never written here.
        /// </summary>
        public int agrega_pagos(int lntipopago, int lnmonto, string lcdescripcionextra1, string lcdescripcionextra2, string lcdescripcionextra3)
        {
            // Rows are pre-incremented, so the first payment lands in row 1. After 10 payments,
            // further calls are dropped and still return 0.
            if (elementospagos >= 10)
            {
                return 0;
            }

            elementospagos++;
            arraypagos[elementospagos, 0] = System.Convert.ToString(lntipopago);
            arraypagos[elementospagos, 1] = System.Convert.ToString(lnmonto);
            arraypagos[elementospagos, 2] = lcdescripcionextra1;
            arraypagos[elementospagos, 3] = lcdescripcionextra2;
            arraypagos[elementospagos, 4] = lcdescripcionextra3;
            return 0;
        }

        public int abrir_cajon_dinero(short pnGaveta)
        {
            // Callers count drawers from 1 and the control from 0, so drawer 1 is sent as 0.
            pnGaveta--;
            int result = impresorafiscal.AbrirGaveta(ref pnGaveta);
            return result;
        }

        /// <summary>
        /// Reads the printer clock into fecha_impresora and hora_impresora and returns 0 whatever
        /// the control reports.
        /// </summary>
        public int obtener_fecha_hora()
        {
            impresorafiscal.ObtenerFechaHora();
            string fecha = impresorafiscal.Fecha;
            string hora = impresorafiscal.Hora;
            // Today's date is the fallback, kept when the printer string cannot be parsed as day,
            // month, then year.
            fecha_impresora = DateTime.Now.Date;
            try
            {
                CultureInfo provider = CultureInfo.InvariantCulture;
                string s = fecha.Substring(0, 2) + "/" + fecha.Substring(2, 2) + "/" + fecha.Substring(4);
                fecha_impresora = DateTime.ParseExact(s, "dd/MM/yyyy", provider);
            }
            catch (Exception)
            {
            }

            // The time takes characters 0–1, 2–3 and 5–6, skipping character 4. This step is
            // outside the try, so a string shorter than 7 characters throws.
            hora_impresora = hora.Substring(0, 2) + ":" + hora.Substring(2, 2) + ":" + hora.Substring(5, 2);
            return 0;
        }

        public int abredocumentonofiscal()
        {
            int num = impresorafiscal.AbrirDNF();
            // Like abredocfiscal, status 2052 triggers a type-1 Z report and a single retry.
            if (num == 2052)
            {
                num = cierrez(1);
                if (num != 0)
                {
                    return num;
                }

                num = impresorafiscal.AbrirDNF();
            }

            return num;
        }

        /// <summary>
        /// Prints every queued non-fiscal row and closes the document; only CerrarDNF's status is
        /// returned, and the statuses of the individual lines are not checked.
        /// </summary>
        public int cierradocumentonofiscal()
        {
            int num = 0;
            for (int i = 0; i < elementoscomentarios_nofiscales; i++)
            {
                if (array_comentarios_nofiscales[i, 0] != "")
                {
                    string pcTexto = array_comentarios_nofiscales[i, 0];
                    bool plNegrita = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 1]);
                    bool plDobleAlto = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 2]);
                    bool plDobleAncho = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 3]);
                    bool plSubrayado = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 4]);
                    bool plReducido = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 5]);
                    bool plCodigoBarra = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 6]);
                    short num2 = System.Convert.ToInt16(array_comentarios_nofiscales[i, 7]);
                    string pnAlto = array_comentarios_nofiscales[i, 8];
                    string pnAncho = array_comentarios_nofiscales[i, 9];
                    bool plImprime = System.Convert.ToBoolean(array_comentarios_nofiscales[i, 10]);
                    // The counter splits long output: when the 99th line since the last break
                    // comes up, a bold continuation line is printed and the document is closed and
                    // reopened before that line, so the first document carries 98 queued lines.
                    num++;
                    if (num == 99)
                    {
                        num = 0;
                        lineanofiscal("*** CONTINUA EN LA PROXIMA PAGINA ***", true, false, false, false, false, false, 0, "", "", true);
                        impresorafiscal.CerrarDNF();
                        abredocumentonofiscal();
                    }

                    lineanofiscal(pcTexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, num2, pnAlto, pnAncho, plImprime);
                }
            }

            return impresorafiscal.CerrarDNF();
        }

        /// <summary>
        /// Wraps the text and appends each non-empty wrapped line as a fiscal comment row with its
        /// flags stored as strings.
        /// </summary>
        public int agrega_comentario_fiscal(string plctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            // The limit is checked once per call, before the wrapped lines are appended, and a
            // refused call still returns 0.
            if (elementoscomentariosfiscales > if_maxlineasdocfiscal)
            {
                return 0;
            }

            string text = new string('0', 2 - System.Convert.ToString(pnAlto).Trim().Length) + System.Convert.ToString(pnAlto).Trim();
            string text2 = new string('0', 2 - System.Convert.ToString(pnAncho).Trim().Length) + System.Convert.ToString(pnAncho).Trim();
            texto_a_lineas(plctexto);
            for (int i = 0; i < atextolineas.Length; i++)
            {
                if (!(atextolineas[i] == ""))
                {
                    array_comentarios_fiscales[elementoscomentariosfiscales, 0] = atextolineas[i];
                    array_comentarios_fiscales[elementoscomentariosfiscales, 1] = System.Convert.ToString(plNegrita);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 2] = System.Convert.ToString(plDobleAlto);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 3] = System.Convert.ToString(plDobleAncho);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 4] = System.Convert.ToString(plSubrayado);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 5] = System.Convert.ToString(plReducido);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 6] = System.Convert.ToString(plCodigoBarra);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 7] = System.Convert.ToString(pnTipoCodigoBarra);
                    array_comentarios_fiscales[elementoscomentariosfiscales, 8] = text;
                    array_comentarios_fiscales[elementoscomentariosfiscales, 9] = text2;
                    array_comentarios_fiscales[elementoscomentariosfiscales, 10] = System.Convert.ToString(plImprime);
                    elementoscomentariosfiscales++;
                }
            }

            return 0;
        }

        /// <summary>
        /// Prints one non-fiscal line; height and width arrive already as strings and are passed on
        /// unchanged.
        /// </summary>
        public int lineanofiscal(string pctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, short pnTipoCodigoBarra, string pnAlto, string pnAncho, bool plImprime)
        {
            short puPrint = (short)(plImprime ? 1 : 0);
            if (!(plNegrita || plDobleAlto || plDobleAncho || plSubrayado || plReducido || plCodigoBarra))
            {
                return impresorafiscal.LineaDNF(pctexto);
            }

            return impresorafiscal.LineaDNF_TextoEnriquecido(pctexto, plNegrita, plDobleAlto, plDobleAncho, plSubrayado, plReducido, plCodigoBarra, pnTipoCodigoBarra, pnAlto, pnAncho, puPrint);
        }

        /// <summary>
        /// Greedy word wrap into atextolineas, splitting on single spaces and adding a space after
        /// each word.
        /// </summary>
        public void texto_a_lineas(string pcTexto)
        {
            for (int i = 0; i < 100; i++)
            {
                atextolineas[i] = "";
            }

            string[] array = pcTexto.Split(' ');
            for (int j = 0; j < array.Length; j++)
            {
                atextolineas[j] = "";
            }

            int num = 0;
            for (int k = 0; k < array.Length; k++)
            {
                if (num > array.Length)
                {
                    break;
                }

                int length = atextolineas[num].Length;
                int length2 = array[k].Length;
                // A word moves to the next line when the current length plus the word length
                // exceeds 56. The trailing space is already counted, so a line of 50 characters
                // takes a 6-character word and ends at 57 characters.
                if (length + length2 > max_caracteres_por_linea)
                {
                    num++;
                }

                atextolineas[num] = atextolineas[num] + array[k] + " ";
            }
        }

        /// <summary>
        /// Queues the business name, the RNC and the resolution line as plain non-fiscal rows.
        /// </summary>
        public void imprimir_encabezado()
        {
            agrega_comentario_nofiscal(if_razonsocial, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, 0, 0, 0, plImprime: true);
            agrega_comentario_nofiscal("RNC " + if_rnc, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, 0, 0, 0, plImprime: true);
            agrega_comentario_nofiscal(if_linearesolucion, plNegrita: false, plDobleAlto: false, plDobleAncho: false, plSubrayado: false, plReducido: false, plCodigoBarra: false, 0, 0, 0, plImprime: true);
        }

        /// <summary>
        /// Queues wrapped non-fiscal rows. Height and width are always stored as "00", whatever
        /// pnAlto and pnAncho hold. Empty text still produces one line holding a single space. Past
        /// 1000 rows, the array index throws.
        /// </summary>
        public void agrega_comentario_nofiscal(string plctexto, bool plNegrita, bool plDobleAlto, bool plDobleAncho, bool plSubrayado, bool plReducido, bool plCodigoBarra, int pnTipoCodigoBarra, int pnAlto, int pnAncho, bool plImprime)
        {
            string text = "00";
            string text2 = "00";
            texto_a_lineas(plctexto);
            for (int i = 0; i < atextolineas.Length; i++)
            {
                if (!(atextolineas[i] == ""))
                {
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 0] = atextolineas[i];
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 1] = System.Convert.ToString(plNegrita);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 2] = System.Convert.ToString(plDobleAlto);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 3] = System.Convert.ToString(plDobleAncho);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 4] = System.Convert.ToString(plSubrayado);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 5] = System.Convert.ToString(plReducido);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 6] = System.Convert.ToString(plCodigoBarra);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 7] = System.Convert.ToString(pnTipoCodigoBarra);
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 8] = text2;
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 9] = text;
                    array_comentarios_nofiscales[elementoscomentarios_nofiscales, 10] = System.Convert.ToString(plImprime);
                    elementoscomentarios_nofiscales++;
                }
            }
        }

        public int caracteristicasfiscales()
        {
            int result = impresorafiscal.ObtenerCaracteristicasFiscales();
            return result;
        }

        public int obtener_informacion_pago()
        {
            int result = impresorafiscal.InformacionPago();
            return result;
        }

        public int obtener_lineas_encabezado(short iLinea)
        {
            if (iLinea < 1 || iLinea > 10)
            {
                return -1;
            }

            int num = impresorafiscal.ObtenerLineasEncabezado(ref iLinea);
            if (num != 0)
            {
                return -1;
            }

            texto_linea_encabezado = impresorafiscal.lineaEncabezado;
            return num;
        }

        public int estadoimpresora()
        {
            int result = impresorafiscal.ObtenerEstado();
            return result;
        }

        public int cierrex()
        {
            int result = impresorafiscal.ReporteX();
            return result;
        }

        public int cierrez_rangoz(int pnOpcion, short pnZInicial, short pnZFinal)
        {
            // The control takes the option first, followed by the first and last Z numbers.
            int result = impresorafiscal.InformeCierreZPorRangoNum(pnOpcion, pnZInicial, pnZFinal);
            return result;
        }

        public int cierrez_fechas(string pdFechaInicial, string pdFechaFinal, int pnOpcion)
        {
            // The dates are passed as strings, unchanged, after the option argument.
            int result = impresorafiscal.InformeCierreZPorRangoFecha(pnOpcion, pdFechaInicial, pdFechaFinal);
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the hosted control and restores its saved OCX state from the resources before
        /// adding it to the form; the BeginInit/EndInit pair brackets the setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vMaxFiscalPrinter));
            impresorafiscal = new AxVMAX_RD.AxVMAXRD();
            ((System.ComponentModel.ISupportInitialize)impresorafiscal).BeginInit();
            SuspendLayout();
            ((System.Windows.Forms.AxHost)impresorafiscal).Enabled = true;
            impresorafiscal.Location = new System.Drawing.Point(5, 4);
            impresorafiscal.Name = "impresorafiscal";
            ((System.Windows.Forms.AxHost)impresorafiscal).OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("impresorafiscal.OcxState");
            impresorafiscal.Size = new System.Drawing.Size(52, 56);
            impresorafiscal.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(impresorafiscal);
            Name = "vMaxFiscalPrinter";
            Size = new System.Drawing.Size(60, 63);
            ((System.ComponentModel.ISupportInitialize)impresorafiscal).EndInit();
            ResumeLayout(performLayout: false);
        }
    }
}
