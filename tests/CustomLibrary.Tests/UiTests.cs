/*
 * Drives the library's forms on screen: each test builds a form, shows it modally through
 * ShowAndDo and runs its steps on the UI thread once the form is up, so ShowDialog returns only
 * when a step presses a button or closes the form. Dialogs feeds the theory a factory, a button
 * name and the result that button must give. The tests share Application.OpenForms and the static
 * Result<int>._Return, and the assembly attribute turns off parallel test runs for the whole
 * assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomLibrary;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomLibrary.Tests
{
    public class UiTests
    {
        /// <summary>
        /// Shows the form modally and, once it is on screen, runs the action on its UI thread.
        /// </summary>
        private static DialogResult ShowAndDo(Form form, Action<Form> action)
        {
            // BeginInvoke lets Shown return first, so the action runs from the modal loop, where
            // closing the form ends ShowDialog. An action that never closes the form or sets a
            // result leaves the test hanging.
            form.Shown += (s, e) => form.BeginInvoke(new Action(() => action(form)));
            // The form is disposed as soon as ShowDialog returns, so callers get only the result
            // and must not use the form afterwards.
            using (form)
                return form.ShowDialog();
        }

        /// <summary>
        /// Find searches nested containers too. It throws if no control has the name, and the cast
        /// throws if the control is not a Button.
        /// </summary>
        private static void Click(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick();
        }

        /// <summary>
        /// Each row follows the theory's parameter order. The forms are passed as factories so that
        /// each case builds its dialog when the test runs.
        /// </summary>
        public static IEnumerable<object[]> Dialogs()
        {
            yield return new object[] { new Func<Form>(() => new MessageDialogV1("Título", "Mensaje", DialogType.Info)), "btnOk", DialogResult.OK };
            yield return new object[] { new Func<Form>(() => new MessageDialogV2("Título", "Mensaje", DialogType.Alert)), "btnOk", DialogResult.OK };
            yield return new object[] { new Func<Form>(() => new SmallMessageDialogV1("Título", "Mensaje", DialogType.Success)), "btnOk", DialogResult.OK };
            yield return new object[] { new Func<Form>(() => new SmallMessageDialogV2("Título", "Mensaje", DialogType.Info)), "btnOk", DialogResult.OK };
            yield return new object[] { new Func<Form>(() => new YesNoDialogV1("Título", "¿Seguro?", DialogColor.Red, "No", "Sí")), "btnYes", DialogResult.Yes };
            yield return new object[] { new Func<Form>(() => new YesNoDialogV1("Título", "¿Seguro?")), "btnCancel", DialogResult.Cancel };
            yield return new object[] { new Func<Form>(() => new YesNoCancelDialogV1("Título", "¿Guardar?")), "btnNo", DialogResult.No };
            yield return new object[] { new Func<Form>(() => new YesNoCancelDialogV2("Título", "¿Guardar?")), "btnYes", DialogResult.Yes };
        }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void EachDialogGivesBackTheAnswerOfTheButtonPressed(Func<Form> create, string button, DialogResult expected)
        {
            Assert.Equal(expected, ShowAndDo(create(), form => Click(form, button)));
        }

        [Fact]
        public void RequiredFieldCheckFlagsABlankRequiredFieldUntilItIsFilledIn()
        {
            var answers = new List<bool>();
            var form = new BaseForm();
            var panel = new cPanel { Dock = DockStyle.Fill };
            // Only this box has Validated set. The other box stays blank through both checks, and
            // the second answer must still be true.
            var required = new cTextBox { Validated = true };
            var optional = new cTextBox();
            panel.Controls.Add(required);
            panel.Controls.Add(optional);
            form.Controls.Add(panel);

            ShowAndDo(form, f =>
            {
                // The check is called directly with a null event argument. Answer holds its
                // outcome until the next call.
                form.Objects_Validated(form, null);
                answers.Add(form.Answer);
                required.Text = "cajero";
                form.Objects_Validated(form, null);
                answers.Add(form.Answer);
                // Closing here ends ShowDialog. Without it, ShowAndDo would never return.
                form.Close();
            });

            Assert.Equal(new[] { false, true }, answers);
        }

        [Fact]
        public void ProgressOverlayShowsWhileWorkRunsAndClosesAfterwards()
        {
            var openDuringWork = new List<bool>();
            var progress = new ProgressDialogFunTest();

            ShowAndDo(new Form(), owner =>
            {
                progress.Show(owner);
                openDuringWork.Add(Application.OpenForms.OfType<ProgressDialog>().Any());
                progress.Close();
                // The thread sleeps half a second between Close and the second look at OpenForms,
                // and the test then expects no ProgressDialog to remain open.
                System.Threading.Thread.Sleep(500);
                openDuringWork.Add(Application.OpenForms.OfType<ProgressDialog>().Any());
                owner.Close();
            });

            Assert.Equal(new[] { true, false }, openDuringWork);
        }

        [Fact]
        public void SearchFormGivesBackTheKeyOfTheRowPicked()
        {
            var form = new GenericSearchForm(false) { Title = "Consulta de Cajas" };
            form.SetData(new[] { new f<int, string>(1, "CAJA PRINCIPAL"), new f<int, string>(2, "CAJA EXPRESS"), new f<int, string>(3, "CAJA DEVOLUCIONES") }, 2);

            DialogResult result = ShowAndDo(form, f =>
            {
                // The lower-case "express" must match the row "CAJA EXPRESS". Key 2 is that row's
                // key, so the test expects 2 in _Return after acceptBtn.
                f.Controls.Find("txtSearch", true)[0].Text = "express";
                Click(f, "acceptBtn");
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(2, Result<int>._Return);
        }
    }
}
