/*
 * Drives one pass of PrintServiceLORLENEX over queued BarCode rows and checks both outcomes: the
 * job files spooled for the configured printer and the 备注1 flag on each row. Queue inserts a
 * pending 'N' row under the test's random code, with an optional suffix so a second row of the
 * same kind can be told apart. State reads the flags back, and JobsHolding finds spooled files by
 * their content. The constructor creates the spool folder before any pass, and Dispose deletes
 * every row whose code starts with the test code, suffixed rows included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NORVATIA.Framework.DataAccess;
using NORVATIA.Jobs.Print.LORLENEX;
using NORVATIA.Jobs.Services.Dataaccess;
using Printers.Zebra;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>
    /// One pass of the print job as the harness runs it, against dbo.BarCode (through the SQL Server stand-in) and the
    /// stand-in spooler (folder per printer beside the test program). Tests that leave pending rows in dbo.BarCode
    /// share this collection, so a pass never prints another test's rows.
    /// </summary>
    [Collection("LabelQueue")]
    public class LabelQueueTests : IDisposable
    {
        private readonly Database db = DatabaseFactory.CreateInstance("LORLENEX");
        private readonly string code = Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// The folder is fixed from DatabaseKey.Printer at construction; that static is shared, and
        /// one test changes it temporarily.
        /// </summary>
        private readonly string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", DatabaseKey.Printer);

        public LabelQueueTests()
        {
            Directory.CreateDirectory(spool);
        }

        private DbParameter P(string name, object value)
        {
            // null becomes DBNull.Value, so an absent part number is stored as NULL; every value,
            // count included, is bound as DbType.String.
            return db.CreateParameter(name, DbType.String, ParameterDirection.Input, value ?? DBNull.Value);
        }

        private void Queue(string kind, int count, string part = null, string suffix = "")
        {
            db.ExecuteNonQuery(@"INSERT INTO dbo.BarCode (区分编码, 参数代码, 参数名称, 备件号, 项号, 备注1, 备注2, 备注3, 公司编码, 打印数量)
                VALUES (@kind, @code, '品名', @part, '3', 'N', '5', 'SN1', '公司甲', @count)",
                new List<DbParameter> { P("kind", kind), P("code", code + suffix), P("part", part), P("count", count) });
        }

        private string State(string kind, string suffix = "")
        {
            DbCommand cmd = db.GetSqlStringCommand("SELECT 备注1 FROM dbo.BarCode WHERE 参数代码=@code AND 区分编码=@kind");
            db.AddInParameter(cmd, "code", DbType.String, code + suffix);
            db.AddInParameter(cmd, "kind", DbType.String, kind);
            // Every matching flag is joined with commas, so a duplicate row reads "Y,Y" and a
            // missing row reads as an empty string; either fails a single-letter comparison.
            return string.Join(",", db.ExecuteDataSet(cmd).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        private string[] JobsHolding(string graphic)
        {
            // Every job in the folder is read, and only those containing the given text are
            // counted, so jobs left by other tests do not match.
            return Directory.GetFiles(spool).Select(File.ReadAllText).Where(t => t.Contains(graphic)).ToArray();
        }

        private static int LogCount(string result)
        {
            string log = @"Log\RunLog\" + DateTime.Now.ToString("yyyy-MM-dd") + ".RunLog.txt";
            // A missing log counts as zero; the count is taken before and after a pass, so only
            // new matches matter.
            return File.Exists(log) ? Regex.Matches(File.ReadAllText(log), result).Count : 0;
        }

        public void Dispose()
        {
            db.ExecuteNonQuery("DELETE FROM dbo.BarCode WHERE 参数代码 LIKE @code", new List<DbParameter> { P("code", code + "%") });
        }

        [Fact]
        public void PassPrintsEachKindItsCopiesAndMarksTheRows()
        {
            // Expected result: the 库位 row with 2 copies prints two jobs, and 单号 and 备件号 print one
            // each; 其他 is not printed and stays 'N', and the 库位 row with 0 copies also stays 'N'.
            Queue("库位", 2);
            Queue("单号", 1);
            // Only the text before the comma is expected in the graphic, on its own line after
            // 物料号:.
            Queue("备件号", 1, "P" + code + ",X");
            Queue("其他", 1);
            Queue("库位", 0, null, "-0");

            new PrintServiceLORLENEX().ExcuteJobCommand();

            Printer printer = new Printer();
            // Rebuilding the caption graphic from the same text, name and height yields the same
            // hex the pass spooled, so it can be searched for.
            string[] location = JobsHolding(printer.TextToHex("库位:" + code, "ABC", 20));
            Assert.Equal(2, location.Length);
            foreach (string job in location)
            {
                // every stored graphic is recalled under its own name
                foreach (Match m in Regex.Matches(job, @"~DG([^,]+)\.GRF"))
                    Assert.Contains("^XG" + m.Groups[1].Value, job);
                // ^XG recalls the ABC caption graphic at magnification 3 in both directions.
                Assert.Contains("^XGABC,3,3", job);
            }
            Assert.Single(JobsHolding(printer.TextToHex("品名:" + code, "NO", 20)));
            Assert.Single(JobsHolding(printer.TextToHex("物料号:\r\nP" + code, "Model", 20)));
            Assert.Equal("Y", State("库位"));
            Assert.Equal("Y", State("单号"));
            Assert.Equal("Y", State("备件号"));
            Assert.Equal("N", State("其他"));
            Assert.Equal("N", State("库位", "-0"));
        }

        [Fact]
        public void UnknownPrinterMarksNothingAndLogsError()
        {
            Queue("库位", 1);
            // Taken before the pass, so exactly one new error entry is required.
            int errors = LogCount("打印机ERROR");
            string printer = DatabaseKey.Printer;
            // The printer name is switched for this pass only and restored in finally even if the
            // pass throws, since other tests read the same static.
            DatabaseKey.Printer = "No Such Printer";
            try
            {
                new PrintServiceLORLENEX().ExcuteJobCommand();
            }
            finally
            {
                DatabaseKey.Printer = printer;
            }
            // A failed send must leave the row 'N'.
            Assert.Equal("N", State("库位"));
            Assert.Equal(errors + 1, LogCount("打印机ERROR"));
        }

        [Fact]
        public void UpdateDelegateMarksEveryRowOfTheCodeAndCompany()
        {
            Queue("库位", 0);
            Queue("单号", 0);
            // Marks rows by code and company regardless of kind or copy count, so both zero-copy
            // rows become 'Y'.
            new PrintServiceLORLENEX().UpdateDelegate(code, "公司甲");
            Assert.Equal("Y", State("库位"));
            Assert.Equal("Y", State("单号"));
        }

        [Fact]
        public void SendFileToPrinterSpoolsTheFileUnchanged()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "^XA^FO20,20^FD" + code + "^FS^XZ");
            // The file's text is expected in one job unchanged; the code inside its field data
            // makes that job findable.
            Assert.True(RawPrinterHelper.SendFileToPrinter(DatabaseKey.Printer, file));
            Assert.Single(JobsHolding("^FD" + code + "^FS"));
            File.Delete(file);
        }
    }
}
