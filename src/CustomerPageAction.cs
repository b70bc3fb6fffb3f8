using System;
using EvreTix.Components;

/// <summary>
/// 后台页面基类
/// </summary>
public class CustomerPageAction : System.Web.UI.Page
{
    /// <summary>
    /// 后台目录，如 /manage/
    /// </summary>
    public static string customPath2
    {
        get { return "/" + SiteConfig.SiteOption.ManageDir + "/"; }
    }
}
