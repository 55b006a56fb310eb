<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChannelSelect.aspx.cs" Inherits="AutoWebSite.Admin.ChannelSelect" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>发布信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:TreeView ID="TreeView1" runat="server"></asp:TreeView>
        <br />
        <asp:Button ID="Button1" runat="server" Text="信息列表" OnClick="Button1_Click" />
    </div>
    </form>
</body>
</html>
