/*
 * Renders the admin vendor list page with a dynamic model. It sets the shared layout, writes fixed
 * markup for an AngularJS ui-grid with a search box, and puts the CreateVendor partial inside a
 * hidden add/edit panel. It ends with a script that asks the browser to load the rows. No row data
 * is written on the server; the grid is filled later by the client-side FetchGridData call. The
 * grid and the watermark use opposite ng-if tests on gridOptions.data.length, so exactly one of
 * them is in the page at a time.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Identity;

    #line default
    #line hidden
    #line 2 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 7 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 8 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 9 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Data.SqlClient;

    #line default
    #line hidden
    #line 10 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 11 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 12 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 13 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 1 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\Vendor\Index.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum of the view source at the listed path, so this class can be matched
    /// to that view source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ab4336ec1b0b7ef9dc5a08440cf36ed6185ee765", @"/Areas/Admin/Views/Vendor/Index.cshtml")]
    public class Areas_Admin_Views_Vendor_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in a fixed order: the layout assignment, then literal markup, then the
        /// partial, then the closing markup and script. Warning 1998 is turned off around it
        /// because the method is async but never awaits.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\Vendor\Index.cshtml"

    // The shared layout wraps everything this method writes. The layout renders after ExecuteAsync
    // returns, so setting Layout anywhere in the method has the same effect.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ng-app and ng-controller names, uigridApp and uigridCtrl, must match the module
            // and controller that the client script registers, or the grid stays empty. Each
            // change to the search box's searchText calls that controller's refreshData.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Vendor List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGri");
            // This literal continues mid-word from the previous write, and the two writes together
            // emit the class value myGrid. The watermark div is shown only while the grid has no
            // rows.
            WriteLiteral("d\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Html.Partial renders CreateVendor straight into the addEditData panel. The add/edit
            // form is therefore in the page from the first load, but hidden by display:none.
            Write(Html.Partial("CreateVendor"));
            // GetCurrentPageName(1) and FetchGridData run inline as soon as the browser parses
            // this script, not on document ready. The FetchGridData call passes the /Admin/Vendor
            // path, an array of column indexes and false.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Admin/Vendor"", [1,7,10,11,12,13,14,15,16], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The five RazorInject properties are assigned by the Razor runtime before ExecuteAsync
        /// runs. Nothing in this class sets them, because their setters are private.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html must be assigned before ExecuteAsync runs, because the Html.Partial call above goes
        /// through it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
