/*
 * Starts the WinForms app. It reads a "-hide" switch, carries saved settings over once, and makes
 * sure a license code is stored, asking through frmLicense if not. If the stored code equals the
 * default registration code, a trial license built from embedded resources is checked, and an
 * expired status sends the user back to the license dialog. It then runs frmMain, visible or
 * minimized, and shows any exception in a message box.
 */
using System;
using System.Windows.Forms;

namespace GoogleAdsenseChecker
{
    static class Program
    {
        /// <summary>
        /// Compared with the CryptoLicense status after it is cast to int.
        /// </summary>
        private const int EvaluationExpiredStatus = 26496;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool bHide = false;

            string[] pParameters = Environment.GetCommandLineArgs();
            // The first element is the executable path, which never matches; lowercasing also
            // accepts "-HIDE".
            foreach (string strCommandLine in pParameters)
            {
                string strCmd = strCommandLine.ToLower();
                switch (strCmd)
                {
                    case "-hide":
                        bHide = true;
                        break;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form frm = null;

            try
            {
                // While the flag is set, Upgrade pulls values from earlier settings, and clearing
                // and saving the flag stops this from repeating on later starts.
                if (Properties.Settings.Default.UpgradeSettings)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeSettings = false;
                    Properties.Settings.Default.Save();
                }

                if (string.IsNullOrEmpty(Properties.Settings.Default.LicenseCode))
                {
                    frmLicense frmLic = new frmLicense();
                    // Any result but OK, including closing the dialog, ends the program before the
                    // main form exists.
                    if (frmLic.ShowDialog() != DialogResult.OK)
                    {
                        Application.Exit();
                        return;
                    }
                }

                // Only the default code goes through the trial check; any other stored code goes
                // straight to the main form.
                if (Properties.Settings.Default.LicenseCode.Trim().ToLower() == Properties.Resources.DefaultRegistrationCode)
                {
                    LogicNP.CryptoLicensing.CryptoLicense cl = new LogicNP.CryptoLicensing.CryptoLicense(Properties.Resources.TrialLicenseCode, Properties.Resources.ValidationKey);
                    if ((int)cl.Status == EvaluationExpiredStatus)
                    {
                        MessageBox.Show("Your evaluation period has expired.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        frmLicense frmLic = new frmLicense();
                        // After an OK result, startup goes on to frmMain without checking the
                        // trial again.
                        if (frmLic.ShowDialog() != DialogResult.OK)
                        {
                            Application.Exit();
                            return;
                        }
                    }
                }

                frm = new frmMain();
                if (bHide)
                {
                    // With -hide the form starts minimized and out of the taskbar.
                    frm.WindowState = FormWindowState.Minimized;
                    frm.ShowInTaskbar = false;
                    frm.Hide();
                }
                else
                {
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = true;
                }

                Application.Run(frm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
