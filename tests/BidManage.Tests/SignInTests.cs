/*
 * Checks admin sign-in from the outside: pages redirect to the stub login, wrong passwords are
 * refused, permissions limit the list pages, a second sign-in of the same account ends the first,
 * and the allowed-address list in Site.config is enforced.
 */
using System.IO;
using Xunit;

namespace BidManage.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        private readonly SiteFixture site;

        public SignInTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void PagesOpenOnlyAfterSigningIn()
        {
            // A new Browser has no cookies. HttpClient follows the redirect, so Url ends on the
            // login page.
            Browser browser = new Browser(site);
            browser.Get("BidConfige.aspx");
            Assert.Contains("/stubs/Login.aspx?ReturnUrl=", browser.Url);
            browser.Post("txtName", "admin", "txtPassword", "wrong", "btnLogin", "登录");
            Assert.Contains("用户名或密码错误", browser.Text);
            // After a good sign-in the site returns to the page in ReturnUrl.
            browser.Post("txtName", "admin", "txtPassword", "admin888", "btnLogin", "登录");
            Assert.EndsWith("/manage/shop/bidmanage/BidConfige.aspx", browser.Url);
            Assert.Contains("赠送拍币", browser.Text);
        }

        [Fact]
        public void ListPagesWantProductManage()
        {
            // With only ContentManage, signing in lands on the tree page, and each list page
            // answers with the no-permission text.
            site.AddAdmin("editor", "editor888", "ContentManage");
            Browser browser = new Browser(site);
            browser.SignIn("editor", "editor888");
            Assert.Contains("/manage/shop/bidmanage/CompleteGuid.aspx", browser.Url);
            foreach (string page in new[] { "BidComplete_Manage.aspx", "History.aspx", "ShowBuyer.aspx?cid=1" })
            {
                browser.Get(page);
                Assert.Equal(" 错误 没有权限进行此项操作 ", browser.Text);
            }
        }

        [Fact]
        public void SigningInAgainElsewhereEndsTheFirstSignIn()
        {
            site.AddAdmin("twice", "twice888", "ProductManage");
            Browser first = new Browser(site);
            first.SignIn("twice", "twice888");
            Browser second = new Browser(site);
            // Each Browser keeps its own cookies, so these are two separate sign-ins of one
            // account.
            second.SignIn("twice", "twice888");
            second.Get("BidComplete_Manage.aspx");
            Assert.Contains("竞拍商品管理", second.Text);
            first.Get("BidComplete_Manage.aspx");
            // The first browser is sent back to the login page.
            Assert.Contains("/stubs/Login.aspx", first.Url);
        }

        [Fact]
        public void AddressesOutsideTheAllowedListAreTurnedAway()
        {
            string config = site.PathOf("Config/Site.config");
            string original = File.ReadAllText(config);
            try
            {
                // With only some other address allowed, the loopback client is refused right after
                // signing in.
                File.WriteAllText(config, original.Replace("<AllowIP></AllowIP>", "<AllowIP>192.0.2.1</AllowIP>"));
                Browser browser = Browser.Admin(site);
                Assert.Equal(" 错误 您的IP地址不允许访问后台 ", browser.Text);
                // Once the loopback address is added, the same browser reaches the tree page, so
                // the list is read again on a later request.
                File.WriteAllText(config, original.Replace("<AllowIP></AllowIP>", "<AllowIP>192.0.2.1,127.0.0.1</AllowIP>"));
                browser.Get("CompleteGuid.aspx");
                Assert.Contains("EvreTix 商城", browser.Text);
            }
            finally
            {
                // Restoring the file in finally keeps a failed assert from locking out the other
                // tests on the shared site.
                File.WriteAllText(config, original);
            }
        }
    }
}
