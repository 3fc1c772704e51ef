// Stand-in for MetroFramework's MetroTabControl: a plain TabControl taking the properties
// that the DorneRo designers set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public MetroTabControlSize FontSize { get; set; }

        public bool UseSelectable { get; set; }
    }
}
