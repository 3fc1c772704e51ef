// Stand-in for the MaterialSkin library: MaterialCheckBox as a plain CheckBox taking the
// properties that the DorneRo settings designer sets, and the MouseState it uses.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER
    }
}

namespace MaterialSkin.Controls
{
    public class MaterialCheckBox : CheckBox
    {
        public int Depth { get; set; }

        public Point MouseLocation { get; set; }

        public MouseState MouseState { get; set; }

        public bool Ripple { get; set; }
    }
}
