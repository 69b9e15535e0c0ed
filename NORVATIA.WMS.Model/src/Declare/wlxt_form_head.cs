using System; 

namespace NORVATIA.WMS.Model.Declare 
{
	/// <summary>
	/// The wlxt_form_head object model of the database table.
	/// </summary>
	[Serializable()]
	public class wlxt_form_head
	{
		#region Public Properties 
		 
		/// <summary>
		/// ID.
		/// </summary>		
		public int ID { get; set; }
		
		/// <summary>
		/// 进/出口标志.
		/// </summary>		
		public string ie_flag { get; set; }
		
		/// <summary>
		/// 预录入编号.
		/// </summary>		
		public string pre_entry_id { get; set; }
		
		/// <summary>
		/// 海关编号.
		/// </summary>		
		public string customs_id { get; set; }
		
		/// <summary>
		/// 手册编号.
		/// </summary>		
		public string manual_no { get; set; }
		
		/// <summary>
		/// 合同协议号.
		/// </summary>		
		public string contr_no { get; set; }
		
		/// <summary>
		/// 进出口日期.
		/// </summary>		
		public string i_e_date { get; set; }
		
		/// <summary>
		/// 申报日期.
		/// </summary>		
		public string d_date { get; set; }
		
		/// <summary>
		/// 境内收发货人编码.
		/// </summary>		
		public string trade_co { get; set; }
		
		/// <summary>
		/// 境内收发货人名称.
		/// </summary>		
		public string trade_name { get; set; }
		
		/// <summary>
		/// 货主单位编码.
		/// </summary>		
		public string owner_code { get; set; }
		
		/// <summary>
		/// 货主单位名称.
		/// </summary>		
		public string owner_name { get; set; }
		
		/// <summary>
		/// 申报单位编码.
		/// </summary>		
		public string agent_code { get; set; }
		
		/// <summary>
		/// 申报单位名称.
		/// </summary>		
		public string agent_name { get; set; }
		
		/// <summary>
		/// 运输方式代码.
		/// </summary>		
		public string traf_mode { get; set; }
		
		/// <summary>
		/// 运输方式名称.
		/// </summary>		
		public string traf_mode_name { get; set; }
		
		/// <summary>
		/// 运输工具名称.
		/// </summary>		
		public string traf_name { get; set; }
		
		/// <summary>
		/// 航次号.
		/// </summary>		
		public string voyage_no { get; set; }
		
		/// <summary>
		/// 提运单号.
		/// </summary>		
		public string bill_no { get; set; }
		
		/// <summary>
		/// 贸易方式代码.
		/// </summary>		
		public string trade_mode { get; set; }
		
		/// <summary>
		/// 贸易方式名称.
		/// </summary>		
		public string trade_mode_name { get; set; }
		
		/// <summary>
		/// 征免性质代码.
		/// </summary>		
		public string cut_mode { get; set; }
		
		/// <summary>
		/// 征免性质名称.
		/// </summary>		
		public string cut_mode_name { get; set; }
		
		/// <summary>
		/// 结汇方式.
		/// </summary>		
		public string in_ratio { get; set; }
		
		/// <summary>
		/// 征免方式代码.
		/// </summary>		
		public string pay_way { get; set; }
		
		/// <summary>
		/// 征免方式名称.
		/// </summary>		
		public string pay_way_name { get; set; }
		
		/// <summary>
		/// 许可证号.
		/// </summary>		
		public string lisence_no { get; set; }
		
		/// <summary>
		/// 启运国（地区）/运抵国（地区）代码.
		/// </summary>		
		public string trade_country { get; set; }
		
		/// <summary>
		/// 启运国（地区）/运抵国（地区）名称 .
		/// </summary>		
		public string trade_country_name { get; set; }
		
		/// <summary>
		/// 经停港/指运港.
		/// </summary>		
		public string distinate_port { get; set; }
		
		/// <summary>
		/// 经停港/指运港名称.
		/// </summary>		
		public string distinate_port_name { get; set; }
		
		/// <summary>
		/// 境内目的地/境内货源地.
		/// </summary>		
		public string district_code { get; set; }
		
		/// <summary>
		/// 境内目的地/境内货源地.
		/// </summary>		
		public string district_code_name { get; set; }
		
		/// <summary>
		/// 批准文号.
		/// </summary>		
		public string appr_no { get; set; }
		
		/// <summary>
		/// 成交方式.
		/// </summary>		
		public string trans_mode { get; set; }
		
		/// <summary>
		/// 成交方式名称.
		/// </summary>		
		public string trans_mode_name { get; set; }
		
		/// <summary>
		/// 运费标志.
		/// </summary>		
		public string fee_mark { get; set; }
		
		/// <summary>
		/// 运费标志.
		/// </summary>		
		public string fee_mark_name { get; set; }
		
