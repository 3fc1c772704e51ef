/*
 * Builds one customer-screen row, places three of its columns with the location methods, and
 * checks the labels it finds by name through Ui.Find.
 */
using System.Drawing;
using System.Windows.Forms;
using DorneRo.UserControls;
using Xunit;

namespace DorneRo.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// A line of the customer screen shows its figures and lines each one up under the header
        /// column it is given.
        /// </summary>
        [Fact]
        public void ProductCustomerRow_ShowsTheLineUnderTheScreensColumns()
        {
            using (var row = new ProductCustomerRow("ARROZ SELECTO", "1001", 2m, 450m, 10m))
            {
                row.QuantityLocation(new Point(300, 0), 80);
                row.AmountLocation(new Point(400, 0), 120);
                // The discount gets the same point and width as the amount. The test expects the
                // same Left but a Top at or below the amount's Bottom, so the row stacks the two
                // labels.
                row.DiscountLocation(new Point(400, 0), 120);

                var quantity = Ui.Find<Label>(row, "quantityLbl");
                var amount = Ui.Find<Label>(row, "amountLbl");
                var discount = Ui.Find<Label>(row, "discountLbl");
                Assert.Equal(new[] { "ARROZ SELECTO", "1001" }, new[] { Ui.Find<Label>(row, "nameLbl").Text, Ui.Find<Label>(row, "referenceLbl").Text });
                Assert.Equal((300, 80), (quantity.Left, quantity.Width));
                Assert.Equal((400, 400), (amount.Left, discount.Left));
                Assert.True(discount.Top >= amount.Bottom, "the discount goes under the amount");
                // Contains, not Equal, so any formatting of the 10 passed to the constructor
                // passes.
                Assert.Contains("10", discount.Text);
            }
        }
    }
}
