/*
 * Row model for Products, loaded by B_Product.GetproductByid. NULL cells and absent rows leave the
 * defaults, so a missing product reads as ID 0 with empty strings.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 商品
    /// </summary>
    public class M_Product
    {
        public int ID { get; set; }
        public int NodeID { get; set; }
        public int FirstNodeID { get; set; }
        public string Proname { get; set; } = "";
        public int Stock { get; set; }
        public double LinPrice { get; set; }
        public double ShiPrice { get; set; }
        public int Isbest { get; set; }
        public int Sales { get; set; }
        public string Thumbnails { get; set; } = "";
        public int GuessType { get; set; }
        public string GuessXML { get; set; } = "";
    }
}
