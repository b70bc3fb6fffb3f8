/*
 * Reads every bid for one auction item from Auctions, newest first; ID DESC orders bids that share
 * an AddTime.
 */
using System.Data;

namespace EvreTix.BLL
{
    /// <summary>
    /// 竞拍出价记录
    /// </summary>
    public class B_Auction
    {
        /// <summary>
        /// 竞拍商品的全部出价，最新的在前
        /// </summary>
        public DataTable GetAuctionById(int competeID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM Auctions WHERE CompeteID=@p0 ORDER BY AddTime DESC, ID DESC", competeID);
        }
    }
}
