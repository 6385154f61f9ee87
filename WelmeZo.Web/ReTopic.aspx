<%@ Page Language="c#" AutoEventWireup="false" ValidateRequest="false" Inherits="WelmeZo.Web.Forums.ReTopic" %>
<%@ Register TagPrefix="uc1" TagName="ForumsTop" Src="UserControl/ForumsTop.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ForumsBottom" Src="UserControl/ForumsBottom.ascx" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>回复主题</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:ForumsTop id="ForumsTop1" runat="server"></uc1:ForumsTop>
<h3>回复主题</h3>
<p>用户名：<asp:TextBox id="TxtUserName" runat="server" MaxLength="25"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidatorUserName" runat="server" ControlToValidate="TxtUserName" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator></p>
<p>主　题：<asp:TextBox id="TxtTopic" runat="server" MaxLength="50" Columns="50"></asp:TextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidatorTopic" runat="server" ControlToValidate="TxtTopic" ErrorMessage="请输入主题"></asp:RequiredFieldValidator></p>
<p>头　像：<input type="radio" name="UserFace" value="" checked><img src="<%=UserfaceDefault%>" width="40" height="40" alt="原头像">
<input type="radio" name="UserFace" value="images/head/1.gif"><img src="images/head/1.gif" width="40" height="40">
<input type="radio" name="UserFace" value="images/head/2.gif"><img src="images/head/2.gif" width="40" height="40">
<input type="radio" name="UserFace" value="images/head/3.gif"><img src="images/head/3.gif" width="40" height="40">
<input type="radio" name="UserFace" value="images/head/4.gif"><img src="images/head/4.gif" width="40" height="40">
<input type="radio" name="UserFace" value="images/head/5.gif"><img src="images/head/5.gif" width="40" height="40">
<input type="radio" name="UserFace" value="images/head/6.gif"><img src="images/head/6.gif" width="40" height="40"></p>
<p>QQ：<asp:TextBox id="TxtQQ" runat="server" MaxLength="10"></asp:TextBox>
<asp:RangeValidator id="RangeValidatorQQ" runat="server" ControlToValidate="TxtQQ" Type="Integer" MinimumValue="10000" MaximumValue="2147483647" ErrorMessage="QQ号码不正确"></asp:RangeValidator></p>
<p>Email：<asp:TextBox id="TxtEmail" runat="server" MaxLength="100"></asp:TextBox>
<asp:RegularExpressionValidator id="RegularExpressionValidatorMail" runat="server" ControlToValidate="TxtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email格式不正确"></asp:RegularExpressionValidator></p>
<p>博客：<asp:TextBox id="TxtBlog" runat="server" MaxLength="255"></asp:TextBox>
<asp:RegularExpressionValidator id="RegularExpressionValidatorBlog" runat="server" ControlToValidate="TxtBlog" ValidationExpression="https?://\S+" ErrorMessage="博客地址以 http:// 开头"></asp:RegularExpressionValidator></p>
<FTB:FreeTextBox id="FtbComment" runat="server"></FTB:FreeTextBox>
<asp:RequiredFieldValidator id="RequiredFieldValidatorFtb" runat="server" ControlToValidate="FtbComment" ErrorMessage="请输入内容"></asp:RequiredFieldValidator>
<p><asp:CheckBox id="RememberMe" runat="server" Text="记住我的信息"></asp:CheckBox>
<asp:Button id="BtnReTopic" runat="server" Text="发表"></asp:Button></p>
<uc1:ForumsBottom id="ForumsBottom1" runat="server"></uc1:ForumsBottom>
</form>
</body>
</html>
