/*
 * Renders the Lane Operation Mode list inside the shared layout. The list is an AngularJS
 * uigridApp whose uigridCtrl drives a searchable ui-grid, and the add/edit form from the
 * CreateLaneOperation partial sits hidden beside it. Typing in the search box updates searchText
 * and calls refreshData. The closing script loads the grid data from /Configuration/LaneOperation.
 */
namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Abstractions;

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7d839487df0f7c9d5ba95f25486326075ee32a82", @"/Areas/Configuration/Views/LaneOperation/Index.cshtml")]
    public class Areas_Configuration_Views_LaneOperation_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
  
    // Layout is set before any markup is written, so this page's output is placed inside
    // _Layout.cshtml.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // The grid renders only while gridOptions.data has rows. With zero rows the watermark
            // div shows instead, and ng-if drops whichever of the two does not apply.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Lane Operation Mode List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection");
            WriteLiteral(" class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
   // The partial is rendered into this page's response, so the form and its DisplayEditData
   // function live in the same document as the grid. addEditData stays hidden until something
   // shows it.
   Write(Html.Partial("CreateLaneOperation"));

            // The script comes after all the markup, so the elements already exist when
            // GetCurrentPageName(1) and FetchGridData run. FetchGridData receives the list URL, an
            // array of eight numbers and false.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Configuration/LaneOperation"", [1,5,6,7,8,9,10,11], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are injected through RazorInject before the page executes. Html is the
        /// one used here, to render the partial.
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
        public IHtmlHelper<object> Html { get; private set; }
    }
}