		/// <summary>
		/// 运费/率.
		/// </summary>		
		public string fee_rate { get; set; }
		
		/// <summary>
		/// 运费币制.
		/// </summary>		
		public string fee_curr { get; set; }
		
		/// <summary>
		/// 运费币制名称.
		/// </summary>		
		public string fee_curr_name { get; set; }
		
		/// <summary>
		/// 保费标识.
		/// </summary>		
		public string insur_mark { get; set; }
		
		/// <summary>
		/// 保费标识名称.
		/// </summary>		
		public string inser_mark_name { get; set; }
		
		/// <summary>
		/// 保险费/率.
		/// </summary>		
		public string insur_rate { get; set; }
		
		/// <summary>
		/// 保费币制.
		/// </summary>		
		public string insur_curr { get; set; }
		
		/// <summary>
		/// 保费币制名称.
		/// </summary>		
		public string insur_curr_name { get; set; }
		
		/// <summary>
		/// 杂费标志.
		/// </summary>		
		public string other_mark { get; set; }
		
		/// <summary>
		/// 杂费标志名称.
		/// </summary>		
		public string other_mark_name { get; set; }
		
		/// <summary>
		/// 杂费/率.
		/// </summary>		
		public string other_rate { get; set; }
		
		/// <summary>
		/// 杂费币制.
		/// </summary>		
		public string other_curr { get; set; }
		
		/// <summary>
		/// 杂费币制名称.
		/// </summary>		
		public string other_curr_name { get; set; }
		
		/// <summary>
		/// 件数.
		/// </summary>		
		public decimal? pack_no { get; set; }
		
		/// <summary>
		/// 包装种类代码.
		/// </summary>		
		public string wrap_type { get; set; }
		
		/// <summary>
		/// 包装种类代码名称.
		/// </summary>		
		public string wrap_type_name { get; set; }
		
		/// <summary>
		/// 毛重.
		/// </summary>		
		public decimal? gross_wt { get; set; }
		
		/// <summary>
		/// 净重.
		/// </summary>		
		public decimal? net_wt { get; set; }
		
		/// <summary>
		/// 备案清单号.
		/// </summary>		
		public string ex_source { get; set; }
		
		/// <summary>
		/// 贸易方式简称.
		/// </summary>		
		public string type_er { get; set; }
		
		/// <summary>
		/// 报检状态分组.
		/// </summary>		
		public string entry_group { get; set; }
		
		/// <summary>
		/// 事务结果返回信息.
		/// </summary>		
		public string is_status { get; set; }
		
		/// <summary>
		/// 删除标识.
		/// </summary>		
		public string del_flag { get; set; }
		
		/// <summary>
		/// 原始报关单号.
		/// </summary>		
		public string RaDeclNo { get; set; }
		
		/// <summary>
		/// 原始报关单手册号.
		/// </summary>		
		public string RaManualNo { get; set; }
		
		/// <summary>
		/// 海关监管场所代码.
		/// </summary>		
		public string StoreNo { get; set; }
		
		/// <summary>
		/// 进出境关别代码.
		/// </summary>		
		public string PrdtID { get; set; }
		
		/// <summary>
		/// 进入境口岸编码.
		/// </summary>		
		public string i_e_port { get; set; }
		
		/// <summary>
		/// 进入境口岸编码.
		/// </summary>		
		public string i_e_port_name { get; set; }
		
		/// <summary>
		/// 备注.
		/// </summary>		
		public string note_s { get; set; }
		
		/// <summary>
		/// 打印日期.
		/// </summary>		
		public string print_date { get; set; }
		
		/// <summary>
		/// RWMS预约号.
		/// </summary>		
		public string BusinessNo { get; set; }
		
		/// <summary>
		/// 报关单集装箱表号.
		/// </summary>		
		public string GroupId { get; set; }
		
		/// <summary>
		/// 报关单上传海关时间.
		/// </summary>		
		public string Upload_Date { get; set; }
		
		/// <summary>
		/// 预录入审核说明（不通过的原因）.
		/// </summary>		
		public string ReviewNote { get; set; }
		
		/// <summary>
		/// 创建人.
		/// </summary>		
		public string CreatePerson { get; set; }
		
		/// <summary>
		/// 申报单位代码.
		/// </summary>		
		public string DeptID { get; set; }
		
		/// <summary>
		/// 公司.
		/// </summary>		
		public string CompanyID { get; set; }
		
		/// <summary>
		/// 报关申报后，申检单位入库后返回的申请编号.
		/// </summary>		
		public string edi_id { get; set; }
		
		/// <summary>
		/// 出入境检验检疫局（报检）返回的业务状态标志.
		/// </summary>		
		public string ciq_id { get; set; }
		
		/// <summary>
		/// 状态.
		/// </summary>		
		public string ciq_status { get; set; }
		
