<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InformationReAdd.aspx.cs" Inherits="AutoWebSite.Admin.InformationReAdd" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>添加信息回复</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        所属信息ID：<asp:TextBox ID="TextBox1" runat="server" AutoPostBack="true" OnTextChanged="TextBox1_TextChanged"></asp:TextBox>
        <asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        回复内容：<br />
        <textarea id="content1" runat="server" cols="80" rows="10"></textarea>
        <br />
        备注：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <br />
        <asp:Button ID="Button1" runat="server" Text="发布" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
