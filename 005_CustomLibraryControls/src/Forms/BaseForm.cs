using System;
using System.Windows.Forms;

namespace CustomLibrary.Controls.Forms
{
    /// <summary>
    /// The base of the program's screens. Objects_Validated runs the required-field check over the
    /// form (Tools.Validar_Objetos) and leaves its outcome in Answer; the blank required fields get
    /// an error mark. OpenForm hides one screen while another is open and shows it again when the
    /// other closes.
    /// </summary>
    public class BaseForm : Form
    {
        private readonly ErrorProvider requiredFields = new ErrorProvider();

        public BaseForm()
        {
            requiredFields.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>
        /// True when the last Objects_Validated found every required field filled in.
        /// </summary>
        public bool Answer { get; set; }

        public virtual void Objects_Validated(object sender, EventArgs e)
        {
            requiredFields.Clear();
            Answer = Tools.Validar_Objetos(this, requiredFields);
        }

        public void OpenForm(Form from, Form to)
        {
            from.Hide();
            to.FormClosed += (s, args) => from.Show();
            to.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                requiredFields.Dispose();
            base.Dispose(disposing);
        }
    }
}
