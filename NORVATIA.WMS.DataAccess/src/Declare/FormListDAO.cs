/*
 * Reads, inserts and deletes form line records through named WMS map statements; lines are
 * selected with an entity used as the filter and deleted by a parent id string.
 */
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.Declare;

namespace NORVATIA.WMS.DataAccess.Declare
{
    public class FormListDAO : BaseIBatisDao<wlxt_form_list>
    {
        public FormListDAO()
            : base(SqlMapManager.WMS_MAP)
        {
        }


        /// <summary>
        /// The whole entity is the statement parameter here, not a hashtable.
        /// </summary>
        public IList<wlxt_form_list> SelectBy(wlxt_form_list obj)
        {
            return this.GetList("select_wlxt_form_list_by", obj);
        }


        public int Insert(wlxt_form_list obj)
        {
            return this.Insert("insert_wlxt_form_list", obj);
        }
        public int DeleteByPid(string pid)
        {
            return this.Delete("delete_wlxt_form_list_bypid", pid);
        }

        
    }
}
