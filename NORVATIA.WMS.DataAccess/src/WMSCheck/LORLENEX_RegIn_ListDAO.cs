/*
 * Reads and writes LORLENEX_RegIn_List records through the WMS SQL map. Most lookups come in pairs
 * or overloads that differ by statement id, parameter shape or a boolean that chooses between two
 * statements. Several methods build a Hashtable from plain arguments, and the key names they use,
 * such as head_id, id and Create_By, decide which rows the mapped statement touches. Insert,
 * Update and the delete variants return the base DAO's counts. The stock, outbound and inventory
 * lookups return typed lists.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// LORLENEX_RegIn_ListDAO
    /// </summary>
    public class LORLENEX_RegIn_ListDAO : BaseIBatisDao<LORLENEX_RegIn_List>
    {
        public LORLENEX_RegIn_ListDAO() : base(SqlMapManager.WMS_MAP) { }

        #region 关务
        public LORLENEX_RegIn_List select_LORLENEX_RegIn_List(string id)
        {
            return this.GetModelById("select_LORLENEX_RegIn_List", id);
        }
        #endregion

        #region 仓库
        public DataTable select_LORLENEX_RegIn_ListNew(string reginNo, string userId, string ie_flag, string C_Start)
        {
            // reginNo is stored under "head_id", so it selects list rows by their head, not by
            // their own id.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("head_id", reginNo);
            Hashtable.Add("Create_By", userId);
            Hashtable.Add("ie_flag", ie_flag);
            // C_Start is added only when it is non-null and non-empty, so the statement sees the
            // key only when a value was given.
            if (!string.IsNullOrEmpty(C_Start))
            {
                Hashtable.Add("C_Start", C_Start);
            }
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_ListNew",
                                                                Hashtable
                                                              );
            return rssultTable;
        }

        public DataTable select_LORLENEX_RegIn_ListBy_List(Hashtable Hashtable
                                                      , int pageSize, int pageIndex, out int recordCount)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_ListBy_List",
                                                                Hashtable,
                                                                pageIndex * pageSize,
                                                                pageSize,
                                                                out recordCount);

            return rssultTable;
        }

        public DataTable select_LORLENEX_RegIn_s(Hashtable table)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_s",
                                                                table);

            return rssultTable;
        }

        public DataTable select_List_Print(string Headid)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_List_Print",
                                                                Headid);

            return rssultTable;
        }

        public DataTable select_LORLENEX_RegIn_List_id(int id, string a)
        {//实物产品目录 
            // Runs select_LORLENEX_RegIn_List_idNew with only the int id and returns raw rows. The
            // overloads below run select_LORLENEX_RegIn_List_id and return an entity.
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_List_idNew", id);
            return rssultTable;
        }
        #endregion

        public LORLENEX_RegIn_List select_LORLENEX_RegIn_List_id(int id)
        {//实物产品目录 
            return this.GetModelById("select_LORLENEX_RegIn_List_id", id);

        }

        /// <summary>
        /// Same statement as the int overload, but the conditions come from the Hashtable's keys
        /// instead of a single id.
        /// </summary>
        public LORLENEX_RegIn_List select_LORLENEX_RegIn_List_id(Hashtable table)
        {
            return this.GetModelById("select_LORLENEX_RegIn_List_id", table);
        }

        public DataTable select_LORLENEX_RegIn_List_No(string id)
        {
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_LORLENEX_RegIn_List_No",
                                                                id);
            return rssultTable;
        }

        /// <summary>
        /// 根据Spare判断其是否存在
        /// </summary>
        /// <param name="Spare">Spare</param>
        /// <returns>入库申报交接单表头</returns>
        public LORLENEX_RegIn_List CheckExists_Spare(string Spare)
        {
            // The single-argument form runs CheckExists_Spare with the raw string and applies no
            // head condition.
            LORLENEX_RegIn_List Spares = base.QueryForObject("CheckExists_Spare", Spare);

            return Spares;
        }

        public LORLENEX_RegIn_List CheckExists_Spare(string Spare, string inDepoNo)
        {
            // The two-argument form runs CheckExists_SpareNew and adds inDepoNo under "head_id",
            // so the Spare value is checked against one head only.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("Spare", Spare);
            Hashtable.Add("head_id", inDepoNo);
            LORLENEX_RegIn_List Spares = base.QueryForObject("CheckExists_SpareNew", Hashtable);

            return Spares;
        }


        /// <summary>
        /// 根据入库申报交接单流水号判断其是否存在
        /// </summary>
        /// <param name="inDepoNo">入库申报交接单流水号</param>
        /// <returns>入库申报交接单表头</returns>
        public LORLENEX_RegIn_List GetinDepoNo(string inDepoNo)
        {
            return base.QueryForObject("GetinDepoNo", inDepoNo);
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>实体ID</returns>
        public int Insert(LORLENEX_RegIn_List entity)
        {
            int count = Insert("insert_LORLENEX_RegIn_List", entity);
            return count;
        }


        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>所影响的行数</returns>
        public int Update(LORLENEX_RegIn_List entity)
        {
            int count = Update("update_LORLENEX_RegIn_List", entity);
            return count;
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="reginNo">表头ID</param>
        /// <param name="userId">用户ID</param>
        /// <returns>删除的行数</returns>
        public int Delete(string reginNo, string userId)
        {
            // Deletes by head: reginNo goes under "head_id" together with Create_By. DeleteCheckNo
            // runs the same statement but passes "id", so the statement's behaviour depends on
            // which key is present.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("head_id", reginNo);
            Hashtable.Add("Create_By", userId);
            int count = Delete("delete_up_LORLENEX_RegIn_List", Hashtable);
            return count;
        }

        #region 海关
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="reginNo">表头ID</param>
        /// <param name="userId">用户ID</param>
        /// <returns>删除的行数</returns>
        public int Delete_(string reginNo, string userId)
        {
            // Uses the trailing-underscore statement delete_up_LORLENEX_RegIn_List_, which is
            // different from the one used by Delete, with the same head_id and Create_By keys.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("head_id", reginNo);
            Hashtable.Add("Create_By", userId);
            int count = 0;
            count = Delete("delete_up_LORLENEX_RegIn_List_", Hashtable);
            return count;
        }
        #endregion

        #region 仓库
        /// <summary>
        /// Shares delete_up_LORLENEX_RegIn_List with Delete, but keys the delete by "id" rather
        /// than "head_id".
        /// </summary>
        public int DeleteCheckNo(string id, string userId)
        {
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("id", id);
            Hashtable.Add("Create_By", userId);
            int count = Delete("delete_up_LORLENEX_RegIn_List", Hashtable);
            return count;
        }
        #endregion

        #region 查询按编码分开
        public IList<LORLENEX_RegIn_List> selectGNo(Hashtable table, bool st)
        {
            IList<LORLENEX_RegIn_List> list = new List<LORLENEX_RegIn_List>();
            // st chooses the statement: true runs selectGNo and false runs selectGNo_1. Either way
            // the initial empty list is replaced by the query result.
            if (st)
            {
                list = this.GetList("selectGNo", table);
            }
            else
            {
                list = this.GetList("selectGNo_1", table);
            }
            return list;
        }
        #endregion

        #region 查询单据表体
        public IList<LORLENEX_RegIn_List> select_entity(Hashtable table, bool ST)
        {
            IList<LORLENEX_RegIn_List> list = null;
            // ST true runs select_entity and false runs select_List. The list starts as null, and
            // one of the two branches always assigns it.
            if (ST)
            {//查询产品目录
                list = this.GetList("select_entity", table);
            }
            else
            {
                list = this.GetList("select_List", table);
            }
            return list;
        }

        public LORLENEX_RegIn_List select_List_en(Hashtable table)
        {//查询海关产品目录
            return base.QueryForObject("select_List_en", table);
        }
        #endregion

        #region 获取库存数
        public IList<LORLENEX_RegIn_List> Get_NumStock(Hashtable table)
        {//获取库存数
            // Returns the rows produced by Get_NumStock for the given conditions, as a typed list.
            return this.GetList("Get_NumStock", table);
        }
        #endregion
        #region 获取已经出库数
        public IList<LORLENEX_RegIn_List> Get_ReginOutNum(Hashtable table)
        {//获取出库数
            return this.GetList("Get_ReginOutNum", table);
        }
        #endregion

        public List<LORLENEX_RegIn_List> Get_Inventory(Hashtable table)
        {//盘点--核放海关表体
            // The "as" cast gives null if the mapped list is not a List<LORLENEX_RegIn_List>, so
            // callers must handle null.
            return this.GetList("Get_Inventory", table) as List<LORLENEX_RegIn_List>;
        }

        public DataTable select_headid(Hashtable table)
        {//出库取得除商品编码 
            // Runs select_headid with the given conditions and returns the raw rows.
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_headid",
                                                                table);
            return rssultTable;
        }

    }
}
