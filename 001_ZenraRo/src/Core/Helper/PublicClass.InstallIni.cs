/*
 * Builds the Install object used by WindowHelper.Start, filling its rowguid_e from Install.ini in
 * the install directory.
 */
using System.IO;
using WELRENIX;

namespace ZenraRo.Core.Helper
{
    public static partial class PublicClass
    {
        #region 安装配置
        /// <summary>
        /// 读取程序目录下的安装配置文件 Install.ini
        /// </summary>
        /// <returns>安装程序对象（带安装标识 rowguid_e）</returns>
        public static Install ReadInstallIni()
        {
            Install install = new Install();
            string file = System.IO.Path.Combine(Path ?? string.Empty, "Install.ini");
            if (File.Exists(file))
            {
                string rowguid_e;
                // If the key is absent, TryGetValue leaves rowguid_e null; if the file is missing,
                // the property is never set.
                ReadIni(file).TryGetValue("rowguid_e", out rowguid_e);
                install.rowguid_e = rowguid_e;
            }
            return install;
        }
        #endregion
    }
}
