/*
 * Renders the Plaza Operation Type list page inside the shared layout. The page has a search box,
 * an AngularJS ui-grid bound to the uigridApp module, and a hidden container that holds the
 * CreatePlazaOperation partial for adding and editing. ExecuteAsync writes the markup in order,
 * emitting the partial between two literal blocks. It ends with a script that calls
 * GetCurrentPageName and FetchGridData to load rows from the PlazaOperationType endpoint. The Html
 * helper used for the partial is an injected property, so it must be set before ExecuteAsync runs.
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
    #line 1 "D:\TIPLDOTNETCORE\BriviLin\tms-netcore-migration\tms-webapp\Areas\Configuration\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The SHA1 checksum and path name the Index.cshtml source this class renders, so the class can
    /// be matched to that view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9a8c09926e3b8cc1fbd3cca757527fac2ab3b851", @"/Areas/Configuration/Views/PlazaOperationType/Index.cshtml")]
    public class Areas_Configuration_Views_PlazaOperationType_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 3 "D:\TIPLDOTNETCORE\BriviLin\tms-netcore-migration\tms-webapp\Areas\Configuration\Views\PlazaOperationType\Index.cshtml"
  
    // Setting Layout makes everything written below the body of the shared layout rather than a
    // standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ui-grid element only exists while gridOptions.data has at least one row. With
            // zero rows, the watermark div is shown instead. Every change to the search text calls
            // refreshData on the controller scope.
            WriteLiteral(@"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Plaza Operation Type List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selectio");
            // This literal finishes the grid div's attribute list that the previous literal left
            // open, so nothing may be written between the two calls.
            WriteLiteral("n class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 32 "D:\TIPLDOTNETCORE\BriviLin\tms-netcore-migration\tms-webapp\Areas\Configuration\Views\PlazaOperationType\Index.cshtml"
   // The partial's form markup lands inside the addEditData div, which starts hidden.
   Write(Html.Partial("CreatePlazaOperation"));

#line default
#line hidden
            // The array is handed to FetchGridData unchanged; what its values select is decided
            // inside that function.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Configuration/PlazaOperationType"", [1,5,6,7,8,9,10,11], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is filled from dependency injection when the page is
        /// activated, before ExecuteAsync uses it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
