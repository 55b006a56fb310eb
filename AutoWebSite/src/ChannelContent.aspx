<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="ChannelContent.aspx.cs" Inherits="AutoWebSite.Admin.ChannelContent" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>设置频道简介</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <p>频道名称：<asp:Label ID="Label1" runat="server"></asp:Label></p>
        <p>频道简介：<br />
            <textarea id="content1" runat="server" cols="80" rows="12"></textarea></p>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
