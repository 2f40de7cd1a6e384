/*
 * Renders the lane maintenance page inside the shared layout. It writes a Bootstrap modal holding
 * a lane entry panel and an empty five-column lane table, then the CreateLaneMaintenance partial,
 * one value taken from ViewBag.generalParameters, a startup script, and the page's stylesheet and
 * script from /mdl. When the document is ready, the startup script opens the modal and titles
 * elements with class ModalFormHeader "Lane Maintenance". It also tags the backdrop with HideDiv
 * whenever the modal starts hiding. No table rows are written here, so rows appear only if client
 * script fills the tbody.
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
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
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
using tms_webapp.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
using tms_webapp.Models;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path the view engine matches for the LaneMaintenance Index page in the Admin
    /// area.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneMaintenance/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneMaintenance_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Sets the layout before writing anything, then emits the modal, the partial, the
        /// parameter value and the scripts in that order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 5 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
   
    // Wraps the output in the shared layout, which is rendered after this body completes.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Leading whitespace before the modal markup; it has no visible effect.
            WriteLiteral("\r\n\r\n ");
            // Left panel of the modal holds the same entry fields as the partial, plus a CREATE
            // NEW button. That button has no id or onclick, so any click behaviour has to be bound
            // by script through its classes or position.
            WriteLiteral(@"
<div class=""modal fade"" id=""modalLaneManager"" role=""dialog"">
    <div class=""modal-dialog"">

        <!-- Modal content-->
        <div class=""modal-content"" style=""background:#FFFFFF"">
            <div class=""row widget-main-no-padding-bottom"">
                <div class=""col-sm-3 divBordered"" style=""margin-top:2%;margin-left:2%;bottom:40px;padding-right:30px;width:40%"">
                    <div class=""form-group"">
                        <label class="""">Location</label>
                        <input type=""text"" maxlength=""50"" title=""Lane code depends on user location."" class=""form-control text-type"" placeholder=""Location"" id=""txtLocation"" disabled />
                    </div>
                    <div class=""form-group"">
                        <label class=""averia-type"">Lane Type</label>
                        <select class=""form-control text-type"" id=""cboLaneType"">
                            <option value=""SELECT"">SELECT</option>
                            <option value=""Gate"">Gate</option>
                            <option value=""Portal"">Portal</o");
            // Completes the Portal option: the previous chunk ended with </o and this one begins
            // with ption>. The Lane Type and Direction values here match the partial's exactly, so
            // script reading either copy gets the same strings.
            WriteLiteral(@"ption>
                            <option value=""Scale"">Scale</option>
                            <option value=""Frontage"">Frontage</option>
                            <option value=""Smart Gate"">Smart Gate</option>
                            <option value=""Direct In"">Direct In</option>
                            <option value=""Direct Out"">Direct Out</option>
                        </select>
                    </div>
                    <div class=""form-group"">
                        <label class="""">Direction</label>
                        <select class=""form-control text-type"" id=""cboDirection"">
                            <option value=""SELECT"">SELECT</option>
                            <option value=""Inbound"">Inbound</option>
                            <option value=""Outbound"">Outbound</option>
                        </select>
                    </div>
                    <div class=""form-group"">
                        <label class="""">Lane Number</label>
                        <input type=""text"" maxlength=");
            // Starts inside the maxlength attribute: the previous chunk ended with maxlength= and
            // this one supplies "10". The right panel's h5 carries the class ModalFormHeader,
            // which the startup script fills with the page title.
            WriteLiteral(@"""10"" class=""form-control text-type"" placeholder=""Lane Number"" id=""txtLaneNumber"" />
                    </div>
                    <div class=""form-group"">
                        <label class="""">Description</label>
                        <input type=""text"" maxlength=""100"" class=""form-control text-type"" placeholder=""Lane Description"" id=""txtLaneDesc"" />
                    </div>
                    <input type=""button"" value=""CREATE NEW"" class=""btn btn-info"" style=""font-weight: bold; width:30%"" />
                </div>
                <div id=""divLaneMaintenance"" class=""col-sm-8 divBordered"" style=""border-right: 2px solid black;margin-top:2%;margin-left:2%;bottom:40px;padding-right:30px;width:1300px"">
                    <h5 class=""ModalFormHeader""></h5>
                    <div class=""table-responsive col-sm-12""> 
                        <table id=""laneMaintenance_datatable"" class=""datatable table table-bordered table-hover"" width=""100%"">
                            <thead class=""datatable-header"">
                                <tr>
 ");
            // Each header cell pairs a label with an info icon whose hover text sits in
            // data-original-title. The five columns run Lane Code, Lane Type, Lane Number,
            // Description, Direction, so rows added by script need their cells in that order.
            WriteLiteral(@"                                   <th>
                                        <label>Lane Code</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Code"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Type</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Location"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Number</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""");
            // Continues the Lane Number header from mid-attribute, completing
            // data-placement="top".
            WriteLiteral(@"top"" data-toggle=""tooltip"" data-original-title=""Lane Number"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Description</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Description"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Direction</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Direction"" data-trigger=""hover""
                                    ");
            // Closes the Direction header and the header row, leaving the table at exactly five
            // columns.
            WriteLiteral(@"       data-container=""body""></i>
                                    </th>
                                </tr>
                            </thead>
                            <tbody>
 ");
            // The tbody is written empty and closed here along with the modal; no rows come from
            // the server.
            WriteLiteral(@"                            </tbody>
                        </table>
                    </div>
                </div>
            </div>
        </div>
    </div>
</div>
");
#nullable restore
#line 102 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
// Renders the CreateLaneMaintenance partial after the modal; its OK button calls
// InsertLaneMaintenance and its Cancel button calls CloseInboundCriteriaModal, so both must exist
// globally by the time a user clicks.
Write(Html.Partial("CreateLaneMaintenance"));

#line default
#line hidden
#nullable disable
            // Blank lines separating the partial from the parameter output.
            WriteLiteral("\r\n\r\n");
#nullable restore
#line 104 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\Index.cshtml"
// Writes the DefaultValue of the item at index 17 of ViewBag.generalParameters, HTML-encoded
// unless it is already IHtmlContent. The lookup is dynamic, so the action must supply a collection
// of at least 18 items, each exposing DefaultValue. If ViewBag has no such entry or the collection
// is shorter, rendering throws here. The value appears as bare text between the partial and the
// script tag.
Write(ViewBag.generalParameters[17].DefaultValue);

#line default
#line hidden
#nullable disable
            // $ runs as soon as the browser parses this tag, so the layout must already have
            // loaded jQuery and Bootstrap. On document ready, modal() sets up the plugin and
            // modal('show') opens it. The hide handler is delegated from document, so it applies
            // each time #modalLaneManager starts hiding.
            WriteLiteral("<script>\r\n    $(document).ready(function () {\r\n\r\n        $(\"#modalLaneManager\").modal();\r\n        $(\"#modalLaneManager\").modal(\'show\');\r\n       " +
" $(document).on(\'hide.bs.modal\', \'#modalLaneManager\', function () {\r\n            $(\".modal-backdrop\").addClass(\"HideDiv\");\r\n        });\r\n        $(\".ModalFormHeader\").text(\"Lane Maintenance\");\r\n\r\n");
            // Closes the ready handler, then loads LaneMaintenance.css and LaneMaintenance.js. The
            // script file loads after the inline handler is registered, but the handler runs only
            // at document ready. By then this synchronous script has finished loading, so any
            // functions it defines are available inside the handler.
            WriteLiteral(@"    });
</script>
<link rel = ""stylesheet"" href = ""/mdl/LaneMaintenance.css"" />
<script src = ""/mdl/LaneMaintenance.js""></script >");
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
