/*
 * Renders the card models list page inside the shared layout: an AngularJS block with a search box
 * and a ui-grid, a hidden container holding the CreateCardModels partial form, and a startup
 * script. ExecuteAsync writes everything in one pass, top to bottom. The Razor runtime sets the
 * injected helper properties before ExecuteAsync runs, and Html.Partial needs Html to be set by
 * then. The grid and the empty-state watermark are toggled in the browser by
 * gridOptions.data.length, so the server always writes both.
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
#line 2 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\Index.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 3 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\Index.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#line 1 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// SHA1 checksum of the view source, stored with its path so the runtime can tell whether the
    /// .cshtml has changed since this class was built.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9aefd02efcb76addb66961b54fd8b1ccf8ed9c77", @"/Areas/POS/Views/CardModels/Index.cshtml")]
    public class Areas_POS_Views_CardModels_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// Each RazorInject property is filled by the view activator before ExecuteAsync; the
        /// setters are private, so code outside the class cannot assign them.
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
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 5 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\Index.cshtml"
  
    // Setting Layout inside ExecuteAsync is enough: the layout is rendered after this body
    // finishes and wraps the markup written here.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // ng-change calls refreshData() whenever searchText changes. The two ng-if conditions
            // are exclusive: the grid shows when the data length is above zero, and the watermark
            // shows at zero.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Card Models List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" autocomplete=""off"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=");
            // Continues the previous literal in the middle of the class attribute value
            // (class="myGrid"), so the two writes must stay adjacent and in this order.
            WriteLiteral(@"""myGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 30 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\Index.cshtml"
   // Renders the CreateCardModels partial synchronously into the hidden addEditData div, so the
   // add/edit form and its scripts are already in the page when the list loads.
   Write(Html.Partial("CreateCardModels")); 

#line default
#line hidden
            // Closes the containers and adds the startup script. If the localStorage key isStart
            // equals "1", the script empties #divPOSOpBegin; it then passes the list URL, a fixed
            // index array and false to FetchGridData.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        var showDiv = localStorage.getItem(\"isStart\");\r\n        if (showDiv == \"1\") {\r\n            $(\"#divPOSOpBegin\").empty();\r\n        }\r\n    });\r\n\r\n\r\n    FetchGridData(\"/POS/CardModels\", [1,2,6,7,8,9,10,11,12], false);\r\n</script>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
