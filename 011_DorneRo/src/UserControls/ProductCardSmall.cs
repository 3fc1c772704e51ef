/*
 * Renders one POSProductSearch as a compact card showing reference, name, unit, price, stock and
 * an image. Unlike ProductCard, it takes no folder argument: the image path comes from
 * CustomLibrary settings and is loaded through ImageCache.Get. The constructor wires hover
 * handlers through every child and stores the product. Labels are filled on Load, and the
 * background turns Gainsboro on hover or focus and white on leave.
 */
using Entities.POS;
using DorneRo.Repository;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class ProductCardSmall : UserControl
    {
        /// <summary>
        /// Read once on Load by SetProduct; changing it afterwards does not update the display.
        /// </summary>
        public POSProductSearch product;
        public ProductCardSmall(POSProductSearch product)
        {
            InitializeComponent();
            // Must follow InitializeComponent so that the designer children exist when handlers
            // are attached.
            WireAllControls(this);
            this.product = product;
        }
        private void ProductCard_Load(object sender, EventArgs e)
        {
            SetProduct();
        }
        private void SetProduct()
        {
            if (product == null)
            {
                return;
            }
            referenceLabel.Text = product.Reference.Trim();
            nameLabel.Text = product.Name.Trim();
            unitLabel.Text = product.Unit;
            // Same "$" prefix and AmountDecimalFormat that ProductCard uses.
            priceLabel.Text = "$" + product.Price.ToString(Strings.repository.AmountDecimalFormat);

            // Existence above zero shows "Stock:" with the count. Zero or below shows "Sin stock"
            // in the designer's red.
            stockLabel.ForeColor = product.Existence > 0 ? Color.FromArgb(30, 136, 229) : Color.FromArgb(183, 28, 28);
            stockLabel.Text = product.Existence > 0 ? "Stock: " + product.Existence.ToString(Strings.repository.AmountDecimalFormat) : "Sin stock";
            SetImage();
        }
        private void SetImage()
        {
            // A blank or whitespace image name skips loading entirely.
            if (string.IsNullOrWhiteSpace(product.ImageName))
            {
                return;
            }
            try
            {
                // Path.Combine inserts the separator between the settings folder and the trimmed
                // file name.
                var img = ImageCache.Get(Path.Combine(CustomLibrary.Properties.Settings.Default.ProductsImagesPath, product.ImageName.Trim()));
                // A null result leaves the picture box unchanged.
                if (img == null)
                {
                    return;
                }

                productImagePictureBox.Image = img;
                // Zoom scales the image to fit while keeping its aspect ratio.
                productImagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recursive wiring lets hovering over any nested label or the picture keep the card
        /// highlighted.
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
            // While the card has focus, the highlight stays when the pointer leaves.
            if (!Focused)
                baseGB.BackColor = Color.White;
        }
        private void ProductCard_Enter(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.Gainsboro;
        }
        /// <summary>
        /// Leaving focus resets the background whatever the pointer position.
        /// </summary>
        private void ProductCard_Leave(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.White;
        }
    }
}
