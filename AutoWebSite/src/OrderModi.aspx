<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderModi.aspx.cs" Inherits="AutoWebSite.Admin.OrderModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改订单</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        会员：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        收货人：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <br />
        地址：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <br />
        邮编：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
        <br />
        电话：<asp:TextBox ID="TextBox4" runat="server"></asp:TextBox>
        <br />
        手机：<asp:TextBox ID="TextBox5" runat="server"></asp:TextBox>
        <br />
        合计：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        付款：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Payed" Text="未付款" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Payed" Text="已付款" />
        <br />
        发货：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="Sended" Text="未发货" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Sended" Text="已发货" />
        <br />
        下单时间：<asp:Label ID="Label3" runat="server"></asp:Label>
        <br />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="明细Id" />
                <asp:BoundField DataField="Price" HeaderText="单价" />
                <asp:BoundField DataField="Quantity" HeaderText="数量" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
