/*
 * Emits only a style block. It defines colour-tag classes (HolidayCalendar, Saturday,
 * RegularSchedule, Choose-Partner, Wait-List), a row-highlight rule and a z-index override for
 * datatable-user-group. It writes no markup and reads no model, so the including page supplies
 * every element these rules style. The block is written into the body rather than the head, yet
 * the browser still applies its rules to matching elements anywhere in the document.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Security.Claims;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.RenderTree;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Features;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Localization;
    using Microsoft.AspNetCore.Mvc.Modal;
    using Microsoft.AspNetCore.Mvc.AdminNavigation;
    using Microsoft.AspNetCore.Mvc.Buyer;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Supplier;
    using Microsoft.AspNetCore.Mvc.ViewComponents;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneIncidents\CreateIncidents.cshtml"
using Microsoft.AspNetCore.Mvc.HeaderCommon;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.SignalR;
    using RalleLor.TMS.CommonLibraries.GlobalClass;
    using RalleLor.TMS.CommonLibraries.Model;
    using RalleLor.TMS.CommonLibraries.Lib;
    using RalleLor.TMS.CommonLibraries.Interface;
    using RalleLor.TMS.CommonLibraries.Config;
    using RalleLor.TMS.CommonLibraries.Controller;
#nullable restore
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneIncidents\CreateIncidents.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneIncidents\CreateIncidents.cshtml"
using tms_webapp.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneIncidents\CreateIncidents.cshtml"
using tms_webapp.Models;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path that lets Html.Partial("CreateIncidents") from the LaneIncidents views
    /// resolve to this page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneIncidents/CreateIncidents.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneIncidents_CreateIncidents : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the style block in three literals with no logic in between, so the output never
        /// varies.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // HolidayCalendar, RegularSchedule and Choose-Partner share the same box metrics (8px
            // padding, 80px width, float left, centred text) and differ in background.
            // Choose-Partner alone omits margin-right, so the next floated tag sits flush against
            // it. Saturday sets only a background, so it adds colour but no size or layout.
            WriteLiteral(@"<style>
    .HolidayCalendar {
        background: #c9c9c9;
        padding: 8px;
        color: #fff;
        border-radius: 4px;
        font-size: 13px;
        padding-left: 12px;
        display: block;
        float: left;
        width: 80px;
        text-align: center;
        margin-right: 16px;
    }

    .Saturday {
        background: #c9c9c9;
    }

    .RegularSchedule {
        background-color: lightgreen;
        padding: 8px;
        color: #fff;
        border-radius: 4px;
        font-size: 13px;
        padding-left: 12px;
        display: block;
        float: left;
        width: 80px;
        text-align: center;
        margin-right: 16px;
    }

    .Choose-Partner {
        background: #a5e4be;
        padding: 8px;
        color: #fff;
        border-radius: 4px;
        font-size: 13px;
        padding-left: 12px;
        display: block;
        float: left;
        width: 80px;
        text-align: center;
    }

    .Wait-List {
        background: ");
            // Continues the Wait-List rule mid-declaration: the previous chunk ends with
            // background: and this one supplies #f88c37. row-highlight marks both colours
            // !important, so they override normal-importance background and text colours on the
            // same rows.
            WriteLiteral(@"#f88c37;
        padding: 8px;
        color: #fff;
        border-radius: 4px;
        font-size: 13px;
        padding-left: 12px;
        display: block;
        float: left;
        width: 80px;
        text-align: center;
        margin-right: 16px;
    }

    .row-highlight {
        background-color: #98c93f !important;
        color: #FFFFFF !important;
    }

    .datatable-user-group {
        z-index: auto !important;
    }
");
            // Closes the style element; without this tag, the browser would read everything after
            // it as CSS text.
            WriteLiteral("</style>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Model expression provider, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        /// <summary>
        /// URL helper, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        /// <summary>
        /// View component invoker, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        /// <summary>
        /// JSON serialiser, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// HTML helper for a page with no declared model, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
