<%@ Page Language="C#" Inherits="NORVATIA.VELRIZA.Site.Common.BasePage" %>
<%@ Import Namespace="NORVATIA.WMS.Common.Web" %>
<%@ Import Namespace="NORVATIA.WMS.Model.RegIn" %>
<script runat="server">
    // 本页所属模块
    const int ModuleId = 101;

    // 入库单：校验模块权限，绑定用户有权的仓库，填入单据；?clear 清空，?fail 演示出错页
    protected void Page_Load(object sender, EventArgs e)
    {
        CheckModuleRight(ModuleId);
        GetDeptWareList(bill_DepotCode, DropDownListTypeEnum.Select);
        if (Request["fail"] != null)
            throw new ApplicationException("保存失败", new InvalidOperationException(Request["fail"]));
        TRegInMain bill = new TRegInMain { RegInNo = "RI0001", DepotCode = CurrentUser.DepotCode, CreateBy = int.Parse(CurrentUser.UserID), Remark1 = "示例" };
        SetControlValue(bill, "bill_");
        if (Request["clear"] != null) ClearControlValue("bill_");
        lblRight.Text = right + (hasEdit == true ? " 可编辑" : " 只读");
        btnSave.Enabled = CheckUserRightEdit(bill.CreateBy, bill.DepotCode);
    }
</script>
<html>
<head runat="server"><meta charset="utf-8" /><title>入库单</title></head>
<body>
  <form id="form1" runat="server">
    模块权限 <asp:Label ID="lblRight" runat="server" /><br />
    入库单号 <asp:TextBox ID="bill_RegInNo" runat="server" />
    仓库 <asp:DropDownList ID="bill_DepotCode" runat="server" />
    制单人 <asp:Label ID="bill_CreateBy" runat="server" />
    备注 <asp:TextBox ID="bill_Remark1" runat="server" />
    <asp:Button ID="btnSave" runat="server" Text="保存" />
    <a href="Default.aspx?clear=1">清空</a> <a href="Default.aspx?fail=示例错误">出错</a>
  </form>
</body>
</html>
