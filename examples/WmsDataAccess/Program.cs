/*
 * Works through the base-data DAOs for one code type. It seeds the type and its five codes only
 * when GetObject finds no such type, so reruns keep the same rows. It then pages through the codes
 * two at a time, looks one name up by type and id, and formats the sequence DAO's next value into
 * a document number.
 */
using System;
using System.Collections;
using System.Data;
using NORVATIA.WMS.DataAccess.BaseData;
using NORVATIA.WMS.Model.BaseData;

namespace Examples
{
    /// <summary>
    /// Adds a code type and its codes (once), pages through the codes, reads a code name back, and takes the next
    /// document number of a sequence (one more on every run).
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            const string type = "EX_CURR";
            TCodeTypeDao types = new TCodeTypeDao();
            TCodeDao codes = new TCodeDao();
            if (types.GetObject(type) == null)
            {
                types.Insert(new TCodeType { CodeTypeId = type, CodeTypeName = "示例币制", CreateDt = DateTime.Now });
                string[,] rows = { { "CNY", "人民币" }, { "USD", "美元" }, { "EUR", "欧元" }, { "JPY", "日元" }, { "HKD", "港币" } };
                // SortNo is 1-based: row 0 (CNY) gets 1 and row 4 (HKD) gets 5.
                for (int i = 0; i < rows.GetLength(0); i++)
                    codes.Insert(new TCode { Codetype = type, CodeId = rows[i, 0], CodeName = rows[i, 1], IsActive = 1, SortNo = i + 1 });
                Console.WriteLine("added code type " + type + " with " + rows.GetLength(0) + " codes");
            }

            Hashtable filter = new Hashtable { { "Codetype", type } };
            int total, pageIndex = 0;
            do
            {
                DataTable page = codes.GetListByPager(filter, 2, pageIndex, out total);
                Console.Write("page " + (pageIndex + 1) + ":");
                foreach (DataRow row in page.Rows)
                    Console.Write(" " + row["CodeId"] + "=" + row["CodeName"]);
                Console.WriteLine();
                pageIndex++;
            } while (pageIndex * 2 < total);
            Console.WriteLine("USD is " + codes.GetCodeNameByCodeTypeAndId(new Hashtable { { "Codetype", type }, { "CodeId", "USD" } }));

            Hashtable sequence = new Hashtable { { "SequenceName", "EX001-示例账册" }, { "SequenceNextId", 0 } };
            string next = new TSequencesDao().GetNextValue(sequence);
            // PadLeft only widens values shorter than two characters: "7" becomes "07", while
            // "123" stays as it is.
            Console.WriteLine("next document number: " + DateTime.Now.ToString("yy") + "示例账册SY-" + DateTime.Now.ToString("MMdd") + next.PadLeft(2, '0'));
        }
    }
}
