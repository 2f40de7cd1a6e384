/*
 * Renders the lane login mode list page inside the shared layout. It holds a search box and an
 * AngularJS ui-grid under the uigridApp module, plus a hidden container with the CreateLaneLogin
 * partial for adding and editing. A closing script starts the grid load. ExecuteAsync writes all
 * markup in one pass, and the injected Html helper is the only service it calls. Rows are fetched
 * later in the browser from /Configuration/LaneLogin.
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
#line 1 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\_ViewImports.cshtml"

#line default
#line hidden
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;

#line 1 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\LaneLogin\Index.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
    /// <summary>
    /// The SHA1 is a hash of the .cshtml at the given path, which lets the Razor hosting layer
    /// check whether this class still matches that source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d7cf8428a32a785aa5a6af17c0ab49c51092d943", @"/Areas/Configuration/Views/LaneLogin/Index.cshtml")]
    public class Areas_Configuration_Views_LaneLogin_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await and completes synchronously, and warning 1998 is suppressed around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 2 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\LaneLogin\Index.cshtml"
  
    // Setting Layout makes the shared layout render around everything this method writes.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid div and the watermark div are mutually exclusive on
            // gridOptions.data.length, so an empty result shows only the watermark. Each edit in
            // the search box updates searchText and calls refreshData.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Lane Login Mode List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">");
            WriteLiteral(@"

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 37 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\LaneLogin\Index.cshtml"
   // The add/edit form is written into this same response inside the hidden addEditData div, so
   // showing it needs no further page request.
   Write(Html.Partial("CreateLaneLogin"));

#line default
#line hidden
            // The script comes after the markup, so the elements above exist when it runs.
            // FetchGridData receives the LaneLogin route, a list of numbers and false.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Configuration/LaneLogin"", [1,2,7,8,9,10,11,12,13], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator sets these injected properties before ExecuteAsync runs. Html is the
        /// one this page uses, for the partial call.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
