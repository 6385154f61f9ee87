<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.PageSets" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>分页设置</h3>
<p>每页主题数：<asp:TextBox id="TxtTopic" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtTopic" ErrorMessage="请输入每页主题数"></asp:RequiredFieldValidator>
<asp:RangeValidator id="RangeValidator1" runat="server" ControlToValidate="TxtTopic" Type="Integer" MinimumValue="1" MaximumValue="100" ErrorMessage="1 到 100"></asp:RangeValidator></p>
<p>每页贴子数：<asp:TextBox id="TxtPosts" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TxtPosts" ErrorMessage="请输入每页贴子数"></asp:RequiredFieldValidator>
<asp:RangeValidator id="RangeValidator2" runat="server" ControlToValidate="TxtPosts" Type="Integer" MinimumValue="1" MaximumValue="100" ErrorMessage="1 到 100"></asp:RangeValidator></p>
<asp:Button id="BtnPageSet" runat="server" Text="保存"></asp:Button>
</form>
</body>
</html>
