namespace WELRENIX
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class PubReturnExTable
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool isReturnOK;

        /// <summary>
        /// 返回内容
        /// </summary>
        public string _InfoData = string.Empty;
    }
}
