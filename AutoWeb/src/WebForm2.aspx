<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="WebForm2.aspx.cs" Inherits="AutoWeb.WebForm2" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>表单</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <%-- ToolTips carry the ids of channel 10's fields in the first data (AutoWebClass/sql/seed.sql):
             radio 性别 items 男 = 1 and 女 = 2, int field 年龄 = 1. --%>
        <p>标题：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox></p>
        <p>性别：<asp:DropDownList ID="DropDownList1" runat="server"></asp:DropDownList></p>
        <p>性别：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="Sex" Text="男" ToolTip="1" />
                <asp:RadioButton ID="RadioButton2" runat="server" GroupName="Sex" Text="女" ToolTip="2" /></p>
        <p>年龄：<asp:TextBox ID="TextBox2" runat="server" ToolTip="1"></asp:TextBox></p>
        <p>内容：<textarea id="content1" runat="server" cols="60" rows="8"></textarea></p>
        <p><asp:Image ID="Image1" runat="server" Visible="false" />
           <asp:FileUpload ID="FileUpload1" runat="server" />
           <asp:Button ID="Button2" runat="server" Text="上传" />
           <asp:TextBox ID="TextBox3" runat="server"></asp:TextBox></p>
        <p><asp:Button ID="Button1" runat="server" Text="提交" OnClick="Button1_Click" /></p>
    </div>
    </form>
</body>
</html>
