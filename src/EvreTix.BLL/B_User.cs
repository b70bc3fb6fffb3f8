/*
 * Loads a member's Users row and UserBase row by UserID into separate models; each returns a
 * default model when its row is missing.
 */
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员
    /// </summary>
    public class B_User
    {
        public M_UserInfo GetUserByUserID(int userID)
        {
            return SqlHelper.GetModel<M_UserInfo>("SELECT * FROM Users WHERE UserID=@p0", userID);
        }

        public M_Uinfo GetUserBaseByuserid(int userID)
        {
            return SqlHelper.GetModel<M_Uinfo>("SELECT * FROM UserBase WHERE UserID=@p0", userID);
        }
    }
}
