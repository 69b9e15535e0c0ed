/*
 * Handles customer group records through SysCustGroupDao and flattens a group list into a display
 * tree. InsertFromCompany looks for an existing group matching the given entity, then either
 * inserts a new group or updates the first match. GetTree starts from groups whose Parentid is "0"
 * and works depth first, appending each group followed by its descendants. It prefixes descendant
 * names with indentation so that one flat list can show the hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 客户组
    /// </summary>
    public class SysCustGroupBFO
    {
        private SysCustGroupDao dao = new SysCustGroupDao();

        /// <summary>
        /// 根据用户ID查询客户组
        /// </summary>
        /// <param name="userid">用户id</param>
        /// <returns></returns>
        public IList<SysCustGroup> GetCustGroupByUser(int userid)
        {
            // Delegates to the DAO's GetDeptByUser query.
            return dao.GetDeptByUser(userid);
        }

        /// <summary>
        /// 查询客户组
        /// </summary>
        /// <returns></returns>
        public IList<SysCustGroup> GetParentByCondition(SysCustGroup entity)
        {
            return dao.GetParentByCondition(entity);
        }

        /// <summary>
        /// 查询所有客户组
        /// </summary>
        /// <returns></returns>
        public IList<SysCustGroup> GetAllCustGroup()
        {
            return dao.GetAllCustGroup();
        }

        /// <summary>
        /// 根据Key查询客户组
        /// </summary>
        /// <param name="key">客户组Key</param>
        /// <returns></returns>
        public SysCustGroup GetEntity(int key)
        {
            return dao.GetEntity(key);
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="obj">条件实体SysCustGroup</param>
        /// <returns></returns>
        public IList<SysCustGroup> GetEntityBy(SysCustGroup obj)
        {
            return dao.GetEntityBy(obj);
        }

        /// <summary>
        /// 从企业账单对账<新增接口~!!~专用>
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertFromCompany(SysCustGroup entity)
        {
            var dbEntity = GetParentByCondition(entity);
            // No match, or a null result, inserts the entity and returns the DAO's insert result.
            if (dbEntity == null || dbEntity.Count == 0)
            {
                return Insert(entity);
            }
            // Only the first match is updated. Its name, update user and update time come from the
            // incoming entity and its Flag becomes U, while its other fields keep their stored
            // values.
            var temp = dbEntity[0];
            temp.CustGroup = entity.CustGroup;
            temp.Flag = "U";
            temp.LastUpdateBy = entity.LastUpdateBy;
            temp.LastUpdateDt = entity.LastUpdateDt;
            // Update here already returns the Id or 0, so success yields the existing group's Id.
            return Update(temp) > 0 ? temp.Id : 0;
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">实体SysCustGroup</param>
        /// <returns></returns>
        public int Insert(SysCustGroup entity)
        {
            return dao.InsertEntity(entity);
        }

        /// <summary>
        /// 更新一个条记录
        /// </summary>
        /// <param name="entity">实体SysCustGroup</param>
        /// <returns></returns>
        public int Update(SysCustGroup entity)
        {
            // Returns the entity's Id rather than the affected row count when at least one row
            // changed.
            if (dao.Update(entity) > 0)
            {
                return entity.Id;
            }
            return 0;
        }

        /// <summary>
        /// 删除客户组
        /// </summary>
        /// <param name="id">客户组Id</param>
        /// <param name="flag">Delete D or Update U</param>
        /// <returns>bool</returns>
        public bool Delete(int id, string flag = "D")
        {
            SysCustGroup entity = new SysCustGroup();
            entity.Id = id;
            entity.Flag = flag;
            // Only Id and Flag are set on the entity passed to the DAO; the result is true when
            // more than zero rows are affected.
            return dao.Delete(entity) > 0;
        }

        /// <summary>
        /// 生成符合需求的DEPT记录（包含树）
        /// </summary>
        /// <param name="list">DEPT列表</param>
        /// <param name="thisID">本级部门ID</param>
        /// <returns></returns>
        public static List<SysCustGroup> GetTree(IList<SysCustGroup> list, int thisID = 0)
        {
            List<SysCustGroup> deptsAll = new List<SysCustGroup>();
            if (list != null)
            {
                // Roots are groups whose Parentid is the string "0", ordered by Id. A group whose
                // parent is absent from the list never appears, and a null list gives an empty
                // result.
                var roots = list.Where(o => o.Parentid == "0").OrderBy(o => o.Id);
                GetTree(thisID, roots, list, ref deptsAll);
            }
            return deptsAll;
        }

        /// <summary>
        /// 递归查询客户组
        /// </summary>
        /// <param name="thisID">本ID,生成时会忽略本级ID部门</param>
        /// <param name="lists">客户组列表</param>
        /// <param name="alllist">全部客户组</param>
        /// <param name="deptsAll">List</param>
        private static void GetTree(int thisID, IEnumerable<SysCustGroup> lists, IList<SysCustGroup> alllist, ref List<SysCustGroup> deptsAll)
        {
            if (lists != null && lists.Count() > 0)
            {
                foreach (var item in lists)
                {
                    // Skipping thisID also drops its whole subtree, because its children are never
                    // visited; a thisID of 0 or less excludes nothing.
                    if (thisID > 0 && item.Id == thisID)
                    {
                        continue;
                    }
                    // Each group is added before its children, which gives a depth-first order;
                    // root names are left unchanged.
                    deptsAll.Add(item);
                    GetChildTree(thisID, alllist, item, 1, ref deptsAll);
                }
            }
        }

        /// <summary>
        /// 递归查询客户组
        /// </summary>
        /// <param name="thisID">本ID,生成时会忽略本级ID部门</param>
        /// <param name="lists">客户组列表</param>
        /// <param name="fid">父客户组</param>
        /// <param name="depth">树深度（表格用使用,例如用于生成树形结构）</param>
        /// <param name="deptsAll">List</param>
        private static void GetChildTree(int thisID, IEnumerable<SysCustGroup> lists, SysCustGroup fid, int depth, ref List<SysCustGroup> deptsAll)
        {
            string space = "";
            // Adds one full-width space per level: depth 1 gives one and depth 2 gives two.
            for (int i = 0; i < depth; i++)
            {
                space += "　";
            }
            // Children are matched by comparing Parentid with the parent's Id as a string.
            IEnumerable<SysCustGroup> children = lists.Where(o => o.Parentid == fid.Id.ToString()).OrderBy(o => o.Id);
            if (children == null || children.Count() == 0)
            {
                return;
            }
            foreach (var item in children)
            {
                if (thisID > 0 && thisID == item.Id)
                {
                    continue;
                }
                //树形名称不超过客户组名称的50个字符
                string name = space + "|-- " + item.CustGroup;
                // The renamed item is the same object as in the caller's list, so its CustGroup
                // changes there too, and a second GetTree on that list would prefix it again.
                // Example: at depth 2 the prefix is six characters, so names longer than 44
                // characters are cut.
                item.CustGroup = name.Length > 50 ? name.Substring(0, 50) : name;
                deptsAll.Add(item);
                GetChildTree(thisID, lists, item, depth + 1, ref deptsAll);
            }
        }
    }
}
