/*
 * Renders the admin page that lists user designations. It sets the shared layout and writes a
 * fixed shell for a searchable, paged client-side grid. It embeds the CreateUserDesig partial in a
 * hidden add/edit panel and ends with a script that requests grid data from
 * /Admin/UserDesignation. ExecuteAsync writes everything in sequence, and its partial call relies
 * on the injected Html property already being set.
 */
#pragma checksum "/Areas/Admin/Views/UserDesignation/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "07ed9a08bd23e99d2f7d608c775a554629b193aa"
namespace AspNetCore {
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"07ed9a08bd23e99d2f7d608c775a554629b193aa", @"/Areas/Admin/Views/UserDesignation/Index.cshtml")]
    public class Areas_Admin_Views_UserDesignation_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic> {
        #pragma warning disable 1998
        /// <summary>
        /// Each Write call appends to the response in call order, so the order of these calls is
        /// the order of the page markup.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            #line 3 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
  
    // Wraps this page's output in the shared layout instead of sending it as a standalone
    // document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The search box bound to searchText calls refreshData() on every change. On the
            // client, the grid renders only when gridOptions.data has rows, and the watermark only
            // when it is empty, so exactly one of the two shows.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>User Designation List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id");
            // This literal continues the id attribute begun in the previous call, so the two must
            // stay adjacent for the output to read id="myGrid".
            WriteLiteral("=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            #line 33 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
   // The partial's markup lands inside the addEditData div, whose display:none keeps the form out
   // of view when the page loads.
   Write(Html.Partial("CreateUserDesig"));

#line default
#line hidden
            // GetCurrentPageName waits for document ready, but FetchGridData runs as soon as the
            // script is parsed.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentPageName();
    });
    FetchGridData(""/Admin/UserDesignation"", [1,5,6,7,8,9,10,11], false);
</script>");
        }
        #pragma warning restore 1998
        #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/Index.cshtml"
            /// <summary>
            /// Typed to the dynamic model to match RazorPage&lt;dynamic&gt;; the Partial call above
            /// depends on this helper.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
