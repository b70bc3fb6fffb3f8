/*
 * Checks the two settings pages, BidConfige (three values in Config/ComeSendList.config) and
 * Interference (a mode switch, a user list and timing values in Config/Shop.config), and
 * ShopOption's save-and-read round trip. Rows reads which table rows the Interference page
 * renders, because its mode radio list shows or hides them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EvreTix.Components;
using Xunit;

namespace BidManage.Tests
{
    [Collection("site")]
    public class SettingsTests
    {
        private readonly SiteFixture site;

        public SettingsTests(SiteFixture site)
        {
            this.site = site;
        }

        private static string Rows(Browser browser)
        {
            // Collects, in page order, the ids of rows that carry an id attribute; the page's
            // server-side rows render only while visible.
            return string.Join(",", Regex.Matches(browser.Body, "<tr id=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void BidConfigeShowsAndSavesTheThreeValues()
        {
            // Seeding the file fixes the values the page must show first.
            File.WriteAllText(site.PathOf("Config/ComeSendList.config"), "<xml><UserVal>1</UserVal><UserShopNum>2</UserShopNum><Userpoint>3</Userpoint></xml>");
            Browser browser = Browser.Admin(site);
            browser.Get("BidConfige.aspx");
            Assert.Contains("value=\"1\" name=\"txtVal\"", browser.Body);
            Assert.Contains("value=\"2\" name=\"txtShopNum\"", browser.Body);
            Assert.Contains("value=\"3\" name=\"txtPoint\"", browser.Body);
            browser.Post("txtVal", "10", "txtShopNum", "20", "txtPoint", "30", "btn", "保存");
            Assert.Contains("alert('保存成功')", browser.Body);
            // Removing all white space compares only the element content, whatever layout the save
            // writes.
            Assert.Equal("<xml><UserVal>10</UserVal><UserShopNum>20</UserShopNum><Userpoint>30</Userpoint></xml>",
                Regex.Replace(File.ReadAllText(site.PathOf("Config/ComeSendList.config")), "\\s", ""));
        }

        [Fact]
        public void InterferenceShowsSwitchesAndSavesItsSettings()
        {
            Browser browser = Browser.Admin(site);
            browser.Get("Interference.aspx");
            // In the default mode none of the optional rows are shown.
            Assert.Equal("", Rows(browser));
            // Start values 2, 3 and 4 each add t1, t2 and t3 plus one count row: pnum, mnum and
            // snum in that order.
            browser.PostBack("Start$1", "Start", "2");
            Assert.Equal("t1,t2,pnum,t3", Rows(browser));
            // Before saving, Price defaults to 0.1 and Interval to 10.
            Assert.Contains("<option selected=\"selected\" value=\"0.1\">", browser.Body);
            Assert.Contains("<option selected=\"selected\" value=\"10\">10</option>", browser.Body);
            browser.PostBack("Start$2", "Start", "3");
            Assert.Equal("t1,t2,mnum,t3", Rows(browser));
            browser.PostBack("Start$3", "Start", "4");
            Assert.Equal("t1,t2,snum,t3", Rows(browser));
            // Each post adds one user to the list; the save below stores them as 1,2 in the User
            // element.
            browser.Post("txtUserID", "1", "btnAddUser", "添加");
            browser.Post("txtUserID", "2", "btnAddUser", "添加");
            // An empty txtUserID keeps the save from adding another user.
            browser.Post("txtUserID", "", "Times", "6", "txt_Snum", "9", "Price", "10", "Interval", "60", "Button1", "保存设置");
            Assert.Contains("操作成功", browser.Body);

            // A fresh GET shows that mode 4, both users, the values and the interval were all
            // saved.
            browser.Get("Interference.aspx");
            Assert.Equal("t1,t2,snum,t3", Rows(browser));
            Assert.Contains("<option selected=\"selected\" value=\"1\">zhangsan</option>", browser.Body);
            Assert.Contains("<option selected=\"selected\" value=\"2\">lisi</option>", browser.Body);
            Assert.Contains("value=\"6\" name=\"Times\"", browser.Body);
            Assert.Contains("value=\"9\" name=\"txt_Snum\"", browser.Body);
            Assert.Contains("<option selected=\"selected\" value=\"60\">", browser.Body);
            Assert.Contains("<User>1,2</User>", File.ReadAllText(site.PathOf("Config/Shop.config")));
        }

        [Fact]
        public void ShopOptionKeepsWhatItSaves()
        {
            // ShopOption runs in the test process, so the Config folder under the test's base
            // directory is created before it is used.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
            ShopOption option = new ShopOption();
            // Pnum is saved as an empty string and must read back empty.
            option.Update(new ShopConfigInfo { Start = "3", User = "4,5", Times = "2", Mnum = "100", Pnum = "", Snum = "7", Price = "1", Interval = "30" });
            ShopConfigInfo info = option.ShopCoinfig();
            Assert.Equal(new[] { "3", "4,5", "2", "100", "", "7", "1", "30" }, new[] { info.Start, info.User, info.Times, info.Mnum, info.Pnum, info.Snum, info.Price, info.Interval });
        }
    }
}
