<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="RoleRuleSet.aspx.cs" Inherits="AutoWebSite.Admin.RoleRuleSet" %>
<%-- Mono's RadioButton validates the post of a group left with none checked, which browsers do not send; event validation would refuse every postback of this page. --%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>设置权限</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        角色：<asp:Label ID="Label1" runat="server"></asp:Label>
        <br />
        对象：<asp:Label ID="Label2" runat="server"></asp:Label>
        <br />
        浏览：<asp:RadioButton ID="RadioButton1" runat="server" GroupName="SelectTo" Text="√" />
        <asp:RadioButton ID="RadioButton2" runat="server" GroupName="SelectTo" Text="×" />
        <br />
        增加：<asp:RadioButton ID="RadioButton3" runat="server" GroupName="InsertTo" Text="√" />
        <asp:RadioButton ID="RadioButton4" runat="server" GroupName="InsertTo" Text="×" />
        <br />
        修改：<asp:RadioButton ID="RadioButton5" runat="server" GroupName="UpdateTo" Text="√" />
        <asp:RadioButton ID="RadioButton6" runat="server" GroupName="UpdateTo" Text="×" />
        <br />
        <asp:Label ID="Label3" runat="server" Visible="false" Text="审核："></asp:Label><asp:RadioButton ID="RadioButton9" runat="server" GroupName="CheckTo" Text="√" Visible="false" />
        <asp:RadioButton ID="RadioButton10" runat="server" GroupName="CheckTo" Text="×" Visible="false" />
        <br />
        <asp:Label ID="Label4" runat="server" Visible="false" Text="锁定："></asp:Label><asp:RadioButton ID="RadioButton11" runat="server" GroupName="LockTo" Text="√" Visible="false" />
        <asp:RadioButton ID="RadioButton12" runat="server" GroupName="LockTo" Text="×" Visible="false" />
        <br />
        删除：<asp:RadioButton ID="RadioButton7" runat="server" GroupName="DeleteTo" Text="√" />
        <asp:RadioButton ID="RadioButton8" runat="server" GroupName="DeleteTo" Text="×" />
        <br />
        <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
    </div>
    </form>
</body>
</html>
