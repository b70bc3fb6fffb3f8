/*
 * Create, read, update and delete for auction packages in Packages, mapped to M_Package through
 * SqlHelper. GetSelect returns a default model rather than null for an unknown ID. Update and
 * delete report whether at least one row changed.
 */
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 竞拍套餐
    /// </summary>
    public class B_Package
    {
        public M_Package GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Package>("SELECT * FROM Packages WHERE ID=@p0", id);
        }

        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Packages ORDER BY ID DESC");
        }

        public int GetInsert(M_Package model)
        {
            return SqlHelper.Insert("Packages", "ID", model);
        }

        public bool GetUpdate(M_Package model)
        {
            return SqlHelper.Update("Packages", "ID", model);
        }

        public bool DeleteByGroupID(int id)
        {
            return SqlHelper.ExecuteNonQuery("DELETE FROM Packages WHERE ID=@p0", id) > 0;
        }
    }
}
