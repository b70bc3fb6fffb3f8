/*
 * Guards admin requests using the Forms authentication identity. CheckIsLogin redirects anonymous
 * visitors to the login page. CheckMulitLogin signs out a session whose ticket user data differs
 * from the stored LoginToken. ChkPermissions tests a code against the comma-separated Permissions
 * column. All of them need HttpContext.Current and look the admin up by identity name.
 */
using System;
using System.Web;
using System.Web.Security;

namespace EvreTix.BLL
{
    /// <summary>
    /// 管理员：登录状态与权限，登录用 Forms 身份验证
    /// </summary>
    public class B_Admin
    {
        private static string AdminName
        {
            get { return HttpContext.Current.User.Identity.Name; }
        }

        /// <summary>
        /// 未登录时转到登录页
        /// </summary>
        public void CheckIsLogin()
        {
            if (!HttpContext.Current.Request.IsAuthenticated)
            {
                FormsAuthentication.RedirectToLoginPage();
                // End stops the page, so nothing after the redirect runs.
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// 同一管理员在别处重新登录后，本次登录失效
        /// </summary>
        public void CheckMulitLogin()
        {
            FormsIdentity identity = HttpContext.Current.User.Identity as FormsIdentity;
            object token = SqlHelper.ExecuteScalar("SELECT LoginToken FROM Admins WHERE AdminName=@p0", AdminName);
            if (identity == null || identity.Ticket.UserData != Convert.ToString(token))
            {
                FormsAuthentication.SignOut();
                FormsAuthentication.RedirectToLoginPage();
                HttpContext.Current.Response.End();
            }
        }

        /// <summary>
        /// 当前管理员的权限列表是否包含此权限
        /// </summary>
        public bool ChkPermissions(string code)
        {
            string permissions = Convert.ToString(SqlHelper.ExecuteScalar("SELECT Permissions FROM Admins WHERE AdminName=@p0", AdminName));
            // Entries match exactly and are not trimmed: "news,shop" grants "shop", but "news,
            // shop" does not.
            return Array.IndexOf(permissions.Split(','), code) >= 0;
        }
    }
}
