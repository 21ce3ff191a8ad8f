namespace WELRENIX
{
    /// <summary>
    /// 观光版相关的版本名称
    /// </summary>
    public static class Edition
    {
        /// <summary>
        /// 观光版
        /// </summary>
        public static string LightTour = "观光版";

        /// <summary>
        /// 高级版
        /// </summary>
        public static string Advanced = "高级版";
    }
}
