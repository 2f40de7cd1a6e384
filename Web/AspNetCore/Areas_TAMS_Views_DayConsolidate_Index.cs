/*
 * Renders the day-consolidation page of the TAMS area. ExecuteAsync sets the shared layout and
 * then writes a style block, AngularJS markup and a script as consecutive literals. The markup
 * offers a search box, a date picker and a ui-grid, plus Consolidate and De Consolidate buttons
 * that are present only while the grid has rows. The script reads ddlDate, fetches rows from
 * /TAMS/DayConsolidate/GetList and passes them to GridWithMultiselection. Once the document is
 * ready, it shows both buttons only when rWrite is truthy after Permision() runs.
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
    #line 2 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\DayConsolidate\Index.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Links this class to /Areas/TAMS/Views/DayConsolidate/Index.cshtml and records a SHA1
    /// checksum of that view's content, not of this class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f6f6f104ac840072e576645532a2d33e205a19b4", @"/Areas/TAMS/Views/DayConsolidate/Index.cshtml")]
    public class Areas_TAMS_Views_DayConsolidate_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The view engine calls this to render the page. Each WriteLiteral appends to the output
        /// with no separator, and with no await in the body warning 1998 is suppressed. Several
        /// literals here end mid-word, so they must stay adjacent and in this order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Writes an HTML comment describing the page; it appears in the page source but is not
            // displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Sample Corp\r\n        Name of the page\t\t\t    : Index.cshtml\r\n        Description of the page \t    : Day consolidate process in TAMS\r\n        Created By\t\t\t\t\t    : Alex Morgan\r\n        Page                            : Day consolidate page for display detail for day consolidate.\r\n------------------------------------------------------------------------------------------------->\r\n\r\n");
#nullable restore
#line 24 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\DayConsolidate\Index.cshtml"
  
    // Assigning Layout wraps everything written below in the shared _Layout view.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // The styles come before the markup they affect. They fix the grid body at 385px and
            // the pager at 41px. The heading's negative margins (-25px left, -19px top) pull it
            // outward, and its padding of 20px 0 5px 25px moves its content back in.
            WriteLiteral(@"<style type=""text/css"">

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

    .q-container .heading {
        color: white;
        padding: 0px;
        border-bottom: 1px solid #444;
        padding: 20px 0 5px 25px;
        margin-left: -25px;
        text-transform: capitalize;
        margin-top: -19px;
    }
</style>



<div class=""q-container"" ng-app=""uigridMultiselect"">
    <div id=""viewGridData"">
        <div ng-controller=""MultiselectCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong></strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div");
            // Starts with the ">" that closes the div tag left open by the previous literal. The
            // search box calls refreshData() on each change. The Date label sits inside a draghere
            // tName wrapper nested in drophere.
            WriteLiteral(@">
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>

                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere  tName"">
                                <div class=""w3-col s4"">
                                    <label>Date</label>");
            // ddlDate is bound to searchDate through ng-model and is also the element the script
            // reads for selectedDate. Search calls refreshDataSearch(3) and submits nothing,
            // because its type is "button".
            WriteLiteral(@"
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" ng-model=""searchDate"" id=""ddlDate"" />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s2"">
                            <button ng-click=""refreshDataSearch(3)"" type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                        </div>
                    </div>
                </div>
            </div>        
            <div>
                <div style=""max-height: 373px; "">
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagin");
            // Starts mid-attribute, finishing "ui-grid-pagination" from the previous literal. The
            // grid and the "No records found" watermark exclude each other through ng-if on
            // gridOptions.data.length. The Consolidate and De Consolidate buttons share the grid's
            // condition and call UpdateDayConsolidate() and UpdateDayDeConsolidate().
            WriteLiteral(@"ation ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
                </div>
                &nbsp; <input ng-if=""gridOptions.data.length > 0"" type=""button"" id=""btnConsolidate"" ng-click=""UpdateDayConsolidate()"" value=""Consolidate"" style=""position:relative; z-index:5"" />
                <input ng-if=""gridOptions.data.length > 0"" type=""button"" id=""btnDeConsolidate"" ng-click=""UpdateDayDeConsolidate()"" value=""De Consolidate"" style=""position:relative; z-index:5"" />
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
        SetCurrentD");
            // Finishes the SetCurrentDateTimeToControl name split off the previous literal. The
            // ready handler hides btnConsolidate first and shows it together with btnDeConsolidate
            // only if rWrite is truthy after Permision(), so the final visibility depends on this
            // order. The GetData call after the handler runs as soon as the script is parsed,
            // before the handler, so selectedDate is whatever ddlDate holds at that moment. Its
            // rows go to GridWithMultiselection with the column list [1, 2, 3, 5, 8, 9, 11, 14].
            WriteLiteral(@"ateTimeToControl([""ddlDate""]);
        Permision();
        if (rWrite) {
            $(""#btnConsolidate"").show(); $(""#btnDeConsolidate"").show();
        } else {
            $(""#btnConsolidate"").hide(); $(""#btnDeConsolidate"").hide();
        }
    });
    var fetchGridData = GetData(""/TAMS/DayConsolidate/GetList"", { 'selectedDate': $(""#ddlDate"").val() }, false);
    GridWithMultiselection(fetchGridData, [1, 2, 3, 5, 8, 9, 11, 14]);
    if (fetchGridData.length < 1) {

    }

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Dependency injection fills this and the next four properties through RazorInject before
        /// rendering. Private setters keep outside code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links from page code.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper for writing values into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to the dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
