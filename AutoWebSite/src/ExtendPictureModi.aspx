<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExtendPictureModi.aspx.cs" Inherits="AutoWebSite.Admin.ExtendPictureModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改图片扩展字段</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        字段名称：
        <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="字段名称不能为空">*</asp:RequiredFieldValidator>
        <br />
        宽度：
        <asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="宽度不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox2" Type="Integer" MinimumValue="1" MaximumValue="9999" ErrorMessage="宽度只能为1到9999的整数">*</asp:RangeValidator>
        <br />
        高度：
        <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox3" ErrorMessage="高度不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox3" Type="Integer" MinimumValue="1" MaximumValue="9999" ErrorMessage="高度只能为1到9999的整数">*</asp:RangeValidator>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
