<%@ Page Language="C#" AutoEventWireup="true" Inherits="manage_Shop_BidComplete_Modify" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>竞拍商品</title></head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="txttitle" runat="server" /></h3>
        <p><a href="BidComplete_Manage.aspx">竞拍商品管理</a> &gt;&gt; <asp:Label ID="Label1" runat="server" /></p>
        <asp:HiddenField ID="cids" runat="server" /><asp:HiddenField ID="NodeID" runat="server" /><asp:HiddenField ID="ModeID" runat="server" />
        <asp:HiddenField ID="hfType" runat="server" /><asp:HiddenField ID="hffilename" runat="server" /><asp:HiddenField ID="stock" runat="server" />
        <table border="1" cellspacing="0" cellpadding="4">
            <tr><td>竞拍商品</td><td><asp:DropDownList ID="productid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="productid_SelectedIndexChanged" /><asp:Label ID="proname" runat="server" /></td></tr>
            <tr><td>开始时间</td><td><asp:TextBox ID="txtStime" runat="server" /></td></tr>
            <tr><td>结束时间</td><td><asp:TextBox ID="txtEtime" runat="server" /></td></tr>
            <tr><td>自动进入下一期</td><td><select id="autoCom" runat="server"><option value="0">否</option><option value="1">是</option></select></td></tr>
            <tr><td>竞拍期数</td><td><input type="text" id="txtBidNum" runat="server" value="1" /></td></tr>
            <tr><td><span id="tiptime" runat="server">间隔时间：</span></td><td><asp:TextBox ID="txtSpTime" runat="server" />秒 <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtSpTime" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>竞拍机制</td><td><asp:DropDownList ID="ddlAucType" runat="server"><asp:ListItem Value="0">固定机制</asp:ListItem><asp:ListItem Value="1">加码机制</asp:ListItem></asp:DropDownList></td></tr>
            <tr><td>邮费</td><td><asp:TextBox ID="txtPostPrice" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtPostPrice" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>倒计时上限</td><td><asp:TextBox ID="txtTimeTop" runat="server" />秒 <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtTimeTop" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>手续费</td><td><asp:TextBox ID="txtPru" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtPru" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>排序</td><td><asp:TextBox ID="txtOrderBy" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtOrderBy" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>保证金</td><td><asp:TextBox ID="txtDepVal" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator9" runat="server" ControlToValidate="txtDepVal" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>每次加价</td><td><asp:TextBox ID="txtAddPrice" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtAddPrice" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>出价后倒计时</td><td><asp:TextBox ID="txtTimedown" runat="server" />秒 <asp:RegularExpressionValidator ID="RegularExpressionValidator19" runat="server" ControlToValidate="txtTimedown" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>秒拍</td><td><asp:RadioButtonList ID="rdo" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>竞价方式</td><td><select id="ddlAucExecType" runat="server"><option value="0">明拍</option><option value="1">暗拍</option></select></td></tr>
            <tr><td>加码次数</td><td><asp:TextBox ID="txtAmaNum" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator15" runat="server" ControlToValidate="txtAmaNum" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>加码次数上限</td><td><asp:TextBox ID="TextBox13" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator20" runat="server" ControlToValidate="TextBox13" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>加码价</td><td><asp:TextBox ID="txtAddMShPrice" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="txtAddMShPrice" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>加码点数</td><td><asp:TextBox ID="TextBox12" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator17" runat="server" ControlToValidate="TextBox12" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>预告时间</td><td><asp:TextBox ID="txtNoticeTime" runat="server" />小时 <asp:RegularExpressionValidator ID="RegularExpressionValidator18" runat="server" ControlToValidate="txtNoticeTime" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>允许竞拍的会员组</td><td><asp:DropDownList ID="usertype" runat="server" /></td></tr>
            <tr><td>最高成交价</td><td><asp:TextBox ID="txtgumaxprice" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:RadioButtonList ID="rbstate" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">未开始</asp:ListItem><asp:ListItem Value="1">正在竞拍</asp:ListItem><asp:ListItem Value="2">结束竞拍</asp:ListItem><asp:ListItem Value="3">即将竞拍</asp:ListItem></asp:RadioButtonList></td></tr>
            <tr><td>起拍价</td><td><asp:TextBox ID="TextBox11" runat="server" /> <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="TextBox11" ValidationExpression="^\d+(\.\d+)?$" ErrorMessage="请输入数字" Display="Dynamic" /></td></tr>
            <tr><td>竞猜</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">否</asp:ListItem><asp:ListItem Value="1">是</asp:ListItem></asp:RadioButtonList></td></tr>
        </table>
        <p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /></p>
    </form>
</body>
</html>
