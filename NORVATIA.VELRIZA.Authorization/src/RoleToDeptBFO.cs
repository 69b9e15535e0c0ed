/*
 * Adds, removes and lists role-to-department links through RoleToDeptDAO. It refuses to insert a
 * link that the same condition already finds.
 */
using System.Collections.Generic;
using System.Collections;

namespace NORVATIA.VELRIZA.Authorization
{
	public class RoleToDeptBFO
	{
        private RoleToDeptDAO dao = new RoleToDeptDAO();

		#region 请自行添加功能

        /// <summary>
        /// 插入部门和供应商角色
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_role_to_dept obj)
        {
            // The new object doubles as the search condition. Any existing match returns 0 without
            // inserting, so a result of 0 does not by itself mean the insert failed in the
            // database.
            IList<sys_role_to_dept> objlist = dao.SelectBy(obj);
            if (objlist != null && objlist.Count > 0)
                return 0;

            return dao.Insert(obj);
        }

        /// <summary>
        ///删除 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool DeleteBy(sys_role_to_dept obj)
        {
            return dao.DeleteBy(obj);
        }

        /// <summary>
        /// 根据指定条件获取某供应商的角色
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<sys_role_to_dept> SelectBy(sys_role_to_dept obj)
        {
            return dao.SelectBy(obj);
        }
		#endregion
	}
}
