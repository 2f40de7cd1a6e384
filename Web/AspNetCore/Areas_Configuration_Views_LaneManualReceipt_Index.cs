/*
 * Renders the lane manual receipt list page as an AngularJS grid screen inside the shared layout.
 * ExecuteAsync writes the markup in a fixed order: a search box bound to the grid filter, a
 * message area, a ui-grid shown only when gridOptions.data has rows (otherwise a "No records
 * found" watermark), and a hidden add/edit section that embeds the _CreateManualReceipt partial. A
 * closing script loads the grid from /Configuration/LaneManualReceipt and hides the back button,
 * so the list and the form share one page and are switched on the client.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 2 "E:\projects\tms-webapp\Areas\Configuration\Views\LaneManualReceipt\Index.cshtml"

#line default
#line hidden
#pragma warning disable 1998

    /// <summary>
    /// Pairs this class with the view file at the given path by a SHA1 checksum of that file's
    /// source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"503bee4cedba240c7d4184d481063efa5d786b32", @"/Areas/Configuration/Views/LaneManualReceipt/Index.cshtml")]
    public class Areas_Configuration_Views_LaneManualReceipt_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Properties marked RazorInject are set by dependency injection when the page is
        /// activated, before ExecuteAsync runs; of these, only Html is used here.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page synchronously; nothing is awaited, which is why warning 1998 about
        /// async methods without await is switched off around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"<!--
        Company                         : Contoso Ltd
        Name of the page			    : Index.cshtml
        Description of the class	    : display lane manual receipt detail
        Created By					    : John Doe
        Page                            :
------------------------------------------------------------------------------------>

");
            // Wraps the output in the shared layout; the header comment written just before
            // becomes part of the body.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:30%;top:100px; display:block;"">
                <select ng-controller=""uigridCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
            </div>
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Page title</strong></div><div id='loader' style='display:none;background-color:red;position:absolute;z-index:10000;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""se");
            // Continues the previous literal mid-attribute: the two pieces join into
            // ng-model="searchText", so neither write can be dropped or reordered on its own.
            WriteLiteral(@"archText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />

                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions""  ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            // Renders the add/edit form partial into the hidden addEditData div, so its markup and
            // script load with the list; when an edit is refused, the partial's DisplayEditData
            // shows viewGridData and hides addEditData again, so both ids must stay as written.
            Write(Html.Partial("_CreateManualReceipt"));
            // The column index list and three flags are passed to FetchGridData as given. btnBack
            // is hidden on load, and DisplayEditData in the partial shows it when a row is opened
            // for editing.
            WriteLiteral(@"
    </div>
   
</div>

<script type=""text/javascript"">
    FetchGridData(""/Configuration/LaneManualReceipt"", [1, 2, 3, 4, 11], false, true, true);
    $(document).ready(function () {
        $(""#btnBack"").hide();
        GetCurrentPageName(1);     
    });       
</script>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
