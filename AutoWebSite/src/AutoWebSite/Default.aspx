<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="AutoWebSite.Default" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>网站管理</title>
    <meta http-equiv="refresh" content="0;url=/Admin/Default.aspx" />
</head>
<body>
    <a href="/Admin/Default.aspx">进入网站管理</a>
</body>
</html>
