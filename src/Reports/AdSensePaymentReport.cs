/*
 * Shows a payment report as a four-column list of date, description, amount and balance. Fill
 * appends one list line per row of a ReportData payment table, and Clear empties the list, so
 * replacing a report takes Clear and then Fill. InitializeComponent builds the list with its
 * columns in the same order in which Fill adds the subitems.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GoogleAdsenseChecker.Data;

namespace GoogleAdsenseChecker.Reports {
    /// <summary>
    /// Lists the payments of a payment report, one row a payment, in the manner of
    /// AdSenseDataReport.
    /// </summary>
    public class AdSensePaymentReport : UserControl {
        public Color ItemBackColor { get; set; }
        /// <summary>
        /// Colour of the rows at odd table indexes. Both colours are read during Fill, so a change
        /// applies only to rows added afterwards.
        /// </summary>
        public Color AlternatItemBackColor { get; set; }

        public AdSensePaymentReport() {
            InitializeComponent();

            ItemBackColor = Color.White;
            AlternatItemBackColor = Color.Gainsboro;
        }

        /// <summary>
        /// Appends one row per payment in the table's order; rows alternate ItemBackColor and
        /// AlternatItemBackColor. A value that AdSense left unset shows empty.
        /// </summary>
        public void Fill(ReportData.PaymentReportDataTable table) {
            if (table != null) {
                for (int i = 0; i < table.Rows.Count; i++) {
                    ReportData.PaymentReportRow row = table[i];
                    // Dates use the current culture's short date pattern and money uses its
                    // currency format, so an amount of 1234.5 reads $1,234.50 under en-US.
                    ListViewItem item = new ListViewItem(row.IsDateNull() ? "" : row.Date.ToString("d"));
                    item.SubItems.Add(row.IsDescriptionNull() ? "" : row.Description);
                    item.SubItems.Add(row.IsAmountNull() ? "" : row.Amount.ToString("C"));
                    item.SubItems.Add(row.IsAccountBalanceNull() ? "" : row.AccountBalance.ToString("C"));
                    // Parity is counted from the table index and not from the list. Each Fill
                    // therefore starts with ItemBackColor, even when the list already holds rows.
                    item.BackColor = (i % 2 == 0) ? this.ItemBackColor : this.AlternatItemBackColor;
                    lvPayments.Items.Add(item);
                }
            }
        }

        public void Clear() {
            lvPayments.Items.Clear();
        }

        private System.ComponentModel.IContainer components = null;
        private ListView lvPayments;
        private ColumnHeader chDate;
        private ColumnHeader chDescription;
        private ColumnHeader chAmount;
        private ColumnHeader chAccountBalance;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lvPayments = new System.Windows.Forms.ListView();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chAccountBalance = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvPayments
            // 
            this.lvPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDate,
            this.chDescription,
            this.chAmount,
            this.chAccountBalance});
            this.lvPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvPayments.FullRowSelect = true;
            this.lvPayments.GridLines = true;
            this.lvPayments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPayments.Location = new System.Drawing.Point(0, 0);
            this.lvPayments.Name = "lvPayments";
            this.lvPayments.Size = new System.Drawing.Size(493, 267);
            this.lvPayments.TabIndex = 0;
            this.lvPayments.UseCompatibleStateImageBehavior = false;
            this.lvPayments.View = System.Windows.Forms.View.Details;
            // 
            // chDate
            // 
            this.chDate.Text = "Date";
            this.chDate.Width = 80;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 220;
            // 
            // chAmount
            // 
            this.chAmount.Text = "Amount";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 90;
            // 
            // chAccountBalance
            // 
            this.chAccountBalance.Text = "Account Balance";
            this.chAccountBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAccountBalance.Width = 100;
            // 
            // AdSensePaymentReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvPayments);
            this.Name = "AdSensePaymentReport";
            this.Size = new System.Drawing.Size(493, 267);
            this.ResumeLayout(false);
        }
    }
}
