<%@ Page Language="C#" Inherits="NORVATIA.VELRIZA.Site.Common.BasePage" %>
<%@ Import Namespace="DotNet.Framework.Common" %>
<%@ Import Namespace="NORVATIA.VELRIZA.Authorization" %>
<script runat="server">
    // 登录页本身不要求已登录
    protected override void SessionControl() { }

    // 示例登录（不校验密码）：按用户ID取出用户，登录用户与其角色权限放入 Session，再回到 backurl
    protected void Page_Load(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(Request["user"])) return;
        sys_user_info user = new UserInfoBFO().GetEntity(Request["user"]);
        if (user == null) { lblMessage.Text = "用户不存在"; return; }
        Session["NORVATIA_SESSION_KEY_abieo29201092s"] = new UserInfo { UserID = user.ID.ToString(), DepotCode = user.DepotCode };
        Session["UserRights"] = new SysRoleRightBFO().GetRoleRightByUser(user.ID);
        Response.Redirect(string.IsNullOrEmpty(Request["backurl"]) ? "Default.aspx" : Request["backurl"]);
    }
</script>
<html>
<head runat="server"><meta charset="utf-8" /><title>登录</title></head>
<body>
  <form method="get" action="Login.aspx">
    用户ID <input name="user" /> <asp:Label ID="lblMessage" runat="server" />
    <input type="hidden" name="backurl" value="<%= HttpUtility.HtmlAttributeEncode(Request["backurl"]) %>" />
    <input type="submit" value="登录" />
  </form>
</body>
</html>
