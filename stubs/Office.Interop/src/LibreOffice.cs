// Stand-in for the Office interop assemblies (office.dll and the Word, Excel and PowerPoint interop assemblies;
// Office can't run here): only the members that 011's PdfHelper calls. A document is converted by LibreOffice
// (Debian packages, run headless: soffice --convert-to), so a real file comes out.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue,
        msoFalse
    }

    /// <summary>Runs LibreOffice headless on one document.</summary>
    internal static class LibreOffice
    {
        /// <summary>The path of a document to open; COMException, as Office throws, when there is no such file.</summary>
        internal static string Open(string path)
        {
            if (!File.Exists(path))
            {
                throw new COMException("The file could not be found: " + path);
            }
            return path;
        }

        /// <summary>
        /// Writes the document source in the format (a --convert-to type such as "pdf" or "xlsx") to target; throws
        /// COMException when nothing comes out.
        /// </summary>
        internal static void Convert(string source, string format, string target)
        {
            // Its own folder per run, for the output and a LibreOffice profile that no other run uses at once.
            string work = Path.Combine(Path.GetTempPath(), "office-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("soffice",
                    "-env:UserInstallation=" + new Uri(Path.Combine(work, "profile")).AbsoluteUri
                    + " --headless --convert-to " + format + " --outdir \"" + work + "\" \"" + Path.GetFullPath(source) + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                string error;
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEndAsync();
                    error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
                string produced = Path.Combine(work, Path.GetFileNameWithoutExtension(source) + "." + format);
                if (!File.Exists(produced))
                {
                    throw new COMException("LibreOffice could not convert " + source + ": " + error);
                }
                File.Copy(produced, target, true);
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }
    }
}
