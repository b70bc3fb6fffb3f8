/*
 * Loads and saves the auction interference settings as XML in Config/Shop.config under the site
 * root. One XmlSerializer for ShopConfigInfo is shared by all instances. Each read opens the file
 * again, and Update replaces the whole file, so the last save wins.
 */
using System.IO;
using System.Xml.Serialization;

namespace EvreTix.Components
{
    /// <summary>
    /// 竞拍干扰设置，存于 Config/Shop.config
    /// </summary>
    public class ShopOption
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ShopConfigInfo));

        private string FilePath
        {
            get { return SiteConfig.SiteMapath() + "Config/Shop.config"; }
        }

        public ShopConfigInfo ShopCoinfig()
        {
            // A missing or malformed file throws; no default settings are supplied.
            using (FileStream stream = File.OpenRead(FilePath))
            {
                return (ShopConfigInfo)serializer.Deserialize(stream);
            }
        }

        public void Update(ShopConfigInfo info)
        {
            using (FileStream stream = File.Create(FilePath))
            {
                serializer.Serialize(stream, info);
            }
        }
    }

    /// <summary>
    /// Every setting is text, numbers included, so callers must convert them themselves.
    /// </summary>
    public class ShopConfigInfo
    {
        /// <summary>干扰模式：1 关闭，2 人数，3 金额，4 秒数</summary>
        public string Start { get; set; }
        /// <summary>调控用户ID，逗号分隔</summary>
        public string User { get; set; }
        public string Times { get; set; }
        public string Mnum { get; set; }
        public string Pnum { get; set; }
        public string Snum { get; set; }
        public string Price { get; set; }
        public string Interval { get; set; }
    }
}
