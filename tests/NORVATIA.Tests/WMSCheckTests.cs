/*
 * Drives the WMSCheck data-access objects, and the LORLENEX print job, through the test database.
 * Where no DAO writes a table, the shared Sql helper inserts the rows. Every row a test creates
 * carries the instance's key in a company, creator, remark, code or sequence column, and Dispose
 * deletes by that key across all touched tables. AddHead and AddLine build a RegIn head and its
 * lines, and Keys turns flat name/value pairs into the Hashtable maps the DAOs take as parameters.
 * The LabelQueue collection keeps these tests from running in parallel with
 * SqlServerDatabaseTests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DotNet.Framework.Common;
using NORVATIA.Jobs.Print.LORLENEX;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.DataAccess.WMSCheck;
using NORVATIA.WMS.Model.WMSCheck;
using Xunit;
using static NORVATIA.Tests.TestDb;
using MapperScope = IBatisNet.Common.Transaction.TransactionScope;

namespace NORVATIA.Tests
{
    /// <summary>
    /// The WMSCheck DAOs (012 Maps/WMSCheck.xml, System.xml) against the SQL Server stand-in: one test per job of
    /// wms.md §1 (J5, J13–J17), then the rules they rest on. Rows carry the unique key <see cref="key"/> and are
    /// deleted afterwards.
    /// </summary>
    [Collection("LabelQueue")]
    public class WMSCheckTests : IDisposable
    {
        /// <summary>
        /// 't' plus twelve hex digits of a new GUID, thirteen characters. The same value serves as
        /// company id, creator, remark, BarCode code and sequence-table name.
        /// </summary>
        private readonly string key = "t" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Arguments go key, value, key, value. A repeated key keeps its last value, and an odd
        /// count throws on the final index.
        /// </summary>
        private static Hashtable Keys(params object[] pairs)
        {
            Hashtable ht = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2) ht[pairs[i]] = pairs[i + 1];
            return ht;
        }

        public void Dispose()
        {
            // Each DELETE matches the column the tests fill with the key. That is Remark1 for
            // RegIn lines, seq_table for the number counter, and company_id, ComID, Create_By or
            // 参数代码 elsewhere.
            Sql(@"DELETE FROM LORLENEX_RegIn_List WHERE Remark1 = @p0; DELETE FROM LORLENEX_RegIn_Head WHERE company_id = @p0;
                DELETE FROM BarCode WHERE 参数代码 = @p0; DELETE FROM CheckLog WHERE ComID = @p0;
                DELETE FROM T_protiondeclare_head WHERE Create_By = @p0; DELETE FROM T_protiondeclare_list WHERE Create_By = @p0;
                DELETE FROM T_protionout_list WHERE Create_By = @p0; DELETE FROM T_protionout_detail WHERE Create_By = @p0;
                DELETE FROM T_regoutpre_matchlog WHERE company_id = @p0; DELETE FROM InventoryLog WHERE company_id = @p0;
                DELETE FROM InventoryLogPDA WHERE company_id = @p0; DELETE FROM ReginStockLog WHERE ComID = @p0;
                DELETE FROM TWMSCheck_File WHERE company_id = @p0; DELETE FROM VCloud WHERE company_id = @p0;
                DELETE FROM VCloud_Camera WHERE company_id = @p0; DELETE FROM Emergency WHERE company_id = @p0;
                DELETE FROM T_SEQ_NO WHERE seq_table = @p0", key);
        }

        private int AddHead(int ieFlag, string entryId)
        {
            // Business_No is the key plus the in/out flag, e.g. key + "1" for ie_flag 1, which
            // later lookups search by. Create_By 7 is the user the line deletes are checked
            // against.
            LORLENEX_RegIn_Head head = new LORLENEX_RegIn_Head
            {
                RegIn_Date_B = DateTime.Today, Business_No = key + ieFlag, Entry_Id = entryId, EApproval_N0 = "HF" + key,
                ie_flag = ieFlag, company_id = key, Create_By = 7
            };
            // The new id is read back from the head object after Insert.
            new LORLENEX_RegIn_HeadDAO().Insert(head);
            return head.id;
        }

        private int AddLine(int headId, string gNo, decimal qty)
        {
            // Returns the id from Insert. Total_Price is twice the quantity, and Remark1 carries
            // the key so Dispose can find the line.
            return new LORLENEX_RegIn_ListDAO().Insert(new LORLENEX_RegIn_List
            {
                head_id = headId, No = 1, G_No = gNo, G_Name = "轴承", Spare = "SP1", Qty = qty, Total_Price = qty * 2,
                Create_By = 7, Remark1 = key, Location_Info = "A-01"
            });
        }

        [Fact]
        public void J5NewNumbersCountUpPerTableAndDay()
        {
            SeqNoDAO dao = new SeqNoDAO();
            // Two calls for the same table with 4: today's date as yyyyMMdd followed by a
            // four-digit counter, 0001 then 0002. Using the key as the table name starts a counter
            // no other run has used.
            string first = dao.GetNewNo(key, 4), second = dao.GetNewNo(key, 4);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "0001", first);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "0002", second);
        }

        [Fact]
        public void J13DocumentsAreWrittenFoundListedAndDeleted()
        {
            LORLENEX_RegIn_HeadDAO heads = new LORLENEX_RegIn_HeadDAO();
            LORLENEX_RegIn_ListDAO lines = new LORLENEX_RegIn_ListDAO();
            int headId = AddHead(1, "E" + key);
            int line1 = AddLine(headId, "G1", 10m), line2 = AddLine(headId, "G2", 5m);
            // Ids are positive and grow in insert order.
            Assert.True(line1 > 0 && line2 > line1);

            Assert.Equal(key + "1", heads.select_LORLENEX_RegIn_HeadByid(Keys("id", headId)).Business_No);
            // Check_Business_No finds a head with this number, but not when the id passed is that
            // same head.
            Assert.NotNull(heads.Check_Business_No(Keys("Business_No", key + "1")));
            Assert.Null(heads.Check_Business_No(Keys("Business_No", key + "1", "id", headId)));
            Assert.Equal("HF" + key, heads.select_EApproval_N0(Keys("id", headId)));
            LORLENEX_RegIn_Head head = heads.select_LORLENEX_RegIn_Head_id(headId);
            head.Remark = "改";
            // Update returns rows affected.
            Assert.Equal(1, heads.Update(head));

            int total;
            // The page of this company's heads holds the single edited head, and the total comes
            // back through the out parameter.
            DataTable page = heads.select_LORLENEX_RegIn_HeadBy_List(Keys("company_id", key), 10, 0, out total);
            Assert.Equal("改", Assert.Single(page.Rows.Cast<DataRow>())["Remark"]);
            Assert.Equal(1, total);
            Assert.Equal(2, lines.select_LORLENEX_RegIn_ListNew(headId.ToString(), "7", "", "").Rows.Count);
            // Get_NumStock quantities sum to 15, the two lines' 10 and 5.
            Assert.Equal(15m, lines.Get_NumStock(Keys("company_id", key)).Sum(l => l.Qty));
            // Two report rows for the one head that has two lines.
            Assert.Equal(2, heads.SelectDeclareRegOutReport(Keys("company_id", key)).Rows.Count);

            // DeleteCheckNo takes line #id# only; Delete takes the head's lines; both only the user's
            Assert.Equal(0, lines.DeleteCheckNo(line1.ToString(), "8"));
            // Deleting as user 8 did nothing; as user 7 it removes one line, leaving only G2, and
            // Delete then takes the rest by head.
            Assert.Equal(1, lines.DeleteCheckNo(line1.ToString(), "7"));
            Assert.Equal("G2", Assert.Single(lines.select_entity(Keys("head_id", headId), false)).G_No);
            Assert.Equal(1, lines.Delete(headId.ToString(), "7"));
            Assert.Empty(lines.select_entity(Keys("head_id", headId), false));
            // The head is removed once its lines are gone, and the company then has none left.
            Assert.Equal(1, heads.Delete(Keys("id", headId)));
            Assert.Empty(heads.select_entity_de(Keys("company_id", key)));
        }

        [Fact]
        public void J13LabelQueuedThroughBarCodeDaoIsPrintedByThePrintJob()
        {
            BarCodeDAO dao = new BarCodeDAO();
            // Queues one label for two copies; the DAO returns rows inserted.
            Assert.Equal(1, dao.Inser_entity(new BarCode { 区分编码 = "库位", 参数代码 = key, 公司编码 = "公司甲", 库位信息 = "A-01", 打印数量 = 2 }));

            // A freshly queued label is pending with 备注1 'N'. check finds the same row by code and
            // company, with a matching 序号.
            DataRow row = Assert.Single(new PrintServiceLORLENEX().GetTable("").Rows.Cast<DataRow>(), r => key.Equals(r["参数代码"]));
            Assert.Equal("N", row["备注1"]);
            BarCode label = dao.check(Keys("参数代码", key, "公司编码", "公司甲"));
            Assert.Equal(Convert.ToInt32(row["序号"]), label.序号);
            label.库位信息 = "A-02";
            Assert.Equal(1, dao.Update(label));

            // one pass of the print job prints both copies and marks the row
            string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool", NORVATIA.Jobs.Services.Dataaccess.DatabaseKey.Printer);
            // The spool folder, named by the printer key under the base directory, is created
            // before the job runs.
            Directory.CreateDirectory(spool);
            // Encodes the caption with the Zebra printer's TextToHex so spool files can be
            // searched for it. A print count of 2 means two files must contain it.
            string caption = new Printers.Zebra.Printer().TextToHex("库位:" + key, "ABC", 20);
            new PrintServiceLORLENEX().ExcuteJobCommand();
            Assert.Equal(2, Directory.GetFiles(spool).Count(f => File.ReadAllText(f).Contains(caption)));
            // After the pass the row reads 'Y' and no longer appears among the pending rows.
            Assert.Equal("Y", dao.GetObject(label.序号.ToString()).备注1);
            Assert.DoesNotContain(new PrintServiceLORLENEX().GetTable("").Rows.Cast<DataRow>(), r => key.Equals(r["参数代码"]));
        }

        [Fact]
        public void J13CheckLogIsWrittenFoundAndPaged()
        {
            CheckLogDAO dao = new CheckLogDAO();
            // IsShow must survive the round trip. The updated C_Start is read back by id and then
            // used as a filter in the paged query.
            Assert.Equal(1, dao.Inser_entity(new CheckLog { InDepo_No = "IN1", Stock = "A-01", ie_flag = 1, ComID = key, IsShow = true }));
            CheckLog log = dao.GetEntity(Keys("ComID", key, "InDepo_No", "IN1"));
            Assert.True(log.IsShow);
            log.C_Start = "OK";
            Assert.Equal(1, dao.Update(log));
            Assert.Equal("OK", dao.GetModelById(log.id.ToString()).C_Start);
            int total;
            Assert.Single(dao.GetEntityByid(Keys("ComID", key, "C_Start", "OK"), 10, 0, out total).Rows);
            Assert.Equal(1, total);
        }

        [Fact]
        public void J14PreDeclarationImportMatchLogAndReverse()
        {
            TProtiondeclareHeadDao heads = new TProtiondeclareHeadDao();
            TProtiondeclareListDao lines = new TProtiondeclareListDao();
            string bill = "B" + key;
            // Insert returns the new head id; declareDate lies five days back.
            int id = heads.Insert(new T_protiondeclare_head { billNo = bill, receiveName = "香港", declareDate = DateTime.Today.AddDays(-5), Create_By = key });
            Assert.True(id > 0);
            Assert.Equal("香港", heads.GetEntityById(id).receiveName);

            // customs pre-outbound import: the user's open lines go into the bill and are marked declared
            Sql("INSERT INTO T_protionout_list (invoice_no, orgCargoId, hsCode, gName, qty, nWeight, money, Create_By) VALUES ('INV', 'C1', '8482', '轴承', 3, 1.5, 30, @p0), ('INV', 'C2', '8482', '轴承', 4, 2, 40, @p0)", key);
            // Run before the import, this leaves the first bill line with gWeight 1.5, the nWeight
            // it was inserted with.
            heads.update_T_protionout_list_forImport_gweight(key);
            Assert.Equal(2, heads.select_T_protionout_list_forImport(Keys("Create_By", key)).Rows.Count);
            // Copies the user's open lines into the bill. The separate update then marks them, so
            // the open list comes back empty, and the bill's lines are numbered 1 and 2.
            heads.insert_T_protiondeclare_list_forImport(Keys("billNo", bill, "Create_By", key));
            heads.update_T_protionout_list_forImport();
            Assert.Empty(heads.select_T_protionout_list_forImport(Keys("Create_By", key)).Rows);
            DataTable xmlLines = lines.select_T_protiondeclare_list_xml(Keys("billNo", bill));
            Assert.Equal(new object[] { 1, 2 }, xmlLines.Rows.Cast<DataRow>().Select(r => (object)Convert.ToInt32(r["billDetailId"])));
            Assert.Equal(1.5m, Convert.ToDecimal(xmlLines.Rows[0]["gWeight"]));
            // Links the bill's two lines to the outbound lines and returns 2.
            Assert.Equal(2, heads.insert_T_protiondeclare_2_protionout(Keys("billNo", bill, "Create_By", key)));

            // declare_flag becomes 1, and the warning query with argument "3" then lists this
            // bill.
            Assert.Equal(1, heads.UpdateStatus(Keys("billNo", bill, "declare_flag", 1, "Modify_By", key)));
            Assert.Contains(heads.selectProtiondeclareWarn("3").Rows.Cast<DataRow>(), r => bill.Equals(r["billNo"]));
            int total;
            Assert.Equal(2, heads.select_TProtiondeclareOutList(Keys("billNo", bill), 10, 0, out total).Rows.Count);

            // 反向: back to draft, the imported lines open again
            Assert.Equal(0, Convert.ToInt32(heads.proc_Protiondeclare_FX(Keys("billNo", bill, "Modify_By", key)).Rows[0]["declare_flag"]));
            Assert.Equal(2, heads.select_T_protionout_list_forImport(Keys("Create_By", key)).Rows.Count);

            // Two match-log rows: an error ('E') with its message and a success ('S'). The query
            // filtered on 'E' finds only the error, while Export returns both for the company.
            Sql("INSERT INTO T_regoutpre_matchlog (seq_no, orgCargoId, outqty, stockqty, errormsg, data_flag, company_id) VALUES (@p0, 'C1', 5, 3, '库存不足', 'E', @p0), (@p0, 'C2', 1, 3, NULL, 'S', @p0)", key);
            TRegOutPreMatchLogDAO log = new TRegOutPreMatchLogDAO();
            Assert.Equal("库存不足", Assert.Single(log.SelectTRegOutPreMatchLog(Keys("seq_no", key, "data_flag", "E"), 10, 0, out total).Rows.Cast<DataRow>())["errormsg"]);
            Assert.Equal(2, log.Export(Keys("company_id", key)).Rows.Count);
        }

        [Fact]
        public void J14ASecondImportIntoABillNumbersItsLinesOnFromTheFirst()
        {
            TProtiondeclareHeadDao heads = new TProtiondeclareHeadDao();
            string bill = "N" + key;
            // Each round inserts two open lines for one invoice and imports only that invoice into
            // the same bill.
            foreach (string invoice in new[] { "INV1", "INV2" })
            {
                Sql("INSERT INTO T_protionout_list (invoice_no, orgCargoId, qty, Create_By) VALUES (@p1, 'C1', 3, @p0), (@p1, 'C2', 4, @p0)", key, invoice);
                heads.insert_T_protiondeclare_list_forImport(Keys("billNo", bill, "Create_By", key, "invoice_no", invoice));
                heads.update_T_protionout_list_forImport();
            }
            DataTable xmlLines = new TProtiondeclareListDao().select_T_protiondeclare_list_xml(Keys("billNo", bill));
            // The second import continues at 3, so the bill reads 1 to 4 rather than 1, 2, 1, 2.
            Assert.Equal(new[] { 1, 2, 3, 4 }, xmlLines.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["billDetailId"])));
        }

        [Fact]
        public void J14XmlMessageHasTheElementNamesInOrder()
        {
            // Every field is filled so each element can appear. Create_By and the line's gname are
            // set too, yet must not be serialized.
            T_protiondeclare_head head = new T_protiondeclare_head
            {
                billNo = "B", inNo = "I", receiveCode = "R", receiveName = "RN", traf_mode = "2", trafName = "T", trade_mode = "0110",
                distinate_port = "HK", district_code = "44", transMode = "1", nWeight = 1m, gWeight = 2m, IeDate = "2020-01-01",
                iePort = "5301", DeclareDate = "2020-01-02", blNo = "BL", freight = 1m, insur = 1m, otherFee = 1m, contractNo = "C",
                remark = "r", Create_By = "hidden",
                plList = new List<T_protiondeclare_list> { new T_protiondeclare_list { billNo = "B", billDetailId = 1, money = 5m, gname = "hidden" } }
            };
            StringWriter text = new StringWriter();
            new XmlSerializer(typeof(T_protiondeclare_head)).Serialize(text, head);
            XElement root = XElement.Parse(text.ToString());
            // Element names differ from property names, e.g. receiveCode is written as
            // receiveUnitCode and district_code as destination, and their order is fixed. Each
            // line becomes a ProtionMOutODetail element directly under the root, holding only
            // billNo, billDetailId and money.
            Assert.Equal(new[] { "billNo", "inNo", "receiveUnitCode", "receiveUnitName", "trafMode", "trafName", "tradeMode", "distinatePort",
                "destination", "transMode", "nWeight", "gWeight", "ieDate", "iePort", "declarationDate", "blNo", "freight", "insur",
                "otherFee", "contractNo", "remark", "ProtionMOutODetail" }, root.Elements().Select(e => e.Name.LocalName));
            Assert.Equal(new[] { "billNo", "billDetailId", "money" }, root.Element("ProtionMOutODetail").Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void J15FixedAndPdaStocktakesKeepTheirOwnLines()
        {
            InventoryLogDAO fixedDao = new InventoryLogDAO();
            InventoryLogPDADAO pda = new InventoryLogPDADAO();
            string batch = "P" + key;
            // One batch in both tables: the fixed table has G1 = 10 and G2 = 4, the PDA table G1 =
            // 9. Each DAO reads only its own lines.
            int f1 = fixedDao.Insert(new InventoryLog { InventoryNo = batch, G_No = "G1", Qty = 10m, company_id = key });
            fixedDao.Insert(new InventoryLog { InventoryNo = batch, G_No = "G2", Qty = 4m, company_id = key });
            int p1 = pda.Insert(new InventoryLogPDA { InventoryNo = batch, G_No = "G1", Qty = 9m, company_id = key });

            Assert.Equal(10m, fixedDao.GetObject(f1.ToString()).Qty);
            Assert.Equal(9m, pda.GetObject(p1.ToString()).Qty);
            Assert.Equal(2, fixedDao.select_InventoryLogAll(Keys("InventoryNo", batch)).Count);
            Assert.Equal(9m, Assert.Single(pda.select_InventoryLogAll(Keys("InventoryNo", batch))).Qty);
            // The fixed side yields G2, its later-inserted line, and the PDA side G1, its only
            // line.
            Assert.Equal("G2", fixedDao.select_InventoryLog_End(Keys("InventoryNo", batch)).G_No);
            Assert.Equal("G1", pda.select_InventoryLog_End(Keys("InventoryNo", batch)).G_No);
            InventoryLogPDA counted = pda.select_entity(Keys("InventoryNo", batch, "G_No", "G1"));
            // The PDA count for G1 is raised to 10 to match the fixed line.
            counted.Qty = 10m;
            Assert.Equal(1, pda.Update(counted));

            int total;
            DataRow batchRow = Assert.Single(pda.GetInvetory(Keys("company_id", key), 10, 0, out total).Rows.Cast<DataRow>());
            // Line_Count is 3, which equals the batch's two fixed lines plus its one PDA line.
            Assert.Equal(3, Convert.ToInt32(batchRow["Line_Count"]));
            DataTable diff = fixedDao.select_(Keys("InventoryNo", batch));
            // Qty_Diff per fixed line: G1 0 (10 against 10), G2 -4 (no PDA line). Both agree with
            // the PDA quantity minus the fixed one, counting a missing line as zero.
            Assert.Equal(new object[] { 0m, -4m }, diff.Rows.Cast<DataRow>().Select(r => (object)Convert.ToDecimal(r["Qty_Diff"])));
        }

        [Fact]
        public void J16TransferPlanIsFoundByItsKeysAndWorkedOff()
        {
            ReginStockLogDAO dao = new ReginStockLogDAO();
            ReginStockLog plan = new ReginStockLog { storage = "仓1", stock = "A-01", recordNo = "R1", qty = 10m, qty2 = 0m, qty_left = 10m, ComID = key };
            int id = dao.Insert(plan);
            Assert.True(id > 0);
            // select returns the plan's id by ComID and recordNo, or 0 when nothing matches.
            Assert.Equal(id, dao.select(Keys("ComID", key, "recordNo", "R1")));
            Assert.Equal(0, dao.select(Keys("ComID", key, "recordNo", "none")));

            // Working off 4 of 10: qty2 becomes 4 and qty_left 6, and up_de saves them.
            plan.qty2 = 4m;
            plan.qty_left = 6m;
            Assert.True(dao.up_de(plan));
            Assert.Single(dao.Get_List(Keys("ComID", key)).Rows);
            Assert.Equal(6m, Assert.Single(dao.Get_StockInfo(Keys("ComID", key))).qty_left);
            int total;
            Assert.Single(dao.Get_List(Keys("ComID", key), 10, 0, out total).Rows);
            // Delete returns true once, then false when the row is already gone.
            Assert.True(dao.delete_ReginStockLog(id.ToString()));
            Assert.False(dao.delete_ReginStockLog(id.ToString()));
        }

        [Fact]
        public void J17AttachmentsAreBulkInsertedListedAndDeleted()
        {
            TWMSCheck_FileDAO dao = new TWMSCheck_FileDAO();
            string sql;
            // BatchInsert also hands back the SQL it built through its out parameter.
            dao.BatchInsert(new List<TWMSCheck_File>
            {
                new TWMSCheck_File { business_no = key, org_file_name = "照片.jpg", local_file_name = "1.jpg", create_date = DateTime.Now, company_id = key },
                new TWMSCheck_File { business_no = key, org_file_name = "b.pdf", local_file_name = "2.pdf", create_date = DateTime.Now, company_id = key }
            }, out sql);
            Assert.StartsWith("INSERT INTO TWMSCheck_File(", sql);

            IList<TWMSCheck_File> files = dao.select_TWMSCheck_File_list(Keys("business_no", key));
            // The list follows insert order. The first file's id fetches it alone, and after
            // Delete the same lookup returns null.
            Assert.Equal(new[] { "照片.jpg", "b.pdf" }, files.Select(f => f.org_file_name));
            Assert.Equal("1.jpg", dao.GetModelByid(files[0].id).local_file_name);
            Assert.Equal(1, dao.Delete(files[0].id));
            Assert.Null(dao.GetModelByid(files[0].id));
        }

        [Fact]
        public void J17CamerasCommitInTheirScopeAndRollBackWithAnOuterOne()
        {
            VCloud_CameraDAO cameras = new VCloud_CameraDAO();
            // The insert runs inside an IBatisNet transaction scope disposed without completing,
            // so the company has no camera afterwards.
            using (new MapperScope())
            {
                Assert.True(cameras.Insert(new VCloud_Camera { deviceSerial = "rolled back", company_id = key }) > 0);
            }
            Assert.Null(cameras.select_VCloud_CameraMS(Keys("company_id", key)));

            int id = cameras.Insert(new VCloud_Camera { deviceSerial = "D1", deviceName = "门口", status = 1, isShare = true, company_id = key });
            VCloud_Camera camera = cameras.select_VCloud_CameraMS(Keys("company_id", key, "deviceSerial", "D1"));
            Assert.Equal(id, camera.id);
            camera.deviceName = "仓库";
            Assert.Equal(1, cameras.Update(camera));
            // Delete returns 1 and the company lookup drops the camera, yet GetModelById still
            // reads it with the updated name.
            Assert.Equal(1, cameras.Delete(id));
            Assert.Null(cameras.select_VCloud_CameraMS(Keys("company_id", key)));
            Assert.Equal("仓库", cameras.GetModelById(id.ToString()).deviceName);
        }

        [Fact]
        public void J17VCloudAccountAndNotices()
        {
            VCloudDAO clouds = new VCloudDAO();
            int id = clouds.Insert(new VCloud { AppKey = "K", AccessToken = "T1", IsOverdue = false, company_id = key });
            VCloud cloud = clouds.select_VCloudMS(Keys("company_id", key));
            cloud.AccessToken = "T2";
            Assert.Equal(1, clouds.Update(cloud));
            Assert.Equal("T2", clouds.GetModelById(id.ToString()).AccessToken);
            // As with cameras, the deleted account disappears from the company lookup but stays
            // readable by id.
            Assert.Equal(1, clouds.Delete(id));
            Assert.Null(clouds.select_VCloudMS(Keys("company_id", key)));
            Assert.Equal("K", clouds.GetModelById(id.ToString()).AppKey);

            EmergencyDAO notices = new EmergencyDAO();
            Emergency notice = new Emergency { Title = "停电通知", Content = "明天", company_id = key };
            Assert.True(notices.Insert(notice) > 0);
            notice.Content = "后天";
            Assert.Equal(1, notices.Update(notice));
            int total;
            // The Title filter 停电 still matches the stored title 停电通知, and the list returns the
            // updated content.
            Assert.Equal("后天", Assert.Single(notices.select_Emergency(Keys("company_id", key, "Title", "停电"), 10, 0, out total).Rows.Cast<DataRow>())["Content"]);
            Assert.Equal(1, notices.Delete(notice.id.ToString(), "u"));
            // Delete with a user sets del_flag to 'D', and the company's list then excludes the
            // notice.
            Assert.Equal("D", notices.select_EmergencyByID(notice.id.ToString()).del_flag);
            Assert.Empty(notices.select_Emergency(Keys("company_id", key), 10, 0, out total).Rows);
        }

        [Fact]
        public void EveryOtherStatementRuns()
        {
            // One inbound head (ie_flag 1) with a 10-unit G1 line and one outbound head (ie_flag
            // 2) with 3 units of G1. Company-wide head queries therefore see two heads.
            int headId = AddHead(1, "E" + key), outId = AddHead(2, "X" + key);
            int lineId = AddLine(headId, "G1", 10m);
            AddLine(outId, "G1", 3m);
            Hashtable h = Keys("company_id", key);
            int n;
            LORLENEX_RegIn_HeadDAO heads = new LORLENEX_RegIn_HeadDAO();
            LORLENEX_RegIn_ListDAO lines = new LORLENEX_RegIn_ListDAO();
            Assert.NotNull(heads.select_LORLENEX_RegIn_HeadByEApproval_N0(Keys("EApproval_N0", "HF" + key, "ie_flag", 1)));
            Assert.NotNull(heads.GetHeadBuuseNo(Keys("Business_No", key + "1")));
            Assert.Equal(2, heads.select_entity_de_(h).Count);
            Assert.Equal(2, heads.select_ControlList(h, 10, 0, out n).Rows.Count);
            Assert.Equal(2, heads.select_ControlList_(h).Rows.Count);
            Assert.Single(heads.select_Create(Keys("company_id", key, "ie_flag", 1)).Rows);
            Assert.Single(heads.select_LORLENEX_RegIn_HeadNew(headId.ToString(), "7", "1", key).Rows);
            // The print head's Total_Qty is the single line's 10.
            Assert.Equal(10m, Convert.ToDecimal(heads.select_Head_Print(headId.ToString(), "1").Rows[0]["Total_Qty"]));
            Assert.Equal(2, heads.SelectDeclareRegOutReport(h, 10, 0, out n).Rows.Count);

            Assert.Equal("G1", lines.select_LORLENEX_RegIn_List(lineId.ToString()).G_No);
            Assert.Equal("G1", lines.select_LORLENEX_RegIn_List_id(lineId).G_No);
            Assert.Equal("G1", lines.select_LORLENEX_RegIn_List_id(Keys("id", lineId)).G_No);
            Assert.Single(lines.select_LORLENEX_RegIn_List_id(lineId, "").Rows);
            Assert.Single(lines.select_LORLENEX_RegIn_ListBy_List(Keys("head_id", headId), 10, 0, out n).Rows);
            Assert.Single(lines.select_LORLENEX_RegIn_s(Keys("head_id", headId)).Rows);
            Assert.Single(lines.select_List_Print(headId.ToString()).Rows);
            Assert.Single(lines.select_LORLENEX_RegIn_List_No(headId.ToString()).Rows);
            Assert.NotNull(lines.CheckExists_Spare("SP1"));
            Assert.NotNull(lines.CheckExists_Spare("SP1", headId.ToString()));
            // GetinDepoNo finds nothing until a line's Serial_No is set to the key.
            Assert.Null(lines.GetinDepoNo(key));
            LORLENEX_RegIn_List line = lines.select_List_en(Keys("head_id", headId));
            line.Serial_No = key;
            Assert.Equal(1, lines.Update(line));
            Assert.NotNull(lines.GetinDepoNo(key));
            // Passing true for the inbound head gives its 10-unit line; passing false for the
            // outbound head gives the SP1 line.
            Assert.Equal(10m, Assert.Single(lines.selectGNo(Keys("head_id", headId), true)).Qty);
            Assert.Equal("SP1", Assert.Single(lines.selectGNo(Keys("head_id", outId), false)).Spare);
            Assert.Single(lines.select_entity(Keys("head_id", headId), true));
            // Get_ReginOutNum returns the outbound 3 units, and Get_Inventory the inbound line.
            Assert.Equal(3m, Assert.Single(lines.Get_ReginOutNum(h)).Qty);
            Assert.Equal(lineId, Assert.Single(lines.Get_Inventory(h)).id);
            Assert.Single(lines.select_headid(Keys("head_id", headId)).Rows);
            // Delete_ as user 7 removes the outbound head's one line.
            Assert.Equal(1, lines.Delete_(outId.ToString(), "7"));

            CheckLogDAO checks = new CheckLogDAO();
            checks.Inser_entity(new CheckLog { InDepo_No = "IN1", ComID = key });
            Assert.Single(checks.GetEntity_tb(Keys("ComID", key)).Rows);
            Assert.Single(checks.SelectDecReport(h).Rows);
            // After that delete, selectKuCun reports a Stock_Qty of 10 for the company.
            Assert.Equal(10m, Convert.ToDecimal(checks.selectKuCun(h).Rows[0]["Stock_Qty"]));
            Assert.Single(checks.selextChuRuKu(h).Rows);

            TProtiondeclareHeadDao pd = new TProtiondeclareHeadDao();
            TProtiondeclareListDao pl = new TProtiondeclareListDao();
            string bill = "B" + key;
            int pdId = pd.Insert(new T_protiondeclare_head { billNo = bill, Create_By = key });
            int plId = pl.Insert(new T_protiondeclare_list { billNo = bill, billDetailId = 1, qty = 1m, Create_By = key });
            Assert.True(plId > 0);
            Assert.Single(pd.select_T_protiondeclare_head_pager(Keys("Create_By", key), 10, 0, out n).Rows);
            Assert.Single(pd.select_TProtiondeclareOutList(Keys("billNo", bill)).Rows);
            Assert.Single(pd.select_T_protiondeclare_head_xml(Keys("billNo", bill)).Rows);
            Assert.Single(pd.select_T_protiondeclare_head_Export(Keys("Create_By", key)).Rows);
            T_protiondeclare_head ph = pd.GetEntityById(pdId);
            ph.remark = "r";
            Assert.Equal(1, pd.Update(ph));
            Assert.Equal(1, pd.UpdateTProtionDeclareHeadService(Keys("billNo", bill, "declare_flag", 2)));
            // protiondeclare_2_pre_delegate creates bill "B2" + key from the declared bill and
            // returns its row. Its one line is then found by the paged list query.
            Assert.Equal("B2" + key, pd.protiondeclare_2_pre_delegate(Keys("billNo", "B2" + key, "declare_billNo", bill, "Create_By", key)).Rows[0]["billNo"]);
            Assert.Single(pl.select_T_protiondeclare_list_pager(Keys("billNo", "B2" + key), 10, 0, out n).Rows);
            // kkTime of an outbound detail row for the bill shows up as the head's ieDate after
            // update_T_protiondeclare_head_kktime.
            Sql("INSERT INTO T_protionout_detail (billNo, kkTime, Create_By) VALUES (@p0, '2020-03-04 05:06:07', @p1)", bill, key);
            pd.update_T_protiondeclare_head_kktime(bill);
            Assert.Equal(new DateTime(2020, 3, 4, 5, 6, 7), pd.GetEntityById(pdId).ieDate);
            pd.update_T_protionout_list_forImport_nweight(key);
            pd.delete_T_protiondeclare_Relation(bill);
            // After delete_T_protiondeclare_Relation, deleting the link by line id affects no row,
            // while the line itself still deletes by id.
            Assert.Equal(0, pl.delete_T_protiondeclare_2_protionout(plId.ToString()));
            Assert.Equal(1, pl.DeleteById(plId.ToString()));
            pl.DeleteByBillNo("B2" + key);
            pd.DeleteById(pdId.ToString());
            Assert.Null(pd.GetEntityById(pdId));

            InventoryLogDAO inv = new InventoryLogDAO();
            InventoryLog il = new InventoryLog { InventoryNo = key, G_No = "G1", G_Name = "轴承", company_id = key };
            // Insert fills il.ID, which the lookup by batch must return.
            inv.Insert(il);
            Assert.Equal(1, inv.Update(il));
            Assert.Equal(il.ID, inv.select_entity(Keys("InventoryNo", key)).ID);
            Assert.Single(inv.GetInvetory(h, 10, 0, out n).Rows);
            // One row for the batch, although only the fixed table received a line here.
            Assert.Single(new InventoryLogPDADAO().select_table(Keys("InventoryNo", key)).Rows);
            Assert.Single(new TWMSCheck_FileDAO().GetInvetory(h, 10, 0, out n).Rows);

            ReginStockLogDAO plans = new ReginStockLogDAO();
            ReginStockLog plan = new ReginStockLog { recordNo = "R1", qty = 5m, qty2 = 1m, qty_left = 4m, ComID = key };
            // Insert fills plan.id, which GetObject and Get_List_ use afterwards.
            plans.Insert(plan);
            plan.Unit = "个";
            Assert.Equal(1, plans.Update(plan));
            Assert.Equal("个", plans.GetObject(plan.id.ToString()).Unit);
            Assert.Single(plans.Get_List_1(Keys("ComID", key)).Rows);
            Assert.Single(plans.Get_del(Keys("ComID", key)).Rows);
            Assert.Single(plans.Get_List_(Keys("id", plan.id)));
            Assert.Single(plans.Get_ReginStockLog(Keys("ComID", key)));
        }
    }
}
