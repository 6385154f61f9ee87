<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Forums.ShowPost" %>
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
<p><a href="ShowForums.aspx"><%=siteTitle%></a> &raquo; <asp:Label id="LabNavTopic" runat="server"></asp:Label></p>
<h3><asp:Label id="LabNav" runat="server"></asp:Label></h3>
<asp:ImageButton id="BtnReTopicTop" runat="server" ImageUrl="images/reply.gif" AlternateText="回复主题" Width="80" Height="20"></asp:ImageButton>
<webdiyer:AspNetPager id="myPagerTop" runat="server"></webdiyer:AspNetPager>
<asp:DataList id="DataListPosts" runat="server" Width="100%">
	<ItemTemplate>
		<hr>
		<img src="<%# DataBinder.Eval(Container.DataItem, "UserFace") %>" width="60" height="60">
		<b><%# DataBinder.Eval(Container.DataItem, "UserName") %></b> (<%# DataBinder.Eval(Container.DataItem, "IsAdmin") %>)
		<asp:Label id="LabBlog" runat="server"></asp:Label>
		<asp:Label id="LabEmail" runat="server"></asp:Label>
		<asp:Label id="LabQQ" runat="server"></asp:Label>
		<h4><%# DataBinder.Eval(Container.DataItem, "PostSubject") %></h4>
		<div><%# DataBinder.Eval(Container.DataItem, "PostContent") %></div>
		<small><%# DataBinder.Eval(Container.DataItem, "PostTime") %> IP:<asp:Label id="LabelPostIP" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "PostIP") %>'></asp:Label></small>
	</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager id="MyPager" runat="server"></webdiyer:AspNetPager>
<asp:ImageButton id="BtnReTopic" runat="server" ImageUrl="images/reply.gif" AlternateText="回复主题" Width="80" Height="20"></asp:ImageButton>
<asp:Label id="LabLin" runat="server"></asp:Label>
<uc1:ForumsBottom id="ForumsBottom1" runat="server"></uc1:ForumsBottom>
</form>
</body>
</html>
