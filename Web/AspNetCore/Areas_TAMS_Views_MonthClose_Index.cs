/*
 * Renders the TAMS month-close page by writing fixed HTML, CSS and script in sequence, with
 * ViewBag.PageHeader as the only value inserted from the server, and by choosing the shared
 * layout. The markup holds a month picker, a search box and an AngularJS ui-grid region with a
 * Month Closer button. The embedded script loads rows from /TAMS/MonthClose/GetList using the
 * month picker's value, and shows or hides that button from rWrite after Permision() runs. The
 * injected helper properties are set before ExecuteAsync renders.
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
    using Microsoft.AspNetCore.Mvc.Razor;
    
    #line 1 "C:\ZALVOLIA\TMS\oldPhysical\TMSWeb\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Ties this class to the view path /Areas/TAMS/Views/MonthClose/Index.cshtml and records a
    /// SHA1 checksum of that source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"64203d5dc7c9cd4dd8ca098005f45745e8980bf2", @"/Areas/TAMS/Views/MonthClose/Index.cshtml")]
    public class Areas_TAMS_Views_MonthClose_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs synchronously despite being async, since nothing is awaited; warning 1998 is
        /// suppressed for that reason. Each WriteLiteral or Write appends to the output in call
        /// order, so reordering calls reorders the page.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The banner goes out as an HTML comment, so browsers do not display it but it stays
            // in the page source.
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Example Software Ltd
        Name of the page			    : Index.cshtml
        Description of the page 	    : Month close process in TAMS
        Created By					    : Sample Developer
        Page                            : Month closer page for display detail for month close.
------------------------------------------------------------------------------------------------->

");
#line 9 "C:\ZALVOLIA\TMS\oldPhysical\TMSWeb\Areas\TAMS\Views\MonthClose\Index.cshtml"
  
    // Sets the layout that wraps this page's output; the leading ~ resolves the path from the
    // application root.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Everything up to the closing divs sits inside ng-app uigridMultiselect and
            // ng-controller MultiselectCtrl, so Angular bindings such as gridOptions and
            // searchText resolve against that controller's scope.
            WriteLiteral(@"<style type=""text/css"">
    input[type=""month""]::-webkit-calendar-picker-indicator {
        cursor: pointer;border-radius: 4px;margin-right: 2px;opacity: 1;filter: invert(8);
    }
        input[type=""month""]::-webkit-calendar-picker-indicator:hover {
            opacity: 1;transform:scale(1.5);
        }
</style>
<div class=""q-container"" ng-app=""uigridMultiselect"">
    <div id=""viewGridData"">
        <div ng-controller=""MultiselectCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>");
#line 23 "C:\ZALVOLIA\TMS\oldPhysical\TMSWeb\Areas\TAMS\Views\MonthClose\Index.cshtml"
                                            // Write HTML-encodes the dynamic header value before
                                            // appending it between the strong tags opened and
                                            // closed by the adjacent literals.
                                            Write(ViewBag.PageHeader);

#line default
#line hidden
            // This literal ends partway through "<input ty", and the next literal supplies the
            // rest of the attribute, so the two calls must stay adjacent and in this order. The
            // search box calls refreshData() on every change to searchText.
            WriteLiteral("</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\" autofocus />\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere  tName\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Month</label><span style=\"color:red;\">*</span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input ty");
            // The ids ddlDate and btnMonthCloser are looked up by the script below. The grid and
            // the Month Closer button render only when gridOptions.data has rows, and the
            // watermark renders only when it has none.
            WriteLiteral(@"pe=""month"" ng-model=""searchDate"" id=""ddlDate"" style=""background-color: transparent;color: white;"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-col s2"">
                    <button ng-click=""refreshDataSearch(4)"" type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                </div>

                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div>
                <div style=""max-height:380px;"">
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
                </div>
                &nbsp; <input ng-if=""gridOptions.data.length > 0"" type=""button"" id=""btnMonthCloser"" ng-click=""UpdateMonthCloser()"" value=""Month Closer"" style=""position:relative; z-index:5"" />

            </div>

        </div>
    </div>
</div>


<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
        $(""#btnConsolidate"").hide();
        $(""#btnAddData"").hide(); $(""#btnExportData"").hide();
        //BindDistinctColumn(""ddlDate"", "" distinct(OperationMonth)"", ""LaneOperationShift"", "" IsCashupDeclared =1 order by OperationMonth desc"");
        // BindComboData(""ddlShift"", ""ShiftID"", ""ShiftsType"", ""MOperationShift"", ""1=1"", false);
        SetCurrentMonthToControl([""ddlDate""]);
    });
    var fetchGridData = GetData(""/TAMS/MonthClose/GetList"", { 'selectedDate': $(""#ddlDate"").val()}, false);
    GridWithMultiselection(fetchGridData, [1,2,3],""none"");
    if (fetchGridData.length < 1) {

    }
    Permision();
    if (rWrite) {
        $(""#btnMonthCloser"").show();
    } else {
        $(""#btnMonthCloser"").hide();
    }

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks these five properties for the view activator to fill before rendering;
        /// the private setters keep page code from replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper is typed IHtmlHelper&lt;dynamic&gt; to match the page's
        /// RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
