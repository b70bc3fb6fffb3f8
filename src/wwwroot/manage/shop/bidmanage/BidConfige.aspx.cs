/*
 * Edits three values in Config/ComeSendList.config, which is resolved three folders above this
 * page. On first load, the xml/UserVal, xml/UserShopNum and xml/Userpoint nodes fill the three
 * text boxes. Saving reloads the file, writes the box texts back into those nodes and saves it to
 * the same path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using EvreTix.Common;
public partial class manage_Shop_BidManage_BidConfige : CustomerPageAction
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Server.MapPath("../../../Config/ComeSendList.config"));
            XmlNode xmlnode = doc.SelectSingleNode("xml/UserVal");
            XmlNode xmlnode1 = doc.SelectSingleNode("xml/UserShopNum");
            XmlNode xmlnode2 = doc.SelectSingleNode("xml/Userpoint");
            // A missing node leaves its box empty instead of failing the page.
            if (xmlnode != null)
                txtVal.Text = xmlnode.InnerText;
            if (xmlnode1 != null)
                txtShopNum.Text = xmlnode1.InnerText;
            if (xmlnode2 != null)
                txtPoint.Text = xmlnode2.InnerText;

        }
    }
    protected void btn_Click(object sender, EventArgs e)
    {
        // The file is read again at save time, so the rest of its content is written back as it
        // stands at that moment.
        XmlDocument doc = new XmlDocument();
        doc.Load(Server.MapPath("../../../Config/ComeSendList.config"));
        XmlNode xmlnode = doc.SelectSingleNode("xml/UserVal");
        // Only nodes that already exist are updated; a missing node is not created, so that box's
        // value is dropped on save.
        if (xmlnode != null)
            xmlnode.InnerText = txtVal.Text;
        XmlNode xmlnode1 = doc.SelectSingleNode("xml/UserShopNum");
        if (xmlnode1 != null)
            xmlnode1.InnerText = txtShopNum.Text;
        XmlNode xmlnode2 = doc.SelectSingleNode("xml/Userpoint");
        if (xmlnode2 != null)
            xmlnode2.InnerText = txtPoint.Text;
        doc.Save(Server.MapPath("../../../Config/ComeSendList.config"));
        ClientScript.RegisterClientScriptBlock(GetType(), "scritp", "<script>alert('保存成功')</script>");
    }
}
