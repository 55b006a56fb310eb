<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Top.aspx.cs" Inherits="AutoWebSite.Admin.Top" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>网站管理</title>
    <style type="text/css">
        .Top_function_UL li { float: left; list-style: none; }
        .Top_function_UL a { display: block; width: 70px; height: 60px; line-height: 60px; text-align: center; border: 1px solid #999; }
        .Top_function_UL a:after { content: attr(title); }
    </style>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        <asp:Image ID="Image1" runat="server" Width="60" Height="60" />
        <asp:Image ID="Image2" runat="server" Visible="false" />
        <asp:Label ID="Label3" runat="server"></asp:Label>
        <asp:Label ID="Label2" runat="server"></asp:Label>
        <asp:Label ID="Label1" runat="server"></asp:Label>
        <asp:Label ID="Label4" runat="server"></asp:Label>
        <a href="/Admin/ThemeSelect.aspx" target="Right">风格</a>
        <a href="/Admin/Logout.aspx" target="_top">退出</a>
        <ul class="Top_function_UL"><%= TopButton() %></ul>
    </div>
    </form>
</body>
</html>
