// Stand-in for the Word, Excel and PowerPoint interop types (Office can't run here): only the members that 011's
// PdfHelper calls. Opening a document notes its path; exporting it to PDF runs LibreOffice headless.
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat { wdExportFormatPDF }

    public enum WdExportOptimizeFor { wdExportOptimizeForPrint }

    public enum WdExportRange { wdExportAllDocument }

    public enum WdExportItem { wdExportDocumentContent }

    public enum WdExportCreateBookmarks { wdExportCreateWordBookmarks }

    public class ApplicationClass
    {
        private readonly Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document((string)FileName);
        }
    }

    public class Document
    {
        private readonly string path;

        internal Document(string path)
        {
            this.path = LibreOffice.Open(path);
        }

        /// <summary>Writes the whole document as PDF to OutputFileName; the other options are taken as given.</summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps,
            bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts,
            bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            LibreOffice.Convert(path, "pdf", OutputFileName);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF }

    public enum XlFixedFormatQuality { xlQualityStandard }

    public class ApplicationClass
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook(Filename);
        }
    }

    public class Workbook
    {
        private readonly string path;

        internal Workbook(string path)
        {
            this.path = LibreOffice.Open(path);
        }

        /// <summary>Writes the workbook as PDF to Filename; the other options are taken as given.</summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            LibreOffice.Convert(path, "pdf", (string)Filename);
        }

        /// <summary>
        /// SaveChanges true saves the workbook back into its file: Excel recalculates a workbook on opening, so one
        /// that another program wrote counts as changed.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (true.Equals(SaveChanges))
            {
                LibreOffice.Convert(path, Path.GetExtension(path).TrimStart('.').ToLowerInvariant(), path);
            }
        }
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType { ppSaveAsPDF }

    public class ApplicationClass
    {
        private readonly Presentations presentations = new Presentations();

        public Presentations Presentations
        {
            get { return presentations; }
        }

        public void Quit()
        {
        }
    }

    public class Presentations
    {
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            return new Presentation(FileName);
        }
    }

    public class Presentation
    {
        private readonly string path;

        internal Presentation(string path)
        {
            this.path = LibreOffice.Open(path);
        }

        /// <summary>Saves the presentation as PDF to FileName (the only file type used here).</summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            LibreOffice.Convert(path, "pdf", FileName);
        }

        public void Close()
        {
        }
    }
}
