/*
 * Renders the admin lane message list page inside the shared layout. The page holds an AngularJS
 * ui-grid, a search box, a hidden plaza selector and a hidden addEditData block that contains the
 * _CreateReceipt partial. The script loads grid data from /Admin/LaneReceiptMessage as soon as it
 * is parsed. On document ready it fills the plaza selector and shows or hides the grid. Picking a
 * plaza reloads the grid from GetList, while picking 0 or pressing Escape hides it.
 */
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 1 "F:\Git\TMS_2.0.2.2-Release\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    /// <summary>
    /// The SHA1 checksum ties this class to Index.cshtml, so it must match that file's current
    /// contents.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cff4919fc4a16a90bd7582f825f63bffe2269f5b", @"/Areas/Admin/Views/LaneReceiptMessage/Index.cshtml")]
    public class Areas_Admin_Views_LaneReceiptMessage_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        /// <summary>
        /// Writes the page from top to bottom with WriteLiteral and one Write, and awaits nothing.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Layout is set before any markup is written, so all of the content below is placed
            // inside _Layout.cshtml.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The search input is bound to searchText and calls refreshData on every change. The
            // select starts hidden with only a -SELECT- option, and the script at the end binds
            // its options.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                    <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n                </div>\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Lane Message List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n       ");
            // The grid div exists only while gridOptions.data has rows, and a watermark shows when
            // it is empty. The script looks the grid up by the id myGrid.
            WriteLiteral(@"                 </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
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
            // Html.Partial renders _CreateReceipt into the hidden addEditData block, so that
            // partial's form and script become part of this page.
            Write(Html.Partial("_CreateReceipt"));
            // FetchGridData runs while the script is parsed, before document ready. On ready, the
            // grid is hidden if its scope is undefined or has no users. Otherwise the selector is
            // set to the first user's PlazaID.
            WriteLiteral(@"
    </div>

</div>

<script type=""text/javascript"">
    FetchGridData(""/Admin/LaneReceiptMessage"", [1, 2, 5,6,7, 10,11,12, 13, 14,15,16], false, true, true);    
    GetCurrentPageName(1);
    $(document).ready(function () {
        ShowHideHOPlaza(false);
        //  GetCurrentPageName();
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        var gridScope = angular.element(document.getElementById('myGrid')).scope();
        if (gridScope == undefined || gridScope.users.length == 0) {
            angular.element(document.getElementById('myGrid')).hide();
        }
        else {
            $('select[id=""divSelectCloseTollPlaza""]').val(gridScope.users[0].PlazaID);
        }
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {

            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/Admin/Lan");
            // This literal finishes the URL that the previous literal splits, so the two must stay
            // adjacent. GetList receives the same number list that FetchGridData gets.
            WriteLiteral(@"eReceiptMessage/GetList"", [1, 2, 5, 6, 7, 10, 11, 12, 13, 14, 15, 16], [""default""]);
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

</script> ");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these RazorInject properties when the page is activated, before
        /// ExecuteAsync runs. Html is the helper that renders the partial.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
