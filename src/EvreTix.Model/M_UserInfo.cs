/*
 * Row model for Users, loaded by UserID through B_User.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 会员
    /// </summary>
    public class M_UserInfo
    {
        public int UserID { get; set; }
        public string UserName { get; set; } = "";
    }
}
