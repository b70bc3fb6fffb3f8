/*
 * Data access for auction items in Competes, returning M_Compete models or DataTables. Inserts and
 * updates go through SqlHelper, which writes every M_Compete property except ID.
 */
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 竞拍商品
    /// </summary>
    public class B_Compete
    {
        public M_Compete GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Compete>("SELECT * FROM Competes WHERE ID=@p0", id);
        }

        /// <summary>
        /// 按节点（0为全部）、状态（0为全部）和商品名关键字查询
        /// </summary>
        public DataTable GetSelect(int nodeID, int state, string key)
        {
            // A 0 node, a 0 state or an empty key turns that filter off, so GetSelect(0, 2, null)
            // lists every item in state 2. A non-empty key drops items with no matching product,
            // because LIKE on NULL is not true.
            return SqlHelper.ExecuteTable("SELECT c.* FROM Competes c LEFT JOIN Products p ON p.ID=c.ShopId"
                + " WHERE (@p0=0 OR c.NodeID=@p0) AND (@p1=0 OR c.ComState=@p1) AND (@p2='' OR p.Proname LIKE '%'||@p2||'%')"
                + " ORDER BY c.ID DESC", nodeID, state, key ?? "");
        }

        /// <summary>
        /// 按条件查询，条件以 AND 开头
        /// </summary>
        public DataTable Select_Con(string strWhere)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Competes WHERE 1=1 " + strWhere + " ORDER BY ID DESC");
        }

        public int GetInsert(M_Compete model)
        {
            return SqlHelper.Insert("Competes", "ID", model);
        }

        public bool GetUpdate(M_Compete model)
        {
            return SqlHelper.Update("Competes", "ID", model);
        }

        public bool DeleteByGroupID(int id)
        {
            return SqlHelper.ExecuteNonQuery("DELETE FROM Competes WHERE ID=@p0", id) > 0;
        }
    }
}
