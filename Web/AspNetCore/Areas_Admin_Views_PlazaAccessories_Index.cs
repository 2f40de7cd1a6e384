/*
 * Renders the Plaza Accessories admin list page inside the shared layout. The body is an AngularJS
 * shell bound to uigridApp and uigridCtrl, with a search box bound to searchText that calls
 * refreshData on every change. It holds a ui-grid that exists only while gridOptions.data has
 * rows, and a watermark div shown when it has none. A hidden addEditData container holds the
 * CreatePlazaAccessories partial, so the add/edit form is on the page from the start but not
 * displayed. A closing script calls GetCurrentPageName and FetchGridData once all of this markup
 * has been written.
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
    #line 1 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 2 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    #line 3 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 4 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #line 5 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Builder;
    
    #line default
    #line hidden
    #line 6 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Hosting;
    
    #line default
    #line hidden
    #line 7 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 8 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #line 9 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #line 10 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    #line 11 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.Extensions.Configuration;
    
    #line default
    #line hidden
    #line 12 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.Extensions.DependencyInjection;
    
    #line default
    #line hidden
    #line 13 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 14 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 15 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 16 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    
    #line default
    #line hidden
    #pragma warning restore 1591

    /// <summary>
    /// Ties this class to /Areas/Admin/Views/PlazaAccessories/Index.cshtml by a SHA1 checksum of
    /// that file, which the Razor hosting layer can use to tell whether the view source has
    /// changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"90a5ff2c5accbbc247730b4d54f485e1d728172c", @"/Areas/Admin/Views/PlazaAccessories/Index.cshtml")]
    public class Areas_Admin_Views_PlazaAccessories_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order; nothing is awaited, so the method runs to
        /// completion synchronously, and warning 1998 for an async method without await is switched
        /// off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 2 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\PlazaAccessories\Index.cshtml"
  
    // Because Layout names the shared layout, everything written below becomes the body that
    // _Layout.cshtml wraps rather than a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ng-if on the grid means the ui-grid directive, with its pagination, column-move,
            // export, resize and selection features, is created only while gridOptions.data has at
            // least one row. With an empty array the watermark div renders instead, so the two
            // never show together.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Plaza Accessories List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class");
            WriteLiteral(@"=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            // Html.Partial renders the named partial synchronously at this point, inside the
            // display:none addEditData div, so its form elements exist in the DOM even while the
            // list is the visible view.
            Write(Html.Partial("CreatePlazaAccessories"));
            // The script comes last so that the grid container and the partial's form are already
            // in the DOM when it runs. The path and the index array are passed to FetchGridData
            // exactly as written, with false as the third argument.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Admin/PlazaAccessories"", [1, 7, 9, 10, 11, 12, 13], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled from dependency injection before ExecuteAsync
        /// runs; the private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the only injected helper this page calls, for the Partial call that renders the
        /// add/edit form.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
