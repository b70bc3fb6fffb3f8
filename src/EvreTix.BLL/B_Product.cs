/*
 * Reads products: one by ID as M_Product (a default model if none matches), and all products of
 * one node as a table ordered by ID.
 */
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 商品
    /// </summary>
    public class B_Product
    {
        public M_Product GetproductByid(int id)
        {
            return SqlHelper.GetModel<M_Product>("SELECT * FROM Products WHERE ID=@p0", id);
        }

        /// <summary>
        /// 节点下的全部商品
        /// </summary>
        public DataTable GetProductAll(int nodeID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Products WHERE NodeID=@p0 ORDER BY ID", nodeID);
        }
    }
}
