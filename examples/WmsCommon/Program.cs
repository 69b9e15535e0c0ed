using System;
using System.Collections;
using System.IO;
using System.Web.UI.WebControls;
using NORVATIA.WMS.Common;
using NORVATIA.WMS.Common.Dictionary;
using NORVATIA.WMS.Common.Web;
using NORVATIA.WMS.DataAccess.BaseData;
using NORVATIA.WMS.Model.BaseData;
using NORVATIA.WMS.Model.Declare;

namespace Examples
{
    /// <summary>
    /// Adds a code type with its codes and a goods type with its properties (once), then reads a code name from the
    /// dictionary cache, binds a drop-down to the codes, builds the read-only goods-property form, takes the next
    /// warehouse-in number (one more on every run) and converts a Word document to PDF.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            const string type = "EX_UNIT";
            using (TCodeTypeDao types = new TCodeTypeDao())
            using (TCodeDao codes = new TCodeDao())
            using (TGPropertyDao properties = new TGPropertyDao())
            {
                if (types.GetObject(type) == null)
                {
                    types.Insert(new TCodeType { CodeTypeId = type, CodeTypeName = "示例单位", CreateDt = DateTime.Now });
                    codes.Insert(new TCode { Codetype = type, CodeId = "007", CodeName = "个", IsActive = 1, SortNo = 1 });
                    codes.Insert(new TCode { Codetype = type, CodeId = "035", CodeName = "千克", IsActive = 1, SortNo = 2 });
                    properties.Insert(new TGProperty { GType = type, ItemC = "品名", ItemE = "G_Name", IsEmpty = 0, SortNo = 1 });
                    properties.Insert(new TGProperty { GType = type, ItemC = "数量", ItemE = "Qty", IsEmpty = 1, SortNo = 2 });
                    properties.Insert(new TGProperty { GType = type, ItemC = "单位", ItemE = "Unit", IsEmpty = 1, SortNo = 3 });
                }
            }

            Console.WriteLine("code 035 of " + type + ": " + DictionaryHelper.GetValue(type, "035"));
            DropDownList unit = new DropDownList();
            DictionaryHelper.BindDropDownList(unit, type, DropDownListTypeEnum.Select);
            foreach (ListItem item in unit.Items)
                Console.WriteLine("  option " + item.Value + " = " + item.Text);

            Console.WriteLine("goods-property form of " + type + ":");
            Console.WriteLine(SplicePage.LoadControlView(type, "I", new { G_Name = "螺丝", Qty = 100, Unit = "个" }));
            Console.WriteLine("warehouse-in number: " + SplicePage.CreateInDepoNo(new TDeclareMaster { Emsno = "EX", EmsName = "WL", IsMark = "Y" }));

            // Word opens a document written as RTF, and so does LibreOffice behind the Office stand-in.
            string doc = Path.GetFullPath("note.doc");
            File.WriteAllText(doc, @"{\rtf1 Hello from PdfHelper}");
            new PdfHelper(Path.GetDirectoryName(doc)).Convert(doc);
            Console.WriteLine("PDF: " + doc + ".pdf, " + new FileInfo(doc + ".pdf").Length + " bytes");
        }
    }
}
