/*
 * Renders the Modules list page: it sets the shared layout, writes the markup for an AngularJS
 * ui-grid with a search box, puts the CreateModules partial in a hidden add/edit panel, and ends
 * with a script that calls FetchGridData with the "/Configuration/Modules" URL. The grid's rows
 * are loaded by that script in the browser, not by this class. The injected helpers, Html among
 * them, must be set before ExecuteAsync runs.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.TagHelpers;
    /// <summary>
    /// Links this class to the Index.cshtml view through a SHA1 checksum of that source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cc3b545c36c4611e368f6278597718eafdc3bbf3", @"/Areas/Configuration/Views/Modules/Index.cshtml")]
    public class Areas_Configuration_Views_Modules_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Output goes out in the order of the Write calls, so reordering them reorders the page.
        /// The method has no awaits, which is why warning 1998 is turned off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 4 "F:\Oct_30\CoreAdmin\Config_2\Areas\Configuration\Views\Modules\Index.cshtml"
  
    // Makes this page's output the body that the shared layout renders.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid div shows only while gridOptions.data has rows, and the watermark shows
            // only when it is empty. This literal ends in the middle of the class value "myGrid",
            // which the next WriteLiteral completes.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Modules List</strong></div>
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
            WriteLiteral(@"id"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 34 "F:\Oct_30\CoreAdmin\Config_2\Areas\Configuration\Views\Modules\Index.cshtml"
   // Writes the CreateModules partial inside the addEditData div, which starts with display:none.
   Write(Html.Partial("CreateModules"));

#line default
#line hidden
            // The script comes after the markup, so the grid elements exist before it runs.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchGridData(""/Configuration/Modules"", [1, 2, 3, 4, 7, 8, 9, 12, 13, 14, 16], false, true, false); // 1, 2 , 3, 4, 7, 8 ,9,12 13, 14, 16
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The runtime fills these properties, and their private setters stop page code from
        /// replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
