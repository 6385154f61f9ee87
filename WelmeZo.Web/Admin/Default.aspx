<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin._Default" %>
<%@ Register TagPrefix="uc1" TagName="Admin_top" Src="Admin_top.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<uc1:Admin_top id="Admin_top1" runat="server"></uc1:Admin_top>
<iframe name="menu" src="StartMeun.aspx" width="180" height="600" frameborder="0"></iframe>
<iframe name="main" src="Welcome.aspx" width="760" height="600" frameborder="0"></iframe>
</body>
</html>
