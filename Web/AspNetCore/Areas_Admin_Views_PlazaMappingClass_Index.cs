/*
 * Renders the admin "Class Mapping List" page inside the shared layout. It writes the markup for
 * an AngularJS ui-grid with a search box, a hidden add/edit panel that holds the
 * CreatePlazaMapping partial, and a script that loads the grid from "/Admin/PlazaMappingClass".
 * The grid shows only when gridOptions.data has rows; otherwise a watermark div shows. The page
 * model is dynamic and never read, and the injected helpers must be set before ExecuteAsync runs.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Html;
#line hidden
#line 1 "/Areas/Admin/Views/PlazaMappingClass/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
#line hidden
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Ties this class to its .cshtml source by a SHA1 hash, so the runtime can tell whether the
    /// source has changed since this class was built.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7a8b77d313e73ba22a05fe9d4159787d545c6c83", @"/Areas/Admin/Views/PlazaMappingClass/Index.cshtml")]
    public class Areas_Admin_Views_PlazaMappingClass_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Everything is written in order and nothing is awaited, which is why warning 1998 is
        /// switched off around this method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 1 "/Areas/Admin/Views/PlazaMappingClass/Index.cshtml"
  
    // Assigning Layout wraps all the output below in _Layout.cshtml, so this page supplies only
    // the body.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The markup is split across two WriteLiteral calls in the middle of the class
            // attribute ("clas" + "s="); the output is one continuous string, so any edit must
            // keep the two pieces joining cleanly.
            WriteLiteral("\r\n" + @"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Class Mapping List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection clas");
            WriteLiteral("s=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 38 "/Areas/Admin/Views/PlazaMappingClass/Index.cshtml"
   // Renders the CreatePlazaMapping partial in place, inside the addEditData div, which starts
   // hidden.
   Write(Html.Partial("CreatePlazaMapping"));

#line default
#line hidden
            // The script sits after all the markup, so the grid container and search box already
            // exist when FetchGridData runs; the index array and flag are passed through
            // unchanged.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchGridData(\"/Admin/PlazaMappingClass\", [1,2,4,6,9,10,13,14,15,16,17,18,19], false);\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills the RazorInject properties when it activates the page; Html is used
        /// by the Partial call above.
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
