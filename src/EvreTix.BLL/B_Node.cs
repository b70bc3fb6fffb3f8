/*
 * Reads nodes: one node by ID, the shop nodes (IsShop=1) under a parent, and the shop nodes
 * outside a given ID list.
 */
using System.Data;
using System.Linq;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 节点
    /// </summary>
    public class B_Node
    {
        public M_Node GetNodeXML(int nodeID)
        {
            return SqlHelper.GetModel<M_Node>("SELECT * FROM Nodes WHERE NodeID=@p0", nodeID);
        }

        /// <summary>
        /// 父节点下的商城节点，Child 为其下商城节点数
        /// </summary>
        public DataSet GetNodeListContainShop(int parentID)
        {
            DataSet ds = new DataSet();
            // Child is a correlated count of each row's direct children that are shop nodes;
            // deeper levels are not counted.
            ds.Tables.Add(SqlHelper.ExecuteTable("SELECT NodeID, NodeName, Tips, (SELECT COUNT(*) FROM Nodes c WHERE c.ParentID=n.NodeID AND c.IsShop=1) AS Child"
                + " FROM Nodes n WHERE ParentID=@p0 AND IsShop=1 ORDER BY NodeID", parentID));
            return ds;
        }

        /// <summary>
        /// 不在列表（逗号分隔的节点ID）中的商城节点
        /// </summary>
        public DataTable GetShopNode(string nodelist)
        {
            // CLng turns each piece into an integer or 0, so "3,,x,7" becomes "3,0,0,7" and only
            // numbers reach the NOT IN list.
            string ids = string.Join(",", nodelist.Split(',').Select(s => DataConverter.CLng(s)));
            return SqlHelper.ExecuteTable("SELECT NodeID, NodeName, Tips FROM Nodes WHERE IsShop=1 AND NodeID NOT IN (" + ids + ") ORDER BY NodeID");
        }
    }
}
