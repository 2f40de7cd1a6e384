/*
 * Renders the Sundry List page inside the shared layout: a search box, an Angular ui-grid under
 * the uigridApp module, and a hidden add/edit panel. ExecuteAsync writes the markup in order and
 * puts the CreateSundry partial between two literal chunks, so it lands inside the addEditData
 * div. The closing script loads the grid from "/POS/SundryList" through FetchGridData. The
 * injected helpers below are set before ExecuteAsync runs, and Html is the one this page uses.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line 2 "/Areas/POS/Views/SundryList/Index.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 3 "/Areas/POS/Views/SundryList/Index.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #line 4 "/Areas/POS/Views/SundryList/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #line 5 "/Areas/POS/Views/SundryList/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    
    #line 1 "/Areas/POS/Views/SundryList/Index.cshtml"
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d8eca63dc2027a8843b94358226be12fa00f1d6a", @"/Areas/POS/Views/SundryList/Index.cshtml")]
    public class Areas_POS_Views_SundryList_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            #line 7 "/Areas/POS/Views/SundryList/Index.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid element exists only while gridOptions.data has rows. With zero rows the
            // watermark div shows instead. Each edit of the search box calls refreshData through
            // ng-change.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Sundry List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGri");
            // This write continues the class value cut off by the previous one, so the element's
            // class is myGrid. The two pieces must stay joined when either is edited.
            WriteLiteral(@"d"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            #line 39 "/Areas/POS/Views/SundryList/Index.cshtml"
   // The partial's markup sits inside addEditData, which starts with display:none.
   Write(Html.Partial("CreateSundry"));

#line default
#line hidden
            // localStorage returns strings, or null for a missing key, so divPOSOpBegin is emptied
            // only when isStart holds exactly "1". FetchGridData sits outside the ready handler
            // and runs as soon as the script is parsed.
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

    FetchGridData(""/POS/SundryList"", [1,2,3,4,5,6,7,16,17,18,19,20,21,22,23,24], false);
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these properties before the page executes. The private setters keep
        /// callers from replacing them.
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
