// 页面控件字段（Web 应用程序项目的设计器文件）
public partial class manage_Shop_BidManage_BidConfige
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox txtVal;
    protected global::System.Web.UI.WebControls.TextBox txtShopNum;
    protected global::System.Web.UI.WebControls.TextBox txtPoint;
    protected global::System.Web.UI.WebControls.Button btn;
}
