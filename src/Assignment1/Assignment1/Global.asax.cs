/*
 * Starts the web application by registering the global MVC filters and a default route that fills
 * missing segments with Home, Index and an optional id.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Assignment1
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
