/*
 * Takes a licence code and checks it with CryptoLicense. Only when the code passes is it saved to
 * the user settings, and then the dialog closes with OK. The box opens filled with the default
 * registration code. Entering that code checks the bundled trial licence for expiry instead of
 * checking the code itself. Cancel closes without saving, because btnCancel carries
 * DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

using LogicNP.CryptoLicensing;

using GoogleAdsenseChecker.Properties;

namespace GoogleAdsenseChecker
{
    /// <summary>
    /// The licence dialog: takes a licence code, or the trial code it starts with, and stores it
    /// once the licence accepts it.
    /// </summary>
    public class frmLicense : Form
    {
        public frmLicense()
        {
            InitializeComponent();
            txtLicenseCode.Text = Resources.DefaultRegistrationCode;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Blanks around the code are trimmed, so an all-blank entry counts as empty and the
            // stored code has no surrounding spaces.
            string code = txtLicenseCode.Text.Trim();
            if (code == string.Empty)
            {
                MessageBox.Show("Please enter a valid license code", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLicenseCode.Focus();
                return;
            }
            // As in the Settings dialog, the trial code is checked against the bundled trial
            // licence, and any other code must be a valid licence.
            if (code.ToLower() == Resources.DefaultRegistrationCode)
            {
                // Only EvaluationExpired stops the trial code here. Any other status of the
                // bundled trial licence lets the code be saved.
                CryptoLicense license = new CryptoLicense(Resources.TrialLicenseCode, Resources.ValidationKey);
                if (license.Status == LicenseStatus.EvaluationExpired)
                {
                    MessageBox.Show("Your evaluation period has expired.", "License Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLicenseCode.Focus();
                    return;
                }
            }
            else
            {
                CryptoLicense license = new CryptoLicense(code, Resources.ValidationKey);
                // A typed code must reach exactly Valid. Any other status, such as an expired
                // evaluation, is reported as an invalid code.
                if (license.Status != LicenseStatus.Valid)
                {
                    MessageBox.Show("The license code you entered is invalid", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtLicenseCode.Focus();
                    return;
                }
            }

            // Reached only after a check has passed. What is stored is the entered code after
            // trimming, in the case it was typed, and not the trial licence.
            Settings.Default.LicenseCode = code;
            Settings.Default.Save();
            // Setting DialogResult makes ShowDialog return OK. Cancel or closing the box leaves
            // the stored licence code unchanged.
            DialogResult = DialogResult.OK;
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private Label lblLicenseCode;
        private TextBox txtLicenseCode;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLicenseCode = new System.Windows.Forms.Label();
            this.txtLicenseCode = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseCode
            // 
            this.lblLicenseCode.AutoSize = true;
            this.lblLicenseCode.Location = new System.Drawing.Point(12, 15);
            this.lblLicenseCode.Name = "lblLicenseCode";
            this.lblLicenseCode.Size = new System.Drawing.Size(75, 13);
            this.lblLicenseCode.TabIndex = 0;
            this.lblLicenseCode.Text = "License Code:";
            // 
            // txtLicenseCode
            // 
            this.txtLicenseCode.Location = new System.Drawing.Point(93, 12);
            this.txtLicenseCode.Name = "txtLicenseCode";
            this.txtLicenseCode.Size = new System.Drawing.Size(239, 20);
            this.txtLicenseCode.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(176, 43);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmLicense
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 78);
            this.Controls.Add(this.lblLicenseCode);
            this.Controls.Add(this.txtLicenseCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
