<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.SiteCopyright" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>站点信息</h3>
<p>站点名称：<asp:TextBox id="TxtSiteName" runat="server" Columns="40"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtSiteName" ErrorMessage="请输入站点名称"></asp:RequiredFieldValidator></p>
<p>版权文字：<asp:TextBox id="TxtSiteCopy" runat="server" Columns="40"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TxtSiteCopy" ErrorMessage="请输入版权文字"></asp:RequiredFieldValidator></p>
<p>版权链接：<asp:TextBox id="TxtCopyLink" runat="server" Columns="40"></asp:TextBox>
<asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="TxtCopyLink" ErrorMessage="请输入版权链接"></asp:RequiredFieldValidator></p>
<p>备案号：<asp:TextBox id="TxtBeian" runat="server" Columns="40"></asp:TextBox></p>
<asp:Button id="BtnSiteCopy" runat="server" Text="保存"></asp:Button>
</form>
</body>
</html>
