<%-- 替身：代替 CMS 自带的后台登录页（不属于本项目）。按 Admins 表核对用户名与密码后以 Forms 身份验证登录。 --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="System.Security.Cryptography" %>
<%@ Import Namespace="System.Web.Security" %>
<%@ Import Namespace="EvreTix.BLL" %>
<script runat="server">
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(txtPassword.Text));
        string password = BitConverter.ToString(hash).Replace("-", "").ToLower();
        if (Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM Admins WHERE AdminName=@p0 AND Password=@p1", txtName.Text, password)) == 0)
        {
            lblMsg.Text = "用户名或密码错误";
            return;
        }
        string token = Guid.NewGuid().ToString("N");
        SqlHelper.ExecuteNonQuery("UPDATE Admins SET LoginToken=@p0 WHERE AdminName=@p1", token, txtName.Text);
        FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, txtName.Text, DateTime.Now, DateTime.Now.AddMinutes(120), false, token);
        Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
        Response.Redirect(Request.QueryString["ReturnUrl"] != null ? FormsAuthentication.GetRedirectUrl(txtName.Text, false) : "~/manage/shop/bidmanage/CompleteGuid.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
    <form id="form1" runat="server">
        <h3>管理员登录</h3>
        <p>用户名：<asp:TextBox ID="txtName" runat="server" /></p>
        <p>密　码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /> <asp:Label ID="lblMsg" runat="server" ForeColor="Red" /></p>
    </form>
</body>
</html>
