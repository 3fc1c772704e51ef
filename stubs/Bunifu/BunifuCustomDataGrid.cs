// Stand-in for Bunifu's BunifuCustomDataGrid (Bunifu.Framework.UI): a plain DataGridView
// whose header colours colour its column headers and whose rows fit a line of their text.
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

        /// <summary>
        /// Rows are made tall enough for one line of the rows' font inside their padding: Mono
        /// draws no text at all in a wrapping cell shorter than a line.
        /// </summary>
        private void FitRows()
        {
            var style = RowsDefaultCellStyle;
            int height = (style.Font ?? DefaultCellStyle.Font ?? Font).Height + style.Padding.Vertical + 4;
            if (RowTemplate.Height < height)
                RowTemplate.Height = height;
            foreach (DataGridViewRow row in Rows)
                if (row.Height < height)
                    row.Height = height;
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            FitRows();
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            FitRows();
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
