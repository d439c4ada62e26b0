<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewResPerMgr.aspx.cs" Inherits="VALRELIO.Auth.Web.NewResPerMgr" %>
<html>
<body>
    <form id="form1" runat="server">
    <ext:VALRELIOResourceManager ID="ResourceManager2" runat="server" />
    <auth:AuthScriptMgr ID="AuthScriptMgr1" runat="server" />
    </form>
</body>
</html>
