<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdministratorModi.aspx.cs" Inherits="AutoWebSite.Admin.AdministratorModi" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>修改管理员</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div>
        用户名：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        新密码：<asp:TextBox ID="TextBox1" runat="server" TextMode="Password"></asp:TextBox>（不修改请留空）
        <br />
        确认密码：<asp:TextBox ID="TextBox2" runat="server" TextMode="Password"></asp:TextBox>
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBox2" ControlToCompare="TextBox1" ErrorMessage="两次输入的密码不一致">*</asp:CompareValidator>
        <br />
        类型：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="IfMaster" Text="超级管理员" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="IfMaster" Text="管理员" />
        <br />
        锁定：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="Lock" Text="锁定" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="Lock" Text="未锁定" />
        <br />
        性别：<asp:RadioButton ID="RadioButton5" runat="server" GroupName="Sex" Text="男" />
        <asp:RadioButton ID="RadioButton6" runat="server" GroupName="Sex" Text="女" />
        <br />
        密码错误次数：<asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList>
        <br />
        E-mail：<asp:TextBox ID="TextBox11" runat="server"></asp:TextBox>
        <br />
        最后登录：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        头像：<asp:Image ID="Image1" runat="server" />
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="Button3" runat="server" Text="上传" CausesValidation="false" OnClick="Button3_Click" />
        <br />
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" CausesValidation="false" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
