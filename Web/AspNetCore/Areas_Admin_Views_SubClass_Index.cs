/*
 * Renders the Admin list page for sub classes. It selects the shared layout, writes an AngularJS
 * ui-grid area with a search box and an empty-state watermark, and places the CreateSubClass
 * partial inside a hidden add/edit block. A closing script then starts loading grid data from
 * /Admin/SubClass. All output comes from sequential writes in ExecuteAsync, and the grid markup is
 * split across two literals that must stay adjacent.
 */
#pragma checksum "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\SubClass\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "68b5630870e5249f52a0cf99cb0ac4e1c0855039"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using System.Web;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 81 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 3 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\SubClass\Index.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\SubClass\Index.cshtml"
using Microsoft.Extensions.Primitives;

#line default
#line hidden
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\SubClass\Index.cshtml"
using System.Text.Encodings.Web;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"68b5630870e5249f52a0cf99cb0ac4e1c0855039", @"/Areas/Admin/Views/SubClass/Index.cshtml")]
    public class Areas_Admin_Views_SubClass_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly top to bottom. Nothing is awaited, so warning 1998 is disabled
        /// around the method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // A bare line break is written before the layout is set, matching the view's leading
            // newline.
            WriteLiteral("\r\n");
            // The "~" prefix makes this root-relative, so being inside the Admin area does not
            // change which layout file is used.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // Opposite ng-if tests on gridOptions.data.length mean only one element is present.
            // The grid shows when rows exist and the watermark when there are none. Every edit to
            // the search box calls refreshData().
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Sub Class List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGr");
            // This continues the class attribute mid-word: "myGr" plus "id" gives "myGrid". The
            // two writes must stay adjacent and in this order.
            WriteLiteral("id\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // The add/edit form is rendered up front inside addEditData, which starts hidden with
            // display:none.
            Write(Html.Partial("CreateSubClass"));

            // The script follows all the markup, so the grid container and the form already exist
            // when FetchGridData runs.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchGridData(\"/Admin/SubClass\", [1,3,7,8,9,10,13,14,15], false);\r\n</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The framework assigns Html, like the other injected properties, before ExecuteAsync
        /// runs. The partial call above depends on it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
