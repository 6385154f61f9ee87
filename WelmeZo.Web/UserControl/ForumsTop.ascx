<%@ Control Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.UserControl.ForumsTop" %>
<div class="top"><%=LoginStatus%>&nbsp;<a class="t1" href="ShowForums.aspx">论坛首页</a>
<span class="t1">|</span>&nbsp;<a class="t1" href="Search.aspx">搜索</a>
<%=MenuCenter%></div>
