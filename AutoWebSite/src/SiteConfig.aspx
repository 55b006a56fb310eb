<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SiteConfig.aspx.cs" Inherits="AutoWebSite.Admin.SiteConfig" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>网站设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        <p>网站域名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="网站域名不能为空">*</asp:RequiredFieldValidator></p>
        <p>网站标题：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBox2" ErrorMessage="网站标题不能为空">*</asp:RequiredFieldValidator></p>
        <p>关键字：<asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></p>
        <p>每页条数：<asp:TextBox ID="TextBox4" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBox4" ErrorMessage="每页条数不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBox4" Type="Integer" MinimumValue="1" MaximumValue="1000" ErrorMessage="每页条数只能为1-1000的数字">*</asp:RangeValidator></p>
        <p>上传文件大小：<asp:TextBox ID="TextBox5" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="TextBox5" ErrorMessage="上传文件大小不能为空">*</asp:RequiredFieldValidator>
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="TextBox5" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="上传文件大小只能为数字">*</asp:RangeValidator></p>
        <p>上传文件类型：<asp:TextBox ID="TextBox6" runat="server"></asp:TextBox></p>
        <p><asp:CheckBox ID="CheckBox1" runat="server" Text="水印" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" />
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="水印上传" CausesValidation="false" OnClick="Button1_Click" />
        <asp:Image ID="Image1" runat="server" /></p>
        <p>系统发件Email：<asp:TextBox ID="TextBox7" runat="server"></asp:TextBox></p>
        <p>Email密码：<asp:TextBox ID="TextBox8" runat="server" TextMode="Password"></asp:TextBox></p>
        <p>SMTP服务器：<asp:TextBox ID="TextBox9" runat="server"></asp:TextBox></p>
        <p>网站状态：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Station" Text="开放" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Station" Text="关闭" /></p>
        <p><asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button2_Click" /></p>
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" ShowMessageBox="true" ShowSummary="false" />
    </div>
    </form>
</body>
</html>
