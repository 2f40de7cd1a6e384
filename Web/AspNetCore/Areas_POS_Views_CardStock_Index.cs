/*
 * Renders the card number list inside the shared site layout: an AngularJS ui-grid under
 * uigridCtrl, fed from the card list endpoint, with a search box that refreshes it on every change
 * and a watermark while there are no rows. The closing script empties divPOSOpBegin when
 * localStorage isStart is "1" and hides the add button once the document is ready, but requests
 * grid data as soon as it is parsed. Unlike the card manufacturer and card models lists, no
 * add/edit partial is rendered here, so this page carries no edit form or DisplayEditData.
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
#line 2 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardStock\Index.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 3 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardStock\Index.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#line 1 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardStock\Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// The SHA1 and path tie this class to the CardStock Index view source it was built from, so
    /// the Razor hosting layer can match the two.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"17d50f90f8ef7ff3048fb56b75bcca8b45006a56", @"/Areas/POS/Views/CardStock/Index.cshtml")]
    public class Areas_POS_Views_CardStock_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// These injected properties are filled in when the page is activated, before ExecuteAsync
        /// runs, so the page body can use them without null checks.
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
        /// Typed to dynamic to match the page's RazorPage&lt;dynamic&gt; base, so any model passed
        /// to this view is accepted without a type check.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Writes the markup as one ordered sequence of literals and awaits nothing, so it
        /// completes synchronously. Because Layout is set at the start of the body, the shared
        /// layout is rendered around this output once it finishes. The search box, grid and
        /// watermark elements are written before the script that starts FetchGridData, so they
        /// already exist when it runs.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Leading line break from the view.
            WriteLiteral("\r\n");
#line 5 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardStock\Index.cshtml"
  
    // Wraps the card number list in the shared site layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid and watermark follow the same rule as the card models list: the grid
            // appears only when data has rows. Every search keystroke calls refreshData.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Card Number List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=");
            // btnAddData is hidden on ready, so this list offers no add action. Unlike the card
            // models list, FetchGridData is called with four arguments here and reads from
            // GetCardList. It also runs before document ready.
            WriteLiteral(@"""myGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>

</div>


<script type=""text/javascript"">
    $(document).ready(function () {

        var showDiv = localStorage.getItem(""isStart"");
        if (showDiv == ""1"") {
            $(""#divPOSOpBegin"").empty();
        }

        $(""#btnAddData"").css({ ""display"": ""none"" });
    });
    FetchGridData(""/POS/CardStock/GetCardList"", [1, 3, 6], false, false);
</script>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
