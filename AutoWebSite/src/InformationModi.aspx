<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" EnableEventValidation="false" CodeBehind="InformationModi.aspx.cs" Inherits="AutoWebSite.Admin.InformationModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改信息</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        所属频道：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="标题不能为空">*</asp:RequiredFieldValidator>
        <br />
        序号：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="序号不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox2" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="序号只能为数字">*</asp:RangeValidator>
        <br />
        浏览次数：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="浏览次数不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox3" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="浏览次数只能为数字">*</asp:RangeValidator>
        <br />
        审核：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Checked" Text="未审核" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Checked" Text="已审核" />
        <br />
        锁定：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="Locked" Text="未锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Locked" Text="锁定" />
        <br />
        发布人：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        添加时间：<asp:Label ID="Label3" runat="server"></asp:Label>
        <asp:Table ID="TableExtend" runat="server"></asp:Table>
        内容：<br />
        <textarea id="content1" runat="server" cols="80" rows="15"></textarea>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
