/*
 * Covers the history list of ended items, the bids page ShowBuyer, and B_Auction.GetAuctionById.
 * Bid writes auction rows straight into the database, and Items from BidItemTests seeds the items
 * they belong to. All tests run on the shared site, and each one uses its own node.
 */
using System.Data;
using System.IO;
using System.Linq;
using EvreTix.BLL;
using Xunit;

namespace BidManage.Tests
{
    [Collection("site")]
    public class HistoryTests
    {
        private readonly SiteFixture site;

        public HistoryTests(SiteFixture site)
        {
            this.site = site;
        }

        private static void Bid(int item, int user, double price, string time)
        {
            // INSERT ... SELECT copies the item's ShopId into the bid. An ID with no item row
            // inserts nothing.
            SqlHelper.ExecuteNonQuery("INSERT INTO Auctions (CompeteID, UserID, ShopID, Price, AddTime) SELECT ID, @p1, ShopId, @p2, @p3 FROM Competes WHERE ID=@p0", item, user, price, time);
        }

        [Fact]
        public void HistoryListsPagesCopiesAndOpensEndedItems()
        {
            // Three items are in state 2 and one is in state 1, so a count of 3 shows that history
            // lists only the state 2 items.
            int[] ids = BidItemTests.Items(401, "历史表", 2, 2, 2, 1);
            Browser browser = Browser.Admin(site);
            browser.Get("History.aspx?NodeID=401&txtPage=2");
            Assert.Contains("共 3 条", browser.Text);
            Assert.Contains("历史表 固定机制 结束竞拍", browser.Text);
            browser.PostBack("DropDownList1", "DropDownList1", "2");
            Assert.Contains("页次： 2 / 2 页", browser.Text);
            // Deleting the selected item from the history page leaves it in the database.
            browser.Post(browser.Row(ids[0]) + "$chkSel", "on", "BtnDelete", "删除选中");
            Assert.Equal(ids[0], new B_Compete().GetSelect(ids[0]).ID);
            browser.Follow("?Currentpage=0", "首页");
            Assert.Contains("页次： 1 / 2 页", browser.Text);
            // The add link redirects to the modify page with Type=1, which opens the ended item as
            // a template for a new one.
            browser.PostBack(browser.Row(ids[2]) + "$add");
            Assert.EndsWith("BidComplete_Modify.aspx?ModelID=1&NodeID=401&cid=" + ids[2] + "&Type=1", browser.Url);
            Assert.Contains("添加为新拍品", browser.Text);
            BidItemTests.Items(404, "史 表", 2, 2);
            BidItemTests.Items(404, "史记", 2);
            // This is the same key-with-a-space check as on the list page; a next-page link that
            // lost or cut the key would count 3.
            browser.Get("History.aspx?NodeID=404&txtPage=1&key=史 表");
            browser.Follow("?Currentpage=2", "下一页");
            Assert.Contains("共 2 条", browser.Text);
            browser.Get("History.aspx?NodeID=401");
            // The select link opens the bids page for the item, carrying its ShopID and cid.
            browser.PostBack(browser.Row(ids[1]) + "$select");
            Assert.Contains("ShowBuyer.aspx?ModelID=1&ShopID=", browser.Url);
            Assert.EndsWith("&cid=" + ids[1], browser.Url);
        }

        [Fact]
        public void ShowBuyerListsPagesAndDeletes()
        {
            int item = BidItemTests.Items(402, "出价表", 1)[0];
            Bid(item, 1, 101, "2027-01-01 10:01:00");
            Bid(item, 2, 102, "2027-01-01 10:02:00");
            Bid(item, 1, 103, "2027-01-01 10:03:00");
            Browser browser = Browser.Admin(site);
            browser.Get("BidComplete_Manage.aspx?NodeID=402");
            // The rebuild gives the running item an XML file and a directory entry, so the delete
            // below has both to remove.
            browser.Post("btn", "更新竞拍XML文件");
            // With two bids per page, newest first, page 1 shows 103 and 102, and page 2 shows
            // only 101. Each row reads bidder name, product name, price.
            browser.Get("ShowBuyer.aspx?cid=" + item + "&txtPage=2");
            Assert.Contains("共 3 条", browser.Text);
            Assert.Contains("zhangsan 出价表 103", browser.Text);
            Assert.Contains("lisi 出价表 102", browser.Text);
            browser.Follow("?Currentpage=2", "下一页");
            Assert.Contains("zhangsan 出价表 101", browser.Text);
            Assert.DoesNotContain("102", browser.Text);
            // A page size that does not parse, or is zero, shows all three bids on the first page.
            browser.Get("ShowBuyer.aspx?cid=" + item + "&txtPage=x");
            Assert.Contains("zhangsan 出价表 101", browser.Text);
            browser.Get("ShowBuyer.aspx?cid=" + item + "&txtPage=0");
            Assert.Contains("zhangsan 出价表 101", browser.Text);

            // Deleting from the bids page removes the item itself, its XML file and its directory
            // entry.
            browser.PostBack(browser.Row(item) + "$del");
            Assert.Equal(0, new B_Compete().GetSelect(item).ID);
            Assert.False(File.Exists(site.PathOf("UploadFiles/xml/402-1.xml")));
            DataSet directory = EvreTix.Common.FileSystemObject.ReadXML(site.PathOf("Action/ActionXml/Directory.config"), "AcitionList");
            Assert.DoesNotContain(directory.Tables[0].Rows.Cast<DataRow>(), r => r["ID"].ToString() == item.ToString());
            browser.Get("ShowBuyer.aspx?cid=999999");
            Assert.Contains("暂无出价记录", browser.Text);
        }

        [Fact]
        public void AuctionSelectsOnlyTheItemsBidsNewestFirst()
        {
            int[] items = BidItemTests.Items(403, "选出价", 1, 1);
            Bid(items[0], 1, 10, "2027-01-01 10:00:00");
            // Items[1] gets a bid at the same time, so the result must come from filtering by item
            // and not by time.
            Bid(items[1], 1, 20, "2027-01-01 10:00:00");
            Bid(items[0], 2, 11, "2027-01-01 11:00:00");
            DataTable bids = new B_Auction().GetAuctionById(items[0]);
            // Only items[0]'s two bids come back, the later one (11) first.
            Assert.Equal(new[] { 11.0, 10.0 }, bids.Rows.Cast<DataRow>().Select(r => System.Convert.ToDouble(r["Price"])));
        }
    }
}
