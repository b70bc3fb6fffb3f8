/*
 * Loads one content model by ModelID; an unknown ID yields a default M_ModelInfo, not null.
 */
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 内容模型
    /// </summary>
    public class B_Model
    {
        public M_ModelInfo GetModelById(int modelID)
        {
            return SqlHelper.GetModel<M_ModelInfo>("SELECT * FROM Models WHERE ModelID=@p0", modelID);
        }
    }
}
