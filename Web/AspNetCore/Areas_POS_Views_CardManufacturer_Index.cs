/*
 * Renders the card manufacturer list page inside the shared layout. The page holds a search box
 * and a ui-grid bound by the AngularJS app uigridApp and controller uigridCtrl. A hidden
 * addEditData section contains the create form rendered as a partial. Because that partial's
 * markup and script load with this page, DisplayEditData and the form's element ids are present
 * here too.
 */
#pragma checksum "/Areas/POS/Views/CardManufacturer/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "50e521c07465ae75c717b76398a624afb2e7934a"
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line 1 "/Areas/POS/Views/CardManufacturer/Index.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "/Areas/POS/Views/CardManufacturer/Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// Ties this class to Index.cshtml and that file's SHA1 hash.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"50e521c07465ae75c717b76398a624afb2e7934a", @"/Areas/POS/Views/CardManufacturer/Index.cshtml")]
    public class Areas_POS_Views_CardManufacturer_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Sets Layout first, then writes the markup and the partial in document order.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 4 "/Areas/POS/Views/CardManufacturer/Index.cshtml"
  
    // This page's output becomes the body rendered inside the shared _Layout.cshtml.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid element exists only while gridOptions.data has rows, and otherwise the
            // watermark shows. refreshData runs on each change of searchText.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Card Manufacturer List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 27 "/Areas/POS/Views/CardManufacturer/Index.cshtml"
   // Html.Partial renders CreateCardManufacturer synchronously into the hidden addEditData div, so
   // its ids, such as #txtStatus, exist on this page.
   Write(Html.Partial("CreateCardManufacturer"));

#line default
#line hidden
            // FetchGridData is called while the script is parsed, not inside the ready handler, so
            // it runs before the ready callback. The ready handler empties #divPOSOpBegin only
            // when localStorage isStart equals "1", and any other value leaves that element as is.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    $(document).ready(function () {
        var showDiv = localStorage.getItem(""isStart"");
        if (showDiv == ""1"") {
            $(""#divPOSOpBegin"").empty();
        }
    });

    FetchGridData(""/POS/CardManufacturer"", [1,2,3], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected at activation, and Html is the helper used for the partial above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
