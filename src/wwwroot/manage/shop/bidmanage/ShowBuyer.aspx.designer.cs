// 页面控件字段（Web 应用程序项目的设计器文件）
public partial class manage_Shop_BidManage_ShowBuyer
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl nocontent;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl cont;
    protected global::System.Web.UI.WebControls.Repeater repter;
    protected global::System.Web.UI.WebControls.CheckBox CheckSelectAll;
    protected global::System.Web.UI.WebControls.Button BtnDelete;
    protected global::System.Web.UI.WebControls.Label Allnum;
    protected global::System.Web.UI.WebControls.Label Toppage;
    protected global::System.Web.UI.WebControls.Label Nextpage;
    protected global::System.Web.UI.WebControls.Label Downpage;
    protected global::System.Web.UI.WebControls.Label Endpage;
    protected global::System.Web.UI.WebControls.Label Nowpage;
    protected global::System.Web.UI.WebControls.Label PageSize;
    protected global::System.Web.UI.WebControls.TextBox txtPage;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
}
