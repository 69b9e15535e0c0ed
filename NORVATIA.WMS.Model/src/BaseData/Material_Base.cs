using System;

namespace NORVATIA.WMS.Model.BaseData
{
    /// <summary>
    /// Material_Base
    /// </summary>
    [Serializable]
    public class Material_Base
    {
        #region model

        /// <summary>
        /// Material master record. The setters do no checks, so length limits apply only when the
        /// row is written.
        /// </summary>
        public int id
        {
            get;
            set;
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string G_No
        {
            get;
            set;
        }
        /// <summary>
        ///监管方式代码
        /// </summary>
        public string CType
        {
            get;
            set;
        }
        /// <summary>
        /// 企业内部料件号
        /// </summary>
        public string M_No
        {
            get;
            set;
        }
        /// <summary>
        /// 单证生成日期
        /// </summary>
        public DateTime? Regin_DT
        {
            // Nullable; null means the date was not set.
            get;
            set;
        }
        /// <summary>
        /// 备案状态
        /// </summary>
        public string State
        {
            get;
            set;
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Merge_Name
        {
            get;
            set;
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string S_Model
        {
            get;
            set;
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string HS_Code
        {
            get;
            set;
        }
        /// <summary>
        /// 特殊关系确认
        /// </summary>
        public string A_Code
        {
            get;
            set;
        }
        /// <summary>
        /// 法定第一计量单位
        /// </summary>
        public string Unit
        {
            get;
            set;
        }
        /// <summary>
        /// 法定第二计量单位
        /// </summary>
        public string Unit2
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string Bk_1
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string Bk_2
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string Bk_3
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段4
        /// </summary>
        public string Bk_4
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段5
        /// </summary>
        public string Bk_5
        {
            get;
            set;
        }
        /// <summary>
        /// 备用字段6
        /// </summary>
        public string Bk_6
        {
            get;
            set;
        }
        /// <summary>
        /// 删除标记
        /// </summary>
        public string Del_falg
        {
            // Deletion marker held as text, not as the int used by TCust.DelFlag, so comparisons
            // must use its string form.
            get;
            set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateDT
        {
            get;
            set;
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyBy
        {
            get;
            set;
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifyDT
        {
            get;
            set;
        }
        /// <summary>
        /// 公司代码
        /// </summary>
        public string Company_id
        {
            // Company key as text, matching the string company_id used by TCode and TCust.
            get;
            set;
        }
        #endregion
    }
}
