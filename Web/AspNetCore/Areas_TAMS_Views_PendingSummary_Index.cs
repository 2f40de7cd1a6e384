/*
 * Renders the TAMS pending summary page, which opens on the _PendingSummary partial and keeps the
 * grid view rolled up. ExecuteAsync writes a style block and the markup, then inserts the partial
 * into a visible #addEditData area. It ends with a script that starts FetchGridData on
 * /TAMS/PendingSummary while the ready handler hides the grid and swaps the two areas by sliding.
 * The Back button repeats that swap and returns to the summary.
 */
namespace AspNetCore
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 2 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"
    using System.Threading.Tasks;

#line default
#line hidden
#line 3 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 4 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 5 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// Untyped dynamic model; the checksum attribute is keyed to this view's path and source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d215fae67a69dd21c584be80ed7b3031b02fcd1f", @"/Areas/TAMS/Views/PendingSummary/Index.cshtml")]
    public class Areas_TAMS_Views_PendingSummary_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // Emits an HTML comment block describing the page; it is sent to the browser and not
            // rendered.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Sample Software Co\r\n        Name of the page\t\t\t    : TAMS/Pendingsummary/Index.cshtml\r\n        Description of the page \t    : show the pending status of tams module.\r\n                                        : display the summary of tams all process\r\n        Created By\t\t\t\t\t    : Sam Roe\r\n        Page                            : Pending status of  TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n\r\n");
#line 13 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Cells in every table on the page are right-aligned, including tables from the
            // partial, and each table's last row gets a heavy border and bolder, larger text.
            // #divShowInformation starts hidden. This literal ends in the middle of an indent that
            // the next literal continues.
            WriteLiteral(@"<style type=""text/css"">
    table {
        width: auto;
        border-collapse: collapse;
        margin-left: 50px;
        font-size: 16px;
    }

        table tr td {
            width: auto;
            padding: 3px 9px;
            border-bottom: solid .5px #444;
            text-align: right;
        }

        table tr:last-child {
            border: solid 2px #888;
            font-weight: bolder;
            font-size: 18px;
        }

    #divUserDetail span {
        color: var(--q-green);
        font-size: 16px;
        font-style: italic;
        margin-right: 30px;
    }
</style>

<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData2"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Pending Detail</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                            <button id=""btnGoBack"">Back</button>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
              ");
            // The grid div exists only while gridOptions.data has rows; with zero rows Angular
            // shows the "No records found" watermark instead. The message box's close button calls
            // Hide(). #addEditData starts visible, so the summary shows before any script runs.
            WriteLiteral("      <div id=\"divMessage\" class=\"alert\">\r\n                        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n                        <label id=\"lblMessage\" />\r\n                    </div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\">No records found</div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:block;\">\r\n        ");
#line 55 "/Areas/TAMS/Views/PendingSummary/Index.cshtml"
   // Inserts the _PendingSummary partial synchronously into the visible summary area.
   Write(Html.Partial("_PendingSummary"));

#line default
#line hidden
            // FetchGridData runs as soon as the script is parsed, before the ready handler, with
            // the list URL, [1] and one flag. On ready, GetCurrentPageName receives 2 and the add
            // button and grid are hidden. Then #addEditData slides down while #viewGridData2
            // slides up, so the summary replaces the grid view. Back performs the same two slides.
            WriteLiteral(@"
    </div>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(2);        
        $(""#btnAddData"").hide();        
        angular.element(document.getElementById('myGrid')).hide();
        $(""#addEditData"").slideDown();
        $(""#viewGridData2"").slideUp();
        $(""#btnGoBack"").on(""click"", function () {
            $(""#addEditData"").slideDown();
            $(""#viewGridData2"").slideUp();
        });
       
    });
    FetchGridData(""/TAMS/PendingSummary"", [1], false);    
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the framework on activation; Html provides the Partial call above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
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
