namespace Elvilix.PaymentProcessing.MyTools
{
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System;

    public class HtmlToPdfConverter
    {
        /// <summary>
        /// the html to pdf converter utility file name.
        /// </summary>
        private const string HtmlToPdfUtil = "wkhtmltopdf.exe";

        /// <summary>
        /// Path of the html file.
        /// </summary>
        /// <value>The HTML file path.</value>
        public string HtmlFilePath { get; set; }

        /// <summary>
        /// Path of the pdf file.
        /// </summary>
        /// <value>The PDF file path.</value>
        public string PdfFilePath { get; set; }

        /// <summary>
        /// Timeout in second.
        /// </summary>
        /// <value>The timeout.</value>
        public int Timeout { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HtmlToPdfConverter" /> class.
        /// </summary>
        /// <param name="htmlFilePath">The HTML file path.</param>
        /// <param name="pdfFilePath">The PDF file path.</param>
        /// <param name="timeout">The timeout.</param>
        public HtmlToPdfConverter(string htmlFilePath, string pdfFilePath, int timeout)
        {
            HtmlFilePath = htmlFilePath;
            PdfFilePath = pdfFilePath;
            Timeout = timeout;
        }

        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <returns></returns>
        public int Convert()
        {
            Process pdfConverterProcess = Process.Start(new ProcessStartInfo()
            {
                FileName = Path.Combine(Tools.RootFolder, HtmlToPdfUtil),
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = string.Format("{0} {1}", QuoteArgument(HtmlFilePath), QuoteArgument(PdfFilePath))
            });

            for (int i = 0; i < Timeout; i++)
            {
                if (pdfConverterProcess.HasExited)
                    break;
                Thread.Sleep(1000);
            }

            if (!pdfConverterProcess.HasExited)
            {
                pdfConverterProcess.Kill();
                throw new Exception(string.Format("Process {0} is aborted due to timeout {1} sec.", pdfConverterProcess.StartInfo.FileName, Timeout.ToString()));
            }

            return pdfConverterProcess.ExitCode;
        }

        /// <summary>
        /// Quotes a single command line argument.
        /// </summary>
        /// <param name="value">The argument value.</param>
        /// <returns>the quoted argument</returns>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "\"\"";

            string escaped = value.Replace("\"", "");
            int trailingBackslashes = 0;
            while (trailingBackslashes < escaped.Length && escaped[escaped.Length - 1 - trailingBackslashes] == '\\')
                trailingBackslashes++;

            return "\"" + escaped + new string('\\', trailingBackslashes) + "\"";
        }
    }
}
