// Stand-in for MetroFramework's MetroTextBox: a plain TextBox taking the Metro properties
// that the DorneRo designers set (custom button, font size/weight, watermark, selectable).
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : TextBox
    {
        public MetroTextBox()
        {
            CustomButton = new MetroTextButton { Visible = false };
        }

        public MetroTextButton CustomButton { get; }

        public MetroTextBoxSize FontSize { get; set; }

        public MetroTextBoxWeight FontWeight { get; set; }

        public bool UseSelectable { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                CustomButton.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The button a MetroTextBox can show at its right edge.</summary>
        public class MetroTextButton : Button
        {
            public MetroColorStyle Style { get; set; }

            public MetroThemeStyle Theme { get; set; }

            public bool UseSelectable { get; set; }
        }
    }
}
