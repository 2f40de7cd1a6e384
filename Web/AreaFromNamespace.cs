using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;

namespace RalleLor.TMS.Web
{
    /// <summary>
    /// Puts each controller of RalleLor.TMS.Web.Areas.X.Controllers into area X, so that Startup's
    /// area routes (Admin/..., TAMS/..., ...) reach it and its views are found under /Areas/X/Views.
    /// A controller that names its area with [Area] keeps it.
    /// </summary>
    public class AreaFromNamespace : IControllerModelConvention
    {
        public void Apply(ControllerModel controller)
        {
            string[] parts = (controller.ControllerType.Namespace ?? "").Split('.');
            int areasIndex = Array.IndexOf(parts, "Areas");
            if (areasIndex >= 0 && areasIndex + 1 < parts.Length && !controller.RouteValues.ContainsKey("area"))
            {
                controller.RouteValues["area"] = parts[areasIndex + 1];
            }
        }
    }
}
