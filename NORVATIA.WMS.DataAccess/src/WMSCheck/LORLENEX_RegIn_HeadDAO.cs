/*
 * Queries and maintains LORLENEX_RegIn_Head records through the WMS SQL map. The first group of
 * lookups takes caller-built Hashtables and returns single entities, lists, a single string or
 * paged DataTables. The second group of lookups takes plain strings and builds its own Hashtable
 * with fixed key names. Update and Delete return the base DAO's row counts. The declaration report
 * is offered both paged and unpaged over one statement.
 */
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// LORLENEX_RegIn_HeadDAO
    /// </summary>
    public class LORLENEX_RegIn_HeadDAO : BaseIBatisDao<LORLENEX_RegIn_Head>
    {
        public LORLENEX_RegIn_HeadDAO() : base(SqlMapManager.WMS_MAP) { }

        #region 关务
        public LORLENEX_RegIn_Head select_LORLENEX_RegIn_HeadByid(Hashtable ht)
        {
            // The whole Hashtable is passed as the "id" argument, so the statement reads its
            // conditions from the table's keys.
            return this.GetModelById("select_LORLENEX_RegIn_HeadByid", ht);
        }

        public LORLENEX_RegIn_Head select_LORLENEX_RegIn_HeadByEApproval_N0(Hashtable ht)
        {
            return base.QueryForObject("select_LORLENEX_RegIn_HeadByEApproval_N0", ht);
        }

        /// <summary>
        /// Only the EApproval_N0 column of the first row is used. A null table or an empty result
        /// gives an empty string, not null, so callers test for emptiness rather than null.
        /// </summary>
        public string select_EApproval_N0(Hashtable ht)
        {
            string eApprovalNo = "";
            DataTable dt = base.ExecuteQueryForDataSet("select_EApproval_N0", ht);
            if (dt != null && dt.Rows.Count > 0)
                eApprovalNo = dt.Rows[0]["EApproval_N0"].ToString();
            return eApprovalNo;
        }

        /// <summary>
        /// 根据业务受理单号判断其是否存在
        /// </summary>
        /// <param name="ht">业务受理单号</param>
        /// <returns>核放准单表体</returns>
        public LORLENEX_RegIn_Head Check_Business_No(Hashtable ht)
        {
            return base.QueryForObject("Check_Business_No", ht);
        }

        public LORLENEX_RegIn_Head GetHeadBuuseNo(Hashtable ht)
        {
            return base.QueryForObject("GetHeadBuuseNo", ht);
        }

        public LORLENEX_RegIn_Head select_LORLENEX_RegIn_Head_id(int id)
        {
            return base.QueryForObject("select_LORLENEX_RegIn_Head_id", id);
        }

        public List<LORLENEX_RegIn_Head> select_entity_de(Hashtable table)
        {
            // ToList copies the base list into a new List<LORLENEX_RegIn_Head>, so the caller
            // receives a List rather than the IList.
            return base.GetList("select_entity_de", table).ToList<LORLENEX_RegIn_Head>();
        }

        /// <summary>
        /// Runs the same select_entity_de statement as select_entity_de and returns the same result
        /// for the same table.
        /// </summary>
        public List<LORLENEX_RegIn_Head> select_entity_de_(Hashtable table_)
        {
            return base.GetList("select_entity_de", table_).ToList<LORLENEX_RegIn_Head>();
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        public void Insert(LORLENEX_RegIn_Head entity)
        {
            // Writes through insert_LORLENEX_RegIn_HeadNew and returns nothing, so the caller gets
            // no key from this call.
            base.Insert("insert_LORLENEX_RegIn_HeadNew", entity);
        }

        public DataTable select_LORLENEX_RegIn_HeadBy_List(Hashtable Hashtable
                                                      , int pageSize, int pageIndex, out int recordCount)
        {
            // pageIndex is zero-based: pageIndex 2 with pageSize 20 starts at 40. recordCount is
            // the total number of matches across all pages.
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_HeadBy_List",
                                                                Hashtable,
                                                                pageIndex * pageSize,
                                                                pageSize,
                                                                out recordCount);

            return rssultTable;
        }

        public DataTable select_ControlList(Hashtable Hashtable
                                                      , int pageSize, int pageIndex, out int recordCount)
        {
            // Paged form of the control list. select_ControlList_ below runs a separate statement
            // without paging.
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_ControlList",
                                                                Hashtable,
                                                                pageIndex * pageSize,
                                                                pageSize,
                                                                out recordCount);

            return rssultTable;
        }

        /// <summary>
        /// Runs the trailing-underscore statement with no offset or page size, so every matching
        /// row is returned.
        /// </summary>
        public DataTable select_ControlList_(Hashtable Hashtable)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_ControlList_", Hashtable);
            return rssultTable;
        }

        public DataTable select_Create(Hashtable Hashtable)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_Create", Hashtable);
            return rssultTable;
        }

        #endregion

        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>所影响的行数</returns>
        public int Update(LORLENEX_RegIn_Head entity)
        {
            int count = Update("update_LORLENEX_RegIn_Head", entity);
            return count;
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="table">删除条件</param>
        /// <returns>删除的行数</returns>
        public int Delete(Hashtable table)
        {
            int count = Delete("delete_up_LORLENEX_RegIn_Head", table);
            return count;
        }

        #region 仓库
        public DataTable select_LORLENEX_RegIn_HeadNew(string reginNo, string userId, string ie_flag, string comID)
        {
            // The parameters are renamed for the statement: reginNo becomes "id", userId becomes
            // "Create_By" and comID becomes "company_id". All four keys are always added, even
            // when a value is null.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("id", reginNo);
            Hashtable.Add("Create_By", userId);
            Hashtable.Add("ie_flag", ie_flag);
            Hashtable.Add("company_id", comID);
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_HeadNew",
                                                                Hashtable);

            return rssultTable;
        }

        public DataTable select_Head_Print(string id, string ie_flag)
        {
            Hashtable Hashtable = new Hashtable();
            // Only id and ie_flag are passed, so the print query has no user or company condition
            // from this method.
            Hashtable.Add("id", id);
            Hashtable.Add("ie_flag", ie_flag);
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_Head_Print",
                                                                Hashtable
                                                              );
            return rssultTable;
        }
        #endregion

        #region 报关单入出库报表
        /// <summary>
        /// 报关单入出库报表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectDeclareRegOutReport(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // Both overloads run SelectDeclareRegOutReport. This one asks for one zero-based page
            // starting at CurrentPageIndex * PageSize and reports the total through recordCount.
            return this.ExecuteQueryForDataSet("SelectDeclareRegOutReport", hashtable, CurrentPageIndex * PageSize, PageSize, out recordCount);
        }

        /// <summary>
        /// 报关单入出库报表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectDeclareRegOutReport(Hashtable hashtable)
        {
            // Same statement as the paged overload, but without an offset or page size, so it
            // returns every matching row.
            return this.ExecuteQueryForDataSet("SelectDeclareRegOutReport", hashtable);
        }

        #endregion
    }

}
