<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidManage_BuyPaiBao" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>竞拍套餐</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="BidComplete_Manage.aspx">竞拍商品管理</a> &gt;&gt; 竞拍套餐 | <a href="AddPaibao.aspx">添加套餐</a></p>
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><th>ID</th><th>套餐名称</th><th>说明</th><th>图片</th><th>拍币数</th><th>售价</th><th>赠送拍币</th><th>赠送积分</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("Tname") %></td><td><%# Eval("Tinfo") %></td><td><%# Eval("Timg") %></td>
                        <td><%# Eval("Tnum") %></td><td><%# Eval("Tform") %></td><td><%# Eval("Ito") %></td><td><%# Eval("Point") %></td>
                        <td><a href="AddPaibao.aspx?menu=edit&id=<%# Eval("ID") %>">修改</a> <a href="?menu=del&id=<%# Eval("ID") %>" onclick="return confirm('确定删除？')">删除</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页
            每页<asp:Label ID="Label1" runat="server" />条 转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
    </form>
</body>
</html>
