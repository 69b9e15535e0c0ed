/*
 * Keeps the list of sites linked to a department. Lookups cover one record, a department's sites,
 * a user's sites and the sites a department lacks. SaveDeptWare replaces the list as a whole:
 * inside one transaction on the base class's sqlMapper, it deletes every row of the department
 * through DeleteByDeptId, then inserts one row per DataTable row through Insert.
 */
using System;
using System.Collections;
using System.Data;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class Sys_Dept_WareDao : BaseIBatisDao<Sys_Dept_Ware>
    {
        public Sys_Dept_WareDao()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public Sys_Dept_Ware GetObject(Int32 Id)
        {
            return GetModelById("GetSysDeptWareById", Id);
        }

        public DataTable SelectSysDeptWareList(string deptId)
        {
            return ExecuteQueryForDataSet("SelectSysDeptWareByDeptId", deptId);
        }

        public int Update(Sys_Dept_Ware sysDeptWare)
        {
            return Update("UpdateSysDeptWare", sysDeptWare);
        }

        public int DeleteByDeptId(string deptId)
        {
            return Delete("DeleteSysDeptWare", deptId);
        }

        public void Insert(Sys_Dept_Ware sysDeptWare)
        {
            Insert("InsertSysDeptWare", sysDeptWare);
        }

        /// <summary>
        /// 查找某部门没有关联的站点
        /// </summary>
        /// <param name="strDeptId"></param>
        /// <returns></returns>
        public DataTable SelectLeftWare(string strDeptId)
        {
            return ExecuteQueryForDataSet("SelectLeftWare", strDeptId);
        }

        /// <summary>
        /// 根据登陆人查询站点信息
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectSysDeptWareByUserId(Hashtable hashtable)
        {
            // The conditions come in a Hashtable whose keys must match the names the statement
            // reads.
            return ExecuteQueryForDataSet("SelectSysDeptWareByUserId", hashtable);
        }

        public void SaveDeptWare(DataTable dt, string strDeptID)
        {
            try
            {
                // The delete and all inserts share one BeginTransaction/CommitTransaction pair;
                // any exception rolls back and is rethrown.
                sqlMapper.BeginTransaction();
                //删除部门下的站点
                DeleteByDeptId(strDeptID);

                // With a null or empty table only the delete runs, so the department ends with no
                // sites.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Sys_Dept_Ware obj = new Sys_Dept_Ware();
                        obj.Deptid = strDeptID;
                        // Each row needs a Value column and a Text column, which become WareCode
                        // and WareName; a missing column throws and the whole save is rolled back.
                        obj.WareCode = dt.Rows[i]["Value"].ToString(); 
                        obj.WareName = dt.Rows[i]["Text"].ToString();       
                        Insert(obj);
                    }
                }
                sqlMapper.CommitTransaction();
            }
            catch (Exception e)
            {
                sqlMapper.RollBackTransaction();
                throw e;
            }
        }
    }
}
