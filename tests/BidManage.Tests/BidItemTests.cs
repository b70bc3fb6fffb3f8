/*
 * Drives the bid-item admin pages through Browser against the one site that SiteFixture starts,
 * and also calls B_Compete directly to check rows and queries. Items seeds a shop node, a product
 * and one bid item per requested state; the tests then use the list page (state and key filters,
 * paging, deletes, XML rebuild) and the modify page (add, edit, copy), and check both database
 * rows and the XML files under the copied web root. Every test shares one database, so each seeds
 * its own node number and counts only that node's items.
 */
using System.Data;
using System.IO;
using System.Linq;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace BidManage.Tests
{
    /// <summary>
    /// Joining the "site" collection makes xUnit hand this class the shared SiteFixture and keeps
    /// it from running in parallel with the other classes of that collection.
    /// </summary>
    [Collection("site")]
    public class BidItemTests
    {
        private readonly SiteFixture site;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own B_Compete for
        /// direct reads.
        /// </summary>
        private readonly B_Compete bcompete = new B_Compete();

        public BidItemTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>A shop node with a product named name, and a bid item on it for each state.</summary>
        public static int[] Items(int node, string name, params int[] states)
        {
            // INSERT OR IGNORE lets a second call for the same node, as
            // ListFiltersByStateKeyAndPages makes for node 301, reuse the existing node instead of
            // failing on the duplicate key.
            SqlHelper.ExecuteNonQuery("INSERT OR IGNORE INTO Nodes (NodeID, NodeName, IsShop, ContentModel) VALUES (@p0, @p1, 1, '1')", node, "节点" + node);
            // Each call adds a new product, even on a node that already exists, and its ID becomes
            // the items' ShopId.
            int product = SqlHelper.Insert("Products", "ID", new M_Product { NodeID = node, FirstNodeID = 1, Proname = name });
            // Only the XML name is stored and no file is written. It comes from node and state, so
            // node 303 in state 1 gives /UploadFiles/xml/303-1.xml, and two items with the same
            // node and state share one name. The returned IDs follow the order of states.
            return states.Select(s => new B_Compete().GetInsert(new M_Compete { NodeID = node, ShopId = product, ComState = s, ModeID = 1, CompeteXmlName = "/UploadFiles/xml/" + node + "-" + s + ".xml" })).ToArray();
        }

        [Fact]
        public void TreeShowsTheShopNodesEachLinkingToItsItems()
        {
            Browser browser = Browser.Admin(site);
            browser.Get("CompleteGuid.aspx");
            Assert.Contains("EvreTix 商城", browser.Text);
            // The tree must hold both link forms: an absolute one for node 2 and a relative one
            // for node 4.
            Assert.Contains("href=\"/manage/shop/bidmanage/BidComplete_Manage.aspx?NodeID=2\"", browser.Body);
            Assert.Contains("href=\"BidComplete_Manage.aspx?NodeID=4\"", browser.Body);
            Assert.DoesNotContain("资讯", browser.Text);
            browser.Get("BidComplete_Manage.aspx?NodeID=2");
            Assert.Contains(">> 手机", browser.Text);
        }

        [Fact]
        public void ListFiltersByStateKeyAndPages()
        {
            // Node 301 gets a gold item in states 1 and 2 and a silver item in state 3, so the
            // unfiltered count is 3.
            Items(301, "金表", 1, 2);
            Items(301, "银表", 3);
            Browser browser = Browser.Admin(site);
            browser.Get("BidComplete_Manage.aspx?NodeID=301");
            Assert.Contains("添加竞拍商品", browser.Text);
            Assert.Contains("共 3 条", browser.Text);
            // Choosing state 2 leaves one row, and the expected text shows that mode 1 and state 2
            // are rendered as words rather than numbers.
            browser.PostBack("quicksouch", "quicksouch", "2");
            Assert.Contains("共 1 条", browser.Text);
            Assert.Contains("金表 固定机制 结束竞拍", browser.Text);
            browser.Get("BidComplete_Manage.aspx?NodeID=301&key=银");
            Assert.Contains("共 1 条", browser.Text);
            Assert.Contains("银表", browser.Text);
            // A page size of 2 over three items gives two pages. The list runs newest first
            // (silver state 3, gold state 2, gold state 1), so page 2 holds the gold item in state
            // 1.
            browser.Get("BidComplete_Manage.aspx?NodeID=301&txtPage=2");
            Assert.Contains("页次： 1 / 2 页", browser.Text);
            browser.PostBack("DropDownList1", "DropDownList1", "2");
            Assert.Contains("页次： 2 / 2 页", browser.Text);
            Assert.Contains("金表 固定机制 正在竞拍", browser.Text);
            // The state filter is also read from the query string: quicksouch=1 on node 301
            // matches only the gold item in state 1.
            browser.Get("BidComplete_Manage.aspx?NodeID=301&Currentpage=2&quicksouch=1&txtPage=1");
            Assert.Contains("共 1 条", browser.Text);
            // Node 306 has two items named with a space in the middle and one whose name shares
            // only the first character. If the next-page link dropped the key or cut it at the
            // space, page 2 would count 3 instead of 2.
            Items(306, "玉 表", 1, 1);
            Items(306, "玉镯", 1);
            browser.Get("BidComplete_Manage.aspx?NodeID=306&txtPage=1&key=玉 表");
            browser.Follow("?Currentpage=2", "下一页");
            Assert.Contains("共 2 条", browser.Text);
            // A page size that does not parse still renders the list with its count.
            browser.Get("BidComplete_Manage.aspx?NodeID=306&txtPage=x");
            Assert.Contains("共 3 条", browser.Text);
            // Node 4 has no items, so the page shows its empty message and no count text.
            browser.Get("BidComplete_Manage.aspx?NodeID=4");
            Assert.Contains("暂无竞拍商品", browser.Text);
            Assert.DoesNotContain("共", browser.Text);
        }

        [Fact]
        public void ModifyAddsEditsAndCopiesAnItemWithItsXmlFile()
        {
            Browser browser = Browser.Admin(site);
            browser.Get("BidComplete_Modify.aspx?ModelID=1&NodeID=2");
            // TextBox11 carries the initial price; productid 1 is the product whose name the XML
            // file must then contain.
            browser.Post("productid", "1", "txtStime", "2027-01-01 10:00", "TextBox11", "100", "txtAddPrice", "2", "txtNoticeTime", "30", "rbstate", "1", "EBtnSubmit", "保存");
            Assert.Contains("添加成功", browser.Body);
            // Taking the highest ID among rows with InitPrice 100 picks the item this post just
            // added.
            M_Compete item = bcompete.GetSelect(bcompete.Select_Con("AND InitPrice=100").Rows.Cast<DataRow>().Max(r => System.Convert.ToInt32(r["ID"])));
            string file = File.ReadAllText(site.PathOf(item.CompeteXmlName));
            Assert.Contains("<ShopName>智能手机 X1</ShopName>", file);
            Assert.Contains("<InitPrice>100</InitPrice>", file);
            Assert.Contains("<AddPrice>2</AddPrice>", file);
            Assert.Contains("<ModeID>1</ModeID>", file);
            Assert.Contains("<NoticeTime>30</NoticeTime>", file);

            browser.Get("BidComplete_Modify.aspx?ModelID=1&NodeID=2&cid=" + item.ID);
            Assert.Contains("修改竞拍商品", browser.Text);
            Assert.Contains("value=\"2\"", browser.Body);
            browser.Post("txtAddPrice", "5", "EBtnSubmit", "保存");
            Assert.Contains("修改成功", browser.Body);
            Assert.Contains("<AddPrice>5</AddPrice>", File.ReadAllText(site.PathOf(item.CompeteXmlName)));

            // Type=1 opens an existing item as the template for a new one. The copy must keep its
            // product and the edited add price of 5, take the new state 3, and get an XML file of
            // its own.
            browser.Get("BidComplete_Modify.aspx?ModelID=1&NodeID=2&cid=" + item.ID + "&Type=1");
            Assert.Contains("添加为新拍品", browser.Text);
            browser.Post("TextBox11", "50", "rbstate", "3", "EBtnSubmit", "保存");
            M_Compete copy = bcompete.GetSelect(bcompete.Select_Con("AND InitPrice=50").Rows.Cast<DataRow>().Max(r => System.Convert.ToInt32(r["ID"])));
            Assert.Equal(new object[] { 1, 5.0, 3 }, new object[] { copy.ShopId, copy.AddPrice, copy.ComState });
            Assert.NotEqual(item.CompeteXmlName, copy.CompeteXmlName);
            Assert.True(File.Exists(site.PathOf(copy.CompeteXmlName)));
            File.WriteAllText(site.PathOf("Kept.xml"), "<Kept />");
            browser.Get("BidComplete_Modify.aspx?ModelID=1&NodeID=2&cid=" + copy.ID);
            // Posting hffilename stores only the file name under /UploadFiles/xml/, and the file
            // at the site root is left in place.
            browser.Post("hffilename", "/Kept.xml", "rbstate", "2", "EBtnSubmit", "保存");
            Assert.True(File.Exists(site.PathOf("Kept.xml")));
            Assert.Equal("/UploadFiles/xml/Kept.xml", bcompete.GetSelect(copy.ID).CompeteXmlName);

            browser.Get("BidComplete_Modify.aspx?ModelID=1&NodeID=2&cid=" + item.ID);
            // Saving the first item with state 2 deletes its XML file, matching the rebuild, which
            // writes no file for items in state 2.
            browser.Post("rbstate", "2", "EBtnSubmit", "保存");
            Assert.Equal(2, bcompete.GetSelect(item.ID).ComState);
            Assert.False(File.Exists(site.PathOf(item.CompeteXmlName)));
        }

        [Fact]
        public void ListDeletesItemsButKeepsEndedOnes()
        {
            // The seeded states are 1, 3 and 2, so ids[2] is the item in state 2.
            int[] ids = Items(302, "删表", 1, 3, 2);
            // The fixture copy skips UploadFiles, so the folder has to be made before this item's
            // file can be written.
            Directory.CreateDirectory(site.PathOf("UploadFiles/xml"));
            File.WriteAllText(site.PathOf(bcompete.GetSelect(ids[0]).CompeteXmlName), "<M_CompeteXml />");
            Browser browser = Browser.Admin(site);
            browser.Get("BidComplete_Manage.aspx?NodeID=302");
            // Row returns a name prefix joined with '$', while the rendered client id uses '_'.
            // The item in state 2 must render its update link disabled.
            Assert.Contains("<a id=\"" + browser.Row(ids[2]).Replace('$', '_') + "_btnUpdate_0\" class=\"aspNetDisabled\">", browser.Body);
            browser.PostBack(browser.Row(ids[0]) + "$del");
            // GetSelect returns a model with ID 0 for a missing row, which is how the deletion is
            // detected.
            Assert.Equal(0, bcompete.GetSelect(ids[0]).ID);
            Assert.False(File.Exists(site.PathOf(bcompete.GetSelect(ids[0]).CompeteXmlName)));
            // Both remaining rows are selected, but only the state 3 item is deleted; the state 2
            // item survives and the list counts 1.
            browser.Post(browser.Row(ids[1]) + "$chkSel", "on", browser.Row(ids[2]) + "$chkSel", "on", "BtnDelete", "删除选中");
            Assert.Equal(0, bcompete.GetSelect(ids[1]).ID);
            Assert.Equal(ids[2], bcompete.GetSelect(ids[2]).ID);
            Assert.Contains("共 1 条", browser.Text);
        }

        [Fact]
        public void RebuildWritesTheRunningItemsFilesAndDirectory()
        {
            int[] ids = Items(303, "重建表", 1, 2);
            Browser browser = Browser.Admin(site);
            browser.Get("BidComplete_Manage.aspx?NodeID=303");
            browser.Post("btn", "更新竞拍XML文件");
            Assert.Contains("升级完成", browser.Body);
            // The checks follow a second rebuild. Single() then proves that rebuilding over
            // existing files still leaves exactly one directory entry for the running item.
            browser.Post("btn", "更新竞拍XML文件");
            string file = File.ReadAllText(site.PathOf("UploadFiles/xml/303-1.xml"));
            Assert.Contains("<ShopName>重建表</ShopName>", file);
            Assert.Contains("<ModeID>1</ModeID>", file);
            Assert.Contains("<NodeID>303</NodeID>", file);
            // The item in state 2 gets no file and no directory entry.
            Assert.False(File.Exists(site.PathOf("UploadFiles/xml/303-2.xml")));
            DataTable directory = EvreTix.Common.FileSystemObject.ReadXML(site.PathOf("Action/ActionXml/Directory.config"), "AcitionList").Tables[0];
            DataRow entry = directory.Select("ID='" + ids[0] + "'").Single();
            Assert.Equal(new object[] { "/UploadFiles/xml/303-1.xml", "303", "1" }, new[] { entry["AcitionFileName"], entry["NodeID"], entry["FirstNodeID"] });
            Assert.Empty(directory.Select("ID='" + ids[1] + "'"));
        }

        [Fact]
        public void CompeteFiltersByNodeStateAndProductName()
        {
            int[] ids = Items(304, "过滤甲", 1, 2);
            int other = Items(305, "过滤乙", 1)[0];
            // State 0 with an empty name returns both of node 304's items, newest ID first.
            Assert.Equal(ids.Reverse(), bcompete.GetSelect(304, 0, "").Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["ID"])));
            // A null name filters the same way an empty one does.
            Assert.Equal(ids[1], System.Convert.ToInt32(bcompete.GetSelect(304, 2, null).Rows[0]["ID"]));
            Assert.Equal(0, bcompete.GetSelect(304, 3, "").Rows.Count);
            // Node 0 with a name searches across nodes and matches only node 305's product.
            Assert.Equal(new[] { other }, bcompete.GetSelect(0, 1, "过滤乙").Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["ID"])));
            // Select_Con takes an SQL condition fragment that starts with AND.
            Assert.Equal(2, bcompete.Select_Con("AND NodeID IN (304,305) AND ComState=1").Rows.Count);
            Assert.Equal(304, bcompete.GetSelect(ids[0]).NodeID);
            // An unknown ID gives a model with ID 0, not null.
            Assert.Equal(0, bcompete.GetSelect(-1).ID);
        }
    }
}
