/*
 * Renders the admin list page for payment means inside the shared layout. The page holds an
 * AngularJS ui-grid under the uigridApp module and uigridCtrl controller, a search box, and a
 * hidden add/edit panel filled from a partial view. No model is used. The closing script supplies
 * the grid's data by calling FetchGridData with the list URL, a fixed array of integers and false,
 * so rows arrive from client-side code after the page loads.
 */
namespace AspNetCore
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;


    #line 1 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    #line 3 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    #line 4 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5a4e93583fb6bd1e2c9322b73e23760564bce646", @"/Areas/Admin/Views/PaymentMeans/Index.cshtml")]
    public class Areas_Admin_Views_PaymentMeans_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes markup straight into the page output in a fixed order; nothing is awaited, so the
        /// returned Task is already complete once every write has run.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            #line 2 "/Areas/Admin/Views/PaymentMeans/Index.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid element exists only while gridOptions.data holds at least one row; with
            // zero rows the watermark div shows instead. Every edit of the search box calls
            // refreshData through ng-change.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Payment Means</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myG");
            // The addEditData container starts with display:none, so the form placed inside it is
            // in the page but hidden until script shows it.
            WriteLiteral("rid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            #line 31 "/Areas/Admin/Views/PaymentMeans/Index.cshtml"
   // Renders the named partial synchronously and inlines its output here, inside the hidden
   // add/edit panel.
   Write(Html.Partial("CreatePaymentMeans"));

#line default
#line hidden
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Admin/PaymentMeans"", [1,4,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,23], false);
</script>");
        }
        #pragma warning restore 1998
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Filled by the Razor view activator through property injection before ExecuteAsync runs;
        /// the Html helper is what the partial call above uses.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
