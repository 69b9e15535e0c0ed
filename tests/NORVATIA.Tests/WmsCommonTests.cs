using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.UI.WebControls;
using NORVATIA.WMS.Common;
using NORVATIA.WMS.Common.Dictionary;
using NORVATIA.WMS.Common.Web;
using NORVATIA.WMS.Model.BaseData;
using NORVATIA.WMS.Model.Declare;
using Xunit;
using static NORVATIA.Tests.TestDb;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 011's jobs: code dictionaries and their refresh thread, the goods-property form and the warehouse-in number on
    /// the WMS base data tables (each test under its own code type / goods type, deleted afterwards), drop-downs, and
    /// Office files to PDF through the Office stand-in (LibreOffice).
    /// </summary>
    [Collection("HttpContext")]
    public class WmsCommonTests : IDisposable
    {
        // "zz": the refresh thread loads the test's type last, so it is stopped while it sleeps.
        private readonly string type = "zz" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public WmsCommonTests()
        {
            UseAppConfig();
        }

        /// <summary>
        /// Once Mono's System.Web has read its own settings (SplicePage's HttpUtility does), it serves every setting of
        /// the process from web configuration, which under the test runner is not this App.config: put it back.
        /// </summary>
        private static void UseAppConfig()
        {
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { Activator.CreateInstance(client, true) });
        }

        private void AddCode(string id, string name)
        {
            Sql("INSERT INTO T_CODE (Codetype, CodeId, CodeName, IsActive, SortNo) VALUES (@p0, @p1, @p2, 1, @p1)", type, id, name);
        }

        private void AddProperty(string caption, string name, int isEmpty, int sortNo)
        {
            Sql("INSERT INTO T_GPROPERTY (GType, ItemC, ItemE, IsEmpty, SortNo) VALUES (@p0, @p1, @p2, @p3, @p4)", type, caption, name, isEmpty, sortNo);
        }

        public void Dispose()
        {
            UseAppConfig();
            Sql("DELETE FROM T_CODE WHERE Codetype = @p0", type);
            Sql("DELETE FROM T_CODE_TYPE WHERE CodeTypeId = @p0", type);
            Sql("DELETE FROM T_GPROPERTY WHERE GType = @p0", type);
            Sql("DELETE FROM T_Sequences WHERE SequenceName = @p0", type + "-WL");
        }

        private static string[] Items(DropDownList ddl)
        {
            return ddl.Items.Cast<ListItem>().Select(i => i.Value + "=" + i.Text).ToArray();
        }

        private static int Count(string text, string part)
        {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void DictionaryServesCodesFromTheCacheUntilReloaded()
        {
            AddCode("1", "甲");
            AddCode("2", "乙");
            Assert.Equal("乙", DictionaryHelper.GetValue(type, "2"));
            Assert.Equal("9", DictionaryHelper.GetValue(type, "9"));
            AddCode("3", "丙");
            Assert.Equal("3", DictionaryHelper.GetValue(type, "3"));
            DropDownList ddl = new DropDownList();
            DictionaryHelper.BindDropDownList(ddl, type, DropDownListTypeEnum.Select);
            Assert.Equal(new[] { "=--请选择--", "1=甲", "2=乙" }, Items(ddl));

            DictionaryCache.ReloadCode(type);
            Assert.Equal("丙", DictionaryHelper.GetValue(type, "3"));
        }

        [Fact]
        public void DictionaryThreadReloadsEveryCodeTypeAndStartsAgainAfterStop()
        {
            Sql("INSERT INTO T_CODE_TYPE (CodeTypeId, CodeTypeName) VALUES (@p0, @p0)", type);
            AddCode("1", "甲");
            Assert.Equal(1, DictionaryHelper.GetDictionary(type).Count);
            for (int n = 2; n <= 3; n++)
            {
                AddCode(n.ToString(), "乙");
                DictionaryThread.Start();
                try
                {
                    Until(() => DictionaryHelper.GetDictionary(type).Count == n);
                }
                finally
                {
                    DictionaryThread.Stop();
                }
            }
        }

        [Fact]
        public void SplicePageBuildsTheGoodsPropertyFormTwoFieldsARow()
        {
            AddProperty("品名", "G_Name", 0, 1);
            AddProperty("数量", "Qty", 1, 2);
            AddProperty("备注", "Remark", 1, 3);
            StringBuilder validate = new StringBuilder(), ajax = new StringBuilder();
            string form = SplicePage.LoadControl(type, "I", new { G_Name = "螺丝", Qty = 5 }, ref validate, ref ajax);
            Assert.Equal(2, Count(form, "<tr"));
            Assert.Equal(2, Count(form, "</tr>"));
            Assert.Contains("id=\"txtG_G_Name\" value=\"螺丝\" class=\"textbox\" style", form);
            Assert.Contains("id=\"txtG_Qty\" value=\"5\" class=\"textbox\" disabled=\"disabled\"", form);
            Assert.Contains("备注：</td><td style=\"width: 24%\" colspan=\"3\">", form);
            Assert.Equal(1, Count(form, "color:red"));
            Assert.StartsWith("$(\"#txtG_G_Name\").attr({ \"req_default\": \"不能为空！\" })", validate.ToString());
            Assert.Contains("$(\"#txtG_Qty\").attr({ \"req_default\": \"数字类型！\" }).addClass(\"req_required req_type_number4\");", validate.ToString());
            Assert.EndsWith("turl: location.pathname });", validate.ToString());

            string view = SplicePage.LoadControlView<object>(type, "I", null);
            Assert.Equal(2, Count(view, "<tr"));
            Assert.Equal(2, Count(view, "</tr>"));
            Assert.Equal(3, Count(view, "disabled=\"disabled\""));
            string export = SplicePage.LoadControlView<object>(type, "E", null);
            Assert.Contains("id=\"txtG_Weight_N\"", export);
            Assert.Equal(3, Count(export, "</tr>"));
            Assert.Equal("<th>品名</th><th>数量</th>", SplicePage.SpliceData(type, "I"));
        }

        [Fact]
        public void CreateInDepoNoNumbersMarkYDailyFromTheSequence()
        {
            string day = DateTime.Now.ToString("yyMMdd");
            TDeclareMaster master = new TDeclareMaster { Emsno = type, EmsName = "WL", IsMark = "Y" };
            Assert.Equal(day.Substring(0, 2) + "WLSY-" + day.Substring(2) + "01", SplicePage.CreateInDepoNo(master));
            Assert.Equal(day.Substring(0, 2) + "WLSY-" + day.Substring(2) + "02", SplicePage.CreateInDepoNo(master));
            master.IsMark = "B";
            Assert.Equal(day.Substring(0, 2) + "WLSY-", SplicePage.CreateInDepoNo(master));
            master.IsMark = "N";
            Assert.Equal("", SplicePage.CreateInDepoNo(master));
        }

        [Fact]
        public void DropDownListHelperBindsUnderAnOptionalHeader()
        {
            TCode[] codes = { new TCode { CodeId = "1", CodeName = "一" }, new TCode { CodeId = "2", CodeName = "二" } };
            DropDownList ddl = new DropDownList();
            DropDownListHelper.BindDropDownList(ddl, codes, "CodeId", "CodeName", DropDownListTypeEnum.All);
            Assert.Equal(new[] { "=--全部--", "1=一", "2=二" }, Items(ddl));
            DropDownListHelper.BindDropDownList(ddl, codes, "CodeId", "CodeName");
            Assert.Equal(new[] { "1=一", "2=二" }, Items(ddl));
            Assert.Equal("-1", DropDownListHelper.GetListItem(DropDownListTypeEnum.Select).Value);
            Assert.Null(DropDownListHelper.GetListItem(DropDownListTypeEnum.None));
        }

        private const string Rels = "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"r1\" "
            + "Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/{0}\" Target=\"{1}\"/></Relationships>";

        /// <summary>A minimal Office Open XML package of the kind: its main part, then other parts, each a name and its XML.</summary>
        private static string Ooxml(string path, string kind, params string[] partsAndXml)
        {
            string[] all = partsAndXml.Concat(new[]
            {
                "_rels/.rels", string.Format(Rels, "officeDocument", partsAndXml[0]),
                "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" "
                    + "ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Override PartName=\"/" + partsAndXml[0]
                    + "\" ContentType=\"application/vnd.openxmlformats-officedocument." + kind + ".main+xml\"/></Types>"
            }).ToArray();
            using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                for (int i = 0; i < all.Length; i += 2)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(all[i]).Open()))
                        w.Write(all[i + 1]);
                }
            }
            return path;
        }

        [Fact]
        public void PdfHelperConvertsWordExcelAndPowerPointFilesToPdf()
        {
            const string ns = " xmlns=\"http://schemas.openxmlformats.org/{0}/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";
            string dir = Path.Combine(Path.GetTempPath(), "pdf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string docx = Ooxml(Path.Combine(dir, "A.DOCX"), "wordprocessingml.document",
                    "word/document.xml", "<document" + string.Format(ns, "wordprocessingml") + "><body><p><r><t>Hello</t></r></p></body></document>");
                string xlsx = Ooxml(Path.Combine(dir, "b.xlsx"), "spreadsheetml.sheet",
                    "xl/workbook.xml", "<workbook" + string.Format(ns, "spreadsheetml") + "><sheets><sheet name=\"S\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>",
                    "xl/_rels/workbook.xml.rels", string.Format(Rels, "worksheet", "sheet1.xml"),
                    "xl/sheet1.xml", "<worksheet" + string.Format(ns, "spreadsheetml") + "><sheetData><row r=\"1\"><c r=\"A1\"><v>1</v></c></row></sheetData></worksheet>");
                string pptx = Ooxml(Path.Combine(dir, "c.pptx"), "presentationml.presentation",
                    "ppt/presentation.xml", "<presentation" + string.Format(ns, "presentationml") + "><sldIdLst><sldId id=\"256\" r:id=\"r1\"/></sldIdLst><sldSz cx=\"9144000\" cy=\"6858000\"/></presentation>",
                    "ppt/_rels/presentation.xml.rels", string.Format(Rels, "slide", "slide1.xml"),
                    "ppt/slide1.xml", "<sld" + string.Format(ns, "presentationml") + "><cSld><spTree/></cSld></sld>");
                byte[] workbook = File.ReadAllBytes(xlsx);

                new PdfHelper(dir).Convert(Path.Combine(dir, "README"), docx, xlsx, pptx);
                foreach (string file in new[] { docx, xlsx, pptx })
                    Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(file + ".pdf"), 0, 4));
                Assert.Equal(workbook, File.ReadAllBytes(xlsx));
                Assert.False(new PdfHelper(dir).ExcelConvertToPDF(Path.Combine(dir, "none.xlsx"), Path.Combine(dir, "none.pdf")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
