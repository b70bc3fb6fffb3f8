/*
 * Lists every package returned by B_Package.Select_All in a repeater, ten rows per page, after
 * requiring an admin login. When the query string has menu=del, the package group named by id is
 * deleted first, so the listing that follows no longer includes it. Page_Load passes the table to
 * Page_list only when it has rows, so an empty result leaves the pager labels as the markup sets
 * them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;


public partial class manage_Shop_BidManage_BuyPaiBao : CustomerPageAction
{
    protected HtmlHead Head1;
    protected Repeater Repeater1;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label Label1;
    protected DropDownList DropDownList1;
    protected HtmlForm form1;

    B_Admin badmin = new B_Admin();
    B_Package pll = new B_Package();

    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        int id;
        if (Request.QueryString["menu"] == "del")
        {
            id = DataConverter.CLng(Request.QueryString["id"]);
            pll.DeleteByGroupID(id);

        }
       
        DataTable dtt = pll.Select_All();
        if (dtt != null && dtt.Rows.Count > 0)
        {
            Page_list(dtt);
        }
        if (dtt != null)
        {
            // The table is disposed only after Page_list has bound it, because the repeater reads
            // its rows during DataBind.
            dtt.Dispose();
        }
    }
    public void Page_list(DataTable Cll)
    {
        int CurrentPage = 0;

        // The posted dropdown value takes priority over the CurrentPage query value. A missing
        // value gives 0, which the next check raises to page 1, so the "Currentpage=0" first-page
        // link also shows page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        PagedDataSource objPds1 = new PagedDataSource();
        objPds1.DataSource = Cll.DefaultView;
        objPds1.AllowPaging = true;
        objPds1.PageSize = 10;

        objPds1.CurrentPageIndex = CurrentPage - 1;
        Repeater1.DataSource = objPds1;
        Repeater1.DataBind();

        Allnum.Text = Cll.DefaultView.Count.ToString();
        int PageCount = objPds1.PageCount;
        int prev = CurrentPage - 1;
        int next = CurrentPage + 1;
        int last = PageCount;
        // With 23 rows PageCount is 3. On page 3 next stays 3 and Downpage is disabled; on page 1
        // prev becomes 0 and Nextpage is disabled.
        if (PageCount <= CurrentPage)
        {
            next = PageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (prev <= 0)
        {
            prev = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        Toppage.Text = "<a href=?Currentpage=0>" + "首页" + "</a>";
        Nextpage.Text = "<a href=?Currentpage=" + prev.ToString() + ">" + "上一页" + "</a>";
        Downpage.Text = "<a href=?Currentpage=" + next.ToString() + ">" + "下一页" + "</a>";
        Endpage.Text = "<a href=?Currentpage=" + last.ToString() + ">" + "尾页" + "</a>";
        Nowpage.Text = CurrentPage.ToString();

        PageSize.Text = PageCount.ToString();
        Label1.Text = objPds1.PageSize.ToString();
        // Page numbers are added only on the first request. On postback the dropdown restores its
        // items itself, so adding them again would repeat them.
        if (Page.IsPostBack == false)
        {
            int n;
            for (n = 1; n <= PageCount; n++)
            {
                DropDownList1.Items.Add(n.ToString());
            }
        }
    }
}
