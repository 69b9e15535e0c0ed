/*
 * A shared base page for ASP.NET Web Forms pages. During OnInit it checks the session for a
 * logged-in user, and if there is none it sends the browser to a login page. After load it inserts
 * the configured script tags at the top of the page header. On an unhandled page error it replaces
 * the output with a self-contained HTML error box. It also copies simple property values into
 * matching controls and clears prefixed form controls. For permissions, order matters: a derived
 * page calls CheckModuleRight to set the module id before reading right or hasEdit, because both
 * keep their first computed value for the life of the page instance.
 */
using DotNet.Framework.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using NORVATIA.VELRIZA.Authorization;
using System.Data;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORVATIA.WMS.Common.Web;
namespace NORVATIA.VELRIZA.Site.Common
{
    /// <summary>
    /// 本基类继承自Page，一切使用本基类的页面将会被强制进行权限验证，需要权限才能访问的页面不能够继承自本类
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {

        #region 属性

        /// <summary>
        /// When nothing is stored under the session key, it writes a script that shows an alert and
        /// sends the top window to the configured timeout URL, with the current absolute URL as
        /// backurl. It then ends the response. Otherwise it returns the stored value cast with as,
        /// so a stored value of another type gives null.
        /// </summary>
        public UserInfo CurrentUser {
            get {
                if (Session["NORVATIA_SESSION_KEY_abieo29201092s"] == null)
                {
                    // The backurl is URL-encoded so that its own query survives; the URL is
                    // JavaScript-string-encoded because it sits inside a single-quoted script literal.
                    Response.Write("<script>alert('你还未登录或者登录超时，请重新登录');window.top.location.href='" + HttpUtility.JavaScriptStringEncode(loginTimeoutUrl + "?backurl=" + HttpUtility.UrlEncode(Request.Url.AbsoluteUri)) + "';</script>");
                    // Ending the response here stops page processing, so the return below only
                    // runs when a session value exists.
                    Response.End();
                }
                return Session["NORVATIA_SESSION_KEY_abieo29201092s"] as UserInfo;
            }
        }
        /// <summary>
        /// Read from settings once per page instance and used only to build the timeout script in
        /// CurrentUser.
        /// </summary>
        private string loginTimeoutUrl = SettingHelper.GetValueBy<string>("login_timeout_url");

        private ClientScriptHelper _scriptHelper = null;
        private IList<Sys_Role_Right> _userRights = null;
        /// <summary>
        /// Nullable caches filled on first access by right and hasEdit. Null means "not computed
        /// yet", not "no permission".
        /// </summary>
        private int? _right = null;
        private bool? _hasEdit = null;
        /// <summary>
        /// Stays 0 until CheckModuleRight assigns the module being protected.
        /// </summary>
        private int _moduleId = 0;

        protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger("log4net");

        /// <summary>
        /// 获取客户端脚本演示对象
        /// </summary>
        public ClientScriptHelper ScriptHelper
        {
            get
            {
                // Created on first access and reused for the rest of this page instance.
                if (_scriptHelper == null)
                {
                    _scriptHelper = new ClientScriptHelper(this);
                }
                return _scriptHelper;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Skips the session check in the designer and when there is no current HTTP context.
            if (!this.DesignMode)
            {
                if (HttpContext.Current != null)
                {
                    SessionControl();
                }
            }
            base.OnInit(e);
        }


        /// <summary>
        /// Session权限控制
        /// </summary>
        protected virtual void SessionControl()
        {
            // CurrentUser already ends the response when the session is empty. This redirect
            // catches the case where the session holds a value that is not a UserInfo, which makes
            // CurrentUser return null.
            if (CurrentUser == null)
            {
                Response.Redirect("/relogin.aspx", true);
            }
        }


        /// <summary>
        /// 注册客户端脚本
        /// </summary>
        private void RegisterScript()
        {
            // Builds one script tag per entry of the jssettings/setting config section, using each
            // value as the src, then adds an inline variable declaration. Everything goes into one
            // Literal at index 0 of the header, so these scripts come before any other head
            // content. This needs a server-side head element, because Page.Header is used
            // directly.
            string scriptTemplate = @"<script src=""{0}"" type=""text/javascript""></script>";
            List<string> scriptBuffer = new List<string>();
            Dictionary<string, string> settings = SettingHelper.LoadConfigs("jssettings/setting");
            foreach (var key in settings.Keys)
            {
                scriptBuffer.Add(string.Format(scriptTemplate, settings[key]));
            }
            scriptBuffer.Add("<script language='javascript'>var CUSTOMS_LEFT_2 = '22';</script>");
            Literal liter = new Literal();
            liter.Text = StringHelper.JoinBy(scriptBuffer, "");
            this.Page.Header.Controls.AddAt(0, liter);
        }


        /// <summary>
        /// Returns the application path with exactly one trailing slash: "/" stays "/", and "/app"
        /// becomes "/app/".
        /// </summary>
        protected string GetSitePath()
        {
            string path = this.Page.Request.ApplicationPath;
            if (path == "/") return path;
            else return path + "/";
        }


        /// <summary>
        /// The base call runs first, so the page's own load-complete handlers finish before the
        /// scripts are inserted.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            base.OnLoadComplete(e);
            RegisterScript();
        }


        /// <summary>
        /// Takes the innermost exception's message, clears any buffered output, writes a fixed HTML
        /// error box with a back button, and ends the response.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            Exception err = Server.GetLastError();
            // Encoded because the message is inserted straight into HTML markup below.
            string Msg = HttpUtility.HtmlEncode(getExMsg(err));
            base.OnError(e);
            Response.Clear();
            string strError = "<br><br><br><br><br><br>";
            strError += "<div align='center'>";
            strError += "  <table width='500' border='1' cellspacing='0' bordercolorlight='000000' bordercolordark='FFFFFF' bgcolor='E0E0E0'>";
            strError += "    <tr>";
            strError += "      <td><table border='0' bgcolor='#0066CC' cellspacing='0' cellpadding='2' width='100%'>";
            strError += "          <tr>";
            strError += "            <td align='center'><font color='FFFFFF' size='2'>出错提示</font></td>";
            strError += "          </tr>";
            strError += "          </table>";
            strError += "          <table border='0' width='100%' cellpadding='4'>";
            strError += "            <tr>";
            strError += "              <td width='59' align='center' valign='top'><font face='Wingdings' color='#FF0000' style='font-size:32pt'>L</font></td>";
            strError += "              <td width='90%' align='center'><hr size='1' color='red'><font size='2'><b>" + Msg + "</b></font><hr size='1' color='red'></td>";
            strError += "            </tr>";
            strError += "            <tr>";
            strError += "              <td colspan='2' align='center' valign='top'><input type='button' name='ok' class='formButton' value='　返 回　' onclick='javascript:history.back()' />";
            strError += "              </td>";
            strError += "            </tr>";
            strError += "        </table></td>";
            strError += "    </tr>";
            strError += "  </table>";
            strError += "</div>";
            Response.Write(strError);
            Response.End();
        }
        /// <summary>
        /// Returns only the innermost message. For example, "A" wrapping "B" wrapping "C" gives
        /// "C", and the outer messages are dropped.
        /// </summary>
        private string getExMsg(Exception e)
        {
            string Msg = "";
            Msg += e.Message;
            if (e.InnerException != null) Msg = getExMsg(e.InnerException);
            return Msg;
        }
        #endregion

