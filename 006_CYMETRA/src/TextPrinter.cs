/*
 * Prints one plain text string through the standard page setup, preview and print dialogs, which
 * all share one PrintDocument. The text is set by SetTExtToPrint, and each print or preview starts
 * by copying it into textRemaining. The PrintPage handler draws what fits inside the margins, cuts
 * that from textRemaining and asks for another page while text is left.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CYMETRA
{
    public class TextPrinter
    {
        private String stringToPrint;
        private String textRemaining;

        private readonly PrintDocument printDocument = new PrintDocument();
        private readonly PageSetupDialog pageSetupDialog = new PageSetupDialog();
        private readonly PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
        private readonly PrintDialog printDialog = new PrintDialog();
        
        public TextPrinter()
        {
            // Refilling textRemaining on every BeginPrint lets a preview and then a print both
            // start from the first page.
            printDocument.BeginPrint += (sender, e) => textRemaining = stringToPrint;
            printDocument.PrintPage += printDocument_PrintPage;
            pageSetupDialog.Document = printDocument;
            printPreviewDialog.Document = printDocument;
            printDialog.Document = printDocument;
            // The print dialog offers no page range, so the whole text is always printed.
            printDialog.AllowSomePages = false;
        }

        public bool PageSetup()
        {
            try
            {
                pageSetupDialog.ShowDialog();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool PrintPreview()
        {
            // With nothing to print, returns false before any dialog opens.
            if(string.IsNullOrEmpty(stringToPrint)) return false;
            
            try
            {
                printPreviewDialog.ShowDialog();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool Print()
        {
            if(string.IsNullOrEmpty(stringToPrint)) return false;

            try
            {
                // Cancelling the dialog still returns true; false comes only from empty text or a
                // caught exception.
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    printDocument.Print();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void SetPageOrientation(ePageOrientation orientation)
        {
            switch (orientation)
            {
                // Any value other than these two leaves the orientation as it was.
                case ePageOrientation.Landscape:
                    printDocument.DefaultPageSettings.Landscape = true;
                    break;
                case ePageOrientation.Portrait:
                    printDocument.DefaultPageSettings.Landscape = false;
                    break;
            }
        }

        public void SetTExtToPrint(string textTpPrint)
        {
            stringToPrint = textTpPrint;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int charactersOnPage;
            int linesPerPage;
            Font printFont = new Font("Courier New", 12, FontStyle.Regular);
            // Measuring and drawing use the same font, rectangle and format, so charactersOnPage
            // is the count that fits in the area being drawn.
            e.Graphics.MeasureString(textRemaining, printFont, e.MarginBounds.Size, StringFormat.GenericTypographic, out charactersOnPage, out linesPerPage);
            e.Graphics.DrawString(textRemaining, printFont, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            // The printed part is removed from a working copy that is refilled from stringToPrint
            // at the start of every print or preview, so the text can be printed again.
            textRemaining = textRemaining.Substring(charactersOnPage);
            e.HasMorePages = (textRemaining.Length > 0);
        }
    }
}
