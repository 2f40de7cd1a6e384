/*
 * Renders the admin page that lists OS integrators. ExecuteAsync first sets the shared layout. It
 * then writes an AngularJS ui-grid container with a search box, embeds the CreateOsIntegrator
 * partial in an add/edit panel that starts hidden (display:none), and writes a script. That script
 * loads the grid data and defines two handlers that ask for confirmation and then navigate. The
 * grid and the form share one page, so both sets of markup and script are present at once. Of the
 * injected helper properties, only Html is read here.
 */
#pragma checksum "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "8b2bcb460f45c280b49c53b0ef64d7378ba545c6"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    #line 2 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"

#line default
#line hidden
#line 3 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"

#line default
#line hidden
#line 4 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"

#line default
#line hidden
#line 5 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"

#line default
#line hidden
#line 1 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"

#line default
#line hidden

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8b2bcb460f45c280b49c53b0ef64d7378ba545c6", @"/Areas/Admin/Views/OSIntegrator/Index.cshtml")]
    public class Areas_Admin_Views_OSIntegrator_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// Writes the page strictly in document order. Nothing here is awaited, so the method
        /// finishes synchronously even though it is declared async.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 6 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"
  
    // Layout is assigned before any content is written, so the page is wrapped in the shared
    // _Layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The grid exists only while gridOptions.data has rows: ng-if removes it otherwise,
            // and the watermark div shows instead. Every edit to the search box updates searchText
            // and calls refreshData.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>OS Integrator List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class");
            WriteLiteral("=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 31 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\Index.cshtml"
   // Html.Partial renders the add/edit form into the hidden #addEditData div. Its markup and
   // script, including DisplayEditData, are therefore loaded together with the list.
   Write(Html.Partial("CreateOsIntegrator"));

#line default
#line hidden
            // FetchGridData receives the list URL, a fixed index array and false, and
            // GetCurrentPageName receives 1; what these arguments mean is decided by those
            // functions. Both Display* handlers ignore their row argument. They act only on a yes
            // answer: they set the force cookie to 0 and then navigate to the QR or MOP
            // configuration page.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    FetchGridData(""/Admin/OSIntegrator"", [1, 2, 7, 8, 9, 10, 11, 12, 13], false);
    GetCurrentPageName(1);
    //Function for open Integ Config page.
    function DisplayIntegConfigPage(row) {
        confirmDialog(""Do you want to Configure the Integrator QR?"", (ans) => {
            result = ans;
            if (result) {
                docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                window.location.href = ""/Configuration/OSIntegConfig"";
            }
        }); // end confirm dialog
    }

    //Function for open Mop Config page.
    function DisplayIntegMOPConfigPage(row) {
        confirmDialog(""Do you want to Configure the Integrator MOP?"", (ans) => {
            result = ans;
            if (result) {
                docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                window.location.href = ""/Configuration/OSIntegMopConfig"";
            }
        }); // end ");
            WriteLiteral(@"confirm dialog
    }

</script>");
        }
        #pragma warning restore 1998
        #line hidden
        /// <summary>
        /// Properties marked RazorInject are filled from dependency injection when the page is
        /// activated, before ExecuteAsync runs.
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
