/*
 * Builds the bid-management navigation tree: a root named after the site, the node hierarchy from
 * GetNodeListContainShop beneath it, and then a flat list from GetShopNode appended under the same
 * root. The first InitTreeNodeShop overload recurses and collects every visited node id into the
 * nodelist field, and the second overload is given that list. Every link opens in the main_right
 * frame.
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
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;

public class manage_Shop_CompleteGuid : CustomerPageAction
{
    protected TreeView tvNav;
    protected HtmlForm formGuide;

    protected B_Node bll = new B_Node();
    protected B_Admin badmin = new B_Admin();
    /// <summary>
    /// Shared across the recursive calls, so it accumulates ids from the whole tree: nodes 3 and 5
    /// give "3,5," with a trailing comma.
    /// </summary>
    public string nodelist = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo(); badmin.CheckIsLogin();
        int t = 0;
        if (!Page.IsPostBack)
        {
            if (!String.IsNullOrEmpty(Request.QueryString["t"]))
            {
                t = DataConverter.CLng(Request.QueryString["t"]);
            }
            else { t = 0; }
            string CustomPath2 = CustomerPageAction.customPath2;      //自定义目录文件夹
            TreeNode RootNode = new TreeNode();
            RootNode.Value = "0";
            RootNode.Text = SiteConfig.SiteInfo.SiteName;
            RootNode.NavigateUrl = CustomPath2 + "shop/bidmanage/BidComplete_Manage.aspx?NodeID=0');";
            RootNode.Target = "main_right";
            RootNode.ToolTip = "根节点";
            tvNav.Nodes.Add(RootNode);
            // The id list must be collected first, because the second call passes it to
            // GetShopNode.
            string ss = InitTreeNodeShop(RootNode.ChildNodes, 0, t);
            InitTreeNodeShop(RootNode.ChildNodes, 0, t, 0, ss);
            // Shows the root's direct children; deeper levels start collapsed.
            tvNav.ExpandDepth = 1;
            RootNode.SelectAction = TreeNodeSelectAction.Expand;
        }

    }

    /// <summary>
    /// Returns the manage directory from the site options, lowercased with the current culture.
    /// </summary>
    private string GetManagePath()
    {
        return SiteConfig.SiteOption.ManageDir.ToLower(System.Globalization.CultureInfo.CurrentCulture);
    }

    public string InitTreeNodeShop(TreeNodeCollection Nds, int ParentID, int t)
    {
        string CustomPath2 = CustomerPageAction.customPath2;     //自定义目录文件夹
        string Path = "";

        Path = CustomPath2 + "shop/bidmanage/BidComplete_Manage.aspx?NodeID=";

        TreeNode Tnd;
        DataSet ds = bll.GetNodeListContainShop(ParentID);
        foreach (DataRow DR in ds.Tables[0].Rows)
        {
            Tnd = new TreeNode();
            Tnd.Value = DR["NodeID"].ToString();
            Tnd.Text = DR["NodeName"].ToString();
            Tnd.NavigateUrl = Path + Tnd.Value;
            Tnd.Target = "main_right";
            Tnd.ToolTip = DR["Tips"].ToString();
            Nds.Add(Tnd);

            nodelist = nodelist + DR["NodeID"].ToString() + ",";

            // Recurses only when the row reports children; the child call adds to the same
            // nodelist.
            if (DataConverter.CLng(DR["Child"]) > 0)
            {
                InitTreeNodeShop(Tnd.ChildNodes, DataConverter.CLng(Tnd.Value), t);
            }
        }

        return nodelist;
    }

    public void InitTreeNodeShop(TreeNodeCollection Nds, int ParentID, int t, int boo, string nodelist)
    {
        // Nodes are added only when boo is 0, as a flat list without recursion. Their links are
        // relative to this page, unlike the first overload's links, which are built from
        // customPath2.
        if (boo == 0)
        {
            string Path = "";
            Path = "BidComplete_Manage.aspx?NodeID=";

            TreeNode Tnd;
            DataTable dt = bll.GetShopNode(nodelist);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow DR in dt.Rows)
                {
                    Tnd = new TreeNode();
                    Tnd.Value = DR["NodeID"].ToString();
                    Tnd.Text = DR["NodeName"].ToString();
                    Tnd.NavigateUrl = Path + Tnd.Value;
                    Tnd.Target = "main_right";
                    Tnd.ToolTip = DR["Tips"].ToString();
                    Nds.Add(Tnd);
                }
            }
        }

    }
}
