<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidComplete_Manage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞拍商品管理</title></head>
<body>
    <form id="form1" runat="server">
        <p>竞拍商品管理 <asp:Label ID="Label1" runat="server" /><asp:Label ID="lblAddContent" runat="server" />
            &nbsp;|&nbsp;<a href="History.aspx">历史竞拍</a>&nbsp;|&nbsp;<a href="BuyPaiBao.aspx">竞拍套餐</a>&nbsp;|&nbsp;<a href="BidConfige.aspx">竞拍设置</a>&nbsp;|&nbsp;<a href="Interference.aspx">干扰设置</a></p>
        <p>状态：<asp:DropDownList ID="quicksouch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="quicksouch_SelectedIndexChanged">
                <asp:ListItem Value="0">全部</asp:ListItem>
                <asp:ListItem Value="1">正在竞拍</asp:ListItem>
                <asp:ListItem Value="2">结束竞拍</asp:ListItem>
                <asp:ListItem Value="3">即将竞拍</asp:ListItem>
            </asp:DropDownList>
            商品名：<asp:TextBox ID="souchkey" runat="server" /> <asp:Button ID="souchok" runat="server" Text="搜索" OnClick="souchok_Click" />
            <asp:Button ID="btn" runat="server" Text="更新竞拍XML文件" OnClick="btn_Click" /></p>
        <div id="nocontent" runat="server">暂无竞拍商品</div>
        <div id="cont" runat="server">
            <table border="1" cellspacing="0" cellpadding="4">
                <tr><th>选择</th><th>ID</th><th>商品名</th><th>竞拍机制</th><th>状态</th><th>操作</th></tr>
                <asp:Repeater ID="repter" runat="server" OnItemCommand="repter_ItemCommand" OnItemDataBound="repter_ItemDataBound">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chkSel" runat="server" /><asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("ID") %>' /><asp:HiddenField ID="state" runat="server" Value='<%# Eval("ComState") %>' /></td>
                            <td><%# Eval("ID") %></td>
                            <td><%# GetName(Eval("ShopId").ToString()) %></td>
                            <td><%# GetTypes(Eval("AucType").ToString()) %></td>
                            <td><%# GetState(Eval("ComState").ToString()) %></td>
                            <td><asp:LinkButton ID="btnUpdate" runat="server" CommandName="Upd" CommandArgument='<%# Eval("ID") %>'>修改</asp:LinkButton>
                                <asp:LinkButton ID="add" runat="server" CommandName="add" CommandArgument='<%# Eval("ID") %>'>复制</asp:LinkButton>
                                <asp:LinkButton ID="del" runat="server" CommandName="del" CommandArgument='<%# Eval("ID") %>'>删除</asp:LinkButton></td>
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
