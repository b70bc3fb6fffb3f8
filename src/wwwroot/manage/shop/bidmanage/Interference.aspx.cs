/*
 * Edits the shop's interference settings in ShopConfigInfo, which are read through
 * ShopOption.ShopCoinfig and written back with ShopOption.Update. The Start radio list decides
 * which rows show: "1" hides rows t1 to t3, while "2", "3" and "4" show them together with only
 * the pnum, mnum or snum row respectively. The same switch runs on first load and whenever the
 * selection changes. Controlled users are stored as a comma-separated string of user IDs that
 * round-trips through the multi-select ListBox1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
public partial class manage_Shop_Interference : CustomerPageAction
{
    B_User ull = new B_User();
    B_Admin badmin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            // The rows start hidden, so a Start value outside "1" to "4" leaves them hidden; the
            // switch below has no default case.
            t1.Visible = false;
            t2.Visible = false;
            t3.Visible = false;
            ShopOption shop = new ShopOption();
            ShopConfigInfo info = shop.ShopCoinfig();
            //开启关闭
            this.Start.SelectedValue = info.Start;
            switch (info.Start)
            {
                case "1":
                    t1.Visible = false;
                    t2.Visible = false;
                    t3.Visible = false;
                    break;
                case "2":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = false;
                    pnum.Visible = true;
                    snum.Visible = false;
                    break;
                case "3":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = true;
                    pnum.Visible = false;
                    snum.Visible = false;
                    break;
                case "4":
                    t1.Visible = true;
                    t2.Visible = true;
                    t3.Visible = true;
                    mnum.Visible = false;
                    pnum.Visible = false;
                    snum.Visible = true;
                    break;
            }
            //调控用户
            string userid = info.User;
            // A null or empty user string adds no list items.
            if (userid != null && userid != "")
            {
                // A value such as "5,8" splits into two IDs; each is looked up and added as a
                // selected item showing the user name, with the ID as its value. A single ID
                // without a comma takes the else branch.
                if (userid.IndexOf(',') > -1)
                {
                    string[] uarr = userid.Split(',');
                    for (int i = 0; i < uarr.Length; i++)
                    {
                        M_UserInfo minfo = ull.GetUserByUserID(DataConverter.CLng(uarr[i]));

                        ListItem item = new ListItem(minfo.UserName, minfo.UserID.ToString());
                        item.Selected = true;
                        this.ListBox1.Items.Add(item);
                    }
                }
                else
                {
                    M_UserInfo info1 = ull.GetUserByUserID(DataConverter.CLng(userid));
                    ListItem item1 = new ListItem(info1.UserName, info1.UserID.ToString());
                    item1.Selected = true;
                    this.ListBox1.Items.Add(item1);
                }
            }
            this.Times.Text =info.Times;
            txt_Mnum.Text =info.Mnum;
            txt_Pnum.Text = info.Pnum;
            txt_Snum.Text = info.Snum;
            // Price and Interval select the list item whose value equals the stored string.
            Price.SelectedValue = info.Price;
            Interval.SelectedValue = info.Interval;
        }
    }
    /// <summary>
    /// 控制干扰设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button1_Click(object sender, EventArgs e)
    {
        ShopOption shop = new ShopOption();
        // The stored settings are read first, so any ShopConfigInfo fields not set here keep their
        // values when Update writes the object back.
        ShopConfigInfo info = shop.ShopCoinfig();
        info.Start = Start.SelectedValue;
        // Request.Form joins the values of all selected ListBox1 items with commas, which gives
        // the same ID format that Page_Load splits. With nothing selected, no value is posted and
        // User becomes null.
        info.User = Request.Form["ListBox1"];
        info.Times =Times.Text;
        info.Mnum = txt_Mnum.Text;
        info.Pnum = txt_Pnum.Text;
        info.Snum = txt_Snum.Text;
        info.Price = Price.SelectedValue;
        info.Interval = Interval.SelectedValue;
        shop.Update(info);
        Response.Write("<script>alert('操作成功！');location.href='Interference.aspx';</script>");

    }
    /// <summary>
    /// Runs on postback when Start changes. Unlike Page_Load, it sets no defaults first, so an
    /// unmatched value keeps whatever visibility the controls already had.
    /// </summary>
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        switch (this.Start.SelectedValue)
        {
            case "1":
                t1.Visible = false;
                t2.Visible = false;
                t3.Visible = false;
                break;
            case "2":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = false;
                pnum.Visible = true;
                snum.Visible = false;
                break;
            case "3":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = true;
                pnum.Visible = false;
                snum.Visible = false;
                break;
            case "4":
                t1.Visible = true;
                t2.Visible = true;
                t3.Visible = true;
                mnum.Visible = false;
                pnum.Visible = false;
                snum.Visible = true;
                break;
        }
    }
}
