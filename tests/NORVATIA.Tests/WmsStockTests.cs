/*
 * Runs the register-in, register-out and inventory DAOs against the WMS database, using TestDb's
 * Sql helper for raw statements. Each instance takes a random nine-digit user id and the goods
 * code G plus that id. Dispose deletes that user's rows by CreateBy from the main tables, by
 * UserId from the import and match tables, and by Remark from the field map. BookStock inserts a
 * pre-inbound with lines and books it into inventory, and StockLines reads the resulting stock
 * lines back. FieldMap writes and reads the column map the imports use. The tests chain import
 * checks, ordering, reservation, shipping, transfer and reports, then assert on quantities and
 * statuses.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DotNet.Framework.Common;
using IBatisNet.Common.Exceptions;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.DataAccess.Inventory;
using NORVATIA.WMS.DataAccess.RegIn;
using NORVATIA.WMS.DataAccess.RegOut;
using NORVATIA.WMS.Model.Inventory;
using NORVATIA.WMS.Model.RegIn;
using NORVATIA.WMS.Model.RegOut;
using Xunit;
using static NORVATIA.Tests.TestDb;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 012's register-in, register-out and stock jobs (RegIn, RegOut, Inventory maps over db/wms_stock.sql) through
    /// the stand-in. Each test works as a user id of its own (CreateBy / UserId) and removes that user's rows.
    /// </summary>
    public class WmsStockTests : IDisposable
    {
        private static readonly Random Random = new Random();
        private readonly string user;
        private readonly string code;

        public WmsStockTests()
        {
            // Draws taken here are serialized by locking the shared generator.
            lock (Random) user = Random.Next(100000000, 999999999).ToString();
            code = "G" + user;
        }

        public void Dispose()
        {
            // The user id goes in as text and is compared with each table's CreateBy.
            foreach (string table in new[] { "T_REGIN_MAIN", "T_REGIN_DETAIL", "T_INVENTORY_MAIN", "T_INVENTORY_DETAIL",
                "T_INVENTORY_TRAN_LOG", "T_REGOUT_MAIN", "T_REGOUT_DETAIL" })
                Sql("DELETE FROM " + table + " WHERE CreateBy = @p0", user);
            foreach (string table in new[] { "T_REGIN_MAIN_IMP", "T_REGIN_DETAIL_IMP", "T_REGOUT_MAIN_IMP",
                "T_REGOUT_DETAIL_IMP", "T_REGOUT_DETAIL_MATCH" })
                Sql("DELETE FROM " + table + " WHERE UserId = @p0", user);
            // Removes only map rows on the T_REG..._IMP tables that carry this user's Remark.
            Sql("DELETE FROM T_FIELD_MAP WHERE TableName LIKE 'T_REG%_IMP' AND Remark = @p0", user);
        }

        /// <summary>
        /// Every column is added as string, so quantities and dates reach the imports as text. Each
        /// row must supply one value per column.
        /// </summary>
        private static DataTable Table(string[] columns, params object[][] rows)
        {
            DataTable dt = new DataTable();
            foreach (string c in columns) dt.Columns.Add(c);
            foreach (object[] row in rows) dt.Rows.Add(row);
            return dt;
        }

        /// <summary>The import's column map as TFieldMapDao.GetFieldMap reads it from T_FIELD_MAP (of the BaseData part).</summary>
        private DataTable FieldMap(string table, params string[] tempAndMapFields)
        {
            // Arguments are pairs of temp field then mapped field, and each row is tagged with the
            // user in Remark. The read-back returns every row this user has written for that
            // table, including rows from earlier calls.
            for (int i = 0; i < tempAndMapFields.Length; i += 2)
                Sql("INSERT INTO T_FIELD_MAP (TableName, TempField, MapField, Remark) VALUES (@p0, @p1, @p2, @p3)", table, tempAndMapFields[i], tempAndMapFields[i + 1], user);
            DataTable mapDt = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT TableName, TempField, MapField FROM T_FIELD_MAP WHERE TableName = @p0 AND Remark = @p1",
                SqlMapperManager.GetMapper(SqlMapManager.WMS_MAP).DataSource.ConnectionString))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@p0", table);
                adapter.SelectCommand.Parameters.AddWithValue("@p1", user);
                adapter.Fill(mapDt);
            }
            return mapDt;
        }

        /// <summary>A pre-inbound of the user with one line per quantity, booked into stock; returns its number.</summary>
        private string BookStock(params decimal[] quantities)
        {
            // The number is IN plus the user plus four random digits, so one user can book several
            // inbounds. An empty string from InsertInventory means the booking succeeded.
            string regInNo = "IN" + user + Random.Next(1000, 9999);
            new TRegInMainDao().Insert(new TRegInMain { RegInNo = regInNo, RegInDateB = DateTime.Today, CustCode = "C" + user,
                DepotCode = "D1", RegInStatus = "NOCONFIRM", CreateBy = int.Parse(user) });
            foreach (decimal qty in quantities)
                Assert.True(new TRegInDetailDao().Insert(new TRegInDetail { RegInNo = regInNo, G_Code = code, Qty = qty, CreateBy = int.Parse(user) }) > 0);
            Assert.Equal("", new TInventoryMainDao().InsertInventory(new Hashtable { { "RegInNo", regInNo }, { "UserId", user } }));
            return regInNo;
        }

        private static TInventoryDetail[] StockLines(string regInNo)
        {
            int total;
            // Checks that the reported total equals the rows returned, then reloads each line
            // through GetInventoryDetail by its Id.
            DataTable dt = new TInventoryDetailDao().SelectInventoryDetailList(new Hashtable { { "RegInNo", regInNo } }, out total).Tables[0];
            Assert.Equal(dt.Rows.Count, total);
            return dt.Rows.Cast<DataRow>().Select(r => new TInventoryDetailDao().GetInventoryDetail(r["Id"].ToString())).ToArray();
        }

        [Fact]
        public void ImportBooksTheGoodLineAndListsTheBadOne()
        {
            string regInNo = "IN" + user;
            TRegInMainDao mainDao = new TRegInMainDao();
            TRegInDetailDao detailDao = new TRegInDetailDao();
            // Clears this user's staged heads and lines so the import starts from none.
            mainDao.DeleteRegInMainUser(user);
            mainDao.DeleteRegInDetailUser(user);
            Assert.True(mainDao.ImportSqlBulkCopy(
                Table(new[] { "入库单号", "客户", "库房", "预定入库日期", "用户" }, new object[] { regInNo, "C1", "D1", "2024-05-01", user }),
                FieldMap("T_REGIN_MAIN_IMP", "入库单号", "RegInNo", "客户", "CustCode", "库房", "DepotCode", "预定入库日期", "RegInDateB", "用户", "UserId")));
            DataTable lineMap = FieldMap("T_REGIN_DETAIL_IMP", "入库单号", "RegInNo", "物料", "G_Code", "数量", "Qty", "用户", "UserId");
            Assert.True(detailDao.ImportSqlBulkCopy(Table(new[] { "入库单号", "物料", "数量", "用户" },
                new object[] { regInNo, "G1", "5", user }, new object[] { regInNo, "G2", "五", user }), lineMap));

            // The check books the G1 line of 5 and returns a message for G2, whose quantity 五 is
            // not numeric. GetRegInError then lists G2 alone.
            Assert.Equal(regInNo + " G2 数量必须是数字", mainDao.ImportRegInCheck(new Hashtable { { "UserId", user } }));
            TRegInMain booked = mainDao.GetRegInMainByRegInNo(regInNo);
            // The date text "2024-05-01" from the string column must arrive as that date on the
            // booked head.
            Assert.Equal(new DateTime(2024, 5, 1), booked.RegInDateB);
            Assert.Equal(5m, booked.TotalQty);
            Assert.Equal("G1", Assert.Single(detailDao.SelectRegInDetailList(new Hashtable { { "RegInNo", regInNo } }).Rows.Cast<DataRow>())["G_Code"]);
            Assert.Equal("G2", Assert.Single(mainDao.GetRegInError(user).Rows.Cast<DataRow>())["G_Code"]);

            // the corrected line alone, through the line import of an existing pre-inbound
            Assert.Equal(1, detailDao.DeleteTemTable(new Hashtable { { "UserId", user } }));
            // The line import onto the existing head adds G2's 2, bringing the total to 5 + 2 = 7
            // with no errors left.
            detailDao.ImportSqlBulkCopy(Table(new[] { "入库单号", "物料", "数量", "用户" }, new object[] { regInNo, "G2", "2", user }), lineMap);
            Assert.Equal("", detailDao.TransDataCheck(new Hashtable { { "UserId", user } }));
            Assert.Equal(7m, mainDao.GetRegInMainByRegInNo(regInNo).TotalQty);
            Assert.Equal(0, detailDao.GetTempTableError(new Hashtable { { "UserId", user } }).Rows.Count);
        }

        [Fact]
        public void ImportRefusesAnExistingNumberWithItsLines()
        {
            // Importing a number BookStock already booked is refused. The errors list the line
            // first and the head second, and the stock keeps its single line.
            string regInNo = BookStock(1m);
            TRegInMainDao mainDao = new TRegInMainDao();
            mainDao.ImportSqlBulkCopy(Table(new[] { "入库单号", "客户", "库房", "预定入库日期", "用户" }, new object[] { regInNo, "C1", "D1", "2024-05-01", user }),
                FieldMap("T_REGIN_MAIN_IMP", "入库单号", "RegInNo", "客户", "CustCode", "库房", "DepotCode", "预定入库日期", "RegInDateB", "用户", "UserId"));
            mainDao.ImportSqlBulkCopy(Table(new[] { "入库单号", "物料", "数量", "用户" }, new object[] { regInNo, "G1", "5", user }),
                FieldMap("T_REGIN_DETAIL_IMP", "入库单号", "RegInNo", "物料", "G_Code", "数量", "Qty", "用户", "UserId"));

            Assert.Equal(regInNo + " 入库单号已存在", mainDao.ImportRegInCheck(new Hashtable { { "UserId", user } }));
            Assert.Equal(new[] { "入库单号已存在", "表头有误" }, mainDao.GetRegInError(user).Rows.Cast<DataRow>().Select(r => r["ErrorMsg"]));
            Assert.Single(StockLines(regInNo));
        }

        [Fact]
        public void OrderReservesAndShippingReducesStock()
        {
            string regInNo = BookStock(10m, 4m);
            // Ordering by inbound number reserves each free line in full, so PreOut_Qty becomes 10
            // and 4. The new number starts with RO and today's date as yyyyMMdd.
            string regOutNo = new TRegOutDetailDao().RegOutOrderByRegInNo(new Hashtable { { "RegInNo", regInNo }, { "UserId", user } });

            Assert.StartsWith("RO" + DateTime.Now.ToString("yyyyMMdd"), regOutNo);
            Assert.Equal(new decimal?[] { 10m, 4m }, StockLines(regInNo).Select(l => l.PreOut_Qty));
            Assert.Equal(2, new TRegOutDetailDao().SelectRegOutDetailList(new Hashtable { { "RegOutNo", regOutNo } }).Rows.Count);
            // everything is reserved: nothing left to order
            Assert.Throws<IBatisNetException>(() => new TRegOutDetailDao().RegOutOrderByRegInNo(new Hashtable { { "RegInNo", regInNo }, { "UserId", user } }));

            // Shipping twice must leave every line at 0 left and 0 reserved, with the order
            // CONFIRMED.
            Hashtable ship = new Hashtable { { "RegOutNo", regOutNo }, { "UserID", user } };
            new TRegOutMainDao().InventoryOutUpdate(ship);
            new TRegOutMainDao().InventoryOutUpdate(ship);
            Assert.Equal("CONFIRMED", new TRegOutMainDao().GetObject(regOutNo).RegOutStatus);
            Assert.All(StockLines(regInNo), l => Assert.Equal(new decimal?[] { 0m, 0m }, new[] { l.LeftQty, l.PreOut_Qty }));
            // UpdateRegInMain marks the inbound FINISHED once its stock is gone.
            new TInventoryMainDao().UpdateRegInMain(new TInventoryMain { RegInNo = regInNo });
            Assert.Equal("FINISHED", new TRegInMainDao().GetRegInMainByRegInNo(regInNo).RegInStatus);
        }

        [Fact]
        public void ReservationsNeverExceedTheFreeStock()
        {
            TInventoryDetail line = StockLines(BookStock(10m))[0];
            TInventoryDetailDao dao = new TInventoryDetailDao();
            // Reserving 6 of 10 succeeds once, and a second 6, which would make 12, changes no
            // row. Setting the reservation to 11 also fails. Releasing 7 of the 6 reserved fails,
            // while releasing 6 brings it back to 0.
            Hashtable reserve = new Hashtable { { "Id", line.Id }, { "Qty", 6m } };

            Assert.Equal(1, dao.UpdateAddPreOutQty(reserve, user));
            Assert.Equal(0, dao.UpdateAddPreOutQty(reserve, user));
            Assert.Equal(0, dao.UpdatePreOutQty(new Hashtable { { "IdHashParam", line.Id }, { "PreOutQtyHashParam", 11m }, { "ModifyByHashParam", user } }));
            Assert.Equal(0, dao.UpdatePreOutQtyByOut(new TInventoryDetail { Id = line.Id, PreOut_Qty = 7m }));
            Assert.Equal(1, dao.UpdatePreOutQtyByOut(new TInventoryDetail { Id = line.Id, PreOut_Qty = 6m }));
            Assert.Equal(0m, dao.GetInventoryDetail(line.Id.ToString()).PreOut_Qty);
        }

        [Fact]
        public void BatchOrderAndMatchOrderTheFreeLines()
        {
            string regInNo = BookStock(3m, 5m, 7m);
            TRegOutDetailDao outDao = new TRegOutDetailDao();
            // Matching 6 of the code over lines of 3, 5 and 7 takes 3 and 5 in order. With GeOrLe
            // set to LE, only the 3 line is matched, staying at or under 6.
            Hashtable match = new Hashtable { { "UserId", user }, { "RowId", "1" }, { "G_Code", code }, { "OutQty", 6m } };

            outDao.RegOutDetailMatch(match);
            Assert.Equal(new object[] { 3m, 5m }, outDao.SelectTRegOutDetailMatchList(match).Rows.Cast<DataRow>().Select(r => r["MatchQty"]).ToArray());
            // The reset reports two lines, the reservations the first match made.
            Assert.Equal(2, outDao.ResetInvePreOutQty(user));
            outDao.ClareRegOutDetailMatch(user);
            outDao.DeleteRegOutDetailMatch(user);
            match["GeOrLe"] = "LE";
            outDao.RegOutDetailMatch(match);
            Assert.Equal(3m, Assert.Single(outDao.SelectTRegOutDetailMatchList(match).Rows.Cast<DataRow>())["MatchQty"]);

            int total;
            // With the 3 line reserved by the LE match, page 0 of size 1 shows the 5 line's
            // AvailQty and a total of 2 free lines. BatchOrder reserves both, so all three lines
            // are full and the order totals 5 + 7 = 12.
            Hashtable query = new Hashtable { { "GCode", code }, { "PageSize", 1 }, { "PageIndex", 0 }, { "UserId", user } };
            Assert.Equal(5m, Assert.Single(outDao.QryRegOutDetailList(query, out total).Tables[0].Rows.Cast<DataRow>())["AvailQty"]);
            Assert.Equal(2, total);
            string regOutNo = new TInventoryDetailDao().BatchOrder(query);
            Assert.Equal(new decimal?[] { 3m, 5m, 7m }, StockLines(regInNo).Select(l => l.PreOut_Qty));
            Assert.Equal(12m, new TRegOutMainDao().GetObject(regOutNo).TotalQty);
        }

        [Fact]
        public void OutboundImportIsCheckedAgainstStockBeforeItIsBooked()
        {
            string regInNo = BookStock(4m);
            string regOutNo = "OUT" + user;
            TRegOutMainDao mainDao = new TRegOutMainDao();
            TRegOutDetailDao detailDao = new TRegOutDetailDao();
            TRegInMainDao importer = new TRegInMainDao();
            // Outbound staging also goes through TRegInMainDao's bulk copy.
            importer.ImportSqlBulkCopy(Table(new[] { "出库单号", "客户", "库房", "日期", "用户" }, new object[] { regOutNo, "C1", "D1", "2024-06-01", user }),
                FieldMap("T_REGOUT_MAIN_IMP", "出库单号", "RegOutNo", "客户", "CustCode", "库房", "DepotCode", "日期", "RegOutDateB", "用户", "UserId"));
            DataTable lineMap = FieldMap("T_REGOUT_DETAIL_IMP", "出库单号", "RegOutNo", "物料", "G_Code", "数量", "Qty", "用户", "UserId");
            // Two lines of 3 against 4 in stock fail the check with a shortage message, and saving
            // then returns "". Deleting the second staged line and clearing leaves a line of 3,
            // which passes, books and reserves 3.
            importer.ImportSqlBulkCopy(Table(new[] { "出库单号", "物料", "数量", "用户" }, new object[] { regOutNo, code, "3", user }, new object[] { regOutNo, code, "3", user }), lineMap);

            Assert.Equal(regOutNo + " " + code + " 库存不足", mainDao.TransDataCheck(new Hashtable { { "UserId", user } }));
            Assert.Equal("", detailDao.SaveRegOutImpToOut(new Hashtable { { "UserId", user } }));
            Assert.Equal(1, detailDao.DeleteRegOutDetailImp(new Hashtable { { "UserId", user }, { "Id", mainDao.SelectImpRegOutDetailList(user).Rows[1]["Id"] } }));
            Assert.Equal(1, detailDao.ClareRegOutDetailImp(new Hashtable { { "UserId", user } }));
            Assert.Equal("", mainDao.TransDataCheck(new Hashtable { { "UserId", user } }));
            Assert.Equal(regOutNo, detailDao.SaveRegOutImpToOut(new Hashtable { { "UserId", user } }));
            Assert.Equal(3m, StockLines(regInNo)[0].PreOut_Qty);
            Assert.Equal(0, mainDao.SelectImpRegOutDetailList(user).Rows.Count);
            // S5: the audit rows of the staged-import deletes name the user
            Assert.Equal(2, new TLogSqlDao().ExportTLogSqlList(new Hashtable { { "OperationUser", user }, { "OperationType", "删除" } }).Rows.Count);
        }

        [Fact]
        public void BookingTwiceOrUnknownIsRefused()
        {
            string regInNo = BookStock(1m);
            TInventoryMainDao dao = new TInventoryMainDao();
            // Booking the same number again and booking an unknown number both return messages,
            // and the first inbound stays CONFIRMED.
            Assert.Equal("入库单号 " + regInNo + " 已入库", dao.InsertInventory(new Hashtable { { "RegInNo", regInNo }, { "UserId", user } }));
            Assert.Equal("入库单号 X" + user + " 不存在", dao.InsertInventory(new Hashtable { { "RegInNo", "X" + user }, { "UserId", user } }));
            Assert.Equal("CONFIRMED", new TRegInMainDao().GetRegInMainByRegInNo(regInNo).RegInStatus);
        }

        [Fact]
        public void TransferMovesFreeStockToANewInboundOfTheTargetDepot()
        {
            string regInNo = BookStock(10m);
            string target = "TR" + user;
            TInventoryDetail line = StockLines(regInNo)[0];
            TInventoryMainDao dao = new TInventoryMainDao();
            // Moving 4 of 10 leaves 6 and creates the target inbound in D2 with one line of 4.
            // Moving 7 of the remaining 6 throws, and DeleteInventoryTran removes the target.
            Hashtable transfer = new Hashtable { { "Id", line.Id }, { "Qty", 4m }, { "RegInNo", target }, { "DepotCode", "D2" }, { "UserId", user } };

            dao.InventoryTrans(transfer);
            Assert.Equal(6m, StockLines(regInNo)[0].LeftQty);
            Assert.Equal("D2", dao.GetInvMainByRegInNo(target).DepotCode);
            Assert.Equal(4m, Assert.Single(StockLines(target)).LeftQty);
            transfer["Qty"] = 7m;
            Assert.Throws<IBatisNetException>(() => dao.InventoryTrans(transfer));
            Assert.Equal(1, new TRegInMainDao().DeleteInventoryTran(target, user));
        }

        [Fact]
        public void ReportsCountStockInAndOutPerPeriod()
        {
            // An inbound of 10 is ordered and shipped, and another of 5 is booked, all today. The
            // window around today gives 0 at the start, 15 in, 10 out and 5 at the end.
            string regOutNo = new TRegOutDetailDao().RegOutOrderByRegInNo(new Hashtable { { "RegInNo", BookStock(10m) }, { "UserId", user } });
            BookStock(5m);
            new TRegOutMainDao().InventoryOutUpdate(new Hashtable { { "RegOutNo", regOutNo }, { "UserID", user } });
            TInventoryMainDao dao = new TInventoryMainDao();
            Hashtable period = new Hashtable { { "GCode", code }, { "BeginDate", DateTime.Today.AddDays(-1) }, { "EndDate", DateTime.Today.AddDays(1) } };

            int total;
            DataRow row = Assert.Single(dao.SelectMonthlyStatisticalReport(period, 10, 0, out total).Rows.Cast<DataRow>());
            Assert.Equal(1, total);
            Assert.Equal(new object[] { 0m, 15m, 10m, 5m }, new[] { row["BeginQty"], row["InQty"], row["OutQty"], row["EndQty"] });
            // Starting tomorrow, the same 5 becomes opening stock with no movement in the window.
            period["BeginDate"] = DateTime.Today.AddDays(1);
            row = dao.SelectMonthlyStatisticalReportSum(period).Rows[0];
            Assert.Equal(new object[] { 5m, 0m, 0m, 5m }, new[] { row["BeginQty"], row["InQty"], row["OutQty"], row["EndQty"] });
            // The year filter gives a single row for the current month, with 15 in and 10 out.
            period["Year"] = DateTime.Today.Year;
            row = Assert.Single(dao.SelectDepotMonthCompareReport(period).Rows.Cast<DataRow>());
            Assert.Equal(new object[] { DateTime.Today.Month, 15m, 10m }, new[] { Convert.ToInt32(row["Month"]), row["InQty"], row["OutQty"] });
        }
    }
}
