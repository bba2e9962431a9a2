/*
 * Prints or saves as PDF a receipt text that arrives in the request or is fetched from the web
 * service by its keys. Both paths end in the string overload of Impressao. That overload marshals
 * onto the main window's UI thread and shows a modal preview window until the user prints, saves
 * or cancels. The fields receipt, finished and cancelled carry state between the window's event
 * handlers and the loop. They start false for each request because the factory creates a new
 * processor every time. The static MainWindow must be set before any request arrives, or the call
 * fails with ArgumentNullException.
 */
using System.Drawing.Printing;
using System.Text.Json;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.Forms;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Server;
using CardPaymentServiceApp.Service;
using CardPaymentServiceApp.Util;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Font = System.Drawing.Font;
using FontFamily = System.Drawing.FontFamily;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace CardPaymentServiceApp.RequestProcessors;

public class ImpressaoCupomProcessor : RequestProcessorBase, IRequestProcessor
{
    public const string ProcessorId = "ImpressaoCupom";
    private string? receipt;
    private bool finished;
    private bool cancelled;

    public static MainWindow? MainWindow { get; set; }

    public WebSocketResponse ProcessRequest(JsonDocument json)
    {
        // The token is checked before the function name, so a request with no token fails even if
        // its function is unknown.
        ValidateAuthToken(json);
        var function = GetFunction(json);
        if (function == "Impressao")
        {
            return Impressao(json);
        }
        if (function == "Reimpressao")
        {
            return Reimpressao(json);
        }
        throw new FunctionNotFoundException(function);
    }

    private WebSocketResponse Reimpressao(JsonDocument json)
    {
        // All three keys are required; a missing one throws, and the server turns that into an
        // error response.
        int mteSeq = GetMteSeq(json);
        int mteSerie = GetMteSerie(json);
        int rdiSeq = GetRdiSeq(json);
        var recebimentoService = new RecebimentoTefWebService();
        var cupom = recebimentoService.BuscarCupom(mteSerie, mteSeq, rdiSeq);
        // An empty or whitespace result is reported back to the caller only; unlike a missing
        // "cupom", it raises no message box.
        if (string.IsNullOrWhiteSpace(cupom))
        {
            return WebSocketResponse.Error(Resource.ReceiptNotFound);
        }
        return Impressao(cupom);
    }

    private WebSocketResponse Impressao(JsonDocument json)
    {
        var cupom = json.GetStringOrNull("cupom");
        if (string.IsNullOrWhiteSpace(cupom))
        {
            string msg = Resource.ReceiptEmptyOrNotReceived;
            // A warning is shown on the desktop as well as returned, since the operator at the
            // till may not see the caller's error.
            var message = new MainWindowMessage(MainWindow);
            message.Show(Resource.Warning, msg, System.Windows.Forms.MessageBoxIcon.Warning);
            return WebSocketResponse.Error(msg);
        }
        return Impressao(cupom);
    }

