namespace GoogleAdsenseChecker.Reports {
    partial class AdSenseDataReport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripReportButtons = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialogCSV = new System.Windows.Forms.SaveFileDialog();
            this.lvReportData = new GoogleAdsenseChecker.PrintableListView();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chImpressions = new System.Windows.Forms.ColumnHeader();
            this.chClicks = new System.Windows.Forms.ColumnHeader();
            this.chPageCTR = new System.Windows.Forms.ColumnHeader();
            this.chPageECPM = new System.Windows.Forms.ColumnHeader();
            this.chEarnings = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStripReportButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lvReportData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toolStripReportButtons, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 267);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // toolStripReportButtons
            // 
            this.toolStripReportButtons.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripReportButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripReportButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrint,
            this.toolStripButtonExport});
            this.toolStripReportButtons.Location = new System.Drawing.Point(0, 0);
            this.toolStripReportButtons.Name = "toolStripReportButtons";
            this.toolStripReportButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripReportButtons.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStripReportButtons.Size = new System.Drawing.Size(493, 25);
            this.toolStripReportButtons.TabIndex = 2;
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Enabled = false;
            this.toolStripButtonPrint.Image = global::GoogleAdsenseChecker.Properties.Resources.print;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrint.Text = "Print";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExport.Enabled = false;
            this.toolStripButtonExport.Image = global::GoogleAdsenseChecker.Properties.Resources.csv;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExport.Text = "toolStripButtonExport";
            this.toolStripButtonExport.ToolTipText = "Export to CSV file";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // saveFileDialogCSV
            // 
            this.saveFileDialogCSV.DefaultExt = "csv";
            this.saveFileDialogCSV.Filter = "CSV files|*.csv|All files|*.*";
            // 
            // lvReportData
            // 
            this.lvReportData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDate,
            this.chImpressions,
            this.chClicks,
            this.chPageCTR,
            this.chPageECPM,
            this.chEarnings});
            this.lvReportData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReportData.FitToPage = false;
            this.lvReportData.FullRowSelect = true;
            this.lvReportData.GridLines = true;
            this.lvReportData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvReportData.Location = new System.Drawing.Point(3, 28);
            this.lvReportData.Name = "lvReportData";
            this.lvReportData.Size = new System.Drawing.Size(487, 236);
            this.lvReportData.TabIndex = 1;
            this.lvReportData.Title = "";
            this.lvReportData.UseCompatibleStateImageBehavior = false;
            this.lvReportData.View = System.Windows.Forms.View.Details;
            // 
            // chDate
            // 
            this.chDate.Text = "Date";
            this.chDate.Width = 80;
            // 
            // chImpressions
            // 
            this.chImpressions.Text = "Page Impressions";
            this.chImpressions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chImpressions.Width = 110;
            // 
            // chClicks
            // 
            this.chClicks.Text = "Clicks";
            this.chClicks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chClicks.Width = 80;
            // 
            // chPageCTR
            // 
            this.chPageCTR.Text = "Page CTR";
            this.chPageCTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPageCTR.Width = 100;
            // 
            // chPageECPM
            // 
            this.chPageECPM.Text = "Page eCPM";
            this.chPageECPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chPageECPM.Width = 100;
            // 
            // chEarnings
            // 
            this.chEarnings.Text = "Earnings";
            this.chEarnings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chEarnings.Width = 80;
            // 
            // AdSenseForContentDataReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AdSenseForContentDataReport";
            this.Size = new System.Drawing.Size(493, 267);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStripReportButtons.ResumeLayout(false);
            this.toolStripReportButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PrintableListView lvReportData;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.ColumnHeader chImpressions;
        private System.Windows.Forms.ColumnHeader chClicks;
        private System.Windows.Forms.ColumnHeader chPageCTR;
        private System.Windows.Forms.ColumnHeader chPageECPM;
        private System.Windows.Forms.ColumnHeader chEarnings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStripReportButtons;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSV;
    }
}
