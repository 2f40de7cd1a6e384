/*
 * Renders the Float Extend list page of the TAMS area: a plaza selector, a searchable ui-grid of
 * extend records and, in a hidden panel, the _TokenExtend partial that holds the extend form. Once
 * parsed, the script loads the grid from /TAMS/TokenExtend through FetchGridData. On document
 * ready it binds the plaza list, shows the close-tolling grid only for project type 2, and wires a
 * plaza change handler that reloads rows through the grid scope.
 */
#pragma checksum "F:\nis\tms-webapp\Areas\TAMS\Views\TokenExtend\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9146d1e0cf6c191c444efc27e83413bef19f72aa"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "F:\nis\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 1 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenExtend\Index.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9146d1e0cf6c191c444efc27e83413bef19f72aa", "/Areas/TAMS/Views/TokenExtend/Index.cshtml")]
    public class Areas_TAMS_Views_TokenExtend_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// No await occurs. The markup, the partial and the script are written to the output in
        /// order, so the partial's markup and scripts come before this page's own script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The header goes out as an HTML comment and is never displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System LLP\r\n        Name of the page\t\t\t    : Index.cshtml\r\n        Description of the page \t    : User interface page for token extend in TAMS module.\r\n        Created By\t\t\t\t\t    : John Smith\r\n        Page                            : Token Extend TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n");
#line 5 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenExtend\Index.cshtml"
  
    // Everything below is rendered inside the shared _Layout page.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The loader div starts hidden. #myGrid exists only while gridOptions.data has rows,
            // which the change handler checks before touching its scope.
            WriteLiteral("<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n            </div>\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <div id=\"heading\"><strong>Float Extend List</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" ng-model=\"searchText\" max=\"50\" ng-chan");
            WriteLiteral(@"ge=""refreshData()"" style=""width:310px;"" autofocus />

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
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#line 37 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenExtend\Index.cshtml"
   // The extend form is rendered inline into #addEditData, which stays hidden with display:none.
   Write(Html.Partial("_TokenExtend"));

#line default
#line hidden
            // BindPlaza runs for every project type, but ShowCloseTollingGrid runs only when
            // currentProjectTypeID is 2. The change handler compares with != 0, so the value "0"
            // counts as zero and hides the grid. Any other value makes the grid scope reload rows
            // from GetList with the listed columns.
            WriteLiteral(@"
    </div>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnAddData"").text(""Float Extend"");
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        if (currentProjectTypeID == 2) {
            ShowCloseTollingGrid();
        }
        
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {
            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/TokenExtend/GetList"", [1, 2, 3, 7, 11, 12, 13, 14]);                   
                    if (angular.element(document.getElementById('myGrid')).scope().users.length > 0) {
                        if (angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                            angular.element(document.getElementById('myGrid')).show();
                       ");
            // When the first row has no ProjectID, the grid is hidden if the row has a PlazaID and
            // shown if it has neither. For example, {ProjectID:null, PlazaID:5} hides it and both
            // null shows it. An empty users list then hides the grid in every branch. Column 12 is
            // passed only on the plaza reload, not to FetchGridData.
            WriteLiteral(@" } else {
                            if (angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID != null)
                                angular.element(document.getElementById('myGrid')).hide();
                            else
                                angular.element(document.getElementById('myGrid')).show();
                        }
                    }

                } else {
                    angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }
            if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();
                }
            }
        });
    });
    FetchGridData(""/TAMS/TokenExtend"", [1, 2, 3, 7, 11, 13, 14], false);
");
            WriteLiteral("</script>\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the only injected helper this page reads, to render the _TokenExtend partial
        /// above; the others go unused here.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
