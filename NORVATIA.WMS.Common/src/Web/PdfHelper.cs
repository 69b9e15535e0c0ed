/*
 * Converts Office documents to PDF by driving Word, Excel or PowerPoint through COM interop.
 * Convert picks the converter from each file's extension and writes the result into SavePath. Each
 * converter starts its own application instance, opens the file, exports it, then closes and quits
 * in finally and forces garbage collection so the COM references are released. Any exception
 * inside a converter's try is swallowed and reported as false. The class is COM-visible through
 * IOfficeConvertToPdf with no automatic class interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.IO;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;

namespace NORVATIA.WMS.Common.Web
{
    /// <summary>
    /// Pdf转换帮助类
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("B02BC204-8CC4-4328-8731-6AB9BCC6E925")]
    public class PdfHelper : IOfficeConvertToPdf
    {
        #region 属性
        /// <summary>
        /// Extension lists are built lazily, in upper case and without the dot. Convert does not
        /// consult them; it matches extensions itself.
        /// </summary>
        private static StringCollection _Excel = null;
        private static StringCollection _Word = null;
        private static StringCollection _Ppt = null;

        /// <summary>
        /// Target folder for Convert. The parameterless constructor leaves it null, and
        /// Path.Combine throws ArgumentNullException on a null path, so it must be set before
        /// Convert is called.
        /// </summary>
        public string SavePath { get; set; }

        /// <summary>
        /// Excel相关格式
        /// </summary>
        public static StringCollection Excel
        {
            get
            {
                if (_Excel == null)
                {
                    InitExcel();
                }

                return _Excel;
            }
        }
        /// <summary>
        /// Word文件格式
        /// </summary>
        public static StringCollection Word
        {
            get
            {
                if (_Word == null)
                {
                    InitWord();
                }

                return _Word;
            }
        }
        /// <summary>
        /// PowerPoint文件格式
        /// </summary>
        public static StringCollection Ppt
        {
            get
            {
                if (_Ppt == null)
                {
                    InitPpt();
                }

                return _Ppt;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PdfHelper()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="savePath">转换后保存的Pdf文件的路径</param>
        public PdfHelper(string savePath)
        {
            this.SavePath = savePath;
        }
        #endregion

        #region Excel、Word、Ppt格式字典的初始化
        /// <summary>
        /// 初始化Excel格式字典
        /// </summary>
        private static void InitExcel()
        {
            _Excel = new StringCollection();
            _Excel.Add("XLS");
            _Excel.Add("XLSX");
        }
        /// <summary>
        /// 初始化Word格式字典
        /// </summary>
        private static void InitWord()
        {
            _Word = new StringCollection();
            _Word.Add("DOC");
            _Word.Add("DOCX");
        }
        /// <summary>
        /// 初始化PowerPoint格式字典
        /// </summary>
        private static void InitPpt()
        {
            _Ppt = new StringCollection();
            _Ppt.Add("PPT");
            _Ppt.Add("PPTX");
        }
        #endregion

        /// <summary>
        /// 文件转换(支持OFFICE文档格式转换)
        /// </summary>
        /// <param name="fileName">源文件完全路径</param>
        public void Convert(params string[] fileName)
        {
            foreach (string strFileFullName in fileName)
            {
                // The target keeps the source extension: "C:\in\a.docx" becomes
                // SavePath\a.docx.pdf.
                string targetFile = Path.Combine(this.SavePath, GetFileName(strFileFullName) + ".pdf");

                // Matching is on the lower-cased extension, so "DOCX" also matches. Other
                // extensions, including none, are skipped without notice, and the converters'
                // return values are not checked.
                switch (GetFileExtendName(strFileFullName).ToLower())
                {
                    case "doc":
                    case "docx":
                        WordConvertToPDF(strFileFullName, targetFile);
                        break;
                    case "xls":
                    case "xlsx":
                        ExcelConvertToPDF(strFileFullName, targetFile);
                        break;
                    case "ppt":
                    case "pptx":
                         PPTConvertToPDF(strFileFullName, targetFile);
                         break;
                }
            }
        }

        /// <summary>
        /// Word转换成PDF
        /// </summary>
        /// <param name="sourcePath">源文件路径</param>
        /// <param name="targetPath">目标文件路径</param>
        /// <returns>true = 转换成功, false = 转换失败</returns>
        public bool WordConvertToPDF(string sourcePath, string targetPath)
        {
            bool result = false;
            WdExportFormat exportFormat = WdExportFormat.wdExportFormatPDF;

            object paramMissing = Type.Missing;
            // Word is created outside the try, so a failure to start it propagates to the caller
            // instead of returning false.
            Microsoft.Office.Interop.Word.ApplicationClass wordApplication = new Microsoft.Office.Interop.Word.ApplicationClass();
            Microsoft.Office.Interop.Word.Document wordDocument = null;

            try
            {
                object paramSourceDocPath = sourcePath;

                string paramExportFilePath = targetPath;

                WdExportFormat paramExportFormat = exportFormat;
                bool paramOpenAfterExport = false;
                // The export is tuned for print, covers the whole document, creates bookmarks from
                // Word bookmarks, keeps document properties, IRM and structure tags, bitmaps fonts
                // that cannot be embedded, and does not use ISO 19005-1 (PDF/A).
                WdExportOptimizeFor paramExportOptimizeFor = WdExportOptimizeFor.wdExportOptimizeForPrint;
                WdExportRange paramExportRange = WdExportRange.wdExportAllDocument;
                // Start and end pages are used only when the range is a page span, so the zeros
                // have no effect with wdExportAllDocument.
                int paramStartPage = 0;
                int paramEndPage = 0;
                WdExportItem paramExportItem = WdExportItem.wdExportDocumentContent;
                bool paramIncludeDocProps = true;
                bool paramKeepIRM = true;
                WdExportCreateBookmarks paramCreateBookmarks = WdExportCreateBookmarks.wdExportCreateWordBookmarks;
                bool paramDocStructureTags = true;
                bool paramBitmapMissingFonts = true;
                bool paramUseISO19005_1 = false;

                // Only the path is given; every other open option is left at Word's default
                // through Type.Missing.
                wordDocument = wordApplication.Documents.Open(
                    ref paramSourceDocPath, ref paramMissing, ref paramMissing,
                    ref paramMissing, ref paramMissing, ref paramMissing,
                    ref paramMissing, ref paramMissing, ref paramMissing,
                    ref paramMissing, ref paramMissing, ref paramMissing,
                    ref paramMissing, ref paramMissing, ref paramMissing,
                    ref paramMissing);

                if (wordDocument != null)
                    wordDocument.ExportAsFixedFormat(paramExportFilePath,
                            paramExportFormat, paramOpenAfterExport,
                            paramExportOptimizeFor, paramExportRange, paramStartPage,
                            paramEndPage, paramExportItem, paramIncludeDocProps,
                            paramKeepIRM, paramCreateBookmarks, paramDocStructureTags,
                            paramBitmapMissingFonts, paramUseISO19005_1,
                            ref paramMissing);

                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                // The document is closed before the application quits, and each is nulled so the
                // collections below can reclaim its wrapper.
                if (wordDocument != null)
                {
                    wordDocument.Close(ref paramMissing, ref paramMissing, ref paramMissing);
                    wordDocument = null;
                }
                if (wordApplication != null)
                {
                    wordApplication.Quit(ref paramMissing, ref paramMissing, ref paramMissing);
                    wordApplication = null;
                }
                // Collecting, waiting for finalizers and repeating lets the interop wrappers'
                // finalizers run and then reclaims what they released, so the COM references to
                // the Office process are dropped.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return result;
        }

        /// <summary>
        /// Excel转换成PDF
        /// </summary>
        /// <param name="sourcePath">源文件路径</param>
        /// <param name="targetPath">目标文件路径</param>
        /// <returns>true = 转换成功, false = 转换失败</returns>
        public bool ExcelConvertToPDF(string sourcePath, string targetPath)
        {
            bool result = false;
            var exportFormat = Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF;
            var paramMissing = Type.Missing;
            Microsoft.Office.Interop.Excel.ApplicationClass excelApplication = null;
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = null;

            try
            {
                // Unlike the Word path, Excel is created inside the try, so a failure to start it
                // returns false.
                excelApplication = new Microsoft.Office.Interop.Excel.ApplicationClass();

                var paramExportFilePath = targetPath;
                var paramExportFormat = exportFormat;

                excelWorkBook = excelApplication.Workbooks.Open(sourcePath, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing, paramMissing);

                // The arguments are PDF type, target path, standard quality, IncludeDocProperties
                // true and IgnorePrintAreas false, so defined print areas limit what is exported.
                excelWorkBook.ExportAsFixedFormat(exportFormat, paramExportFilePath, XlFixedFormatQuality.xlQualityStandard, true, false, paramMissing, paramMissing, paramMissing, paramMissing);

                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (excelWorkBook != null)
                {
                    // Close(false) discards any changes without a save prompt.
                    excelWorkBook.Close(false, paramMissing, paramMissing);
                    excelWorkBook = null;
                }
                if (excelApplication != null)
                {
                    excelApplication.Quit();
                    excelApplication = null;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return result;
        }

        /// <summary>
        /// PowerPoint转换成PDF
        /// </summary>
        /// <param name="sourcePath">源文件路径</param>
        /// <param name="targetPath">目标文件路径</param>
        /// <returns>true = 转换成功, false = 转换失败</returns>
        public bool PPTConvertToPDF(string sourcePath, string targetPath)
        {
            bool result;
            const PpSaveAsFileType exportFormat = PpSaveAsFileType.ppSaveAsPDF;
            var paramMissing = Type.Missing;
            Microsoft.Office.Interop.PowerPoint.ApplicationClass pptApplication = null;
            Microsoft.Office.Interop.PowerPoint.Presentation pptPresentation = null;

            try
            {
                pptApplication = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
                // Opens read-only, not as untitled and without a window.
                pptPresentation = pptApplication.Presentations.Open(sourcePath, MsoTriState.msoTrue, MsoTriState.msoFalse, MsoTriState.msoFalse);

                // Saving as ppSaveAsPDF performs the conversion; msoTrue embeds TrueType fonts.
                pptPresentation.SaveAs(targetPath, exportFormat, MsoTriState.msoTrue);

                result = true;
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (pptPresentation != null)
                {
                    pptPresentation.Close();
                    pptPresentation = null;
                }
                if (pptApplication != null)
                {
                    pptApplication.Quit();
                    pptApplication = null;
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return result;
        }

        #region 获取文件名,文件全名,文件扩展名等方法
        /// <summary>
        /// 获取文件名称,不带路径
        /// </summary>
        /// <param name="strFileFullName">完整路径</param>
        /// <returns>不带路径的文件名</returns>
        private static string GetFileName(string strFileFullName)
        {
            // FileInfo.Name is the name with its extension but without the folder, e.g. "a.docx".
            var fileinfo = new FileInfo(strFileFullName);
            return fileinfo.Name;
        }
        /// <summary>
        /// 获取不带.的扩展名
        /// </summary>
        /// <param name="strFileFullName">完整路径</param>
        /// <returns>不带.的扩展名</returns>
        private static string GetFileExtendName(string strFileFullName)
        {
            var fileinfo = new FileInfo(strFileFullName);
            // TrimStart drops the leading dot; a file with no extension gives "".
            return fileinfo.Extension.TrimStart('.');
        }

        #endregion
    }
}
