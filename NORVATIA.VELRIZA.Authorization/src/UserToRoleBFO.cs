/*
 * Adds, removes and lists user-to-role links through UserToRoleDAO. It skips an insert when the
 * same condition already finds a link.
 */
using System.Data;

namespace NORVATIA.VELRIZA.Authorization
{
	public class UserToRoleBFO
	{
        private UserToRoleDAO dao = new UserToRoleDAO();

		#region 请自行添加功能

        /// <summary>
        /// 插入角色
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_user_to_role obj)
        {
            // The new link is also the search condition. If the returned table has any row, 0
            // comes back and nothing is inserted.
            DataTable dt = dao.SelectBy(obj);
            if (dt != null && dt.Rows.Count > 0)
                return 0;

            return dao.Insert(obj);
        }

        /// <summary>
        ///删除 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool DeleteBy(sys_user_to_role obj)
        {
            return dao.DeleteBy(obj);
        }

        /// <summary>
        /// 根据指定条件获取某用户的角色
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable SelectBy(sys_user_to_role obj)
        {
            return dao.SelectBy(obj);
        }

		#endregion
	}
}
