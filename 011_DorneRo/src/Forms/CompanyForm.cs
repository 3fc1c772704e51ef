namespace DorneRo.Forms
{
    /// <summary> 
    /// Represents the Company Form that lets select a company
    /// </summary> 
    #region Usings
    using BusinessLayer.Repositories.POS;
    using CustomLibrary.Controls.Dialogs;
    using Entities.POS;
    using DorneRo.Properties;
    using DorneRo.Strings;
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    #endregion

    public partial class CompanyForm : Form
    {
        /// <summary> 
        /// Gets the params used to create the form.
        /// </summary> 
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 CS_DROPSHADOW class style, so the borderless form still gets a
                // shadow.
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        /// <summary> 
        /// Initializes the Company form
        /// </summary> 
        public CompanyForm()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Fires when the form loads and loads companies
        /// </summary> 
        /// <param name="sender">Form that sends the object</param>
        /// <param name="e">Event arguments.</param>
        private void CompanyForm_Load(System.Object sender, System.EventArgs e)
        {
            //Verifies user not null
            if (AppRepository.user != null)
                SetCompanies();
            else
                new MessageDialogV2(repository.RequiredUser, repository.RequiredUser ?? "", DialogType.Alert, null, Resources.ic_error_white_96).ShowDialog();
        }

        /// <summary> 
        /// Sets companies
        /// </summary> 
        private async void SetCompanies()
        {
            // Load returns before the companies arrive, so the combo stays empty until this await
            // completes. LoadCompanies catches every exception itself, so nothing escapes this
            // async void method.
            await LoadCompanies();
        }

        /// <summary> 
        /// Loads companies from database
        /// </summary> 
        private async Task LoadCompanies()
        {
            try
            {
                // The await resumes on the UI thread, so the code below may touch controls
                // directly.
                var _response = await CompanyRepository.Get(AppRepository.user);

                //Verifies error
                if (_response.Error)
                {
                    // On error the shared company list is left unchanged and the combo stays
                    // unfilled.
                    new MessageDialogV2(repository.UnexpectedErrorTittle, _response.ResponseError.Message, DialogType.Error, _response.ResponseError.Exception).ShowDialog();
                    return;
                }

                AppRepository.companies = _response.ReturnedObjectList;

                //Fills the combo box
                FillCompaniesCombo();
            }
            catch (Exception ex)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message, DialogType.Error, ex, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary> 
        /// Fills the combo box of companies
        /// </summary> 
        private void FillCompaniesCombo()
        {
            companyCb.DataSource = CompanyRepository.GetVisibleCompanies();
            companyCb.ValueMember = Company.GetValueMember();
            companyCb.DisplayMember = Company.GetDisplayMember();
        }

        /// <summary> 
        /// Fires when any object of the form is clicked
        /// </summary> 
        /// <param name="sender">Form that sends the object</param>
        /// <param name="e">Event arguments.</param>
        private void Func_Click(System.Object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. Exit reports Abort rather than Cancel.
            if (sender == exitBtn)
                DialogResult = DialogResult.Abort;
            else if (sender == acceptBtn)
                SetCompany();
        }

        /// <summary> 
        /// Sets the selected company as the app repository company.
        /// </summary> 
        private void SetCompany()
        {
            if (companyCb.SelectedItem == null)
                return;
            AppRepository.company = (Company)companyCb.SelectedItem;
            // Only this path returns OK, after the shared company has been set.
            DialogResult = DialogResult.OK;
        }

        /// <summary> 
        /// Fires when a key is pressed
        /// </summary> 
        /// <param name="sender">Form that sends the object</param>
        /// <param name="e">Event arguments.</param>
        private void Func_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview routes keys to the form before the focused combo or accept button, which
            // also use this handler. One press can run it twice, with the same result each time.
            switch (e.KeyCode)
            {
                case Keys.Return:
                    SetCompany();
                    break;

                case Keys.Escape:
                    DialogResult = DialogResult.Abort;
                    break;
            }
        }
    }
}
