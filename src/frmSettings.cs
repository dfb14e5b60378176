/*
 * Shows and edits the app's stored preferences: AdSense login, automatic refresh, sound alert
 * threshold, notifications, update checks, run at startup and license code. Load copies
 * Settings.Default into the controls, and the two CheckedChanged handlers keep the refresh, sound
 * and threshold controls enabled in step. Save checks the inputs and the license, writes every
 * value back, and saves. If a different valid license code was entered, it restarts the app.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using LogicNP.CryptoLicensing;

using GoogleAdsenseChecker.Properties;

namespace GoogleAdsenseChecker
{
    /// <summary>
    /// The settings form.
    /// </summary>
    public class frmSettings : Form
    {
        /// <summary>
        /// Creates a new 'frmSettings' instance.
        /// </summary>
        public frmSettings()
        {
            // Builds the controls and hooks up the Load, Click, CheckedChanged and LinkClicked
            // handlers, so it must run before any of them can fire.
            InitializeComponent();
        }

        #region Form Events
        /// <summary>
        /// Fills the controls from Settings.Default. Because the CheckedChanged handlers are
        /// already attached, setting Checked here can run them, so the order of the steps below
        /// matters.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            // Check to see if the license is registered.
            if (!string.IsNullOrEmpty(Settings.Default.LicenseCode))
            {
                // The "Buy Now!" link is hidden only when the stored code gives a Valid license
                // that is not an evaluation license. An empty code or any other status leaves it
                // visible.
                CryptoLicense license = new CryptoLicense(Settings.Default.LicenseCode, Resources.ValidationKey);
                if ((license.Status == LicenseStatus.Valid) && !license.IsEvaluationLicense())
                {
                    lnkRegisterNow.Visible = false;
                }
            }

            txtUsername.Text = Settings.Default.Username;
            // The password is kept encrypted in settings and is decrypted only for display.
            // btnSave_Click encrypts it again before storing.
            txtPassword.Text = Utilities.DencryptString(Settings.Default.Password);

            // Sets Checked first, which can run cbRefreshData_CheckedChanged, then gives the
            // interval box the same enabled state.
            numRefreshInterval.Enabled = cbRefreshData.Checked = Settings.Default.AutomaticRefreshEnabled;
            // RefreshInterval is kept in milliseconds and shown in minutes, e.g. 300000 / 60000 =
            // 5. The result must fall in the control's 5–99 range, or setting Value throws.
            numRefreshInterval.Value = Settings.Default.RefreshInterval / 60000;

            cbShowNotifications.Checked = Settings.Default.ShowNotification;
            cbEnableUpdates.Checked = Settings.Default.CheckForUpdates;
            cbShowInfoInStatus.Checked = Settings.Default.ShowInfoInStatusBar;

            txtRegistrationCode.Text = Settings.Default.LicenseCode;

            if (cbRefreshData.Checked)
            {
                txtPlaySoundThreshold.Enabled = cbPlaySound.Checked = Settings.Default.PlaySound;
            }
            else
            {
                cbPlaySound.Enabled = txtPlaySoundThreshold.Enabled = cbPlaySound.Checked = false;
            }
            // Shows the stored threshold with two decimals, e.g. 1.5 becomes "1.50".
            txtPlaySoundThreshold.Text = Settings.Default.PlaySoundThreshold.ToString("0.00");

            try
            {
                // A failure reading the startup setting only warns the user. The form still opens
                // with the checkbox left unchecked, as the designer sets it.
                cbRunAtStarup.Checked = Utilities.IsStartupSet();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}\r\n{1}", "Could not retrieve application startup preference", ex.Message),
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks the inputs in order. The first one that fails shows a message, focuses its
        /// control and returns before anything is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool changed = false;
            // Starts at 0.1, not 0, so the "larger than 0" check passes when the sound alert is
            // off and the text box is never parsed.
            decimal threshold = 0.1M;

            if (txtUsername.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter a valid username", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUsername.Focus();
                return;
            }
            if (txtPassword.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter a password", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Focus();
                return;
            }
            // The threshold is parsed only while the sound alert is checked. A parse failure
            // returns at once, so the 0 that TryParse leaves is never saved.
            if (cbPlaySound.Checked && !decimal.TryParse(txtPlaySoundThreshold.Text.Trim(), out threshold))
            {
                MessageBox.Show("Please enter a valid amount", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPlaySoundThreshold.Focus();
                return;
            }
            if (threshold <= 0)
            {
                MessageBox.Show("Please enter an amount larger than 0", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPlaySoundThreshold.Focus();
                return;
            }
            // A license code is always required. Trial users get past this by entering the default
            // registration code.
            if (txtRegistrationCode.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter a valid license code", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRegistrationCode.Focus();
                return;
            }
            // The default code, compared in lower case, switches to the built-in trial license.
            // Only an expired evaluation blocks saving, and changed stays false, so no restart
            // follows.
            if (txtRegistrationCode.Text.Trim().ToLower() == Resources.DefaultRegistrationCode)
            {
                CryptoLicense license = new CryptoLicense(Resources.TrialLicenseCode, Resources.ValidationKey);
                if (license.Status == LicenseStatus.EvaluationExpired)
                {
                    MessageBox.Show("Your evaluation period has expired.", "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRegistrationCode.Focus();
                    return;
                }
            }
            else
            {
                CryptoLicense license = new CryptoLicense(txtRegistrationCode.Text.Trim(), Resources.ValidationKey);
                if (license.Status != LicenseStatus.Valid)
                {
                    MessageBox.Show("The license code you entered is invalid", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRegistrationCode.Focus();
                    return;
                }
                // A valid code that differs, ignoring case and surrounding spaces, from the one
                // already stored marks the license as changed, which triggers the restart after
                // saving.
                if (txtRegistrationCode.Text.Trim().ToLower() != Settings.Default.LicenseCode.Trim().ToLower())
                {
                    changed = true;
                }
            }

            Settings.Default.Username = txtUsername.Text;
            Settings.Default.Password = Utilities.EncryptString(txtPassword.Text);
            Settings.Default.AutomaticRefreshEnabled = cbRefreshData.Checked;
            // Converts minutes back to milliseconds, e.g. 5 becomes 300000, matching the division
            // in frmSettings_Load.
            Settings.Default.RefreshInterval = (int)numRefreshInterval.Value * 60000;
            Settings.Default.ShowNotification = cbShowNotifications.Checked;
            Settings.Default.CheckForUpdates = cbEnableUpdates.Checked;
            Settings.Default.ShowInfoInStatusBar = cbShowInfoInStatus.Checked;
            Settings.Default.PlaySound = cbPlaySound.Checked;
            // With the sound alert off, the previously stored threshold is kept instead of being
            // overwritten by the 0.1 placeholder.
            if (cbPlaySound.Checked)
            {
                Settings.Default.PlaySoundThreshold = threshold;
            }
            Settings.Default.LicenseCode = txtRegistrationCode.Text.Trim();

            try
            {
                // The startup preference is applied outside Settings, and a failure here only
                // warns. The remaining settings are still saved.
                Utilities.SetApplicationStarup(cbRunAtStarup.Checked);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}\r\n{1}", "Could not set application startup preference", ex.Message),
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Persists all the values assigned above in one call. Until then, they live only in
            // memory.
            Settings.Default.Save();
            
            if (changed)
            {
                MessageBox.Show("The application will now restart.",
                    ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The restart happens only for a changed, valid license code.
                System.Windows.Forms.Application.Restart();
                Close();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbRefreshData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbRefreshData_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment enables or disables the interval, the sound checkbox and the
            // threshold box together with the refresh checkbox.
            numRefreshInterval.Enabled = cbPlaySound.Enabled = txtPlaySoundThreshold.Enabled = cbRefreshData.Checked;
            if (cbRefreshData.Checked)
            {
                // When refresh is turned on, the threshold box starts disabled. From then on,
                // cbPlaySound_CheckedChanged enables it when the sound checkbox is ticked.
                txtPlaySoundThreshold.Enabled = false;
            }
            else
            {
                // When refresh is turned off, unchecking the sound checkbox also stops the alert
                // from being saved as enabled.
                cbPlaySound.Checked = false;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the cbPlaySound control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbPlaySound_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the threshold box usable only while the sound alert is checked.
            txtPlaySoundThreshold.Enabled = cbPlaySound.Checked;
        }

        /// <summary>
        /// Handles the LinkClicked event of the lnkRegisterNow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkRegisterNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the purchase address from resources with the system's default handler. Any
                // exception is shown in a message box instead of escaping the handler.
                Process.Start(Resources.PurchaseURL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Private
        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> managed resources should be disposed otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose, not during
            // finalization, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.gbCredentials = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.txtPlaySoundThreshold = new System.Windows.Forms.TextBox();
            this.cbPlaySound = new System.Windows.Forms.CheckBox();
            this.cbShowInfoInStatus = new System.Windows.Forms.CheckBox();
            this.cbEnableUpdates = new System.Windows.Forms.CheckBox();
            this.cbRunAtStarup = new System.Windows.Forms.CheckBox();
            this.numRefreshInterval = new System.Windows.Forms.NumericUpDown();
            this.cbShowNotifications = new System.Windows.Forms.CheckBox();
            this.cbRefreshData = new System.Windows.Forms.CheckBox();
            this.gbRegistration = new System.Windows.Forms.GroupBox();
            this.lnkRegisterNow = new System.Windows.Forms.LinkLabel();
            this.txtRegistrationCode = new System.Windows.Forms.TextBox();
            this.lblRegistrationCode = new System.Windows.Forms.Label();
            this.gbCredentials.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRefreshInterval)).BeginInit();
            this.gbRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(257, 346);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbCredentials
            // 
            this.gbCredentials.Controls.Add(this.txtPassword);
            this.gbCredentials.Controls.Add(this.lblPassword);
            this.gbCredentials.Controls.Add(this.txtUsername);
            this.gbCredentials.Controls.Add(this.lblUsername);
            this.gbCredentials.Location = new System.Drawing.Point(12, 12);
            this.gbCredentials.Name = "gbCredentials";
            this.gbCredentials.Size = new System.Drawing.Size(319, 89);
            this.gbCredentials.TabIndex = 1;
            this.gbCredentials.TabStop = false;
            this.gbCredentials.Text = "AdSense Login";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(80, 50);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(222, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(16, 53);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(80, 23);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(222, 20);
            this.txtUsername.TabIndex = 0;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(16, 26);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(58, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username:";
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.txtPlaySoundThreshold);
            this.gbGeneral.Controls.Add(this.cbPlaySound);
            this.gbGeneral.Controls.Add(this.cbShowInfoInStatus);
            this.gbGeneral.Controls.Add(this.cbEnableUpdates);
            this.gbGeneral.Controls.Add(this.cbRunAtStarup);
            this.gbGeneral.Controls.Add(this.numRefreshInterval);
            this.gbGeneral.Controls.Add(this.cbShowNotifications);
            this.gbGeneral.Controls.Add(this.cbRefreshData);
            this.gbGeneral.Location = new System.Drawing.Point(12, 108);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(319, 170);
            this.gbGeneral.TabIndex = 2;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // cbShowInfoInStatus
            // 
            this.cbShowInfoInStatus.AutoSize = true;
            this.cbShowInfoInStatus.Location = new System.Drawing.Point(19, 143);
            this.cbShowInfoInStatus.Name = "cbShowInfoInStatus";
            this.cbShowInfoInStatus.Size = new System.Drawing.Size(227, 17);
            this.cbShowInfoInStatus.TabIndex = 5;
            this.cbShowInfoInStatus.Text = "Show seconds to next update in status bar";
            this.cbShowInfoInStatus.UseVisualStyleBackColor = true;
            // 
            // cbEnableUpdates
            // 
            this.cbEnableUpdates.AutoSize = true;
            this.cbEnableUpdates.Location = new System.Drawing.Point(19, 120);
            this.cbEnableUpdates.Name = "cbEnableUpdates";
            this.cbEnableUpdates.Size = new System.Drawing.Size(113, 17);
            this.cbEnableUpdates.TabIndex = 4;
            this.cbEnableUpdates.Text = "Check for updates";
            this.cbEnableUpdates.UseVisualStyleBackColor = true;
            // 
            // cbRunAtStarup
            // 
            this.cbRunAtStarup.AutoSize = true;
            this.cbRunAtStarup.Location = new System.Drawing.Point(19, 96);
            this.cbRunAtStarup.Name = "cbRunAtStarup";
            this.cbRunAtStarup.Size = new System.Drawing.Size(197, 17);
            this.cbRunAtStarup.TabIndex = 3;
            this.cbRunAtStarup.Text = "Run application on Windows startup";
            this.cbRunAtStarup.UseVisualStyleBackColor = true;
            // 
            // numRefreshInterval
            // 
            this.numRefreshInterval.Location = new System.Drawing.Point(197, 24);
            this.numRefreshInterval.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numRefreshInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numRefreshInterval.Name = "numRefreshInterval";
            this.numRefreshInterval.Size = new System.Drawing.Size(35, 20);
            this.numRefreshInterval.TabIndex = 1;
            this.numRefreshInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numRefreshInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cbShowNotifications
            // 
            this.cbShowNotifications.AutoSize = true;
            this.cbShowNotifications.Location = new System.Drawing.Point(19, 73);
            this.cbShowNotifications.Name = "cbShowNotifications";
            this.cbShowNotifications.Size = new System.Drawing.Size(164, 17);
            this.cbShowNotifications.TabIndex = 2;
            this.cbShowNotifications.Text = "Show notifications in task bar";
            this.cbShowNotifications.UseVisualStyleBackColor = true;
            // 
            // cbRefreshData
            // 
            this.cbRefreshData.AutoSize = true;
            this.cbRefreshData.Location = new System.Drawing.Point(19, 27);
            this.cbRefreshData.Name = "cbRefreshData";
            this.cbRefreshData.Size = new System.Drawing.Size(261, 17);
            this.cbRefreshData.TabIndex = 0;
            this.cbRefreshData.Text = "Refresh data automatically every               minutes";
            this.cbRefreshData.UseVisualStyleBackColor = true;
            this.cbRefreshData.CheckedChanged += new System.EventHandler(this.cbRefreshData_CheckedChanged);
            // 
            // gbRegistration
            // 
            this.gbRegistration.Controls.Add(this.lnkRegisterNow);
            this.gbRegistration.Controls.Add(this.txtRegistrationCode);
            this.gbRegistration.Controls.Add(this.lblRegistrationCode);
            this.gbRegistration.Location = new System.Drawing.Point(13, 284);
            this.gbRegistration.Name = "gbRegistration";
            this.gbRegistration.Size = new System.Drawing.Size(319, 56);
            this.gbRegistration.TabIndex = 3;
            this.gbRegistration.TabStop = false;
            this.gbRegistration.Text = "Registration";
            // 
            // lnkRegisterNow
            // 
            this.lnkRegisterNow.AutoSize = true;
            this.lnkRegisterNow.Location = new System.Drawing.Point(249, 0);
            this.lnkRegisterNow.Name = "lnkRegisterNow";
            this.lnkRegisterNow.Size = new System.Drawing.Size(53, 13);
            this.lnkRegisterNow.TabIndex = 1;
            this.lnkRegisterNow.TabStop = true;
            this.lnkRegisterNow.Text = "Buy Now!";
            this.lnkRegisterNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegisterNow_LinkClicked);
            // 
            // txtRegistrationCode
            // 
            this.txtRegistrationCode.Location = new System.Drawing.Point(97, 22);
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new System.Drawing.Size(205, 20);
            this.txtRegistrationCode.TabIndex = 0;
            // 
            // lblRegistrationCode
            // 
            this.lblRegistrationCode.AutoSize = true;
            this.lblRegistrationCode.Location = new System.Drawing.Point(16, 25);
            this.lblRegistrationCode.Name = "lblRegistrationCode";
            this.lblRegistrationCode.Size = new System.Drawing.Size(75, 13);
            this.lblRegistrationCode.TabIndex = 0;
            this.lblRegistrationCode.Text = "License Code:";
            // 
            // cbPlaySound
            // 
            this.cbPlaySound.AutoSize = true;
            this.cbPlaySound.Location = new System.Drawing.Point(19, 50);
            this.cbPlaySound.Name = "cbPlaySound";
            this.cbPlaySound.Size = new System.Drawing.Size(234, 17);
            this.cbPlaySound.TabIndex = 6;
            this.cbPlaySound.Text = "Play sound when my daily income reaches $";
            this.cbPlaySound.UseVisualStyleBackColor = true;
            this.cbPlaySound.CheckedChanged += new System.EventHandler(this.cbPlaySound_CheckedChanged);
            // 
            // txtPlaySoundThreshold
            // 
            this.txtPlaySoundThreshold.Location = new System.Drawing.Point(249, 49);
            this.txtPlaySoundThreshold.Name = "txtPlaySoundThreshold";
            this.txtPlaySoundThreshold.Size = new System.Drawing.Size(58, 20);
            this.txtPlaySoundThreshold.TabIndex = 7;
            this.txtPlaySoundThreshold.Text = "1.00";
            this.txtPlaySoundThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 377);
            this.Controls.Add(this.gbRegistration);
            this.Controls.Add(this.gbGeneral);
            this.Controls.Add(this.gbCredentials);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.gbCredentials.ResumeLayout(false);
            this.gbCredentials.PerformLayout();
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRefreshInterval)).EndInit();
            this.gbRegistration.ResumeLayout(false);
            this.gbRegistration.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Properties
        /// <summary>
        /// The container for the form components and custom controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The button for saving the application preferences.
        /// </summary>
        private Button btnSave;
        /// <summary>
        /// The container for the user Adsense credentials.
        /// </summary>
        private GroupBox gbCredentials;
        /// <summary>
        /// Gets/Sets the input for the Adsense account password.
        /// </summary>
        private TextBox txtPassword;
        /// <summary>
        /// The label for the input for the Adsense account password.
        /// </summary>
        private Label lblPassword;
        /// <summary>
        /// Gets/Sets the input for the Adsense account username.
        /// </summary>
        private TextBox txtUsername;
        /// <summary>
        /// The label for the input for the Adsense account username.
        /// </summary>
        private Label lblUsername;
        /// <summary>
        /// The container for the general application preferences.
        /// </summary>
        private GroupBox gbGeneral;
        /// <summary>
        /// Checkbox for enabling/disabling taskbar notifications.
        /// </summary>
        private CheckBox cbShowNotifications;
        /// <summary>
        /// Input for the delay between data refreshing.
        /// </summary>
        private NumericUpDown numRefreshInterval;
        /// <summary>
        /// Checkbox for enabling/disabling automatic application startup.
        /// </summary>
        private CheckBox cbRunAtStarup;
        /// <summary>
        /// Checkbox for enabling/disabling automatic check for software updates.
        /// </summary>
        private CheckBox cbEnableUpdates;
        /// <summary>
        /// Container for the product registration.
        /// </summary>
        private GroupBox gbRegistration;
        /// <summary>
        /// Label for the product registration input.
        /// </summary>
        private Label lblRegistrationCode;
        /// <summary>
        /// Input for the product registration license code.
        /// </summary>
        private TextBox txtRegistrationCode;
        /// <summary>
        /// Label for the product registration link.
        /// </summary>
        private LinkLabel lnkRegisterNow;
        /// <summary>
        /// Checkbox for enabling/disabling automatic data refresh.
        /// </summary>
        private CheckBox cbRefreshData;
        /// <summary>
        /// Enable/disable showing seconds to next update in status bar.
        /// </summary>
        private CheckBox cbShowInfoInStatus;
        /// <summary>
        /// Checkbox for enabling/disabling sound notifications.
        /// </summary>
        private CheckBox cbPlaySound;
        /// <summary>
        /// Textbox for entering an amount for the sound notification threshold.
        /// </summary>
        private TextBox txtPlaySoundThreshold;
        #endregion
        #endregion
    }
}
