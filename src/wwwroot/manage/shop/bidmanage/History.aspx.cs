/*
 * Lets administrators manage a node's auction records: it lists the records that
 * B_Compete.GetSelect returns for the NodeID in the query string, with a page size from txtPage,
 * an optional key filter and a page dropdown. Page_Load checks login and access, then runs
 * BindDataSource on every request before any rebinding, so Bind and the postback handlers that
 * call it all use the same node. Row commands redirect to the edit page or the buyer page. The
 * delete button removes each checked record not in state 2, along with its XML file and its entry
 * in Action/ActionXml/Directory.config. GetCompeteXml builds an M_CompeteXml from a record and its
 * product, records it in Directory.config through EditCompeteXML and writes the record's own file
 * through SaveXml.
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
public partial class manage_Shop_BidManage_History : CustomerPageAction
{
    protected HtmlGenericControl nocontent;
    protected Repeater repter;
    protected CheckBox CheckSelectAll;
    protected Button BtnDelete;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected TextBox txtPage;
    protected DropDownList DropDownList1;
    protected RangeValidator RangeValidator1;
    protected HtmlGenericControl cont;
    protected HtmlForm form1;

    /// <summary>
    /// NodeID and tempnodeid both hold the NodeID query value converted with DataConverter.CLng,
    /// and BindDataSource resets them on every request.
    /// </summary>
    public int NodeID;
    protected int tempnodeid;
    B_Compete bcompete = new B_Compete();
    B_User buser = new B_User();
    B_Product bll = new B_Product();
    B_Model bmode = new B_Model();
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        function.AccessRulo();
        BindDataSource();
        if (!Page.IsPostBack)
        {
            Bind();
        }
    }
    /// <summary>
    /// Runs on postbacks too, so NodeID is set before Bind or any event handler reads it; the value
    /// is also stored in view state as a string.
    /// </summary>
    private void BindDataSource()
    {
        badmin.CheckMulitLogin();
        if (!badmin.ChkPermissions("ProductManage"))
        {
            function.WriteErrMsg("没有权限进行此项操作");
        }

        tempnodeid = DataConverter.CLng(Request.QueryString["NodeID"]);
        NodeID = DataConverter.CLng(Request.QueryString["NodeID"]);
        this.ViewState["NodeID"] = NodeID.ToString();
    }

    public string GetName(string sid)
    {
        // Returns the product name for a product id given as text, or an empty string when no
        // product is found.
        M_Product model = bll.GetproductByid(DataConverter.CLng(sid));
        if (model != null)
        {
            return model.Proname;
        }
        return "";
    }
    public string GetTypes(string type)
    {
        // Only "0" maps to the fixed label; every other value gets the raise label.
        if (type == "0")
        {
            return "固定机制";
        }
        else
        {
            return "加码机制";
        }
    }
    private void Bind()
    {
        // The page comes from the posted dropdown when there is one, otherwise from the
        // CurrentPage query value; a missing or non-positive value becomes page 1.
        int CurrentPage = 0;

        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = DataConverter.CLng(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
        }
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        // The key is HTML-encoded for the GetSelect query and URL-encoded separately for the pager
        // links, so the filter carries over when moving between pages.
        string stry = Server.HtmlEncode(Request.QueryString["key"]);
        string urlkey = Server.UrlEncode(Request.QueryString["key"]);
        // When no rows come back, cont is hidden, nocontent is shown, and none of the pager labels
        // are updated.
        DataTable dt = bcompete.GetSelect(NodeID, 2, stry);
        if (dt != null && dt.Rows.Count > 0)
        {
            cont.Visible = true;
            nocontent.Visible = false;
            PagedDataSource objPds1 = new PagedDataSource();
            objPds1.DataSource = dt.DefaultView;
            objPds1.AllowPaging = true;
            // PagedDataSource keeps its default size of 10 unless a positive txtPage value
            // arrives. A posted value overrides the query value, so a size typed into the box
            // takes effect on that postback.
            if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
            {
                objPds1.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
            }
            if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
            {
                objPds1.PageSize = DataConverter.CLng(Request.Form["txtPage"]);

            }
            objPds1.CurrentPageIndex = CurrentPage - 1;
            // When one page holds all rows the index is forced to 0. For example, 15 rows with
            // size 20 show page 1 even when CurrentPage=3 was requested.
            if (dt != null && objPds1.PageSize >= dt.Rows.Count)
            {
                objPds1.CurrentPageIndex = 0;
                CurrentPage = 1;
            }
            repter.DataSource = objPds1;
            repter.DataBind();

            Allnum.Text = dt.Rows.Count.ToString();
            int PageCount = objPds1.PageCount;
            int prev = CurrentPage - 1;
            int next = CurrentPage + 1;
            int last = PageCount;
            // Nextpage holds the previous-page link and Downpage the next-page link, and each is
            // rendered as plain text when disabled. With 45 rows, size 20 and page 3, PageCount is
            // 3, so next stays 3 and Downpage is disabled.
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
            // Every link repeats txtPage, NodeID and key, so the chosen page size, node and filter
            // carry over into the GET request.
            Toppage.Text = "<a href=\"?Currentpage=0&txtPage=" + objPds1.PageSize + "&NodeID=" + NodeID + "&key=" + urlkey + "\">" + "首页" + "</a>";
            if (Nextpage.Enabled == true)
            {
                Nextpage.Text = "<a href=\"?Currentpage=" + prev.ToString() + "&NodeID=" + NodeID + "&key=" + urlkey + "&txtPage=" + objPds1.PageSize + "\">上一页</a>";
            }
            else
            {
                Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled == true)
            {
                Downpage.Text = "<a href=\"?Currentpage=" + next.ToString() + "&txtPage=" + objPds1.PageSize + "&NodeID=" + NodeID + "&key=" + urlkey + "\">下一页</a>";
            }
            else
            {
                Downpage.Text = "下一页";
            }
            Endpage.Text = "<a href=\"?Currentpage=" + last.ToString() + "&txtPage=" + objPds1.PageSize + "&NodeID=" + NodeID + "&key=" + urlkey + "\">" + "尾页" + "</a>";
            Nowpage.Text = CurrentPage.ToString();
            PageSize.Text = PageCount.ToString();
            txtPage.Text = objPds1.PageSize.ToString();
            // The dropdown is rebuilt on each bind so that it matches the current PageCount, and
            // then the current page is selected.
            DropDownList1.Items.Clear();
            int n;
            for (n = 1; n <= PageCount; n++)
            {
                DropDownList1.Items.Add(n.ToString());
            }

            // SelectedValue is assigned only after a matching item is found, because assigning a
            // value that is not in the list throws.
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
    /// 返回竞拍状态
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public string GetState(string state)
    {
        if (state == "2")
        {
            return "结束竞拍";
        }
        else if (state == "1")
        {

            return "正在竞拍";
        }
        else
        {
            return "即将竞拍";
        }
    }
    protected void repter_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Both commands reload the record by the id in CommandArgument. If it is not found there
        // is no redirect and the page just renders again. "add" opens the edit page with Type=1,
        // and "select" opens the buyer list for the record's product.
        if (e.CommandName == "add")
        {
            int bid = DataConverter.CLng(e.CommandArgument);
            M_Compete model = bcompete.GetSelect(bid);
            if (model != null)
            {
                Response.Redirect("BidComplete_Modify.aspx?ModelID=" + model.ModeID + "&NodeID=" + model.NodeID + "&cid=" + model.ID + "&Type=1");
            }
        }
        if (e.CommandName == "select")
        {
            int bid = DataConverter.CLng(e.CommandArgument);
            M_Compete model = bcompete.GetSelect(bid);
            if (model != null)
            {
                Response.Redirect("ShowBuyer.aspx?ModelID=" + model.ModeID + "&ShopID=" + model.ShopId + "&cid=" + model.ID);
            }
        }
    }
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        this.ViewState["page"] = "1";
        // Bind reads the new size from the posted txtPage, so rebinding here applies it.
        Bind();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Bind reads the posted DropDownList1 value, so rebinding shows the chosen page.
        Bind();
    }
    protected void CheckSelectAll_CheckedChanged(object sender, EventArgs e)
    {
        // Sets each row's chkSel box to the state of CheckSelectAll.
        for (int i = 0; i < repter.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)repter.Items[i].FindControl("chkSel");
            if (CheckSelectAll.Checked == true)
            {
                cb.Checked = true;
            }
            else
            {
                cb.Checked = false;
            }
        }
    }
    /// <summary>
    /// 删除竞拍商品
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void BtnDelete_Click(object sender, EventArgs e)
    {

        int CompeteId = 0;
        // Checked rows are handled one at a time. A record with ComState 2, the state GetState
        // labels as ended, is left in place.
        for (int i = 0; i <= repter.Items.Count - 1; i++)
        {
            CheckBox cb = (CheckBox)repter.Items[i].FindControl("chkSel");

            if (cb.Checked == true)
            {
                // The id comes from the row's hfId hidden field, and the record is reloaded to
                // check its state and to find its XML file name.
                CompeteId = DataConverter.CLng(((HiddenField)repter.Items[i].FindControl("hfId")).Value);
                M_Compete model = bcompete.GetSelect(CompeteId);

                if (model.ComState != 2)
                {
                    bool results = bcompete.DeleteByGroupID(CompeteId);
                    // A failed delete only writes an alert script; the file and config cleanup
                    // below still runs for that record.
                    if (results == false)
                    {
                        Response.Write("<script>alert('删除失败，请重新选择！')</script>");
                    }
                    //判断xml文件是否存在如果存在 则删除
                    if (FileSystemObject.IsExist(Server.MapPath(model.CompeteXmlName), FsoMethod.File))
                    {
                        FileSystemObject.Delete(Server.MapPath(model.CompeteXmlName), FsoMethod.File);
                        //删除目录中的节点
                        string comXml = SiteConfig.SiteMapath() + "Action/ActionXml/Directory.config";
                        // Directory.config is read under the DocumentElement name. If it yields no
                        // table, an empty table without an ID column is used and the config step
                        // is skipped.
                        DataSet ds = FileSystemObject.ReadXML(comXml, "DocumentElement");
                        DataTable dt = new DataTable();
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            dt = ds.Tables[0];
                        }
                        if (dt.Columns.Contains("ID"))
                        {
                            // DataTable.Select returns an empty array when no row matches; the
                            // loop then deletes nothing and the file is written back unchanged.
                            DataRow[] dr = dt.Select("ID='" + model.ID + "'");
                            if (dr != null)
                            {
                                for (int j = 0; j < dr.Length; j++)
                                {
                                    dr[j].Delete();
                                }
                                ds.WriteXml(comXml);
                            }

                        }
                    }
                }
            }
        }

        // Rebinding after the loop refreshes the list and recomputes the page count without the
        // deleted records.
        Bind();
    }

    /// <summary>
    /// 修改配置文件
    /// </summary>
    private void EditCompeteXML(M_CompeteXml mcomplete)
    {
        // Nothing happens when Directory.config is missing. Otherwise the entry with the same ID
        // is updated, or a new row is appended, or a fresh AcitionList table is written when the
        // file holds no table.
        string comXml = SiteConfig.SiteMapath() + "Action/ActionXml/Directory.config";
        if (FileSystemObject.IsExist(comXml, FsoMethod.File))
        {
            DataSet ds = FileSystemObject.ReadXML(comXml, "AcitionList");
            if (ds.Tables.Count > 0)
            {

                DataTable dt = ds.Tables[0];
                // ToTable returns a separate copy holding only the matching rows; the update is
                // made in that copy, and WriteXml writes that copy to the file.
                dt.DefaultView.RowFilter = "ID='" + mcomplete.ID.ToString() + "'";
                dt = dt.DefaultView.ToTable();
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt.Rows[0]["ID"] = mcomplete.ID.ToString();
                    dt.Rows[0]["AcitionFileName"] = mcomplete.CompeteXmlName;
                    dt.Rows[0]["ComState"] = mcomplete.ComState.ToString();
                    dt.Rows[0]["AutoAction"] = mcomplete.AutoAction.ToString();
                    dt.Rows[0]["BegionTime"] = mcomplete.BegionTime.ToString();
                    dt.Rows[0]["EndTime"] = mcomplete.EndTime.ToString();
                    dt.Rows[0]["isStarSec"] = mcomplete.isStarSec.ToString();
                    dt.Rows[0]["NodeID"] = mcomplete.NodeID.ToString();
                    dt.Rows[0]["FirstNodeID"] = mcomplete.FirstNodeID.ToString();

                    dt.Rows[0]["isbest"] = mcomplete.Isbest.ToString();
                    dt.Rows[0]["sales"] = mcomplete.Sales.ToString();

                    dt.WriteXml(comXml);
                }
                else
                {
                    // The file is read again because dt now refers to the filtered copy. The new
                    // row goes into the full table and the whole DataSet is written.
                    DataSet ds1 = FileSystemObject.ReadXML(comXml, "AcitionList");
                    DataTable dt1 = ds1.Tables[0];
                    DataRow dr = dt1.NewRow();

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
                    dt1.Rows.Add(dr);
                    ds1.WriteXml(comXml);
                }
            }
            else
            {
                // With no existing table, a new AcitionList table is built with the same eleven
                // column names used above: ID typed as int, the rest as strings.
                DataSet dataset1 = new DataSet("AcitionList");
                DataTable dtt = new DataTable("AcitionList");

                dtt.Columns.Add("ID", typeof(int));
                dtt.Columns.Add("AcitionFileName", typeof(string));
                dtt.Columns.Add("ComState", typeof(string));
                dtt.Columns.Add("AutoAction", typeof(string));


                dtt.Columns.Add("BegionTime", typeof(string));
                dtt.Columns.Add("EndTime", typeof(string));
                dtt.Columns.Add("isStarSec", typeof(string));
                dtt.Columns.Add("NodeID", typeof(string));
                dtt.Columns.Add("FirstNodeID", typeof(string));

                dtt.Columns.Add("isbest", typeof(string));
                dtt.Columns.Add("sales", typeof(string));

                DataRow dtr = dtt.NewRow();

                dtr["ID"] = mcomplete.ID.ToString();
                dtr["AcitionFileName"] = mcomplete.CompeteXmlName;
                dtr["ComState"] = mcomplete.ComState.ToString();
                dtr["AutoAction"] = mcomplete.AutoAction.ToString();
                dtr["BegionTime"] = mcomplete.BegionTime.ToString();
                dtr["EndTime"] = mcomplete.EndTime.ToString();
                dtr["isStarSec"] = mcomplete.isStarSec.ToString();
                dtr["NodeID"] = mcomplete.NodeID.ToString();
                dtr["FirstNodeID"] = mcomplete.FirstNodeID.ToString();

                dtr["isbest"] = mcomplete.Isbest.ToString();
                dtr["sales"] = mcomplete.Sales.ToString();

                dtt.Rows.Add(dtr);

                dataset1.Tables.Add(dtt);
                dataset1.WriteXml(comXml);
            }
        }

    }
    /// <summary>
    /// 创建竞拍XMl文件
    /// </summary>
    /// <param name="cid"></param>
    private void GetCompeteXml(int cid)
    {
        // Files are produced only for a record with a positive ID. The product is looked up by the
        // record's ShopId, and when none is found the product-derived fields keep their defaults.
        M_Compete bidmodel = bcompete.GetSelect(cid);
        if (bidmodel != null && bidmodel.ID > 0)
        {

            M_CompeteXml comptexmlinfo = new M_CompeteXml();

            M_Product pModel = bll.GetproductByid(bidmodel.ShopId);
            if (pModel != null && pModel.ID > 0)
            {
                comptexmlinfo.ShopId = pModel.ID;
                comptexmlinfo.ShopName = pModel.Proname;
                comptexmlinfo.PaulPrice = pModel.LinPrice;
                comptexmlinfo.ShiPrice = pModel.ShiPrice;
                comptexmlinfo.Isbest = pModel.Isbest;

                comptexmlinfo.Sales = pModel.Sales;

                comptexmlinfo.LinPrice = pModel.LinPrice;
                comptexmlinfo.Thumbnails = pModel.Thumbnails;
                if (bidmodel.GuessXML == "1" && pModel.GuessType == 3) { comptexmlinfo.GuessXML = pModel.GuessXML; }
            }
            comptexmlinfo.InitPrice = bidmodel.InitPrice;
            comptexmlinfo.ID = bidmodel.ID;
            comptexmlinfo.LastUserID = bidmodel.LastUserID;
            comptexmlinfo.OrderID = bidmodel.OrderID;
            comptexmlinfo.AddMPointVal = bidmodel.AddMPointVal;
            comptexmlinfo.AddMShPrice = bidmodel.AddMShPrice;
            comptexmlinfo.AddPrice = bidmodel.AddPrice;
            comptexmlinfo.AddTime = bidmodel.AddTime.ToString();
            comptexmlinfo.AucExecType = bidmodel.AucExecType;
            comptexmlinfo.AucType = bidmodel.AucType;
            comptexmlinfo.AutoAction = bidmodel.AutoAction;
            comptexmlinfo.BegionTime = bidmodel.BegionTime.ToString();
            comptexmlinfo.DepVal = bidmodel.DepVal;
            comptexmlinfo.EndTime = bidmodel.EndTime.ToString();
            comptexmlinfo.PostPrice = bidmodel.PostPrice;
            comptexmlinfo.ShopNum = bidmodel.ShopNum;
            comptexmlinfo.SperTime = bidmodel.SperTime;
            comptexmlinfo.Timedown = bidmodel.Timedown;
            comptexmlinfo.Times = bidmodel.Times;
            comptexmlinfo.TimeTop = bidmodel.TimeTop;
            comptexmlinfo.AddMTimesCount = bidmodel.AddMTimesCount;
            comptexmlinfo.ComState = bidmodel.ComState;
            comptexmlinfo.isStarSec = bidmodel.isStarSec;
            comptexmlinfo.GuMaxPrice = bidmodel.GuMaxPrice;
            comptexmlinfo.CompeteXmlName = bidmodel.CompeteXmlName;
            comptexmlinfo.UserType = bidmodel.UserType;
            comptexmlinfo.OrderBy = bidmodel.OrderBy;
            comptexmlinfo.ComPeteCount = bidmodel.ComPeteCount;
            comptexmlinfo.Pruse = bidmodel.Pruse;
            comptexmlinfo.UserName = GetUsername(bidmodel.LastUserID);
            // ShopGuess is the record's GuessXML converted with DataConverter.CLng, so "1" becomes
            // 1.
            comptexmlinfo.ShopGuess = DataConverter.CLng(bidmodel.GuessXML);
            // Directory.config is updated before the record's own XML file is written to the path
            // mapped from CompeteXmlName.
            EditCompeteXML(comptexmlinfo);
            this.SaveXml(comptexmlinfo, Server.MapPath(bidmodel.CompeteXmlName));
        }
    }
    private string GetUsername(int userid)
    {
        // The base profile's HoneyName is preferred, then the account's UserName, and "-" when
        // neither is found.
        M_UserInfo userinfo = buser.GetUserByUserID(userid);
        M_Uinfo usermodel = buser.GetUserBaseByuserid(userid);
        if (usermodel != null && !string.IsNullOrEmpty(usermodel.HoneyName))
        {
            return usermodel.HoneyName;
        }
        else if (userinfo != null)
        {
            return userinfo.UserName;
        }
        return "-";
    }
    /// <summary>
    /// 生成XML
    /// </summary>
    /// <param name="comptexmlinfo"></param>
    /// <param name="filePath"></param>
    private void SaveXml(M_CompeteXml comptexmlinfo, string filePath)
    {
        // Writes one record as a single-row table whose columns are all typed string; WriteXml
        // replaces any file already at filePath.
        DataSet dataset1 = new DataSet("M_CompeteXml");
        DataTable dtt = new DataTable();

        dtt.Columns.Add("ID", typeof(string));
        dtt.Columns.Add("ShopName", typeof(string));
        dtt.Columns.Add("AucType", typeof(string));
        dtt.Columns.Add("PaulPrice", typeof(string));
        dtt.Columns.Add("AucExecType", typeof(string));
        dtt.Columns.Add("DepVal", typeof(string));
        dtt.Columns.Add("AddPrice", typeof(string));
        dtt.Columns.Add("ShopId", typeof(string));
        dtt.Columns.Add("ShopNum", typeof(string));
        dtt.Columns.Add("Timedown", typeof(string));
        dtt.Columns.Add("AutoAction", typeof(string));
        dtt.Columns.Add("SperTime", typeof(string));
        dtt.Columns.Add("Times", typeof(string));
        dtt.Columns.Add("AddMShPrice", typeof(string));
        dtt.Columns.Add("AddMPointVal", typeof(string));
        dtt.Columns.Add("PostPrice", typeof(string));
        dtt.Columns.Add("UserType", typeof(string));
        dtt.Columns.Add("AddTime", typeof(string));
        dtt.Columns.Add("BegionTime", typeof(string));
        dtt.Columns.Add("EndTime", typeof(string));
        dtt.Columns.Add("ComState", typeof(string));
        dtt.Columns.Add("LastUserID", typeof(string));
        dtt.Columns.Add("InitPrice", typeof(string));
        dtt.Columns.Add("AddMTimesCount", typeof(string));
        dtt.Columns.Add("ComPeteCount", typeof(string));
        dtt.Columns.Add("OrderBy", typeof(string));
        dtt.Columns.Add("TimeTop", typeof(string));
        dtt.Columns.Add("isStarSec", typeof(string));
        dtt.Columns.Add("GuMaxPrice", typeof(string));
        dtt.Columns.Add("OrderID", typeof(string));
        dtt.Columns.Add("Pruse", typeof(string));
        dtt.Columns.Add("CompeteXmlName", typeof(string));
        dtt.Columns.Add("GuessXML", typeof(string));
        dtt.Columns.Add("ShopGuess", typeof(string));//允许竞价者
        dtt.Columns.Add("UserName", typeof(string));//最终竞价者名称
        dtt.Columns.Add("ModeID", typeof(string));
        dtt.Columns.Add("NodeID", typeof(string));
        dtt.Columns.Add("NoticeTime", typeof(string));
        dtt.Columns.Add("FirstNodeID", typeof(string));

        dtt.Columns.Add("Sales", typeof(string));
        dtt.Columns.Add("Isbest", typeof(string));
        dtt.Columns.Add("ShiPrice", typeof(string));
        dtt.Columns.Add("LinPrice", typeof(string));
        dtt.Columns.Add("Thumbnails", typeof(string));
        DataRow dtr = dtt.NewRow();

        // Each column takes the M_CompeteXml property of the same name, stored as text, and the
        // column order sets the order of child elements in the written row.
        dtr["ID"] = comptexmlinfo.ID.ToString();
        dtr["ShopName"] = comptexmlinfo.ShopName;
        dtr["AucType"] = comptexmlinfo.AucType.ToString();
        dtr["PaulPrice"] = comptexmlinfo.PaulPrice.ToString();
        dtr["AucExecType"] = comptexmlinfo.AucExecType.ToString();
        dtr["DepVal"] = comptexmlinfo.DepVal.ToString();
        dtr["AddPrice"] = comptexmlinfo.AddPrice.ToString();
        dtr["ShopId"] = comptexmlinfo.ShopId.ToString();
        dtr["ShopNum"] = comptexmlinfo.ShopNum.ToString();
        dtr["Timedown"] = comptexmlinfo.Timedown.ToString();
        dtr["AutoAction"] = comptexmlinfo.AutoAction.ToString();
        dtr["SperTime"] = comptexmlinfo.SperTime.ToString();
        dtr["Times"] = comptexmlinfo.Times;
        dtr["AddMShPrice"] = comptexmlinfo.AddMShPrice;
        dtr["AddMPointVal"] = comptexmlinfo.AddMPointVal;
        dtr["PostPrice"] = comptexmlinfo.PostPrice;
        dtr["UserType"] = comptexmlinfo.UserType;
        dtr["AddTime"] = comptexmlinfo.AddTime;
        dtr["BegionTime"] = comptexmlinfo.BegionTime;
        dtr["EndTime"] = comptexmlinfo.EndTime;
        dtr["ComState"] = comptexmlinfo.ComState;
        dtr["LastUserID"] = comptexmlinfo.LastUserID;
        dtr["InitPrice"] = comptexmlinfo.InitPrice;
        dtr["AddMTimesCount"] = comptexmlinfo.AddMTimesCount;
        dtr["ComPeteCount"] = comptexmlinfo.ComPeteCount;
        dtr["OrderBy"] = comptexmlinfo.OrderBy;
        dtr["TimeTop"] = comptexmlinfo.TimeTop;
        dtr["isStarSec"] = comptexmlinfo.isStarSec;
        dtr["GuMaxPrice"] = comptexmlinfo.GuMaxPrice;
        dtr["OrderID"] = comptexmlinfo.OrderID;
        dtr["Pruse"] = comptexmlinfo.Pruse;
        dtr["CompeteXmlName"] = comptexmlinfo.CompeteXmlName;
        dtr["GuessXML"] = comptexmlinfo.GuessXML;
        dtr["ShopGuess"] = comptexmlinfo.ShopGuess;
        dtr["UserName"] = comptexmlinfo.UserName;

        dtr["ModeID"] = comptexmlinfo.ModeID;
        dtr["NodeID"] = comptexmlinfo.NodeID;
        dtr["NoticeTime"] = comptexmlinfo.NoticeTime;
        dtr["FirstNodeID"] = comptexmlinfo.FirstNodeID;

        dtr["Sales"] = comptexmlinfo.Sales;
        dtr["Isbest"] = comptexmlinfo.Isbest;
        dtr["ShiPrice"] = comptexmlinfo.ShiPrice;
        dtr["LinPrice"] = comptexmlinfo.LinPrice;
        dtr["Thumbnails"] = comptexmlinfo.Thumbnails;

        dtt.Rows.Add(dtr);

        // The table has no name, so the DataSet gives it a default name when it is added, and that
        // name becomes the row element in the file.
        dataset1.Tables.Add(dtt);
        dataset1.WriteXml(filePath);
    }

    /// <summary>
    /// 竞拍管理员
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public string GetAdminName(string name)
    {
        // The text is converted with DataConverter.CLng and looked up as a user id; an empty
        // string is returned when no user with a positive UserID is found.
        int id = DataConverter.CLng(name);
        M_UserInfo model = buser.GetUserByUserID(id);
        if (model != null && model.UserID > 0)
        {
            return model.UserName;
        }
        return "";
    }
}
