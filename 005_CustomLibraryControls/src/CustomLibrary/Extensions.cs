/*
 * Provides WinForms helpers for centring a control inside its parent, checking that required input
 * fields are filled, and looking up a registry number through a hidden browser. Two validators
 * walk a control tree recursively and mark each blank required field on an ErrorProvider. The
 * lookup method and its DocumentCompleted handler share static state: the method starts navigation
 * and pumps messages, while the handler fills and submits the search form on the first page load
 * and collects the result cells on the next one. Utilidades holds company and branch settings,
 * colour settings and small input helpers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CustomLibrary.Controls.Custom;
using System.Text.RegularExpressions;
using System.IO;

namespace CustomLibrary
{
    public static class Positioning
    {

        /// <summary> 
        /// Set the center of the control to the center of the Form that contains it
        /// taking into account the current size of both the Form and control.
        /// </summary>
        /// <param name="control"></param>
        public static void Center(this Control control)
        {
            // Horizontal and vertical centring are independent, so the order of these two calls
            // does not matter.
            control.CenterHorizontally();
            control.CenterVertically();
        }
        /// <summary>
        /// Set the horizontal position of the control so that it is centered on the 
        /// Form it is contained in, taking into account current sizes of both.
        /// </summary>
        /// <param name="control"></param>
        public static void CenterHorizontally(this Control control)
        {
            // ClientRectangle excludes the parent's borders and title bar, so the result is
            // relative to the usable area. Parent must be set before this is called.
            Rectangle parentRec = control.Parent.ClientRectangle;
            // Integer division: a parent 300 wide and a control 100 wide give Left = 100. A
            // control wider than its parent gets a negative Left.
            control.Left = (parentRec.Width - control.Width) / 2;
        }

        /// <summary> 
        /// Set the vertical position of the control so that it is centered on the
        /// Form it is contained in, taking into account current sizes of both.
        /// </summary>
        /// <param name="control"></param>
        public static void CenterVertically(this Control control)
        {
            Rectangle parentRec = control.Parent.ClientRectangle;
            control.Top = (parentRec.Height - control.Height) / 2;
        }
    }

    public class Result<T>
    {
        public static T _Return { get; set; }
    }

    public static class Tools
    {
        /// <summary>
        /// Returns true when no visible required field is blank. Controls are matched by their
        /// lower-cased runtime type name, so a subclass with a different name falls to the default
        /// case and is skipped. Hidden controls and everything inside them are not checked.
        /// </summary>
        public static bool Validar_Objetos(Control pObjeto, ErrorProvider pErrorProvider)
        {
            bool vError = false;

            foreach (Control vObjeto in pObjeto.Controls)
            {
                if (vObjeto.Visible == true)
                {
                    switch (vObjeto.GetType().Name.ToLower())
                    {
                        case "ccombobox":
                            // The cast is safe because the type name was just matched.
                            // Whitespace-only text counts as blank because of Trim.
                            if (((cComboBox)vObjeto).Validated == true && string.IsNullOrEmpty(((cComboBox)vObjeto).Text.Trim()))
                            {
                                pErrorProvider.SetError(vObjeto, "Campo no puede estar en blanco");
                                vError = true;
                            }
                            break;
                        case "ctextbox":
                            if (((cTextBox)vObjeto).Validated == true && string.IsNullOrEmpty(((cTextBox)vObjeto).Text.Trim()))
                            {
                                pErrorProvider.SetError(vObjeto, "Campo no puede estar en blanco");
                                vError = true;
                            }
                            break;
                        case "cmaskedtextbox":
                            if (((cMaskedTextBox)vObjeto).Validated == true && string.IsNullOrEmpty(((cMaskedTextBox)vObjeto).Text.Trim()))
                            {
                                pErrorProvider.SetError(vObjeto, "Campo no puede estar en blanco");
                                vError = true;
                            }
                            break;
                        case "panel":
                        case "cpanel":
                            // The recursive call sits on the left of the OR, so it runs even when
                            // an earlier field already failed. Every nested blank field is
                            // therefore marked, and not only the first one.
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        case "tablelayoutpanel":
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        case "tabcontrol":
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        case "tabpage":
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        default:
                            break;
                    }
                }
            }

            return !vError;
        }

        /// <summary>
        /// RNC, loaded and Rncresult are static and shared between GetRNC and the handler, so only
        /// one lookup can run at a time.
        /// </summary>
        private static string RNC;
        private static bool loaded;
        private static string[] Rncresult;

        public static string GetRNC(string rnc)
        {
            RNC = rnc;

            // Cleared first so that a lookup that finds nothing returns an empty string rather
            // than the previous result.
            Rncresult = new string[] { };

            WebBrowser wb = new WebBrowser();
            wb.AllowNavigation = true;
            wb.DocumentCompleted += wb_DocumentCompleted;
            // Navigation is asynchronous. DocumentCompleted fires on this thread only while the
            // loop below pumps messages through DoEvents.
            wb.Navigate("https://dgii.gov.do/app/WebApps/Consultas/rnc/RncWeb.aspx");
            // The search postback follows the first page, so the wait also lasts while loaded is
            // set, until the result pass has read it.
            while (wb.ReadyState != WebBrowserReadyState.Complete || loaded)
            {
                Application.DoEvents();
            }

            if (Rncresult.Length == 0)
            {
                return "";
            }
            else
            {
                // Cells are appended row by row in page order, so index 1 is the second cell of
                // the first matching row.
                return Rncresult[1];
            }
        }

        /// <summary>
        /// Runs once per finished page. On the first pass loaded is false, so it fills the form and
        /// submits it. On the second pass loaded is true, so it reads the results and then clears
        /// loaded, which lets GetRNC's wait loop end.
        /// </summary>
        private static void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser webBrowser = sender as WebBrowser;
            if (!loaded)
            {
                HtmlElementCollection elementCollection = webBrowser.Document.GetElementsByTagName("input");

                for (int i = 0; i < elementCollection.Count; i++)
                {
                    if (elementCollection[i].Name == "rbtnlTipoBusqueda_0")
                    {
                        // Selects the first search-type radio option before the number is entered.
                        elementCollection[i].SetAttribute("checked", "checked");
                    }
                    if (elementCollection[i].Name == "txtRncCed")
                    {
                        elementCollection[i].SetAttribute("value", RNC);
                    }
                    if (elementCollection[i].Name == "btnBuscaRncCed")
                    {
                        // Set before the click so that the page produced by the postback is
                        // handled by the results branch.
                        loaded = true;
                        elementCollection[i].InvokeMember("Click");
                    }
                }
            }
            else
            {
                if (loaded)
                {
                    HtmlElement element = webBrowser.Document.GetElementById("pnlResultadoRuc");
                    // A page without the results panel, such as a number not found, ends the
                    // lookup empty.
                    if (element == null)
                    {
                        loaded = false;
                        return;
                    }
                    HtmlElementCollection elementCollection = element.GetElementsByTagName("tr");

                    foreach (HtmlElement item in elementCollection)
                    {
                        // "className" is the DOM property name for the class attribute, which is
                        // what GetAttribute reads here.
                        if (item.GetAttribute("className").Equals("GridItemStyle"))
                        {
                            HtmlElementCollection htmldata = item.GetElementsByTagName("td");

                            foreach (HtmlElement data in htmldata)
                            {
                                // Each cell's text is appended by copying the array into a new
                                // list, so the order of cells is kept.
                                Rncresult = new List<string>(Rncresult) { data.InnerText }.ToArray();
                            }
                        }
                    }
                    // Clearing the flag is the signal that lets GetRNC's wait loop finish and read
                    // Rncresult.
                    loaded = false;
                }
            }
        }
    }

    public class FilterField
    {
        public string TypeData { get; set; }
        public string NameField { get; set; }
    }

    public class Clase_Estados
    {
        const int ACTIVO = 1;
        const int NULO = 2;
        const int INACTIVO = 3;
        const int AUTORIZADO = 4;
        const int DIGITADO = 5;
        const int TRANSFERIDO = 6;
        const int FACTURADO = 7;
        const int DESPACHADO = 8;
        const int FACTURADO_COMPLETO = 9;
        const int FACTURADO_INCOMPLETO = 10;
    }

    /// <summary>
    /// Holds company and branch details along with UI colour settings. The colours are kept as HTML
    /// hex strings and exposed through get-prefixed read/write properties.
    /// </summary>
    public class Utilidades
    {
        public int CompaniaID = 1;
        public string cNombreCompania = "Nombre Compañía";

        public string cDireccionCompania;
        public string cTelefonosCompania;
        public string cRNCCompania;
        public string cCodigoCompania;
        public string cOrigenCNT;

        public string cNombreSucursal;
        public string cDireccionSucursal;
        public string cTelefonosSucursal;
        public string cRNCSucursal;
        public string cCodigoSucursal;

        string cTextbox_ColorGotFocus = "#F5F5CE";
        string cTextbox_ColorLostFocus = "#ffffff";
        string cFrm_BackColor = "#FFFFFF";
        public string getFocusColor
        {
            get { return cTextbox_ColorGotFocus; }
            set { cTextbox_ColorGotFocus = value; }
        }
        public string getLostFocusColor
        {
            get { return cTextbox_ColorLostFocus; }
            set { cTextbox_ColorLostFocus = value; }
        }
        public string getFrmBackColor
        {
            get { return cFrm_BackColor; }
            set { cFrm_BackColor = value; }
        }

        /// <summary>
        /// Unlike the string colour settings above, this one is stored as a Color, converted once
        /// when the object is created.
        /// </summary>
        Color cColorLinkLabel = ColorTranslator.FromHtml("#FF00FF");
        public Color getColorLinkLabel
        {
            get { return cColorLinkLabel; }
            set { cColorLinkLabel = value; }
        }

        public enum MsgTipoMensaje
        {
            cAviso,
            cError,
            cConfirmacion,
            cAlerta
        }

        public enum MsgBotones
        {
            cBotonSiNo,
            cBotonAceptar,
            cBotonCancelar
        }

        public enum EstadoMantenimiento
        {
            Modificando,
            Creando,
            Consultando
        }

        public enum EstadosTransacciones
        {
            Modificando,
            Creando
        }


        public bool validarEmail(string email)
        {

            Regex rx = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");

            return rx.Match(email).Success;

        }

        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            // The image is always re-encoded as GIF, whatever format it was loaded from.
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.ToArray();
        }

        /// <summary>
        /// Meant to be attached to a KeyPress handler. Digits, control keys such as Backspace, and
        /// the period pass through, while any other key is swallowed by setting Handled. The texto
        /// argument is not read.
        /// </summary>
        public void isNumeric(object sender, KeyPressEventArgs e, string texto)
        {
            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        public double Val(string vValor)
        {
            if (vValor != "")
            {
                return Convert.ToDouble(vValor);
            }
            else
                return 0;
        }

        public int vLimiteConsultaMantenimientos = 50;
        /// <summary>
        /// Works the same way as Tools.Validar_Objetos but checks only cTextBox2 fields, using
        /// their Validar flag. It descends only into cpanel, tabcontrol and tabpage containers, so
        /// fields inside a plain Panel or TableLayoutPanel are not visited.
        /// </summary>
        public bool Validar_Objetos(Control pObjeto, ErrorProvider pErrorProvider)
        {

            bool vError = false;

            foreach (Control vObjeto in pObjeto.Controls)
            {
                if (vObjeto.Visible == true)
                {
                    switch (vObjeto.GetType().Name.ToLower())
                    {
                        case "ctextbox2":
                            if (((cTextBox2)vObjeto).Validar == true && string.IsNullOrEmpty(((cTextBox2)vObjeto).Text.Trim()))
                            {
                                pErrorProvider.SetError(vObjeto, "Campo no puede estar en blanco");
                                vError = true;
                            }
                            break;
                        case "cpanel":
                            // The recursion runs before the OR, so nested fields are marked even
                            // after an earlier failure.
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        case "tabcontrol":
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        case "tabpage":
                            vError = !Validar_Objetos(vObjeto, pErrorProvider) || vError;
                            break;
                        default:
                            break;
                    }
                }
            }

            return !(vError);

        }

        /// <summary>
        /// Returns its input unchanged. No escaping is applied.
        /// </summary>
        public string PreparaXML(string vTexto)
        {
            return vTexto;
        }
    }
}
