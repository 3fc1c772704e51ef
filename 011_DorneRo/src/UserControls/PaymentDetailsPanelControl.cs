/*
 * Lays out the payment details panel; no handlers are attached here.
 */
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentDetailsPanelControl : UserControl
    {
        public PaymentDetailsPanelControl()
        {
            InitializeComponent();
        }
    }
}
