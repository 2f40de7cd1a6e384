/*
 * Renders the admin fare offer list page as fixed HTML inside the shared layout. The markup hosts
 * the AngularJS app uigridApp, whose uigridCtrl scope supplies searchText, refreshData and
 * gridOptions for a paged, exportable ui-grid. A watermark stands in while there are no rows. A
 * hidden addEditData section carries the _SaveUpdateOffer partial, and a closing script passes
 * /Admin/Fare/GetOfferConfigureDetail to FetchGridData.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Html;
    #line 7 ""
    #line default
    #line 1 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
    
    #line default
    #line hidden
    #line 8 ""
    #line default
    #line 2 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
    
    #line default
    #line hidden
    #line 9 ""
    #line default
    #line 3 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
    
    #line default
    #line hidden
    #line 10 ""
    #line default
    #line 4 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
    
    #line default
    #line hidden
    #line 11 ""
    #line default
    #line 5 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// SHA1 checksum of the view source at the given path, so that file can be checked against what
    /// this class was built from.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1a8ec3d1af72d0892a5e9db88603b34d562e6aa1", @"/Areas/Admin/Views/Fare/OfferConfig.cshtml")]
    public class Areas_Admin_Views_Fare_OfferConfig : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the markup, then the partial, then the closing script, in call order. Nothing is
        /// awaited, so warning 1998 is suppressed around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            #line 1 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
 #line default
#line hidden

            // The header goes out as an HTML comment, visible in the page source but not
            // displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Company                           : Contoso Ltd\r\n      Page Name\t\t\t                : OfferConfig.cshtml\r\n      Description\t                    : Fare offer configuration.\r\n      Created By\t\t\t\t\t    : Jane Doe\r\n      Page                              : Offer configuration.\r\n  ----------------------------------------------------------------------------------------------->\r\n");

#line 10 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
#line 11 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
  
    // Page title for the layout, passed through ViewData.
    ViewData["Title"] = "OfferConfig";
    // Renders this page as the body of the shared layout.
    Layout = "~/Views/Shared/_Layout.cshtml"; 

#line default
#line hidden
            // Every change to the search box updates searchText and calls refreshData through
            // ng-change. While gridOptions.data is empty, ng-if keeps the grid out of the DOM
            // entirely; it is created only once rows are present.
            WriteLiteral("\r\n    <div class=\"q-container\" ng-app=\"uigridApp\">\r\n        <div id=\"viewGridData\">\r\n            <div ng-controller=\"uigridCtrl\">\r\n                <div class=\"heading\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div id=\"heading\"><strong>Fare Offer List</strong></div>\r\n                        </div>\r\n                        <div class=\"w3-col s8 w3-right-align\">\r\n                            <div id=\"HeaderButton\">\r\n                                <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <br />\r\n                <div>\r\n                    <div>\r\n                        <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-co");
            // The watermark is shown in place of the grid when the data array has length zero.
            WriteLiteral("lumns ui-grid-selection  class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                        </div>\r\n                        <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div id=\"addEditData\" style=\"display:none;\">\r\n            ");
#line 36 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\OfferConfig.cshtml"
       // The edit form partial is rendered on the server into the hidden addEditData div, so its
       // markup is in the page from load.
       Write(Html.Partial("_SaveUpdateOffer"));

#line default
#line hidden
            // GetCurrentPageName waits for document ready. FetchGridData is called as soon as the
            // script is parsed, which happens after the grid markup above it.
            WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n\r\n    <script type=\"text/javascript\">\r\n        $(document).ready(function () {\r\n            GetCurrentPageName();\r\n        });\r\n        FetchGridData(\"/Admin/Fare/GetOfferConfigureDetail\", [1, 3, 5, 10, 11], false, true, true); // 178     \r\n    </script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are assigned from request services when the page is activated,
        /// before ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// This Html helper renders the _SaveUpdateOffer partial above.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
