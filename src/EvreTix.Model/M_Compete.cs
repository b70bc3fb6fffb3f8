/*
 * Row model for Competes. SqlHelper.GetModel fills it by matching property names, and Insert and
 * Update write it, sending every property except ID. A property with no column in the table would
 * make those writes fail, so the names here must match the schema.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>
    /// 竞拍商品
    /// </summary>
    public class M_Compete
    {
        public int ID { get; set; }
        public int ShopId { get; set; }
        public int ModeID { get; set; }
        public int NodeID { get; set; }
        public double InitPrice { get; set; }
        public int LastUserID { get; set; }
        public int OrderID { get; set; }
        public int AddMPointVal { get; set; }
        public double AddMShPrice { get; set; }
        public double AddPrice { get; set; }
        /// <summary>
        /// DateTime.Now is the default for these three dates, so a new model inserted unchanged
        /// stores the current time. A NULL column read by GetModel also leaves that default in
        /// place.
        /// </summary>
        public DateTime AddTime { get; set; } = DateTime.Now;
        public int AucExecType { get; set; }
        public int AucType { get; set; }
        public int AutoAction { get; set; }
        public DateTime BegionTime { get; set; } = DateTime.Now;
        public int DepVal { get; set; }
        public DateTime EndTime { get; set; } = DateTime.Now;
        public double NoticeTime { get; set; }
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
        public string GuessXML { get; set; } = "";
    }
}