        #region 方法
        /// <summary>
        /// For each readable property, it looks for a control named prefix plus the property name,
        /// first on the page and then inside the master's formHolder. For example, prefix "txt" and
        /// property Name give "txtName". Non-null values are written with ToString into a Label or
        /// TextBox. A DropDownList is set only when a matching item exists. Null values leave the
        /// control unchanged.
        /// </summary>
        protected void SetControlValue(object obj, string prefix)
        {
            #region 初始化对象，并从数据库中取出最新记录

            if (obj == null) return;
            Type type = obj.GetType();
            PropertyInfo[] propertys = type.GetProperties();
            object value = null;

            #endregion

            #region 遍例表对象中的属性

            foreach (PropertyInfo info in propertys)
            {
                #region 判断设置项是否可以取到值

                if (!info.CanRead)
                {
                    continue;
                }
                // Skips reference types other than string, such as nested objects and arrays.
                // Nullable value types are structs, so they pass this check.
                if (info.PropertyType.IsClass && info.PropertyType != typeof(string))
                {
                    continue;
                }

                #endregion

                #region 获取页面上对应控件，如果此控件不存在，则跳过

                string controlName = prefix + info.Name;
                Control control = Page.FindControl(controlName);
                //如果页面上不存在，则从母版里找
                if (control == null)
                {
                    //如果Master也为null了，就continue
                    if (Page.Master == null)
                    {
                        continue;
                    }
                    // The master page is expected to contain a control with ID formHolder, and the
                    // lookup searches inside it.
                    control = Page.Master.FindControl("formHolder").FindControl(controlName);
                    if (control == null)
                    {
                        continue;
                    }
                }

                #endregion

                #region 查找对应属性，设置其值

                value = info.GetValue(obj, null);
                if (value != null)
                {
                    if (control is Label)
                    {
                        ((Label)control).Text = value.ToString();
                    }
                    if (control is TextBox)
                    {
                        ((TextBox)control).Text = value.ToString();
                    }
                    if (control is DropDownList)
                    {
                        foreach (ListItem item in ((DropDownList)control).Items)
                        {
                            // The selection changes only when an item's value matches exactly, so
                            // a value with no matching item leaves the current selection in place.
                            if (item.Value == value.ToString())
                                ((DropDownList)control).SelectedValue = value.ToString();
                        }

                    }

                }

                #endregion
            }

            #endregion
        }
        /// <summary>
        /// 清空控件值，根据指定控件ID前缀查找页面中某类型的所有控件并清空控件值。
        /// </summary>
        /// <param name="prefix"></param>
        protected void ClearControlValue(string prefix)
        {
            // Only direct children of the form are checked, not controls nested in panels or other
            // containers. Matching DropDownLists go back to their first item, empty ones are
            // skipped, and TextBoxes are emptied.
            foreach (Control c in Page.Form.Controls)
            {
                if (c != null && c.ID != null && c.ID.StartsWith(prefix))
                {
                    if (c is DropDownList)
                    {
                        var d = c as DropDownList;
                        if (d.Items.Count == 0)
                        {
                            continue;
                        }
                        (c as DropDownList).SelectedIndex = 0;
                    }
                    if (c is TextBox)
                    {
                        (c as TextBox).Text = string.Empty;
                    }
                }
            }
        }

