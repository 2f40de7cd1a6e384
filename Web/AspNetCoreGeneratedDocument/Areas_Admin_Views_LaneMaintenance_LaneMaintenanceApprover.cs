/*
 * Renders the lane maintenance approval page inside the shared layout. It loads a SpaceBar script
 * and stylesheet, defines a row-highlight style, and writes a Bootstrap modal containing an empty
 * eighteen-column table of lane requests under an empty title. The modal uses a static backdrop,
 * and nothing in this page opens it, fills the table or sets the title. That work is left to
 * script, with LaneMaintenanceApprover.js loaded last. The page reads no model or ViewBag data, so
 * its server output never varies.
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\LaneMaintenanceApprover.cshtml"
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
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\LaneMaintenanceApprover.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\LaneMaintenanceApprover.cshtml"
using tms_webapp.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\LaneMaintenanceApprover.cshtml"
using tms_webapp.Models;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path the view engine matches for the LaneMaintenanceApprover page under the Admin
    /// area's LaneMaintenance views.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneMaintenance/LaneMaintenanceApprover.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneMaintenance_LaneMaintenanceApprover : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Sets the layout and then writes the whole page as literals. The chunk boundaries below
        /// fall mid-word or mid-attribute and carry no meaning, but edits must keep the chunks in
        /// order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 6 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\LaneMaintenanceApprover.cshtml"
  
    // Applied after the body renders, so the styles, modal and scripts all end up wherever the
    // layout renders its body.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // The SpaceBar script is a plain synchronous tag, so it runs before the rest of this
            // body is parsed. row-highlight forces a green background and white text with
            // !important, so a highlighted row keeps these colours over normal-importance rules.
            // data-backdrop="static" stops Bootstrap from closing the modal when the backdrop is
            // clicked. The h5 has the id ModalFormHeaderApproval as well as the shared
            // ModalFormHeader class, so script can target this title alone.
            WriteLiteral(@"
<script src=""/mlib/js/plugins/Core/SpaceBar/spacebar.js""></script>
<link rel=""stylesheet"" href=""/mlib/js/plugins/Core/SpaceBar/spacebar.css"" />

<style>
    .row-highlight {
        background-color: #98c93f !important;
        color: #FFFFFF !important;
    }
</style>

<div class=""modal fade"" data-backdrop=""static"" id=""modalLaneMaintenanceApproval"" role=""dialog"">
    <div class=""modal-dialog"">
        <!-- Modal content-->
        <div class=""modal-content"" style=""background:#FFFFFF"">
            <div class=""row widget-main-no-padding-bottom"">
                <div id=""divLaneMaintenanceCriteria"" class=""col-sm-8 divBordered"" style=""border-right: 2px solid black;margin-top:2%;margin-left:2%;bottom:40px;padding-right:30px;width:1300px"">
                    <h5 id=""ModalFormHeaderApproval"" class=""ModalFormHeader""></h5>
                    <div class=""table-responsive col-sm-12"">
                        <table id=""laneMaintenance_datatable"" class=""datatable table table-bordered table-hover"" width=""100%"">
                            <thead class=""datatable-header"">
                        ");
            // First header cells: Request By and Baseline Number, with Division starting at the
            // end of the chunk. data-container="body" makes Bootstrap attach each tooltip to the
            // body element instead of inside its header cell.
            WriteLiteral(@"        <tr>
                                    <th>
                                        <label>Request By</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Requestor"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Baseline Number</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Baseline Number"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Division</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" ");
            // Continues the Division header mid-attribute, then adds Short Description and starts
            // Lane Location.
            WriteLiteral(@"data-toggle=""tooltip"" data-original-title=""Division"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Short Description</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Short Description"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Location</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Location"" data-trigger=""hover""
                                           data-container=""body""><");
            // Begins with /i>, completing the closing tag of the Lane Location icon, then adds the
            // Lane Code, Lane Type and Lane Name headers.
            WriteLiteral(@"/i>
                                    </th>
                                    <th>
                                        <label>Lane Code</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Code"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Type</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Type"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Name</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-pla");
            // Completes Lane Name from mid-attribute, then adds Lane Number and Lane Start Street
            // #. The label for the latter shows # while its tooltip spells out Number.
            WriteLiteral(@"cement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Name"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Number</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Number"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Start Street #</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Start Street Number"" data-trigger=""hover""
                                           data-containe");
            // Finishes the start-street number header, then adds the start-street side and
            // start-street name columns.
            WriteLiteral(@"r=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Start Street Side</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Start Street Side"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane Start Street</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Start Street"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
     ");
            // Adds the start-street direction column, then opens the end-street group with side
            // before number. That is the reverse of the start-street group, which has number
            // before side, so scripts must not assume the two groups line up field by field.
            WriteLiteral(@"                                   <label>Lane Start Street Direction</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane Start Street Direction"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane End Street Side</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane End Street Side"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane End Street #</label>
                                        <i class=""icon-info22 ");
            // Completes the end-street number icon, then adds the end-street name and end-street
            // direction columns.
            WriteLiteral(@"tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane End Street #"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Line End Street</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Lane End Street"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Lane End Street Direction</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data");
            // Support Doc. is the eighteenth and last column. Rows filled by script need eighteen
            // cells in header order: requester, baseline, division, short description, location,
            // code, type, name, number, the four start-street fields, the four end-street fields,
            // then the support document.
            WriteLiteral(@"-toggle=""tooltip"" data-original-title=""Lane End Street Direction"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                    <th>
                                        <label>Support Doc.</label>
                                        <i class=""icon-info22 tooltipField""
                                           data-placement=""top"" data-toggle=""tooltip"" data-original-title=""Support Document Number"" data-trigger=""hover""
                                           data-container=""body""></i>
                                    </th>
                                </tr>
                            </thead>
                            <tbody>
");
            // Closes the empty tbody, the table and the modal, then loads
            // LaneMaintenanceApprover.js. Because this tag comes after all of this page's markup,
            // every element above already exists when the script runs, so it can look them up
            // without waiting for document ready.
            WriteLiteral(@"                            </tbody>
                        </table>
                    </div>
                </div>
            </div>
        </div>

    </div>
</div>

<script src=""/mdl/LaneMaintenanceApprover.js""></script>");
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
