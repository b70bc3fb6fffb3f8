<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidManage_ShowBuyer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞拍者</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="History.aspx">历史竞拍</a> &gt;&gt; 竞拍者</p>
        <div id="nocontent" runat="server">暂无出价记录</div>
        <div id="cont" runat="server">
            <table border="1" cellspacing="0" cellpadding="4">
                <tr><th>选择</th><th>竞拍者</th><th>商品名</th><th>出价</th><th>出价时间</th><th>操作</th></tr>
                <asp:Repeater ID="repter" runat="server" OnItemCommand="repter_ItemCommand" OnItemDataBound="repter_ItemDataBound">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chkSel" runat="server" /><asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("CompeteID") %>' /></td>
                            <td><%# GetAdminName(Eval("UserID").ToString()) %></td>
                            <td><%# GetName(Eval("ShopID").ToString()) %></td>
                            <td><%# Eval("Price") %></td>
                            <td><%# Eval("AddTime") %></td>
                            <td><asp:LinkButton ID="del" runat="server" CommandName="del" CommandArgument='<%# Eval("CompeteID") %>'>删除</asp:LinkButton></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <p><asp:CheckBox ID="CheckSelectAll" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckSelectAll_CheckedChanged" />
                <asp:Button ID="BtnDelete" runat="server" Text="删除选中" OnClick="BtnDelete_Click" OnClientClick="return confirm('确定删除选中的竞拍商品？')" /></p>
            <p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
                <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
                页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页
                <asp:TextBox ID="txtPage" runat="server" Width="30" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" />条/页
                转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
        </div>
    </form>
</body>
</html>
