/*
 * Exercises the customs-declaration data-access classes against the WMS database, reached through
 * the WMS mapper's connection string. Each test instance draws a random key k and a random numeric
 * user. The key serves as the prefix of every document number and as the account book. The user
 * tags staging rows, created rows and log rows. Every test wraps its body in try/finally, so
 * CleanUp deletes by those two values even after a failed assertion. The helpers build hashtable
 * parameters, run raw SQL, post an inbound declaration to the ledger, read one ledger line and
 * build the staging column map. The tests chain import, check, posting, matching and report calls,
 * then assert on the rows these leave.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.DataAccess;
using NORVATIA.WMS.DataAccess.Declare;
using NORVATIA.WMS.Model.Declare;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>012's Declare DAOs (jobs J4 customs part, J9–J12 of the WMS library) against the SQL Server stand-in.</summary>
    public class WmsDeclareTests
    {
        /// <summary>
        /// One generator serves every instance; each instance draws its user from it once, when its
        /// fields initialize.
        /// </summary>
        private static readonly Random Rnd = new Random();

        /// <summary>A test's key (prefix of its document numbers, its account book) and its numeric user.</summary>
        private readonly string k = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Used as an int where a column is CreateBy and as its string form for UserId and
        /// OperationUser values, which CleanUp also matches as text.
        /// </summary>
        private readonly int user = Rnd.Next(100000000, int.MaxValue);

        /// <summary>
        /// Arguments alternate key and value, so Keys("A", 1, "B", 2) gives {A: 1, B: 2}. An odd
        /// count fails on the last key's missing value, and a repeated key makes Hashtable.Add
        /// throw.
        /// </summary>
        private static Hashtable Keys(params object[] pairs)
        {
            Hashtable table = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2) table.Add(pairs[i], pairs[i + 1]);
            return table;
        }

        /// <summary>
        /// Parameters come as alternating name and value pairs. Fill opens and closes the
        /// connection itself and returns the result set, so a statement without a SELECT yields an
        /// empty table. It uses the DAOs' connection string, so raw SQL and DAO calls see the same
        /// database.
        /// </summary>
        private static DataTable Sql(string text, params object[] pairs)
        {
            using (SqlConnection conn = new SqlConnection(SqlMapperManager.GetMapper(SqlMapManager.WMS_MAP).DataSource.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand(text, conn);
                for (int i = 0; i < pairs.Length; i += 2) cmd.Parameters.AddWithValue((string)pairs[i], pairs[i + 1]);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>Removes every row the test made: documents numbered k..., account book k, staging and log rows of its user.</summary>
        private void CleanUp()
        {
            // Within each pair of tables, details are deleted before their heads. The LIKE
            // CONCAT(@k, '%') pattern catches every suffix the tests append, such as A, B, E, F
            // and R, while account-book, element and form rows equal k itself.
            Sql(@"DELETE FROM T_DECLARE_REGIN_DETAIL WHERE DepoInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_REGIN_MAIN WHERE InDepoNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_STOCK_DETAIL WHERE DepoInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_STOCK_MAIN WHERE InDepoNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_REGOUT_DETAIL WHERE BusinessNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_REGOUT_MAIN WHERE BusinessNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DEPOT_DECLARE_DETAIL WHERE DepoInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DEPOT_DECLARE_MAIN WHERE DepoInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_REGIN_DETAIL WHERE RegInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_REGIN_MAIN WHERE RegInNo LIKE CONCAT(@k, '%');
                  DELETE FROM T_DECLARE_MASTER WHERE Emsno = @k;
                  DELETE FROM T_DECLARE_HSCODE WHERE EmsNo = @k;
                  DELETE FROM wlxt_form_list WHERE pre_entry_id = @k;
                  DELETE FROM wlxt_form_head WHERE pre_entry_id = @k;
                  DELETE FROM T_DECLARE_TEMP WHERE CreateBy = @u;
                  DELETE FROM T_LOG_SQL WHERE OperationUser = @u",
                "@k", k, "@u", user.ToString());
        }

        /// <summary>A bonded inbound declaration k+suffix of account book k on date, lines (item no., quantity), posted to the ledger.</summary>
        private string PostedInbound(string suffix, DateTime date, params object[] lines)
        {
            // The head goes in before its lines, and lines arrive as item and quantity pairs.
            // PostedInbound("B", d, "1", 10m, "2", 8m) therefore inserts two lines, of 10 and 8.
            string no = k + suffix;
            new TDeclareRegInMainDao().Insert(new TDeclareRegInMain { InDepoNo = no, EmsNo = k, RegisterDate = date, CustCode = "C1", CustName = "客户" });
            TDeclareRegInDetailDao details = new TDeclareRegInDetailDao();
            for (int i = 0; i < lines.Length; i += 2)
            {
                decimal qty = Convert.ToDecimal(lines[i + 1]);
                // Each line's net weight is half its quantity and its total price is 3 times it,
                // so 10 gives weight 5 and total 30. The ledger test later reads weight 2 and
                // amounts 36 and 12 from these rules.
                Assert.True(details.Insert(new TDeclareRegInDetail { DepoInNo = no, GNo = (string)lines[i], GName = "电容" + lines[i], HsCode = "8532", Number = qty, WeightN = qty / 2, Price = 3m, TotalPrice = 3m * qty }) > 0);
            }
            // Posting to the ledger happens only here. The head's own number and the user go in as
            // keys, and the user again as the operator.
            new TDeclareRegInMainDao().UpdateDeclareRegInStock(Keys("InDepoNo", no, "UserId", user.ToString()), user.ToString());
            return no;
        }

        private static TDeclareStockDetail Line(string depoInNo, string gNo)
        {
            // Finds the ledger's stock line by declaration number and item. Tests read LeftNumber
            // from it to see what outbound postings and recounts left.
            return new TDeclareStockDetailDao().Check_Query_d(Keys("DepoInNo", depoInNo, "GNo", gNo));
        }

        /// <summary>
        /// Maps each field to itself in T_DECLARE_TEMP, so the bulk copy's source columns must
        /// carry the staging column names. Inbound, outbound and element imports in these tests all
        /// stage into that one table.
        /// </summary>
        private static DataTable MapTable(params string[] fields)
        {
            DataTable map = new DataTable();
            foreach (string c in new[] { "TableName", "TempField", "MapField" }) map.Columns.Add(c);
            foreach (string f in fields) map.Rows.Add("T_DECLARE_TEMP", f, f);
            return map;
        }

        [Fact]
        public void BondedInboundImportIsCheckedTransferredAndPostedToTheLedger()
        {
            try
            {
                TDeclareRegInMainDao dao = new TDeclareRegInMainDao();
                DataTable rows = new DataTable();
                foreach (string c in new[] { "InDepoNo", "EmsNo", "GNo", "GName" }) rows.Columns.Add(c);
                rows.Columns.Add("Number", typeof(decimal));
                rows.Columns.Add("CreateBy", typeof(int));
                // The second line's zero quantity makes the first check fail with "0". The check
                // then leaves one error row whose message contains 数量, and it creates no head.
                rows.Rows.Add(k + "A", k, "1", "电阻", 10m, user);
                rows.Rows.Add(k + "A", k, "2", "电感", 0m, user);
                DataTable map = MapTable("InDepoNo", "EmsNo", "GNo", "GName", "Number", "CreateBy");
                Hashtable byUser = Keys("CreateBy", user);

                // Clears this user's staged rows so the import starts from none.
                dao.DeleteDeclareReginTemTable(byUser);
                Assert.True(dao.ImportSqlBulkCopy(rows, map));
                Assert.Equal("0", dao.DeclareRegInTransDataCheck(byUser));
                DataTable errors = dao.GetDeclareTempTableError(byUser);
                Assert.Contains("数量", Assert.Single(errors.Rows.Cast<DataRow>())["ErrorMsg"].ToString());
                Assert.Null(dao.GetTDeclareRegInMainById(k + "A"));

                // With the quantity fixed, the delete reports both earlier staged rows. The
                // re-import passes, and the head totals 10 + 5 = 15 with DeclareFlag 0, meaning
                // not yet posted.
                rows.Rows[1]["Number"] = 5m;
                Assert.Equal(2, dao.DeleteDeclareReginTemTable(byUser));
                Assert.True(dao.ImportSqlBulkCopy(rows, map));
                Assert.Equal("1", dao.DeclareRegInTransDataCheck(byUser));
                Assert.Equal(0, dao.GetDeclareTempTableError(byUser).Rows.Count);
                TDeclareRegInMain head = dao.GetTDeclareRegInMainById(k + "A");
                Assert.Equal(15m, head.TotalQty);
                Assert.Equal(0, head.DeclareFlag);
                Assert.Equal(2, new TDeclareRegInDetailDao().GetDeclareRegInDetailList(k + "A").Rows.Count);
                // The check on the same staged rows is expected to return "1" a second time.
                Assert.Equal("1", dao.DeclareRegInTransDataCheck(byUser));

                // Posting twice must still leave 15 on the ledger, lines of 10 and 5, and the head
                // flagged 1. The log holds two rows of 更新库存 under the menu name 保税入库, one per
                // call.
                dao.UpdateDeclareRegInStock(Keys("InDepoNo", k + "A", "UserId", user.ToString()), user.ToString());
                dao.UpdateDeclareRegInStock(Keys("InDepoNo", k + "A", "UserId", user.ToString()), user.ToString());
                TDeclareStockMain ledger = new TDeclareStockMainDao().GetTDeclareStockMainByInDepoNo(k + "A");
                Assert.Equal(15m, ledger.Left_Number);
                Assert.Equal(new[] { 10m, 5m }, new TDeclareStockDetailDao().Get_Stock2(Keys("InDepoNo", k + "A")).Select(l => l.LeftNumber.Value));
                Assert.Equal(1, dao.GetTDeclareRegInMainById(k + "A").DeclareFlag);
                DataTable log = new TLogSqlDao().ExportTLogSqlList(Keys("OperationUser", user.ToString(), "MenuName", "保税入库"));
                Assert.Equal(2, log.Rows.Cast<DataRow>().Count(r => "更新库存".Equals(r["OperationType"])));

                // Updating the head through its details affects one row and sets DeclareFlag back
                // to 0.
                Assert.Equal(1, new TDeclareRegInDetailDao().UpdateDeclareRegInMainByDepoInNo(k + "A", user.ToString()));
                Assert.Equal(0, dao.GetTDeclareRegInMainById(k + "A").DeclareFlag);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void BondedOutboundIsMatchedToTheLedgerAndDrawsItDown()
        {
            try
            {
                // Two posted declarations in date order: older holds 10 of item 1, and newer holds
                // 10 of item 1 and 8 of item 2.
                string older = PostedInbound("A", new DateTime(2030, 1, 5), "1", 10m);
                string newer = PostedInbound("B", new DateTime(2030, 2, 5), "1", 10m, "2", 8m);
                TDeclareRegOutMainDao outs = new TDeclareRegOutMainDao();
                TDeclareRegOutDetailDao lines = new TDeclareRegOutDetailDao();
                TDeclareRegOutMain head = new TDeclareRegOutMain { BusinessNo = k + "E", EmsNo = k, RegDate = new DateTime(2030, 3, 1) };
                // With true, CheckData returns "" for a new business number and a duplicate
                // message once that number exists. With false, the same head passes, so an
                // existing head can be checked without being reported as its own duplicate.
                Assert.Equal("", outs.CheckData(head, true));
                outs.Insert(head);
                Assert.Equal("业务编号 " + k + "E 已存在，不允许重复；", outs.CheckData(head, true));
                Assert.Equal("", outs.CheckData(head, false));

                // Two item-1 lines of 12 and 4 carry no declaration number, and the item-2 line
                // names newer. While the 12 line is present, matching returns "0".
                lines.Insert(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = "1", Number = 12m });
                lines.Insert(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = "1", Number = 4m });
                lines.Insert(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = "2", Number = 3m, DepoInNo = newer });
                Assert.Equal("0", outs.ProtionOutIposMatch(Keys("BusinessNo", k + "E")));
                // The line of 12 is picked from the filter's result. ModifyBy is set before
                // FakeDelete, which must report one row.
                TDeclareRegOutDetail tooMuch = lines.SelectByFilter(new TDeclareRegOutDetail { BusinessNo = k + "E", Number = 12m }).First(l => l.Number == 12m);
                tooMuch.ModifyBy = user;
                Assert.Equal(1, lines.FakeDelete(tooMuch));
                Assert.Equal("1", outs.ProtionOutIposMatch(Keys("BusinessNo", k + "E")));
                // After the soft delete, matching passes, and the single remaining item-1 line of
                // 4 is assigned to the older declaration.
                Assert.Equal(older, Assert.Single(lines.SelectByFilter(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = "1" })).DepoInNo);

                // Drawing down gives older item 1 10 − 4 = 6 and newer item 2 8 − 3 = 5, so
                // newer's head sums to 10 + 5 = 15.
                lines.UpdateDeclareStockLeftQty(k + "E", user.ToString());
                Assert.Equal(6m, Line(older, "1").LeftNumber);
                Assert.Equal(5m, Line(newer, "2").LeftNumber);
                Assert.Equal(15m, new TDeclareStockMainDao().GetIndepo_No(newer).Left_Number);

                // Print and customs views see only the two live lines: two print rows, an
                // ItemCount of 2 and quantities of 4 + 3 = 7. Convert.ToInt64 accepts whichever
                // integer type the count column has.
                DataTable print = outs.SelectTDeclareRegOutPrintConfig(Keys("BusinessNo", k + "E"));
                Assert.Equal(2, print.Rows.Count);
                Assert.Equal(2L, Convert.ToInt64(outs.GetOutCustomsDeclarMain(k + "E").Rows[0]["ItemCount"]));
                Assert.Equal(7m, outs.GetOutCustomsDeclarData(k + "E").Rows.Cast<DataRow>().Sum(r => (decimal)r["Number"]));

                // deleting the lines by business number is logged as that statement; a recount gives the stock back
                Assert.Equal(3, lines.DelDetailByBusinessNo(k + "E", user.ToString()));
                // Exactly one delete entry is logged for this user, and its SQL text names
                // BusinessNo.
                DataTable log = new TLogSqlDao().ExportTLogSqlList(Keys("OperationUser", user.ToString(), "OperationType", "删除"));
                Assert.Contains("BusinessNo", Assert.Single(log.Rows.Cast<DataRow>())["SqlText"].ToString());
                // Recounting older from outbound lines that are now deleted restores its full 10.
                new TDeclareStockDetailDao().UpdateStockDetailLeftByDepoInNo(Keys("DepoInNo", older, "UserId", user.ToString()));
                Assert.Equal(10m, Line(older, "1").LeftNumber);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void OutboundLinesAndStagedRowsTakeStockTogetherAndNeverOverdrawIt()
        {
            try
            {
                // The item number is k itself, so only this test's ledger line and staged rows
                // carry it.
                string inbound = PostedInbound("A", new DateTime(2030, 1, 5), k, 10m);
                TDeclareRegOutMainDao outs = new TDeclareRegOutMainDao();
                TDeclareRegOutDetailDao lines = new TDeclareRegOutDetailDao();
                outs.Insert(new TDeclareRegOutMain { BusinessNo = k + "E", EmsNo = k, RegDate = new DateTime(2030, 3, 1) });
                // Two lines of 6 meet one line of 10, so matching returns "0". The first line gets
                // the inbound number, the second stays null, and posting leaves 10 − 6 = 4.
                lines.Insert(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = k, Number = 6m });
                lines.Insert(new TDeclareRegOutDetail { BusinessNo = k + "E", GNo = k, Number = 6m });
                Assert.Equal("0", outs.ProtionOutIposMatch(Keys("BusinessNo", k + "E")));
                Assert.Equal(new[] { inbound, null }, lines.SelectByFilter(new TDeclareRegOutDetail { BusinessNo = k + "E" }).Select(l => l.DepoInNo));
                lines.UpdateDeclareStockLeftQty(k + "E", user.ToString());
                Assert.Equal(4m, Line(inbound, k).LeftNumber);

                // staged rows on the ledger line (3 + 2) and on the item (1 + 4) each go past the 4 left
                DataTable rows = new DataTable();
                foreach (string c in new[] { "BusinessNo", "DepoInNo", "GNo" }) rows.Columns.Add(c);
                rows.Columns.Add("Number", typeof(decimal));
                rows.Columns.Add("CreateBy", typeof(int));
                // Two rows name the ledger line (3 and 2) and two name only the item (1 and 4).
                // The test expects exactly the second row of each pair, 2 and 4, to be flagged
                // with 库存不足;.
                rows.Rows.Add(k + "F", inbound, k, 3m, user);
                rows.Rows.Add(k + "F", inbound, k, 2m, user);
                rows.Rows.Add(k + "F", null, k, 1m, user);
                rows.Rows.Add(k + "F", null, k, 4m, user);
                // The bulk copy goes through TDeclareRegInMainDao because every Declare import
                // here shares T_DECLARE_TEMP.
                TDeclareRegInMainDao staging = new TDeclareRegInMainDao();
                Assert.True(staging.ImportSqlBulkCopy(rows, MapTable("BusinessNo", "DepoInNo", "GNo", "Number", "CreateBy")));
                Assert.Equal("0", outs.DeclareRegOutTransDataCheck(Keys("CreateBy", user)));
                DataRow[] errors = staging.GetDeclareTempTableError(Keys("CreateBy", user)).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(new[] { 2m, 4m }, errors.Select(r => (decimal)r["Number"]));
                Assert.All(errors, r => Assert.Equal("库存不足;", r["ErrorMsg"]));
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void DepotInboundLinesAreLinkedToTheDeclaration()
        {
            try
            {
                string decl = k + "A", regIn = k + "R";
                new TDeclareRegInMainDao().Insert(new TDeclareRegInMain { InDepoNo = decl, EmsNo = k, RegisterDate = DateTime.Today });
                TDeclareRegInDetailDao details = new TDeclareRegInDetailDao();
                // Insert returns the new detail's id, which becomes IdDepoIn in the link
                // parameters.
                int capacitor = details.Insert(new TDeclareRegInDetail { DepoInNo = decl, GNo = "1", GName = "电容", Number = 10m });
                details.Insert(new TDeclareRegInDetail { DepoInNo = decl, GNo = "2", GName = "电阻", Number = 20m });
                // The depot inbound has G1 with 6 and G3 with 4, both named like the capacitor
                // line of 10, and G2 with 20, named like the resistor line of 20.
                Sql(@"INSERT INTO T_REGIN_MAIN (RegInNo, RegInType, RegInDateB, DepotCode) VALUES (@r, 'IN', CURRENT_TIMESTAMP, 'D1');
                      INSERT INTO T_REGIN_DETAIL (RegInNo, G_Code, G_Name, Qty) VALUES (@r, 'G1', '电容', 6), (@r, 'G2', '电阻', 20), (@r, 'G3', '电容', 4)",
                    "@r", regIn);
                // Ordered by DetailId, so depot[0] is the G1 line.
                int[] depot = Sql("SELECT DetailId FROM T_REGIN_DETAIL WHERE RegInNo = @r ORDER BY DetailId", "@r", regIn)
                    .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();

                TDepotDeclareDetailDao links = new TDepotDeclareDetailDao();
                // Linking 6 of the capacitor's 10 passes the check. Repeating the same link
                // affects no row, and 5 more no longer fits the 4 that remain.
                Assert.True(links.IsEnoughToLink(Keys("IdDepoIn", capacitor, "Qty", 6m)));
                TDepotDeclareMainDao dao = new TDepotDeclareMainDao();
                Hashtable one = Keys("IdDepoIn", capacitor, "IdRegIn", depot[0], "Qty", 6m, "UserId", user.ToString());
                Assert.Equal(1, dao.LinkDepotDeclare(one));
                Assert.Equal(0, dao.LinkDepotDeclare(one));
                Assert.False(links.IsEnoughToLink(Keys("IdDepoIn", capacitor, "Qty", 5m)));

                // The batch link across both documents adds two links. A second run adds none, so
                // lines already linked are skipped.
                Assert.Equal(2, dao.BatchLinkDepotDeclare(Keys("DepoInNo", decl, "RegInNo", regIn, "UserId", user.ToString())));
                Assert.Equal(0, dao.BatchLinkDepotDeclare(Keys("DepoInNo", decl, "RegInNo", regIn, "UserId", user.ToString())));
                int total;
                // The two documents yield one link head. Its lines list G1, G2 and G3 in that
                // order, the capacitor detail holds two links, and its RelationFlag becomes 1.
                DataTable heads = dao.SelectTDepotDeclareMainList(Keys("DepoInNo", decl), 10, 0, out total);
                Assert.Equal(1, total);
                int zhId = Convert.ToInt32(heads.Rows[0]["ZhId"]);
                Assert.Equal(regIn, dao.GetMainEntityById(zhId).RegInNo);
                Assert.Equal(new[] { "G1", "G2", "G3" }, links.SelectTDepotDeclareDetailByZhId(zhId.ToString()).Rows.Cast<DataRow>().Select(r => r["GCode"]));
                Assert.Equal(2, links.SelectByDeclareDetailID(Keys("IdDepoIn", capacitor)).Rows.Count);
                Assert.Equal(1, details.CheckRelationFlagById(new TDeclareRegInDetail { Id = capacitor }).RelationFlag);

                // The hook writes the depot inbound number onto the declaration detail's Regin_No.
                new TDeclareRegInMainDao().DepotDeclareSystemHook(Keys("InDepoNo", decl));
                Assert.Equal(regIn, details.GetTDeclareRegInDetailById(capacitor.ToString()).Regin_No);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void LedgerGivesMonthlyReportsWriteOffsAndOutboundLines()
        {
            try
            {
                // April holds 10 of item 1, May holds 5 of item 1 and 7 of item 2, and one
                // outbound dated in May draws on April.
                string april = PostedInbound("A", new DateTime(2030, 4, 20), "1", 10m);
                string may = PostedInbound("B", new DateTime(2030, 5, 3), "1", 5m, "2", 7m);
                new TDeclareRegOutMainDao().Insert(new TDeclareRegOutMain { BusinessNo = k + "E", EmsNo = k, RegDate = new DateTime(2030, 5, 9) });
                TDeclareStockMainDao ledger = new TDeclareStockMainDao();
                // DeclareRegOutInsert takes a ledger line id and a quantity. Here it leaves 10 − 4
                // = 6 and one outbound line with weight 2, which is 4 of the line's 10 at weight
                // 5.
                ledger.DeclareRegOutInsert(Keys("BusinessNo", k + "E", "Id", Line(april, "1").Id, "Number", 4m, "UserId", user.ToString()));
                Assert.Equal(6m, Line(april, "1").LeftNumber);
                Assert.Equal(2m, Assert.Single(new TDeclareRegOutDetailDao().select_Create_list(Keys("BusinessNo", k + "E")).Rows.Cast<DataRow>())["WeightN"]);

                // The window spans May alone, with an exclusive end.
                Hashtable month = Keys("EmsNo", k, "StartDate", new DateTime(2030, 5, 1), "EndDate", new DateTime(2030, 6, 1));
                int total;
                // Item 1 begins at April's 10, takes 5 in and 4 out, and ends at 10 + 5 − 4 = 11.
                // Item 2 ends at 7, so EndQty sums to 18 across two rows.
                DataTable report = ledger.SelectDeclareMonthlyReport(month, 10, 0, out total);
                Assert.Equal(2, total);
                DataRow item1 = report.Rows.Cast<DataRow>().Single(r => "1".Equals(r["GNo"]));
                Assert.Equal(new object[] { "1", 10m, 5m, 4m, 11m }, new[] { "GNo", "BeginQty", "InQty", "OutQty", "EndQty" }.Select(c => item1[c] is decimal ? (object)(decimal)item1[c] : item1[c]));
                DataRow sum = ledger.SelectDeclareMonthlyReportSum(month).Rows[0];
                Assert.Equal(18m, (decimal)sum["EndQty"]);
                Assert.Equal(2, ledger.SelectDeclareMonthlyReport(month).Rows.Count);
                DataRow supervise = Assert.Single(ledger.SelectSuperviseMonthlyReport(month).Rows.Cast<DataRow>());
                // The supervise report gives one row: InAmount is 3 × (5 + 7) = 36 at the unit
                // price of 3, and OutAmount is 3 × 4 = 12.
                Assert.Equal(36m, (decimal)supervise["InAmount"]);
                Assert.Equal(12m, (decimal)ledger.SelectSuperviseMonthlyReportSum(month).Rows[0]["OutAmount"]);

                // write-off: what is left of the May declaration becomes lines of the outbound
                TDeclareStockDetailDao lines = new TDeclareStockDetailDao();
                // Everything left of May's declaration is written as lines of the outbound, and
                // posting draws it to 0. Afterwards, Get_Stock lists only April, whichever flag it
                // is given.
                lines.SelectDeclareStockDetailInsertOut(Keys("BusinessNo", k + "E", "DepoInNo", may, "CreateBy", user));
                new TDeclareRegOutDetailDao().UpdateDeclareStockLeftQty(k + "E", user.ToString());
                Assert.Equal(0, lines.QueryOrderDeclareRegOutDetail(Keys("InDepoNo", may), 10, 0, out total).Rows.Count);
                Assert.Equal(0m, ledger.GetIndepo_No(may).Left_Number);
                Assert.Equal(new[] { april }, ledger.Get_Stock(Keys("EmsNo", k), true).Select(s => s.DepoIn_No));
                Assert.Equal(new[] { april }, ledger.Get_Stock(Keys("EmsNo", k), false).Select(s => s.InDepoNo));
                Assert.Equal(4, lines.QueryDeclareStockDetail(Keys("EmsNo", k, "GNo", "1")).Rows.Count);
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void DeclarationElementsAccountBooksAndReferenceData()
        {
            try
            {
                TDeclareHsCodeDao elements = new TDeclareHsCodeDao();
                DataTable rows = new DataTable();
                foreach (string c in new[] { "EmsNo", "GNo", "GName" }) rows.Columns.Add(c);
                rows.Columns.Add("CreateBy", typeof(int));
                // The second row has an empty item number, so the check returns "0" with one error
                // mentioning 项号.
                rows.Rows.Add(k, "1", "电容", user);
                rows.Rows.Add(k, "", "电阻", user);
                new TDeclareRegInMainDao().ImportSqlBulkCopy(rows, MapTable("EmsNo", "GNo", "GName", "CreateBy"));
                Assert.Equal("0", elements.ImportDeclareHsCodeCheck(Keys("CreateBy", user)));
                Assert.Contains("项号", Assert.Single(elements.GetImportError(user.ToString()).Rows.Cast<DataRow>())["ErrorMsg"].ToString());
                // Staging is cleared through the inbound DAO because element imports share
                // T_DECLARE_TEMP too.
                new TDeclareRegInMainDao().DeleteDeclareReginTemTable(Keys("CreateBy", user));
                rows.Rows.RemoveAt(1);
                new TDeclareRegInMainDao().ImportSqlBulkCopy(rows, MapTable("EmsNo", "GNo", "GName", "CreateBy"));
                Assert.Equal("1", elements.ImportDeclareHsCodeCheck(Keys("CreateBy", user)));
                // For item 1, the existence check returns the imported element. After same is
                // inserted as item 2, the check on it returns null.
                TDeclareHsCode same = new TDeclareHsCode { EmsNo = k, GNo = "1", CreateBy = user };
                Assert.Equal("电容", elements.CheckDeclareHsCodeExists(same).GNamec);
                same.GNo = "2";
                Assert.True(elements.Insert(same) > 0);
                Assert.Null(elements.CheckDeclareHsCodeExists(same));
                int total;
                // A page size of 1 and a page index of 1 are expected to return item 2, out of a
                // total of 2.
                Assert.Equal("2", Assert.Single(elements.SelectTDeclareHsCodeList(Keys("EmsNo", k), 1, 1, out total).Rows.Cast<DataRow>())["GNo"]);
                Assert.Equal(2, total);

                TDeclareMasterDao books = new TDeclareMasterDao();
                TDeclareMaster book = new TDeclareMaster { Emsno = k, EmsName = "保税账册", IeFlag = "I", ModifyBy = user };
                // CheckIsExistSame is false before insert and true for a new object with the same
                // Emsno and IeFlag. It is false for the inserted book itself.
                Assert.False(books.CheckIsExistSame(book));
                books.Insert(book);
                Assert.True(book.Id > 0);
                Assert.True(books.CheckIsExistSame(new TDeclareMaster { Emsno = k, IeFlag = "I" }));
                Assert.False(books.CheckIsExistSame(book));
                Assert.Equal("保税账册", books.SelectTDeclareMasterEmsName(k));
                // After Delete, the name lookup returns "", while GetObject by id still returns
                // the row and its name.
                Assert.Equal(1, books.Delete(book));
                Assert.Equal("", books.SelectTDeclareMasterEmsName(k));
                Assert.Equal("保税账册", books.GetObject(book.Id).EmsName);

                // The tariff code is 853200 plus four characters of k. It is deleted before the
                // insert and again after the lookup.
                Sql("DELETE FROM base_tariff_code WHERE 商品编码 = @c; INSERT INTO base_tariff_code (商品编码, 商品名称, 要素1) VALUES (@c, '电容器', '品名')", "@c", "853200" + k.Substring(1, 4));
                Assert.Equal("品名", new TariffCodeDAO().GetEntity("853200" + k.Substring(1, 4)).要素1);
                Sql("DELETE FROM base_tariff_code WHERE 商品编码 = @c", "@c", "853200" + k.Substring(1, 4));
            }
            finally
            {
                CleanUp();
            }
        }

        [Fact]
        public void DeclarationFormsAreSavedPagedAndTheirLinesReplaced()
        {
            try
            {
                FormHeadDAO heads = new FormHeadDAO();
                // Two heads share pre_entry_id k. The first is updated by its returned id, and
                // paging with 1, 1 is expected to show it with customs_id 5300 and a total of 2.
                wlxt_form_head head = new wlxt_form_head { pre_entry_id = k, ie_flag = "I", trade_name = "企业", gross_wt = 12.5m };
                int id = heads.Insert(head);
                Assert.True(id > 0);
                heads.Insert(new wlxt_form_head { pre_entry_id = k, ie_flag = "I" });
                head.ID = id;
                head.customs_id = "5300";
                Assert.Equal(1, heads.Update(head));
                int total;
                DataTable page = heads.SelectBy(Keys("pre_entry_id", k), 1, 1, out total);
                Assert.Equal(2, total);
                Assert.Equal("5300", Assert.Single(page.Rows.Cast<DataRow>())["customs_id"]);

                FormListDAO lines = new FormListDAO();
                Assert.True(lines.Insert(new wlxt_form_list { pre_entry_id = k, g_no = "1", qty_1 = 3m }) > 0);
                lines.Insert(new wlxt_form_list { pre_entry_id = k, g_no = "2" });
                Assert.Equal(3m, Assert.Single(lines.SelectBy(new wlxt_form_list { pre_entry_id = k, g_no = "1" })).qty_1);
                // delete_wlxt_form_data_list removes the item-2 line, so DeleteByPid removes only
                // the remaining line.
                Assert.Equal(1, heads.delete_wlxt_form_data_list(Keys("pre_entry_id", k, "g_no", "2")));
                Assert.Equal(1, lines.DeleteByPid(k));
                Assert.Empty(lines.SelectBy(new wlxt_form_list { pre_entry_id = k }));
            }
            finally
            {
                CleanUp();
            }
        }
    }
}
