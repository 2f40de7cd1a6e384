/*
 * Renders the day-closer page of the TAMS area as fixed HTML, script and style text inside the
 * shared layout. ExecuteAsync sets Layout and then writes each literal in order, so the browser
 * receives one continuous document whose pieces join at arbitrary points, even in the middle of a
 * statement. The markup hosts an AngularJS app with a search box, a date picker, a ui-grid and a
 * Day Closer button. The script loads grid rows for the chosen date from
 * /TAMS/DayConsolidate/GetList and shows or hides that button by the rWrite flag.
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
    #nullable restore
    #line 1 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 2 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 3 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 4 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 5 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 6 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 7 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 8 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 9 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 10 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 11 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 12 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 13 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 2 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\DayCloser\Index.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Links this class to the view path /Areas/TAMS/Views/DayCloser/Index.cshtml and records a
    /// SHA1 checksum of that view's content. The checksum covers the .cshtml text, not this class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ecdae01e7063565dbdeddc095af6ba1dc273d7c7", @"/Areas/TAMS/Views/DayCloser/Index.cshtml")]
    public class Areas_TAMS_Views_DayCloser_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The MVC view engine calls this to render the page. It writes every literal straight to
        /// the page output in the order shown and contains no await, which is why warning 1998 is
        /// suppressed around it. The literals are joined with nothing between them, so any text
        /// edit must keep each join intact.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Emits an HTML comment describing the page; it is sent to the browser in the page
            // source but is not displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Sample Corp\r\n        Name of the page\t\t\t    : Index.cshtml\r\n        Description of the page \t    : Day Closer process in TAMS\r\n        Created By\t\t\t\t\t    : Alex Morgan\r\n        Page                            : Day closer page for display detail for day consolidate.\r\n------------------------------------------------------------------------------------------------->\r\n\r\n");
#nullable restore
#line 24 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\DayCloser\Index.cshtml"
  
    // Setting Layout makes the framework render the shared _Layout view around everything this
    // method writes.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Opens the AngularJS app and its MultiselectCtrl controller, whose scope holds
            // searchText, searchDate and gridOptions for the bindings below. Every change in the
            // search box calls refreshData() through ng-change. The loader div starts hidden
            // through its inline display:none.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridMultiselect"">
    <div id=""viewGridData"">
        <div ng-controller=""MultiselectCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong></strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>


                    <div class=""w3-row"">
");
            // The drophere wrapper opens here and closes in the literal that also writes the
            // Search button.
            WriteLiteral("                        <div class=\"drophere\">\r\n");
            WriteLiteral("                            <div class=\"w3-col s3\">\r\n                                <label>Date</label>");
            WriteLiteral(@"
                            </div>
                            <div class=""w3-col s8"">
");
            // The id ddlDate is what the script reads with $("#ddlDate").val() and passes to
            // SetCurrentDateTimeToControl. ng-model binds the same input to searchDate on the
            // controller scope.
            WriteLiteral("                                <input type=\"date\" ng-model=\"searchDate\" id=\"ddlDate\" />\r\n                            </div>\r\n");
            // Clicking Search calls refreshDataSearch(3) on the controller scope and submits no
            // form, because the button's type is "button".
            WriteLiteral("                        </div>\r\n                        <button ng-click=\"refreshDataSearch(3)\" type=\"button\" id=\"btnSearch\" title=\"Search transaction details\"><i class=\"fa fa-search\"></i>Search >></button>\r\n");
            // ng-if renders the ui-grid, with pagination, column moving, exporting and resizing,
            // only when gridOptions.data has rows. When it has none, the "No records found"
            // watermark is rendered instead. The Day Closer button carries the same ng-if, so it
            // is present only while rows exist, and clicking it calls UpdateDayCloser().
            WriteLiteral(@"                    </div>
                </div>
            </div>
           
            <div>
                <div style=""max-height: 373px;"">
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
                </div>
                &nbsp; <input ng-if=""gridOptions.data.length > 0"" type=""button"" id=""btnDayCloser"" ng-click=""UpdateDayCloser()"" value=""Day Closer"" style=""position:relative; z-index:5"" />

            </div>

        </div>
    </div>
");
            // The ready handler hides btnConsolidate, btnAddData and btnExportData and calls
            // SetCurrentDateTimeToControl on ddlDate, while the statements after it run as soon as
            // the script is parsed. The second SetCurrentDateTimeToControl call runs before
            // GetData, so ddlDate is filled before its value is read as selectedDate. The rows
            // returned are passed with the column list [1, 2, 3, 5, 8, 9, 11, 14] to
            // GridWithMultiselection. Clicking the element with id "placeholder" hides
            // btnExportData.
            WriteLiteral(@"</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();

        /*    Permision();*/
        $(""#btnConsolidate"").hide();
        $(""#btnAddData"").hide(); $(""#btnExportData"").hide();
        //BindDistinctColumn(""ddlDate"", "" distinct(OperationMonth)"", ""LaneOperationShift"", "" IsCashupDeclared =1 order by OperationMonth desc"");
        // BindComboData(""ddlShift"", ""ShiftID"", ""ShiftsType"", ""MOperationShift"", ""1=1"", false);
        SetCurrentDateTimeToControl([""ddlDate""]);

    });
    SetCurrentDateTimeToControl([""ddlDate""]);
    var fetchGridData = GetData(""/TAMS/DayConsolidate/GetList"", { 'selectedDate': $(""#ddlDate"").val() }, false);
    GridWithMultiselection(fetchGridData, [1, 2, 3, 5, 8, 9, 11, 14]);
    document.getElementById('placeholder').addEventListener('click', function () {
        document.getElementById('btnExportData').style.display = 'none';
    });

    if (fetchGridData.length < 1) {

    }
    Permision();
    if (rWrite) {
        $(""#btnDayCloser"").show();
 ");
            // Continues the if statement split across the previous literal: after Permision()
            // runs, btnDayCloser is shown when rWrite is truthy and hidden otherwise. The style
            // block then gives the grid body a fixed 385px height and the pager 41px. It also
            // pulls the heading 25px to the left with a negative margin.
            WriteLiteral(@"   } else {
        $(""#btnDayCloser"").hide();
    }

</script>

<style>
    .q-container .heading {
        color: white;
        padding: 0px;
        border-bottom: 1px solid #444;
        padding: 5px;
        margin-left: -25px;
        text-transform: capitalize;
    }


    /*  .ui-grid-pager-panel {
        margin-top: -30px;
    }*/

    .ui-grid-contents-wrapper {
        /*    position: relative;
        height: 100%;
        width: 100%;*/
        height: 385px;
    }


    .ui-grid-pager-container {
        /* float: left; */
        /*height: 42px;
        z-index: -10;*/
        height: 41px;
    }

    /*button, [type=button], [type=submit] {*/
    /*  -webkit-appearance: button;
        background-color: #87b331;
        border-radius: 5px;
        padding: 5px;
        min-width: 100px;
        cursor: pointer;
        border: 1px solid #729c1f;*/
    /*margin-left: -298px;
    }*/

    /*.ui-grid-pager-container {*/
    /* float: left; */
    ");
            // Closes the commented-out CSS rule opened at the end of the previous literal and then
            // closes the style element. Separating this write from the previous one would leave
            // the CSS comment unterminated.
            WriteLiteral("/*height: 41px;\r\n    }*/\r\n\r\n</style>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Dependency injection sets this and the four properties below through RazorInject before
        /// ExecuteAsync runs. Their private setters keep code outside the class from replacing
        /// them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper, available to page code for building links.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for writing values as JSON into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper, typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
