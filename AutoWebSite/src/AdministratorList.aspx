<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="AdministratorList.aspx.cs" Inherits="AutoWebSite.Admin.AdministratorList" %>
<%-- Mono's RadioButton validates the post of a group left with none checked, which browsers do not send; event validation would refuse every postback of this page. --%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>管理员列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        用户名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="IfMaster" Text="超级管理员" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="IfMaster" Text="管理员" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Lock" Text="锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Lock" Text="未锁定" />
        <br />
        错误次数：<asp:TextBox ID="TextBox7" runat="server"></asp:TextBox> 至 <asp:TextBox ID="TextBox8" runat="server"></asp:TextBox>
        最后登录：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox> 至 <asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="添加管理员" OnClick="Button4_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="Id"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="用户名" />
                <asp:TemplateField HeaderText="类型">
                    <ItemTemplate><%# UserType(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ErrorNum" HeaderText="错误次数" />
                <asp:BoundField DataField="LastTime" HeaderText="最后登录" />
                <asp:TemplateField HeaderText="权限">
                    <ItemTemplate><%# UserRole(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="授权">
                    <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Role" CommandArgument='<%# Eval("Id") %>'>授权</asp:LinkButton></ItemTemplate>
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
