<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.logout" %>
