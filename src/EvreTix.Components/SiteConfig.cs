using System;
using System.Xml;

namespace EvreTix.Components
{
    /// <summary>
    /// 站点设置，读自 Config/Site.config
    /// </summary>
    public static class SiteConfig
    {
        public static SiteInfo SiteInfo
        {
            get { return new SiteInfo { SiteName = Read("SiteInfo/SiteName") }; }
        }

        public static SiteOption SiteOption
        {
            get { return new SiteOption { ManageDir = Read("SiteOption/ManageDir"), AllowIP = Read("SiteOption/AllowIP") }; }
        }

        /// <summary>
        /// 站点物理根目录，以 / 结尾
        /// </summary>
        public static string SiteMapath()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/');
            return path.EndsWith("/") ? path : path + "/";
        }

        private static string Read(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SiteMapath() + "Config/Site.config");
            XmlNode node = doc.SelectSingleNode("SiteConfig/" + xpath);
            return node == null ? "" : node.InnerText;
        }
    }

    public class SiteInfo
    {
        public string SiteName { get; set; }
    }

    public class SiteOption
    {
        public string ManageDir { get; set; }
        public string AllowIP { get; set; }
    }
}
