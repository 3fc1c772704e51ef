using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The radio button the payment screens use; the designers set its look.
    /// </summary>
    public class cRadioButton : RadioButton
    {
    }
}
