<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Admin_Affiche" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<h3>公告管理</h3>
<asp:DataGrid id="MyDataGrid" runat="server" AutoGenerateColumns="False" Width="100%">
	<Columns>
		<asp:TemplateColumn HeaderText="删除"><ItemTemplate><asp:CheckBox id="CheckBoxDel" runat="server"></asp:CheckBox></ItemTemplate></asp:TemplateColumn>
		<asp:BoundColumn DataField="ID" HeaderText="ID"></asp:BoundColumn>
		<asp:BoundColumn DataField="Title" HeaderText="标题"></asp:BoundColumn>
		<asp:BoundColumn DataField="UserName" HeaderText="发布人"></asp:BoundColumn>
		<asp:BoundColumn DataField="StartTime" HeaderText="开始"></asp:BoundColumn>
		<asp:BoundColumn DataField="EndTime" HeaderText="结束"></asp:BoundColumn>
	</Columns>
</asp:DataGrid>
<webdiyer:AspNetPager id="MyPager" runat="server"></webdiyer:AspNetPager>
<input type="submit" id="BtnDelAff" runat="server" value="删除选中">
</form>
</body>
</html>
