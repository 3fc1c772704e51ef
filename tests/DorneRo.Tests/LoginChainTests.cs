/*
 * Drives the login form through whole chains of windows with Ui.Run, whose callback gets each
 * window on top and returns true to stop. Each callback is a switch whose cases are tried in
 * order. Flags record the steps already done, so a window that shows again moves the chain on
 * instead of repeating a step. Shared state is put back in finally: shifts are closed, the
 * connection port is restored and the inserted company is deleted.
 */
using System.Windows.Forms;
using DorneRo.Forms;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Xunit;

namespace DorneRo.Tests
{
    public class LoginChainTests
    {
        /// <summary>Types the seeded user's name and password and presses Iniciar sesión.</summary>
        static void SignIn(LoginForm login)
        {
            // The controls named lblUserName and lblUserPass are the text boxes for user and
            // password.
            Ui.Find<TextBox>(login, "lblUserName").Text = "ADMIN";
            Ui.Find<TextBox>(login, "lblUserPass").Text = "1234";
            Ui.Click(login, "btnSingIn");
        }

        /// <summary>The cashier can sign in again: the button and the password box are enabled.</summary>
        static bool IsGivenBack(LoginForm login) =>
            Ui.Find<Button>(login, "btnSingIn").Enabled && Ui.Find<TextBox>(login, "lblUserPass").Enabled;

        /// <summary>
        /// With no shift open, the seeded user signs in, accepts the offer to open a shift, opens
        /// it on cashbox 01 with a float, and the chain ends on a shown sale screen, where a
        /// scanned barcode becomes a line of the sale.
        /// </summary>
        [Fact]
        public void TheSeededUserSignsInOpensAShiftAndReachesTheSaleScreenWhereAScanAddsALine()
        {
            // Closes any open shift first, so sign-in finds none and offers to open one, which the
            // YesNoDialogV1 case accepts.
            Session.CloseShifts();
            bool signedIn = false, cashboxTyped = false, accepted = false, reached = false, scanned = false;
            string lastScreen = null;
            try
            {
                Ui.Run(new LoginForm(), top =>
                {
                    // Kept for the failure message: the type and caption of the last window the
                    // chain reached.
                    lastScreen = top.GetType().Name + ": " + top.Text;
                    switch (top)
                    {
                        case LoginForm login when !signedIn:
                            SignIn(login);
                            signedIn = true;
                            break;
                        case YesNoDialogV1 offer:
                            Ui.Click(offer, "btnYes");
                            break;
                        // The first visit to the open-shift form types a float of 500 and opens
                        // the cashbox search. The later case for this form matches only once the
                        // search has set selectedCashbox.
                        case OpenCashboxForm open when !cashboxTyped:
                            Ui.Find<TextBox>(open, "txtCashboxBalancing").Text = "500";
                            cashboxTyped = true;
                            Ui.Click(open, "btnSearchCashbox");
                            break;
                        // Accepts the search only once its grid has rows, so an empty grid is left
                        // alone.
                        case GenericSearchForm search when Ui.Find<DataGridView>(search, "dgvData").Rows.Count > 0:
                            Ui.Click(search, "acceptBtn");
                            break;
                        case OpenCashboxForm open when !accepted && open.selectedCashbox != null:
                            Ui.Click(open, "btnAccept");
                            accepted = true;
                            break;
                        // Matches only after Accept was pressed. Before that, this case does not
                        // apply and the callback returns false.
                        case SmallMessageDialogV1 done when accepted:
                            Ui.Click(done, "btnOk");
                            break;
                        // The first visit to the sale screen scans the barcode by typing it and
                        // pressing Enter. Later visits fall to the next case, which ends the run
                        // once the sale holds one detail and the grid shows one row.
                        case PosFormDemo sale when !scanned:
                            var searchBox = Ui.Find<TextBox>(sale, "searchTxt");
                            searchBox.Text = "7460000000011";
                            Ui.Key(searchBox, Keys.Enter);
                            scanned = true;
                            break;
                        case PosFormDemo sale:
                            reached = BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.Details.Count == 1 && Ui.Find<DataGridView>(sale, "dgvProducts").Rows.Count == 1;
                            return reached;
                    }
                    return false;
                });
            }
            finally
            {
                Session.CloseShifts();
            }

            Assert.True(reached, "last screen: " + lastScreen);
        }

