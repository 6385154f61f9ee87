<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Admin_Account" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>帐号管理</h3>
<asp:DataGrid id="MyDataGrid" runat="server" AutoGenerateColumns="False" Width="100%">
	<Columns>
		<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="CheckBoxDel" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="id" HeaderText="ID"></asp:BoundColumn>
		<asp:BoundColumn DataField="username" HeaderText="用户名"></asp:BoundColumn>
		<asp:BoundColumn DataField="RegDate" HeaderText="注册时间"></asp:BoundColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="MyPager" runat="server"></webdiyer:AspNetPager>
<input type="submit" id="BtnDelAff" runat="server" value="删除选中">
</form>
</body>
</html>
