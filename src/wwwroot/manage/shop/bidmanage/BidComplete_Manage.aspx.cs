using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using System.IO;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Components;

/*      回戳竞拍管理      */

public partial class manage_Shop_BidComplete_Manage : CustomerPageAction
{
    B_Compete bcompete = new B_Compete();
    B_User buser = new B_User();
    B_Product bll = new B_Product();
    B_Node bNode = new B_Node();
    B_Model bmode = new B_Model();
    B_Admin badmin = new B_Admin();
    public int NodeID;
    protected int tempnodeid;

    //得到分页参数，绑定
    protected void Page_Load(object sender, EventArgs e)
    {
        // BindDataSource runs on every request, postbacks included, so the permission check and
        // NodeID are set before any event handler runs. Bind runs here only on first load; the
        // handlers call it themselves after their changes.
        badmin.CheckIsLogin();
        function.AccessRulo();
        BindDataSource();
        if (!IsPostBack)
        {
            Bind();
        }
    }
    private void BindDataSource()
    {
        badmin.CheckMulitLogin();
        if (!badmin.ChkPermissions("ProductManage"))//添加权限
        {
            function.WriteErrMsg("没有权限进行此项操作");
        }
        tempnodeid = DataConverter.CLng(Request.QueryString.Get("NodeID"));
        NodeID = DataConverter.CLng(Request.QueryString.Get("NodeID"));
       
        this.ViewState["NodeID"] = NodeID.ToString();
        string currentType = "";
        string[] arrContentType = null;
        string AddContent = "";
        // When NodeID is not positive, the node label and the add link are skipped.
        if (NodeID > 0)
        {
            M_Node model = bNode.GetNodeXML(NodeID);
            Label1.Text = ">> " + model.NodeName;
            currentType = model.ContentModel;
            arrContentType = currentType.Split(',');
            AddContent = "";
        }

        if (arrContentType != null)
        {
            // Each model with a usable ItemName replaces AddContent rather than appending to it.
            // The link therefore carries the last such model ID in the node's comma-separated
            // ContentModel list.
            for (int j = 0; j < arrContentType.Length; j++)
            {
                if (bmode.GetModelById(DataConverter.CLng(arrContentType[j])).ItemName != null && bmode.GetModelById(DataConverter.CLng(arrContentType[j])).ItemName != " ")
                {
                    AddContent = "&nbsp;|&nbsp;<a href=\"BidComplete_Modify.aspx?ModelID=" + arrContentType[j] + "&NodeID=" + NodeID + "\">添加竞拍商品</a>";
                }
            }
        }
        lblAddContent.Text = AddContent;
    }
    //绑定商品名
    public string GetName(string sid)
    {
        // Returns an empty string when the product id does not resolve.
        M_Product mpd = bll.GetproductByid(DataConverter.CLng(sid));
        if (mpd != null)
        {
            return mpd.Proname;
        }
        return "";
    }
    public string GetTypes(string type)
    {
        // "0" is the fixed mechanism. Any other value, null included, is shown as the increment
        // mechanism.
        if (type == "0")
        {
            return "固定机制";
        }
        else
            return "加码机制";
    }
    //绑定信息表
    private void Bind()
    {
        int currPage = 0;
        // A posted DropDownList1 value wins over the CurrentPage query value, so a page picked in
        // the dropdown takes effect on postback. Anything below 1 becomes page 1, which is how the
        // first-page link's Currentpage=0 lands on page 1.
        if (Request.Form.Get("DropDownList1") != null)
        {
            currPage = DataConverter.CLng(Request.Form.Get("DropDownList1"));
        }
        else
        {
            currPage = DataConverter.CLng(Request.QueryString.Get("CurrentPage"));
        }

        if (currPage <= 0)
        {
            currPage = 1;
        }

        // The form value is tried before the query string, and -1 is shown in the dropdown as "0".
        int iQuicksouch = DataConverter.CLng(Request.Form.Get("quicksouch") ?? Request.QueryString.Get("quicksouch"));
        quicksouch.Text = (iQuicksouch == -1) ? "0" : iQuicksouch.ToString();
        // The search term is HTML-encoded before display and before being passed to GetSelect.
        // Links carry the raw term URL-encoded, so the next request encodes it the same way.
        string key = Server.HtmlEncode(Request.QueryString.Get("key"));
        souchkey.Text = key;
        string urlkey = Server.UrlEncode(Request.QueryString.Get("key"));
        DataTable bidlist = bcompete.GetSelect(NodeID, iQuicksouch, key);//生成DATATABl 
        if (bidlist != null && bidlist.Rows.Count > 0)
        {
            cont.Visible = true;
            nocontent.Visible = false;
            PagedDataSource objPds1 = new PagedDataSource();
            objPds1.DataSource = bidlist.DefaultView;
            objPds1.AllowPaging = true;

            // A posted txtPage overrides the query value. When neither is positive,
            // PagedDataSource keeps its default size.
            if (DataConverter.CLng(Request.QueryString.Get("txtPage")) > 0)
            {
                objPds1.PageSize = DataConverter.CLng(Request.QueryString.Get("txtPage"));
            }
            if (DataConverter.CLng(Request.Form.Get("txtPage")) > 0)
            {
                objPds1.PageSize = DataConverter.CLng(Request.Form.Get("txtPage"));
            }
            objPds1.CurrentPageIndex = currPage - 1;
            if (bidlist != null)
            {
                // When one page holds every row, the index is forced back to the first page. For
                // example, 8 rows at size 10 always show page 1, whatever page was asked for.
                if (objPds1.PageSize >= bidlist.Rows.Count)
                {
                    objPds1.CurrentPageIndex = 0;
                    currPage = 1;
                }
            }
            


            repter.DataSource = objPds1;
            repter.DataBind();
            Allnum.Text = bidlist.Rows.Count.ToString();
            int PageCount, Prevpg, Nextpg;
            PageCount = objPds1.PageCount;
            Prevpg = currPage - 1;
            Nextpg = currPage + 1;
            int Lastpg = PageCount;
            // Downpage (next) is disabled on the last page. Nextpage holds the previous-page link
            // and is disabled on page 1. Example: 25 rows, size 10, page 3 gives PageCount 3 and
            // Prevpg 2, with next disabled.
            if (PageCount <= currPage)
            {
                Nextpg = PageCount;
                Downpage.Enabled = false;
            }
            else
            {
                Downpage.Enabled = true;
            }

            if (Prevpg <= 0)
            {
                Prevpg = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            // Every pager link repeats page size, filter, node and key, so paging keeps the
            // current view.
            Toppage.Text = "<a href=\"?Currentpage=0" + "&txtPage=" + objPds1.PageSize + "&quicksouch=" + iQuicksouch + "&NodeID=" + NodeID + "&key=" + urlkey + "\">首页</a>";
            if (Nextpage.Enabled)
            {
                Nextpage.Text = "<a href=\"?Currentpage=" + Prevpg + "&quicksouch=" + iQuicksouch + "&NodeID=" + NodeID + "&key=" + urlkey + "&txtPage=" + objPds1.PageSize + "\">上一页</a>";
            }
            else
            {
                Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled)
            {
                Downpage.Text = "<a href=\"?Currentpage=" + Nextpg + "&txtPage=" + objPds1.PageSize + "&quicksouch=" + iQuicksouch + "&NodeID=" + NodeID + "&key=" + urlkey + "\">下一页</a>";
            }
            else
            {
                Downpage.Text = "下一页";
            }



            Endpage.Text = "<a href=\"?Currentpage=" + Lastpg + "&txtPage=" + objPds1.PageSize + "&quicksouch=" + iQuicksouch + "&NodeID=" + NodeID + "&key=" + urlkey + "\">尾页</a>";
            Nowpage.Text = currPage.ToString();
            PageSize.Text = PageCount.ToString();
            txtPage.Text = objPds1.PageSize.ToString();
            // The dropdown is rebuilt as 1..PageCount on each bind. The current page is then
            // selected only if it is in the list.
            DropDownList1.Items.Clear();
            for (int i = 1; i <= PageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
            for (int i = 0; i < DropDownList1.Items.Count; i++)
            {
                if (DropDownList1.Items[i].Value == Nowpage.Text)
                {
                    DropDownList1.SelectedValue = Nowpage.Text;
                    break;
                }
            }
        }
        else
        {
            cont.Visible = false;
            nocontent.Visible = true;
        }
    }
    /// <summary>
    /// ComState 2 means ended and 1 means running. Any other value, including 3 and empty, shows as
    /// upcoming.
    /// </summary>
    public string GetState(string state)
    {
        switch (state)
        {
            case "2":
                return "结束竞拍";
            case "1":
                return "正在竞拍";
            default:
                return "即将竞拍";
        }
    }

    protected void repter_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "Upd")
        {
            int ID = DataConverter.CLng(e.CommandArgument);
            M_Compete model = bcompete.GetSelect(ID);
            if (model != null)
            {
                // Edit opens the modify page on the existing record. The "add" command below
                // passes Type=1, which the modify page treats as copying into a new record.
                // Response.Redirect ends the response, so later branches don't run.
                Response.Redirect("BidComplete_Modify.aspx?ModelID=" + model.ModeID + "&NodeID=" + model.NodeID + "&cid=" + model.ID + "");
            }
        }
        if (e.CommandName == "del")
        {
            int gid = DataConverter.CLng(e.CommandArgument);
            M_Compete model = bcompete.GetSelect(gid);
            if (model != null && model.ID > 0)
            {
                // The XML file is removed only after the record delete succeeds. The list is then
                // rebound so the row disappears.
                bool flag = bcompete.DeleteByGroupID(gid);
                if (flag && FileSystemObject.IsExist(Server.MapPath(model.CompeteXmlName), FsoMethod.File))
                {
                    FileSystemObject.Delete(Server.MapPath(model.CompeteXmlName), FsoMethod.File);
                }
            }
            Bind();
        }
        if (e.CommandName == "add")
        {
            int ID = DataConverter.CLng(e.CommandArgument);
            M_Compete model = bcompete.GetSelect(ID);
            if (model != null)
            {
                Response.Redirect("BidComplete_Modify.aspx?ModelID=" + model.ModeID + "&NodeID=" + model.NodeID + "&cid=" + model.ID + "&Type=1");
            }
        }
    }
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        this.ViewState["page"] = "1";
        Bind();
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
    //全选触发事件
    protected void CheckSelectAll_CheckedChanged(object sender, EventArgs e)
    {
        for (int i = 0; i < this.repter.Items.Count; i++)
        {
            CheckBox ckRow = (CheckBox)this.repter.Items[i].FindControl("chkSel");
            if (this.CheckSelectAll.Checked)
            {
                ckRow.Checked = true;
            }
            else
            {
                ckRow.Checked = false;
            }
        }
    }
    //删除按钮触判断是否选择，有选择则删除，触发的是该页面数据，后面一页不变
    protected void BtnDelete_Click(object sender, EventArgs e)
    {
        int kid = 0;
        for (int i = 0; i <= repter.Items.Count - 1; i++)
        {
            CheckBox ck1 = (CheckBox)repter.Items[i].FindControl("chkSel");
            if (ck1.Checked)
            {
                kid = DataConverter.CLng((repter.Items[i].FindControl("hfId") as HiddenField).Value);
                M_Compete m = bcompete.GetSelect(kid);
                // Checked rows in state 2 (ended) are left alone, matching the disabled delete
                // link for those rows.
                if (m.ComState != 2)
                {
                    bool flag = bcompete.DeleteByGroupID(kid);
                    if (!flag)
                    {
                        Response.Write("<script>alert('删除失败，请重新选择！')</script>");
                    }
                    if (FileSystemObject.IsExist(Server.MapPath(m.CompeteXmlName), FsoMethod.File))
                    {
                        FileSystemObject.Delete(Server.MapPath(m.CompeteXmlName), FsoMethod.File);
                    }
                }
            }
            else
            {
                // The alert uses one fixed key, so it is registered at most once per request.
                Page.ClientScript.RegisterStartupScript(this.GetType(), "", "alert('请选择要删除的内容');", true);
            }


        }
        Bind();
    }
    protected void souchok_Click(object sender, EventArgs e)
    {
        string key = souchkey.Text;
        // Only the keyword is carried into the new request; NodeID, filter and page size reset.
        Response.Redirect("BidComplete_Manage.aspx?key=" + Server.UrlEncode(key));
    }
    protected void quicksouch_SelectedIndexChanged(object sender, EventArgs e)
    {
        Bind();
    }
    protected void repter_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header and footer items lack these controls, so only data rows are touched.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            HiddenField state = e.Item.FindControl("state") as HiddenField;
            LinkButton btnUpdate = e.Item.FindControl("btnUpdate") as LinkButton;
            LinkButton del = e.Item.FindControl("del") as LinkButton;
            // Ended auctions get no edit or delete. All other rows get a confirmation prompt
            // before delete.
            if (DataConverter.CLng(state.Value) == 2)
            {
                btnUpdate.Enabled = false;
                del.Enabled = false;
            }
            else
            {
                btnUpdate.Enabled = true;
                del.Enabled = true;
                del.OnClientClick = "return confirm('确定删除？')";
            }
        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        // Regenerates the per-auction XML file and its Directory.config entry for every auction in
        // state 1 or 3.
        DataTable dt = bcompete.Select_Con("AND ComState IN (1,3) ");
        if (dt != null && dt.Rows.Count > 0)
        {
            foreach (DataRow r in dt.Rows)
            {
                GetCompeteXml(DataConverter.CLng(r["ID"]));
            }
        }
        Response.Write("<script>alert('升级完成!')</script>");
    }
    #region 板块xml的新增编辑
    //读取文件，如果ID相等，修改其他信息，如果没有，追加新纪录
    private void EditCompeteXML(M_CompeteXml mcomplete)
    {
        // Upserts this auction's entry in Directory.config by ID. If the file is missing, nothing
        // is written. If it holds no tables, the schema is built here and the file gets this
        // single row.
        string filePath = SiteConfig.SiteMapath() + "Action/ActionXml/Directory.config";
        if (FileSystemObject.IsExist(filePath, FsoMethod.File))
        {
            DataSet ds_Complete = FileSystemObject.ReadXML(filePath, "AcitionList");
            if (ds_Complete.Tables.Count > 0)
            {
                DataTable xmldt = ds_Complete.Tables[0];
                // IDs are matched as text against the ID column. A match updates that row;
                // otherwise a new row is appended.
                DataRow[] rows = xmldt.Select("ID='" + mcomplete.ID + "'");
                if (rows.Length > 0)
                {
                    rows[0]["ID"] = mcomplete.ID.ToString();
                    rows[0]["AcitionFileName"] = mcomplete.CompeteXmlName;
                    rows[0]["ComState"] = mcomplete.ComState.ToString();
                    rows[0]["AutoAction"] = mcomplete.AutoAction.ToString();
                    rows[0]["BegionTime"] = mcomplete.BegionTime.ToString();
                    rows[0]["EndTime"] = mcomplete.EndTime.ToString();
                    rows[0]["isStarSec"] = mcomplete.isStarSec.ToString();
                    rows[0]["NodeID"] = mcomplete.NodeID.ToString();
                    rows[0]["FirstNodeID"] = mcomplete.FirstNodeID.ToString();
                    rows[0]["isbest"] = mcomplete.Isbest.ToString();
                    rows[0]["sales"] = mcomplete.Sales.ToString();
                    ds_Complete.WriteXml(filePath);
                }
                else
                {
                    DataSet newds = FileSystemObject.ReadXML(filePath, "AcitionList");
                    DataTable dt = newds.Tables[0];
                    DataRow dr = dt.NewRow();
                    dr["ID"] = mcomplete.ID.ToString();
                    dr["AcitionFileName"] = mcomplete.CompeteXmlName;
                    dr["ComState"] = mcomplete.ComState.ToString();
                    dr["AutoAction"] = mcomplete.AutoAction.ToString();
                    dr["BegionTime"] = mcomplete.BegionTime.ToString();
                    dr["EndTime"] = mcomplete.EndTime.ToString();
                    dr["isStarSec"] = mcomplete.isStarSec.ToString();
                    dr["NodeID"] = mcomplete.NodeID.ToString();
                    dr["FirstNodeID"] = mcomplete.FirstNodeID.ToString();
                    dr["isbest"] = mcomplete.Isbest.ToString();
                    dr["sales"] = mcomplete.Sales.ToString();
                    dt.Rows.Add(dr);
                    newds.WriteXml(filePath);

                }

            }
            else
            {
                DataSet readds = new DataSet("AcitionList");
                DataTable readxmldt = new DataTable("AcitionList");

                // These column names, misspellings included, are the file's element names. The
                // update and append paths above write the same set, so renaming one means renaming
                // it in all three.
                readxmldt.Columns.Add("ID", typeof(int));
                readxmldt.Columns.Add("AcitionFileName", typeof(string));
                readxmldt.Columns.Add("ComState", typeof(string));
                readxmldt.Columns.Add("AutoAction", typeof(string));
                readxmldt.Columns.Add("BegionTime", typeof(string));
                readxmldt.Columns.Add("EndTime", typeof(string));
                readxmldt.Columns.Add("isStarSec", typeof(string));
                readxmldt.Columns.Add("NodeID", typeof(string));
                readxmldt.Columns.Add("FirstNodeID", typeof(string));
                readxmldt.Columns.Add("isbest", typeof(string));
                readxmldt.Columns.Add("sales", typeof(string));

                DataRow readdr = readxmldt.NewRow();
                readdr["ID"] = mcomplete.ID.ToString();
                readdr["AcitionFileName"] = mcomplete.CompeteXmlName;
                readdr["ComState"] = mcomplete.ComState.ToString();
                readdr["AutoAction"] = mcomplete.AutoAction.ToString();
                readdr["BegionTime"] = mcomplete.BegionTime.ToString();
                readdr["EndTime"] = mcomplete.EndTime.ToString();
                readdr["isStarSec"] = mcomplete.isStarSec.ToString();
                readdr["NodeID"] = mcomplete.NodeID.ToString();
                readdr["FirstNodeID"] = mcomplete.FirstNodeID.ToString();
                readdr["isbest"] = mcomplete.Isbest.ToString();
                readdr["sales"] = mcomplete.Sales.ToString();
                readxmldt.Rows.Add(readdr);
                readds.Tables.Add(readxmldt);
                readds.WriteXml(filePath);
            }


        }

    }
    #endregion
    /// <summary>
    /// Builds a snapshot of auction cid for both XML files, and does nothing when the record is
    /// missing.
    /// </summary>
    private void GetCompeteXml(int cid)
    {
        M_Compete model = bcompete.GetSelect(cid);
        if (model != null && model.ID > 0)
        {
            M_CompeteXml mcompete = new M_CompeteXml();
            M_Product mitem = bll.GetproductByid(model.ShopId);
            // Product fields stay unset when the product cannot be found. The auction fields below
            // are written either way.
            if (mitem != null && mitem.ID > 0)
            {
                mcompete.ShopId = mitem.ID;
                mcompete.ShopName = mitem.Proname;
                // PaulPrice is filled from the product's LinPrice, the same source as LinPrice.
                mcompete.PaulPrice = mitem.LinPrice;
                mcompete.ShiPrice = mitem.ShiPrice;
                mcompete.Isbest = mitem.Isbest;
                mcompete.Sales = mitem.Sales;
                mcompete.LinPrice = mitem.LinPrice;
                mcompete.Thumbnails = mitem.Thumbnails;
                mcompete.FirstNodeID = mitem.FirstNodeID;

                // The product's guess XML is copied only when the auction's GuessXML flag is "1"
                // and the product's GuessType is 3.
                if (model.GuessXML == "1" && mitem.GuessType == 3)
                {
                    mcompete.GuessXML = mitem.GuessXML;
                }

            }
            mcompete.InitPrice = model.InitPrice;
            mcompete.ID = model.ID;
            mcompete.LastUserID = model.LastUserID;
            mcompete.OrderID = model.OrderID;
            mcompete.AddMPointVal = model.AddMPointVal;
            mcompete.AddMShPrice = model.AddMShPrice;
            mcompete.AddPrice = model.AddPrice;
            mcompete.AddTime = model.AddTime.ToString();
            mcompete.AucExecType = model.AucExecType;
            mcompete.AucType = model.AucType;
            mcompete.ModeID = model.ModeID;
            mcompete.NodeID = model.NodeID;
            mcompete.NoticeTime = model.NoticeTime;
            mcompete.AutoAction = model.AutoAction;
            mcompete.BegionTime = model.BegionTime.ToString();
            mcompete.DepVal = model.DepVal;
            mcompete.EndTime = model.EndTime.ToString();
            mcompete.PostPrice = model.PostPrice;
            mcompete.ShopNum = model.ShopNum;
            mcompete.SperTime = model.SperTime;
            mcompete.Timedown = model.Timedown;
            mcompete.Times = model.Times;
            mcompete.TimeTop = model.TimeTop;
            mcompete.AddMTimesCount = model.AddMTimesCount;
            mcompete.ComState = model.ComState;
            mcompete.isStarSec = model.isStarSec;
            mcompete.GuMaxPrice = model.GuMaxPrice;
            mcompete.CompeteXmlName = model.CompeteXmlName;
            mcompete.UserType = model.UserType;
            mcompete.OrderBy = model.OrderBy;
            mcompete.ComPeteCount = model.ComPeteCount;
            mcompete.Pruse = model.Pruse;
            mcompete.UserName = GetUsername(model.LastUserID);
            // ShopGuess is the numeric form of the GuessXML flag.
            mcompete.ShopGuess = DataConverter.CLng(model.GuessXML);
            // The directory entry is written before the auction file, both from the same mcompete.
            EditCompeteXML(mcompete);
            SaveXml(mcompete, Server.MapPath(model.CompeteXmlName));
        }
    }
    private string GetUsername(int userid)
    {
        // HoneyName is preferred, then the account user name, and "-" when neither exists.
        M_UserInfo muser = buser.GetUserByUserID(userid);
        M_Uinfo minfo = buser.GetUserBaseByuserid(userid);
        if (minfo != null && !string.IsNullOrEmpty(minfo.HoneyName))
        {
            return minfo.HoneyName;
        }
        else if (muser != null)
        {
            return muser.UserName;
        }
        return "-";
        
    }
    /// <summary>
    /// Writes a one-row DataSet, replacing the whole file at filePath. The DataSet name becomes the
    /// root element, matching the empty M_CompeteXml document the modify page creates.
    /// </summary>
    private void SaveXml(M_CompeteXml comptexmlinfo, string filePath)
    {
        DataSet ds = new DataSet("M_CompeteXml");
        DataTable xmldt = new DataTable();
        xmldt.Columns.Add("ID", typeof(string));
        xmldt.Columns.Add("ShopName", typeof(string));
        xmldt.Columns.Add("AucType", typeof(string));
        xmldt.Columns.Add("PaulPrice", typeof(string));
        xmldt.Columns.Add("AucExecType", typeof(string));//竞价方式，明—暗
        xmldt.Columns.Add("DepVal", typeof(string));//保证金金额
        xmldt.Columns.Add("AddPrice", typeof(string));
        xmldt.Columns.Add("ShopId", typeof(string));
        xmldt.Columns.Add("ShopNum", typeof(string));
        xmldt.Columns.Add("Timedown", typeof(string));//加敏价倒值
        xmldt.Columns.Add("AutoAction", typeof(string));//自动
        xmldt.Columns.Add("SperTime", typeof(string));
        xmldt.Columns.Add("Times", typeof(string));
        xmldt.Columns.Add("AddMShPrice", typeof(string));//加敏价
        xmldt.Columns.Add("AddMPointVal", typeof(string));//加码点数
        xmldt.Columns.Add("PostPrice", typeof(string));
        xmldt.Columns.Add("UserType", typeof(string));
        xmldt.Columns.Add("AddTime", typeof(string));//添加时间
        xmldt.Columns.Add("BegionTime", typeof(string));
        xmldt.Columns.Add("EndTime", typeof(string));
        xmldt.Columns.Add("ComState", typeof(string));
        xmldt.Columns.Add("LastUserID", typeof(string));
        xmldt.Columns.Add("InitPrice", typeof(string));
        xmldt.Columns.Add("AddMTimesCount", typeof(string));
        xmldt.Columns.Add("ComPeteCount", typeof(string));
        xmldt.Columns.Add("OrderBy", typeof(string));
        xmldt.Columns.Add("TimeTop", typeof(string));
        xmldt.Columns.Add("isStarSec", typeof(string));
        xmldt.Columns.Add("GuMaxPrice", typeof(string));
        xmldt.Columns.Add("OrderID", typeof(string));
        xmldt.Columns.Add("Pruse", typeof(string));
        xmldt.Columns.Add("CompeteXmlName", typeof(string));
        xmldt.Columns.Add("GuessXML", typeof(string));
        xmldt.Columns.Add("ShopGuess", typeof(string));
        xmldt.Columns.Add("UserName", typeof(string));
        xmldt.Columns.Add("ModeID", typeof(string));
        xmldt.Columns.Add("NodeID", typeof(string));
        xmldt.Columns.Add("NoticeTime", typeof(string));
        xmldt.Columns.Add("FirstNodeID", typeof(string));
        xmldt.Columns.Add("Sales", typeof(string));
        xmldt.Columns.Add("Isbest", typeof(string));
        xmldt.Columns.Add("ShiPrice", typeof(string));
        xmldt.Columns.Add("LinPrice", typeof(string));
        xmldt.Columns.Add("Thumbnails", typeof(string));

        // Every column is a string, so numeric values are stored as their text form.
        DataRow dr = xmldt.NewRow();
        dr["ID"] = comptexmlinfo.ID.ToString();
        dr["ShopName"] = comptexmlinfo.ShopName;
        dr["AucType"] = comptexmlinfo.AucType.ToString();
        dr["PaulPrice"] = comptexmlinfo.PaulPrice.ToString();
        dr["AucExecType"] = comptexmlinfo.AucExecType.ToString();
        dr["DepVal"] = comptexmlinfo.DepVal.ToString();
        dr["AddPrice"] = comptexmlinfo.AddPrice.ToString();
        dr["ShopId"] = comptexmlinfo.ShopId.ToString();
        dr["ShopNum"] = comptexmlinfo.ShopNum.ToString();//商品库存
        dr["Timedown"] = comptexmlinfo.Timedown.ToString();
        dr["AutoAction"] = comptexmlinfo.AutoAction.ToString();
        dr["SperTime"] = comptexmlinfo.SperTime.ToString();
        dr["Times"] = comptexmlinfo.Times;
		dr["AddMShPrice"] = comptexmlinfo.AddMShPrice;
        dr["AddMPointVal"] = comptexmlinfo.AddMPointVal;
        dr["PostPrice"] = comptexmlinfo.PostPrice;
        dr["UserType"] = comptexmlinfo.UserType;
        dr["AddTime"] = comptexmlinfo.AddTime;
        dr["BegionTime"] = comptexmlinfo.BegionTime;
        dr["EndTime"] = comptexmlinfo.EndTime;
        dr["ComState"] = comptexmlinfo.ComState;
        dr["LastUserID"] = comptexmlinfo.LastUserID;
        dr["InitPrice"] = comptexmlinfo.InitPrice;
        dr["AddMTimesCount"] = comptexmlinfo.AddMTimesCount;
        dr["ComPeteCount"] = comptexmlinfo.ComPeteCount;
        dr["OrderBy"] = comptexmlinfo.OrderBy;
        dr["TimeTop"] = comptexmlinfo.TimeTop;
        dr["isStarSec"] = comptexmlinfo.isStarSec;
        dr["GuMaxPrice"] = comptexmlinfo.GuMaxPrice;
        dr["OrderID"] = comptexmlinfo.OrderID;
        dr["Pruse"] = comptexmlinfo.Pruse;
        dr["CompeteXmlName"] = comptexmlinfo.CompeteXmlName;
        dr["GuessXML"] = comptexmlinfo.GuessXML;
        dr["ShopGuess"] = comptexmlinfo.ShopGuess;
        dr["UserName"] = comptexmlinfo.UserName;
        dr["ModeID"] = comptexmlinfo.ModeID;
        dr["NodeID"] = comptexmlinfo.NodeID;
        dr["NoticeTime"] = comptexmlinfo.NoticeTime;
        dr["FirstNodeID"] = comptexmlinfo.FirstNodeID;
        dr["Sales"] = comptexmlinfo.Sales;
        dr["Isbest"] = comptexmlinfo.Isbest;
        dr["ShiPrice"] = comptexmlinfo.ShiPrice;
        dr["LinPrice"] = comptexmlinfo.LinPrice;
        dr["Thumbnails"] = comptexmlinfo.Thumbnails;
        xmldt.Rows.Add(dr);
        ds.Tables.Add(xmldt);
        ds.WriteXml(filePath);
    }
}
