<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExtendDropDel.aspx.cs" Inherits="AutoWebSite.Admin.ExtendDropDel" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>删除下拉扩展字段</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        删除<asp:Label ID="Label1" runat="server"></asp:Label>，字段的信息值一并删除，请谨慎操作！
        <br />
        <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
