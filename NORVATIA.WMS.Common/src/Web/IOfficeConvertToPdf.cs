/*
 * COM-visible conversion contract with a fixed GUID and dispatch IDs 1–3. Each method takes a
 * source and a target path and reports success as a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace NORVATIA.WMS.Common.Web
{
    /// <summary>
    /// Office文档转换Pdf接口
    /// </summary>
    [Guid("21010F24-2B12-415F-A349-3467EFF056FA")]
    public interface IOfficeConvertToPdf
    {
        [DispId(1)]
        bool WordConvertToPDF(string sourcePath, string targetPath);

        [DispId(2)]
        bool ExcelConvertToPDF(string sourcePath, string targetPath);

        [DispId(3)]
        bool PPTConvertToPDF(string sourcePath, string targetPath);
    }
}
