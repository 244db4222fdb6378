/*
 * Prints receipt text. Print first shows a print dialog through PreparePrint, and only if the user
 * confirms does StartPrint store the text in a shared reader and start printing. The page handler
 * draws lines from that reader, so each page continues where the last stopped. PreparePrint must
 * run before StartPrint, because it creates the document that StartPrint sets up.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    class Printer
    {
        private PrintDocument printerDocument;
        private StringReader receiptReader;


        public bool PreparePrint()
        {
            using (PrintDocument pd = printerDocument = new PrintDocument())
            {
                PrintDialog printDlg = new PrintDialog()
                {
                    ShowHelp = true,
                    Document = printerDocument,
                };

                if (printDlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        public bool Print(string data)
        {
            // By default, drawing positions are measured from the page margins.
            return Print(data, true);
        }

        public bool Print(string data, bool originAtMargins)
        {
            if (!PreparePrint())
            {
                // dialog canceled
                return false;
            }

            StartPrint(data, originAtMargins);
            return true;
        }

        private void printerDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float topMargin = 0;
            string line = null;
            Font printFont = new Font("Courier New", 9, FontStyle.Bold);

            // A fixed height of 1180 is divided by the font's line height; for example, a 20-unit
            // line height gives 59 lines per page.
            linesPerPage =  1180 / printFont.GetHeight(ev.Graphics);

            // The count is checked before reading, so a full page never reads, and so drops, a
            // line it cannot draw.
            while (count < linesPerPage && ((line = receiptReader.ReadLine()) != null))
            {
                // Because topMargin stays 0, the first line sits at the drawing origin, which
                // OriginAtMargins decides.
                yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
                ev.Graphics.DrawString(line, printFont, Brushes.Black, 0, yPos, new StringFormat());
                count++;
            }

            // The line is null only once the reader is exhausted; otherwise another page is
            // requested and begins at the next unread line.
            ev.HasMorePages = !(line == null);
        }

        public void StartPrint(string data, bool originAtMargins)
        {
            receiptReader = new StringReader(data);

            printerDocument.PrintPage += new PrintPageEventHandler(printerDocument_PrintPage);
            printerDocument.OriginAtMargins = originAtMargins;
            printerDocument.Print();
        }



    }
}
