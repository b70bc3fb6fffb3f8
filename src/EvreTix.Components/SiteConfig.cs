/*
 * Reads site settings from Config/Site.config under the application base directory. The file is
 * loaded and parsed again on every property access, so edits apply without a restart. SiteOption
 * reads both of its values from a single load.
 */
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
            get { return new SiteInfo { SiteName = Read(Load(), "SiteInfo/SiteName") }; }
        }

        public static SiteOption SiteOption
        {
            get
            {
                XmlDocument doc = Load();
                return new SiteOption { ManageDir = Read(doc, "SiteOption/ManageDir"), AllowIP = Read(doc, "SiteOption/AllowIP") };
            }
        }

        /// <summary>
        /// 站点物理根目录，以 / 结尾
        /// </summary>
        public static string SiteMapath()
        {
            // Backslashes become slashes and a trailing slash is ensured, so C:\site becomes
            // C:/site/ and callers can append "Config/..." directly.
            string path = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/');
            return path.EndsWith("/") ? path : path + "/";
        }

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(SiteMapath() + "Config/Site.config");
            return doc;
        }

        private static string Read(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode("SiteConfig/" + xpath);
            // A missing element gives "" rather than null.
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
