<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageModi.aspx.cs" Inherits="AutoWebSite.Admin.MessageModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改用户消息</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        发送时间：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        发送：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        接收：<asp:Label ID="Label3" runat="server"></asp:Label>
        <br />
        审核：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="已审核" />
        <br />
        锁定：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="未锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="锁定" />
        <br />
        消息内容：<br />
        <asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine"></asp:TextBox>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
