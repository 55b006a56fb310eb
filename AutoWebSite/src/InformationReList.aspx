<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="InformationReList.aspx.cs" Inherits="AutoWebSite.Admin.InformationReList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>信息回复列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="已审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="未锁定" />
        会员名称：<asp:TextBox ID="TextBox12" runat="server"></asp:TextBox>
        <br />
        添加时间：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox9" Type="Date" MinimumValue="1900-1-1" MaximumValue="9999-12-31" CultureInvariantValues="true" ErrorMessage="开始时间不是有效日期">*</asp:RangeValidator>
        ～<asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="TextBox10" Type="Date" MinimumValue="1900-1-1" MaximumValue="9999-12-31" CultureInvariantValues="true" ErrorMessage="结束时间不是有效日期">*</asp:RangeValidator>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="添加回复" CausesValidation="false" OnClick="Button4_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
        <br />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Station(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Contents" HeaderText="回复内容" />
                <asp:TemplateField HeaderText="所属信息">
                    <ItemTemplate><%# ChannelTitle(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="会员">
                    <ItemTemplate><%# Author(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="AddTime" HeaderText="添加时间" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Modi" CommandArgument='<%# Eval("Id") %>' CausesValidation="false">修改</asp:LinkButton>
                        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' CausesValidation="false">删除</asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
