<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChannelList.aspx.cs" Inherits="AutoWebSite.Admin.ChannelList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>频道管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:TreeView ID="TreeView1" runat="server" ShowLines="true" ExpandDepth="-1"></asp:TreeView>
        <br />
        <asp:Button ID="Button1" runat="server" Text="添加频道" OnClick="Button1_Click" />
    </div>
    </form>
</body>
</html>
