/*
 * Renders a toll-plaza report filter page and the browser script behind it. It writes static
 * markup in a fixed order and splices session and ViewData values into the script as bare
 * literals. On load the script fills the filter dropdowns, sets both dates to today, and shows or
 * hides the plaza fields by role and project type. Generate validates the filters, then either
 * builds a client-side spreadsheet download or passes them to GenerateReport under a report name
 * chosen by project type, the IsGerParam flag and PRole. Both paths share the global parameter
 * array: GetParam rebuilds it from the form, and each caller appends a PlazaID entry before use.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
    /// <summary>
    /// Records a SHA1 checksum of the view at the given path, tying this class to the .cshtml it
    /// renders. The page model is dynamic, so the view reads only ViewData and Session and never a
    /// typed model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d9b9c1d057c5d1f089c7493a0e1f04791d6dbfc1", @"/Areas/Reporting/Views/ReportViewer/SwbSummary.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_SwbSummary : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Produces the whole response by writing literal chunks and encoded values in order. Chunk
        /// boundaries sometimes fall mid-word (text-deco / ration), so any edit must keep the
        /// joined text intact rather than each call's text. Nothing is awaited, which is why
        /// warning 1998 is switched off around the method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
  
    // Setting Layout wraps this output in the shared layout. The script below relies on jQuery's $
    // and on helpers such as BindDDL, BindPlaza, GenerateReport, Message and
    // GetPlazaDetailForReport being defined on the composed page before the ready handler runs.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral("\r\n\r\n");
            // Opens with CSS that left-aligns carousel labels and positions the multi-select
            // checkboxes. It then declares QRole, PRole and IsGerParam as page globals, so the
            // ready handler, GetSwbSummaryData and reportName all read the same values. The
            // literal stops after "IsGerParam=" and the next write supplies the right-hand side.
            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        // Session for NH2.
        IsGerParam= ");
               // Writes the session flag as a bare script expression, or 0 when the key is absent.
               // Write HTML-encodes it. A stored "1" gives `IsGerParam= 1;`, and later tests use
               // loose equality with 1, so the stored value must read as a script literal such as
               // 0 or 1.
               Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            // This runs inside jQuery's ready handler, which fires after the whole document is
            // parsed. That is why it can call GetCurrentSystemDate, IsValidControl, reportName and
            // GetSwbSummaryData, which are declared in the later script block. Generate validates
            // first and then reads the checked "report" radio: csv goes to the spreadsheet export,
            // and any other choice (pdf or view) goes to GetSwbSummaryData. Reset relabels the
            // first three multi-select buttons "All", because a native form reset does not change
            // that widget text.
            WriteLiteral(@";
        
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 5, false, false, true);
        BindDDL(""ddlUserId"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);

        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {

                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    reportName();
                }
                else {
                    GetSwbSummaryData();
                }
            }
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

");
            // Changing the plaza rebinds the lane-direction list with a filter string built by
            // concatenation; plaza 7 gives "Active=1 And isApproved=1 and PlazaID=7". The literal
            // ends by opening the QRole string, which the next write fills.
            WriteLiteral(@"        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID="" + Plazaid);
        });

        BindDDL(""ddlDestinationPlaza"", ""plaza"", 0, false, false, false);
        QRole = """);
           // Lowercases the session QRole into a script string literal. The key must be set:
           // GetString returns null for a missing key, and ToLower on null throws, which stops the
           // page from rendering.
           Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            // Closes the QRole string and opens the PRole one with the same quoting pattern.
            WriteLiteral("\";\r\n        PRole = \"");
           // Like QRole, PRole must be in session. Lowercasing it lets the script compare against
           // "open" and "si" without worrying about case.
           Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            // Starts a script condition whose right-hand side is a number written by the server.
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
                           // Boxing the nullable ProjectTypeID lets ?? fall back to the text null.
                           // A value of 1 emits `1== 1`; a missing value emits `null== 1`, which
                           // is false, so the script still parses and the test fails.
                           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // An "open" role or project type 1 hides both plaza fields. PRole "si" with type 2
            // skips this branch and reaches the else-if. With type 3, neither branch runs, and
            // both divs stay visible because neither carries a hidden attribute.
            WriteLiteral(@"== 1) {
            $(""#DivSourcePlaza"").hide();
            $(""#DivDestinationPlaza"").hide();
        }
        else if (PRole == ""si"" && ");
                                // Uses the same nullable fallback, so a missing project type also
                                // makes this branch false.
                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Ends the ready handler and begins the markup: the message box, the heading, the
            // hidden back/export bar and the first carousel cell. The "Report" heading text is
            // reused as the GenerateReport title, the spreadsheet title row and the download file
            // name.
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
        }




    });


</script>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/SWBSummary"">< Back</a></span>
                <span id=""btnExportData"" onclick=""reportName();"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
      ");
            // The form's method is post, but nothing on the page submits it. Its only buttons have
            // types reset and button, and every report is produced by script.
            WriteLiteral(@"      <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // An asp-controller attribute with zero values. The prefix is written at once and
            // EndWriteAttribute adds the closing quote, so the page emits an empty
            // asp-controller="" attribute. The numeric arguments are position offsets used for
            // tagging and do not change the markup.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4648, "\"", 4665, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same zero-value pattern as asp-controller, producing an empty asp-action=""
            // attribute.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4696, "\"", 4709, 0);
            EndWriteAttribute();
            // Both date inputs start empty in the markup. GetCurrentSystemDate fills them on load
            // and again after every reset, and GetParam sends their yyyy-mm-dd values as Fromdate
            // and ToDate.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
  ");
            // The lane list is a multiple select. GetParam reads it through GetComboItems, strips
            // any trailing comma and sends it as LaneID, or "0" when nothing is chosen.
            WriteLiteral(@"                                      </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
          ");
            // The lane, shift and user selects all share the name basic[]. The script never relies
            // on that name; it reads each list by its id.
            WriteLiteral(@"                                  <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                     ");
            // The user multiple-select follows the same rule: an empty selection is sent as USERID
            // "0".
            WriteLiteral(@"           <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                  ");
            // Lane direction is a single select. GetParam sends 0 and the name "All" when it has
            // no value or text. Operation type, which follows, is one of the selects
            // IsValidControl requires.
            WriteLiteral(@"                  <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" ");
            // The plaza list sits in a div hidden by default. GetSwbSummaryData reads it only for
            // project type 2 with a role other than si, and its change handler rebinds the
            // lane-direction list.
            WriteLiteral(@"style=""width:177px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:172px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                   ");
            // The source plaza select is disabled and holds one option built from server data.
            // GetParam never reads it, so the plaza sent with a report comes from the ViewData
            // PlazaID embedded in the script, or from the plaza list.
            WriteLiteral(@" <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:176px; margin-left:-23px"" disabled>
                                                <option");
            // A single-valued value attribute. The prefix is held back until the value is known,
            // so if ViewData["PlazaID"] is null the whole attribute is dropped and the option's
            // value falls back to its text.
            BeginWriteAttribute("value", " value=\"", 11195, "\"", 11223, 1);
// Writes the ViewData value HTML-encoded, since the last argument marks it as not literal. The
// prefix is empty because this is the attribute's only value.
WriteAttributeValue("", 11203, ViewData["PlazaID"], 11203, 20, false);

#line default
#line hidden
            // Writes the closing quote unless the attribute was dropped for a null value.
            EndWriteAttribute();
            WriteLiteral(">");
                                                                                            // The option text is the session plaza name,
                                                                                            // HTML-encoded. A missing key writes nothing and
                                                                                            // leaves the option blank.
                                                                                            Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            // The destination plaza list is bound on load and sent as DestinationPlazaID. Its div
            // is hidden for "open" roles or project type 1.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label style=""width: 96px;"">Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 172px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            ");
            // Excel is checked by default, so Generate exports unless PDF or View is picked. View
            // sits outside the inner div but inside the outer .download_report, so the
            // checked-radio lookup still finds it. The later script runs as it is parsed, so the
            // carousel markup must come before it. The reset handler defers GetCurrentSystemDate
            // with setTimeout because the browser clears the dates only after the reset event.
            // changeCarousel uses cellCount 3, so theta is 120; for a 1200 px carousel, radius =
            // round(600 / tan 60°) = 346, and cell i gets rotateY(120·i) translateZ(346px).
            WriteLiteral(@"<div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>

                </div>
            </div>
        </div>

        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>
        </div>
    </div>
</div>



<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /********************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    $('.previous-button').click(function () {
        selectedIndex--
        rotateCarousel();
    });

    $('.next-button').click(function () {
        //selectedIndex++
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOperationDate"", ""Operation date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
");
            // Each check runs only while status is still true, so validation stops at the first
            // failure and Generate does nothing more. GetParam, below, empties the shared
            // parameter array on every call, so filters from an earlier request never carry into a
            // new one.
            WriteLiteral(@"        if (status == true) status = DateVerification(""txtOperationDate"", ""Operation date should not be greater than current date"");
        return status;
    }

    //Function for search button click after filter on UI
    var parameter = [];
    function GetParam() {
        parameter = [];
        var l = document.querySelector(""#ms-list-1 > div > a"").text;
        var s = document.querySelector(""#ms-list-2 > div > a"").text;
        var u = document.querySelector(""#ms-list-3 > div > a"").text;
        var projectId = ");
                    // Writes the session ProjectID into the script as a bare number. Write outputs
                    // nothing for a null int?, so the key must be set for this line to read as an
                    // assignment.
                    Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // Multi-select values lose a trailing comma and spaces and become "0" when empty:
            // "3,5, " gives "3,5" and "" gives "0". The shift names default to "All" the same way,
            // so the report can print what was chosen.
            WriteLiteral(@";

        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();

        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var summary = $(""#ddlSummary"").val();
        //for getting Shift text on Report viewer.
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName");
            // The operation type value is split on "-", so "4-2" becomes ["4","2"], and that array
            // is the Validate value. Entries are pushed in a fixed order as {Param, Value, DbType}
            // objects, and callers append PlazaID after the last one.
            WriteLiteral(@" = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""SHIFT"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""USERID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""SummaryFor"", Value: summary, DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });");
            // LaneDirection is 0 or the trimmed selected id. DirectionName is the selected text,
            // or "All" when the text is empty.
            WriteLiteral("\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
                                                // Boxing lets ?? emit the text null for a missing
                                                // project type, giving Value: null instead of an
                                                // empty slot that would not parse.
                                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // GetSwbSummaryData rebuilds the parameters and then switches on the project type
            // written by the server. With no project type the script reads switch (null), matches
            // no case and produces no report.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n    function GetSwbSummaryData() {\r\n        parameter = GetParam();\r\n\r\n         switch (");
            // Same nullable fallback; 1 and 2 are the only types with a case.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For type 1, the session flag picks the report: IsGerParam == 1 selects
            // SwbSummary_NH2, and anything else selects SwbSummary. Both branches send the
            // ViewData plaza.
            WriteLiteral(")\r\n        {\r\n             case 1:\r\n                  if (IsGerParam == 1) {\r\n\t\t\t      parameter.push({ Param: \"PlazaID\", Value: ");
                                              // ViewData PlazaID is written as a bare number and
                                              // must be set, because Write emits nothing for null.
                                              Write(ViewData["PlazaID"]);

#line default
#line hidden
            // The heading text becomes the report title argument.
            WriteLiteral(@", DbType: ""int32"" });
                 GenerateReport('SwbSummary_NH2', parameter, $(""#heading"").text());
             }
             else {

              parameter.push({ Param: ""PlazaID"", Value: ");
                                                   // Uses the same server-supplied plaza as the
                                                   // SwbSummary_NH2 branch.
                                                   Write(ViewData["PlazaID"]);

#line default
#line hidden
            // For type 2, an si role keeps the server plaza and the SwbSummary report. Any other
            // role uses the plaza chosen in ddlClosetollPlazaList and calls SwbSummaryCT without a
            // title argument.
            WriteLiteral(@", DbType: ""int32"" });
                 GenerateReport('SwbSummary', parameter, $(""#heading"").text());
             }

                break;
             case 2:
                 if (PRole == ""si"") {
                     parameter.push({ Param: ""PlazaID"", Value: ");
                                                // The si role always reports on the plaza held in
                                                // ViewData.
                                                Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Here the plaza id comes from the client-side dropdown rather than from server data.
            WriteLiteral(@", DbType: ""int32"" });
                     GenerateReport('SwbSummary', parameter, $(""#heading"").text());
                 }
                 else {
                       parameter.push({ Param: ""PlazaID"", Value: Plazaid, DbType: ""int32"" });
                       GenerateReport('SwbSummaryCT', parameter);
                 }
            break;
        }
    }


    function reportName() {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value: ");
                                              // reportName always appends the ViewData plaza,
                                              // whatever the project type or role, unlike
                                              // GetSwbSummaryData.
                                              Write(ViewData["PlazaID"]);

#line default
#line hidden
            // The export picks the SwbSummary_NH2 layout when IsGerParam == 1. The export
            // functions post the global parameter array rather than an argument, so GetParam must
            // have filled it first, as reportName does. Inside them, the reportName argument
            // shadows the global reportName function. jQuery form-encodes the array of objects
            // into indexed keys such as spParam[0][Param], and beforeSend shows the .loader
            // elements.
            WriteLiteral(@", DbType: ""int32"" });
        if (IsGerParam == 1) {
            ExportSwbSummaryToExcel_NH2(""SwbSummary_NH2"", asyncronous = true)  // for only NH2
        }
        else {
            ExportSwbSummaryToExcel(""SwbSummary"", asyncronous = true)
        }
    }

    //Function for SWB Summary Report export ot Excel
    function ExportSwbSummaryToExcel(reportName, asyncronous = true) {

      $.ajax({
                            type: 'POST',
                            url: ""/Reporting/ReportViewer/GeneratedExcel"",
                            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                            data: ({ 'reportName': reportName, 'spParam': parameter }),
                            async: asyncronous,
                            beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                            success: function (Result) {
                               // debugger;
                     ");
            // A non-empty reply must hold two JSON arrays separated by a tilde. The first gives
            // the data rows, each with a Mop label and amount/count fields; the second gives one
            // row echoing the filters (Fromdatepar, ToDatepar, LANEIDPAR, SHIFTPAR, Validate,
            // DirectionName). An empty reply shows "No record found", and a failed request reaches
            // an error handler that does nothing. The first GetPlazaDetailForReport entry supplies
            // the plaza name, address, phone and PrintedBy.
            WriteLiteral(@"           if (Result != """") {
                                    $("".loader"").hide();
                                    $(""#btnExportData"").removeAttr(""style"");
                                    var newData = Result.split(""~"");
                                    var table1 = $.parseJSON(newData[0]);
                                    var table2 = $.parseJSON(newData[1]);
                                    var plazaDetail = GetPlazaDetailForReport();
                                    var CurrentDate = new Date();
                                    var path = window.location.origin;

                                    var header = `<head><style>
	{margin:0.98in 0.75in 0.98in 0.75in;
	mso-header-margin:0.51in;
	mso-footer-margin:0.51in;}
tr
	{mso-height-source:auto;
	mso-ruby-visibility:none;}
col
	{mso-width-source:auto;
	mso-ruby-visibility:none;}
br
	{mso-data-placement:same-cell;}
.font0
	{color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-deco");
            // The sheet is an HTML document styled for a spreadsheet program. The mso- properties
            // set print margins, fonts and named number styles there, and browsers ignore them.
            WriteLiteral(@"ration:none;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font1
	{color:#000000;
	font-size:12.0pt;
	font-weight:700;
	font-style:normal;
	text-decoration:none;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font2
	{color:#0000FF;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:underline;
	text-underline-style:single;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font3
	{color:#800080;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:underline;
	text-underline-style:single;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.style0
	{mso-number-format:""General"";
	text-align:general;
	vertical-align:middle;
	white-space:nowrap;
	mso-rotate:0;
	color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:none;
	font-family:Times Ne");
            // The td rule is the default every cell inherits: Times New Roman 12pt, no wrapping,
            // General number format and no border.
            WriteLiteral(@"w Roman;
	border:none;
	mso-protection:locked visible;
	mso-style-name:""Normal"";
	mso-style-id:0;}
.style16
	{mso-style-name:""Comma"";
	mso-style-id:3;}
.style17
	{mso-style-name:""Currency"";
	mso-style-id:4;}
.style18
	{mso-style-name:""Comma[0]"";
	mso-style-id:6;}
.style19
	{mso-number-format:""0%"";
	mso-style-name:""Percent"";
	mso-style-id:5;}
.style20
	{mso-style-name:""Currency[0]"";
	mso-style-id:7;}
.style21
	{color:#0000FF;
	font-size:12.0pt;
	text-decoration:underline;
	text-underline-style:single;
	font-family:Times New Roman;
	mso-style-name:""Hyperlink"";
	mso-style-id:8;}
.style22
	{color:#800080;
	font-size:12.0pt;
	text-decoration:underline;
	text-underline-style:single;
	font-family:Times New Roman;
	mso-style-name:""Followed Hyperlink"";
	mso-style-id:9;}
td
	{mso-style-parent:style0;
	padding-top:1px;
	padding-right:1px;
	padding-left:1px;
	mso-ignore:padding;
	mso-number-format:""General"";
	text-align:general;
	vertical-align:middle;
	white-space:nowrap;
	");
            // The cell classes used below are xl24, a left border; xl25, a bold centred bordered
            // header; xl26, the grey section band; xl27, a bordered data cell; and xl29, the grey
            // band's closing cell.
            WriteLiteral(@"mso-rotate:0;
	color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:none;
	font-family:Times New Roman;
	border:none;
	mso-protection:locked visible;}
.xl24
	{mso-style-parent:style0;
	border-left:1.0pt solid #333333;}
.xl25
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	font-weight:700;
	border:1.0pt solid #333333;}
.xl26
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	font-weight:700;
	border:1.0pt solid #333333;}
.xl27
	{mso-style-parent:style0;
	white-space:normal;
	border:1.0pt solid #333333;}
.xl28
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	font-weight:700;
	border-left:1.0pt solid #333333;
	border-top:1.0pt solid #333333;
	border-bottom:1.0pt solid #333333;}
.xl29
	{mso-style-parent:style0;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	border-lef");
            // After the styles comes a letterhead table: logo images loaded from the site's own
            // origin, then the plaza name, address and phone, then a spacer row. The logo URL is
            // absolute because the downloaded file is opened away from the site, where a relative
            // path would not resolve.
            WriteLiteral(@"t:.5pt solid windowtext;
	border-top:1.0pt solid #333333;
	border-right:1.0pt solid #333333;
	border-bottom:1.0pt solid #333333;}
    </style>
 </head>
 <body link=""blue"" vlink=""purple"">`


            header = header + `<table <style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>

<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'><img  src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></th>
    <th class=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str><b>`+ plazaDetail[0].PlazaName + `</b></th>
    <th  style='mso-ignore:colspan;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></th>
   </tr>

<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'></th>
    <th class=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str>`+ plazaDetail[0].PlazaAddress + `</th>
    <th  style='mso-ignore:colspan;'></th>
   </tr>
<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'></th>
    <th class=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str>`+ plazaDetail[0].PhoneNo + `</th>
    <th  style='mso-ignore:colspan;'></th>
   </tr>

<tr height=""21"" style='height:15.00pt;'>
    <th height=""20"" width=""60"" style='height:15.00pt;width:42.00pt;'> </th>
   </tr>`;
                                    header = header + `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3");
            // ${...} is a placeholder inside the backtick string, evaluated in the browser when
            // the export is built, so the printed time is the build time. The filter row prints
            // only table2's first row.
            WriteLiteral(@")}</td ></tr>`;
                                    header += `<tr><td> From Date: ` + table2[0].Fromdatepar + `</td><td >To Date: ` + table2[0].ToDatepar + `</td><td >Lane No.: ` + table2[0].LANEIDPAR + `</td><td>Shift: ` + table2[0].SHIFTPAR + `</td><td>Operation Type: ` + table2[0].Validate + `</td><td>Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                                    header = header + `</table >`;
                                    header = header +`<table width=""2138"" border=""0"" cellpadding=""0"" cellspacing=""0"" style='width:1603.50pt;border-collapse:collapse;table-layout:fixed;'>
   <col width=""102"" style='mso-width-source:userset;mso-width-alt:3264;'/>
   <col width=""73"" style='mso-width-source:userset;mso-width-alt:2336;'/>
   <col width=""71"" style='mso-width-source:userset;mso-width-alt:2272;'/>
   <col width=""93"" style='mso-width-source:userset;mso-width-alt:2976;'/>
   <col width=""73"" style='mso-width-source:userset;mso-width-alt:2336;'/>
   <col width=""66"" styl");
            // Ten single columns, a span of 2, two more, a span of 13 and a final two give 29
            // columns. That matches the MOP column plus 14 two-column class groups.
            WriteLiteral(@"e='mso-width-source:userset;mso-width-alt:2112;'/>
   <col width=""71"" style='mso-width-source:userset;mso-width-alt:2272;'/>
   <col width=""80"" style='mso-width-source:userset;mso-width-alt:2560;'/>
   <col width=""75"" style='mso-width-source:userset;mso-width-alt:2400;'/>
   <col width=""81"" style='mso-width-source:userset;mso-width-alt:2592;'/>
   <col width=""72"" span=""2"" style='mso-width-source:userset;mso-width-alt:2304;'/>
   <col width=""76"" style='mso-width-source:userset;mso-width-alt:2432;'/>
   <col width=""75"" style='mso-width-source:userset;mso-width-alt:2400;'/>
   <col width=""72"" span=""13"" style='mso-width-source:userset;mso-width-alt:2304;'/>
   <col width=""50"" style='mso-width-source:userset;mso-width-alt:1600;'/>
   <col width=""72"" style='mso-width-source:userset;mso-width-alt:2304;'/>

   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl24"" height=""22"" style='height:16.50pt;'></td>
    <td colspan=""28"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='");
            // The grey "Amount Collected" band spans 1 + 27 + 1 = 29 columns, and each vehicle
            // class header spans two columns for Amt and Count.
            WriteLiteral(@"height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;'></td>
    <td class=""xl26"" colspan=""27"" style='border-right:none;border-bottom:1.0pt solid #333333;' x:str>Amount Collected</td>
    <td class=""xl29""></td>
   </tr>
   <tr height=""24"" style='height:18.00pt;mso-height-source:userset;mso-height-alt:360;'>
    <td class=""xl25"" height=""24"" style='height:18.00pt;' x:str>Class</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>CAR</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>LCV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Truck</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:s");
            // Class headers continue. Their order must match the key order in the row loop below,
            // because cells line up only by position.
            WriteLiteral(@"tr>BUS 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>OSV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt so");
            // The last group is Total, whose sub-headers read Count then Amt, the reverse of every
            // other class. The row loop emits TotalCCount before TotalCAmt to match.
            WriteLiteral(@"lid #333333;' x:str>Com Tractor</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Total</td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>MOP</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td cl");
            // One row is written per table1 entry. x:num marks numeric cells so the spreadsheet
            // stores numbers, while Mop uses x:str. Values are joined as raw text, so a null field
            // prints as "null" and a missing one as "undefined".
            WriteLiteral(@"ass=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
   </tr>`;
                                    for (var rows = 0; rows < table1.length; rows++) {
                                        header = header + `<tr height=""22"" style='height:16.50pt;'>
    <td class=""xl27"" height=""22"" style='height:16.50pt;' x:str>`+ table1[rows][""Mop""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountCAR""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsCAR""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountLCV""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCV""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBus""] +`</td>
");
            // Bus, truck and multi-axle amounts and counts follow in the same Amount-then-Counts
            // pairing as the headers.
            WriteLiteral(@"    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBus""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTruck""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTruck""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBUS3Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBUS3Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV3Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV3Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4AxAr""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxAr""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>");
            // This closes the collected rows. Two spacer rows follow, then the refund band.
            WriteLiteral(@"`+ table1[rows][""CountsMAV5Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxAr""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxAr""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6Ax""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountOSV""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsOSV""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountComTractor""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsComTractor""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalCCount""] +`</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalCAmt""] +`</td>
   </tr>`;}

                                    header = header + `<tr height=""21"" style='height:15.75pt;'>
    <td height=""21"" style='height:15.75pt;'></td>");
            // Amount Refunded repeats the collected layout. Its cells read the same table1 rows
            // through keys ending in R, so each row carries both collected and refunded figures.
            WriteLiteral(@"
    <td colspan=""28"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td height=""22"" style='height:16.50pt;'></td>
    <td colspan=""28"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;'></td>
    <td class=""xl26"" colspan=""27"" style='border-right:none;border-bottom:1.0pt solid #333333;' x:str>Amount Refunded</td>
    <td class=""xl29""></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>Class</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>CAR</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>LCV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS</td>
    <td class=""xl25"" colspan=");
            // Class headers follow the same sequence as the collected section, so the two sections
            // line up column for column.
            WriteLiteral(@"""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Truck</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax</td>
    <td cl");
            // As above, Total lists Count before Amt.
            WriteLiteral(@"ass=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>OSV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Com Tractor</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Total</td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>MOP</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>C");
            // The refund loop adds R to each collected key (AmountCAR becomes AmountCARR), but the
            // tractor pair reads AmountTRACTORR and CountsTRACTORR rather than a ComTractor name.
            WriteLiteral(@"ount</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
   </tr>`;
                                    for (var rows = 0; rows < table1.length; rows++) {
                                        header = header + `<tr height=""22"" style='height:16.50pt;'>
   <td class=""xl27"" height=""22"" style='height:16.50pt;' x:str>`+ table1[rows][""Mop""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountCARR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsCARR""] + `</td>
    <td class=""xl27"" al");
            // Refund figures for LCV through MAV 4 Ax, each an Amount/Counts pair.
            WriteLiteral(@"ign=""right"" x:num>`+ table1[rows][""AmountLCVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBusR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBusR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTruckR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTruckR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBUS3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBUS3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ t");
            // Refund figures for the remaining multi-axle classes, OSV and tractor.
            WriteLiteral(@"able1[rows][""AmountMAV4AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountOSVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsOSVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTRACTORR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTRACTORR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalRC");
            // The base64 helper runs encodeURIComponent and then unescape, turning text into one
            // UTF-8 byte per character, which btoa needs because it rejects characters above 255.
            // format replaces {word} tokens from ctx, so "{table}" would become data, while CSS
            // blocks such as "{margin:...}" contain a colon and do not match \w+.
            WriteLiteral(@"ount""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalRAmt""] + `</td>
   </tr>`;
                                    }


                                    header = header + `</table ></body ></html >`;
                                    data = header;

                                    var uri = 'data:application/vnd.ms-excel;base64,',
                                        base64 = function (s) {
                                            return window.btoa(unescape(encodeURIComponent(s)))
                                        },
                                        format = function (s, c) {
                                            return s.replace(/{(\w+)}/g, function (m, p) {
                                                return c[p];
                                            })
                                        }
                                    var ctx = {
                                        worksheet: name || '',
              ");
            // A temporary anchor with a download name from the heading, such as "Report.xls",
            // saves the base64 data URI when clicked. No server round trip is needed for the file
            // itself.
            WriteLiteral(@"                          table: data
                                    };
                                    var link = document.createElement(""a"");
                                    link.download = $(""#heading"").text() + "".xls"";
                                    link.href = uri + base64(format(data, ctx))
                                    link.click();
                                }
                                else {
                                    $(""#btnExportData"").removeAttr(""style"");
                                    $("".loader"").hide();
                                    Message(""No record found"", ""Alert"");
                                }
                            },
                            complete: function () {
                            },
                            error: function (data, status, jqXHR) {
                                // alert(jqXHR + ""    error"" + data + status);
                            }
                        });

    ");
            // The SwbSummary_NH2 export uses the same request, reply contract and download as the
            // standard export. Only the sheet differs: 16 class groups, adding MiniBUS and MAV 6
            // Ax Ar and heading the tractor pair TractorWT, plus a third, Audited section.
            WriteLiteral(@"}




    //Function for SWB Summary Report export ot Excel
    function ExportSwbSummaryToExcel_NH2(reportName, asyncronous = true) {

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        //debugger;
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var newData = Result.split(""~"");
                            var table1 = $.parseJSON(newData[0]);
                            var table");
            // The reply is split on the tilde into the row table and the filter table, exactly as
            // in the standard export.
            WriteLiteral(@"2 = $.parseJSON(newData[1]);
                            var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date();
                            var path = window.location.origin;

                            var header = `<head><style>
	{margin:0.98in 0.75in 0.98in 0.75in;
	mso-header-margin:0.51in;
	mso-footer-margin:0.51in;}
tr
	{mso-height-source:auto;
	mso-ruby-visibility:none;}
col
	{mso-width-source:auto;
	mso-ruby-visibility:none;}
br
	{mso-data-placement:same-cell;}
.font0
	{color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:none;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font1
	{color:#000000;
	font-size:12.0pt;
	font-weight:700;
	font-style:normal;
	text-decoration:none;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font2
	{color:#0000FF;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;");
            // This style block copies the standard export's, so a change to one sheet's styling
            // does not reach the other.
            WriteLiteral(@"
	text-decoration:underline;
	text-underline-style:single;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.font3
	{color:#800080;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:underline;
	text-underline-style:single;
	font-family:""Times New Roman"";
	mso-generic-font-family:auto;
	mso-font-charset:134;}
.style0
	{mso-number-format:""General"";
	text-align:general;
	vertical-align:middle;
	white-space:nowrap;
	mso-rotate:0;
	color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:none;
	font-family:Times New Roman;
	border:none;
	mso-protection:locked visible;
	mso-style-name:""Normal"";
	mso-style-id:0;}
.style16
	{mso-style-name:""Comma"";
	mso-style-id:3;}
.style17
	{mso-style-name:""Currency"";
	mso-style-id:4;}
.style18
	{mso-style-name:""Comma[0]"";
	mso-style-id:6;}
.style19
	{mso-number-format:""0%"";
	mso-style-name:""Percent"";
	mso-style-id:5;}
.style20
	{mso-style-name");
            // Named styles and the td default match the standard sheet.
            WriteLiteral(@":""Currency[0]"";
	mso-style-id:7;}
.style21
	{color:#0000FF;
	font-size:12.0pt;
	text-decoration:underline;
	text-underline-style:single;
	font-family:Times New Roman;
	mso-style-name:""Hyperlink"";
	mso-style-id:8;}
.style22
	{color:#800080;
	font-size:12.0pt;
	text-decoration:underline;
	text-underline-style:single;
	font-family:Times New Roman;
	mso-style-name:""Followed Hyperlink"";
	mso-style-id:9;}
td
	{mso-style-parent:style0;
	padding-top:1px;
	padding-right:1px;
	padding-left:1px;
	mso-ignore:padding;
	mso-number-format:""General"";
	text-align:general;
	vertical-align:middle;
	white-space:nowrap;
	mso-rotate:0;
	color:#000000;
	font-size:12.0pt;
	font-weight:400;
	font-style:normal;
	text-decoration:none;
	font-family:Times New Roman;
	border:none;
	mso-protection:locked visible;}
.xl24
	{mso-style-parent:style0;
	border-left:1.0pt solid #333333;}
.xl25
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	font-weight:700;
	border:1.0pt solid #333");
            // Same cell classes as the standard sheet, xl24 through xl29.
            WriteLiteral(@"333;}
.xl26
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	font-weight:700;
	border:1.0pt solid #333333;}
.xl27
	{mso-style-parent:style0;
	white-space:normal;
	border:1.0pt solid #333333;}
.xl28
	{mso-style-parent:style0;
	text-align:center;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	font-weight:700;
	border-left:1.0pt solid #333333;
	border-top:1.0pt solid #333333;
	border-bottom:1.0pt solid #333333;}
.xl29
	{mso-style-parent:style0;
	white-space:normal;
	mso-pattern:auto none;
	background:#C0C0C0;
	border-left:.5pt solid windowtext;
	border-top:1.0pt solid #333333;
	border-right:1.0pt solid #333333;
	border-bottom:1.0pt solid #333333;}
    </style>
 </head>
 <body link=""blue"" vlink=""purple"">`


                            header = header + `<table <style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   ");
            // The letterhead matches the standard export, with the same logo, plaza name, address
            // and phone rows.
            WriteLiteral(@"border:1px solid #555;border-collapsed:collapsed;}
                            </style>

<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'><img  src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></th>
    <th class=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str><b>`+ plazaDetail[0].PlazaName + `</b></th>
    <th  style='mso-ignore:colspan;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></th>
   </tr>

<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'></th>
    <th class=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str>`+ plazaDetail[0].PlazaAddress + `</th>
    <th  style='mso-ignore:colspan;'></th>
   </tr>
<tr height=""21"" style='height:15.75pt;'>
    <th height=""21"" colspan=""3"" style='height:15.75pt;mso-ignore:colspan;'></th>
    <th c");
            // The printed-time placeholder and the filter row read from the same sources as in the
            // standard sheet.
            WriteLiteral(@"lass=""xl201"" colspan=""4"" style='border-right:none;border-bottom:none; text-align:center;' x:str>`+ plazaDetail[0].PhoneNo + `</th>
    <th  style='mso-ignore:colspan;'></th>
   </tr>

<tr height=""21"" style='height:15.00pt;'>
    <th height=""20"" width=""60"" style='height:15.00pt;width:42.00pt;'> </th>
   </tr>`;
                            header = header + `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td ></tr>`;
                            header += `<tr><td> From Date: ` + table2[0].Fromdatepar + `</td><td >To Date: ` + table2[0].ToDatepar + `</td><td >Lane No.: ` + table2[0].LANEIDPAR + `</td><td>Shift: ` + table2[0].SHIFTPAR + `</td><td>Operation Type: ` + table2[0].Validate + `</td><td>Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                   ");
            // Declares the same 29 column widths as the standard sheet. The bands below span 1 +
            // 31 + 1 = 33 columns for 16 two-column groups.
            WriteLiteral(@"         header = header + `</table >`;
                            header = header + `<table width=""2138"" border=""0"" cellpadding=""0"" cellspacing=""0"" style='width:1603.50pt;border-collapse:collapse;table-layout:fixed;'>
   <col width=""102"" style='mso-width-source:userset;mso-width-alt:3264;'/>
   <col width=""73"" style='mso-width-source:userset;mso-width-alt:2336;'/>
   <col width=""71"" style='mso-width-source:userset;mso-width-alt:2272;'/>
   <col width=""93"" style='mso-width-source:userset;mso-width-alt:2976;'/>
   <col width=""73"" style='mso-width-source:userset;mso-width-alt:2336;'/>
   <col width=""66"" style='mso-width-source:userset;mso-width-alt:2112;'/>
   <col width=""71"" style='mso-width-source:userset;mso-width-alt:2272;'/>
   <col width=""80"" style='mso-width-source:userset;mso-width-alt:2560;'/>
   <col width=""75"" style='mso-width-source:userset;mso-width-alt:2400;'/>
   <col width=""81"" style='mso-width-source:userset;mso-width-alt:2592;'/>
   <col width=""72"" span=""2"" style='mso-width-source");
            // The "Amount Collected" band here spans 31 columns between its edge cells.
            WriteLiteral(@":userset;mso-width-alt:2304;'/>
   <col width=""76"" style='mso-width-source:userset;mso-width-alt:2432;'/>
   <col width=""75"" style='mso-width-source:userset;mso-width-alt:2400;'/>
   <col width=""72"" span=""13"" style='mso-width-source:userset;mso-width-alt:2304;'/>
   <col width=""50"" style='mso-width-source:userset;mso-width-alt:1600;'/>
   <col width=""72"" style='mso-width-source:userset;mso-width-alt:2304;'/>

   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl24"" height=""22"" style='height:16.50pt;'></td>
    <td colspan=""32"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;'></td>
    <td class=""xl26"" colspan=""31"" style='border-right:none;border-bottom:1.0pt solid #333333;' x:str>Amount Collected</td>
    <td class=""xl29""></td>
   </tr>
   <tr height=""24"" style='height:18.00pt;mso-height-source:userset;mso-height-alt:360;'>
    <td class=""xl25"" height=""24"" style='height:18.00pt;' x:str>Class");
            // Class headers: MiniBUS sits third, between LCV and BUS.
            WriteLiteral(@"</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>CAR</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>LCV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MiniBUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Truck</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax</t");
            // MAV 6 Ax Ar and TractorWT appear here, and neither is in the standard sheet.
            WriteLiteral(@"d>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>OSV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>TractorWT</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #33333");
            // Sub-header pairs; Total again lists Count before Amt.
            WriteLiteral(@"3;' x:str>Total</td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>MOP</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str");
            // The third group, headed MiniBUS, takes its cells from AmountLCVComm and
            // CountsLCVComm. The TractorWT pair reads the ComTractor keys, because cells are
            // placed purely by position.
            WriteLiteral(@">Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
   </tr>`;
                            for (var rows = 0; rows < table1.length; rows++) {
                                debugger;
                                header = header + `<tr height=""22"" style='height:16.50pt;'>
    <td class=""xl27"" height=""22"" style='height:16.50pt;' x:str>`+ table1[rows][""Mop""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountCAR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsCAR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountLCV""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCV""] + `</td>
    <td class=""xl27"" al");
            // LCVComm, bus, truck and multi-axle amounts and counts, in header order.
            WriteLiteral(@"ign=""right"" x:num>`+ table1[rows][""AmountLCVComm""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVComm""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBus""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBus""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTruck""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTruck""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBUS3Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBUS3Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV3Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV3Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ t");
            // Adds the MAV 6 Ax Ar pair before OSV, matching the extra header.
            WriteLiteral(@"able1[rows][""AmountMAV4AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6Ax""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6Ax""] + `</td>
   <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxAr""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountOSV""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsOSV""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountComTractor""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsComTractor""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalCCount""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalCAmt""] + `</td>
   </tr>`;
                            }

                            header = header + `<tr height=""21"" style='height:15.75pt;'>
    <td height=""21"" style='height:15.75pt;'></td>
    <td colspan=""28"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td height=""22"" style='height:16.50pt;'></td>
    <td colspan=""32"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;'></td>
    <td class=""xl26"" colspan=""31"" style='border-right:none;border-bottom:1.0pt solid #333333;' x:str>Amount Refunded</td>
    <td class=""xl29""></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;");
            // The refund section mirrors the collected headers of this layout.
            WriteLiteral(@"' x:str>Class</td>
   <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>CAR</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>LCV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MiniBUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Truck</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str");
            // The remaining refund class headers end with TractorWT and Total.
            WriteLiteral(@">MAV 4 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>OSV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>TractorWT</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt ");
            // The sub-header row lists Amt/Count pairs for every class, in the same order as the
            // refund cells below.
            WriteLiteral(@"solid #333333;border-bottom:1.0pt solid #333333;' x:str>Total</td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>MOP</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>C");
            // The refund loop reads R-suffixed keys, including AmountLCVCommR for the MiniBUS
            // column.
            WriteLiteral(@"ount</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
   </tr>`;
                            for (var rows = 0; rows < table1.length; rows++) {
                                debugger;
                                header = header + `<tr height=""22"" style='height:16.50pt;'>
   <td class=""xl27"" height=""22"" style='height:16.50pt;' x:str>`+ table1[rows][""Mop""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountCARR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsCARR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountLCVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVR""] + `</td>
    <td class=""xl27"" al");
            // Refund cells for LCVComm through MAV 4 Ax.
            WriteLiteral(@"ign=""right"" x:num>`+ table1[rows][""AmountLCVCommR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVCommR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBusR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBusR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTruckR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTruckR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBUS3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBUS3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV3AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ t");
            // Refund cells for the MAV 4 Ax Ar through tractor classes, including MAV 6 Ax ArR.
            WriteLiteral(@"able1[rows][""AmountMAV4AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxArR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountOSVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsOSVR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows");
            // After the refund totals, an "Amount Audited" band starts a third section.
            WriteLiteral(@"][""AmountTRACTORR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTRACTORR""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalRCount""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalRAmt""] + `</td>
   </tr>`;
                            }
                            header = header + `<tr height=""21"" style='height:15.75pt;'>
    <td height=""21"" style='height:15.75pt;'></td>
    <td colspan=""28"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td height=""22"" style='height:16.50pt;'></td>
    <td colspan=""32"" style='mso-ignore:colspan;'></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;'></td>
    <td class=""xl26"" colspan=""31"" style='border-right:none;border-bottom:1.0pt solid #333333;' x:str>Amount Audited</td>
    <td class=""xl29""></td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" h");
            // Audited class headers follow the same order; the tractor header here reads "Com
            // Tractor".
            WriteLiteral(@"eight=""22"" style='height:16.50pt;' x:str>Class</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>CAR</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>LCV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MiniBUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Truck</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>BUS 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 3 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-");
            // The remaining audited headers end with Total.
            WriteLiteral(@"bottom:1.0pt solid #333333;' x:str>MAV 4 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 4 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 5 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>MAV 6 Ax Ar</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>OSV</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0pt solid #333333;border-bottom:1.0pt solid #333333;' x:str>Com Tractor</td>
    <td class=""xl25"" colspan=""2"" style='border-right:1.0p");
            // Audited sub-headers, with Total once more as Count then Amt.
            WriteLiteral(@"t solid #333333;border-bottom:1.0pt solid #333333;' x:str>Total</td>
   </tr>
   <tr height=""22"" style='height:16.50pt;'>
    <td class=""xl25"" height=""22"" style='height:16.50pt;' x:str>MOP</td>
     <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>C");
            // The audited loop reads keys ending in A, for example AmountCARA and TotalAAmt, from
            // the same table1 rows.
            WriteLiteral(@"ount</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
    <td class=""xl25"" x:str>Count</td>
    <td class=""xl25"" x:str>Amt</td>
   </tr>`;
                            for (var rows = 0; rows < table1.length; rows++) {
                                header = header + `<tr height=""22"" style='height:16.50pt;'>
    <td class=""xl27"" height=""22"" style='height:16.50pt;' x:str>`+ table1[rows][""Mop""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountCARA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsCARA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountLCVA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVA""] + `</td>
    <td class=""xl27"" align=""");
            // Audited LCVComm, bus, truck and multi-axle figures.
            WriteLiteral(@"right"" x:num>`+ table1[rows][""AmountLCVCommA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsLCVCommA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBusA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBusA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountTruckA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTruckA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountBUS3AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsBUS3AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV3AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV3AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV4AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1");
            // Audited MAV 4 Ax Ar through OSV figures.
            WriteLiteral(@"[rows][""AmountMAV4AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV4AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV5AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV5AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountMAV6AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsMAV6AxArA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""AmountOSVA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsOSVA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""Am");
            // Closes the document and downloads it with the same data-URI routine as the standard
            // export.
            WriteLiteral(@"ountTRACTORA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""CountsTRACTORA""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalACount""] + `</td>
    <td class=""xl27"" align=""right"" x:num>`+ table1[rows][""TotalAAmt""] + `</td>
   </tr>`;
                            }

                            header = header + `</table ></body ></html >`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
                                        return c[p];
                                    })
                                }
                            var ctx = {
         ");
            // Same download step: the file is named from the heading text plus .xls.
            WriteLiteral(@"                       worksheet: name || '',
                                table: data
                            };
                            var link = document.createElement(""a"");
                            link.download = $(""#heading"").text() + "".xls"";
                            link.href = uri + base64(format(data, ctx))
                            link.click();
                        }
                        else {
                            $(""#btnExportData"").removeAttr(""style"");
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                        }
                    },
                    complete: function () {
                    },
                    error: function (data, status, jqXHR) {
                        // alert(jqXHR + ""    error"" + data + status);
                    }
                });

    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks each of these properties for the view activator to set before the page
        /// executes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper exposed to the view; the markup above writes its links as fixed paths.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper made available to the view.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed on the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
