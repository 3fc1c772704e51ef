/*
 * Checks the settings screen against the stored application settings: a host value is seeded and
 * saved, the form is shown and edited, and after accept both the in-memory settings and the
 * reloaded stored ones must hold the new value. A second test walks the login screen through the
 * supervisor-password dialog to the settings screen using Ui.Run. The host saved before the test
 * is restored in a finally block and written back with SaveAll.
 */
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
            // Seeded and saved, so the form has to read it from the stored settings.
            Settings.Default.ConnectionHost = "caja-01.local";
            SaveAll();
            try
            {
                using (var form = new SettingsForm())
                {
                    // Shown so the controls are created and Visible can be checked after accept.
                    form.Show();
                    var host = form.Controls.Find("txtConnectionHost", true).Single();
                    Assert.Equal("caja-01.local", host.Text);

                    host.Text = "127.0.0.1";
                    ((Button)form.Controls.Find("btnAccept", true).Single()).PerformClick();
                    // Accept is expected to hide the form.
                    Assert.False(form.Visible);
                    Assert.Equal("127.0.0.1", BusinessLayer.Repositories.POS.AppRepository.GetSettings().Connection.Server);
                }

                // Reload rereads the stored settings, proving the value was saved and not just
                // held in memory.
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
        /// The settings button of the login screen asks for a supervisor password before any
        /// company is chosen, and opens the settings screen once it is right.
        /// </summary>
        [Fact]
        public void LoginScreenOpensTheSettingsScreenBehindTheSupervisorPassword()
        {
            // No company is chosen, which is the state the login screen starts in.
            BusinessLayer.Repositories.POS.AppRepository.company = null;
            // Each flag makes its case act once, because the step is called on every tick while
            // that form is on top.
            bool clicked = false, typed = false, opened = false;
            Ui.Run(new LoginForm(), top =>
            {
                switch (top)
                {
                    case LoginForm login when !clicked:
                        clicked = true;
                        Ui.Click(login, "btnSettings");
                        break;
                    case SupervisorAuthorizationForm password when !typed:
                        typed = true;
                        Ui.Find<TextBox>(password, "txtAuthorization").Text = "9999";
                        Ui.Click(password, "btnAuthorization");
                        break;
                    case SettingsForm settings:
                        opened = true;
                        // Closing the settings screen and returning true ends the run.
                        settings.Close();
                        return true;
                }
                return false;
            });

            Assert.True(opened, Ui.LastSeen);
        }

        /// <summary>
        /// Mono's settings provider writes only the values assigned since loading and blanks the
        /// rest, so every value is assigned again before saving.
        /// </summary>
        private static void SaveAll()
        {
            // Assigning each value to itself marks it as set, which the summary above relies on.
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = Settings.Default[property.Name];
            Settings.Default.Save();
        }
    }
}
