/*
 * Renders the Pass Parameters list page: it sets the shared layout, writes the grid markup, places
 * the CreatePassParameters partial inside a hidden add/edit section, and ends with a script. The
 * search box is bound to searchText and calls refreshData on each change. The grid div is shown
 * only while gridOptions.data has rows; otherwise the watermark div is shown in its place. The
 * closing script calls FetchGridData with "/POS/PassParameters", and on document ready it empties
 * #divPOSOpBegin when localStorage "isStart" is "1".
 */
#pragma checksum "/Areas/POS/Views/PassParameters/Index.cshtml" "SHA1" "d686fcb2fb6b672cdcf4bd4e81495fbcfe60a133"

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Areas/POS/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d686fcb2fb6b672cdcf4bd4e81495fbcfe60a133", @"/Areas/POS/Views/PassParameters/Index.cshtml")]
    public class Areas_POS_Views_PassParameters_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Output is built only by writing in sequence, so the order of the calls below is the
        /// order of the page; the 1998 warning is disabled because the method has no await.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 1 "/Areas/POS/Views/PassParameters/Index.cshtml"
  
    // Assigning Layout makes everything written afterwards the body of the shared layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ng-if text is split across this literal and the next one, "grid" here and
            // "Options" there; both are written one after the other, so the browser receives a
            // single attribute reading gridOptions.data.length==0.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Pass Parameters List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""grid");
            WriteLiteral("Options.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 34 "/Areas/POS/Views/PassParameters/Index.cshtml"
   // The partial form is written into #addEditData, which starts with display:none, so the list
   // and the form share one page and only one is visible at a time.
   Write(Html.Partial("CreatePassParameters"));

#line default
#line hidden
            // FetchGridData runs as soon as the script is parsed, not inside the ready handler, so
            // the grid request starts without waiting for document ready.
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


    FetchGridData(""/POS/PassParameters"", [1,2,3], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are assigned by the view activator before ExecuteAsync runs; Html is the
        /// one used above to render the partial.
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
    }
}
#pragma warning restore 1591
