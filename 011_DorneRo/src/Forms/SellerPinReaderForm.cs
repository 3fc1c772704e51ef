/*
 * Shows a modal prompt where a seller types a PIN. Enter looks the seller up through
 * SellerRepository.GetByPin. When the typed text also equals the stored password, the public
 * seller fields are filled and the dialog closes with DialogResult.OK. A lookup error, an unknown
 * PIN or a wrong password keeps the dialog open with a message so the user can retry, and the
 * close button or Escape returns DialogResult.Cancel.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.Notifications;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public class SellerPinReaderForm : BaseForm
    {
        /// <summary>
        /// Win32 window class style that adds a drop shadow; the CreateParams override ORs it into
        /// the class style when the window handle is created.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;

        public string sellerCode;
        public string sellerName;
        public Entities.POS.Seller seller;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams rParams = base.CreateParams;
                rParams.ClassStyle |= CS_DROPSHADOW;
                return rParams;
            }
        }

        public SellerPinReaderForm()
        {
            InitializeComponent();
            this.sellerPasswordTxt.parentForm = this;
            this.sellerPasswordTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            this.sellerPasswordTxt.Focus();
        }

        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == this.closeBtn)
            {
                this.Cancel();
            }
        }

        /// <summary>
        /// Attached to both the text box and the form. Enter acts only when the text box raises it.
        /// Escape acts only when the form itself raises it, so an Escape arriving through the text
        /// box's handler is ignored.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender == this.sellerPasswordTxt)
                    {
                        e.SuppressKeyPress = true;
                        this.sellerPasswordTxt.HideKeyboard();
                        this.LoadSeller();
                        break;
                    }
                    break;

                case Keys.Escape:
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        this.Cancel();
                        break;
                    }
                    break;

                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellerPinReaderForm));
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.sellerPasswordTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cPanel1 = new CustomLibrary.Controls.Custom.cPanel();
            this.closeBtn = new cButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            this.SuspendLayout();
            // 
            // searchProgressbar
            // 
            resources.ApplyResources(this.searchProgressbar, "searchProgressbar");
            this.searchProgressbar.Maximum = 100;
            this.searchProgressbar.Name = "searchProgressbar";
            this.searchProgressbar.UseCustomBackColor = true;
            this.searchProgressbar.UseSelectable = true;
            this.searchProgressbar.Value = 50;
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.White;
            this.cLabel2.Name = "cLabel2";
            // 
            // sellerPasswordTxt
            // 
            this.sellerPasswordTxt.BackColor = System.Drawing.Color.GhostWhite;
            this.sellerPasswordTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellerPasswordTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.sellerPasswordTxt, "sellerPasswordTxt");
            this.sellerPasswordTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.sellerPasswordTxt.Name = "sellerPasswordTxt";
            this.sellerPasswordTxt.TabOnEnter = false;
            this.sellerPasswordTxt.Validated = false;
            this.sellerPasswordTxt.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.White;
            this.cLabel1.Name = "cLabel1";
            // 
            // cPanel1
            // 
            this.cPanel1.Controls.Add(this.closeBtn);
            this.cPanel1.Controls.Add(this.searchProgressbar);
            this.cPanel1.Controls.Add(this.pictureBox2);
            this.cPanel1.Controls.Add(this.cLabel2);
            this.cPanel1.Controls.Add(this.cLabel1);
            resources.ApplyResources(this.cPanel1, "cPanel1");
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Validar = false;
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = global::DorneRo.Properties.Resources.ic_cancel_961;
            this.closeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.ForeColor = System.Drawing.Color.FromArgb(94, 53, 177);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new EventHandler(this.Fun_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DorneRo.Properties.Resources.barcode_white_100;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // SellerPinReaderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(63, 81, 181);
            this.Controls.Add(this.cPanel1);
            this.Controls.Add(this.sellerPasswordTxt);
            this.Name = "SellerPinReaderForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            this.cPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Declared async void, so the caller does not wait for it, and the spinner stays visible
        /// while the lookup runs. Blank or whitespace-only input returns before any lookup. The
        /// error branch reads ResponseError.Exception whenever Error is true.
        /// </summary>
        private async void LoadSeller()
        {
            if (string.IsNullOrEmpty(this.sellerPasswordTxt.Text.Trim()))
                return;

            this.searchProgressbar.Visible = true;            
            Entities.Response<Entities.POS.Seller> result = await SellerRepository.GetByPin(AppRepository.company.CompanyCatalogCode, this.sellerPasswordTxt.Text.Trim());        
            if (result.Error)
            {
                new MessageDialogV2("Error al cargar vendedor", result.ResponseError.Exception.Message, DialogType.Error, result.ResponseError.Exception, null, true).ShowDialog();
                this.searchProgressbar.Visible = false;
                return;
            }
            else
            {
                if (result.ReturnedObject != null)
                {
                    this.seller = result.ReturnedObject;
                    this.SetSeller();
                }
                else
                {
                    CustomNotification.Show("Vendedor no encontrado!", NotificationType.warning, 5, false, Properties.Resources.ic_user_white_96, false);
                    // Clears the unknown PIN so the next attempt starts from an empty box.
                    this.sellerPasswordTxt.Text = "";
                    this.sellerPasswordTxt.Focus();
                }
            }
            // Reached after both the found and the not-found branches; on success the dialog may
            // already be closing.
            this.searchProgressbar.Visible = false;
        }

        /// <summary>
        /// sellerCode and sellerName are assigned before any check, so they stay filled even when
        /// the dialog is not accepted. The text box forces upper case and the comparison is exact:
        /// typing "ab12" gives "AB12", which matches only a stored password of "AB12".
        /// </summary>
        private void SetSeller()
        {
            if (this.seller == null)
                return;

            this.sellerCode = this.seller.SellerCode.Trim();
            this.sellerName = this.seller.SellerName.Trim();

            // An empty seller code blocks acceptance even when the password would match.
            if (string.IsNullOrEmpty(this.sellerCode))
            {
                new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "Seleccione el vendedor", DialogType.Alert, true).ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(this.sellerPasswordTxt.Text.Trim()) && this.sellerPasswordTxt.Text.Trim() == this.seller.SellerPassword)
            {
                CustomNotification.Show($"Vendedor: {this.sellerName}", NotificationType.success, 5, false, Properties.Resources.ic_user_white_96, false);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "La contraseña es incorrecta", DialogType.Alert, true).ShowDialog();
                this.sellerPasswordTxt.Select();
                this.sellerPasswordTxt.Focus();
                this.sellerPasswordTxt.SelectAll();
            }
        }

        private void Cancel()
        {
            // Same closing rule as an accepted seller: with ShowDialog this assignment ends the
            // dialog and returns Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard sellerPasswordTxt;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLibrary.Controls.Custom.cButton closeBtn;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cPanel cPanel1;
    }
}
