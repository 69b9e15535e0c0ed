using System.Collections.Generic;
using hc = System.Collections;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// 功能
	/// </summary>
	public class FunctionBFO
	{
		/// <summary>
		/// All members delegate to this one DAO instance.
		/// </summary>
		private FunctionDAO dao = new FunctionDAO();

		/// <summary>
		/// 条件查询
		/// </summary>
		/// <param name="obj">实体(功能)</param>
		/// <returns></returns>
		public IList<sys_functions> SelectBy(sys_functions obj)
		{
			return dao.SelectBy(obj);
		}

        /// <summary>
        /// 查询用户相应菜单下的功能权限列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="pagepath">菜单地址</param>
        /// <returns></returns>
        public IList<sys_functions> SelectByUser(string userid, string pagepath)
        {
            return dao.SelectByUser(userid,pagepath);
        }
		/// <summary>
		/// 查询功能项根据ID
		/// </summary>
		/// <param name="id">功能项ID</param>
		/// <returns></returns>
		public sys_functions SelectByID(int id)
		{
			return dao.SelectByID(id);
		}
		
		/// <summary>
		/// 更新功能
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int Update(sys_functions obj)
		{
			return dao.Update(obj);
		}

		/// <summary>
		/// 插入功能
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int Insert(sys_functions obj)
		{
			// There is no null check here. Any exception from the DAO, including one caused by a
			// null argument, yields 0.
			try
			{
				return dao.Insert(obj);
			}
			catch
			{
			}
			return 0;
		}

		/// <summary>
		/// 删除功能
		/// </summary>
		/// <param name="id">功能ID</param>
		/// <returns></returns>
		public bool Delete(int id)
		{
			return dao.Delete(id);
		}

		/// <summary>
		/// 功能检查
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public bool Check(sys_functions obj)
		{
            var objs = dao.Check(obj);
            if (objs != null)
			{
				// Any non-null result from the DAO counts as a match. Its contents are not
				// inspected.
				return true;
			}
			return false;
		}
	}
}
