<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Search" %>
<%@ Register TagPrefix="uc1" TagName="ForumsTop" Src="UserControl/ForumsTop.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ForumsBottom" Src="UserControl/ForumsBottom.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>搜索</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:ForumsTop id="ForumsTop1" runat="server"></uc1:ForumsTop>
<p>关键字：<asp:TextBox id="TxtTopic" runat="server" MaxLength="50"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTopic" ErrorMessage="请输入关键字"></asp:RequiredFieldValidator></p>
<asp:RadioButtonList id="CheckKind" runat="server" RepeatDirection="Horizontal">
	<asp:ListItem Value="Topic" Selected="True">按主题</asp:ListItem>
	<asp:ListItem Value="UserName">按用户名</asp:ListItem>
</asp:RadioButtonList>
<asp:Button id="BtnSearch" runat="server" Text="搜索"></asp:Button>
<uc1:ForumsBottom id="ForumsBottom1" runat="server"></uc1:ForumsBottom>
</form>
</body>
</html>
