<%@ Control Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.Admin.Admin_top" %>
<div class="admintop"><h2>论坛管理</h2></div>
