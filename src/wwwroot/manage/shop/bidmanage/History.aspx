<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidManage_History" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>历史竞拍</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="BidComplete_Manage.aspx">竞拍商品管理</a> &gt;&gt; 历史竞拍</p>
        <div id="nocontent" runat="server">暂无结束的竞拍商品</div>
        <div id="cont" runat="server">
            <table border="1" cellspacing="0" cellpadding="4">
                <tr><th>选择</th><th>ID</th><th>商品名</th><th>竞拍机制</th><th>状态</th><th>成交会员</th><th>操作</th></tr>
                <asp:Repeater ID="repter" runat="server" OnItemCommand="repter_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chkSel" runat="server" /><asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("ID") %>' /></td>
                            <td><%# Eval("ID") %></td>
                            <td><%# GetName(Eval("ShopId").ToString()) %></td>
                            <td><%# GetTypes(Eval("AucType").ToString()) %></td>
                            <td><%# GetState(Eval("ComState").ToString()) %></td>
                            <td><%# GetAdminName(Eval("LastUserID").ToString()) %></td>
                            <td><asp:LinkButton ID="add" runat="server" CommandName="add" CommandArgument='<%# Eval("ID") %>'>添加为新拍品</asp:LinkButton>
                                <asp:LinkButton ID="select" runat="server" CommandName="select" CommandArgument='<%# Eval("ID") %>'>查看竞拍者</asp:LinkButton></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <p><asp:CheckBox ID="CheckSelectAll" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckSelectAll_CheckedChanged" />
                <asp:Button ID="BtnDelete" runat="server" Text="删除选中" OnClick="BtnDelete_Click" OnClientClick="return confirm('确定删除选中的竞拍商品？')" /></p>
            <p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
                <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
                页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页
                <asp:Label ID="pagess" runat="server" Text="每页" /><asp:TextBox ID="txtPage" runat="server" Width="30" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" />条
                <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtPage" Type="Integer" MinimumValue="1" MaximumValue="1000" ErrorMessage="每页条数为1到1000" Display="Dynamic" />
                转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
        </div>
    </form>
</body>
</html>
