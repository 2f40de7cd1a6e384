/*
 * Renders the admin city list page inside the shared layout, with a search box, an AngularJS
 * ui-grid under the uigridApp module and uigridCtrl controller, a hidden addEditData container
 * holding the CreateCity partial, and a script that loads the grid. ExecuteAsync writes its output
 * strictly in order, so the partial lands inside the hidden div only because it is written between
 * the two literal blocks. The injected helper properties at the end are filled in by the framework
 * before the page executes, and Html is the only one this page uses.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Records a SHA1 checksum of /Areas/Admin/Views/City/Index.cshtml so the runtime can tell
    /// whether that view file still matches this class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"57d685d6395b5cb0bd534bca30ea442087223eab", @"/Areas/Admin/Views/City/Index.cshtml")]
    public class Areas_Admin_Views_City_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "/Areas/Admin/Views/City/Index.cshtml"
  
    
   // Setting Layout makes this output render as the body of _Layout.cshtml. GetCurrentPageName and
   // FetchGridData, which the script below calls, are not defined on this page.
   Layout = "~/Views/Shared/_Layout.cshtml"; 

#line default
#line hidden
            // The grid div renders only when gridOptions.data has rows, and the watermark renders
            // only when it is empty. Each edit to searchText calls refreshData().
            WriteLiteral(@"
   
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>City List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                            <div id=""HeaderButton"">
                                <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>

        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 40 "/Areas/Admin/Views/City/Index.cshtml"
   // The CreateCity partial is rendered on the server, but it starts hidden because its container
   // has display:none.
   Write(Html.Partial("CreateCity"));

#line default
#line hidden
            // FetchGridData is called immediately with the /Admin/City route, the array [1,2,3,10]
            // and false, as soon as the browser reaches this script.
            WriteLiteral(@"
    </div>

</div>

<script type=""text/javascript"">
    try {
        GetCurrentPageName(1);
         FetchGridData(""/Admin/City"", [1,2,3,10], false)         
        //delete state :: update only status
    function DeleteState() {
        status = Delete();
       if( status = ""OK"")
           BindCountry()

            }  
    } catch (e) {

    }
   
   
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each of these five properties is marked for injection and is set by the framework before
        /// ExecuteAsync runs.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
