using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DotNet.Framework.Common;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.DataAccess.BaseData;
using NORVATIA.WMS.Model.BaseData;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>012's BaseData DAOs (jobs J1–J5 of the WMS library) against the SQL Server stand-in.</summary>
    public class WmsBaseDataTests
    {
        private static string NewKey()
        {
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Runs cleanup SQL; {0} is the test's key.</summary>
        private static void Sql(string text, string key)
        {
            using (SqlConnection conn = new SqlConnection(SqlMapperManager.GetMapper(SqlMapManager.WMS_MAP).DataSource.ConnectionString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(text, conn);
                cmd.Parameters.AddWithValue("@k", key);
                cmd.ExecuteNonQuery();
            }
        }

        private static Hashtable Keys(params object[] pairs)
        {
            Hashtable table = new Hashtable();
            for (int i = 0; i < pairs.Length; i += 2) table.Add(pairs[i], pairs[i + 1]);
            return table;
        }

        private static TCode Code(string type, string id, string name, int active, int sortNo)
        {
            return new TCode { Codetype = type, CodeId = id, CodeName = name, IsActive = active, SortNo = sortNo };
        }

        [Fact]
        public void CodeTablesFeedTheDictionaryAndThePagedList()
        {
            string type = NewKey();
            try
            {
                new TCodeTypeDao().Insert(new TCodeType { CodeTypeId = type, CodeTypeName = "币制" });
                TCodeDao dao = new TCodeDao();
                dao.Insert(Code(type, "USD", "美元", 1, 2));
                dao.Insert(Code(type, "CNY", "人民币", 1, 1));
                dao.Insert(Code(type, "JPY", "日元", 1, 4));
                dao.Insert(Code(type, "EUR", "欧元", 1, 3));
                dao.Insert(Code(type, "OLD", "旧币", 0, 5));

                Assert.Contains(new TCodeTypeDao().GetAll(), t => t.CodeTypeId == type && t.CodeTypeName == "币制");
                Assert.Equal("币制", new TCodeTypeDao().GetObject(type).CodeTypeName);
                Assert.Contains(dao.GetDistinctCodeType().Rows.Cast<DataRow>(), r => type.Equals(r["Codetype"]));
                Assert.Equal(4, dao.SelectTCodeGProperty(type).Rows.Count);
                Assert.Equal(new[] { "CNY", "USD", "EUR", "JPY" }, dao.GetByCodeType(type).Select(c => c.CodeId));
                int total;
                DataTable page = dao.GetListByPager(Keys("Codetype", type), 2, 0, out total);
                Assert.Equal(new[] { "CNY", "USD" }, page.Rows.Cast<DataRow>().Select(r => r["CodeId"]));
                Assert.Equal(5, total);
                page = dao.GetListByPager(Keys("Codetype", type), 2, 2, out total);
                Assert.Equal("OLD", Assert.Single(page.Rows.Cast<DataRow>())["CodeId"]);

                Assert.Equal("美元", dao.GetCodeNameByCodeTypeAndId(Keys("Codetype", type, "CodeId", "USD")));
                Assert.Equal("", dao.GetCodeNameByCodeTypeAndId(Keys("Codetype", type, "CodeId", "GBP")));
                TCode usd = dao.GetEntityById(Keys("Codetype", type, "CodeId", "USD"));
                usd.CodeName = "美金";
                Assert.Equal(1, dao.Update(usd, type));
                Assert.Equal(1, new DotNet.Framework.DataAccess.TLogSqlDao().ExportTLogSqlList(Keys("OperationUser", type)).Rows.Count);
                Assert.Equal(1, dao.UpdateIsActive(Keys("Codetype", type, "CodeId", "USD", "IsActive", 0)));
                Assert.Equal(new[] { "CNY", "EUR", "JPY" }, dao.GetByCodeType(type).Select(c => c.CodeId));
                Assert.Equal("美金", dao.GetCodeNameByCodeTypeAndId(Keys("Codetype", type, "CodeId", "USD")));
            }
            finally
            {
                Sql("DELETE FROM T_CODE WHERE Codetype = @k; DELETE FROM T_CODE_TYPE WHERE CodeTypeId = @k; DELETE FROM T_LOG_SQL WHERE OperationUser = @k", type);
            }
        }

        [Fact]
        public void GoodsPropertyTemplateDrivesTheFormAndTheImportMapping()
        {
            string type = NewKey(), table = NewKey();
            try
            {
                TCodeDao codes = new TCodeDao();
                codes.Insert(Code(type, "Brand", "品牌", 1, 1));
                codes.Insert(Code(type, "Qty", "数量", 1, 2));
                codes.Insert(Code(type, "RegIn_No", "预入库单号", 1, 3));
                TGPropertyDao dao = new TGPropertyDao();
                // the rows a page picks from the property codes (SplicePage's query), with their flags set
                DataTable picked = dao.GetTCodeByCodeType(Keys("GType", type, "ItemE", "RegIn_No"));
                Assert.Equal(new[] { "Brand", "Qty" }, picked.Rows.Cast<DataRow>().Select(r => r["CodeID"]));
                picked.Rows[1]["Is_Empty"] = 0;
                Assert.True(dao.InsertTGPropertyWithTrans(picked.Select(), Keys("GTypeHashParam", type), "u1"));

                DataTable form = dao.GetGPropertyBygType(Keys("GType", type, "IeFlag", "E", "ItemE", "RegIn_No"));
                Assert.Equal(new[] { "品牌:Brand:1:1", "数量:Qty:0:2" },
                    form.Rows.Cast<DataRow>().Select(r => r["ItemC"] + ":" + r["ItemE"] + ":" + r["IsEmpty"] + ":" + r["SortNo"]));

                // a bad row rolls the whole replacement back: the old template stays
                picked.Rows[0]["Is_Empty"] = DBNull.Value;
                Assert.ThrowsAny<FormatException>(() => dao.InsertTGPropertyWithTrans(picked.Select(), Keys("GTypeHashParam", type), "u1"));
                Assert.Equal(2, dao.GetGPropertyBygType(Keys("GType", type)).Rows.Count);
                int total;
                Assert.Equal("Qty", Assert.Single(dao.GetListByPager(Keys("GType", type), 1, 1, out total).Rows.Cast<DataRow>())["ItemE"]);
                Assert.Equal(2, total);

                Hashtable mapKeys = Keys("TableName", table, "GType", type);
                dao.RelatedInsertTFieldMapWithTrans(mapKeys);
                dao.RelatedInsertOutTFieldMapWithTrans(mapKeys);
                DataTable map = new TFieldMapDao().GetFieldMap(Keys("TableName", table));
                Assert.Equal(new[] { "Brand", "Qty", "Volume_V", "Weight_G", "Weight_N" }, map.Rows.Cast<DataRow>().Select(r => r["MapField"]));
                Assert.Equal("decimal", map.Rows[1]["MapFieldType"]);
                Assert.Equal(1, Convert.ToInt32(map.Rows[1]["RequiredField"]));

                // the staged import is checked against the mapping's types
                Sql("CREATE TABLE " + table + " (Brand VARCHAR(30), Qty VARCHAR(30), Volume_V VARCHAR(30), Weight_G VARCHAR(30), Weight_N VARCHAR(30))", type);
                Sql("INSERT INTO " + table + " (Brand, Qty, Volume_V) VALUES ('A', '2.5', ''), ('B', 'x', '1')", type);
                TFieldMapDao fieldMaps = new TFieldMapDao();
                Assert.Equal("数量：1行不是数字；", fieldMaps.ImportMapFieldTypeCheck(Keys("TableName", table)));
                Sql("UPDATE " + table + " SET Qty = '3'", type);
                Assert.Equal("", fieldMaps.ImportMapFieldTypeCheck(Keys("TableName", table)));
            }
            finally
            {
                Sql("DROP TABLE IF EXISTS " + table + "; DELETE FROM T_FIELD_MAP WHERE Remark = @k; DELETE FROM T_GPROPERTY WHERE GType = @k; DELETE FROM T_CODE WHERE Codetype = @k", type);
            }
        }

        [Fact]
        public void CustomersBusinessUnitsAndDepots()
        {
            string key = NewKey();
            TBaseCompanyDao companies = new TBaseCompanyDao();
            TDepotInfoDao depots = new TDepotInfoDao();
            int parentId = 0;
            try
            {
                TCustDao dao = new TCustDao();
                parentId = dao.Insert(new TCust { CustCode = key, CustNameC = "母公司", CustNameE = key + "P" });
                Assert.True(parentId > 0);
                dao.Insert(new TCust { CustCode = key + "1", CustNameC = "子公司一", ParentCustCode = key, EmsNo = key });
                dao.Insert(new TCust { CustCode = key + "2", CustNameC = "子公司二", ParentCustCode = key });

                Assert.Equal(3, dao.GetTCust(key, 20, "1").Count);
                Assert.Equal(2, dao.GetTCust(key, 2, "1").Count);
                Assert.Equal(key, Assert.Single(dao.GetTCust(key, 20, "1", "yes")).CustCode);
                Assert.Equal(2, dao.SelectByFilter(new TCust { ParentCustCode = key }).Count);
                int total;
                Assert.Equal(key + "2", Assert.Single(dao.SelectTCustList(Keys("CustCode", key), 2, 1, out total).Rows.Cast<DataRow>())["CustCode"]);
                Assert.Equal(3, total);

                TCust parent = dao.GetCust(parentId);
                Assert.True(dao.CheckIsExist(new TCust { CustCode = key }));
                Assert.False(dao.CheckIsExist(parent));
                Assert.True(dao.CheckIsExistCustNameE(new TCust { CustNameE = key + "P" }));
                Assert.True(dao.checkEms_no(Keys("EmsNo", key)));
                Assert.True(dao.CheckIsExistParentCode(Keys("ParentCustCode", key)));
                Assert.True(dao.CheckExistsSubCust(parentId.ToString()));
                parent.ModifyBy = parentId;
                parent.CustNameC = "集团";
                Assert.Equal(1, dao.Update(parent));
                Assert.Equal(1, dao.FakeDelete(parent));
                Assert.Equal(1, dao.GetCust(parentId).DelFlag);
                Assert.False(dao.CheckIsExist(new TCust { CustCode = key }));

                TBaseCompany company = new TBaseCompany { TradeCo = key, FullCo = "经营单位" + key, CompanyLevel = "1" };
                companies.Insert(company);
                company = companies.GetObject(Assert.Single(companies.SelectByFilter(new TBaseCompany { TradeCo = key })).Id);
                company.CompanyLevel = "2";
                Assert.Equal(1, companies.Update(company, key));
                Assert.True(companies.IsExistTradeCo(new TBaseCompany { TradeCo = key }));
                Assert.False(companies.IsExistTradeCo(company));
                Assert.Equal(key, Assert.Single(companies.GetCompany(key, 5, 0)).TradeCo);
                DataSet ds = companies.SelectTBaseCompanyProcList(Keys("TradeCo", key, "PageSize", 10, "PageIndex", 0), out total);
                Assert.Equal(1, total);
                Assert.Equal(company.Id, Convert.ToInt32(ds.Tables[0].Rows[0]["Id"]));
                Assert.Equal(1, companies.SelectTBaseCompanyList(Keys("TradeCo", key), 10, 0, out total).Rows.Count);

                TDepotInfo depot = new TDepotInfo { DepotCode = key, DepotName = "一号库" };
                depots.Insert(depot);
                Assert.True(depots.CheckDepotInfoExists(new TDepotInfo { DepotCode = key }));
                depot = depots.GetTDepotInfoById(depots.SelectTDepotInfoList(Keys("DepotCode", key), 10, 0, out total).Rows[0]["Id"].ToString());
                Assert.False(depots.CheckDepotInfoExists(depot));
                depot.Tel = "123";
                Assert.Equal(1, depots.Update(depot));
                Assert.Equal(1, depots.Delete(depot.Id));
                Assert.Equal(1, companies.Delete(company.Id, key));
            }
            finally
            {
                Sql("DELETE FROM T_CUST WHERE CustCode LIKE CONCAT(@k, '%'); DELETE FROM T_BASE_COMPANY WHERE TradeCo = @k; DELETE FROM T_DEPOT_INFO WHERE DepotCode = @k; DELETE FROM T_LOG_SQL WHERE OperationUser = @k", key);
                Sql("DELETE FROM T_LOG_SQL WHERE OperationUser = @k AND MenuName = '客户信息'", parentId.ToString());
            }
        }

        [Fact]
        public void GoodsAndMaterialFiling()
        {
            string key = NewKey();
            try
            {
                TGoodsDao goods = new TGoodsDao();
                goods.Insert(new TGoods { GCode = key, GName = "螺丝", GTypeCode = key });
                goods.Insert(new TGoods { GCode = key + "B", GName = "螺母", GTypeCode = key });
                Assert.Equal(2, goods.SelectGoodsByTypeCode(key, 5, key).Count);
                TGoods screw = Assert.Single(goods.SelectGoodsByTypeCode(key, 1, key));
                int total;
                Assert.Equal(2, goods.SelectTGoodsList(Keys("GTypeCode", key), 10, 0, out total).Rows.Count);
                Assert.True(goods.CheckIsExistKey(new TGoods { GCode = key, GTypeCode = key }));
                Assert.False(goods.CheckIsExistKey(screw));
                screw.GBarcode = "690";
                Assert.Equal(1, goods.Update(screw, key));
                Assert.Equal("690", goods.GetGoods(screw.Id.ToString()).GBarcode);
                Assert.Equal(1, goods.Delete(screw.Id.ToString(), key));
                Assert.NotEqual(0, goods.SelectDDLCodeType().Columns.Count);

                MaterialBaseDAO dao = new MaterialBaseDAO();
                int id = dao.Insert(new Material_Base { M_No = key, HS_Code = "8471300000", Merge_Name = "笔记本电脑", Company_id = key });
                dao.Insert(new Material_Base { M_No = key + "X", HS_Code = "8471410000", Company_id = key });
                Assert.Equal(key, Assert.Single(dao.GetMaterial_Base(key, 10, key, "E1", true)).M_No);
                Assert.Equal(2, dao.GetMaterial_Base("8471", 10, key, "E1", false).Count);
                Material_Base laptop = dao.GetEntityById(Keys("id", id, "Company_id", key));
                laptop.S_Model = "14寸";
                Assert.Equal(1, dao.Update(laptop, key));
                Assert.Equal("14寸", dao.GetObject(id.ToString()).S_Model);
                Assert.Equal(1, dao.del(Keys("id", id, "ModifyBy", key)));
                Assert.Equal(1, dao.GetListByPager(Keys("Company_id", key), 10, 0, out total).Rows.Count);
                Assert.Equal(1, total);
            }
            finally
            {
                Sql("DELETE FROM T_GOODS WHERE GTypeCode = @k; DELETE FROM Material_Base WHERE Company_id = @k; DELETE FROM T_LOG_SQL WHERE OperationUser = @k", key);
            }
        }

        [Fact]
        public void DocumentNumbersCountOnPerSequence()
        {
            string name = NewKey();
            try
            {
                TSequencesDao dao = new TSequencesDao();
                Hashtable table = Keys("SequenceName", name, "SequenceNextId", 0);
                Assert.Equal("1", dao.GetNextValue(table));
                Assert.Equal("2", dao.GetNextValue(Keys("SequenceName", name, "SequenceNextId", 0)));
                Assert.Equal("1", dao.GetNextValue(Keys("SequenceName", name + "b", "SequenceNextId", 0)));
                Assert.Equal(1, dao.UpdateSequencesDeleteId(new TSequences { SequenceName = name, DeleteId = "1" }));
            }
            finally
            {
                Sql("DELETE FROM T_Sequences WHERE SequenceName LIKE CONCAT(@k, '%')", name);
            }
        }
    }
}
