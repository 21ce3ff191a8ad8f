namespace BLL.Util
{
    /// <summary>
    /// 请求参数名
    /// </summary>
    public enum Constant
    {
        /// <summary>
        /// 单据类型
        /// </summary>
        BillTypeNo,
        /// <summary>
        /// 单据子类型
        /// </summary>
        OrdSubType
    }
}
