<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.EditAccount" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>修改资料</h3>
<p>用户名：<asp:TextBox id="TxtUserName" runat="server" ReadOnly="True"></asp:TextBox></p>
<p>QQ：<asp:TextBox id="TxtQQ" runat="server" MaxLength="10"></asp:TextBox>
<asp:RangeValidator id="RangeValidatorQQ" runat="server" ControlToValidate="TxtQQ" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="QQ号码不正确"></asp:RangeValidator></p>
<p>Email：<asp:TextBox id="TxtEmail" runat="server" MaxLength="100"></asp:TextBox>
<asp:RegularExpressionValidator id="RegularExpressionValidatorMail" runat="server" ControlToValidate="TxtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email格式不正确"></asp:RegularExpressionValidator></p>
<p>博客：<asp:TextBox id="TxtBlog" runat="server" MaxLength="255"></asp:TextBox>
<asp:RegularExpressionValidator id="RegularExpressionValidatorBlog" runat="server" ControlToValidate="TxtBlog" ValidationExpression="https?://\S+" ErrorMessage="博客地址以 http:// 开头"></asp:RegularExpressionValidator></p>
<p>头像：<asp:TextBox id="TxtUserFace" runat="server" MaxLength="255"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TxtUserFace" ErrorMessage="请输入头像地址，如 images/head/1.gif"></asp:RequiredFieldValidator></p>
<asp:Button id="BtnEditAccount" runat="server" Text="修改"></asp:Button>
</form>
</body>
</html>
