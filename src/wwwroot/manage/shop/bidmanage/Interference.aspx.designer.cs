// 页面控件字段（Web 应用程序项目的设计器文件）
public partial class manage_Shop_Interference
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.RadioButtonList Start;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow t1;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow t2;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow t3;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow mnum;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow pnum;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow snum;
    protected global::System.Web.UI.WebControls.ListBox ListBox1;
    protected global::System.Web.UI.WebControls.TextBox Times;
    protected global::System.Web.UI.WebControls.TextBox txt_Mnum;
    protected global::System.Web.UI.WebControls.TextBox txt_Pnum;
    protected global::System.Web.UI.WebControls.TextBox txt_Snum;
    protected global::System.Web.UI.WebControls.DropDownList Price;
    protected global::System.Web.UI.WebControls.DropDownList Interval;
    protected global::System.Web.UI.WebControls.Button Button1;
}
