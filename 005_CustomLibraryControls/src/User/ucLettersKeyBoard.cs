/*
 * A touch-style letter keyboard control whose keys and layout are all built by
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace CustomLibrary.Controls.User
{
    public partial class ucLettersKeyBoard : UserControl
    {
        public ucLettersKeyBoard()
        {
            // Creates every key field, so none exist before this call.
            InitializeComponent();
        }
    }
}
