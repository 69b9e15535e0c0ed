/*
 * Reads and saves the links between customer groups and warehouses through one Sys_Dept_WareDao.
 * It can also package a group's linked and remaining warehouses into one DataSet.
 */
using System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;
using System.Data;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 客户组与仓库关系
    /// </summary>
    public class SysDeptWareBFO
    {
        private Sys_Dept_WareDao dao = new Sys_Dept_WareDao();

        /// <summary>
        /// 查询客户组与仓库关系
        /// </summary>
        /// <param name="deptId">客户组Id</param>
        /// <returns></returns>
        public DataTable SelectSysDeptWareList(string deptId)
        {
            return dao.SelectSysDeptWareList(deptId);
        }

        /// <summary>
        /// 查询客户组与仓库关系DataSet
        /// </summary>
        /// <param name="strDeptId">客户组Id</param>
        /// <returns></returns>
        public DataSet SelectWareDS(string strDeptId)
        {
            DataSet ds = new DataSet();
            DataTable dt = dao.SelectSysDeptWareList(strDeptId);
            // The tables are named Selected and Left so callers can find them in the DataSet by
            // name.
            dt.TableName = "Selected";
            DataTable dtLeft = dao.SelectLeftWare(strDeptId);
            dtLeft.TableName = "Left";
            // Copies are added because a DataTable that already belongs to a DataSet cannot be
            // added to another.
            ds.Tables.Add(dt.Copy());
            ds.Tables.Add(dtLeft.Copy());
            return ds;
        }

        public DataTable SelectSysDeptWareByUserId(string userId, string rightId)
        {
            // The user and right ids are passed to the DAO as a Hashtable under the keys UserId
            // and RightId.
            Hashtable ht = new Hashtable();
            ht.Add("UserId", userId);
            ht.Add("RightId", rightId);
            return dao.SelectSysDeptWareByUserId(ht);
        }

        /// <summary>
        /// 保存客户组与仓库关系集合
        /// </summary>
        /// <param name="dt">DataTable集合</param>
        /// <param name="strDeptID">客户组Id</param>
        public void SaveDeptWare(DataTable dt, string strDeptID)
        {
            dao.SaveDeptWare(dt, strDeptID);
        }
    }
}
