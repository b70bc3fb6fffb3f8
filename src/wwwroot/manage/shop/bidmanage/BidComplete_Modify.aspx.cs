/*
 * Serves an admin page that creates, edits or copies an auction record and mirrors it into an XML
 * file. Page_Load fills the form from the record named by the cid query value, and the Type value
 * picks between edit and copy. On submit, EBtnSubmit_Click copies the form values into an
 * M_Compete and inserts or updates it through B_Compete. For states 1 and 3 it then calls
 * GetCompeteXml, which reloads the stored record, adds product and user data, and passes it to
 * SaveXml to write a one-row XML file. State 2 deletes that file instead.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Collections;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;

public class manage_Shop_BidComplete_Modify : CustomerPageAction
{
    protected HtmlHead Head1;
    protected Label txttitle;
    protected Label Label1;
    protected DropDownList productid;
    protected Label proname;
    /// <summary>
    /// Holds the id of the record loaded on first view. EBtnSubmit_Click reads it back, and an
    /// empty value means a new record is being added.
    /// </summary>
    protected HiddenField cids;
    protected HiddenField NodeID;
    protected HiddenField ModeID;
    /// <summary>
    /// Carries the Type query value across postbacks. On submit, a value of 1 inserts a copy with a
    /// fresh XML file instead of updating the loaded record.
    /// </summary>
    protected HiddenField hfType;
    /// <summary>
    /// Stored XML path of the loaded record. It is cleared for new records and copies so that
    /// submit generates a new file name.
    /// </summary>
    protected HiddenField hffilename;
    protected TextBox txtStime;
    protected TextBox txtEtime;
    protected HiddenField stock;
    protected HtmlSelect autoCom;
    protected HtmlInputText txtBidNum;
    protected HtmlGenericControl tiptime;
    protected TextBox txtSpTime;
    protected RegularExpressionValidator RegularExpressionValidator3;
    protected DropDownList ddlAucType;
    protected TextBox txtPostPrice;
    protected RegularExpressionValidator RegularExpressionValidator5;
    protected TextBox txtTimeTop;
    protected RegularExpressionValidator RegularExpressionValidator2;
    protected TextBox txtPru;
    protected RegularExpressionValidator RegularExpressionValidator4;
    protected TextBox txtOrderBy;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtDepVal;
    protected RegularExpressionValidator RegularExpressionValidator9;
    protected TextBox txtAddPrice;
    protected RegularExpressionValidator RegularExpressionValidator6;
    protected TextBox txtTimedown;
    protected RegularExpressionValidator RegularExpressionValidator19;
    protected RadioButtonList rdo;
    protected HtmlSelect ddlAucExecType;
    protected TextBox txtAmaNum;
    protected RegularExpressionValidator RegularExpressionValidator15;
    protected TextBox TextBox13;
    protected RegularExpressionValidator RegularExpressionValidator20;
    protected TextBox txtAddMShPrice;
    protected RegularExpressionValidator RegularExpressionValidator7;
    protected TextBox TextBox12;
    protected RegularExpressionValidator RegularExpressionValidator17;
    protected TextBox txtNoticeTime;
    protected RegularExpressionValidator RegularExpressionValidator18;
    protected DropDownList usertype;
    protected TextBox txtgumaxprice;
    protected RadioButtonList rbstate;
    protected TextBox TextBox11;
    protected RegularExpressionValidator RegularExpressionValidator8;
    protected RadioButtonList RadioButtonList1;
    protected Button EBtnSubmit;
    protected HtmlForm form1;

    /// <summary>
    /// Business objects used by all handlers of this page instance, which ASP.NET creates anew for
    /// each request.
    /// </summary>
    B_Product pll = new B_Product();
    B_Admin badmin = new B_Admin();
    B_Compete bcompete = new B_Compete();
    B_User bu = new B_User();
    B_Group bgroup = new B_Group();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, before any form data is bound.
        badmin.CheckIsLogin();
        if (Page.IsPostBack == false)
        {
            // The lists are filled before the record is read so that the SelectedValue assignments
            // below find matching items. A ListControl throws when it is told to select a value it
            // does not contain.
            BindUserGroup();
            GetProduct();
            // When GetSelect yields null, or a record whose ID is not positive, the else branch
            // below puts the page into add mode.
            int id = DataConverter.CLng(Request.QueryString["cid"]);
            // The ModelID query value is kept in ModeID but is stored only by the insert paths of
            // the submit handler.
            ModeID.Value = Request.QueryString["ModelID"];
            hfType.Value = Request.QueryString["Type"];           //判断复制
            M_Compete cinfo = bcompete.GetSelect(id);
            if (cinfo != null && cinfo.ID > 0)
            {
                M_Product Pp = pll.GetproductByid(cinfo.ShopId);
                // Once a product is chosen it is fixed: its name is shown as a label in place of
                // the dropdown. The dropdown value is still set, so a copy insert reuses the same
                // ShopId.
                if (Pp != null && Pp.ID > 0)
                {
                    productid.Visible = false;
                    proname.Visible = true;
                    proname.Text = Pp.Proname;
                    productid.SelectedValue = Pp.ID.ToString();
                    stock.Value = Pp.Stock.ToString();
                }
                cids.Value = cinfo.ID.ToString();
                TextBox12.Text = cinfo.AddMPointVal.ToString();
                txtAddMShPrice.Text = cinfo.AddMShPrice.ToString();
                txtAddPrice.Text = cinfo.AddPrice.ToString();
                ddlAucExecType.Value = cinfo.AucExecType.ToString();
                ddlAucType.SelectedValue = cinfo.AucType.ToString();
                txtNoticeTime.Text = cinfo.NoticeTime.ToString();
                txtPostPrice.Text = cinfo.PostPrice.ToString();
                txtBidNum.Value = cinfo.ShopNum.ToString();
                // With more than one round, the time label switches to the wording for the
                // interval before the next round starts.
                if (cinfo.ShopNum > 1)
                {
                    tiptime.InnerHtml = "下一期进入竞拍间隔时间：";
                }
                txtSpTime.Text = cinfo.SperTime.ToString();
                txtTimedown.Text = cinfo.Timedown.ToString();
                txtAmaNum.Text = cinfo.Times.ToString();

                txtDepVal.Text = cinfo.DepVal.ToString();
                usertype.SelectedValue = cinfo.UserType;
                TextBox13.Text = cinfo.AddMTimesCount.ToString();
                txtStime.Text = cinfo.BegionTime.ToString();
                txtEtime.Text = cinfo.EndTime.ToString();
                TextBox11.Text = cinfo.InitPrice.ToString();
                autoCom.Value = cinfo.AutoAction.ToString();
                txtTimeTop.Text = cinfo.TimeTop.ToString();
                rdo.SelectedValue = cinfo.isStarSec.ToString();
                hffilename.Value = cinfo.CompeteXmlName;
                txtgumaxprice.Text = cinfo.GuMaxPrice.ToString();
                txtPru.Text = cinfo.Pruse.ToString();
                RadioButtonList1.SelectedValue = cinfo.GuessXML;
                // The initial price is read-only while editing; the copy branch below resets it to
                // 0 and makes it editable again.
                TextBox11.Enabled = false;
                // A Type of 0 edits the record and restores its stored state. Any other value
                // shows the copy titles and clears the file name so that submit creates a new XML
                // file; the stored state is not loaded in that case.
                if (DataConverter.CLng(hfType.Value) == 0)
                {
                    txttitle.Text = "修改竞拍商品";
                    Label1.Text = "修改竞拍商品";
                    rbstate.SelectedValue = cinfo.ComState.ToString();
                }
                else
                {
                    hffilename.Value = "";
                    txttitle.Text = "添加为新拍品";
                    Label1.Text = "添加为新拍品";
                    TextBox11.Text = "0";
                    TextBox11.Enabled = true;
                }
            }
            else
            {
                // No record was found, so the page is in add mode: the product dropdown is shown
                // and the initial price is editable.
                txttitle.Text = "添加竞拍商品";
                Label1.Text = "添加竞拍商品";
                hffilename.Value = "";
                productid.Visible = true;
                proname.Visible = false;
                TextBox11.Enabled = true;
            }
        }
    }

    /* 绑定节点商品*/
    private void GetProduct()
    {
        // Loads the products of the NodeID query value into the dropdown. It also keeps that node
        // id in a hidden field, which the insert paths later store as the record's NodeID.
        int NodeId = DataConverter.CLng(Request.QueryString["NodeID"]);
        NodeID.Value = NodeId.ToString();
        DataTable dt = pll.GetProductAll(NodeId);
        DataView dv = dt.DefaultView;
        // Projects only ID and Proname, so dr[0] and dr[1] below are the id and the name.
        DataTable dt1 = dv.ToTable(false, "ID", "Proname");

        // Hashtable.Add throws if the same id occurs twice. The dropdown follows the hashtable's
        // enumeration order, not the row order of the query.
        Hashtable ss = new Hashtable();
        foreach (DataRow dr in dt1.Rows)
        {
            ss.Add(dr[0].ToString(), dr[1].ToString());
        }
        productid.DataSource = ss;
        // Hashtable items bind as DictionaryEntry objects, so each key (the product id) becomes an
        // option value and each value becomes its text.
        productid.DataValueField = "key";
        productid.DataTextField = "value";
        productid.DataBind();
    }

    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // When cids is empty, id is whatever CLng returns; it is used only on the update path.
        int id = DataConverter.CLng(cids.Value);
        string FilePath = SiteConfig.SiteMapath() + "UploadFiles/xml/";
        // Creates the XML directory when it is missing, before any file below is written into it.
        FileSystemObject.IsExistCategoryDirAndCreate(FilePath, HttpContext.Current);   //判断竞拍xml文件目录是否存在
        M_Compete cinfo = new M_Compete();
        // An existing record is loaded and then overwritten field by field, so properties the form
        // does not set keep their stored values.
        if (cids.Value != "")
        {
            cinfo = bcompete.GetSelect(id);
        }
        String filenames = "";
        // Edits keep the stored file name, rebased under /UploadFiles/xml/ by taking only its last
        // segment: "/UploadFiles/xml/a1.xml" stays "/UploadFiles/xml/a1.xml". New records and
        // copies (Type 1) get a fresh name from function.GetFileName() plus ".xml".
        if (!string.IsNullOrEmpty(hffilename.Value) && DataConverter.CLng(hfType.Value) != 1)
        {
            filenames = "/UploadFiles/xml/" + Path.GetFileName(hffilename.Value);
        }
        else
        {
            filenames = "/UploadFiles/xml/" + function.GetFileName() + ".xml";
        }
        cinfo.AddMPointVal = DataConverter.CLng(TextBox12.Text);
        cinfo.AddMShPrice = DataConverter.CDouble(txtAddMShPrice.Text);
        cinfo.AddPrice = DataConverter.CDouble(txtAddPrice.Text);
        // AddTime is reset to the current time on every save, edits included.
        cinfo.AddTime = DateTime.Now;
        cinfo.AucExecType = DataConverter.CLng(ddlAucExecType.Value);
        cinfo.AucType = DataConverter.CLng(ddlAucType.SelectedValue);
        cinfo.AutoAction = DataConverter.CLng(autoCom.Value);
        cinfo.BegionTime = DataConverter.CDate(txtStime.Text);
        cinfo.DepVal = DataConverter.CLng(txtDepVal.Text);
        cinfo.EndTime = DataConverter.CDate(txtEtime.Text);
        cinfo.NoticeTime = DataConverter.CDouble(txtNoticeTime.Text);
        cinfo.PostPrice = DataConverter.CDouble(txtPostPrice.Text);
        cinfo.ShopNum = DataConverter.CLng(txtBidNum.Value);
        cinfo.SperTime = DataConverter.CDouble(txtSpTime.Text);
        cinfo.Timedown = DataConverter.CDouble(txtTimedown.Text);
        cinfo.Times = DataConverter.CLng(txtAmaNum.Text);
        cinfo.TimeTop = DataConverter.CFloat(txtTimeTop.Text);
        cinfo.AddMTimesCount = DataConverter.CLng(TextBox13.Text);
        cinfo.ComState = DataConverter.CLng(rbstate.SelectedValue);
        cinfo.isStarSec = DataConverter.CLng(rdo.SelectedValue);
        cinfo.GuMaxPrice = DataConverter.CDouble(txtgumaxprice.Text);
        cinfo.CompeteXmlName = filenames;
        cinfo.UserType = usertype.SelectedValue;
        cinfo.Pruse = DataConverter.CDouble(txtPru.Text);
        cinfo.GuessXML = RadioButtonList1.SelectedValue;

        // For states 1 and 3, an empty XML skeleton is created when the file is missing. The file
        // therefore exists even when the regeneration after saving does not run.
        if (cinfo.ComState == 1 || cinfo.ComState == 3)
        {
            if (!FileSystemObject.IsExist(Server.MapPath(filenames), FsoMethod.File))
            {
                FileStream fstream = new FileStream(Server.MapPath(filenames), FileMode.Create);
                byte[] bt = new UTF8Encoding().GetBytes("<?xml version='1.0' ?><M_CompeteXml></M_CompeteXml>");
                fstream.Write(bt, 0, bt.Length);
                fstream.Flush();
                fstream.Close();
            }
        }

        // A positive ID means an existing record was loaded and is either copied or updated.
        // Otherwise a new record is inserted.
        if (cinfo.ID > 0)
        {
            // Only a Type of exactly 1 inserts a copy; any other value updates the loaded record.
            if (DataConverter.CLng(hfType.Value) == 1)
            {
                // A copy takes its model, node, initial price and product from the form rather
                // than from the loaded record, and it starts with no last bidder.
                cinfo.ModeID = DataConverter.CLng(ModeID.Value);
                cinfo.NodeID = DataConverter.CLng(NodeID.Value);
                cinfo.InitPrice = DataConverter.CDouble(TextBox11.Text);
                cinfo.ShopId = DataConverter.CLng(productid.SelectedValue);
                cinfo.LastUserID = 0;
                // GetInsert returns the new record's id. Any positive value counts as success and
                // identifies the record that GetCompeteXml reloads.
                int flag = bcompete.GetInsert(cinfo);
                if (flag > 0)
                {
                    if (cinfo.ComState == 1 || cinfo.ComState == 3)
                    {
                        cinfo.ID = flag;
                        cinfo.LastUserID = 0;
                        M_Product Pp = pll.GetproductByid(cinfo.ShopId);
                        // Regenerates the XML from the stored record, adding the product's
                        // FirstNodeID.
                        GetCompeteXml(flag, Pp.FirstNodeID);

                        ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('添加成功!');location.href='BidComplete_Manage.aspx';</script>");
                    }
                    else
                    {
                        // Response.Write emits the script ahead of the page markup, because the
                        // page has not rendered yet. On both paths the browser shows an alert and
                        // then navigates to BidComplete_Manage.aspx.
                        Response.Write("<script>alert('添加成功!');location.href='BidComplete_Manage.aspx';</script>");
                    }
                }
                else
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('添加失败,请重新修改');</script>");
                }

            }
            else
            {
                // An update keeps the stored ModeID, NodeID, InitPrice and ShopId, because only
                // the insert paths assign them.
                bool flag = bcompete.GetUpdate(cinfo);
                if (flag)
                {
                    if (cinfo.ComState == 1 || cinfo.ComState == 3)
                    {
                        // GetCompeteXml reloads the record by this id, so the XML reflects what
                        // GetUpdate stored rather than the in-memory object.
                        cinfo.ID = id;
                        M_Product Pp = pll.GetproductByid(cinfo.ShopId);
                        GetCompeteXml(id, Pp.FirstNodeID);

                        ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('修改成功!');location.href='BidComplete_Manage.aspx';</script>");
                    }
                    else
                    {
                        Response.Write("<script>alert('修改成功!');location.href='BidComplete_Manage.aspx';</script>");
                    }
                }
                else
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('修改失败,请重新修改');</script>");
                }
            }

        }
        else
        {
            // New record: the same fields as in the copy branch are set, with ShopId taken from
            // the product dropdown.
            cinfo.LastUserID = 0;
            cinfo.ModeID = DataConverter.CLng(ModeID.Value);
            cinfo.NodeID = DataConverter.CLng(NodeID.Value);
            cinfo.InitPrice = DataConverter.CDouble(TextBox11.Text);
            cinfo.ShopId = DataConverter.CLng(productid.SelectedValue);
            int flag = bcompete.GetInsert(cinfo);
            if (flag > 0)
            {
                if (cinfo.ComState == 1 || cinfo.ComState == 3)
                {
                    cinfo.ID = flag;
                    cinfo.LastUserID = 0;
                    M_Product Pp = pll.GetproductByid(cinfo.ShopId);
                    GetCompeteXml(flag, Pp.FirstNodeID);

                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('添加成功!');location.href='BidComplete_Manage.aspx';</script>");
                }
                else
                {
                    Response.Write("<script>alert('添加成功!');location.href='BidComplete_Manage.aspx';</script>");
                }
            }
            else
            {
                ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script>alert('添加失败,请重新修改');</script>");
            }
        }

        // State 2 removes the XML file. This check runs after either branch, whether or not the
        // save succeeded.
        if (cinfo.ComState == 2 && FileSystemObject.IsExist(Server.MapPath(filenames), FsoMethod.File))
        {
            FileSystemObject.Delete(Server.MapPath(filenames), FsoMethod.File);
        }
    }

    /* 根据userid 获取username**/
    private string GetUsername(int userid)
    {
        // Prefers the HoneyName from the base profile. It falls back to the account's UserName
        // when that account has a positive UserID, and returns "-" otherwise. Both lookups run
        // before either result is checked.
        M_UserInfo mu = bu.GetUserByUserID(userid);

        M_Uinfo mue = bu.GetUserBaseByuserid(userid);
        if (mue != null && !string.IsNullOrEmpty(mue.HoneyName))
        {
            return mue.HoneyName;
        }
        else
        {
            if (mue == null || string.IsNullOrEmpty(mue.HoneyName))
            {
                if (mu != null && mu.UserID > 0)
                {
                    return mu.UserName;
                }
                else
                {
                    return "-";
                }

            }
            else
            {
                return "-";
            }
        }
    }

    protected void productid_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Refreshes the stock and pre-fills the price-cap field from the newly chosen product's
        // ShiPrice. If the selection matches no product, both fields stay unchanged.
        M_Product pinfo = pll.GetproductByid(DataConverter.CLng(productid.SelectedValue));
        if (pinfo != null && pinfo.ID > 0)
        {
            stock.Value = pinfo.Stock.ToString();
            txtgumaxprice.Text = pinfo.ShiPrice.ToString();
        }
    }

    /* 绑定用户组*/
    private void BindUserGroup()
    {
        // Option order: value 0 for all member groups comes first, then one option per group with
        // its groupid as the value, then value -1 for newcomers last. Items are appended without
        // clearing, and Page_Load calls this only on the first view.
        DataTable dt = bgroup.GetGroupList();
        usertype.Items.Add(new ListItem("所有会员组", "0"));
        if (dt != null && dt.Rows.Count > 0)
        {
            ListItem item;
            foreach (DataRow dr in dt.Rows)
            {
                item = new ListItem();
                item.Text = dr["groupname"].ToString();
                item.Value = dr["groupid"].ToString();
                usertype.Items.Add(item);
            }
        }
        usertype.Items.Add(new ListItem("新人", "-1"));
        if (dt != null)
            dt.Dispose();
    }

    private void GetCompeteXml(int cid, int FirstNodeID)
    {
        // Reloads the record by id so the XML carries stored values the form never sets, such as
        // OrderID and ComPeteCount. It then merges in product fields and the last bidder's display
        // name.
        M_Compete cinfo = bcompete.GetSelect(cid);
        if (cinfo != null && cinfo.ID > 0)
        {
            M_CompeteXml xmlinfo = new M_CompeteXml();
            M_Product Pp = pll.GetproductByid(cinfo.ShopId);
            // Without a product, the product fields keep their defaults while the auction fields
            // are still written.
            if (Pp != null && Pp.ID > 0)
            {
                xmlinfo.ShopId = Pp.ID;
                xmlinfo.ShopName = Pp.Proname;
                // PaulPrice and LinPrice both take the product's LinPrice.
                xmlinfo.PaulPrice = Pp.LinPrice;
                xmlinfo.ShiPrice = Pp.ShiPrice;
                xmlinfo.Isbest = Pp.Isbest;
                xmlinfo.Sales = Pp.Sales;
                xmlinfo.LinPrice = Pp.LinPrice;
                xmlinfo.Thumbnails = Pp.Thumbnails;
                // The product's GuessXML is copied only when the record's guess option is "1" and
                // the product's GuessType is 3.
                if (cinfo.GuessXML == "1" && Pp.GuessType == 3)
                {
                    xmlinfo.GuessXML = Pp.GuessXML;
                }
            }
            xmlinfo.InitPrice = cinfo.InitPrice;
            xmlinfo.ID = cinfo.ID;
            xmlinfo.LastUserID = cinfo.LastUserID;
            xmlinfo.OrderID = cinfo.OrderID;
            xmlinfo.AddMPointVal = cinfo.AddMPointVal;
            xmlinfo.AddMShPrice = cinfo.AddMShPrice;
            xmlinfo.AddPrice = cinfo.AddPrice;
            xmlinfo.AddTime = cinfo.AddTime.ToString();
            xmlinfo.AucExecType = cinfo.AucExecType;
            xmlinfo.AucType = cinfo.AucType;
            xmlinfo.ModeID = cinfo.ModeID;
            xmlinfo.NodeID = cinfo.NodeID;
            xmlinfo.NoticeTime = cinfo.NoticeTime;
            xmlinfo.FirstNodeID = FirstNodeID;
            xmlinfo.AutoAction = cinfo.AutoAction;
            xmlinfo.BegionTime = cinfo.BegionTime.ToString();
            xmlinfo.DepVal = cinfo.DepVal;
            xmlinfo.EndTime = cinfo.EndTime.ToString();
            xmlinfo.PostPrice = cinfo.PostPrice;
            xmlinfo.ShopNum = cinfo.ShopNum;
            xmlinfo.SperTime = cinfo.SperTime;
            xmlinfo.Timedown = cinfo.Timedown;
            xmlinfo.Times = cinfo.Times;
            xmlinfo.TimeTop = cinfo.TimeTop;
            xmlinfo.AddMTimesCount = cinfo.AddMTimesCount;
            xmlinfo.ComState = cinfo.ComState;
            xmlinfo.isStarSec = cinfo.isStarSec;
            xmlinfo.GuMaxPrice = cinfo.GuMaxPrice;
            xmlinfo.CompeteXmlName = cinfo.CompeteXmlName;
            xmlinfo.UserType = cinfo.UserType;
            xmlinfo.OrderBy = cinfo.OrderBy;
            xmlinfo.ComPeteCount = cinfo.ComPeteCount;
            xmlinfo.Pruse = cinfo.Pruse;
            // Display name for LastUserID from GetUsername; it is "-" when neither a profile nor
            // an account is found.
            xmlinfo.UserName = GetUsername(cinfo.LastUserID);
            xmlinfo.ShopGuess = DataConverter.CLng(cinfo.GuessXML);


            // CompeteXmlName is a site-relative path such as /UploadFiles/xml/a1.xml, which is
            // mapped to a physical path for writing.
            SaveXml(xmlinfo, Server.MapPath(cinfo.CompeteXmlName));
        }
    }

    private void SaveXml(M_CompeteXml comptexmlinfo, string filePath)
    {
        // Writes a DataSet named M_CompeteXml that holds one auto-named table of string columns
        // with a single row. The file therefore has M_CompeteXml as its root and one row element.
        // WriteXml replaces any existing content, including the skeleton written on submit.
        DataSet myds = new DataSet("M_CompeteXml");
        DataTable dt = new DataTable();
        dt.Columns.Add("ID", System.Type.GetType("System.String"));
        dt.Columns.Add("ShopName", System.Type.GetType("System.String"));
        dt.Columns.Add("AucType", System.Type.GetType("System.String"));
        dt.Columns.Add("PaulPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("AucExecType", System.Type.GetType("System.String"));
        dt.Columns.Add("DepVal", System.Type.GetType("System.String"));
        dt.Columns.Add("AddPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("ShopId", System.Type.GetType("System.String"));
        dt.Columns.Add("ShopNum", System.Type.GetType("System.String"));
        dt.Columns.Add("Timedown", System.Type.GetType("System.String"));
        dt.Columns.Add("AutoAction", System.Type.GetType("System.String"));
        dt.Columns.Add("SperTime", System.Type.GetType("System.String"));
        dt.Columns.Add("Times", System.Type.GetType("System.String"));
        dt.Columns.Add("AddMShPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("AddMPointVal", System.Type.GetType("System.String"));
        dt.Columns.Add("PostPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("UserType", System.Type.GetType("System.String"));
        dt.Columns.Add("AddTime", System.Type.GetType("System.String"));
        dt.Columns.Add("BegionTime", System.Type.GetType("System.String"));
        dt.Columns.Add("EndTime", System.Type.GetType("System.String"));
        dt.Columns.Add("ComState", System.Type.GetType("System.String"));
        dt.Columns.Add("LastUserID", System.Type.GetType("System.String"));
        dt.Columns.Add("InitPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("AddMTimesCount", System.Type.GetType("System.String"));
        dt.Columns.Add("ComPeteCount", System.Type.GetType("System.String"));
        dt.Columns.Add("OrderBy", System.Type.GetType("System.String"));
        dt.Columns.Add("TimeTop", System.Type.GetType("System.String"));
        dt.Columns.Add("isStarSec", System.Type.GetType("System.String"));
        dt.Columns.Add("GuMaxPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("OrderID", System.Type.GetType("System.String"));
        dt.Columns.Add("Pruse", System.Type.GetType("System.String"));
        dt.Columns.Add("CompeteXmlName", System.Type.GetType("System.String"));
        dt.Columns.Add("GuessXML", System.Type.GetType("System.String"));
        dt.Columns.Add("ShopGuess", System.Type.GetType("System.String"));
        dt.Columns.Add("UserName", System.Type.GetType("System.String"));
        dt.Columns.Add("ModeID", System.Type.GetType("System.String"));
        dt.Columns.Add("NodeID", System.Type.GetType("System.String"));
        dt.Columns.Add("NoticeTime", System.Type.GetType("System.String"));
        dt.Columns.Add("FirstNodeID", System.Type.GetType("System.String"));
        dt.Columns.Add("Sales", System.Type.GetType("System.String"));
        dt.Columns.Add("Isbest", System.Type.GetType("System.String"));
        dt.Columns.Add("ShiPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("LinPrice", System.Type.GetType("System.String"));
        dt.Columns.Add("Thumbnails", System.Type.GetType("System.String"));


        // Values below that are not strings are converted to the string column type as they are
        // stored in the row.
        DataRow newrow = dt.NewRow();
        newrow["ID"] = comptexmlinfo.ID.ToString();
        newrow["ShopName"] = comptexmlinfo.ShopName;
        newrow["AucType"] = comptexmlinfo.AucType.ToString();
        newrow["PaulPrice"] = comptexmlinfo.PaulPrice.ToString();
        newrow["AucExecType"] = comptexmlinfo.AucExecType.ToString();
        newrow["DepVal"] = comptexmlinfo.DepVal.ToString();
        newrow["AddPrice"] = comptexmlinfo.AddPrice.ToString();
        newrow["ShopId"] = comptexmlinfo.ShopId.ToString();
        newrow["ShopNum"] = comptexmlinfo.ShopNum.ToString();
        newrow["Timedown"] = comptexmlinfo.Timedown.ToString();
        newrow["AutoAction"] = comptexmlinfo.AutoAction.ToString();
        newrow["SperTime"] = comptexmlinfo.SperTime.ToString();
        newrow["Times"] = comptexmlinfo.Times;
        newrow["AddMShPrice"] = comptexmlinfo.AddMShPrice;
        newrow["AddMPointVal"] = comptexmlinfo.AddMPointVal;
        newrow["PostPrice"] = comptexmlinfo.PostPrice;
        newrow["UserType"] = comptexmlinfo.UserType;
        newrow["AddTime"] = comptexmlinfo.AddTime;
        newrow["BegionTime"] = comptexmlinfo.BegionTime;
        newrow["EndTime"] = comptexmlinfo.EndTime;
        newrow["ComState"] = comptexmlinfo.ComState;
        newrow["LastUserID"] = comptexmlinfo.LastUserID;
        newrow["InitPrice"] = comptexmlinfo.InitPrice;
        newrow["AddMTimesCount"] = comptexmlinfo.AddMTimesCount;
        newrow["ComPeteCount"] = comptexmlinfo.ComPeteCount;
        newrow["OrderBy"] = comptexmlinfo.OrderBy;
        newrow["TimeTop"] = comptexmlinfo.TimeTop;
        newrow["isStarSec"] = comptexmlinfo.isStarSec;
        newrow["GuMaxPrice"] = comptexmlinfo.GuMaxPrice;
        newrow["OrderID"] = comptexmlinfo.OrderID;
        newrow["Pruse"] = comptexmlinfo.Pruse;
        newrow["CompeteXmlName"] = comptexmlinfo.CompeteXmlName;
        newrow["GuessXML"] = comptexmlinfo.GuessXML;
        newrow["ShopGuess"] = comptexmlinfo.ShopGuess;
        newrow["UserName"] = comptexmlinfo.UserName;
        newrow["ModeID"] = comptexmlinfo.ModeID;
        newrow["NodeID"] = comptexmlinfo.NodeID;
        newrow["NoticeTime"] = comptexmlinfo.NoticeTime;
        newrow["FirstNodeID"] = comptexmlinfo.FirstNodeID;
        newrow["Sales"] = comptexmlinfo.Sales;
        newrow["Isbest"] = comptexmlinfo.Isbest;
        newrow["ShiPrice"] = comptexmlinfo.ShiPrice;
        newrow["LinPrice"] = comptexmlinfo.LinPrice;
        newrow["Thumbnails"] = comptexmlinfo.Thumbnails;

        dt.Rows.Add(newrow);
        myds.Tables.Add(dt);
        myds.WriteXml(filePath);



    }



}