        /// <summary>
        /// A sign-in that cannot reach the database server shows the error and gives the login
        /// screen back, so the cashier can try again.
        /// </summary>
        [Fact]
        public void ASignInThatCannotReachTheServerShowsTheErrorAndGivesTheScreenBack()
        {
            bool signedIn = false, told = false, back = false;
            string port = null;
            try
            {
                Ui.Run(new LoginForm(), top =>
                {
                    switch (top)
                    {
                        case LoginForm login when !signedIn:
                            // Saves the port and sets it to 1, so the sign-in's database
                            // connection fails and an error dialog is shown.
                            port = BusinessLayer.Repositories.POS.AppRepository.settings.Connection.Port;
                            BusinessLayer.Repositories.POS.AppRepository.settings.Connection.Port = "1";
                            SignIn(login);
                            signedIn = true;
                            break;
                        case MessageDialogV2 error:
                            told = true;
                            Ui.Click(error, "btnOk");
                            break;
                        // Reached only after the error was acknowledged. It returns true whatever
                        // IsGivenBack found, and the assert below checks that result.
                        case LoginForm login when told:
                            back = IsGivenBack(login);
                            return true;
                    }
                    return false;
                });
            }
            finally
            {
                // Puts the port back. If the login form never came up, the saved port is null and
                // 5432 is used.
                BusinessLayer.Repositories.POS.AppRepository.settings.Connection.Port = port ?? "5432";
            }

            Assert.True(told, Ui.LastSeen);
            Assert.True(back);
        }

        /// <summary>
        /// With two visible companies the sign-in asks which one; closing that picker without a
        /// choice gives the login screen back.
        /// </summary>
        [Fact]
        public void ClosingTheCompanyPickerGivesTheLoginScreenBack()
        {
            bool signedIn = false, asked = false, back = false;
            // A second visible company with status A makes the sign-in ask which company to use.
            Session.Sql("INSERT INTO sis_companias (cia_codigo, cia_nombre, cia_status, cia_rdatos, cia_visible) VALUES ('T002', 'SEGUNDA DEMO', 'A', 'T002', 'S')");
            try
            {
                Ui.Run(new LoginForm(), top =>
                {
                    switch (top)
                    {
                        case LoginForm login when !signedIn:
                            SignIn(login);
                            signedIn = true;
                            break;
                        case CompanyForm picker:
                            asked = true;
                            picker.Close();
                            break;
                        // Returns back, so the run keeps going while the login screen has not
                        // re-enabled its controls.
                        case LoginForm login when asked:
                            back = IsGivenBack(login);
                            return back;
                    }
                    return false;
                }, 20);
            }
            finally
            {
                Session.Sql("DELETE FROM sis_companias WHERE cia_codigo = 'T002'");
            }

            Assert.True(asked, Ui.LastSeen);
            Assert.True(back);
        }

        /// <summary>
        /// Opening a shift on a cashbox that already has one is refused with the reason, and the
        /// cashier can press Accept again.
        /// </summary>
        [Fact]
        public void OpeningASecondShiftOnACashboxSaysWhy_AndAcceptWorksAgain()
        {
            Session.CloseShifts();
            Session.LogIn();
            int refusals = 0;
            try
            {
                // Opens a shift on cashbox 01 directly through the repository, so the form's
                // attempts on that cashbox find one already active.
                var opened = System.Threading.Tasks.Task.Run(() => BusinessLayer.Repositories.POS.CashboxBalancingRepository.OpenCashboxBalancing(
                    new Entities.POS.CashboxBalancing("01", "01", "CAJERO", System.DateTime.Today, 500m, "PC1", "tester", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "01"))).Result;
                Assert.False(opened.Error, opened.ResponseError?.Message);

                Ui.ShowDialog(new OpenCashboxForm { cashierCode = "01" }, top =>
                {
                    switch (top)
                    {
                        case OpenCashboxForm open when open.selectedCashbox == null:
                            Ui.Find<TextBox>(open, "txtCashboxBalancing").Text = "500";
                            Ui.Click(open, "btnSearchCashbox");
                            break;
                        case GenericSearchForm search when Ui.Find<DataGridView>(search, "dgvData").Rows.Count > 0:
                            Ui.Click(search, "acceptBtn");
                            break;
                        // Counts only refusals whose text mentions an active shift. This case
                        // comes before the Accept case, so each refusal is dismissed before Accept
                        // is pressed again.
                        case SmallMessageDialogV1 refusal when Ui.LastSeen.Contains("turno activo"):
                            refusals++;
                            Ui.Click(refusal, "btnOk");
                            break;
                        // Accept is pressed until two refusals have been seen; the next visit
                        // closes the form.
                        case OpenCashboxForm open when refusals < 2:
                            Ui.Click(open, "btnAccept");
                            break;
                        case OpenCashboxForm open:
                            open.Close();
                            return true;
                    }
                    return false;
                }, 20);
            }
            finally
            {
                Session.CloseShifts();
            }

            // Exactly two refusals, one per press of Accept, show that Accept still works after
            // the first refusal.
            Assert.True(2 == refusals, Ui.LastSeen);
        }
    }
}
