<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetPassword.aspx.cs" Inherits="AutoWebSite.Images.GetPassword" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>找回密码</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:Panel ID="Panel1" runat="server">
            用户名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="发送验证码" OnClick="Button1_Click" />
            <asp:Label ID="Label1" runat="server"></asp:Label>
        </asp:Panel>
        <asp:Panel ID="Panel2" runat="server" Visible="false">
            验证码：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
            <asp:Button ID="Button2" runat="server" Text="确定" OnClick="Button2_Click" />
            <asp:Button ID="Button4" runat="server" Text="重新发送验证码" OnClick="Button4_Click" />
            <asp:Label ID="Label2" runat="server"></asp:Label>
        </asp:Panel>
        <asp:Panel ID="Panel3" runat="server" Visible="false">
            新密码：<asp:TextBox ID="TextBox3" runat="server" TextMode="Password"></asp:TextBox>
            确认新密码：<asp:TextBox ID="TextBox4" runat="server" TextMode="Password"></asp:TextBox>
            <asp:Button ID="Button3" runat="server" Text="修改密码" OnClick="Button3_Click" />
            <asp:Label ID="Label3" runat="server"></asp:Label>
        </asp:Panel>
    </div>
    </form>
</body>
</html>
