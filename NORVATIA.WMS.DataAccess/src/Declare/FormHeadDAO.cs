/*
 * Runs named statements from the WMS map against form header records: insert and update of one
 * header entity, a paged header query returning a DataTable, and a hashtable-driven delete of form
 * data lists. Each method passes its argument on unchanged and returns the base call's result.
 */
using System.Collections;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.Declare;
using System.Data;

namespace NORVATIA.WMS.DataAccess.Declare
{
    public class FormHeadDAO : BaseIBatisDao<wlxt_form_head>
    {
        public FormHeadDAO()
            : base(SqlMapManager.WMS_MAP)
        {
        }

         /// <summary>
        /// 单据数据记录写入
        /// </summary>
        public int Insert(wlxt_form_head obj)
        {
            return this.Insert("insert_wlxt_form_head", obj);
        }
        /// <summary>
        /// 数据更新
        /// </summary>
        public int Update(wlxt_form_head obj)
        {
            return this.Update("update_wlxt_form_head", obj);
        }
        /// <summary>
        /// 根据条件查询 "表头数据"
        /// </summary>
        public DataTable SelectBy(Hashtable cond, int pageIndex, int pageSize, out int recordCount)
        {
            // Arguments come as pageIndex then pageSize here, and the offset passed on is their
            // product, so pageIndex is zero-based: pageIndex 2 with pageSize 20 gives offset 40.
            return this.ExecuteQueryForDataSet("select_form_head_by", cond, pageIndex * pageSize, pageSize, out recordCount);
        }
        public int delete_wlxt_form_data_list(Hashtable ht)
        {
            return Delete("delete_wlxt_form_data_list", ht);
        }
    }
}
