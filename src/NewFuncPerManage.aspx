<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewFuncPerManage.aspx.cs" Inherits="VALRELIO.Auth.Web.NewFuncPerManage" %>
<html>
<body>
    <form id="form1" runat="server">
    <ext:VALRELIOResourceManager ID="ResourceManager1" runat="server" />
    <auth:AuthScriptMgr ID="AuthScriptMgr1" runat="server" />
    </form>
</body>
</html>
