/*
 * Renders the admin Lane Incidents list page as a Razor page with no typed model. ExecuteAsync
 * sets the shared layout and writes an AngularJS shell with a search box and a ui-grid under the
 * uigridCtrl controller. It places the CreateIncidents partial in a hidden add/edit container and
 * ends with a script that calls FetchGridData with the /Admin/LaneIncidents route. The injected
 * helper properties are set by the framework before the page executes; the page body uses only
 * Html, to render the partial.
 */
#pragma warning disable 1591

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
#line 1 "D:\Project\Deployment\tms.webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "D:\Project\Deployment\tms.webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ef2b095b1eed799a374481fee3086c3faa075c43", @"/Areas/Admin/Views/LaneIncidents/Index.cshtml")]
    public class Areas_Admin_Views_LaneIncidents_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Assigning Layout makes everything written below the body of the shared layout
            // instead of a standalone document; the ~ resolves from the application root.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The grid and the watermark use opposite ng-if tests on gridOptions.data.length, so
            // exactly one shows: the grid when there are rows, the watermark when the array is
            // empty. The search box calls refreshData on every text change.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Lane Incidents List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            // The partial is written inside addEditData, which starts out hidden through
            // display:none.
            Write(Html.Partial("CreateIncidents"));
            // The script sits at the end so the markup above is already in place when its calls
            // run.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Admin/LaneIncidents"", [1,5,7,8,9,10,11,12], false);
</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the only injected helper the page body uses, for the Html.Partial call.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
