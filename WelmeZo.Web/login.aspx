<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.login" %>
<%@ Register TagPrefix="uc1" TagName="ForumsTop" Src="UserControl/ForumsTop.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ForumsBottom" Src="UserControl/ForumsBottom.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>版主登录</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:ForumsTop id="ForumsTop1" runat="server"></uc1:ForumsTop>
<p>用户名：<asp:TextBox id="TxtUserName" runat="server" MaxLength="25"></asp:TextBox></p>
<p>密　码：<asp:TextBox id="TxtPassword" runat="server" TextMode="Password"></asp:TextBox></p>
<asp:Button id="BtnLogin" runat="server" Text="登录"></asp:Button>
<uc1:ForumsBottom id="ForumsBottom1" runat="server"></uc1:ForumsBottom>
</form>
</body>
</html>
