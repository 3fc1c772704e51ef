/*
 * Drives the customer-facing point-of-sale screen: it mirrors the shared temporary invoice in
 * AppRepository as product rows and a discount, tax and total summary, along with customer loyalty
 * figures, cashier name, weight, logo and a looping muted advertising video. The Load event
 * configures the video and calls InitializeObjects; after that the owning code calls RefreshForm
 * whenever the invoice changes, which rebuilds every row from scratch. The video control is
 * re-parented between the form and advertisingPanel, and panelForm's z-order is switched, so the
 * video covers the layout while the cart is empty and sits in its side box once items exist. A
 * timer started in InitializeObjects updates the clock and scrolls the promotion text.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Custom;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.UserControls;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using StringResources = DorneRo.Strings.repository;

namespace DorneRo.Forms
{
    public partial class PosCustomerForm : Form
    {
        /// <summary>
        /// Necesario a partir de Windows 10, evita que se cierre la ventana
        /// al abrir un nuevo formulario con un comando shortcut.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ParamsReturn = base.CreateParams;
                // Adds one extra class-style bit to whatever the base Form returns; all other
                // window parameters pass through unchanged.
                ParamsReturn.ClassStyle |= 0x00020000;
                return ParamsReturn;
            }
        }


        public PosCustomerForm()
        {
            try
            {
                // A failure to create this player is logged and construction carries on; the
                // player created inside InitializeComponent is not covered by this catch.
                AxWMPLib.AxWindowsMediaPlayer prueba = new AxWMPLib.AxWindowsMediaPlayer();
            }
            catch (Exception ex)
            {
                new LogHelper(ex);
            }
            InitializeComponent();
        }

        private void PosCustomerForm_Load(object sender, EventArgs e)
        {
            try
            {
                // SetAdvertising runs first so the player is configured before InitializeObjects
                // moves it onto the form; any exception is logged and the form still loads.
                SetAdvertising();
                InitializeObjects();
            }
            catch (Exception ex)
            {
                new LogHelper(ex);
            }
        }

        private void SetAdvertising()
        {
            string file = CustomLibrary.Properties.Settings.Default.AdvertVideoFile;
            // With no file at the configured path, the player is only hidden and nothing is
            // loaded.
            if (File.Exists(file))
            {
                mediaPlayer.Visible = true;
                mediaPlayer.uiMode = "none";
                mediaPlayer.URL = file;
                mediaPlayer.settings.autoStart = true;
                mediaPlayer.settings.mute = true;
                mediaPlayer.settings.volume = 0;
                mediaPlayer.settings.setMode("loop", true);
            }
            else
            {
                mediaPlayer.Visible = false;
            }
        }

        public void InitializeObjects(bool showAdvertising = true)
        {
            // The date and time stay blank until the first timer tick fills them in.
            dateLabel.Text = "";
            timeLabel.Text = "";
            timerPromo.Enabled = true;

            cashierTxt.Text = AppRepository.cashier.Name;
            LoadLogo();

            // Rows are always discarded here, so callers must re-add them, as RefreshForm does.
            productListPanel.Controls.Clear();

            if (showAdvertising)
            {
                // Moving the player onto the form and sending panelForm back draws the video over
                // the whole layout; RefreshForm passes false so it can choose the placement
                // itself.
                mediaPlayer.Parent = this;
                panelForm.SendToBack();
            }
            SetPreferentialCustomer();
        }

        private void LoadLogo()
        {
            try
            {
                string logoPath = CustomLibrary.Properties.Settings.Default.LogoPath;
                if (File.Exists(logoPath))
                {
                    // Replaces the designer's built-in logo only when the configured file exists;
                    // on error the previous image stays.
                    logoPictureBox.Image = Image.FromFile(logoPath);

                }
            }
            catch (Exception ex)
            {
                new LogHelper(ex);
            }
        }

        private void AddProductsFromTemporary()
        {
            // Se agregan los productos del invoiceHeaderTemporary.

            if (AppRepository.invoiceHeaderTemporary != null
                && AppRepository.invoiceHeaderTemporary.Details != null
                && AppRepository.invoiceHeaderTemporary.Details.Count > 0)
            {
                // Rows are added in the order of Details; a null header, null Details or an empty
                // list adds nothing.
                foreach (var invoiceDetail in AppRepository.invoiceHeaderTemporary.Details)
                {
                    AddProduct(invoiceDetail);
                }
            }
        }

        private void AddProduct(InvoiceDetailTemporary invoiceDetail)
        {
            // Hay que asignarle el width correcto a cada fila para que no se salga;
            // se le resta el 30 para que no aparezca la barra de scroll horizontal.
            ProductCustomerRow productRow = new ProductCustomerRow(
                invoiceDetail.Name,
                invoiceDetail.Reference,
                invoiceDetail.Quantity,
                invoiceDetail.Amount,
                invoiceDetail.DiscountAmount);
            productRow.Width = productListPanel.Width - 30;
            // Each column of the row is placed at the X position and width of the matching header
            // label, so rows line up with the header.
            productRow.ProductLocation(productLabel.Location, productLabel.Width);
            productRow.QuantityLocation(quantityLabel.Location, quantityLabel.Width);
            productRow.AmountLocation(amountLabel.Location, amountLabel.Width);
            productRow.DiscountLocation(amountLabel.Location, amountLabel.Width);

            productListPanel.Controls.Add(productRow);
            // Keeps the most recently added row visible at the bottom of the list.
            productListPanel.ScrollControlIntoView(productRow);
        }


        public void RefreshForm()
        {
            // Clears the rows and refreshes cashier, logo and customer data without moving the
            // player.
            InitializeObjects(false);
            AddProductsFromTemporary();
            RefreshSummary();
            // A player still in the undefined state has never been loaded, so the video setup is
            // retried.
            if (mediaPlayer.playState == WMPLib.WMPPlayState.wmppsUndefined)
            {
                SetAdvertising();
            }
            

            // For example, an empty cart puts the video back over the form; adding the first
            // product brings panelForm to the front with the video inside advertisingPanel.
            if (productListPanel.Controls.Count > 0)
            {
                mediaPlayer.Parent = advertisingPanel;
                panelForm.BringToFront();
            }
            else
            {
                mediaPlayer.Parent = this;
                panelForm.SendToBack();
            }
        }

        private void ProductListPanel_MouseEnter(object sender, EventArgs e)
        {
            // Se hace esto porque el ProductCustomerRow son controles que no son focuseables,
            // haciendo que el panel padre (productListPanel) ser el que reciba el scroll, pero
            // al deslizar la rueda sobre uno de estos productos no se mueve la barra de scroll porque
            // el panel pierde el focus, esto lo soluciona.
            productListPanel.Focus();
        }

        private void RefreshSummary()
        {
            // With no invoice the labels keep their previous text.
            if (AppRepository.invoiceHeaderTemporary is null) return;

            discountTxt.Text = AppRepository.invoiceHeaderTemporary.DiscountAmount.ToString(StringResources.AmountDecimalFormat);
            lblTaxAmount.Text = AppRepository.invoiceHeaderTemporary.TaxAmount.ToString(StringResources.AmountDecimalFormat);
            // The total is the currency symbol, a literal "$", then the amount in the shared
            // decimal format.
            totalTxt.Text = AppRepository.functionalCurrency.Symbol +
                            "$" +
                            AppRepository.invoiceHeaderTemporary.Amount.ToString(StringResources.AmountDecimalFormat);

        }

        /// <summary>
        /// Timer que se ejecuta cada 10 milisegundos, se carga con la aplicación
        /// para la animación de la promoción y para mostrar la fecha y la hora.
        /// </summary>
        private void TimerPromo_Tick(object sender, EventArgs e)
        {
            dateLabel.Text = DateTime.Now.ToString("dd MMM yyyy",
                // se le pasa este culture info específico
                // para poder que el nombre del mes
                // aparezca en español.
                CultureInfo.CreateSpecificCulture("ES-MX")).ToUpper();
            timeLabel.Text = DateTime.Now.ToString("hh:mm tt",
                CultureInfo.InvariantCulture)
                .ToUpper();

            // Recomputed every tick so the text stays vertically centred if the panel is resized.
            int newLocationY = promoPanel.Height / 2 - labelPromo.Height / 2;

            labelPromo.Location = new Point(labelPromo.Location.X + 1, newLocationY);

            // Once the left edge passes the right side the text restarts fully off-screen left;
            // for a 800-wide panel and a 200-wide label, X 801 resets to -200.
            if (labelPromo.Location.X > promoPanel.Width)
            {
                labelPromo.Location = new Point(0 - labelPromo.Width, newLocationY);
            }
        }

        public void SetWeight(decimal weight)
        {
            // Uses the decimal's default formatting in the current culture, followed by the LB
            // unit.
            weightTxt.Text = weight.ToString() + " LB";
        }

        /// <summary>
        /// Método que es llamado por las facturas para actualizar la información
        /// relacionada a una tarjeta de lealtad o cliente preferencial.
        /// </summary>
        /// <param name="loyaltyCard"></param>
        public void SetLoyaltyCard(Entities.POS.LoyaltyCard loyaltyCard)
        {
            // Overwrites the three figures that SetPreferentialCustomer took from the invoice; the
            // customer name is left as it is.
            accumulatedPointsTxt.Text = loyaltyCard.GeneratedPoints.ToString();
            availableBonusTxt.Text = loyaltyCard.AvailableBonus.ToString();
            availablePointsTxt.Text = loyaltyCard.Balance.ToString();
        }

        public void SetPreferentialCustomer()
        {
            if (AppRepository.invoiceHeaderTemporary == null) return;

            // A null customer name is shown as an empty label.
            customerNameTxt.Text = AppRepository.invoiceHeaderTemporary.CustomerName ?? "";
            accumulatedPointsTxt.Text = AppRepository.invoiceHeaderTemporary.AccumulatedPoints.ToString();
            availableBonusTxt.Text = AppRepository.invoiceHeaderTemporary.AvailableBonus.ToString();
            availablePointsTxt.Text = AppRepository.invoiceHeaderTemporary.AvailablePoints.ToString();
        }

        public void ScrollUp()
        {
            // Forces layout first so the scroll range reflects any rows that were just added.
            productListPanel.PerformLayout();
            // Steps back 150 clamped at zero: a value of 100 becomes 0, a value of 400 becomes
            // 250.
            if (productListPanel.VerticalScroll.Value > 0)
                productListPanel.VerticalScroll.Value =
                    (productListPanel.VerticalScroll.Value < 150)
                    ? productListPanel.VerticalScroll.Value - productListPanel.VerticalScroll.Value
                    : productListPanel.VerticalScroll.Value - 150;
        }
        public void ScrollDown()
        {
            productListPanel.PerformLayout();
            // Moves only when a full 150 step fits; with Value 900 and Maximum 1000 nothing
            // happens.
            if (productListPanel.VerticalScroll.Value >= 0 && productListPanel.VerticalScroll.Value + 150 <= productListPanel.VerticalScroll.Maximum)
                productListPanel.VerticalScroll.Value = productListPanel.VerticalScroll.Value + 150;
        }
        private void Fun_Click(object sender, EventArgs e)
        {
            // Both scroll buttons share this handler, so the sender decides the direction.
            if (sender == scrollUpBtn)
            {
                ScrollUp();
            }
            else if (sender == scrollDownBtn)
            {
                ScrollDown();
            }
            else
            {
                return;
            }
        }

        private void cButton1_Click(object sender, EventArgs e)
        {
            // Lets the user choose an audio or video file, falling back to all files; the choice
            // only replaces the current player URL and is not saved to settings.
            OpenFileDialog d = new OpenFileDialog()
            {
                Filter = "(mp3,wav,mp4,mov,wmv,mpg)|*.mp3;*.wav;*.mp4;*.mov;*.wmv;*.mpg|all files|*.*",
            };
            if (d.ShowDialog() == DialogResult.OK)
            {
               
                mediaPlayer.URL = d.FileName;
            }
        }
    }
}
