<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdministratorRole.aspx.cs" Inherits="AutoWebSite.Admin.AdministratorRole" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管理员授权</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:Label ID="Label3" runat="server"></asp:Label> 的角色
        <br />
        角色名称：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="返回" OnClick="Button4_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Title" HeaderText="角色名称" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Station(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="授权">
                    <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Role" CommandArgument='<%# Eval("Id") %>'>授权</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="取消授权">
                    <ItemTemplate><asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>'>取消授权</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="权限">
                    <ItemTemplate><asp:LinkButton ID="LinkButton3" runat="server" CommandName="RoleSet" CommandArgument='<%# Eval("Id") %>'>权限</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
