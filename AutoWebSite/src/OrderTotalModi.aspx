<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderTotalModi.aspx.cs" Inherits="AutoWebSite.Admin.OrderTotalModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改订单合计</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
