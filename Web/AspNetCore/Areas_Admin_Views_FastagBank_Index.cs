/*
 * Renders the admin page that lists Fastag banks. The page has the shared layout, a search box, an
 * AngularJS ui-grid container under uigridCtrl, and a hidden add/edit section filled from the
 * CreateFastagBank partial. A script then loads the grid data and wires up a plaza selector.
 * ExecuteAsync writes everything in document order, so the partial's HTML ends up inside the
 * hidden addEditData div before the trailing script runs in the browser. The injected helper
 * properties are assigned before ExecuteAsync runs, and Html is the one this method reads.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// The checksum attribute ties this class to the Index.cshtml source path; the page is typed as
    /// dynamic and reads no model values.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"567fdfe6aa37be68d7c22f4ace8326c1dbfd2b4c", @"/Areas/Admin/Views/FastagBank/Index.cshtml")]
    public class Areas_Admin_Views_FastagBank_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Output is built from sequential writes only; nothing is awaited, so the method finishes
        /// synchronously even though it is declared async.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {

WriteLiteral("\r\n");
  
    // Layout is set before any body markup matters, so the shared _Layout page wraps everything
    // written here.
    Layout = "~/Views/Shared/_Layout.cshtml";

// The divSelectCloseTollPlaza select starts hidden with a single -SELECT- option and is filled
// later by BindPlaza. Through ng-model searchText, the search box calls refreshData() on every
// change. This literal ends in the middle of the header, and the next write closes it.
WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                    <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n                </div>\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Fastag Bank List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n        ");
// Because of ng-if, element myGrid exists only while gridOptions.data has rows; with zero rows the
// watermark div is rendered instead. The script below therefore checks for a missing element
// before touching the grid's scope.
WriteLiteral("                </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Html.Partial renders the create/edit form synchronously and writes its HTML inline
            // inside addEditData, which stays hidden until other script shows it.
            Write(Html.Partial("CreateFastagBank"));

// FetchGridData runs as soon as the script is parsed, not on ready. On ready, the grid is hidden
// if myGrid is missing or its scope has no users; otherwise the selector is preset to the first
// user's PlazaID. A nonzero selection reloads the grid from /Admin/FastagBank/GetList through the
// scope's ShowCloseTollPlaza and shows it. A zero value, a missing grid or the Escape key hides
// it.
WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    FetchGridData(\"/Admin/FastagBank\", [5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52], false, true, true);\r\n\r\n    GetCurrentPageName(1);\r\n    $(document).ready(function () {\r\n        ShowHideHOPlaza(false);\r\n        // GetCurrentPageName();\r\n        BindPlaza(\"divSelectCloseTollPlaza\", \"select plaza\", 0);\r\n        if (angular.element(document.getElementById('myGrid'))[0] == undefined || angular.element(document.getElementById('myGrid')).scope().users.length == 0) {\r\n            angular.element(document.getElementById('myGrid')).hide();\r\n        }\r\n        else {\r\n            $('select[id=\"divSelectCloseTollPlaza\"]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);\r\n        }\r\n        $(\"#divSelectCloseTollPlaza\").on(\"change\", function () {\r\n\r\n            if (this.value != 0) {\r\n                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {\r\n                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, \"/Admin/FastagBank/GetList\", [1, 2, 3, 4, 5, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 52], [\"default\"]);\r\n                    angular.element(document.getElementById('myGrid')).show();\r\n                } else {\r\n                    angular.element(document.getElementById('myGrid')).hide();\r\n                }\r\n            } else {\r\n                angular.element(document.getElementById('myGrid')).hide();\r\n            }\r\n\r\n        });\r\n\r\n        $(\"#divSelectCloseTollPlaza\").on('keydown', function (event) {\r\n            if (event.key == \"Escape\") {\r\n                angular.element(document.getElementById('myGrid')).hide();\r\n            }\r\n        });\r\n    });\r\n\r\n</script>\r\n");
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
        /// Html is used by ExecuteAsync for the CreateFastagBank partial; like the other
        /// RazorInject properties it is set by the framework, not by callers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
