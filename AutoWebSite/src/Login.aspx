<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="AutoWebSite.Admin.Login" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管理登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <p>用户名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="记住我" /></p>
        <p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
           <a href="/Images/GetPassword.aspx">忘记密码</a></p>
        <p><asp:Label ID="Label1" runat="server"></asp:Label></p>
    </div>
    </form>
</body>
</html>
