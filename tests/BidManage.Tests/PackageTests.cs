/*
 * Tests the package list BuyPaiBao, which pages by ten and deletes through a query string, the
 * AddPaibao add and edit form, and B_Package.GetUpdate. Rows counts the edit links on a page, and
 * each listed package has one.
 */
using System.Linq;
using System.Text.RegularExpressions;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace BidManage.Tests
{
    [Collection("site")]
    public class PackageTests
    {
        private readonly SiteFixture site;
        private readonly B_Package bpackage = new B_Package();

        public PackageTests(SiteFixture site)
        {
            this.site = site;
        }

        private static int Rows(Browser browser)
        {
            return Regex.Matches(browser.Body, "AddPaibao.aspx\\?menu=edit&id=").Count;
        }

        [Fact]
        public void ListPagesTenAPageAndDeletes()
        {
            // Eleven packages are more than one page on their own. The expected total comes from
            // the database because other tests add packages too.
            int[] ids = Enumerable.Range(0, 11).Select(i => bpackage.GetInsert(new M_Package { Tname = "列表套餐" + i })).ToArray();
            int count = bpackage.Select_All().Rows.Count;
            Browser browser = Browser.Admin(site);
            browser.Get("BuyPaiBao.aspx");
            Assert.Contains("共 " + count + " 条", browser.Text);
            Assert.Equal(10, Rows(browser));
            // The eleventh package, added last, appears on page 1, so the list runs newest first.
            Assert.Contains("列表套餐10", browser.Text);
            // A relative query on the current page, resolved by Browser.Get.
            browser.Get("?Currentpage=2");
            Assert.Equal(count - 10, Rows(browser));
            Assert.Contains("页次： 2 /", browser.Text);
            browser.Get("BuyPaiBao.aspx");
            browser.Post("DropDownList1", "2");
            Assert.Equal(count - 10, Rows(browser));
            // A plain GET with menu=del deletes the package, and the same response already shows
            // the lowered count.
            browser.Get("BuyPaiBao.aspx?menu=del&id=" + ids[10]);
            Assert.Equal(0, bpackage.GetSelect(ids[10]).ID);
            Assert.Contains("共 " + (count - 1) + " 条", browser.Text);
            Assert.DoesNotContain("列表套餐10", browser.Text);
        }

        [Fact]
        public void AddAndEditAPackage()
        {
            Browser browser = Browser.Admin(site);
            browser.Get("AddPaibao.aspx");
            // An empty txt_Tnum and a non-numeric txt_Tform are both stored as 0.
            browser.Post("txt_Tname", "新套餐", "txt_Tinfo", "一百拍币", "txt_Timg", "/img/p.jpg", "txt_Tnum", "", "txt_Tform", "abc", "txt_Ito", "3", "txtPoint", "7", "Button1", "添加套餐");
            Assert.Contains("添加成功", browser.Body);
            // Row 0 of Select_All is taken as the package just added.
            M_Package added = bpackage.GetSelect(System.Convert.ToInt32(bpackage.Select_All().Rows[0]["ID"]));
            Assert.Equal(new object[] { "新套餐", "一百拍币", "/img/p.jpg", 0, 0, 3, 7 }, new object[] { added.Tname, added.Tinfo, added.Timg, added.Tnum, added.Tform, added.Ito, added.Point });

            int count = bpackage.Select_All().Rows.Count;
            browser.Get("AddPaibao.aspx?menu=edit&id=" + added.ID);
            Assert.Contains("修改套餐", browser.Text);
            Assert.Contains("value=\"新套餐\"", browser.Body);
            // The form comes back prefilled, so the fields that are not posted keep their stored
            // values.
            browser.Post("txt_Tname", "改套餐", "txt_Tnum", "12", "Button1", "修改套餐");
            Assert.Contains("修改成功", browser.Body);
            M_Package edited = bpackage.GetSelect(added.ID);
            Assert.Equal(new object[] { "改套餐", "一百拍币", 12, 3, 7 }, new object[] { edited.Tname, edited.Tinfo, edited.Tnum, edited.Ito, edited.Point });
            // Editing leaves the row count unchanged.
            Assert.Equal(count, bpackage.Select_All().Rows.Count);

            browser.Get("AddPaibao.aspx");
            browser.Post("Button2", "返回");
            Assert.EndsWith("/BuyPaiBao.aspx", browser.Url);
        }

        [Fact]
        public void PackageUpdateChangesOnlyItsRow()
        {
            int first = bpackage.GetInsert(new M_Package { Tname = "甲", Point = 1 });
            int second = bpackage.GetInsert(new M_Package { Tname = "乙", Point = 2 });
            M_Package package = bpackage.GetSelect(first);
            package.Point = 9;
            Assert.True(bpackage.GetUpdate(package));
            // Only the first package's Point changes.
            Assert.Equal(new[] { 9, 2 }, new[] { bpackage.GetSelect(first).Point, bpackage.GetSelect(second).Point });
            // Updating an ID that has no row returns false.
            Assert.False(bpackage.GetUpdate(new M_Package { ID = 999999 }));
        }
    }
}
