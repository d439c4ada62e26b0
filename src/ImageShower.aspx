<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ImageShower.aspx.cs" Inherits="VALRELIO.Auth.Web.ImageShower" %>
<html>
<body>
    <form id="form1" runat="server">
    <ext:VALRELIOResourceManager ID="ResourceManager1" runat="server" />
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="VALRELIO.Auth.Web.ImageDataSource" SelectMethod="GetList" />
    <asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1">
        <ItemTemplate>
            <div><img src='<%# Eval("ImgUrl") %>' alt='<%# Eval("Name") %>' /> <%# Eval("ID") %> <%# Eval("Name") %> <%# Eval("ImgResName") %></div>
        </ItemTemplate>
    </asp:Repeater>
    </form>
</body>
</html>
