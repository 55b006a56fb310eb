<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MessageList.aspx.cs" Inherits="AutoWebSite.Admin.MessageList" EnableEventValidation="false" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>用户消息</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="已审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="已锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="未锁定" />
        会员：<asp:TextBox ID="TextBox12" runat="server"></asp:TextBox>
        发送时间：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox>-<asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:Button ID="Button5" runat="server" Text="查询" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="发布用户消息" OnClick="Button4_Click" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Id" HeaderText="Id" />
                <asp:BoundField DataField="Contents" HeaderText="内容" />
                <asp:TemplateField HeaderText="发送">
                    <ItemTemplate><%# Author(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="接收">
                    <ItemTemplate><%# AuthorTo(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SendTime" HeaderText="发送时间" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Station(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:Button ID="Button1" runat="server" Text="修改" CommandName="Modi" CommandArgument='<%# Eval("Id") %>' />
                        <asp:Button ID="Button2" runat="server" Text="删除" CommandName="Del" CommandArgument='<%# Eval("Id") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
