/*
 * Hosts a panel of public radio buttons and a drop-down list, all built by the designer partial.
 */
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class ucCustomerSearchFilters : UserControl
    {
        public ucCustomerSearchFilters() {
            // Must run first, since every public control field stays null until then.
            InitializeComponent();
        }
    }
}
