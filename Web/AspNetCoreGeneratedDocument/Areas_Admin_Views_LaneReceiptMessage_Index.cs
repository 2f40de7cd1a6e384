/*
 * Renders the lane receipt message page inside the shared layout as a startup script followed by
 * the _CreateReceipt partial. On document ready, the script titles elements with class
 * ModalFormHeader "Lane Receipt Message", then sets up and shows #modalLaneReceiptMessage. It also
 * tags the backdrop with HideDiv whenever that modal starts hiding, and calls a global GetList
 * function. This page defines neither the modal element nor GetList, so they have to come from the
 * partial or other script on the page.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneReceiptMessage\Index.cshtml"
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
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneReceiptMessage\Index.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path the view engine matches for the LaneReceiptMessage Index page in the Admin
    /// area.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneReceiptMessage/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneReceiptMessage_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the script before the partial. That order works because the script's body waits
        /// for document ready, by which time the partial's markup has been parsed.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneReceiptMessage\Index.cshtml"
  
    // The layout is applied after the body renders, so setting it between the two writes does not
    // affect their order.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // The title text is set before the modal is shown, so the heading is already in place
            // when the modal appears. GetList is the handler's last statement and runs after the
            // modal opens, so if no global GetList exists, the handler throws only after the
            // earlier steps have run.
            WriteLiteral("\r\n    <script>\r\n        $(document).ready(function () {\r\n            $(\".ModalFormHeader\").te" +
"xt(\"Lane Receipt Message\");\r\n            $(\"#modalLaneReceiptMessage\").modal();\r\n            $(" +
"\"#modalLaneReceiptMessage\").modal(\'show\');\r\n            $(document).on(\'hide.bs.modal\', \'#m" +
"odalLaneReceiptMessage\', function () {\r\n                $(\".modal-backdrop\").addClass(\"HideD" +
"iv\");\r\n            });\r\n            GetList();\r\n        });\r\n    </script>\r\n");
#nullable restore
#line 18 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneReceiptMessage\Index.cshtml"
// Renders _CreateReceipt synchronously and writes its HTML after the script;
// #modalLaneReceiptMessage has to be present once the document is ready.
Write(Html.Partial("_CreateReceipt"));

#line default
#line hidden
#nullable disable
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
        /// HTML helper that serves the Html.Partial call above; injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
