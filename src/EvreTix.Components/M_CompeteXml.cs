/*
 * Holds every property of M_Compete, but AddTime, BegionTime and EndTime are strings here instead
 * of DateTime. It adds ShopName, PaulPrice, UserName and ShopGuess, plus several fields that share
 * names with M_Product: LinPrice, ShiPrice, Isbest, Sales, Thumbnails and FirstNodeID. Copying
 * between the two classes therefore means formatting the three dates to text and parsing them
 * back.
 */
namespace EvreTix.Components
{
    /// <summary>
    /// 竞拍商品XML文件的内容
    /// </summary>
    public class M_CompeteXml
    {
        public int ID { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// String properties start as "", so an unfilled record never carries null text.
        /// </summary>
        public string ShopName { get; set; } = "";
        public double PaulPrice { get; set; }
        public double ShiPrice { get; set; }
        public double LinPrice { get; set; }
        public int Isbest { get; set; }
        public int Sales { get; set; }
        public string Thumbnails { get; set; } = "";
        public string GuessXML { get; set; } = "";
        public double InitPrice { get; set; }
        public int LastUserID { get; set; }
        public int OrderID { get; set; }
        public int AddMPointVal { get; set; }
        public double AddMShPrice { get; set; }
        public double AddPrice { get; set; }
        /// <summary>
        /// Stored as plain text, so the format is whatever the writer chose, and nothing here
        /// checks it.
        /// </summary>
        public string AddTime { get; set; } = "";
        public int AucExecType { get; set; }
        public int AucType { get; set; }
        public int AutoAction { get; set; }
        public string BegionTime { get; set; } = "";
        public int DepVal { get; set; }
        public string EndTime { get; set; } = "";
        public double PostPrice { get; set; }
        public int ShopNum { get; set; }
        public double SperTime { get; set; }
        public double Timedown { get; set; }
        public int Times { get; set; }
        public float TimeTop { get; set; }
        public int AddMTimesCount { get; set; }
        public int ComState { get; set; }
        public int isStarSec { get; set; }
        public double GuMaxPrice { get; set; }
        public string CompeteXmlName { get; set; } = "";
        public string UserType { get; set; } = "";
        public int OrderBy { get; set; }
        public int ComPeteCount { get; set; }
        public double Pruse { get; set; }
        public string UserName { get; set; } = "";
        public int ShopGuess { get; set; }
        public int ModeID { get; set; }
        public int NodeID { get; set; }
        public int FirstNodeID { get; set; }
        public double NoticeTime { get; set; }
    }
}
