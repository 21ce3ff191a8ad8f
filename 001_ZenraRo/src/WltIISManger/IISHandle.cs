/*
 * Reads and edits the IIS applicationHost.config XML file directly. ConfigPath comes from the
 * IISConfigPath setting, with environment variables expanded and relative paths resolved against
 * the application folder. The site is the one named by IISWebSiteName. GetSite is shared by the
 * check, list and add operations, and each operation loads the file afresh.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ZenraRo.Core.Handle;
using ZenraRo.Model;

namespace WltIISManger
{
    /// <summary>
    /// IIS 处理：通过 IIS 配置文件 applicationHost.config 检查网站、管理虚拟目录
    /// 配置文件位置和网站名称来自配置项 IISConfigPath、IISWebSiteName
    /// </summary>
    public static class IISHandle
    {
        /// <summary>
        /// IIS 配置文件
        /// </summary>
        public static string ConfigPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings["IISConfigPath"] ?? string.Empty));

        /// <summary>
        /// Read on every access. A missing setting gives null, which then matches only a site
        /// element that has no name attribute.
        /// </summary>
        private static string WebSiteName
        {
            get { return ConfigurationManager.AppSettings["IISWebSiteName"]; }
        }

        #region 检查IIS网站
        /// <summary>
        /// 检查IIS及网站是否存在
        /// </summary>
        /// <param name="Times">检查次数说明（写入日志）</param>
        /// <returns>支持返回 Y，否则 N</returns>
        public static string CheckIISWebsite(string Times)
        {
            // Y only when the file exists and holds a site with the configured name; Times just
            // prefixes the log line.
            string supported = GetSite() == null ? "N" : "Y";
            LogHandle.Log(Times + "检查IIS网站[" + WebSiteName + "]：" + supported, LogHandle.LogType.事件日志);
            return supported;
        }
        #endregion

        #region 虚拟目录
        /// <summary>
        /// 获取网站下的虚拟目录
        /// </summary>
        public static List<string> GetVirtualDirectories()
        {
            XElement site = GetSite();
            if (site == null)
            {
                return new List<string>();
            }
            // Only direct application children of the site are listed, with leading slashes
            // removed. The root application "/" becomes empty and is filtered out, so "/Acc01"
            // lists as Acc01.
            return site.Elements("application").Select(t => ((string)t.Attribute("path")).TrimStart('/')).Where(t => t != string.Empty).ToList();
        }

        /// <summary>
        /// 在网站下添加虚拟目录
        /// </summary>
        /// <param name="Model">虚拟目录</param>
        /// <returns>添加成功返回 true</returns>
        public static bool AddVirtualDirectory(IISModel Model)
        {
            try
            {
                // No existence check here, so a missing file, or a missing site that leaves site
                // null, ends in the catch and returns false.
                XDocument doc = XDocument.Load(ConfigPath);
                XElement site = GetSite(doc);
                // Appends an application with a root virtual directory mapped to PhysicalPath; an
                // existing name is not checked, so the same path can be written twice.
                site.Add(new XElement("application", new XAttribute("path", "/" + Model.VirtualName),
                    new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", Model.PhysicalPath))));
                doc.Save(ConfigPath);
                return true;
            }
            catch (Exception ex)
            {
                LogHandle.Log("添加虚拟目录失败：" + ex.Message, LogHandle.LogType.错误日志);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Without a document it loads ConfigPath itself and returns null if the file is absent.
        /// Only site elements directly under a sites element are searched, and the first name match
        /// wins.
        /// </summary>
        private static XElement GetSite(XDocument doc = null)
        {
            if (doc == null)
            {
                if (!File.Exists(ConfigPath))
                {
                    return null;
                }
                doc = XDocument.Load(ConfigPath);
            }
            return doc.Descendants("sites").Elements("site").FirstOrDefault(t => (string)t.Attribute("name") == WebSiteName);
        }
    }
}
