<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_CompleteGuid" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞拍商城节点</title></head>
<body>
    <form id="formGuide" runat="server">
        <asp:TreeView ID="tvNav" runat="server" ShowLines="true" />
    </form>
</body>
</html>
