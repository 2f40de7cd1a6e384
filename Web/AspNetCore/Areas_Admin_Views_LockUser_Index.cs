/*
 * Renders the admin lock-user list page: it sets the shared layout and writes a search and export
 * header with an AngularJS ui-grid container. It then embeds the CreateLockUser partial in a
 * hidden add/edit panel and ends with a script that starts the grid fetch for /Admin/LockUser.
 * Everything is written in document order by one ExecuteAsync call, which needs the injected Html
 * helper for the partial.
 */
namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1e1800fef33239ec79fdfd8a4220c0814735f94d", @"/Areas/Admin/Views/LockUser/Index.cshtml")]
    public class Areas_Admin_Views_LockUser_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            
    // Setting Layout anywhere in the body is enough, because the layout page is rendered after
    // this body finishes and places this output where it renders its body.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // The search box is bound to searchText and calls refreshData() on every change. The
            // Export span reaches the Angular scope of its own element to call export. Both rely
            // on uigridCtrl providing those members.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Lock User List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div>\r\n                            <div>\r\n                                <span id=\"btnExportData\" onclick=\"angular.element(this).scope().export(this)\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n                            </div>\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n   ");
            // ng-if creates the grid only when gridOptions.data has rows and the watermark only
            // when it has none, so with zero rows no grid or pagination exists.
            WriteLiteral(@"         <div>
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
            // Finds the CreateLockUser view by name through the view engine and writes its HTML
            // unencoded inside addEditData, which starts hidden.
            Write(Html.Partial("CreateLockUser"));
            // The script comes after all markup, so the grid container and the partial's elements
            // already exist when GetCurrentPageName and FetchGridData run.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchGridData(\"/Admin/LockUser\", [1], false);\r\n</script>");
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
        /// Set by the view engine before ExecuteAsync runs; the Html.Partial call above depends on
        /// it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
