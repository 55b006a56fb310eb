<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RoleList.aspx.cs" Inherits="AutoWebSite.Admin.RoleList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>角色列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        角色名称：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="添加角色" OnClick="Button4_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Title" HeaderText="角色名称" />
                <asp:TemplateField HeaderText="权限">
                    <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Role" CommandArgument='<%# Eval("Id") %>'>权限</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="修改">
                    <ItemTemplate><asp:LinkButton ID="LinkButton2" runat="server" CommandName="Modi" CommandArgument='<%# Eval("Id") %>'>修改</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="删除">
                    <ItemTemplate><asp:LinkButton ID="LinkButton3" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>'>删除</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
