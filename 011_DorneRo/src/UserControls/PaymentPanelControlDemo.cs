/*
 * User control with no logic of its own; InitializeComponent creates and lays out every child
 * control.
 */
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentPanelControlDemo : UserControl
    {
        public PaymentPanelControlDemo()
        {
            InitializeComponent();
        }
    }
}
