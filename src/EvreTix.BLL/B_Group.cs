/*
 * Lists member groups by ID, with the columns renamed to the lower-case groupid and groupname.
 */
using System.Data;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员组
    /// </summary>
    public class B_Group
    {
        public DataTable GetGroupList()
        {
            return SqlHelper.ExecuteTable("SELECT GroupID AS groupid, GroupName AS groupname FROM UserGroups ORDER BY GroupID");
        }
    }
}
