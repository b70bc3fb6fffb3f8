// 页面控件字段（Web 应用程序项目的设计器文件）
public partial class manage_Shop_BidManage_AddPaibao
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox txt_Tname;
    protected global::System.Web.UI.WebControls.TextBox txt_Tinfo;
    protected global::System.Web.UI.WebControls.TextBox txt_Timg;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txt_Tnum;
    protected global::System.Web.UI.WebControls.TextBox txt_Tform;
    protected global::System.Web.UI.WebControls.TextBox txt_Ito;
    protected global::System.Web.UI.WebControls.TextBox txtPoint;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
