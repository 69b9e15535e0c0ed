/*
 * Finds the saved default value for one page control. Storage is left to DefaultValueDAO and the
 * matching is done in memory. The condition-based overload queries with its object first, then
 * hands the list to the list-based overload, which does the matching.
 */
using System;
using System.Collections.Generic;

namespace NORVATIA.VELRIZA.Authorization
{
    public class DefaultValueBFO
    {
        /// <summary>
        /// Each instance creates its own DAO, so nothing is shared between instances.
        /// </summary>
        private DefaultValueDAO dao = new DefaultValueDAO();

        #region 请自行添加功能

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_default_value obj)
        {
          return dao.Insert(obj);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool DeleteBy(sys_default_value obj)
        {
            return this.dao.DeleteBy(obj);
        }

        /// <summary>
        /// 根据指定条件获取默认值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<sys_default_value> SelectBy(sys_default_value obj)
        {
            return dao.SelectBy(obj);
        }

        /// <summary>
        /// 根据按用户ID,功能ID,表名，查找默认值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetDefaultValueByPage(sys_default_value obj, string controlID)
        {
            return GetDefaultValueByPage(SelectBy(obj),controlID);
        }

        /// <summary>
        /// 从默认值列表中查找指定控件的默认值
        /// </summary>
        /// <param name="valuelist"></param>
        /// <returns></returns>
        public string GetDefaultValueByPage(IList<sys_default_value> valuelist, string controlID)
        {
            // An empty string is returned for a null or empty list, a blank control ID, or no
            // matching entry.
            string result = "";

            if (valuelist == null || valuelist.Count == 0 ||string.IsNullOrWhiteSpace(controlID))
                return result;

            // Both sides are lower-cased before the comparison, so the match ignores case.
            controlID = controlID.ToLower();
            foreach (var obj in valuelist)
            {
                // Entries without a control ID are skipped, which also keeps ToLower from running
                // on a null value.
                if (string.IsNullOrWhiteSpace(obj.ControlID))
                    continue;

                // The loop does not stop at a match, so the last matching entry wins. With entries
                // txtName→A and then TXTNAME→B, a request for TxtName gives B.
                if (obj.ControlID.ToLower().Equals(controlID))
                {
                    result = obj.DefaultValue;
                }
            }
            return result;
        }	
		#endregion
    }
}
