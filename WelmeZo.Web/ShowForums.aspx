<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Forums.ShowForums" %>
<%@ Register TagPrefix="uc1" TagName="ForumsTop" Src="UserControl/ForumsTop.ascx" %>
<%@ Register TagPrefix="uc1" TagName="ForumsBottom" Src="UserControl/ForumsBottom.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=siteTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<uc1:ForumsTop id="ForumsTop1" runat="server"></uc1:ForumsTop>
<h2><%=siteTitle%></h2>
<p><%=strWelcome%>&nbsp;&nbsp;公告：<asp:Label id="LabTitle" runat="server"></asp:Label></p>
<asp:ImageButton id="BtnNewTopicTop" runat="server" ImageUrl="images/newtopic.gif" AlternateText="发表新主题" Width="80" Height="20"></asp:ImageButton>
<webdiyer:AspNetPager id="myPagerTop" runat="server"></webdiyer:AspNetPager>
<asp:DataList id="DataListTopic" runat="server" Width="100%">
	<HeaderTemplate><b>主题</b> | 作者 | 回复/浏览 | 最后回复</HeaderTemplate>
	<ItemTemplate>
		<a href="ShowPost.aspx?id=<%# DataBinder.Eval(Container.DataItem, "ID") %>"><%# DataBinder.Eval(Container.DataItem, "Topic") %></a>
		<asp:Label id="LabIsNew" runat="server" ForeColor="Red">new</asp:Label>
		| <%# DataBinder.Eval(Container.DataItem, "UserName") %> <%# DataBinder.Eval(Container.DataItem, "StrPosttime") %>
		| <%# DataBinder.Eval(Container.DataItem, "Replies") %>/<%# DataBinder.Eval(Container.DataItem, "Views") %>
		| <%# DataBinder.Eval(Container.DataItem, "LastTime") %> <%# DataBinder.Eval(Container.DataItem, "LastName") %>
		<a href="ShowPost.aspx?id=<%# DataBinder.Eval(Container.DataItem, "ID") %>&amp;Goto=lastpost">最后一页</a>
	</ItemTemplate>
</asp:DataList>
<asp:Label id="LabelErr" runat="server" Visible="False">论坛暂无主题。</asp:Label>
<webdiyer:AspNetPager id="MyPager" runat="server"></webdiyer:AspNetPager>
<asp:ImageButton id="BtnNewTopic" runat="server" ImageUrl="images/newtopic.gif" AlternateText="发表新主题" Width="80" Height="20"></asp:ImageButton>
<uc1:ForumsBottom id="ForumsBottom1" runat="server"></uc1:ForumsBottom>
</form>
</body>
</html>
