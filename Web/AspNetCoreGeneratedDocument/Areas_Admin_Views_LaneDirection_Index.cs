/*
 * Renders the lane direction page inside the shared layout: a Bootstrap modal holding the
 * direction fields, followed by the CreateDirection partial and a startup script. When the
 * document is ready, the script initialises and shows the modal. It also adds a HideDiv class to
 * the backdrop whenever the modal starts hiding, and sets the text of elements with class
 * ModalFormHeader to "Lane Direction". Apart from the partial, the output is fixed markup, and no
 * model is read.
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\Index.cshtml"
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
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\Index.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path the view engine matches when it resolves this page by its location under the
    /// Admin area's LaneDirection views.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneDirection/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneDirection_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the modal markup, then the partial, then the script, in that order; the script
        /// can reference elements from both because its body runs only once the document is ready.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 5 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\Index.cshtml"
  
    // Wraps this page's output in the shared layout. The layout is rendered after the body
    // finishes, so assigning it here, after the first literal has already been written, still
    // takes effect.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Modal shell: it has class fade and no visible state, so it stays hidden until the
            // startup script calls modal('show').
            WriteLiteral(@"
<div class=""modal fade"" id=""modalLaneDirection"" role=""dialog"">
    <div class=""modal-dialog"">

        <div class=""modal-content"" style=""background:#FFFFFF"">
            <div class=""row widget-main-no-padding-bottom"">
                <div class=""col-sm-3 divBordered"" style=""margin-top:2%;margin-left:2%;padding-bottom:40px;padding-right:30px;width:30%"">
                    <div class=""form-group"">
                        <label class="""">Form Direction</label>
                        <select id=""cboFormDirection"" name=""cboFormDirection"" class=""form-control text-type"">
                            <option value=""SELECT"">SELECT</option>
                            <option value=""INBOUND"">INBOUND</option>
                            <option value=""OUTBOUND"">OUTBOUND</option>
                        </select>
                    </div>
                    <label class="""">Direction</label>
                    <div class=""form-group"">
                        <input type=""radio"" id=""radioInbound"" name=""radioDirection"" value=""I"" />&nbsp;&nbsp;
           ");
            // Joins the previous chunk partway through the indentation, so the split changes
            // nothing in the output. The Outbound radio shares the name radioDirection with
            // Inbound, so checking one clears the other.
            WriteLiteral(@"             <label class="""" for=""radioInbound""> Inbound </label>
                    </div>
                    <div class=""form-group"">
                        <input type=""radio"" id=""radioOutbound"" name=""radioDirection"" value=""O"" />&nbsp;&nbsp;
                        <label class="""" for=""radioOutbound""> Outbound </label>
                    </div>
                    <div class=""form-group"">
                        <label class="""">Code</label>
                        <input type=""text"" maxlength=""1"" class=""form-control text-type"" placeholder=""Lane Code"" name=""txtCode"" id=""txtCode"" />
                    </div>
                    <div class=""form-group"">
                        <label class="""">Description</label>
                        <input type=""text"" maxlength=""100"" class=""form-control text-type"" placeholder=""Lane Description"" id=""txtDesc"" name=""txtDesc"" />
                    </div>
                    <div class=""form-group"">
                        <lavel id=""lblShortDesc"">Short Description <i class=""form-control text-type"" s");
            // Starts mid-attribute: the previous chunk ended with s and this one begins with tyle,
            // forming style="font-size: 12px;" on the hint text.
            WriteLiteral(@"tyle=""font-size: 12px;"">(max 3 chars)</i></lavel>
                        <input type=""text"" class=""form-control text-type"" id=""txtShortDesc"" maxlength=""3"" />
                    </div>
                </div>
            </div>
        </div>
    </div>
</div>
");
#nullable restore
#line 71 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\Index.cshtml"
// Renders the CreateDirection partial synchronously and writes its HTML after the modal and before
// the script. Its Cancel button calls CloseDirectionModal, which must exist as a global function
// by the time a user clicks.
Write(Html.Partial("CreateDirection"));

#line default
#line hidden
#nullable disable
            // $ is called as soon as the browser parses this script tag, so the layout must
            // already have loaded jQuery and Bootstrap's modal plugin. modal() sets up the plugin
            // on the element, then modal('show') opens it.
            WriteLiteral("\r\n<script>\r\n    $(document).ready(function () {\r\n        $(\"#modalLaneDirection\").modal();\r\n        $(\"#modalLaneDirection\").modal(\'show\');\r\n        $(document).on(\'hide"
            );
            // The hide handler is delegated from document, so it applies to every hide.bs.modal
            // raised by #modalLaneDirection. That event fires when hiding begins, so the backdrop
            // gets HideDiv before the fade finishes. If no element has the class ModalFormHeader,
            // the text call does nothing.
            WriteLiteral(".bs.modal\', \'#modalLaneDirection\', function () {\r\n            $(\".modal-backdrop\").addClass(\"HideDiv\");\r\n        });\r\n        $(\".ModalFormHeader\").text(\"Lane Direction\");\r\n    });\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Model expression provider for tag helpers, injected at activation.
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
        /// JSON serialiser for markup, injected at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// HTML helper that serves the Html.Partial call above; injected at activation, so it is
        /// set before the page renders.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
