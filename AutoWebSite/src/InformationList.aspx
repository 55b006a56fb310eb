<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="InformationList.aspx.cs" Inherits="AutoWebSite.Admin.InformationList" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>信息列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="已审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="未锁定" />
        <br />
        频道名称：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        管理员名称：<asp:TextBox ID="TextBox11" runat="server"></asp:TextBox>
        会员名称：<asp:TextBox ID="TextBox12" runat="server"></asp:TextBox>
        <br />
        浏览：<asp:TextBox ID="TextBox7" runat="server"></asp:TextBox>～<asp:TextBox ID="TextBox8" runat="server"></asp:TextBox>
        添加时间：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox>～<asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="发布信息" OnClick="Button4_Click" />
        <br />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Station(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate><%# InfoTitle(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="所属频道">
                    <ItemTemplate><%# ChannelTitle(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="发布人">
                    <ItemTemplate><%# Author(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Click" HeaderText="浏览" />
                <asp:BoundField DataField="AddTime" HeaderText="添加时间" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="LinkButton1" runat="server" CommandName="Modi" CommandArgument='<%# Eval("Id") %>'>修改</asp:LinkButton>
                        <asp:LinkButton ID="LinkButton2" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>'>删除</asp:LinkButton>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
