/*
 * Builds the numpad panel, showing both discount radio buttons as toggle buttons.
 */
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class NumpadPanelDemo : UserControl
    {
        public NumpadPanelDemo(Form parentForm)
        {
            InitializeComponent();
            // SetResponsive, run on Load, sizes fonts from this form.
            this.parentForm = parentForm;
            discountPercentRB.Appearance = Appearance.Button;
            discountAmountRB.Appearance = Appearance.Button;
        }
    }
}
