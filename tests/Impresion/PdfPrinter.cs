using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Tests.Impresion
{
    /// <summary>
    /// The CUPS printer PDF that tests/run.sh prepares: the jobs it wrote, and the lines of the next one. The
    /// tests that print are one collection, run one at a time (Mono's printer list is not safe across threads).
    /// </summary>
    internal static class PdfPrinter
    {
        private static readonly string salida = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        /// <summary>
        /// The PDFs written so far. A test that prints starts here: the text documents that earlier tests wrote into
        /// the print folder without imprimir.bat beside them are cleared, since the database server writes no file twice.
        /// </summary>
        public static string[] Jobs()
        {
            if (Directory.Exists("/tmp/rallator"))
                foreach (string txt in Directory.GetFiles("/tmp/rallator", "*.txt"))
                    File.Delete(txt);
            return Directory.Exists(salida) ? Directory.GetFiles(salida, "*.pdf") : new string[0];
        }

        /// <summary>The lines of the PDF that the printer writes for the job sent after `antes` (waiting up to 90 s: a screen may reach its printing only after a service call of its own).</summary>
        public static string[] Impreso(string[] antes)
        {
            for (int i = 0; i < 900; i++)
            {
                string pdf = Directory.Exists(salida) ? Directory.GetFiles(salida, "*.pdf").Except(antes).FirstOrDefault() : null;
                if (pdf != null && Salida("lpstat", "-o PDF").Trim() == "")
                {
                    string texto = Salida("pdftotext", "-layout \"" + pdf + "\" -");
                    File.Delete(pdf);
                    return texto.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l != "").ToArray();
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("La impresora PDF no escribio el documento");
        }

        /// <summary>
        /// The PDF that the printer wrote, after the jobs `antes`, for the text file of this name that imprimir.bat
        /// sent it (CUPS names the job after the file's title, with or without its extension); null if none came.
        /// </summary>
        public static string DelTexto(string archivo, string[] antes)
        {
            string nombre = Path.GetFileNameWithoutExtension(archivo);
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                string pdf = (Directory.Exists(salida) ? Directory.GetFiles(salida, "*.pdf") : new string[0]).Except(antes).FirstOrDefault(f => Path.GetFileName(f).StartsWith(archivo) || Path.GetFileName(f).StartsWith(nombre + "-job_"));
                if (pdf != null)
                    return pdf;
            }
            return null;
        }

        private static string Salida(string programa, string argumentos)
        {
            ProcessStartInfo psi = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string texto = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return texto;
            }
        }
    }
}
