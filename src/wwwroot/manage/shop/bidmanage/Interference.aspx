<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_Interference" %>
<script runat="server">
    // 按会员ID把会员加入调控用户列表（选中），保存时随列表提交
    protected void btnAddUser_Click(object sender, EventArgs e)
    {
        EvreTix.Model.M_UserInfo user = new EvreTix.BLL.B_User().GetUserByUserID(EvreTix.Common.DataConverter.CLng(txtUserID.Text));
        if (user.UserID > 0 && ListBox1.Items.FindByValue(user.UserID.ToString()) == null)
        {
            ListItem item = new ListItem(user.UserName, user.UserID.ToString());
            item.Selected = true;
            ListBox1.Items.Add(item);
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>干扰设置</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="BidComplete_Manage.aspx">竞拍商品管理</a> &gt;&gt; 干扰设置</p>
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><td>干扰模式</td><td><asp:RadioButtonList ID="Start" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
                <asp:ListItem Value="1">关闭</asp:ListItem><asp:ListItem Value="2">按人数</asp:ListItem><asp:ListItem Value="3">按金额</asp:ListItem><asp:ListItem Value="4">按秒数</asp:ListItem>
            </asp:RadioButtonList></td></tr>
            <tr id="t1" runat="server"><td>调控用户</td><td><asp:ListBox ID="ListBox1" runat="server" SelectionMode="Multiple" Rows="5" />
                会员ID：<asp:TextBox ID="txtUserID" runat="server" Width="50" /><asp:Button ID="btnAddUser" runat="server" Text="添加" OnClick="btnAddUser_Click" /></td></tr>
            <tr id="t2" runat="server"><td>干扰次数</td><td><asp:TextBox ID="Times" runat="server" />
                <table>
                    <tr id="pnum" runat="server"><td>人数</td><td><asp:TextBox ID="txt_Pnum" runat="server" /></td></tr>
                    <tr id="mnum" runat="server"><td>金额</td><td><asp:TextBox ID="txt_Mnum" runat="server" /></td></tr>
                    <tr id="snum" runat="server"><td>秒数</td><td><asp:TextBox ID="txt_Snum" runat="server" /></td></tr>
                </table></td></tr>
            <tr id="t3" runat="server"><td>加价与间隔</td><td><asp:DropDownList ID="Price" runat="server">
                <asp:ListItem>0.01</asp:ListItem><asp:ListItem>0.1</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>10</asp:ListItem>
            </asp:DropDownList>元，每 <asp:DropDownList ID="Interval" runat="server">
                <asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem>
            </asp:DropDownList>秒</td></tr>
        </table>
        <p><asp:Button ID="Button1" runat="server" Text="保存设置" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
