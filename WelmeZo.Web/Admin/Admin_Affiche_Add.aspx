<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Admin_Affiche_Add" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>发布公告</h3>
<p>标题：<asp:TextBox id="TxtTitle" runat="server" MaxLength="255" Columns="50"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTitle" ErrorMessage="请输入标题"></asp:RequiredFieldValidator></p>
<p>内容：<asp:TextBox id="TxtContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TxtContent" ErrorMessage="请输入内容"></asp:RequiredFieldValidator></p>
<p>开始：<asp:TextBox id="TxtStartTime" runat="server"></asp:TextBox>
结束：<asp:TextBox id="TxtEndTime" runat="server"></asp:TextBox>（不填为不限）</p>
<asp:Button id="BtnAddAffiche" runat="server" Text="发布"></asp:Button>
</form>
</body>
</html>
