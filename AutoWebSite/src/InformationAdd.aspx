<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" EnableEventValidation="false" CodeBehind="InformationAdd.aspx.cs" Inherits="AutoWebSite.Admin.InformationAdd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>发布信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        所属频道：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="标题不能为空">*</asp:RequiredFieldValidator>
        <asp:Table ID="TableExtend" runat="server"></asp:Table>
        内容：<br />
        <textarea id="content1" runat="server" cols="80" rows="15"></textarea>
        <br />
        <asp:Button ID="Button1" runat="server" Text="发布" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
