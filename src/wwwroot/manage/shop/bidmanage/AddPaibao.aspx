<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidManage_AddPaibao" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞拍套餐</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="BuyPaiBao.aspx">竞拍套餐</a> &gt;&gt; <asp:Label ID="Label1" runat="server" Text="添加套餐" /></p>
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><td>套餐名称</td><td><asp:TextBox ID="txt_Tname" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="txt_Tinfo" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>图片</td><td><asp:TextBox ID="txt_Timg" runat="server" /></td></tr>
            <tr><td>拍币数</td><td><input type="text" id="txt_Tnum" runat="server" /></td></tr>
            <tr><td>售价</td><td><asp:TextBox ID="txt_Tform" runat="server" /></td></tr>
            <tr><td>赠送拍币</td><td><asp:TextBox ID="txt_Ito" runat="server" /></td></tr>
            <tr><td>赠送积分</td><td><asp:TextBox ID="txtPoint" runat="server" /></td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="添加套餐" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
    </form>
</body>
</html>
