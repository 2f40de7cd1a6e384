/*
 * Renders the admin lane-direction list page inside the shared layout. The page holds a search
 * box, a ui-grid bound to an Angular controller, a hidden plaza selector, and the CreateDirection
 * form in a hidden panel. The inline script asks FetchGridData to load rows from
 * /Admin/LaneDirection. When the document is ready it fills the plaza selector, preselects the
 * first loaded row's PlazaID, and reloads the grid through the grid scope's ShowCloseTollPlaza
 * whenever a non-zero plaza is chosen. Choosing the zero option, or pressing Escape on the
 * selector, hides the grid.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    //compiled cshtml file
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"de56b4126dde02c0c3ee2d3514c1293cb5a0eceb", @"/Areas/Admin/Views/LaneDirection/Index.cshtml")]
    public class Areas_Admin_Views_LaneDirection_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page as literal chunks in document order. Nothing is awaited, which is why
        /// warning 1998 is suppressed around the method.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // The markup this method writes becomes the body that _Layout.cshtml renders around
            // it.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The plaza select starts hidden, with a single -SELECT- option that BindPlaza fills
            // later. The search box's ng-model and ng-change call refreshData each time the text
            // changes.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                    <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n                </div>\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <div id=\"heading\"><strong>Lane Direction List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                     ");
            // ng-if creates the grid only while gridOptions.data has rows; with zero rows the
            // watermark block renders instead. The id myGrid is what the script below uses to
            // reach the Angular scope.
            WriteLiteral("   </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Html.Partial renders the CreateDirection view into the hidden addEditData panel, so
            // that form and its script functions belong to this same page.
            Write(Html.Partial("CreateDirection"));
            // If the myGrid element is absent, as it is while ng-if sees no rows, the first test
            // short-circuits and the grid is hidden before scope().users is read. A plaza value of
            // 0 counts as no selection.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n\r\n \r\n    FetchGridData(\"/Admin/LaneDirection\", [1, 2, 3, 4, 9, 10], false, true, true);\r\n    GetCurrentPageName(1);\r\n    $(document).ready(function () {  \r\n        ShowHideHOPlaza(false);\r\n        BindPlaza(\"divSelectCloseTollPlaza\", \"select plaza\", 0);\r\n        if (angular.element(document.getElementById('myGrid'))[0] == undefined || angular.element(document.getElementById('myGrid')).scope().users.length == 0) {\r\n            angular.element(document.getElementById('myGrid')).hide();\r\n        }\r\n        else {\r\n            $('select[id=\"divSelectCloseTollPlaza\"]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);\r\n        }\r\n        $(\"#divSelectCloseTollPlaza\").on(\"change\", function () {\r\n\r\n            if (this.value != 0) {\r\n                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {\r\n                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, \"/Admin/LaneDirection/GetList\", [1, 2, 3, 4, 9,10], [\"default\"]");
            // Escape only hides the grid; the selected plaza stays as it was.
            WriteLiteral(@");
                    angular.element(document.getElementById('myGrid')).show();
                } else {
                    angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }

        });

        $(""#divSelectCloseTollPlaza"").on('keydown', function (event) {
            if (event.key == ""Escape"") {
                angular.element(document.getElementById('myGrid')).hide();
            }
        });
    });

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the Razor view activator when the page is activated, before ExecuteAsync
        /// runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html renders the CreateDirection partial in the body.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
