using System.Windows.Forms;

namespace CustomLibrary.Controls.Custom
{
    /// <summary>
    /// The text box of the older screens; Validar marks it as required for
    /// Utilidades.Validar_Objetos.
    /// </summary>
    public class cTextBox2 : TextBox
    {
        public bool Validar { get; set; }
    }
}
