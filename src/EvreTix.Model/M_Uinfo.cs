/*
 * Row model for UserBase, loaded by UserID through B_User.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 会员基本信息
    /// </summary>
    public class M_Uinfo
    {
        public int UserID { get; set; }
        public string HoneyName { get; set; } = "";
    }
}
