<%@ Page Language="C#" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Frameset//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-frameset.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
    <title>网站管理</title>
</head>
<frameset rows="90,*">
    <frame name="Top" src="Top.aspx" scrolling="no" />
    <frame name="Right" src="ChannelSelect.aspx" />
</frameset>
</html>
