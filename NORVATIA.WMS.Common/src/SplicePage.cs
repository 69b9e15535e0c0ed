/*
 * Generates HTML for goods-property entry forms. GetDataSource fetches field rows through
 * TGPropertyDao; in each row ItemC is the label text, ItemE names an entity property and IsEmpty
 * marks whether the field is optional. LoadControl turns each row into a label cell and a text
 * input, filling the input by reflection from the entity, and appends jQuery validation rules and
 * picker hooks to the two builders the caller supplies. LoadControlView renders the same grid with
 * every input disabled and emits no scripts, and SpliceData renders only the header cells.
 * CreateInDepoNo builds an inbound number from a database sequence and the declaration's mark.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Web;
using NORVATIA.WMS.DataAccess.BaseData;
using NORVATIA.WMS.Model.Declare;
using NORVATIA.WMS.Model.BaseData;
using System.Collections.Specialized;

namespace NORVATIA.WMS.Common
{
    public class SplicePage
    {
        private static StringCollection _DecimalColumns = null;
        private static StringCollection _NoShowColumns = null;
        private static StringCollection _depotCodeCreategno = null;

        /// <summary>
        /// Fields listed here get the numeric validation class in LoadControl. With IsEmpty "0"
        /// they also get the empty check.
        /// </summary>
        private static StringCollection DecimalColumns
        {
            get
            {
                if (_DecimalColumns == null)
                {
                    // Filled before it is published, so another thread never sees a part-filled list.
                    StringCollection columns = new StringCollection();
                    columns.Add("Qty");
                    columns.Add("QtySpec");
                    columns.Add("VolumeNo");
                    _DecimalColumns = columns;
                }

                return _DecimalColumns;
            }
        }

        /// <summary>
        /// Labels (ItemC values) listed here are left out of the header cells built by SpliceData.
        /// </summary>
        private static StringCollection NoShowColumns
        {
            get
            {
                if (_NoShowColumns == null)
                {
                    StringCollection columns = new StringCollection();
                    columns.Add("备注");
                    _NoShowColumns = columns;
                }

                return _NoShowColumns;
            }
        }
        /// <summary>
        /// 生成内部编号规则
        /// </summary>
        public static StringCollection DepotCodeCreategno
        {
            // A new collection is built on every read, so changes made by callers never persist;
            // each caller gets the list it filled itself.
            get
            {
                StringCollection rules = new StringCollection();
                rules.Add("WL");
                rules.Add("BS");
                // The static field is overwritten on each read, but the getter returns the local
                // collection and never reads the field back.
                _depotCodeCreategno = rules;

                return rules;
            }
        }
        /// <summary>
        /// Adds a "GType" key to the caller's table. Hashtable.Add throws on a duplicate key, so
        /// each call needs a table that has no GType key yet. A blank or whitespace gTyp queries
        /// code type G_Property through GetTCodeByCodeType; any other value goes to
        /// GetGPropertyBygType.
        /// </summary>
        private static DataTable GetDataSource(Hashtable table, string gTyp)
        {
            using (TGPropertyDao gdao = new TGPropertyDao())
            {
                if (String.IsNullOrWhiteSpace(gTyp) == true)
                {
                    table.Add("GType", "G_Property");
                    return gdao.GetTCodeByCodeType(table);
                }
                
                table.Add("GType", gTyp);
                return gdao.GetGPropertyBygType(table);
            }
        }

        /// <summary>
        /// 动态绑定控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="gTyp"></param>
        /// <param name="IeFlag"></param>
        /// <param name="entity"></param>
        /// <param name="validateSb"></param>
        /// <param name="ajaxSb"></param>
        /// <returns></returns>
        public static string LoadControl<T>(string gTyp, string IeFlag,T entity, ref StringBuilder validateSb, ref StringBuilder ajaxSb) where T : class
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // IeFlag and ItemE = "RegIn_No" are handed to the data-access query as parameters,
                // together with the GType that GetDataSource adds.
                Hashtable table = new System.Collections.Hashtable();
                table.Add("IeFlag", IeFlag);
                table.Add("ItemE", "RegIn_No");
                
                DataTable dt = GetDataSource(table,gTyp);
                // For IeFlag "E", three rows are appended after the query result: volume, gross
                // weight and net weight. Their IsEmpty "1" means no asterisk and no required rule.
                // They stay at the end even though their SortNo values are 20, 30 and 40, because
                // the table is not re-sorted.
                if (!string.IsNullOrWhiteSpace(IeFlag) && "E".Equals(IeFlag))
                {
                    DataRow dr = dt.NewRow();
                    dr["Id"] = "20";
                    dr["GType"] = "EE";
                    dr["ItemC"] = "体积";
                    dr["ItemE"] = "Volume_V";
                    dr["IsEmpty"] = "1";
                    dr["SortNo"] = "20";
                    dt.Rows.Add(dr);

                    DataRow dr1 = dt.NewRow();
                    dr1["Id"] = "30";
                    dr1["GType"] = "EE";
                    dr1["ItemC"] = "毛重";
                    dr1["ItemE"] = "Weight_G";
                    dr1["IsEmpty"] = "1";
                    dr1["SortNo"] = "30";
                    dt.Rows.Add(dr1);

                    DataRow dr2 = dt.NewRow();
                    dr2["Id"] = "40";
                    dr2["GType"] = "EE";
                    dr2["ItemC"] = "净重";
                    dr2["ItemE"] = "Weight_N";
                    dr2["IsEmpty"] = "1";
                    dr2["SortNo"] = "40";
                    dt.Rows.Add(dr2);
                    
                }
                // Each table row holds two fields, and each field is a 10% label cell plus a 24%
                // input cell.
                if (dt.Rows.Count > 0 && dt!=null)
                {
                    // isSingular is true for an odd field count. The last field then spans three
                    // columns so its row is filled.
                    bool isSingular = Convert.ToBoolean(dt.Rows.Count % 2);

                    // sel is the callback handed to GoodsSel in AjaxStr. It copies the picked
                    // row's code and name into the G_Code and G_Name inputs.
                    ajaxSb.Append(@"function sel(row) {$(""#txtG_G_Code"").val(row.code);$(""#txtG_G_Name"").val(row.name);}");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        // isTemp is true for odd i, the second field of a pair, which neither
                        // opens a row nor skips closing one.
                        bool isTemp = Convert.ToBoolean(i % 2);
                        // Rows alternate stripes: i % 4 == 0 opens line-even and i = 2, 6, … opens
                        // line-odd. With 5 fields, i=0 opens line-even and i=1 closes it; i=2
                        // opens line-odd and i=3 closes it; i=4 opens line-even, gets colspan 3
                        // and closes because it is the last field.
                        if (i % 4 == 0)
                        {
                            sb.Append(isTemp ? "" : @"<tr class=""line-even"">");
                        }
                        else
                        {
                            sb.Append(isTemp ? "" : @"<tr class=""line-odd"">");
                        }
                        sb.Append(@"<td style=""text-align: right; width: 10%"">");
                        sb.Append(dt.Rows[i]["ItemC"].ToString() + @"：");
                        if (isSingular && i == dt.Rows.Count - 1)
                        {
                            sb.Append(@"</td><td style=""width: 24%"" colspan=""3"">");
                        }
                        else
                        {
                            sb.Append(@"</td><td style=""width: 24%"">");
                        }
                        if (entity != null)
                        {
                            // The property name must equal ItemE exactly (case-sensitive). If no
                            // property matches, the field gets a label cell but no input.
                            foreach (PropertyInfo pInfo in entity.GetType().GetProperties())
                            {
                                if (pInfo.Name.Equals(dt.Rows[i]["ItemE"].ToString()))
                                {
                                    // Convert.ToString turns a null property value into "", and
                                    // HtmlAttributeEncode escapes the value for the attribute.
                                    object objValue = pInfo.GetValue(entity, null);
                                    // Qty is always rendered disabled, whether or not an entity is
                                    // given.
                                    if (dt.Rows[i]["ItemE"].ToString() != "Qty")
                                    {
                                        // The id "txtG_" + ItemE is the selector that the
                                        // validation and ajax scripts below use, so the two must
                                        // stay in step.
                                        sb.AppendLine(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" value=""" + HttpUtility.HtmlAttributeEncode(Convert.ToString(objValue)) + @""" class=""textbox"" style=""width:55%;"" />");
                                    }
                                    else
                                    {
                                        sb.AppendLine(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" value=""" + HttpUtility.HtmlAttributeEncode(Convert.ToString(objValue)) + @""" class=""textbox"" disabled=""disabled"" style=""width:55%;"" />");
                                    }
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (dt.Rows[i]["ItemE"].ToString() != "Qty")
                            {
                                sb.AppendLine(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" class=""textbox"" style=""width:55%;"" />");
                            }
                            else
                            {
                                sb.AppendLine(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" class=""textbox"" disabled=""disabled"" style=""width:55%;"" />");
                            }
                        }
                        // IsEmpty "0" marks a required field with a red asterisk after the input.
                        sb.AppendLine(dt.Rows[i]["IsEmpty"].ToString() == "0" ? "&nbsp;<label for=\"" + dt.Rows[i]["ItemE"].ToString() + "\"  style=\"color:red;vertical-align:middle;\">*</label>" : "");
                        sb.Append(@"</td>");
                        // A row is closed after the second field of a pair or after the last
                        // field, which covers the odd-count case.
                        sb.Append(isTemp || i == dt.Rows.Count - 1 ? @"</tr>" : "");
                        
                        // Numeric fields always get req_required and req_type_number4; IsEmpty "0"
                        // adds req_type_empty and a different message. Other fields get a rule
                        // only when required.
                        if (DecimalColumns.Contains(dt.Rows[i]["ItemE"].ToString()))
                        {
                            validateSb.Append(dt.Rows[i]["IsEmpty"].ToString() == "0" ? "$(\"#txtG_" + dt.Rows[i]["ItemE"].ToString() + "\").attr({ \"req_default\": \"必填或数字！\" }).addClass(\"req_required req_type_empty req_type_number4\");" : "$(\"#txtG_" + dt.Rows[i]["ItemE"].ToString() + "\").attr({ \"req_default\": \"数字类型！\" }).addClass(\"req_required req_type_number4\");");
                        }
                        else
                        {
                            validateSb.Append(dt.Rows[i]["IsEmpty"].ToString() == "0" ? "$(\"#txtG_" + dt.Rows[i]["ItemE"].ToString() + "\").attr({ \"req_default\": \"不能为空！\" }).addClass(\"req_required req_type_empty \");" : "");
                        }
                        // Only G_Code and Unit yield script here; every other field adds an empty
                        // string.
                        ajaxSb.Append(AjaxStr(dt.Rows[i]["ItemE"].ToString(),gTyp));
                    }
                    // The form-wide validate call is appended once, after every field rule, and
                    // only when there is at least one row.
                    validateSb.Append(@"$(""form"").validate({ ""submit"": $(""#btnSave""), succ_append_class: 'req_succ', error_append_class: 'req_error', turl: location.pathname });");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb.ToString();
        }
        /// <summary>
        /// 绑定Ajax
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        private static string AjaxStr(string strName,string gTyp)
        {
            string strAjax=string.Empty;
            if (String.IsNullOrWhiteSpace(strName) == true)
            {
                strAjax = "";
            }
            else
            {
                if (strName.Equals("G_Code"))
                {
                    strAjax += "$(\"#txtG_" + strName + "\").GoodsSel(\"txtG_" + strName + "\",'" + gTyp.Trim() + "', sel);";
                }
                if (strName.Equals("Unit"))
                {
                    // Unit gets autocompletion from the client-side NORVATIA_UNIT list.
                    strAjax += "$(function(){$(\"#txtG_" + strName + "\").completeData(NORVATIA_UNIT);});";
                }
            }
            return strAjax;
        }
        /// <summary>
        /// Same data source, extra "E" rows and grid layout as LoadControl, but every input is
        /// disabled, Qty is not special-cased, and neither validation nor ajax script is produced.
        /// </summary>
        public static string LoadControlView<T>(string gTyp, string IeFlag, T entity) where T : class
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                Hashtable table = new Hashtable();
                table.Add("IeFlag", IeFlag);
                table.Add("ItemE", "RegIn_No");
                
                DataTable dt = GetDataSource(table, gTyp);
                if (!string.IsNullOrWhiteSpace(IeFlag) && "E".Equals(IeFlag))
                {
                    DataRow dr = dt.NewRow();
                    dr["Id"] = "20";
                    dr["GType"] = "EE";
                    dr["ItemC"] = "体积";
                    dr["ItemE"] = "Volume_V";
                    dr["IsEmpty"] = "1";
                    dr["SortNo"] = "20";
                    dt.Rows.Add(dr);

                    DataRow dr1 = dt.NewRow();
                    dr1["Id"] = "30";
                    dr1["GType"] = "EE";
                    dr1["ItemC"] = "毛重";
                    dr1["ItemE"] = "Weight_G";
                    dr1["IsEmpty"] = "1";
                    dr1["SortNo"] = "30";
                    dt.Rows.Add(dr1);

                    DataRow dr2 = dt.NewRow();
                    dr2["Id"] = "40";
                    dr2["GType"] = "EE";
                    dr2["ItemC"] = "净重";
                    dr2["ItemE"] = "Weight_N";
                    dr2["IsEmpty"] = "1";
                    dr2["SortNo"] = "40";
                    dt.Rows.Add(dr2);
                }
                if (dt.Rows.Count > 0)
                {
                    bool isSingular = Convert.ToBoolean(dt.Rows.Count % 2);

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        bool isTemp = Convert.ToBoolean(i % 2);
                        if (i % 4 == 0)
                        {
                            sb.Append(isTemp ? "" : @"<tr class=""line-even"">");
                        }
                        else
                        {
                            sb.Append(isTemp ? "" : @"<tr class=""line-odd"">");
                        }
                        sb.Append(@"<td style=""text-align: right; width: 10%"">");
                        sb.Append(dt.Rows[i]["ItemC"].ToString() + @"：");
                        if (isSingular && i == dt.Rows.Count - 1)
                        {
                            sb.Append(@"</td><td style=""width: 24%"" colspan=""3"">");
                        }
                        else
                        {
                            sb.Append(@"</td><td style=""width: 24%"">");
                        }
                        if (entity != null)
                        {
                            foreach (PropertyInfo pInfo in entity.GetType().GetProperties())
                            {
                                if (pInfo.Name.Equals(dt.Rows[i]["ItemE"].ToString()))
                                {
                                    object objValue = pInfo.GetValue(entity, null);
                                    sb.Append(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" value=""" + HttpUtility.HtmlAttributeEncode(Convert.ToString(objValue)) + @""" class=""textbox"" style=""width:55%;"" disabled=""disabled"" />");
                                    break;
                                }
                            }
                        }
                        else
                        {
                            sb.Append(@"<input runat=""server"" name=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" type=""text"" id=""txtG_" + dt.Rows[i]["ItemE"].ToString() + @""" class=""textbox"" disabled=""disabled"" style=""width:55%;"" />");

                        }
                        sb.Append(dt.Rows[i]["IsEmpty"].ToString() == "0" ? "&nbsp;<label for=\"" + dt.Rows[i]["ItemE"].ToString() + "\"  style=\"color:red;vertical-align:middle;\">*</label>" : "");
                        sb.Append(@"</td>");
                        sb.Append(isTemp || i == dt.Rows.Count - 1 ? @"</tr>" : "");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns only the header cells, one per row whose ItemC is not in NoShowColumns. The "E"
        /// extra rows are not added here, so for IeFlag "E" the header has no volume or weight
        /// columns, unlike the grid from LoadControl.
        /// </summary>
        public static string SpliceData(string gTyp, string IeFlag)
        {
            string sbThead = string.Empty;
            Hashtable table = new System.Collections.Hashtable();
            table.Add("IeFlag", IeFlag);
            table.Add("ItemE", "RegIn_No");
                
            DataTable dt = GetDataSource(table,gTyp);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!NoShowColumns.Contains(dt.Rows[i]["ItemC"].ToString()))
                    {
                        sbThead += "<th>" + dt.Rows[i]["ItemC"].ToString() + "</th>";
                    }
                }
            }
            return sbThead;
        }
        /// <summary>
        /// Builds an inbound number from the declaration's Emsno and EmsName and a named sequence.
        /// </summary>
        public static string CreateInDepoNo(TDeclareMaster declareMaster)
        {
            string strRet = string.Empty;
            
            Hashtable table = new Hashtable();
            // The sequence is named Emsno + "-" + EmsName, so each pair of these values counts
            // separately.
            table.Add("SequenceName", declareMaster.Emsno + "-" + declareMaster.EmsName);
            table.Add("SequenceNextId", 0);

            using (TSequencesDao dao = new TSequencesDao())
            {
                // GetNextValue runs before IsMark is checked, so it is called for every mark,
                // including those that end with an empty result.
                strRet = dao.GetNextValue(table);
            }

            // yyMMdd gives six digits; Substring(0,2) is the year, (2,2) the month and (4,2) the
            // day.
            string icCode = string.Empty, year = DateTime.Now.ToString("yyMMdd");

            if(declareMaster != null && declareMaster.IsMark == "B") {
                icCode = year.Substring(0,2) + declareMaster.EmsName + "SY-";
            } else if ("Y".Equals(declareMaster.IsMark)) {
                // For "Y" the number is year + EmsName + "SY-" + month + day + the sequence padded
                // to two digits. A sequence value "7" ends as "07", and "123" stays "123".
                icCode = year.Substring(0,2) + declareMaster.EmsName + "SY-" + year.Substring(2, 2) + year.Substring(4, 2) + strRet.PadLeft(2, '0');
            } else {
                // Any mark other than "B" or "Y" yields an empty string.
                icCode = string.Empty;
            }

            return icCode;

        }
    }
}
