/*
 * Row model for Packages; SqlHelper writes every property except ID as a column, so each name must
 * match a column in that table.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 竞拍套餐（拍宝）
    /// </summary>
    public class M_Package
    {
        public int ID { get; set; }
        public string Tname { get; set; } = "";
        public string Tinfo { get; set; } = "";
        public string Timg { get; set; } = "";
        public int Tnum { get; set; }
        public int Tform { get; set; }
        public int Ito { get; set; }
        public int Point { get; set; }
    }
}
