<%@ Control Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.UserControl.ForumsBottom" %>
<div class="bottom"><a href="<%=siteCopyLink%>"><%=siteCopy%></a>&nbsp;<%=siteBeian%></div>
