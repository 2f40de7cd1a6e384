/*
 * Renders a lane entry form fragment with a disabled Location field, a Lane Type dropdown of seven
 * types, and a Direction dropdown (Inbound, Outbound). It also has a lane number of up to 10
 * characters, a description of up to 100 characters, and OK and Cancel buttons. OK calls a global
 * InsertLaneMaintenance function and Cancel calls CloseInboundCriteriaModal, so the hosting page
 * must define both. Cancel also dismisses the enclosing Bootstrap modal. The markup is fixed and
 * reads no model.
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\CreateLaneMaintenance.cshtml"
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
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\CreateLaneMaintenance.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\CreateLaneMaintenance.cshtml"
using tms_webapp.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneMaintenance\CreateLaneMaintenance.cshtml"
using tms_webapp.Models;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Identifier path that lets Html.Partial("CreateLaneMaintenance") from the LaneMaintenance
    /// views resolve to this page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneMaintenance/CreateLaneMaintenance.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneMaintenance_CreateLaneMaintenance : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the form in three literal chunks; the output is the same on every request.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Location is disabled, so the user cannot edit it and a normal form submit would skip
            // it; script has to set and read its value. Each dropdown opens on a SELECT entry
            // whose value is the text SELECT, so script that checks for a choice must compare
            // against that string rather than against an empty value.
            WriteLiteral(@"<div class=""row widget-main-no-padding-bottom"">
   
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
                    <option value=""Portal"">Portal</option>
                    <option value=""Scale"">Scale</option>
                    <option value=""Frontage"">Frontage</option>
                    <option value=""Smart Gate"">Smart Gate</option>
                    <option value=""Direct In"">Direct In</option>
                    <option v");
            // Starts mid-attribute: the previous chunk ends with <option v and this one begins
            // with alue=, completing the Direct Out option. Several Lane Type values contain
            // spaces (Smart Gate, Direct In, Direct Out), so script reading the selection gets
            // multi-word strings.
            WriteLiteral(@"alue=""Direct Out"">Direct Out</option>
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
                <input type=""text"" maxlength=""10"" class=""form-control text-type"" placeholder=""Lane Number"" id=""txtLaneNumber"" />
            </div>
            <div class=""form-group"">
                <label class="""">Description</label>
                <input type=""text"" maxlength=""100"" class=""form-control text-type"" placeholder=""Lane Description"" id=""txtLaneDesc"" />
            </div> 
 
                <input type=""button"" onc");
            // Begins with lick=, completing the onclick of the OK button started in the previous
            // chunk. Both buttons are of type button, so neither submits a form on its own; they
            // act only through their onclick handlers and, for Cancel, data-dismiss.
            WriteLiteral("lick=\"InsertLaneMaintenance()\" value=\"OK\" class=\"\" />\r\n                <input type=\"button\" onclick=\"CloseInboundCriteriaModal()\" value=\"Cancel\" class=\"\" onmouseover=\"this.style\" onmouseout=\"this.style\" data-dismiss=\"modal\" aria-hidden=\"true\" />\r\n  \r\n    </div>\r\n</div>");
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
