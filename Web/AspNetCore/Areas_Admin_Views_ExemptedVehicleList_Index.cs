/*
 * Renders the exempted-vehicle list page inside the shared layout. The page has a plaza drop-down,
 * a search box that calls refreshData on every change, and a UI-Grid that is shown only while
 * gridOptions.data has rows. The add/edit form from the CreateExemptedVehicle partial is written
 * into a hidden block. The closing script loads the first grid data from
 * /Admin/ExemptedVehicleList. On document ready it fills the plaza list, presets it from the first
 * loaded row and reloads the grid whenever a non-zero plaza is picked. The markup must be written
 * before the script, because the script finds myGrid and the select by id.
 */
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "E:\Projects\brireza\tms-webapp\Areas\Admin\Views\ExemptedVehicleList\Index.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8cbf8c6027be21bdb57b5c936da102a9478a0b2f", @"/Areas/Admin/Views/ExemptedVehicleList/Index.cshtml")]
    public class Areas_Admin_Views_ExemptedVehicleList_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 1 "E:\Projects\brireza\tms-webapp\Areas\Admin\Views\ExemptedVehicleList\Index.cshtml"
  
    // Renders this body inside the shared _Layout page rather than as a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // The select starts hidden and is absolutely positioned over the heading. It carries
            // its own ng-controller, so Angular gives it a uigridCtrl scope separate from the
            // grid's. The search box has no debounce, so refreshData runs on every keystroke.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                    <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n                </div>\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Exempted Vehicle List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n      ");
            // When gridOptions.data is empty, ng-if removes the grid element and the watermark div
            // takes its place. getElementById('myGrid') then finds nothing, so the change handler
            // below checks for the element before using the grid's scope.
            WriteLiteral("                  </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#nullable restore
#line 33 "E:\Projects\brireza\tms-webapp\Areas\Admin\Views\ExemptedVehicleList\Index.cshtml"
    // Writes the add/edit form into the hidden addEditData div, so it is already in the page and
    // only needs showing.
    Write(Html.Partial("CreateExemptedVehicle"));

#line default
#line hidden
#nullable disable
            // The column list [1, 2, 3, 4, 5, 6, 13, 15, 16] is repeated in the change handler
            // below; keep both copies the same. On ready, a missing grid element (no rows, so
            // ng-if left it out) or an empty users array on the grid's scope hides the grid.
            // Otherwise the drop-down is set to the first row's PlazaID, so it matches the data
            // already shown.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    FetchGridData(\"/Admin/ExemptedVehicleList\", [1, 2, 3, 4, 5, 6, 13, 15, 16], false, true, true);\r\n    GetCurrentPageName(1);\r\n    $(document).ready(function () {\r\n        ShowHideHOPlaza(false);\r\n        BindPlaza(\"divSelectCloseTollPlaza\", \"select plaza\", 0);\r\n        if (angular.element(document.getElementById('myGrid'))[0] == undefined || angular.element(document.getElementById('myGrid')).scope().users.length == 0) {\r\n            angular.element(document.getElementById('myGrid')).hide();\r\n        }\r\n        else {\r\n            $('select[id=\"divSelectCloseTollPlaza\"]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);\r\n        }\r\n        $(\"#divSelectCloseTollPlaza\").on(\"change\", function () {\r\n\r\n            if (this.value != 0) {\r\n                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {\r\n                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, \"/Admin/ExemptedVehicleList/GetList\", [1, 2, 3, 4, 5, 6");
            // A value of 0 hides the grid. Any other value reloads it through ShowCloseTollPlaza
            // from /Admin/ExemptedVehicleList/GetList and shows it, but only if myGrid is in the
            // page at that moment. Pressing Escape in the drop-down hides the grid without
            // changing the selection.
            WriteLiteral(", 13, 15, 16], [\"default\"]);\r\n                    angular.element(document.getElementById('myGrid')).show();\r\n                } else {\r\n                    angular.element(document.getElementById('myGrid')).hide();\r\n                }\r\n            } else {\r\n                angular.element(document.getElementById('myGrid')).hide();\r\n            }\r\n\r\n        });\r\n\r\n        $(\"#divSelectCloseTollPlaza\").on('keydown', function (event) {\r\n            if (event.key == \"Escape\") {\r\n                angular.element(document.getElementById('myGrid')).hide();\r\n            }\r\n        });\r\n    });\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor view engine fills these properties before ExecuteAsync runs; this page uses
        /// only Html, to render the partial.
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
    }
}
#pragma warning restore 1591
