<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TemplateMgr.aspx.cs" Inherits="VALRELIO.Auth.Web.TemplateMgr" %>
<html>
<body>
    <form id="form1" runat="server">
    <ext:VALRELIOResourceManager ID="ResourceManager1" runat="server" />
    <auth:AuthScriptMgr ID="AuthScriptMgr1" runat="server" />
    </form>
</body>
</html>
