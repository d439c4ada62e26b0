<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegResource.aspx.cs" Inherits="VALRELIO.Auth.Web.RegResource" %>
<html>
<head id="head" runat="server"></head>
<body>
    <form runat="server">
    <ext:VALRELIOResourceManager ID="ResourceManager1" runat="server" />
    <auth:AuthScriptMgr ID="AuthScriptMgr1" runat="server" />
    </form>
</body>
</html>