		/// <summary>
		/// 品名.
		/// </summary>		
		public string g_name { get; set; }
		
		/// <summary>
		/// 表单检验标志.
		/// </summary>		
		public string check_flag { get; set; }
		
		/// <summary>
		/// 单一窗口返回电子口岸id.
		/// </summary>		
		public string sw_id { get; set; }
		
		/// <summary>
		/// 单一窗口返回的电子口岸状态信息.
		/// </summary>		
		public string sw_status { get; set; }
		
		/// <summary>
		/// 单一窗口返回的包含的错误信息或状态信息.
		/// </summary>		
		public string sw_response { get; set; }
		
		/// <summary>
		/// 文件名（预留给发布模式后使用ABB的单一窗口功能时使用）.
		/// </summary>		
		public string dravevio_fileNm { get; set; }
		
		/// <summary>
		/// 文件名（预留给发布模式后使用ABB的单一窗口功能时使用）.
		/// </summary>		
		public string dravevio_msg3_flg { get; set; }
		
		/// <summary>
		/// 报关申报口岸（既申报海关之编码）.
		/// </summary>		
		public string declaration_port { get; set; }
		
		/// <summary>
		/// ABB合并.
		/// </summary>		
		public string DravevioConsolidation { get; set; }
		
		/// <summary>
		/// ABB合并标志.
		/// </summary>		
		public string DravevioConsolidationFlg { get; set; }
		
		/// <summary>
		/// DRAVEVIO_DHL报关标志.
		/// </summary>		
		public string DRAVEVIO_DRAVARIO_flg { get; set; }
		
		/// <summary>
		/// DRAVEVIO_DRAVARIO_发票后台第二次生成财务系统时所关联的提运单号.
		/// </summary>		
		public string DRAVARIO_Bill_No { get; set; }
		
		/// <summary>
		/// 实际通关日期.
		/// </summary>		
		public string clearance_date { get; set; }
		
		/// <summary>
		/// siemens单一窗口文件名.
		/// </summary>		
		public string Siemens_FileNm { get; set; }
		
		/// <summary>
		/// DELPHI单一窗文件名.
		/// </summary>		
		public string Bridelix_FileNm { get; set; }
		
		/// <summary>
		/// SIEMENS电子委托标识.
		/// </summary>		
		public string SiemensFlg { get; set; }
		
		/// <summary>
		/// 允诺事项.
		/// </summary>		
		public string promise_items { get; set; }
		
		/// <summary>
		/// 收发货人.
		/// </summary>		
		public string trade_credit { get; set; }
		
		/// <summary>
		/// 代理企业.
		/// </summary>		
		public string agent_credit { get; set; }
		
		/// <summary>
		/// 权属单位.
		/// </summary>		
		public string owner_credit { get; set; }
		
		/// <summary>
		/// 合同国别编号.
		/// </summary>		
		public string contract_country { get; set; }
		
		/// <summary>
		/// 合同国别名称.
		/// </summary>		
		public string contract_country_name { get; set; }
		
		/// <summary>
		/// 申报口岸.
		/// </summary>		
		public string decl_port { get; set; }
		
		/// <summary>
		/// 申报口岸名称.
		/// </summary>		
		public string decl_port_name { get; set; }
		
		/// <summary>
		/// Every property in this class is an auto-property with no length or format check. A value
		/// longer than its database column passes through here unchanged, and any limit is applied
		/// only when the value is saved. Dates such as i_e_date, d_date, print_date, Upload_Date,
		/// clearance_date and this field are held as strings. They are not parsed, so an empty or
		/// malformed date is stored exactly as given, and comparing two of them compares text, not
		/// time. Only pack_no, gross_wt, net_wt and trade_total are numeric. They are decimal? and
		/// start as null, not 0, so sums over several forms must handle null. Flags such as
		/// ie_flag, del_flag, check_flag and hasNotGetNo are also strings, so reading them as true
		/// or false depends on the exact text stored. The summary on create_date2 describes a
		/// receipt flag with the values 1 and 0. This class does not enforce those values, and any
		/// string is kept. ID is a non-nullable int that starts at 0 on a new object.
		/// </summary>
		public string create_date1 { get; set; }
		
		/// <summary>
		/// 电子口岸QP回执，1已经回执，0未回执.
		/// </summary>		
		public string create_date2 { get; set; }
		
		/// <summary>
		/// 角色名称.
		/// </summary>		
		public string roleNm { get; set; }
		
		/// <summary>
		/// 是否还未获取预录入编号状态.
		/// </summary>		
		public string hasNotGetNo { get; set; }
		
		/// <summary>
		/// 关联单号.
		/// </summary>		
		public string relatedNo { get; set; }
		
		/// <summary>
		/// 集装箱总数量.
		/// </summary>		
		public decimal? trade_total { get; set; }
		#endregion
	}

	

}
