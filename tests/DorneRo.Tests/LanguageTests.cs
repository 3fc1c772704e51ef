/*
 * Opens the login form and presses its English button, then on the next callback reads three
 * captions and the text of the newest CustomNotification. The thread's culture and UI culture are
 * saved first and restored in finally, so later tests on this thread keep their starting language.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomLibrary.Controls.Notifications;
using DorneRo.Forms;
using Xunit;

namespace DorneRo.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// English on the login screen rebuilds its controls with the captions of the English
        /// resources, and the notice of the change is the English text of the string table.
        /// </summary>
        [Fact]
        public void EnglishOnTheLoginScreenShowsItsCaptionsAndTheNoticeInEnglish()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            bool pressed = false;
            string[] captions = null;
            string notice = null;
            try
            {
                Ui.Run(new LoginForm(), top =>
                {
                    // The first callback only clicks. Captions are read on the next one, after the
                    // form has rebuilt its controls.
                    if (!pressed)
                    {
                        Ui.Click(top, "btnEnglish");
                        pressed = true;
                        return false;
                    }
                    captions = new[] { "lblUser", "lblPassword", "btnSingIn" }.Select(name => Ui.Find<Control>(top, name).Text).ToArray();
                    notice = Application.OpenForms.OfType<CustomNotification>().Last().Controls.OfType<Label>().Single().Text;
                    return true;
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }

            Assert.Equal(new[] { "User", "Password", "Sign in" }, captions);
            Assert.StartsWith("Language changed to\n", notice);
        }
    }
}
