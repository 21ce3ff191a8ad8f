namespace ZenraRo.Model
{
    /// <summary>
    /// IIS 虚拟目录
    /// </summary>
    public class IISModel
    {
        /// <summary>
        /// 虚拟目录名称
        /// </summary>
        public string VirtualName { get; set; }
        /// <summary>
        /// 物理路径
        /// </summary>
        public string PhysicalPath { get; set; }
    }
}
