using System.Linq;
using System.Windows.Forms;
using DorneRo.Forms;
using Xunit;
using Settings = CustomLibrary.Properties.Settings;

namespace DorneRo.Tests
{
    public class SettingsFormTests
    {
        [Fact]
        public void TheScreenShowsTheSavedSettingsAndAcceptSavesTheChangedOne()
        {
            string savedHost = Settings.Default.ConnectionHost;
            Settings.Default.ConnectionHost = "caja-01.local";
            SaveAll();
            try
            {
                using (var form = new SettingsForm())
                {
                    form.Show();
                    var host = form.Controls.Find("txtConnectionHost", true).Single();
                    Assert.Equal("caja-01.local", host.Text);

                    host.Text = "127.0.0.1";
                    ((Button)form.Controls.Find("btnAccept", true).Single()).PerformClick();
                    Assert.False(form.Visible);
                }

                Settings.Default.Reload();
                Assert.Equal("127.0.0.1", Settings.Default.ConnectionHost);
            }
            finally
            {
                Settings.Default.ConnectionHost = savedHost;
                SaveAll();
            }
        }

        /// <summary>
        /// Mono's settings provider writes only the values assigned since loading and blanks the
        /// rest, so every value is assigned again before saving.
        /// </summary>
        private static void SaveAll()
        {
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = Settings.Default[property.Name];
            Settings.Default.Save();
        }
    }
}
