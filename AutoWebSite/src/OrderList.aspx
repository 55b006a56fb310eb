<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OrderList.cs" Inherits="AutoWebSite.Admin.OrderList" EnableEventValidation="false" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>订单</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="Payed" Text="已付款" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Payed" Text="未付款" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Sended" Text="已发货" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Sended" Text="未发货" />
        收货人：<asp:TextBox ID="TextBox12" runat="server"></asp:TextBox>
        下单时间：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox9" Type="Date" MinimumValue="1900-1-1" MaximumValue="2099-12-31" ErrorMessage="开始时间格式不正确">*</asp:RangeValidator>
        -<asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="TextBox10" Type="Date" MinimumValue="1900-1-1" MaximumValue="2099-12-31" ErrorMessage="结束时间格式不正确">*</asp:RangeValidator>
        <asp:Button ID="Button5" runat="server" Text="查询" OnClick="Button5_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="Id" />
                <asp:BoundField DataField="Name" HeaderText="收货人" />
                <asp:TemplateField HeaderText="会员">
                    <ItemTemplate><%# Author(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Money" HeaderText="合计" />
                <asp:BoundField DataField="AddTime" HeaderText="下单时间" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Station(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:Button ID="Button1" runat="server" Text="修改" CommandName="Modi" CommandArgument='<%# Eval("Id") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
