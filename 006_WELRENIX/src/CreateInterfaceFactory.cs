/*
 * Picks the installer class for an edition name by reflection, and falls back to the base class.
 */
using System;

namespace WELRENIX
{
    /// <summary>
    /// 按版本名称创建安装类
    /// </summary>
    public static class CreateInterfaceFactory
    {
        /// <summary>
        /// 版本名称即安装类名（如 HHERP_13_0）；没有对应的安装类时用基类
        /// </summary>
        public static BasePhoneInterface CreateInterface(string EditionName)
        {
            // "HHERP_13_0" is looked up as WELRENIX.HHERP_13_0 in BasePhoneInterface's assembly,
            // and a name that isn't found gives null.
            var type = typeof(BasePhoneInterface).Assembly.GetType("WELRENIX." + EditionName);
            if (type == null || !typeof(BasePhoneInterface).IsAssignableFrom(type))
            {
                return new BasePhoneInterface();
            }
            // Passing true lets a non-public parameterless constructor run.
            return (BasePhoneInterface)Activator.CreateInstance(type, true);
        }
    }
}
