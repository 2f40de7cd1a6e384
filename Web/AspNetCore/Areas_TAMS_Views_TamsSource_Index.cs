/*
 * Renders the TAMS source list page into the shared layout: a search box, an AngularJS ui-grid
 * bound to gridOptions with paging, column moving, export, resizing and row selection, and a
 * hidden add/edit panel holding the CreateTamsSource partial. A script at the end starts loading
 * the grid rows from /TAMS/TamsSource as soon as it is parsed. The grid and the watermark use
 * opposite ng-if tests on gridOptions.data.length, so at most one of them is in the DOM at a time.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c563f60d435605c6b037afbd7c2da88de5c7fcce", @"/Areas/TAMS/Views/TamsSource/Index.cshtml")]
    public class Areas_TAMS_Views_TamsSource_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Selects the shared layout; the markup written by this method becomes that layout's
            // body.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The search box's ng-change calls refreshData on every edit of searchText, so
            // filtering follows each keystroke rather than waiting for a submit.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>TAMS Source List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-siz");
            WriteLiteral("e:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // The edit form is rendered into the page at once, inside the hidden addEditData div,
            // so its fields and script handlers exist before any row is chosen for editing.
            Write(Html.Partial("CreateTamsSource"));
            // FetchGridData runs while the page is still being parsed, whereas GetCurrentPageName
            // waits for the DOM to be ready.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    FetchGridData(""/TAMS/TamsSource"", [1, 2, 3], false);
    $(document).ready(function () {
        GetCurrentPageName();
    });
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are set by the framework's view activation before ExecuteAsync runs;
        /// Html is the one this view uses.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