        #region 权限相关

        /// <summary>
        /// 存储用户的权限信息
        /// </summary>
        private IList<Sys_Role_Right> userRights
        {
            get
            {
                if (_userRights == null)
                {
                    // Loaded from the "UserRights" session entry on first use. If that entry is
                    // missing, the field stays null and the session is read again on the next
                    // access.
                    object ur = Session["UserRights"];
                    if (ur != null)
                    {
                        _userRights = (IList<Sys_Role_Right>)ur;
                    }
                }
                return _userRights;
            }
        }

        /// <summary>
        /// 获取业务部门创建单据权限
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="listType"></param>
        protected void GetDeptWareList(DropDownList dropDownList, DropDownListTypeEnum listType)
        {
            // Binds the depot code and name rows returned for this user and the current module
            // right, then selects the user's own depot, or an empty value when the user has none.
            DataTable dt = new SysDeptWareBFO().SelectSysDeptWareByUserId(CurrentUser.UserID, right.Value.ToString());
            DropDownListHelper.BindDropDownList(dropDownList, dt, "DepotCode", "DepotName", listType);
            dropDownList.SelectedValue = string.IsNullOrWhiteSpace(CurrentUser.DepotCode) ? "" : CurrentUser.DepotCode;
        }

        /// <summary>
        /// 用户编辑单据权限校验
        /// </summary>
        /// <returns></returns>
        protected bool CheckUserRightEdit(int? BillUser, string DepotCode)
        {
            return new SysRightBFO().CheckUserRightEdit(CurrentUser.UserID, right.Value.ToString(), BillUser, DepotCode);
        }

        /// <summary>
        /// 获取用户当前模块的权限,查看=1,添加=2,编辑=4,删除=8,作废=16,审核=32
        /// </summary>
        /// <returns></returns>
        protected int GetModuleRight()
        {
            // Returns the RightId of the first entry whose ModuleId matches the current module and
            // whose RightId is set, or 0 when there is no such entry. The result is a bit
            // combination of the flags listed above.
            int right = 0;
            foreach (Sys_Role_Right item in userRights)
            {
                if (item.ModuleId == moduleId && item.RightId != null)
                {
                    right = item.RightId.Value;
                    break;
                }
            }
            return right;
        }

        /// <summary>
        /// 获取用户当前模块的编辑保存按钮权限
        /// </summary>
        /// <returns></returns>
        protected bool GetModuleEdit()
        {
            bool hasEdit = false;
            // Only the edit bit (4) grants editing; for example 3 (view plus add) and 8 alone
            // (delete) give false, 6 gives true.
            if ((right.Value & 4) == 4)
            {
                hasEdit = true;
            }
            return hasEdit;
        }

        /// <summary>
        /// 判断用户当前模块是否有查询权限
        /// </summary>
        /// <param name="moduleId"></param>
        /// <returns></returns>
        protected void CheckModuleRight(int moduleId)
        {
            this.moduleId = moduleId;
            // Reading right here computes it with the module id just assigned. A value of 0 means
            // no matching role entry. The redirect ends the response, so the page stops.
            if (right == null || right == 0)
            {
                Response.Redirect(GetSitePath() + "errorPage.aspx?msg=" + HttpUtility.UrlEncode("对不起，您所属角色无权限"), true);
            }
        }

        /// <summary>
        /// 获取当前模块有权限
        /// </summary>
        protected int? right
        {
            get
            {
                // Caches the first result. Reading right before CheckModuleRight sets the module
                // id would cache the value for module 0.
                if (!_right.HasValue)
                {
                    _right = GetModuleRight();
                }
                return _right;
            }
        }

        /// <summary>
        /// 获取当前模块编辑保存按钮是否有权限
        /// </summary>
        protected bool? hasEdit
        {
            get
            {
                // Derived from right and cached the same way, so it carries over the same ordering
                // rule.
                if (!_hasEdit.HasValue)
                {
                    _hasEdit = GetModuleEdit();
                }
                return _hasEdit;
            }
        }

        /// <summary>
        /// 获取或设置模块ID
        /// </summary>
        protected int moduleId
        {
            get { return _moduleId; }
            set { _moduleId = value; }
        }
        #endregion
        #endregion
    }




}
