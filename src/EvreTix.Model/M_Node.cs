/*
 * Row model for Nodes; GetNodeXML fills only these three properties and skips the other columns.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 节点
    /// </summary>
    public class M_Node
    {
        public int NodeID { get; set; }
        public string NodeName { get; set; } = "";
        /// <summary>内容模型ID，逗号分隔</summary>
        public string ContentModel { get; set; } = "";
    }
}
