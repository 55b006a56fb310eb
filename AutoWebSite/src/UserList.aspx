<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="UserList.aspx.cs" Inherits="AutoWebSite.Admin.UserList" %>
<%-- Mono's RadioButton validates the post of a group left with none checked, which browsers do not send; event validation would refuse every postback of this page. --%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>会员列表</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        用户名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="已审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="未锁定" />
        <br />
        错误次数：<asp:TextBox ID="TextBox7" runat="server"></asp:TextBox> 至 <asp:TextBox ID="TextBox8" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="TextBox7" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="错误次数只能为数字">*</asp:RangeValidator>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox8" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="错误次数只能为数字">*</asp:RangeValidator>
        最后登录：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox> 至 <asp:TextBox ID="TextBox10" runat="server"></asp:TextBox>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox9" Type="Date" CultureInvariantValues="true" MinimumValue="1900-01-01" MaximumValue="9999-12-31" ErrorMessage="开始日期格式不正确">*</asp:RangeValidator>
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="TextBox10" Type="Date" CultureInvariantValues="true" MinimumValue="1900-01-01" MaximumValue="9999-12-31" ErrorMessage="结束日期格式不正确">*</asp:RangeValidator>
        <asp:Button ID="Button5" runat="server" Text="搜索" OnClick="Button5_Click" />
        <asp:Button ID="Button4" runat="server" Text="添加会员" CausesValidation="false" OnClick="Button4_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="用户名" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# UserType(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ErrorNum" HeaderText="错误次数" />
                <asp:BoundField DataField="LastTime" HeaderText="最后登录" />
                <asp:TemplateField HeaderText="权限">
                    <ItemTemplate><%# UserRole(Container.DataItem) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="授权">
                    <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Role" CommandArgument='<%# Eval("Id") %>' CausesValidation="false">授权</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="修改">
                    <ItemTemplate><asp:LinkButton ID="LinkButton2" runat="server" CommandName="Modi" CommandArgument='<%# Eval("Id") %>' CausesValidation="false">修改</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="删除">
                    <ItemTemplate><asp:LinkButton ID="LinkButton3" runat="server" CommandName="Del" CommandArgument='<%# Eval("Id") %>' CausesValidation="false">删除</asp:LinkButton></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </div>
    </form>
</body>
</html>
