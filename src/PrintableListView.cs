using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GoogleAdsenseChecker
{
    /// <summary>
    /// A ListView that prints itself as it stands: the title, the column headers and every row
    /// with its colours and font, over as many pages as it takes. With FitToPage the columns are
    /// scaled to the width of the page.
    /// </summary>
    public class PrintableListView : ListView
    {
        private readonly PrintDocument printDocument = new PrintDocument();
        private int nextItem;

        public PrintableListView()
        {
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        }

        public string Title { get; set; }

        public bool FitToPage { get; set; }

        /// <summary>
        /// Shows the print dialog and prints the list on the printer chosen there.
        /// </summary>
        public void Print()
        {
            using (PrintDialog printDialog = new PrintDialog())
            {
                printDialog.Document = printDocument;
                printDialog.UseEXDialog = true;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            printDocument.DocumentName = string.IsNullOrEmpty(Title) ? Name : Title;
            nextItem = 0;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A printed page is drawn in points, as printer graphics under Mono place text in
            // points whatever the page unit; a preview keeps the page's own unit. The margins
            // and the column widths come in hundredths of an inch.
            float unit = 1f;
            if (!printDocument.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                unit = 0.72f;
            }
            RectangleF bounds = new RectangleF(e.MarginBounds.X * unit, e.MarginBounds.Y * unit, e.MarginBounds.Width * unit, e.MarginBounds.Height * unit);
            float y = bounds.Top;

            // The title heads the first page only.
            if (nextItem == 0 && !string.IsNullOrEmpty(Title))
            {
                using (Font titleFont = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold))
                {
                    e.Graphics.DrawString(Title, titleFont, Brushes.Black, bounds.Left, y);
                    y += titleFont.GetHeight(e.Graphics) * 1.5f;
                }
            }

            int totalWidth = 0;
            foreach (ColumnHeader column in Columns)
            {
                totalWidth += column.Width;
            }
            float scale = FitToPage && totalWidth > 0 ? bounds.Width / totalWidth : unit;

            using (Font headerFont = new Font(Font, FontStyle.Bold))
            {
                float headerHeight = headerFont.GetHeight(e.Graphics) + 4;
                string[] headers = new string[Columns.Count];
                for (int i = 0; i < Columns.Count; i++)
                {
                    headers[i] = Columns[i].Text;
                }
                printRow(e.Graphics, headers, headerFont, Color.LightGray, bounds.Left, y, headerHeight, scale);
                y += headerHeight;
            }

            while (nextItem < Items.Count)
            {
                ListViewItem item = Items[nextItem];
                float rowHeight = item.Font.GetHeight(e.Graphics) + 4;
                if (y + rowHeight > bounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                string[] texts = new string[item.SubItems.Count];
                for (int i = 0; i < texts.Length; i++)
                {
                    texts[i] = item.SubItems[i].Text;
                }
                printRow(e.Graphics, texts, item.Font, item.BackColor, bounds.Left, y, rowHeight, scale);
                y += rowHeight;
                nextItem++;
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// Draws one line of cells, each as wide as its column times the scale and aligned as the
        /// column is.
        /// </summary>
        private void printRow(Graphics graphics, string[] texts, Font font, Color backColor, float x, float y, float height, float scale)
        {
            using (SolidBrush backBrush = new SolidBrush(backColor))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = 0; i < Columns.Count; i++)
                {
                    RectangleF cell = new RectangleF(x, y, Columns[i].Width * scale, height);
                    graphics.FillRectangle(backBrush, cell);
                    graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    if (i < texts.Length)
                    {
                        format.Alignment = Columns[i].TextAlign == HorizontalAlignment.Right ? StringAlignment.Far
                            : Columns[i].TextAlign == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                        graphics.DrawString(texts[i], font, Brushes.Black, cell, format);
                    }
                    x += cell.Width;
                }
            }
        }
    }
}
