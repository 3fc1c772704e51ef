// Stand-in for the Zuby.ADGV (Advanced DataGridView) library: a plain DataGridView and a search
// tool strip, with the translation loading FrmConsulta calls. Translations are a JSON object of
// key/text pairs; a missing file gives none.
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    internal static class TranslationFile
    {
        public static IDictionary<string, string> Load(string path)
        {
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
        }

        public static void Merge(IDictionary<string, string> target, IDictionary<string, string> source)
        {
            if (source == null)
                return;
            foreach (KeyValuePair<string, string> pair in source)
                target[pair.Key] = pair.Value;
        }
    }

    /// <summary>
    /// Adds no filter or sort drop-downs to the column headers, unlike the library's grid, which
    /// does. Translations merged here are stored but change no text.
    /// </summary>
    public class AdvancedDataGridView : DataGridView
    {
        private static readonly IDictionary<string, string> texts = new Dictionary<string, string>();

        public static IDictionary<string, string> LoadTranslationsFromFile(string path)
        {
            return TranslationFile.Load(path);
        }

        public static void SetTranslations(IDictionary<string, string> translations)
        {
            TranslationFile.Merge(texts, translations);
        }
    }

    /// <summary>
    /// Carries only the search text. The library's arguments also carry the column and the
    /// case-sensitive, whole-word and from-start options.
    /// </summary>
    public class AdvancedDataGridViewSearchToolBarSearchEventArgs : System.EventArgs
    {
        public AdvancedDataGridViewSearchToolBarSearchEventArgs(string valueToSearch)
        {
            ValueToSearch = valueToSearch;
        }

        public string ValueToSearch { get; }
    }

    public delegate void AdvancedDataGridViewSearchToolBarSearchEventHandler(object sender, AdvancedDataGridViewSearchToolBarSearchEventArgs e);

    /// <summary>
    /// A text box and a search button; the button and Enter raise Search with the text.
    /// </summary>
    public class AdvancedDataGridViewSearchToolBar : ToolStrip
    {
        private static readonly IDictionary<string, string> texts = new Dictionary<string, string>();

        private readonly ToolStripTextBox searchTextBox = new ToolStripTextBox { Name = "searchTextBox" };
        private readonly ToolStripButton searchButton = new ToolStripButton { Name = "searchButton", Text = "Buscar" };

        public event AdvancedDataGridViewSearchToolBarSearchEventHandler Search;

        public AdvancedDataGridViewSearchToolBar()
        {
            Items.Add(searchTextBox);
            Items.Add(searchButton);
            searchButton.Click += (s, e) => RaiseSearch();
            searchTextBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    RaiseSearch();
                }
            };
        }

        private void RaiseSearch()
        {
            Search?.Invoke(this, new AdvancedDataGridViewSearchToolBarSearchEventArgs(searchTextBox.Text));
        }

        public static IDictionary<string, string> LoadTranslationsFromFile(string path)
        {
            return TranslationFile.Load(path);
        }

        public static void SetTranslations(IDictionary<string, string> translations)
        {
            TranslationFile.Merge(texts, translations);
        }
    }
}
