#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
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
#line 1 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\CreateDirection.cshtml"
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
#line 2 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\CreateDirection.cshtml"
using tms_webapp.Model;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\CreateDirection.cshtml"
using tms_webapp.Controllers;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\Projects\TMS-2.0\tms-webapp\Areas\Admin\Views\LaneDirection\CreateDirection.cshtml"
using tms_webapp.Models;

#line default
#line hidden
#nullable disable

    #nullable restore
    /// <summary>
    /// Records the app-relative path this page answers to; the view engine matches a lookup such as
    /// Html.Partial("CreateDirection") from the LaneDirection views against this identifier, so
    /// moving or renaming the .cshtml changes which lookups find it.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Admin/Views/LaneDirection/CreateDirection.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Admin_Views_LaneDirection_CreateDirection : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs once per render and writes the markup straight to the output in order; it contains
        /// no awaits, so it completes synchronously and returns an already finished task. No layout
        /// is set, and a partial rendered through Html.Partial does not run _ViewStart, so the
        /// fragment lands exactly where the caller writes it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // WriteLiteral emits the text as-is with no HTML encoding, so the quotes and tags here
            // reach the browser unchanged. Both radios share the name radioDirection, so at most
            // one can be checked, and since neither starts checked, reading the group may give no
            // value at all.
            WriteLiteral(@"<div class=""row widget-main-no-padding-bottom"">
    <div class=""col-sm-3 divBordered"" style=""margin-top:2%;margin-left:2%;padding-bottom:40px;padding-right:30px;width:30%"">
            <div class=""form-group"">
                <label class="""">Form Direction</label>
                <select id=""cboFormDirect"" name=""cboFormDirection"" class=""form-control text-type"">
                    <option value=""SELECT"">SELECT</option>
                    <option value=""INBOUND"">INBOUND</option>
                    <option value=""OUTBOUND"">OUTBOUND</option>
                </select>
            </div>
                <label class="""">Direction</label>
                <div class=""form-group"">
                    <input type=""radio"" class="""" id=""radioInbound"" name=""radioDirection"" value=""I"" />&nbsp;&nbsp;
                    <label class="""" for=""radioInbound""> Inbound </label>
                </div>
                <div class=""form-group"">
                    <input type=""radio"" class="""" id=""radioOutbound"" name=""radioDirection"" value=""O"" />&nbsp;&nbsp;
                    <label class="""" for=""radioOutbound""> Outbound </label>
                </div>
                <div class=""form-group"">
                    <label class="""">Code</label>
                     <input type=""text"" maxlength=""1"" class=""form-control text-type"" placeholder=""Lane ");
            // Continues the previous literal mid-attribute: the earlier chunk ends with
            // placeholder="Lane and this one starts with Code", so together they produce
            // placeholder="Lane Code"; edits must keep the two chunks adjacent. The Short
            // Description input has no name attribute, so a plain form submit would leave it out,
            // and script must read it by the id txtShortDesc.
            WriteLiteral(@"Code"" name=""txtCode"" id=""txtCode"" />
                </div>
                <div class=""form-group"">
                    <label class="""">Description</label>
                    <input type=""text"" maxlength=""100"" class=""form-control text-type""  placeholder=""Lane Description"" id=""txtDesc"" name=""txtDesc"" />
                </div>
                <div class=""form-group"">
                    <lavel id=""lblShortDesc"">Short Description <i class=""form-control text-type"" style=""font-size: 12px;"">(max 3 chars)</i></lavel>
                    <input type=""text"" class=""form-control text-type"" id=""txtShortDesc"" maxlength=""3"" />
                </div>
            <div class=""col-sm-12"">
                <input type=""button"" id=""btnOk"" value=""OK"" class="""" />
                <input type=""button"" onclick=""CloseDirectionModal()"" value=""Cancel"" class="""" onmouseover=""this.style;"" onmouseout=""this.style"" data-dismiss=""modal"" aria-hidden=""true"" />
            </div>
    </div>
</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled by dependency injection when the page is activated, like the four properties
        /// below; default! only satisfies nullable analysis, and the private setter leaves the
        /// assignment to activation. It supplies model expressions to tag helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        /// <summary>
        /// URL helper for building action and content links; set at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        /// <summary>
        /// Invokes view components from this page; set at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        /// <summary>
        /// Serialises values to JSON for embedding in markup; set at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// HTML helper typed to dynamic because the page declares no model; set at activation.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
