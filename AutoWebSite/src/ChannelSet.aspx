<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="ChannelSet.aspx.cs" Inherits="AutoWebSite.Admin.ChannelSet" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>频道设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <p>频道名称：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox3" ErrorMessage="频道名称不能为空">*</asp:RequiredFieldValidator></p>
        <p>排序：<asp:TextBox ID="TextBox4" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox4" ErrorMessage="排序不能为空">*</asp:RequiredFieldValidator>
            <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox4" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="排序只能为整数">*</asp:RangeValidator></p>
        <p>频道类型：<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged"></asp:DropDownList>
            频道模型：<asp:DropDownList ID="DropDownList2" runat="server"></asp:DropDownList></p>
        <% if (!HideExtendSet()) { %>
        <table>
            <tr><td>文本：</td><td><asp:Label ID="Label1" runat="server"></asp:Label></td></tr>
            <tr><td>文本域：</td><td><asp:Label ID="Label2" runat="server"></asp:Label></td></tr>
            <tr><td>数值：</td><td><asp:Label ID="Label3" runat="server"></asp:Label></td></tr>
            <tr><td>金额：</td><td><asp:Label ID="Label4" runat="server"></asp:Label></td></tr>
            <tr><td>日期时间：</td><td><asp:Label ID="Label5" runat="server"></asp:Label></td></tr>
            <tr><td>图片：</td><td><asp:Label ID="Label6" runat="server"></asp:Label></td></tr>
            <tr><td>附件：</td><td><asp:Label ID="Label7" runat="server"></asp:Label></td></tr>
            <tr><td>单选：</td><td><asp:Label ID="Label8" runat="server"></asp:Label></td></tr>
            <tr><td>多选：</td><td><asp:Label ID="Label9" runat="server"></asp:Label></td></tr>
            <tr><td>下拉：</td><td><asp:Label ID="Label10" runat="server"></asp:Label></td></tr>
            <tr><td>树型：</td><td><asp:Label ID="Label11" runat="server"></asp:Label><asp:Panel ID="PanelTree" runat="server"></asp:Panel></td></tr>
        </table>
        <% } %>
        <p>频道简介：<br />
            <textarea id="content1" runat="server" cols="80" rows="12"></textarea></p>
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
