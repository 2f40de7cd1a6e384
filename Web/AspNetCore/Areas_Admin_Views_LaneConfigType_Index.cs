/*
 * Renders the admin list page for lane config types inside the shared site layout. The page holds
 * a search box, an AngularJS ui-grid bound to uigridCtrl and the CreateLaneConfig partial in a
 * hidden add/edit block. A closing script loads grid rows from /Admin/LaneConfigType, passing a
 * list of column indexes. Once the document is ready, that script calls GetCurrentPageName. The
 * helper properties at the end are set by the view engine before ExecuteAsync writes anything, and
 * Html is what renders the partial.
 */
#pragma checksum "/Areas/Admin/Views/LaneConfigType/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "da8f12ccc3232282997a42b2a0d67aa7f88861cf"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// Names the view file this class renders, by path and SHA1 hash.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"da8f12ccc3232282997a42b2a0d67aa7f88861cf", @"/Areas/Admin/Views/LaneConfigType/Index.cshtml")]
    public class Areas_Admin_Views_LaneConfigType_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits the page in one forward pass, so the order of writes is the order of the HTML. The
        /// inline script therefore sits after the grid markup and the partial. That placement lets
        /// FetchGridData find uigridCtrl's elements already in the page.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Razor reads Layout only after the body has run, so setting it after this first write
            // still wraps the whole output in the shared layout.
            WriteLiteral("\r\n");
#line 2 "/Areas/Admin/Views/LaneConfigType/Index.cshtml"
  
    // Uses the shared site layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid is only built when rows exist. With no rows, ng-if removes it and the
            // watermark shows instead. Every change to the search box calls refreshData.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong></strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
      ");
            // This literal continues the markup of the previous write, and the two together form
            // one continuous fragment. The watermark's ng-if is the exact negation of the grid's
            // condition, so at most one of the two is in the DOM at a time.
            WriteLiteral(@"              <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 43 "/Areas/Admin/Views/LaneConfigType/Index.cshtml"
   // The Create/Edit partial is rendered inside the hidden addEditData block, so its ready handler
   // runs at page load even before the form is shown.
   Write(Html.Partial("CreateLaneConfig"));

#line default
#line hidden
            // FetchGridData runs as soon as the script is read, before the ready handler calls
            // GetCurrentPageName.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
    });

    FetchGridData(""/Admin/LaneConfigType"", [1,2,3,6,7,8,9,10,11,12,13,14], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view engine fills properties marked with this attribute from the request's services
        /// when it activates the page, so they are set before ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper is typed to dynamic to match the page's RazorPage&lt;dynamic&gt; model type.
        /// ExecuteAsync calls it to render CreateLaneConfig into the hidden addEditData block.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
