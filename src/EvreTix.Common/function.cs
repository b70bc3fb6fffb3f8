/*
 * Admin-side helpers: an IP allow-list check that answers a blocked request through WriteErrMsg,
 * that error writer, and a unique file-name generator.
 */
using System;
using System.Web;
using EvreTix.Components;

namespace EvreTix.Common
{
    public static class function
    {
        /// <summary>
        /// 后台访问规则：站点设置了允许的IP列表时，列表外的地址不得访问
        /// </summary>
        public static void AccessRulo()
        {
            string allow = SiteConfig.SiteOption.AllowIP;
            if (string.IsNullOrEmpty(allow))
            {
                return;
            }
            string ip = HttpContext.Current.Request.UserHostAddress;
            // Entries match the client address exactly with no trimming, so a space after a comma
            // stops that entry from ever matching.
            if (Array.IndexOf(allow.Split(','), ip) < 0)
            {
                WriteErrMsg("您的IP地址不允许访问后台");
            }
        }

        /// <summary>
        /// 输出错误信息并结束响应
        /// </summary>
        public static void WriteErrMsg(string msg)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.Write("<html><head><meta charset=\"utf-8\" /><title>错误</title></head><body><p>" + HttpUtility.HtmlEncode(msg) + "</p></body></html>");
            response.End();
        }

        /// <summary>
        /// 生成唯一文件名（不含扩展名）
        /// </summary>
        public static string GetFileName()
        {
            // 14 timestamp digits plus 8 hex digits of a new GUID give 22 characters; the GUID
            // part separates names made in the same second.
            return DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
