using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GoogleAdsenseChecker.Properties;
using Microsoft.Win32;
using Xunit;

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// The Settings, licence and About dialogs, and the startup entry the Settings dialog shows.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Single() fails the test when the name matches no control or more than one, and the
        /// search reaches nested containers.
        /// </summary>
        private static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void SettingsDialogRefusesEveryLicenceCodeAndStoresNothing()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                // Starts with no stored code, so the final check shows that neither refused save
                // stored one.
                Settings.Default.LicenseCode = "";
                using (frmSettings form = new frmSettings())
                {
                    form.Show();
                    control<TextBox>(form, "txtUsername").Text = "other@example.com";
                    control<TextBox>(form, "txtRegistrationCode").Text = "ABCD-1234";
                    control<Button>(form, "btnSave").PerformClick();
                    // The padded, capitalised trial word still gets the evaluation message, so the
                    // check ignores case and surrounding spaces.
                    control<TextBox>(form, "txtRegistrationCode").Text = " Trial ";
                    control<Button>(form, "btnSave").PerformClick();

                    Assert.Equal(new[] { "The license code you entered is invalid", "Your evaluation period has expired." }, Ui.Messages);
                    Assert.Equal("", Settings.Default.LicenseCode);
                    // The typed username is not kept either; a refused save leaves every setting
                    // as it was.
                    Assert.Equal(StandIn.Email, Settings.Default.Username);
                }
            });
        }

        [Fact]
        public void LicenceDialogOffersTheTrialAndRefusesEveryCode()
        {
            Ui.Run(() =>
            {
                Settings.Default.LicenseCode = "";
                using (frmLicense form = new frmLicense())
                {
                    form.Show();
                    TextBox code = control<TextBox>(form, "txtLicenseCode");
                    Assert.Equal(Resources.DefaultRegistrationCode, code.Text);
                    // Trial word, blank and code, in that order; each gives its own message,
                    // matched in order below.
                    foreach (string text in new[] { "trial", " ", "ABCD-1234" })
                    {
                        code.Text = text;
                        control<Button>(form, "btnOK").PerformClick();
                    }

                    Assert.Equal(new[] { "Your evaluation period has expired.", "Please enter a valid license code", "The license code you entered is invalid" }, Ui.Messages);
                    Assert.Equal("", Settings.Default.LicenseCode);
                    // A refused code never closes the dialog with OK.
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            });
        }

        [Fact]
        public void AboutMenuShowsTheProductAndItsVersion()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                frmMain form = new frmMain();
                form.Show();
                Ui.Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "About|GoogleAdsenseChecker|Version 1.0.0.0" }, Ui.Messages);
                // Lets the startup refresh finish before the form is disposed.
                Ui.WaitFor(() => Ui.Field<Button>(form, "btnGenerate").Enabled && Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelStatus").Text.StartsWith("Last "));
                MainFormTests.Close(form);
            });
        }

        [Fact]
        public void RunAtStartupWritesTheHiddenStartEntryAndRemovesIt()
        {
            Ui.Run(() =>
            {
                StandIn.PointProgramAtIt();
                // Makes sure the Run key exists before the program writes to it.
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
                string executable = typeof(frmMain).Assembly.Location;

                Utilities.SetApplicationStarup(true);
                Assert.True(Utilities.IsStartupSet());
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                {
                    // The entry is the assembly path followed by " -hide".
                    Assert.Equal(executable + " -hide", run.GetValue("GoogleAdsenseChecker"));
                }
                using (frmSettings form = new frmSettings())
                {
                    form.Show();
                    Assert.True(control<CheckBox>(form, "cbRunAtStarup").Checked);
                }

                // Removing the entry again leaves the registry as the other tests expect it.
                Utilities.SetApplicationStarup(false);
                Assert.False(Utilities.IsStartupSet());
            });
        }
    }
}
