using System.Collections.Generic;
using Hc = System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// 角色功能权限
	/// </summary>
	public class RoleFunctionBFO
	{
		/// <summary>
		/// All members delegate to this one DAO instance.
		/// </summary>
		private RoleFunctionDAO dao = new RoleFunctionDAO();
		/// <summary>
		/// 查询角色功能权限列表
		/// </summary>
		/// <param name="obj">sys_role_to_functions</param>
		/// <returns></returns>
		public IList<sys_role_to_functions> SelectBy(sys_role_to_functions obj)
		{
			return dao.SelectBy(obj);
		}
		
		/// <summary>
		/// 根据ID查询角色功能权限
		/// </summary>
		/// <param name="id">角色功能权限ID</param>
		/// <returns></returns>
		public sys_role_to_functions SelectByID(int id)
		{
			return dao.SelectByID(id);
		}
		
		/// <summary>
		/// 更新角色功能权限
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int Update(sys_role_to_functions obj)
		{
			return dao.Update(obj);
		}

		/// <summary>
		/// 插入角色功能权限
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int Insert(sys_role_to_functions obj)
		{
			try
			{
				// Any exception from the DAO is absorbed and reported as 0.
				return dao.Insert(obj);
			}
			catch
			{
			}
			return 0;
		}

		/// <summary>
		/// 删除角色功能权限
		/// </summary>
		/// <param name="id">角色功能权限ID</param>
		/// <returns></returns>
		public bool Delete(int id)
		{
			return dao.Delete(id);
		}

        /// <summary>
        /// 清空角色功能权限
        /// </summary>
        /// <param name="flag">标识</param>
        /// <param name="roleid">角色ID</param>
        public void DeleteByFlag(string flag, int roleid)
        {
             // No result is returned, so callers cannot tell how many rows were cleared.
             dao.DeleteByFlag(flag, roleid);
        }

		/// <summary>
		/// 条件删除角色功能权限
		/// </summary>
		/// <param name="obj">sys_role_to_functions</param>
		/// <returns></returns>
		public bool DeleteBy(sys_role_to_functions obj)
		{
			// The DAO decides which fields of obj form the delete condition.
			return dao.DeleteBy(obj);
		}
	}
}
