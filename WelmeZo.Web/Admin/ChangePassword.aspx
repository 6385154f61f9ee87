<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.ChangePassword" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改密码</h3>
<p>用户名：<asp:Label id="TxtUserName" runat="server"></asp:Label></p>
<p>原密码：<asp:TextBox id="TxtOld" runat="server" TextMode="Password"></asp:TextBox>
<asp:RequiredFieldValidator id="vopwd" runat="server" ControlToValidate="TxtOld" ErrorMessage="请输入原密码"></asp:RequiredFieldValidator></p>
<p>新密码：<asp:TextBox id="TxtNew" runat="server" TextMode="Password"></asp:TextBox>
<asp:RequiredFieldValidator id="vpsw1" runat="server" ControlToValidate="TxtNew" ErrorMessage="请输入新密码"></asp:RequiredFieldValidator></p>
<p>再输一次：<asp:TextBox id="TxtNew1" runat="server" TextMode="Password"></asp:TextBox>
<asp:CompareValidator id="chpsw2" runat="server" ControlToValidate="TxtNew1" ControlToCompare="TxtNew" ErrorMessage="两次输入的新密码不一致"></asp:CompareValidator></p>
<asp:Button id="BtnChange" runat="server" Text="修改"></asp:Button>
</form>
</body>
</html>
