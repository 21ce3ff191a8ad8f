/*
 * Registers routes once, at application start. Requests to .asmx services bypass MVC. Every other
 * path maps to controller/action with no default values, so both segments are required.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA
{
    /// <summary>
    /// 站点启动：注册 MVC 路由 {controller}/{action}
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        /// <summary>
        /// 注册路由；.asmx 等实际文件不经过路由
        /// </summary>
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.asmx/{*pathInfo}");
            routes.MapRoute("Default", "{controller}/{action}");
        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
