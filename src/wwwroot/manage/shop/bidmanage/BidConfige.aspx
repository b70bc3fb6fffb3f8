<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidManage_BidConfige" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞拍设置</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="BidComplete_Manage.aspx">竞拍商品管理</a> &gt;&gt; 竞拍设置（新会员注册赠送）</p>
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><td>赠送金额</td><td><asp:TextBox ID="txtVal" runat="server" /></td></tr>
            <tr><td>赠送拍币</td><td><asp:TextBox ID="txtShopNum" runat="server" /></td></tr>
            <tr><td>赠送积分</td><td><asp:TextBox ID="txtPoint" runat="server" /></td></tr>
        </table>
        <p><asp:Button ID="btn" runat="server" Text="保存" OnClick="btn_Click" /></p>
    </form>
</body>
</html>
