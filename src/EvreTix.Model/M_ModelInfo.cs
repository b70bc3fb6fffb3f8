/*
 * Row model for Models, filled by name through SqlHelper.GetModel.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 内容模型
    /// </summary>
    public class M_ModelInfo
    {
        public int ModelID { get; set; }
        public string ModelName { get; set; } = "";
        public string ItemName { get; set; } = "";
    }
}
