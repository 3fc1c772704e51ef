/*
 * Searches taxpayers by name over HTTP, binds the results to a read-only grid, and returns the
 * picked row's cedulaRNC. A search starts from the button or from Enter outside the grid. A row is
 * picked with the accept button, a double click, or Enter while the grid has focus. The searching
 * flag and the disabled button keep the async search from running twice at once.
 */
using CustomLibrary.Controls.Dialogs;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Finds a taxpayer by name in the RNC lookup service (the name route NcfTypeForm uses) and
    /// hands back the chosen RNC/cédula in RNC_Return when the dialog closes with OK.
    /// </summary>
    public partial class WebRncSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        public string RNC_Return;

        /// <summary>
        /// True while a request is awaited; Search returns at once when it is set.
        /// </summary>
        private bool searching;

        public WebRncSearchForm()
        {
            InitializeComponent();
            Text = lblTitle.Text = "Consulta de RNC";
            // Only the three designer columns, bound by DataPropertyName, appear.
            resultsGrid.AutoGenerateColumns = false;
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == searchBtn)
                Search();
            else if (sender == acceptBtn)
                SetRnc();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter picks the current row when the grid is focused and searches otherwise.
                if (ActiveControl == resultsGrid)
                    SetRnc();
                else
                    Search();
            }
        }

        private void ResultsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetRnc();
        }

        private async void Search()
        {
            if (searching || string.IsNullOrWhiteSpace(nameTxt.Text))
                return;

            searching = true;
            searchBtn.Enabled = false;

            var result = await SearchByName(nameTxt.Text.Trim());

            // A failed or empty search binds an empty list, so results from the previous search
            // are cleared.
            resultsGrid.DataSource = result ?? new List<RncResponse>();
            if (result == null || result.Count == 0)
                new SmallMessageDialogV1("Sin resultado", "No hay resultados que coincidan con la búsqueda.", DialogType.Info).ShowDialog();
            else
                resultsGrid.Focus();

            searchBtn.Enabled = true;
            searching = false;
        }

        private static async Task<List<RncResponse>> SearchByName(string name)
        {
            // A timeout after five seconds surfaces as TaskCanceledException and ends as null.
            using (var httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
            {
                try
                {
                    // The name is escaped into the path; "JUAN PEREZ" becomes "JUAN%20PEREZ".
                    var response = await httpClient.GetAsync($"{CustomLibrary.Properties.Settings.Default.RncServiceUrl}/rnc/api/nombres/{Uri.EscapeDataString(name)}");
                    // Any status other than 200 gives null, which the dialog shows as no results.
                    if (response.StatusCode != HttpStatusCode.OK)
                        return null;

                    var rncApiResponse = System.Text.Json.JsonSerializer.Deserialize<RncApiResponse>(await response.Content.ReadAsStringAsync());
                    return rncApiResponse?.data;
                }
                catch (HttpRequestException)
                {
                    return null;
                }
                catch (TaskCanceledException)
                {
                    return null;
                }
            }
        }

        private void SetRnc()
        {
            // With no current row, or an item of another type, the dialog stays open.
            if (!(resultsGrid.CurrentRow?.DataBoundItem is RncResponse rnc))
                return;

            RNC_Return = rnc.cedulaRNC;
            DialogResult = DialogResult.OK;
        }
    }
}
