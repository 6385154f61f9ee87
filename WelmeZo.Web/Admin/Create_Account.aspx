<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Create_Account" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>添加帐号</h3>
<p>用户名：<asp:TextBox id="TxtUserName" runat="server" MaxLength="25"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtUserName" ErrorMessage="请输入用户名（5位以上）"></asp:RequiredFieldValidator></p>
<p>密　码：<asp:TextBox id="TxtPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TxtPassword" ErrorMessage="请输入密码（6位以上）"></asp:RequiredFieldValidator></p>
<asp:Button id="BtnCreate_Account" runat="server" Text="添加"></asp:Button>
</form>
</body>
</html>
