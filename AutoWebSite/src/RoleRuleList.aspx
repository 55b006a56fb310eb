<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RoleRuleList.aspx.cs" Inherits="AutoWebSite.Admin.RoleRuleList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>角色权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        角色：<asp:Label ID="Label1" runat="server"></asp:Label>
        <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
        <asp:TreeView ID="TreeView1" runat="server"></asp:TreeView>
    </div>
    </form>
</body>
</html>
