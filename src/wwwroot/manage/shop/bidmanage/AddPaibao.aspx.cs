/*
 * Creates or edits a package record through B_Package. On the first request with menu=edit, it
 * fills the form from the stored package and adds a hidden field holding that package's ID. The
 * save button then checks whether that field was posted to choose between update and insert. After
 * either write it shows an alert script and sends the browser to BuyPaiBao.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Shop_BidManage_AddPaibao : CustomerPageAction
{
    B_Admin badmin = new B_Admin();
    B_Package pll = new B_Package();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        if (!IsPostBack && Request.QueryString["menu"] == "edit")
        {
            int ID = DataConverter.CLng(Request.QueryString["id"]);
            M_Package packageinfo = pll.GetSelect(ID);
            txt_Ito.Text = packageinfo.Ito.ToString();
            txt_Tform.Text = packageinfo.Tform.ToString();
            txt_Timg.Text = packageinfo.Timg;
            txt_Tinfo.Text = packageinfo.Tinfo;
            txt_Tname.Text = packageinfo.Tname;
            txt_Tnum.Value = packageinfo.Tnum.ToString();
            txtPoint.Text = packageinfo.Point.ToString();
            Button1.Text = "修改套餐";
            // The hidden field is added in code only on this first request and is not recreated on
            // postback. Its value still arrives in Request.Form because the browser posts it with
            // the form, and Button1_Click relies on that.
            HiddenField hiden = new HiddenField();
            hiden.ID = "hiden";
            hiden.Value = ID.ToString();
            form1.Controls.Add(hiden);
            Label1.Text = "修改套餐";

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        M_Package packageinfo = new M_Package();
        // With an ID posted, start from the stored record so that any fields not set below keep
        // their stored values; without one, a fresh M_Package is inserted.
        if (Request.Form["hiden"] != null)
        {            
            int ID = DataConverter.CLng(Request.Form["hiden"]);
            packageinfo = pll.GetSelect(ID);           
        }
        packageinfo.Ito = DataConverter.CLng(txt_Ito.Text);
        packageinfo.Tform = DataConverter.CLng(txt_Tform.Text);
        // The image path is taken from the raw posted field named txt_Timg rather than from the
        // text box's Text property.
        packageinfo.Timg = Request.Form["txt_Timg"];
        packageinfo.Tinfo = txt_Tinfo.Text;
        packageinfo.Tname = txt_Tname.Text;
        packageinfo.Point = DataConverter.CLng(txtPoint.Text);
        packageinfo.Tnum = DataConverter.CLng(txt_Tnum.Value);
        if (Request.Form["hiden"] != null)
        {
            pll.GetUpdate(packageinfo);
            Response.Write("<script>alert('修改成功！');location.href='BuyPaiBao.aspx';</script>");
        }
        else
        {
            pll.GetInsert(packageinfo);
            Response.Write("<script>alert('添加成功！');location.href='BuyPaiBao.aspx';</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("BuyPaiBao.aspx");
    }
}
