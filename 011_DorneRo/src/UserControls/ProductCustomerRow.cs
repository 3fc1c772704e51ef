using DorneRo.Strings;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    /// <summary>
    /// One sale line on the customer screen: the product name with its reference under it, the
    /// quantity and the amount with the discount under it. The Location methods line each column
    /// up with the header label of the screen (x and width only).
    /// </summary>
    public partial class ProductCustomerRow : UserControl
    {
        public ProductCustomerRow(string name, string reference, decimal quantity, decimal amount, decimal discount)
        {
            InitializeComponent();
            nameLbl.Text = name?.Trim();
            referenceLbl.Text = reference?.Trim();
            quantityLbl.Text = quantity.ToString(repository.AmountDecimalFormat);
            amountLbl.Text = amount.ToString(repository.AmountDecimalFormat);
            // The discount line shows only when the line has a discount.
            discountLbl.Text = discount > 0 ? "Desc. -" + discount.ToString(repository.AmountDecimalFormat) : string.Empty;
        }

        public void ProductLocation(Point location, int width)
        {
            SetColumn(nameLbl, location, width);
            SetColumn(referenceLbl, location, width);
        }

        public void QuantityLocation(Point location, int width)
        {
            SetColumn(quantityLbl, location, width);
        }

        public void AmountLocation(Point location, int width)
        {
            SetColumn(amountLbl, location, width);
        }

        public void DiscountLocation(Point location, int width)
        {
            SetColumn(discountLbl, location, width);
        }

        private static void SetColumn(Label label, Point location, int width)
        {
            label.Location = new Point(location.X, label.Location.Y);
            label.Width = width;
        }
    }
}
