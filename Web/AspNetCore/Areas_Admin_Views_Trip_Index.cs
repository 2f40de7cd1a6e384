/*
 * Renders the admin trip list page inside the shared layout as an AngularJS app whose controller
 * shows trips in a ui-grid. The grid supports paging, column moving and resizing, export and row
 * selection, and a search box narrows the rows. A hidden addEditData block embeds the CreateTrip
 * partial, so the add/edit form is on the same page as the list. A closing script names the page
 * and requests grid data from the /Admin/Trip route.
 */
#pragma checksum "/Areas/Admin/Views/Trip/Index.cshtml" "SHA1" "1befa83a78f6a93714b4c211d5e822c87cac8f62"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 2 "/Areas/Admin/Views/Trip/Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// The view has no typed model (RazorPage&lt;dynamic&gt;), and its body only writes markup and
    /// sets the layout.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1befa83a78f6a93714b4c211d5e822c87cac8f62", @"/Areas/Admin/Views/Trip/Index.cshtml")]
    public class Areas_Admin_Views_Trip_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #region global::tms_webapp.Areas.Admin.Views._Admin, tms-webapp, Version=3.0.0.2, Culture=neutral, PublicKeyToken=null
        #line hidden
        /// <summary>
        /// Properties marked RazorInject are filled by the view engine before ExecuteAsync runs,
        /// and Html is the one this body uses, for the partial.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #endregion
        #line hidden
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 3 "/Areas/Admin/Views/Trip/Index.cshtml"
  
    // With Layout set, the body written here is placed inside the shared layout page when the
    // response is produced.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // ng-if shows the grid only while gridOptions.data has rows and the watermark div only
            // when it is empty. The search box calls refreshData() on each change of searchText.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Trip List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\"");
            WriteLiteral(" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Html.Partial renders CreateTrip straight into the output at this point, inside a div
            // styled display:none, so the form is in the page but hidden on load.
            Write(
#line 26 "/Areas/Admin/Views/Trip/Index.cshtml"
           Html.Partial("CreateTrip")

#line default
#line hidden
            );
            // The script comes after the grid markup, so the elements it works on already exist
            // when it runs.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchGridData(\"/Admin/Trip\", [1,4,5,6,7,8,9,10], false);\r\n</script>");
        }
    }
}
#pragma warning restore 1591
