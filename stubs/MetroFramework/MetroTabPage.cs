// Stand-in for MetroFramework's MetroTabPage: a plain TabPage taking the scrollbar
// properties that the DorneRo designers set; like the page it stands for, it scrolls when its
// controls reach past it.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTabPage : TabPage
    {
        public MetroTabPage()
        {
            AutoScroll = true;
        }

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }
    }
}
