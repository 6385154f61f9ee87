<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.StartMeun" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<ul>
	<li><a href="Welcome.aspx" target="main">论坛统计</a></li>
	<li><a href="Admin_Account.aspx" target="main">帐号管理</a></li>
	<li><a href="Create_Account.aspx" target="main">添加帐号</a></li>
	<li><a href="EditAccount.aspx" target="main">修改资料</a></li>
	<li><a href="ChangePassword.aspx" target="main">修改密码</a></li>
	<li><a href="Admin_Affiche.aspx" target="main">公告管理</a></li>
	<li><a href="Admin_Affiche_Add.aspx" target="main">发布公告</a></li>
	<li><a href="PageSets.aspx" target="main">分页设置</a></li>
	<li><a href="SiteCopyright.aspx" target="main">站点信息</a></li>
	<li><a href="../ShowForums.aspx" target="_top">论坛首页</a></li>
	<li><a href="../logout.aspx" target="_top">退出</a></li>
</ul>
</body>
</html>
