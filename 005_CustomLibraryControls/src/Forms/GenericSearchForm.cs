/*
 * Shows a list of rows the user picks one from and hands back that row's key. SetData reads the
 * public properties of the row type, or its public fields when it has none, and fills a DataTable
 * that the grid shows through its DefaultView. Typing in the search box rewrites that view's
 * RowFilter on one column. Enter, a double-click or Aceptar calls Accept, which stores the first
 * column of the current row in Result<keyType>._Return through reflection and closes with OK.
 * SetData fills table, keyType and searchColumn, which the filter, OnShown and Accept all read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace CustomLibrary.Controls.Forms
{
    /// <summary>
    /// A list to pick one row from. SetData takes the rows (objects with properties, such as f, i or
    /// anonymous types, or value tuples); every member becomes a column. The first column is the
    /// key: it is hidden, and when the user accepts a row its value is handed back in
    /// Result&lt;T&gt;._Return, T being that column's type. The column at DefaultColumnIndexToReturn
    /// (1 = the first) is the one the search box filters on and the grid starts on.
    /// </summary>
    public class GenericSearchForm : ToolbarForm
    {
        private readonly cTextBoxWithKeyboard txtSearch;
        private readonly cDataGridView dgvData;
        private readonly cPrimaryButton acceptBtn;
        private readonly cSecundaryButton cancelBtn;
        private DataTable table;
        private Type keyType;
        private int searchColumn;

        public GenericSearchForm(bool virtualKeyboard)
        {
            // parentForm is this form, so the on-screen keyboard opens inside the dialog, under
            // the search box.
            txtSearch = new cTextBoxWithKeyboard { Name = "txtSearch", Dock = DockStyle.Fill, Font = new Font("Microsoft Sans Serif", 12F), BorderStyle = BorderStyle.FixedSingle, PlaceHolderText = "Buscar...", UseVirtualKeyboard = virtualKeyboard };
            txtSearch.parentForm = this;
            txtSearch.TextChanged += (s, e) => ApplyFilter();
            txtSearch.KeyDown += TxtSearch_KeyDown;

            dgvData = new cDataGridView
            {
                Name = "dgvData",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                MultiSelect = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            // A double-click on a column header raises RowIndex -1; that case must not accept a
            // row.
            dgvData.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Accept(); };
            dgvData.KeyDown += DgvData_KeyDown;

            acceptBtn = new cPrimaryButton { Name = "acceptBtn", Text = "Aceptar", Dock = DockStyle.Right, Width = 120 };
            cancelBtn = new cSecundaryButton { Name = "cancelBtn", Text = "Cancelar", Dock = DockStyle.Right, Width = 120 };
            acceptBtn.Click += (s, e) => Accept();
            cancelBtn.Click += (s, e) => DialogResult = DialogResult.Cancel;

            Panel searchPanel = new Panel { Name = "searchPanel", Dock = DockStyle.Top, Height = 40, Padding = new Padding(8, 6, 8, 6) };
            searchPanel.Controls.Add(txtSearch);
            Panel buttonsPanel = new Panel { Name = "buttonsPanel", Dock = DockStyle.Bottom, Height = 50, Padding = new Padding(8) };
            buttonsPanel.Controls.Add(cancelBtn);
            buttonsPanel.Controls.Add(acceptBtn);

            // In WinForms docking, the last-added control docks first, so the search panel takes
            // the top and the buttons take the bottom. BringToFront makes the grid dock last, so
            // its Fill gets only the space that is left between them.
            Controls.Add(dgvData);
            Controls.Add(buttonsPanel);
            Controls.Add(searchPanel);
            dgvData.BringToFront();

            BackColor = Color.GhostWhite;
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            // KeyPreview is set in ToolbarForm, so Escape reaches this handler whichever child has
            // the focus.
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel; };
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public void SetData<T>(IEnumerable<T> data, int DefaultColumnIndexToReturn)
        {
            // Indexers are skipped because GetValue(item) with no index arguments would fail on
            // them. Value tuples expose Item1, Item2 and so on as fields, not properties, which is
            // why fields are the fallback.
            MemberInfo[] members = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Cast<MemberInfo>().ToArray();
            if (members.Length == 0)
                members = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);

            table = new DataTable();
            foreach (MemberInfo member in members)
            {
                Type type = MemberType(member);
                // A DataTable column cannot have a Nullable type, so an int? member becomes an int
                // column; null values go in as DBNull below.
                table.Columns.Add(member.Name, Nullable.GetUnderlyingType(type) ?? type);
            }
            foreach (T item in data)
                table.Rows.Add(members.Select(m => (m is PropertyInfo p ? p.GetValue(item) : ((FieldInfo)m).GetValue(item)) ?? DBNull.Value).ToArray());

            // The key type is the declared type of the first member. For f<int,string> it is int,
            // so Accept writes Result<int>._Return.
            keyType = MemberType(members[0]);
            // The 1-based index becomes a 0-based one clamped to the columns. With 3 columns, 2
            // gives 1, 0 gives 0 and 9 gives 2.
            searchColumn = Math.Max(0, Math.Min(members.Length - 1, DefaultColumnIndexToReturn - 1));

            dgvData.DataSource = table.DefaultView;
            // The key column is hidden unless it is the only column, since the list would
            // otherwise show nothing.
            dgvData.Columns[0].Visible = members.Length == 1;
        }

        private static Type MemberType(MemberInfo member)
        {
            return member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Setting CurrentCell on a hidden column throws. When searchColumn is the hidden key,
            // the grid keeps its own current cell.
            if (table != null && dgvData.Columns[searchColumn].Visible && dgvData.Rows.Count > 0)
                dgvData.CurrentCell = dgvData.Rows[0].Cells[searchColumn];
            txtSearch.Focus();
        }

        private void ApplyFilter()
        {
            if (table == null)
                return;

            string text = txtSearch.Text.Trim();
            if (text.Length == 0)
            {
                table.DefaultView.RowFilter = "";
                return;
            }

            // In a DataColumn LIKE pattern, *, %, [ and ] are wrapped in brackets so they match
            // literally, and a quote is doubled to stay inside the string literal. For example,
            // 50% becomes 50[%].
            string pattern = new string(text.SelectMany(c => c == '*' || c == '%' || c == '[' || c == ']' ? new[] { '[', c, ']' } : c == '\'' ? new[] { '\'', '\'' } : new[] { c }).ToArray());
            // The column name goes inside brackets below, so a ] in the name is escaped.
            string column = table.Columns[searchColumn].ColumnName.Replace("]", "\\]");
            // Converting to string lets number and date columns be searched by contains. Typing 12
            // on an int column keeps 112 and 120.
            table.DefaultView.RowFilter = $"Convert([{column}], 'System.String') LIKE '%{pattern}%'";
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down moves the focus to the grid, so the arrow keys then walk its rows.
                e.SuppressKeyPress = true;
                dgvData.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Accept();
            }
        }

        private void DgvData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                Accept();
            }
        }

        /// <summary>
        /// Hands back the key of the current row and closes with OK; does nothing when no row is
        /// current.
        /// </summary>
        private void Accept()
        {
            // The current row's DataBoundItem is a DataRowView because the grid's DataSource is
            // table.DefaultView.
            if (dgvData.CurrentRow == null || !(dgvData.CurrentRow.DataBoundItem is DataRowView row))
                return;

            // A DBNull key is handed back as null.
            object key = row[0] == DBNull.Value ? null : row[0];
            // Result<> is closed over keyType at run time because T of SetData is not known here.
            // _Return is static, hence the null target.
            typeof(Result<>).MakeGenericType(keyType).GetProperty("_Return").SetValue(null, key);
            // The keyboard is a child of this form, so it is hidden before the dialog closes.
            txtSearch.HideKeyboard();
            DialogResult = DialogResult.OK;
        }
    }
}
