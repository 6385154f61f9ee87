<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Welcome" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>论坛管理</title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p>论坛统计：主题 <b><%=TopicTotal%></b>，贴子 <b><%=PostsTotal%></b>；
今日主题 <b><%=TopicTodayTotal%></b>，今日回复 <b><%=PostsTodayTotal%></b>；
昨日主题 <b><%=TopicYesterdayTotal%></b>，昨日回复 <b><%=PostsYesterdayTotal%></b></p>
<p><asp:Label id="LabSearchTitle" runat="server">今日主题</asp:Label>
<input type="hidden" id="SearchDate" runat="server"></p>
<asp:DataGrid id="MyDataGrid" runat="server" AutoGenerateColumns="False" Width="100%">
	<Columns>
		<asp:BoundColumn DataField="ID" HeaderText="ID"></asp:BoundColumn>
		<asp:HyperLinkColumn DataTextField="Topic" DataNavigateUrlField="ID" DataNavigateUrlFormatString="../ShowPost.aspx?id={0}" Target="_blank" HeaderText="主题"></asp:HyperLinkColumn>
		<asp:BoundColumn DataField="UserName" HeaderText="作者"></asp:BoundColumn>
		<asp:BoundColumn DataField="PostTime" HeaderText="发表时间"></asp:BoundColumn>
	</Columns>
</asp:DataGrid>
<asp:Label id="LabelErr" runat="server" Visible="False">今日暂无主题。</asp:Label>
<webdiyer:AspNetPager id="MyPager" runat="server"></webdiyer:AspNetPager>
</form>
</body>
</html>
