// Stand-in for MetroFramework's MetroProgressSpinner: a plain ProgressBar that runs as a
// marquee (a busy indicator) and takes the properties the DorneRo designers set.
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroProgressSpinner : ProgressBar
    {
        public MetroProgressSpinner()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public bool UseCustomBackColor { get; set; }

        public bool UseSelectable { get; set; }
    }
}
