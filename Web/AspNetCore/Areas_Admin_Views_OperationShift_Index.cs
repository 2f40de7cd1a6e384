/*
 * Renders the admin list page for operation shifts. It registers a stylesheet and a grid script as
 * layout sections, chooses the shared layout, and writes an AngularJS ui-grid bound to uigridCtrl,
 * with a search box whose every change calls refreshData(). The create/edit form from the
 * CreateOperationShift partial goes into a hidden addEditData block on the same page, so the list
 * and the form share one page load. A closing script then calls FetchGridData with the
 * /Admin/OperationShift address to fill the grid.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    #line hidden
    /// <summary>
    /// The attribute ties this class to the Razor view at the given path through a SHA1 checksum of
    /// that view's text, which the Razor runtime can compare against the view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"937fd3622c956cc5a29720b7420edadec5f22a72", @"/Areas/Admin/Views/OperationShift/Index.cshtml")]
    public class Areas_Admin_Views_OperationShift_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Creates the scope manager on first access and reuses it afterwards, handing it the
        /// page's StartTagHelperWritingScope and EndTagHelperWritingScope so tag helper content can
        /// be buffered in nested scopes.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        #line hidden
        /// <summary>
        /// The view activator sets each RazorInject property before ExecuteAsync runs; of these,
        /// only Html is read below, to render the partial form.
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
        /// <summary>
        /// Writes the page body in order and registers the sections; the layout chosen below is
        /// rendered after this method finishes and places the body and sections.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // DefineSection only registers the callback; nothing reaches the output until the
            // layout asks for the "styles" section.
            DefineSection("styles", async() => {
                WriteLiteral("\r\n    \r\n    <link href=\"/css/uigridPopup.css\" rel=\"stylesheet\" />\r\n");
            }
            );
            WriteLiteral("\r\n");
            DefineSection("scripts", async() => {
                WriteLiteral("\r\n    <script type=\"text/javascript\" src=\"/js/uigrid-ctrl.js\"></script>\r\n");
            }
            );
            WriteLiteral("\r\n");
            // Setting Layout here still works after the sections above, because the layout is
            // applied only once the body has been written.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The ng-if tests on gridOptions.data.length show the grid only when rows exist and
            // the watermark only when there are none, so exactly one of them is visible at a time.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Operation Shift List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection cla");
            WriteLiteral("ss=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Renders the CreateOperationShift partial with its markup and script into the hidden
            // block, so functions such as DisplayEditData exist on this page for the grid to call.
            Write(Html.Partial("CreateOperationShift"));
            // The inline script runs when the browser reaches it, after the grid markup and the
            // partial form are already in the document.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchGridData(\"/Admin/OperationShift\", [1,7,8,9,10,11,12,13], false);\r\n</script>");
        }
    }
}
#pragma warning restore 1591
