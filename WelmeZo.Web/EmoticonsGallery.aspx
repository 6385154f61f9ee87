<%@ Page Language="c#" AutoEventWireup="false" Inherits="WelmeZo.Web.EmoticonsGallery" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title>插入表情</title>
<script type="text/javascript">
function pick(filename) {
	var result = { filename: filename };
	window.returnValue = result;
	if (window.opener && window.opener.FTB_Pick) { window.opener.FTB_Pick(result); }
	window.close();
}
</script>
</head>
<body>
<asp:Repeater id="RepeaterImages" runat="server">
	<ItemTemplate><img src="<%# Container.DataItem %>" width="24" height="24" alt="<%# Container.DataItem %>" style="cursor:pointer" onclick="pick('<%# Container.DataItem %>')"></ItemTemplate>
</asp:Repeater>
</body>
</html>
