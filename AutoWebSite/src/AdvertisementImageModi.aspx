<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdvertisementImageModi.aspx.cs" Inherits="AutoWebSite.Admin.AdvertisementImageModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改图片广告</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="标题不能为空">*</asp:RequiredFieldValidator>
        <br />
        分组：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <br />
        序号：<asp:TextBox ID="TextBox7" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="TextBox7" ErrorMessage="序号不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="TextBox7" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="序号必须为整数">*</asp:RangeValidator>
        <br />
        宽度：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox3" ErrorMessage="宽度不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox3" Type="Integer" MinimumValue="0" MaximumValue="10000" ErrorMessage="宽度必须为0到10000的整数">*</asp:RangeValidator>
        <br />
        高度：<asp:TextBox ID="TextBox6" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="TextBox6" ErrorMessage="高度不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox6" Type="Integer" MinimumValue="0" MaximumValue="10000" ErrorMessage="高度必须为0到10000的整数">*</asp:RangeValidator>
        <br />
        图片地址：<asp:TextBox ID="TextBox4" runat="server"></asp:TextBox>
        <asp:Label ID="Label1" runat="server"></asp:Label>
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="Button3" runat="server" Text="上传" OnClick="Button3_Click" />
        <br />
        链接网址：<asp:TextBox ID="TextBox5" runat="server"></asp:TextBox>
        <br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