    private WebSocketResponse Impressao(string? cupom)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(cupom);
        // The window is reopened until a handler sets finished or the dialog ends with Cancel.
        // Choosing save and then cancelling the file dialog leaves finished false, so the preview
        // is shown again.
        while (!finished && !cancelled)
        {
            try
            {
                receipt = cupom;
                cancelled = false;
                finished = false;
                ArgumentNullException.ThrowIfNull(MainWindow);
                // Invoke runs the delegate on the UI thread and blocks this thread until the
                // dialog closes. The server processes requests one at a time, so every other
                // request waits while the window is open.
                MainWindow.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        // A new PrintDocument uses the system default printer, whose name is shown
                        // in the window.
                        var printJob = new PrintDocument();
                        using var wnd = new PrintReceiptWindow(receipt);
                        UpdateDefaultPrinterName(wnd, printJob);
                        wnd.BtnPrint.Click += (object? sender, EventArgs e) =>
                        {
                            wnd.Hide();
                            StartPrintJob(printJob);
                            finished = true;
                        };
                        wnd.BtnSave.Click += (object? sender, EventArgs e) =>
                        {
                            wnd.Hide();
                            finished = SaveReceiptAsPdf();
                        };
                        // The printer name is refreshed whenever the window regains focus, so a
                        // default printer changed in the system while the window was open is
                        // shown.
                        wnd.Activated += (object? sender, EventArgs e) => UpdateDefaultPrinterName(wnd, printJob);
                        var result = wnd.ShowDialog(MainWindow);
                        if (result == System.Windows.Forms.DialogResult.Cancel)
                        {
                            cancelled = true;
                        }
                    }));
            }
            catch (Exception ex)
            {
                // Any failure, including a missing MainWindow or a printing error, ends the loop
                // and becomes an error response carrying the exception message.
                return WebSocketResponse.Error(string.Format(Resource.ReceiptPrintFailed, ex.Message));
            }
        }
        if (!cancelled)
        {
            return WebSocketResponse.Ok(Resource.ReceiptPrintedOk);
        }
        return WebSocketResponse.Ok(Resource.CancelledOperation);
    }

    private static void UpdateDefaultPrinterName(PrintReceiptWindow wnd, PrintDocument printJob)
    {
        wnd.TxtDefaultPrinter.Text = printJob.PrinterSettings.PrinterName;
    }

    private void StartPrintJob(PrintDocument printJob)
    {
        // Each PrintPage handler draws the whole receipt once, at 20,10 in a 10-point monospace
        // font, on a single page with no pagination.
        printJob.PrintPage += (object? sender, PrintPageEventArgs e) =>
        {
            ArgumentNullException.ThrowIfNull(e.Graphics, "e.Graphics");
            using var font = new Font(FontFamily.GenericMonospace, 10);
            e.Graphics.DrawString(receipt!, font, System.Drawing.Brushes.Black, 20, 10);
        };
        printJob.Print();
    }

    private bool SaveReceiptAsPdf()
    {
        ArgumentNullException.ThrowIfNull(receipt);

        using var dlg = new SaveFileDialog
        {
            Title = Resource.SaveReceiptPdf,
            DefaultExt = ".pdf"
        };

        // If the file dialog is not confirmed, false is returned, which keeps the preview loop
        // running.
        if (dlg.ShowDialog(MainWindow) != System.Windows.Forms.DialogResult.OK)
        {
            return false;
        }

        using var doc = new PdfDocument();
        doc.Info.Title = Resource.ReceiptTef;

        var page = doc.AddPage();
        var xgfx = XGraphics.FromPdfPage(page);
        // This global setting lets PDFsharp resolve the "Courier" font from the installed Windows
        // fonts.
        PdfSharp.Fonts.GlobalFontSettings.UseWindowsFontsUnderWindows = true;
        var font = new XFont("Courier", 10);

        double x = 20;
        double y = 10;
        double marginTop = y;
        // Line spacing is the font height plus 2 points. For example, a height of 11 gives 13, so
        // lines start at y = 10, 23, 36 and so on.
        double lineHeight = font.GetHeight() + 2;

        foreach (string line in receipt.Split('\n'))
        {
            // The layout box is the page size minus 80 points (four times the 20-point left
            // margin). Each line is drawn from its top-left corner, so only the y offset moves it
            // down.
            xgfx.DrawString(line, font, XBrushes.Black,
                new XRect(x, y, page.Width.Point - (x * 4), page.Height.Point - (x * 4)),
                XStringFormats.TopLeft);
            y += lineHeight;

            // A new page starts once the next line would end within 40 points of the bottom. On an
            // 842-point-high page with a 13-point step, that happens when y goes past 789, and y
            // then restarts at the top margin of 10.
            if (y + lineHeight > page.Height.Point - 40)
            {
                page = doc.AddPage();
                xgfx = XGraphics.FromPdfPage(page);
                y = marginTop;
            }
        }

        doc.Save(dlg.FileName);
        return true;
    }
}
