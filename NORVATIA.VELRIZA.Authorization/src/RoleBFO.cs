using System.Collections;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataMapper;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// Business layer for roles. It passes calls to RoleDAO and adds only the failure handling in
	/// Insert and the boolean mapping in CheckName.
	/// </summary>
	public class RoleBFO
	{
        private RoleDAO dao = new RoleDAO();

		#region 请自行添加功能

        /// <summary>
        /// 查询所有角色信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_role> SelectAllRole()
        {
            // A null condition is passed, so the mapped statement runs with no filter.
            return dao.SelectAllRole(null);
        }

        /// <summary>
        /// 根据系统类别和角色父ID查询所有角色，条件也可以为空
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public IList<sys_role> SelectAllRole_new(Hashtable ht)
        {
            // The table may be empty or null, in which case the filter depends on how the mapped
            // statement treats missing keys.
            return dao.SelectAllRole_new(ht);
        }

        /// <summary>
        /// 根据用户查询角色
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public IList<sys_role> SelectByUser(int userID)
        {
            return dao.SelectByUser(userID);
        }

        /// <summary>
        /// 角色管理分页查询
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectRoleBy(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Paging and the total count are computed by the DAO. recordCount is always set, even
            // when no rows come back.
            return dao.SelectRoleBy(hashtable, pageSize, pageIndex, out recordCount);
        }

        /// <summary>
        /// 根据ID获取角色
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_role SelectByID(int id)
        {
            return dao.SelectByID(id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_role obj)
        {
            return this.dao.Update(obj);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_role obj)
        {
            // Any exception from the insert is swallowed and reported as 0. Callers therefore
            // cannot tell a failed insert from a zero result.
            int result;

            try
            {
                result = dao.Insert(obj);
            }
            catch
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            return dao.Delete(id);
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckName(sys_role obj)
        {
            // Returns true when the check statement finds a matching role. A true result means the
            // name is already taken.
            if (dao.CheckName(obj) != null)
            {
                return true;
            }

            return false;
        }

		#endregion
	}
}
