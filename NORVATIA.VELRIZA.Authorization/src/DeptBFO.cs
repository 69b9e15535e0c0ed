/*
 * Wraps DeptDAO for department lookups and writes, and builds an indented, depth-first department
 * list for tree displays. InsertFromCompany either inserts a department or renames the one that
 * the parent lookup finds. GetTree starts from departments whose ParentID is the string "0". The
 * private GetTree and GetChildTree then walk the children whose ParentID equals the parent's ID as
 * text, ordered by ID. Child names are rewritten with an indent prefix on the objects passed in,
 * so the returned list holds those same objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NORVATIA.VELRIZA.Authorization
{
    public class DeptBFO
    {
        private DeptDAO dao = new DeptDAO();

        #region 请自行添加功能

        /// <summary>
        /// 根据用户获取户部门
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IList<sys_dept> GetDeptByUser(int userid)
        {
            return dao.GetDeptByUser(userid);
        }

        /// <summary>
        /// 根据条件获取上级部门
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IList<sys_dept> GetParentByCondition(sys_dept key)
        {
            return dao.GetParentByCondition(key);
        }

        /// <summary>
        /// 获取所有部门
        /// </summary>
        /// <returns></returns>
        public IList<sys_dept> GetAll()
        {
            return dao.GetAll();
        }

        /// <summary>
        /// 获取单个部门
        /// </summary>
        /// <returns></returns>
        public sys_dept GetEntity(int key)
        {
            return dao.GetEntity(key);
        }

        /// <summary>
        /// 根据条件获取部门
        /// </summary>
        /// <returns></returns>
        public IList<sys_dept> GetEntityBy(sys_dept obj)
        {
            return dao.GetEntityBy(obj);
        }

        /// <summary>
        /// 公司管理那边为企业树添加节点
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertFromCompany(sys_dept entity)
        {
            // The incoming entity is itself the lookup condition; if anything is found, only the
            // first hit is updated.
            IList<sys_dept> objSelect = GetParentByCondition(entity);
            if (objSelect == null || objSelect.Count == 0)
            {
                return this.Insert(entity);
            }
            else
            {
                sys_dept obj = objSelect[0];
                obj.DeptName = entity.DeptName;
                // The record is marked with flag U before the write; name, person and date are the
                // only fields copied from the incoming entity.
                obj.Flag = "U";
                obj.LastUpdatePerson = entity.LastUpdatePerson;
                obj.LastUpdateDate = entity.LastUpdateDate;
                if (this.Update(obj) > 0)
                    return obj.ID;
                else
                    return 0;
            }
        }


        /// <summary>
        /// 插入部门
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(sys_dept entity)
        {
            return this.dao.InsertEntity(entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_dept entity)
        {
            // Returns the entity's ID rather than the row count, so any positive result means
            // success and 0 means nothing was updated.
            if (this.dao.Update(entity) > 0)
                return entity.ID;
            return 0;
        }

        /// <summary>
        /// 删除部门
        /// </summary>
        /// <param name="id">部门编码</param>
        /// <returns></returns>
        public bool Delete(int id, string flag = "D")
        {
            // The object sent to the DAO carries only ID and Flag, and Flag defaults to D.
            sys_dept obj = new sys_dept();
            obj.ID = id;
            obj.Flag = flag;
            return dao.Delete(obj) > 0;
        }


        /// <summary>
        /// 树状图
        /// </summary>
        /// <param name="list"></param>
        /// <param name="thisID"></param>
        /// <returns></returns>
        public static List<sys_dept> GetTree(IList<sys_dept> list, int thisID = 0)
        {
            List<sys_dept> deptsAll = new List<sys_dept>();
            if (list != null)
            {
                // Roots are only the departments whose ParentID is the string "0"; a null list
                // gives an empty result.
                var lists = list.Where(o => o.ParentID == "0").OrderBy(o => o.ID);
                GetTree(thisID, lists, list, ref deptsAll);
            }
            return deptsAll;
        }

        private static void GetTree(int thisID, IEnumerable<sys_dept> lists, IList<sys_dept> alllist, ref List<sys_dept> deptsAll)
        {
            if (lists == null || lists.Count() <= 0)
                return;

            foreach (sys_dept obj in lists)
            {
                // Skipping the node whose ID is thisID also skips its whole subtree, because
                // recursion never enters it; a thisID of 0 or less excludes nothing.
                if (thisID > 0 && obj.ID == thisID) continue;
                deptsAll.Add(obj);
                GetChildTree(thisID, alllist, obj, 1, ref deptsAll);
            }
        }

        private static void GetChildTree(int thisID, IEnumerable<sys_dept> lists, sys_dept fid, int depth, ref List<sys_dept> deptsAll)
        {
            // The indent is one ideographic space per level before the "|-- " marker: depth 1
            // gives one space and depth 2 gives two, while roots get no prefix.
            string space = "";
            for (int i = 0; i < depth; i++)
            {
                space += "　";
            }



            // Children are found by comparing ParentID with the parent's ID as a string, so ID 7
            // matches ParentID "7"; siblings come out in ascending ID order.
            IEnumerable<sys_dept> _list = lists.Where(o => o.ParentID == fid.ID.ToString()).OrderBy(o => o.ID);
            if (_list == null || _list.Count() == 0)
                return;


            foreach (sys_dept obj in _list)
            {
                if (thisID > 0 && thisID == obj.ID) continue;
                // This rewrites DeptName on the caller's own objects, not on copies.
                obj.DeptName = space + "|-- " + obj.DeptName;
                deptsAll.Add(obj);
                // Depth-first: each department is followed at once by all of its descendants,
                // before the next sibling.
                GetChildTree(thisID, lists, obj, depth + 1, ref deptsAll);
            }
        }
        #endregion
    }
}
