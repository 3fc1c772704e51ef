/*
 * A user control whose layout comes from its designer part. Its Paint handler draws an inset
 * yellow border around the display area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class ucNoteSalesCancel : UserControl
    {
        public ucNoteSalesCancel()
        {
            InitializeComponent();
        }

        private void UcNoteSalesCancel_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.DisplayRectangle, Color.Yellow, ButtonBorderStyle.Inset);
        }
    }
}
