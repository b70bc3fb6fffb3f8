/*
 * Lists the records returned by B_Auction.GetAuctionById for the cid query value in a paged
 * repeater, and lets an admin delete them one at a time or by checkbox selection. Every request
 * checks login and the ProductManage permission and reads NodeID. The list is bound on the first
 * request and again after paging changes or a bulk delete. Paging state travels in the query
 * string and in the posted DropDownList1 and txtPage values. The pager links carry NodeID, cid and
 * the page size so the next request rebuilds the same view. Deleting a record also removes its XML
 * file and its rows in Action/ActionXml/Directory.config.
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
using EvreTix.Model;
using EvreTix.Components;
public partial class manage_Shop_BidManage_ShowBuyer : CustomerPageAction
{
    B_Compete bcompete = new B_Compete();
    B_User buser = new B_User();
    B_Product bll = new B_Product();
    /// <summary>
    /// tempnodeid and NodeID both hold the NodeID query value set in BindDataSource; NodeID is also
    /// written into the pager links.
    /// </summary>
    protected int tempnodeid;
    public int  NodeID;
    B_Model bmode = new B_Model();
    B_Auction Auction = new B_Auction();
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        function.AccessRulo();
        // Runs on every request, postbacks included, so the permission checks happen before any
        // event handler. Binding is left to the first request and to the handlers that change the
        // view.
        BindDataSource();    
        if (!IsPostBack)
        {
            Bind();
        }
    }
        #region 数据源
        private void BindDataSource()
        {
            badmin.CheckMulitLogin();
            // Without the ProductManage permission, an error message is written through
            // function.WriteErrMsg.
            if (!badmin.ChkPermissions("ProductManage"))
            {
                function.WriteErrMsg("没有权限进行此项操作");
            }
            tempnodeid = DataConverter.CLng(Request.QueryString["NodeID"]);
            NodeID = DataConverter.CLng(Request.QueryString["NodeID"]);
            ViewState["NodeID"] = NodeID.ToString();
        }
        #endregion
        #region 显示商品名
        /// <summary>
        /// Returns the product name for a product ID string, or an empty string when GetproductByid
        /// finds nothing.
        /// </summary>
        public string GetName(string sid)
        {
            M_Product info = bll.GetproductByid(DataConverter.CLng(sid));
            if (info != null)
            {
                return info.Proname;
            }
            else
            {
                return "";
            }
        }
        #endregion

        #region 绑定
        private void Bind()
        {
            int Currentpage = 0;
            // A posted DropDownList1 page takes precedence over the query value.
            // Request.QueryString keys match regardless of case, so the "Currentpage" key in the
            // pager links is read here.
            if (Request.Form["DropDownList1"] != null)
            {
                Currentpage = DataConverter.CLng(Request.Form["DropDownList1"]);
            }
            else
            {
                Currentpage = DataConverter.CLng(Request.QueryString["CurrentPage"]);
            }
            
            // Zero or negative pages become 1, so the first-page link, which passes Currentpage=0,
            // lands here.
            if (Currentpage <= 0)
            {
                Currentpage = 1;
            }//判断当前页是否小于最小页数
            

            #region 查询
            int cid = DataConverter.CLng(Request.QueryString["cid"]);
            DataTable dt = Auction.GetAuctionById(cid);
            #endregion

            if (dt != null && dt.Rows.Count > 0)
            {
                cont.Visible = true;
                nocontent.Visible = false;
                PagedDataSource pds = new PagedDataSource();
                pds.DataSource = dt.DefaultView;
                pds.AllowPaging = true;
                // The page size comes from the query (the pager links) and is then overridden by a
                // posted txtPage when that value is positive. If neither is positive,
                // PagedDataSource keeps its default size of 10.
                if (DataConverter.CLng(Request.QueryString["txtPage"]) > 0)
                {
                    pds.PageSize = DataConverter.CLng(Request.QueryString["txtPage"]);
                }
                if (DataConverter.CLng(Request.Form["txtPage"]) > 0)
                {
                    pds.PageSize = DataConverter.CLng(Request.Form["txtPage"]);
                }
                pds.CurrentPageIndex = Currentpage - 1;
                // When one page holds all rows, force page 1; for example, 8 rows at page size 10
                // always show page 1 whatever page was requested.
                if (dt != null && pds.PageSize >= dt.Rows.Count)
                {
                    pds.CurrentPageIndex = 0;
                    Currentpage = 1;
                }
                repter.DataSource = pds;
                repter.DataBind();

                #region 分页

                this.Allnum.Text = dt.Rows.Count.ToString();
                int pagecount = pds.PageCount;
                // Example: 25 rows at size 10 give 3 pages. On page 3, nextpage is clamped to 3
                // and Downpage is disabled. On page 1, prevpage is 0 and Nextpage is disabled.
                int prevpage = Currentpage - 1;
                int nextpage = Currentpage + 1;
                int endpage = pagecount;
                if (pagecount <= Currentpage)
                {
                    nextpage = pagecount;
                    Downpage.Enabled = false;
                }
                else
                {
                    Downpage.Enabled = true;
                }
                if (prevpage <= 0)
                {
                    prevpage = 0;
                    Nextpage.Enabled = false;
                }
                else
                {
                    Nextpage.Enabled = true;
                }

                Toppage.Text = "<a href=?Currentpage=0&txtPage=" + pds.PageSize + "&NodeID=" + NodeID + "&cid=" + cid + ">首页</a>";
                // Nextpage carries the previous-page link and Downpage the next-page link; both
                // fall back to plain text when disabled.
                if (Nextpage.Enabled == true)
                {
                    Nextpage.Text = "<a href=?Currentpage=" + prevpage + "&NodeID=" + NodeID + "&cid=" + cid + "&txtPage=" + pds.PageSize + ">上一页</a>";
                }
                else
                {
                    Nextpage.Text = "上一页";
                }
                if (Downpage.Enabled == true)
                {
                    Downpage.Text = "<a href=?Currentpage=" + nextpage + "&txtPage=" + pds.PageSize + "&NodeID=" + NodeID + "&cid=" + cid + ">下一页</a>";
                }
                else
                {
                    Downpage.Text = "下一页";
                }
                Endpage.Text = "<a href=?Currentpage=" + endpage + "&txtPage=" + pds.PageSize + "&NodeID=" + NodeID + "&cid=" + cid + "   >尾页</a>";
                Nowpage.Text = Currentpage.ToString();
                this.PageSize.Text = pagecount.ToString();
                this.txtPage.Text = pds.PageSize.ToString();
                // The drop-down is rebuilt with pages 1 to pagecount and the item for the current
                // page is selected, so the next postback reads a valid page from it.
                DropDownList1.Items.Clear();
                for (int i = 1; i <= pagecount; i++)
                {
                    this.DropDownList1.Items.Add(i.ToString());
                }
                for (int n = 0; n < this.DropDownList1.Items.Count; n++)
                {
                    if (this.DropDownList1.Items[n].Value == Nowpage.Text)
                    {
                        this.DropDownList1.SelectedValue = Nowpage.Text;
                        break;
                    }
                }
                #endregion
            }
            else
            {
                // With no rows, cont is hidden and nocontent is shown; the pager controls are left
                // as they were.
                cont.Visible = false;
                nocontent.Visible = true;
            }
        }
        #endregion
        #region 删除
        protected void repter_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            if (e.CommandName == "del")
            {
                #region 删除
                // The command argument is the record ID. The record must exist with a positive ID
                // before DeleteByGroupID is called, and file cleanup follows only when that call
                // returns true.
                int sid = DataConverter.CLng(e.CommandArgument);
                M_Compete mtable = bcompete.GetSelect(sid);
                if (mtable != null && mtable.ID > 0)
                {
                    bool r = bcompete.DeleteByGroupID(sid);
                    if (r)
                    {
                        // Directory.config is cleaned only when the record's XML file exists. Rows
                        // whose ID equals the record ID are removed, and the DataSet is written
                        // back to the same path.
                        if (FileSystemObject.IsExist(Server.MapPath(mtable.CompeteXmlName), FsoMethod.File))
                        {
                            FileSystemObject.Delete(Server.MapPath(mtable.CompeteXmlName), FsoMethod.File);
                            string filepath = SiteConfig.SiteMapath() + "Action/ActionXml/Directory.config";
                            DataSet ds = FileSystemObject.ReadXML(filepath, "DocumentElement");
                            DataTable Dt = new DataTable();
                            // Dt stays an empty table when the file yields no tables, so the ID
                            // column test below fails and nothing is written.
                            if (ds != null && ds.Tables.Count > 0) { Dt = ds.Tables[0]; }

                            #region 如果有查询结果
                            if (Dt.Columns.Contains("ID"))
                            {
                                DataRow[] pr = Dt.Select("ID='" + mtable.ID + "'");
                                if (pr != null)
                                {
                                    for (int i = 0; i < pr.Length; i++)
                                    {
                                        pr[i].Delete();
                                    }
                                    ds.WriteXml(filepath);
                                }
                            }
                            #endregion
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 获得管理员名称
        /// <summary>
        /// Looks the ID up through B_User and returns its UserName, or an empty string when no user
        /// with a positive ID is found.
        /// </summary>
        public string GetAdminName(string name)
        {
            int sid = DataConverter.CLng(name);
            M_UserInfo info = buser.GetUserByUserID(sid);
            if (info != null && info.UserID > 0)
            {
                return info.UserName;
            }
            else
            {
                return "";
            }
        }
        #endregion
        #region 弹出窗口提示是否删除
        protected void repter_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Only data rows carry the del link, so header and footer items are skipped. Declining
            // the confirm prompt cancels the delete postback.
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                LinkButton lnkDelete = e.Item.FindControl("del") as LinkButton;
                lnkDelete.Enabled = true;
                lnkDelete.OnClientClick = "return confirm('确定删除？')";
            }




        }
        #endregion

        #region 分页事件

        protected void txtPage_TextChanged(object sender, EventArgs e)
        {
            // Rebinds so the posted txtPage value becomes the page size; Bind reads that size from
            // Request.Form.
            this.ViewState["page"] = "1";
            Bind();
        }

        //下拉框选择改变时改变当前页数
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bind();
        }
        #endregion

        #region    复选框事件+删除按钮

        protected void CheckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the header checkbox state onto every row's chkSel box.
            for (int i = 0; i < this.repter.Items.Count; i++)
            {

                CheckBox chk = (CheckBox)repter.Items[i].FindControl("chkSel");
                if (this.CheckSelectAll.Checked == true)
                {
                    chk.Checked = true;
                }
                else
                {
                    chk.Checked = false;
                }
            }
        }

        //点击删除按钮执行操作
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            int id = 0;
            for (int i = 0; i <= repter.Items.Count - 1; i++)
            {
                CheckBox ck = (CheckBox)repter.Items[i].FindControl("chkSel");
                if (ck.Checked == true)
                {
                    // Each checked row's record ID comes from its hfId hidden field.
                    id = DataConverter.CLng(((HiddenField)repter.Items[i].FindControl("hfId")).Value);

                    M_Compete mtable = bcompete.GetSelect(id);
                    // Records with ComState 2 are skipped and left in place. Every other checked
                    // record is deleted, with an alert written for each failed delete. Its XML
                    // file and Directory.config rows are then removed if the file exists.
                    if (mtable.ComState != 2)
                    {
                        bool r = bcompete.DeleteByGroupID(id);
                        if (r == false)
                        {
                            Response.Write("<script>alert('删除失败，请重新选择！')</script>");
                        }
                        if (FileSystemObject.IsExist(Server.MapPath(mtable.CompeteXmlName), FsoMethod.File))
                        {
                            FileSystemObject.Delete(Server.MapPath(mtable.CompeteXmlName), FsoMethod.File);
                            string filepath = SiteConfig.SiteMapath() + "Action/ActionXml/Directory.config";
                            DataSet ds = FileSystemObject.ReadXML(filepath, "DocumentElement");
                            DataTable Dt = new DataTable();
                            if (ds != null && ds.Tables.Count > 0) { Dt = ds.Tables[0]; }

                            #region 如果有查询结果
                            if (Dt.Columns.Contains("ID"))
                            {
                                DataRow[] pr = Dt.Select("ID='" + mtable.ID + "'");
                                if (pr != null)
                                {
                                    for (int t = 0; t < pr.Length; t++)
                                    {
                                        pr[t].Delete();
                                    }
                                    ds.WriteXml(filepath);
                                }
                            }
                            #endregion
                        }
                    }

                }
            }
            // Rebinds once, after all checked rows are processed, so the list reflects every
            // deletion.
            Bind();
        }
        #endregion
}
