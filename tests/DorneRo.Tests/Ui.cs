using System;
using System.Linq;
using System.Windows.Forms;
using CustomLibrary.Controls.Notifications;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorneRo.Tests
{
    /// <summary>
    /// Drives the program's screens the way a cashier would: every 100 ms the step gets the form
    /// on top (a dialog the screen opened, or the screen itself) and acts on it, until it says it
    /// is done. After the time limit every open form is closed, so a stuck test fails instead of
    /// hanging.
    /// </summary>
    static class Ui
    {
        /// <summary>The last form a step saw, with its labels: what a failed test was looking at.</summary>
        public static string LastSeen { get; private set; }

        /// <summary>
        /// The form on top, leaving out the notifications that close by themselves and the
        /// progress overlay that runs on a thread of its own.
        /// </summary>
        public static Form Top => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is CustomNotification) && !f.InvokeRequired);

        public static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).FirstOrDefault();

        /// <summary>Presses a key on a control, as the keyboard would.</summary>
        public static void Key(Control control, Keys keys) =>
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { new KeyEventArgs(keys) });

        private static string[] Labels(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => ((c is Label || c is TextBoxBase) && c.Text.Length > 0 ? new[] { c.Text } : new string[0]).Concat(Labels(c))).ToArray();

        /// <summary>
        /// Presses a button. A button made not focusable (focusable = false) ignores PerformClick,
        /// so its click is raised directly, as a mouse click would.
        /// </summary>
        public static void Click(Form form, string name)
        {
            var button = Find<Button>(form, name);
            if (button.CanSelect)
                button.PerformClick();
            else
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        public static DialogResult ShowDialog(Form form, Func<Form, bool> step, int seconds = 30)
        {
            using (form)
            using (var timer = Start(step, seconds))
                return form.ShowDialog();
        }

        public static void Run(Form form, Func<Form, bool> step, int seconds = 60)
        {
            using (var timer = Start(step, seconds, Application.ExitThread))
                Application.Run(form);
            foreach (var open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
        }

        /// <summary>
        /// A step that opens a modal dialog only returns once the dialog is closed, so each step
        /// runs outside the Tick handler, with the timer already running again to answer that
        /// dialog.
        /// </summary>
        private static Timer Start(Func<Form, bool> step, int seconds, Action done = null)
        {
            var timer = new Timer { Interval = 100 };
            var limit = DateTime.Now.AddSeconds(seconds);
            bool finished = false;
            timer.Tick += (s, e) =>
            {
                if (finished)
                    return;
                if (DateTime.Now > limit)
                {
                    finished = true;
                    timer.Stop();
                    foreach (var open in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        open.Close();
                    done?.Invoke();
                    return;
                }
                var top = Top;
                if (top == null || !top.IsHandleCreated)
                    return;
                // While the sale screen shows its spinner (loading the held sale, or a search) a
                // cashier waits; a scan before the held sale is loaded would be dropped with it.
                if (Find<Control>(top, "progressbarProductSearch")?.Visible == true)
                    return;
                LastSeen = top.GetType().Name + " [" + string.Join(" | ", Labels(top)) + "]";
                timer.Stop();
                top.BeginInvoke(new Action(() =>
                {
                    timer.Start();
                    if (!finished && step(top))
                    {
                        finished = true;
                        timer.Stop();
                        done?.Invoke();
                    }
                }));
            };
            timer.Start();
            return timer;
        }
    }
}
