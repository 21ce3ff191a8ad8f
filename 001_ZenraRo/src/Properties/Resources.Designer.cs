namespace ZenraRo.Properties
{
    /// <summary>
    /// 强类型资源类（Resources.resx）
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ZenraRo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// 账套管理页
        /// </summary>
        internal static string PageAccountSetListURL
        {
            get { return ResourceManager.GetString("PageAccountSetListURL", resourceCulture); }
        }

        /// <summary>
        /// 个人设置页，Params_A 用户类型，Params_B 用户名
        /// </summary>
        internal static string PersonalSetURL
        {
            get { return ResourceManager.GetString("PersonalSetURL", resourceCulture); }
        }
    }
}
