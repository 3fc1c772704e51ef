// Stand-in for Bunifu's BunifuCustomDataGrid (Bunifu.Framework.UI): a plain DataGridView
// whose header colours colour its column headers.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuCustomDataGrid : DataGridView
    {
        private Color headerBgColor;
        private Color headerForeColor;

        public Color HeaderBgColor
        {
            get => headerBgColor;
            set
            {
                headerBgColor = value;
                EnableHeadersVisualStyles = false;
                ColumnHeadersDefaultCellStyle.BackColor = value;
            }
        }

        public Color HeaderForeColor
        {
            get => headerForeColor;
            set
            {
                headerForeColor = value;
                EnableHeadersVisualStyles = false;
                ColumnHeadersDefaultCellStyle.ForeColor = value;
            }
        }
    }
}
