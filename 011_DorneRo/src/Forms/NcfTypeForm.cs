/*
 * Shows a modal dialog that collects a customer's RNC or cédula, name and phone plus an NCF type,
 * and hands back a CustomerRnc when the user accepts. The constructor pre-fills the fields. Load
 * builds one radio button per NCF type and checks the starting one. Leaving the RNC box, or
 * pressing Enter in the name or phone box, runs a lookup. SearchRnc first asks CustomerRepository.
 * If nothing matches, it falls back to a remote REST lookup, and every hit is written back through
 * FillData and SetNcfType. Accepting checks the fields against the chosen type, fills customerRnc
 * and sets DialogResult to OK; the loading and searching flags keep lookups from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

using MiroVia.Ncf;

using Newtonsoft.Json;

using BusinessLayer.Repositories.POS;

using CustomLibrary;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using CustomLibrary.User;

using Entities.POS;
using MetroFramework.Controls;
using System.Xml.Linq;
using Utilities;

namespace DorneRo.Forms
{
    /// <summary>
    /// Toolbar dialog whose outcome is read from DialogResult and, on OK, from customerRnc.
    /// </summary>
    public class NcfTypeForm : ToolbarForm
    {
        /// <summary>
        /// Result of the dialog, assigned only by SetCustomerRnc just before DialogResult becomes
        /// OK; on cancel it keeps whatever it held before.
        /// </summary>
        public CustomerRnc customerRnc;

        /// <summary>
        /// True while a remote lookup is in flight; guards both remote lookup methods and toggles
        /// the spinner and web search button.
        /// </summary>
        private bool loading;
        /// <summary>
        /// True while SearchRnc awaits the repository, so repeated Enter or Leave events do not
        /// start a second local search.
        /// </summary>
        private bool searching;
        /// <summary>
        /// Type to preselect on Load; 0 means none was given and type id 2 is checked instead.
        /// </summary>
        private int NCFtypeId = 0;

        private System.ComponentModel.IContainer components = null;
        private cLabel cLabel5;
        private FlowLayoutPanel ncfTypePanel;
        private cTextBox rncTxt;
        private cPrimaryButton webSearchRncBtn;
        private cTextBoxWithKeyboard phoneTxt;
        private cTextBoxWithKeyboard tradeNameTxt;
        private cLabel cLabel4;
        private cLabel cLabel2;
        private cLabel cLabel1;
        private cSecundaryButton exitBtn;
        private cPrimaryButton acceptBtn;
        private ucNumericKeyBoard ucNumericKeyBoard1;
        private MetroProgressSpinner rncProgressbar;

        /// <summary>
        /// Disabling the type panel when changeNcfType is false locks the current type while the
        /// RNC, name and phone can still be edited and accepted.
        /// </summary>
        public NcfTypeForm(string title = "Cambiar Tipo NCF", string rnc = "", string socialReason = "", string phone = "", int ncfTypeId = 0, bool changeNcfType = true)
        {
            InitializeComponent();

            Text = title;

            ncfTypePanel.Enabled = changeNcfType;

            tradeNameTxt.parentForm = this;
            tradeNameTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            phoneTxt.parentForm = this;
            phoneTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            FillData(rnc, socialReason, phone, ncfTypeId);
        }

        /// <summary>
        /// Writes the three text boxes and the stored type id, then focuses the first field whose
        /// argument was empty. Remote results pass no phone, so the phone box is cleared and
        /// receives focus.
        /// </summary>
        private void FillData(string rnc = "", string socialReason = "", string phone = "", int ncfTypeId = 0)
        {
            rncTxt.Text = rnc?.Trim();
            tradeNameTxt.Text = socialReason?.Trim();
            // Keeps digits only, for example "(809) 555-1234" becomes "8095551234", matching what
            // PhoneTxt_KeyPress lets the user type.
            phoneTxt.Text = phone != null ? new string(phone.Where(char.IsDigit).ToArray()) : "";

            NCFtypeId = ncfTypeId;

            // The checks read the raw arguments, so an RNC of only spaces counts as filled even
            // though the box ends up empty after trimming.
            if (string.IsNullOrEmpty(rnc))
            {
                rncTxt.Focus();
                return;
            }

            if (string.IsNullOrEmpty(socialReason))
            {
                tradeNameTxt.Focus();
                return;
            }

            if (string.IsNullOrEmpty(phone))
            {
                phoneTxt.Focus();
                return;
            }
        }

        /// <summary>
        /// The radio buttons must exist before SetNcfType can check one, so the two calls keep this
        /// order. Focus then goes to the RNC box whatever field FillData chose in the constructor.
        /// </summary>
        private void NcfTypeForm_Load(object sender, EventArgs e)
        {
            FillNcfTypes();

            SetNcfType(NCFtypeId != 0 ? NCFtypeId : 2);

            rncTxt.Focus();
            rncTxt.Select();
        }

        /// <summary>
        /// Each button stores its type id in Tag. SetNcfType and GetSelectedNcfType later match
        /// buttons by that Tag, so it must stay the id.
        /// </summary>
        private void FillNcfTypes()
        {
            foreach (var ncfType in NcfRepository.GetNcfTypesForPos())
            {
                var ucNcfType = new cRadioButton()
                {
                    Font = new System.Drawing.Font("Century Gothic", 10f, System.Drawing.FontStyle.Regular),
                    Size = new System.Drawing.Size(160, 100),
                    Text = ncfType.Name,
                    Tag = ncfType.Id
                };

                ucNcfType.Click += new EventHandler(NcfType_Click);

                ncfTypePanel.Controls.Add(ucNcfType);
            }
        }

        /// <summary>
        /// Clicking a type both selects it and immediately tries to accept the dialog with the
        /// current fields.
        /// </summary>
        private void NcfType_Click(object sender, EventArgs e)
        {
            SetCustomerRnc();
        }

        /// <summary>
        /// Hides both on-screen keyboards before closing, so none stays open after the dialog goes.
        /// </summary>
        private void Cancel()
        {
            tradeNameTxt.HideKeyboard();
            phoneTxt.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        private void NcfTypeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
                return;
            }

            // End acts like the accept button.
            if (e.KeyCode == Keys.End)
            {
                SetCustomerRnc();
                return;
            }
        }

        /// <summary>
        /// Drives the Enter flow RNC → name → phone. Enter in the name box searches by name, or
        /// moves on to phone when the name is empty. Enter in the phone box searches by phone, or
        /// accepts when the phone is empty.
        /// </summary>
        private new void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == phoneTxt)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;

                    phoneTxt.HideKeyboard();

                    if (!string.IsNullOrEmpty(phoneTxt.Text.Trim()))
                    {
                        SearchRnc("", "", phoneTxt.Text.Trim());
                        return;
                    }

                    SetCustomerRnc();

                    return;
                }
            }

            if (sender == tradeNameTxt)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;

                    if (string.IsNullOrEmpty(tradeNameTxt.Text.Trim()))
                    {
                        phoneTxt.Focus();
                        return;
                    }

                    SearchRnc("", tradeNameTxt.Text.Trim(), "");
                    return;
                }
            }

            // Enter here only moves focus to the name box. The resulting Leave event is what
            // starts the RNC lookup.
            if (sender == rncTxt)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    tradeNameTxt.Focus();
                    return;
                }

                // Tab is swallowed in the RNC box.
                if (e.KeyCode == Keys.Tab)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private new void Func_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
            {
                SetCustomerRnc();
                return;
            }

            if (sender == webSearchRncBtn)
            {
                WebSearchRnc();
                return;
            }

            // Both exit buttons cancel the same way.
            if (sender == exitBtn || sender == exitButton)
            {
                Cancel();
                return;
            }
        }

        /// <summary>
        /// Copies the RNC picked in the web search form into the box. Setting Text raises no Leave
        /// event, so no lookup starts from here.
        /// </summary>
        private void WebSearchRnc()
        {
            using var form = new WebRncSearchForm();

            if (form.ShowDialog() == DialogResult.OK)
            {
                rncTxt.Text = form.RNC_Return;
            }
        }

        /// <summary>
        /// Type id 2 is accepted with any fields, even empty ones. Any other type needs an RNC of
        /// exactly 9 or 11 characters and a non-empty name. For example, a 10-digit RNC with type 1
        /// shows the warning and the dialog stays open.
        /// </summary>
        private void SetCustomerRnc()
        {
            var ncfType = GetSelectedNcfType();

            if (!ncfType.Id.Equals(2))
            {
                if (string.IsNullOrEmpty(rncTxt.Text.Trim()) || (rncTxt.Text.Trim().Length != 9 && rncTxt.Text.Trim().Length != 11))
                {
                    var dr1 = new CustomLibrary.Controls.Dialogs.SmallMessageDialogV1("RNC/Cédula incorrecto", "Por favor, verifique que tenga 9 u 11 caracteres.", DialogType.Info).ShowDialog();

                    return;
                }

                if (string.IsNullOrEmpty(tradeNameTxt.Text.Trim()))
                {
                    var messageBox = new SmallMessageDialogV1("Nombre incorrecto", "Por favor, digite el nombre del cliente.", DialogType.Info);
                    messageBox.ShowDialog();

                    return;
                }
            }

            // Only the RNC, name, phone and type data are carried; the four empty strings leave
            // the other CustomerRnc text fields blank.
            customerRnc = new CustomerRnc(rncTxt.Text.Trim(), tradeNameTxt.Text.Trim(), "", "", "", "", phoneTxt.Text.Trim(), ncfType.Id, ncfType.Code, ncfType.Name);

            DialogResult = DialogResult.OK;
        }

        private async void GetRncRequestCloud(string criteria, bool bySocialReason = false)
        {
            // One flag guards this lookup and GetRncRequest, so only one remote request runs at a
            // time. It is cleared only after the using block ends. Timeouts, network failures and
            // unreadable replies are caught here.
            if (loading) { return; }

            loading = true;
            rncProgressbar.Visible = true;
            webSearchRncBtn.Enabled = false;

            using (var httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
            {
                try
                {
                    // Two endpoints: searching by name returns a list, searching by RNC returns a
                    // single record.
                    var uri = bySocialReason ? $"{CustomLibrary.Properties.Settings.Default.RncServiceUrl}/rnc/api/nombres/{criteria}" : $"{CustomLibrary.Properties.Settings.Default.RncServiceUrl}/rnc/api/rncs/{criteria}";

                    var respons = await httpClient.GetAsync(uri);
                    var result = await respons.Content.ReadAsStringAsync();

                    if (respons.StatusCode == HttpStatusCode.OK)
                    {
                        if (bySocialReason)
                        {
                            // System.Text.Json matches property names case-sensitively by default,
                            // so the properties of RncApiResponse and RncResponse must spell the
                            // JSON keys exactly.
                            var rncApiResponse = System.Text.Json.JsonSerializer.Deserialize<RncApiResponse>(result);

                            ChooseRncFromCloud(rncApiResponse);
                        }
                        else
                        {
                            var rncResponse = System.Text.Json.JsonSerializer.Deserialize<RncResponse>(result);

                            // No phone or type is passed, so the phone box is cleared and, through
                            // SetNcfType with 0, type 2 is checked.
                            FillData(rncResponse.cedulaRNC, rncResponse.razonSocial);
                            SetNcfType();
                        }
                    }
                    else if (respons.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Clearing the name keeps a name from an earlier lookup from being
                        // accepted with an RNC that was not found.
                        tradeNameTxt.Text = "";

                        var dr = new SmallMessageDialogV1("Sin resultado", "RNC/Cédula no encontrado.", DialogType.Info).ShowDialog();
                    }
                    else
                    {
                        tradeNameTxt.Text = "";

                        var dr = new SmallMessageDialogV1("Sin resultado", "RNC/Cédula no encontrado: error inesperado.", DialogType.Info).ShowDialog();
                    }
                }
                catch (TaskCanceledException ex)
                {
                    // The longer message mentioning the timeout is chosen only when the
                    // exception's token reports that cancellation was requested.
                    var cancel = ex.CancellationToken.IsCancellationRequested ? "RNC/Cédula no encontrado. Se agotó el tiempo de espera." : "RNC/Cédula no encontrado.";

                    var dr = new SmallMessageDialogV1("Sin resultado", cancel, DialogType.Info).ShowDialog();
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is System.Text.Json.JsonException)
                {
                    var dr = new SmallMessageDialogV1("Sin resultado", "RNC/Cédula no encontrado: error inesperado.", DialogType.Info).ShowDialog();
                }
            }

            rncProgressbar.Visible = false;
            loading = false;
            webSearchRncBtn.Enabled = true;
        }

        /// <summary>
        /// Queries a SOAP service for taxpayers matching criteria. patron, offset and limit go
        /// straight into the request body. Only timeouts and cancellations are caught in this
        /// method.
        /// </summary>
        private async void GetRncRequest(string criteria, int patron = 0, int offset = 0, int limit = 1)
        {
            if (loading) { return; }

            loading = true;
            rncProgressbar.Visible = true;
            webSearchRncBtn.Enabled = false;

            // The soap namespace is the SOAP 1.2 envelope, which matches the text/xml content sent
            // below.
            string soapEnvelopeXml = "<soap:Envelope xmlns:soap='http://www.w3.org/2003/05/soap-envelope' xmlns:dgii='http://dgii.gov.do/'>" +
                "<soap:Header/>" +
                "<soap:Body>" +
                "<dgii:GetContribuyentes>" +
                "<!--Optional:-->" +
                $"<dgii:value>{criteria}</dgii:value>" +
                $"<dgii:patronBusqueda>{patron.ToString()}</dgii:patronBusqueda>" +
                $"<dgii:inicioFilas>{offset.ToString()}</dgii:inicioFilas>" +
                $"<dgii:filaFilas>{limit.ToString()}</dgii:filaFilas>" +
                "<!--Optional:-->" +
                "<dgii:IMEI></dgii:IMEI>" +
                "</dgii:GetContribuyentes>" +
                "</soap:Body>" +
                "</soap:Envelope>";

            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
            {
                try
                {
                    // ServicePointManager is process-wide, so this sets TLS 1.2 for every later
                    // connection in the application, not only this request.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    var request = new HttpRequestMessage(HttpMethod.Post, "http://dgii.gov.do/wsMovilDGII/WSMovilDGII.asmx");
                    request.Headers.ExpectContinue = false;
                    request.Content = new StringContent(soapEnvelopeXml, Encoding.UTF8, "text/xml");

                    var respons = await client.SendAsync(request);
                    var result = await respons.Content.ReadAsStringAsync();

                    // XElement.Value joins all text inside the SOAP reply, leaving just the
                    // payload the service embeds as text.
                    result = XElement.Parse(result).Value.ToString();

                    if (Utils.IsJson(result))
                    {
                        // Records come separated by "@@@", so "{a}@@@{b}" becomes "[{a},{b}]", a
                        // JSON array that Newtonsoft can read as a list.
                        result = "[" + result + "]";
                        result = result.Replace("@@@", ",");

                        var contribuyentes = JsonConvert.DeserializeObject<List<RncRequest>>(result);

                        // The form is filled only when exactly one taxpayer comes back; two or
                        // more leave the fields untouched and show no message.
                        if (contribuyentes != null && contribuyentes.Count == 1)
                        {
                            FillData(contribuyentes[0].RGE_RUC, contribuyentes[0].RGE_NOMBRE);
                            SetNcfType();
                        }
                    }
                    else
                    {
                        tradeNameTxt.Text = "";

                        var dr = new SmallMessageDialogV1("Sin resultado", "RNC/Cédula no encontrado.", DialogType.Info).ShowDialog();
                    }
                }
                catch (TaskCanceledException ex)
                {
                    var cancel = ex.CancellationToken.IsCancellationRequested ? "RNC/Cédula no encontrado. Se agotó el tiempo de espera." : "RNC/Cédula no encontrado.";

                    var dr = new SmallMessageDialogV1("Sin resultado", cancel, DialogType.Info).ShowDialog();
                }
            }

            rncProgressbar.Visible = false;
            loading = false;
            webSearchRncBtn.Enabled = true;
        }

        /// <summary>
        /// Checks the button whose Tag equals ncfTypeId, or the one tagged 2 when ncfTypeId is 0.
        /// If no button carries the id, the current selection stays.
        /// </summary>
        private void SetNcfType(int ncfTypeId = 0)
        {
            foreach (var control in ncfTypePanel.Controls)
            {
                if (control is RadioButton radioButton)
                {
                    if (ncfTypeId.Equals(0) && radioButton.Tag.Equals(2))
                    {
                        radioButton.Checked = true;
                    }
                    else if (radioButton.Tag.Equals(ncfTypeId))
                    {
                        radioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first checked button's type, loaded fresh from NcfRepository by the id in
        /// its Tag.
        /// </summary>
        private NcfType GetSelectedNcfType()
        {
            foreach (var control in ncfTypePanel.Controls)
            {
                if (control is RadioButton radioButton)
                {
                    if (radioButton.Checked)
                    {
                        return NcfRepository.GetNcfType(Convert.ToInt32(radioButton.Tag));
                    }
                }
            }

            // If no button is checked, the cashbox's default type is used.
            return NcfRepository.GetNcfType(AppRepository.cashbox.DefaultNcfTypeId);
        }

        /// <summary>
        /// Local search by whichever argument is filled. One hit fills the form, several open a
        /// chooser, and none falls back to a remote lookup by RNC and then by name. A phone-only
        /// search with no hit just shows a message.
        /// </summary>
        private async void SearchRnc(string rnc = "", string socialReason = "", string phone = "")
        {
            if (searching) { return; }

            searching = true;

            // Await keeps the UI responsive. The searching flag stops a second Leave or Enter from
            // starting another search meanwhile.
            Entities.Response<CustomerRnc> customerRncResponse = await CustomerRepository.GetCustomerRnc(rnc, socialReason, phone);

            if (customerRncResponse.Error)
            {
                var dialog = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, customerRncResponse.ResponseError.Message ?? "", DialogType.Error, customerRncResponse.ResponseError.Exception);
                dialog.ShowDialog();
            }
            else
            {
                if (customerRncResponse.ReturnedObjectList != null && customerRncResponse.ReturnedObjectList.Count > 0)
                {
                    if (customerRncResponse.ReturnedObjectList.Count.Equals(1))
                    {
                        var customerRncReturned = customerRncResponse.ReturnedObjectList[0];

                        if (customerRncReturned != null)
                        {
                            FillData(customerRncReturned.Rnc, customerRncReturned.Name, customerRncReturned.Phone, customerRncReturned.NcfTypeId);

                            // A stored type id of 0 makes SetNcfType check type 2.
                            SetNcfType(customerRncReturned.NcfTypeId);
                        }
                    }
                    else
                    {
                        ChooseRncForm(customerRncResponse.ReturnedObjectList);
                    }
                }
                else
                {
                    // The remote lookup is async void and not awaited, so searching is cleared
                    // below while that lookup may still be running; only loading guards it.
                    if (!string.IsNullOrEmpty(rnc))
                    {
                        GetRncRequestCloud(rnc);
                    }
                    else if (!string.IsNullOrEmpty(socialReason))
                    {
                        GetRncRequestCloud(socialReason, true);
                    }
                    else
                    {
                        var dr = new SmallMessageDialogV1("Sin resultado", "No hay resultados que coincidan con la búsqueda.", DialogType.Info).ShowDialog();
                    }
                }
            }

            searching = false;
        }

        /// <summary>
        /// Lists local matches in the generic search form and fills the dialog from the row picked.
        /// </summary>
        private void ChooseRncForm(List<CustomerRnc> customerRncList)
        {
            using var form = new GenericSearchForm(AppRepository.settings.VirtualKeyboard);

            form.Title = "Consulta de RNC";
            // The fifth column holds the type id as text; rows are later matched back by RNC only.
            form.SetData(customerRncList.Select(CustomerRnc => (CustomerRnc.Rnc, CustomerRnc.Name, CustomerRnc.Rnc, CustomerRnc.Phone, CustomerRnc.NcfTypeId.ToString())).ToList(), DefaultColumnIndexToReturn: 1);

            if (form.ShowDialog() != DialogResult.OK) { return; }

            // The chosen value is read from the static Result slot after the search form closes
            // and is compared against each Rnc.
            var rnc = Result<string>._Return;
            // If several entries share an RNC, the first one is used.
            var selectedCustomerRnc = customerRncList.FirstOrDefault(cr => cr.Rnc == rnc);

            if (selectedCustomerRnc is null) { return; }

            FillData(selectedCustomerRnc.Rnc, selectedCustomerRnc.Name, selectedCustomerRnc.Phone, selectedCustomerRnc.NcfTypeId);
            SetNcfType(selectedCustomerRnc.NcfTypeId);
        }

        /// <summary>
        /// Same chooser as ChooseRncForm, but for remote name-search results, which carry no phone
        /// or type.
        /// </summary>
        private void ChooseRncFromCloud(RncApiResponse rncApiResponse)
        {
            using var form = new GenericSearchForm(AppRepository.settings.VirtualKeyboard);

            form.Title = "Consulta de RNC";
            // Remote rows get an empty phone and the constant 1 as their type column.
            form.SetData(rncApiResponse.data.Select(CustomerRnc => (CustomerRnc.cedulaRNC, CustomerRnc.razonSocial, CustomerRnc.cedulaRNC, string.Empty, 1)).ToList(), DefaultColumnIndexToReturn: 1);

            if (form.ShowDialog() != DialogResult.OK) { return; }

            var rnc = Result<string>._Return;
            var selectedCustomerRnc = rncApiResponse.data.FirstOrDefault(cr => cr.cedulaRNC == rnc);

            if (selectedCustomerRnc is null) { return; }

            // Remote picks always get type 1 and an empty phone, unlike local picks which keep
            // their stored type.
            FillData(selectedCustomerRnc.cedulaRNC, selectedCustomerRnc.razonSocial, string.Empty, 1);
            SetNcfType(1);
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through; every other key is
        /// swallowed.
        /// </summary>
        private void PhoneTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) { e.Handled = true; }
        }

        private void RncTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) { e.Handled = true; }
        }

        /// <summary>
        /// Validates and searches when focus leaves a non-empty RNC box. This is skipped when focus
        /// moves to an exit button or the web search button, so cancelling or opening the web
        /// search never triggers a lookup or warning.
        /// </summary>
        private void RncTxt_Leave(object sender, EventArgs e)
        {
            if (rncTxt.Text.Length > 0 && ActiveControl.Name != exitBtn.Name && ActiveControl.Name != exitButton.Name && ActiveControl.Name != webSearchRncBtn.Name)
            {
                // A length of 9 or 11 starts a local search by RNC; any other length, for example
                // 10, only shows the warning and leaves the text in place.
                if (rncTxt.Text.Trim().Length == 9 || rncTxt.Text.Trim().Length == 11)
                {
                    SearchRnc(rnc: rncTxt.Text.Trim());
                    return;
                }

                var dr = new CustomLibrary.Controls.Dialogs.SmallMessageDialogV1("RNC/Cédula incorrecto", "La cantidad de dígitos debe ser 9 u 11.", DialogType.Info).ShowDialog();
            }
        }

        /// <summary>
        /// Releases designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: text and positions come from the form's resources, and the event wiring
        /// here is what routes keys, clicks and Leave to the handlers above. Each SetChildIndex
        /// call moves a control to the front, so the last one, the spinner, ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcfTypeForm));
            this.cLabel5 = new cLabel();
            this.ncfTypePanel = new FlowLayoutPanel();
            this.rncTxt = new cTextBox();
            this.webSearchRncBtn = new cPrimaryButton();
            this.phoneTxt = new cTextBoxWithKeyboard();
            this.tradeNameTxt = new cTextBoxWithKeyboard();
            this.cLabel4 = new cLabel();
            this.cLabel2 = new cLabel();
            this.cLabel1 = new cLabel();
            this.exitBtn = new cSecundaryButton();
            this.acceptBtn = new cPrimaryButton();
            this.ucNumericKeyBoard1 = new ucNumericKeyBoard();
            this.rncProgressbar = new MetroProgressSpinner();
            this.SuspendLayout();

            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new EventHandler(this.Func_Click);

            resources.ApplyResources(this.lblTitle, "lblTitle");

            resources.ApplyResources(this.cLabel5, "cLabel5");
            this.cLabel5.Name = "cLabel5";

            resources.ApplyResources(this.ncfTypePanel, "ncfTypePanel");
            this.ncfTypePanel.BackColor = System.Drawing.Color.White;
            this.ncfTypePanel.BorderStyle = BorderStyle.FixedSingle;
            this.ncfTypePanel.Name = "ncfTypePanel";

            this.rncTxt.BackColor = System.Drawing.Color.White;
            this.rncTxt.BorderStyle = BorderStyle.FixedSingle;
            this.rncTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.rncTxt, "rncTxt");
            this.rncTxt.Name = "rncTxt";
            this.rncTxt.PlaceHolderText = null;
            this.rncTxt.TabOnEnter = false;
            this.rncTxt.Validated = false;
            this.rncTxt.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            this.rncTxt.KeyPress += new KeyPressEventHandler(this.RncTxt_KeyPress);
            this.rncTxt.Leave += new EventHandler(this.RncTxt_Leave);

            this.webSearchRncBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.webSearchRncBtn, "webSearchRncBtn");
            this.webSearchRncBtn.FlatAppearance.BorderSize = 0;
            this.webSearchRncBtn.ForeColor = System.Drawing.Color.White;
            this.webSearchRncBtn.Name = "webSearchRncBtn";
            this.webSearchRncBtn.UseVisualStyleBackColor = false;
            this.webSearchRncBtn.Click += new EventHandler(this.Func_Click);

            this.phoneTxt.BackColor = System.Drawing.Color.White;
            this.phoneTxt.BorderStyle = BorderStyle.FixedSingle;
            this.phoneTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.phoneTxt, "phoneTxt");
            this.phoneTxt.Name = "phoneTxt";
            this.phoneTxt.TabOnEnter = false;
            this.phoneTxt.Validated = false;
            this.phoneTxt.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            this.phoneTxt.KeyPress += new KeyPressEventHandler(this.PhoneTxt_KeyPress);

            this.tradeNameTxt.BackColor = System.Drawing.Color.White;
            this.tradeNameTxt.BorderStyle = BorderStyle.FixedSingle;
            this.tradeNameTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.tradeNameTxt, "tradeNameTxt");
            this.tradeNameTxt.Name = "tradeNameTxt";
            this.tradeNameTxt.TabOnEnter = false;
            this.tradeNameTxt.Validated = false;
            this.tradeNameTxt.KeyDown += new KeyEventHandler(this.Func_KeyDown);

            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.Name = "cLabel4";

            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.Name = "cLabel2";

            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.Name = "cLabel1";

            this.exitBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.focusable = false;
            this.exitBtn.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new EventHandler(this.Func_Click);

            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new EventHandler(this.Func_Click);

            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_FlatStyle = FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = true;

            resources.ApplyResources(this.rncProgressbar, "rncProgressbar");
            this.rncProgressbar.Maximum = 100;
            this.rncProgressbar.Name = "rncProgressbar";
            this.rncProgressbar.UseCustomBackColor = true;
            this.rncProgressbar.UseSelectable = true;
            this.rncProgressbar.Value = 50;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.rncProgressbar);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.cLabel5);
            this.Controls.Add(this.ncfTypePanel);
            this.Controls.Add(this.rncTxt);
            this.Controls.Add(this.webSearchRncBtn);
            this.Controls.Add(this.phoneTxt);
            this.Controls.Add(this.tradeNameTxt);
            this.Controls.Add(this.cLabel4);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.acceptBtn);
            this.Name = "NCFTypeForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.NcfTypeForm_Load);
            this.KeyDown += new KeyEventHandler(this.NcfTypeForm_KeyDown);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.exitBtn, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.cLabel4, 0);
            this.Controls.SetChildIndex(this.tradeNameTxt, 0);
            this.Controls.SetChildIndex(this.phoneTxt, 0);
            this.Controls.SetChildIndex(this.webSearchRncBtn, 0);
            this.Controls.SetChildIndex(this.rncTxt, 0);
            this.Controls.SetChildIndex(this.ncfTypePanel, 0);
            this.Controls.SetChildIndex(this.cLabel5, 0);
            this.Controls.SetChildIndex(this.ucNumericKeyBoard1, 0);
            this.Controls.SetChildIndex(this.rncProgressbar, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
