/*
 * Renders one POSProductSearch as a clickable card showing reference, name, unit, price, stock and
 * an image read from a folder. The constructor wires hover handlers through every child control
 * and stores the product. The labels are filled only on Load, so the product must be set before
 * the control is shown. The card's background turns Gainsboro on hover or focus and back to white
 * on leave.
 */
using Entities.POS;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class ProductCard : UserControl
    {
        /// <summary>
        /// SetProduct reads this once, on Load, so assigning it later does not refresh the labels.
        /// </summary>
        public POSProductSearch product;
        /// <summary>
        /// The folder joined with the product's ImageName by a backslash to locate the image file.
        /// </summary>
        private readonly string images_path;
        public ProductCard(POSProductSearch product, string images_path)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every designer child is wired. Controls added
            // later get no hover handlers.
            WireAllControls(this);
            this.product = product;
            this.images_path = images_path;
        }
        private void ProductCard_Load(object sender, EventArgs e)
        {
            SetProduct();
        }
        private void SetProduct()
        {
            // A null product leaves the designer's placeholder texts in place.
            if (product == null)
            {
                return;
            }
            referenceLabel.Text = product.Reference.Trim();
            nameLabel.Text = product.Name.Trim();
            unitLabel.Text = product.Unit;
            // The price is prefixed with "$" and formatted with the shared AmountDecimalFormat.
            priceLabel.Text = "$" + product.Price.ToString(Strings.repository.AmountDecimalFormat);

            // Only an Existence above zero gets the alternate color and the count. Zero or a
            // negative value shows the out-of-stock text in the same red the designer sets.
            stockLabel.ForeColor = product.Existence > 0 ? Color.FromArgb(30, 136, 229) : Color.FromArgb(183, 28, 28);
            stockLabel.Text = product.Existence > 0 ? "Existencia: " + product.Existence.ToString(Strings.repository.AmountDecimalFormat) : "Sin existencia";
            SetImage();
        }
        private void SetImage()
        {
            // With no image name, the picture box keeps its designer image.
            if (string.IsNullOrWhiteSpace(product.ImageName))
            {
                return;
            }
            try
            {
                string imagePath = images_path + "\\" + product.ImageName.Trim();
                // If the file is missing, or loading throws, the picture box is left as it was.
                if (File.Exists(imagePath))
                {
                    productImagePictureBox.Image = Image.FromFile(imagePath);
                    productImagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recurses into nested children. Moving the pointer onto a child fires the card's
        /// MouseLeave, so the child's MouseEnter is needed to restore the highlight.
        /// </summary>
        private void WireAllControls(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.MouseEnter += Controls_MouseEnter;
                ctl.MouseLeave += Controls_MouseLeave;
                if (ctl.HasChildren)
                    WireAllControls(ctl);
            }
        }

        private void Controls_MouseEnter(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.Gainsboro;
        }
        private void Controls_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the highlight while the card itself has focus.
            if (!Focused)
                baseGB.BackColor = Color.White;
        }
        private void ProductCard_Enter(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.Gainsboro;
        }
        /// <summary>
        /// Losing focus always clears the highlight, even if the pointer is still over the card.
        /// </summary>
        private void ProductCard_Leave(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.White;
        }
    }
}
