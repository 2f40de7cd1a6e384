/*
 * Renders the Cashup Process list page inside the shared layout. ExecuteAsync writes the output in
 * the order of its calls. It writes an AngularJS container with a search box and a ui-grid, shown
 * only when the grid data has rows and otherwise replaced by a watermark. It then adds the
 * CreateCashup partial inside a hidden addEditData div and ends with a script that loads the grid
 * from the /TAMS/CashupProcess endpoint.
 */
#pragma checksum "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "49c18af823c0ffcecb9e93718f5ea765a8f97558"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\Index.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    /// <summary>
    /// Records the SHA1 hash of the view source so the Razor runtime can match this class to its
    /// .cshtml file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"49c18af823c0ffcecb9e93718f5ea765a8f97558", @"/Areas/TAMS/Views/CashupProcess/Index.cshtml")]
    public class Areas_TAMS_Views_CashupProcess_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// The Razor framework sets these injected helpers before ExecuteAsync runs; Html is the
        /// one used to render the partial.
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
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, which is why warning 1998 is disabled around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 1 "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\Index.cshtml"
  
    // The layout is applied after this page finishes, so everything written here becomes the
    // layout's body.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid's id attribute is split across this literal and the next, and the two
            // pieces only join as myGrid in that order. Because of the ng-if, the grid element
            // exists only while gridOptions.data has rows.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Cashup Process List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myG");
            WriteLiteral("rid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 29 "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\Index.cshtml"
   // Renders CreateCashup in place, so its markup ends up inside the hidden addEditData div.
   Write(Html.Partial("CreateCashup"));

#line default
#line hidden
            // FetchGridData gets the endpoint, the column indexes 1 to 8 and false. Once the DOM
            // is ready, the script hides any element with id btnAddData.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    //FetchGridData(\"/TAMS/CashupProcess\", [1, 4, 5, 6, 7, 9, 10, 11, 12, 13, 14, 15], false);\r\n    FetchGridData(\"/TAMS/CashupProcess\", [1, 2, 3, 4, 5, 6, 7, 8], false);\r\n    $(document).ready(function () {\r\n        $(\"#btnAddData\").hide();\r\n    });\r\n</script>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
