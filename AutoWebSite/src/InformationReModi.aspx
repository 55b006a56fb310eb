<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InformationReModi.aspx.cs" Inherits="AutoWebSite.Admin.InformationReModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改信息回复</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        所属信息：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        审核：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="已审核" />
        <br />
        锁定：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="未锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="锁定" />
        <br />
        会员：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        添加时间：<asp:Label ID="Label3" runat="server"></asp:Label>
        <br />
        回复内容：<br />
        <textarea id="content1" runat="server" cols="80" rows="10"></textarea>
        <br />
        备注：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
