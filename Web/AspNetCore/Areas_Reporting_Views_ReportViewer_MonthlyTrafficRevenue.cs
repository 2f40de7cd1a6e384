/*
 * Renders the monthly traffic and revenue report page inside the shared layout. The page has a
 * filter form (year, month, operation type, lane, shift, user, journey type, class, lane direction
 * and plazas), a result container and the script that drives them. ExecuteAsync writes the markup
 * and script as literal text and splices in session values (currency, roles, project IDs, NH2
 * flag, plaza name) and ViewData plaza IDs, so the script's branches are fixed for each request.
 * In the browser, page load fills the dropdowns and shows or hides the plaza filters by role and
 * project type. Generate validates three required fields, fills a shared parameter array and picks
 * one of two report names; Export then appends display values to that same array.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    #line 1 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
    using Microsoft.AspNetCore.Http;
    #line default
    #line hidden
    /// <summary>
    /// Ties the page to its view source by app-relative path and SHA1 checksum.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4afbf2094e2a9ec628074a8427047f5fcca488bb", @"/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_MonthlyTrafficRevenue : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one pass. WriteLiteral emits text unchanged, while each
        /// Write call HTML-encodes its value. Session and ViewData values therefore land in the
        /// script exactly where the surrounding literal leaves them, and a value with no quotes
        /// around it becomes a bare JavaScript expression.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 2 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
  
    // Places this page's output inside the shared layout page.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Starts the page style and the document-ready script. The year list runs from five
            // years back through the current year, so for current year Y it holds Y-5 to Y (six
            // options) with Y selected. The month dropdown is set to today's month as a string
            // such as "3", which matches its option values 1 to 12. The dropdowns are then bound,
            // and Generate calls MonthlyTrafficRevenue only when IsValidControl returns true.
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
    var Currency = """";
    $(document).ready(function () {
        var today = new Date();
        var day = today.getDate() + """";
        var month = (today.getMonth() + 1) + """";
        var year = today.getFullYear() + """";

        //Reference the DropDownList.
        var ddlYears = $(""#ddlYear"");
        //Determine the Current Year.
        var year = new Date();
        var currentYear = (new Date()).getFullYear();
        //Loop and add the Year values to DropDownList.

        for (var i = currentYear - 5; i <= currentYear; i++) {
            var option = $(""<option />"");
            option.html(i);
            option.val(i);
            ddlYears.append(option);
        }

        $(""#ddlYear"").val(currentYear);
        $(""#ddlMonth"").val(month);
        GetCurrentPageName(3);

        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlVehicleClass"", ""auditsubclass"", 0, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlMop"", ""paymentmeans"", 0, false, false, false, true);

        GetYear();
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    MonthlyTrafficRevenue();
                }
            }
        });
         // Session for NH2.
        IsGerParam = ");
#line 114 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                // Writes the NH2 session flag with no quotes, so the script receives it as a bare
                // expression. When the key is absent, the fallback "0" makes IsGerParam the number
                // 0, which is later sent as the NH2 parameter for project type 1.
                Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            WriteLiteral(";\r\n        Currency = \'");
#line 115 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
               // Writes the currency name between single quotes, so Currency holds it as a string.
               Write(Context.Session.GetString("CurrencyName"));

#line default
#line hidden
            // When the plaza selection changes, the lane direction list is rebound. A selection
            // such as "3,7," loses its trailing comma and becomes the filter "PlazaID IN (3,7)";
            // an empty selection maps to "0" and rebinds with no plaza filter. The Reset button's
            // click handler also writes "All" back into the labels of the multi-selects ms-list-1
            // to ms-list-5.
            WriteLiteral(@"';


        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
            if (PlazaList == ""0"") {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
            }
            else {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID IN ("" + PlazaList + "")"");
            }
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span""");
            WriteLiteral(@").textContent = ""All"";
            document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";
        });

");
            // Binds the plaza list and the destination plaza list, which is limited to active,
            // approved plazas whose IsSource is 0.
            WriteLiteral("        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n\r\n         BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
#line 139 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
           // Both roles are lowercased on the server, so the later checks against "open" and "si"
           // do not depend on the case stored in session.
           Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 140 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
            Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 142 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                          // Writes ProjectTypeID as a bare number, or the word null when the
                          // session has no value. In the script, null == 1 and null == 2 are both
                          // false, so with no project type none of the branches that test it run,
                          // here or in MonthlyTrafficRevenue.
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Source and destination plaza filters are hidden for the open role or for project
            // type 1. They are shown again only for the si role on project type 2; any other
            // combination leaves them as the markup declares them.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 146 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Begins the visible page: the message box, the heading whose text is later passed to
            // the Excel export, the back link and export button inside a block marked hidden, and
            // the filter form.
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
                <span><a href=""/Reporting/ReportViewer/MonthlyTrafficRevenue"">< Back</a></span>
                <span id=""btnExportData"" onclick=""ExportToExcel()"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
       ");
            WriteLiteral(@"     </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // asp-controller and asp-action are emitted as ordinary attributes with zero values,
            // so the form carries them to the browser empty.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 6015, "\"", 6032, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 6063, "\"", 6076, 0);
            EndWriteAttribute();
            // Generate is a plain button, so the filters are read by script rather than posted
            // with this form.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Year<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s4"">
                                            <select id=""ddlYear"" style=""width:174px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                   ");
            // Month option values are 1 to 12 with no leading zeros. Both the load code and
            // GetYear select by those numeric values.
            WriteLiteral(@"     <div class=""w3-col s4"">
                                            <label>Month<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlMonth"" style=""width:174px;"">
                                                <option value=""1"">January</option>
                                                <option value=""2"">February</option>
                                                <option value=""3"">March</option>
                                                <option value=""4"">April</option>
                                                <option value=""5"">May</option>
                                                <option value=""6"">June</option>
                                                <option value=""7"">July</option>
          ");
            WriteLiteral(@"                                      <option value=""8"">August</option>
                                                <option value=""9"">September</option>
                                                <option value=""10"">October</option>
                                                <option value=""11"">November</option>
                                                <option value=""12"">December</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s4"">
                         ");
            // Year, Month and Operation Type are the three fields IsValidControl requires. Lane,
            // Shift, User and Class are multi-selects whose chosen items are read as
            // comma-separated lists.
            WriteLiteral(@"                   <select id=""ddlOperationType"" style=""width:174px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlLaneName"" style=""width:120px;"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
          ");
            WriteLiteral(@"                  </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShiftType"" style=""width:140px;"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w");
            WriteLiteral(@"3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" style=""width:120px;"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Journey Type</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlMop"" style=""width");
            // Journey Type is backed by ddlMop. Its value is sent as PaymentMean and its selected
            // text as JourneyType on export.
            WriteLiteral(@":174px;"">All</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlVehicleClass"" style=""width:120px;"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
         ");
            // Lane direction is a single select; an empty value is later sent as 0 and an empty
            // text as "All". The plaza multi-select sits in a block marked hidden, is itself
            // display:none, and its change event rebinds the lane directions.
            WriteLiteral(@"                       <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                  ");
            WriteLiteral(@"          <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:174px;"" disabled>
                                                <option");
            // The source plaza dropdown is disabled and holds one option, whose value is ViewData
            // PlazaID and whose text is the session plaza name. The user sees the current plaza
            // but cannot change it.
            BeginWriteAttribute("value", " value=\"", 15104, "\"", 15132, 1);
#line 326 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
WriteAttributeValue("", 15112, ViewData["PlazaID"], 15112, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
#line 326 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                                                                                 Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 174px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

");
            // Reset is a real form reset button, so the browser restores the default selections
            // before the reset handler below puts the current year and month back. The second
            // carousel cell holds divReportContainer, whose HTML is what ExportToExcel sends.
            WriteLiteral(@"                            <div class=""w3-col s3 w3-right"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>

        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y: auto !important; overflow-x: auto !important; margin-top: 20px; height: 470px""></div>
            <div id=""divReportContainer2"" style=""display:none""></div>
        </div>

    </div>
</div>
<script>
    function GetYear() {
        var curYear = (new Date()).getFullYear();
        $(""#ddlYear"").val(curYear);
        var today = new Date();
        $(""#ddlMonth"").val(today.getMonth() + 1);
");
            // The reset event fires before the browser restores the form defaults. GetYear is
            // therefore deferred with setTimeout; called directly, its choice would be undone, and
            // the year list would fall back to its first option, Y-5. Carousel cells are sized to
            // the window height less 150, so an 800 px window gives 650 px.
            WriteLiteral(@"    }
    $('form').on('reset', function (e) { setTimeout(function () { GetYear(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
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
        rotateCar");
            // rotateCarousel turns the carousel to show cell selectedIndex. With theta 120 and
            // index 2, the angle is -240 degrees, applied after pushing the carousel back by the
            // radius along Z. The details counter is visible only when the index is above 0.
            // Previous decrements the index and Next sets it to 2.
            WriteLiteral(@"ousel();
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
        //cellCount = ");
            // With cellCount 3, theta is 120 degrees and the radius is half the cell size divided
            // by tan(60 degrees); a carousel 900 px wide gives round(450 / 1.732) = 260 px. Each
            // cell below cellCount is rotated to its own angle (0, 120, 240) and pushed out by the
            // radius, and any further cell is made transparent with no transform. It ends with
            // rotateCarousel, which needs the theta and radius just set.
            WriteLiteral(@"cellsRange.value;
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
        if (status == true) status = RequiredDropdown(""ddlYear"", ""Year required"");
        if (status == true) status = RequiredDropdown(""ddlMonth"", ""Month required"");
   ");
            // Each check in IsValidControl runs only while status is still true, so after the
            // first failing dropdown the rest are skipped and only that message is raised. The
            // page-level variables declared after it hold what the last Generate collected, so
            // ExportToExcel can reuse them.
            WriteLiteral(@"     if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        return status;
    }

    //Function for search button click after filter on UI

    var parameter = [];
    var JourneyType;
    var LaneNo;
    var ValidateText;
    var Year;
    var Month;
    var userIdtext;
    function MonthlyTrafficRevenue() {


            var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
            var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
            var vehicleClass = GetComboItems(""ddlVehicleClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlVehicleClass"").replace(/,\s*$/, """");
            var userId = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
            var vehicleClassText = GetComboItemsText(""ddlVehicleClass"").replac");
            // Each multi-select is read twice, once for IDs and once for texts. Trailing commas
            // and spaces are stripped, so "2,5, " becomes "2,5", and an empty result falls back to
            // "0" for IDs or "All" for texts. The filter month is built unpadded as year-month-01,
            // such as Y-3-01 for March, while Month keeps the month name for the export.
            WriteLiteral(@"e(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlVehicleClass"").replace(/,\s*$/, """");
            var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
            LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
            userIdtext = GetComboItemsText(""ddlUser"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlUser"").replace(/,\s*$/, """");

        var filterMonth = $(""#ddlYear"").val() + '-' + $(""#ddlMonth"").val() + '-' + '01';
        Year = $(""#ddlYear"").val();
        Month = $(""#ddlMonth :selected"").text();
        var projectId = ");
#line 622 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                   // Writes the session ProjectID as a bare number into the script.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // The operation type value is split on "-" and only its first piece is sent as
            // Validate, so a value "4-x" sends "4". ValidateText keeps the same split of the
            // visible text for the export.
            WriteLiteral(@";
        var validate = $(""#ddlOperationType"").val().split(""-"");
        //var VehicleSubclass = $(""#ddlVehicleSubclass"").val();
        var mop = $(""#ddlMop"").val();

        ValidateText = $(""#ddlOperationType :selected"").text().split(""-"");
        JourneyType = $(""#ddlMop :selected"").text();

        var p = """";

        if (");
#line 631 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
      Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 1, p is forced to "Unselect All", so the plaza name becomes "All"
            // and PlazaList becomes 0 whatever the plaza control holds.
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
#line 634 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
      Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 2, p is the text of the fifth multi-select's link. When it reads
            // "Unselect All", the same All/0 values are used; otherwise the selected plaza texts
            // and IDs are read with the usual trailing-comma stripping. plazaName and PlazaList
            // are declared with var inside the branches, and JavaScript hoists them to function
            // scope, so both stay visible to the pushes below.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-5 > div > a"").text;
        }

        if (p == ""Unselect All"")
        {
            var plazaName = ""All"";
        }
        else
        {
            var plazaName = GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter = [];

            paramet");
            // parameter is emptied first, then filled in this order; each entry names a report
            // parameter, its value and a DbType string. LaneID, Shift, UserID and vehicleClass
            // carry comma-separated IDs, or "0" for all.
            WriteLiteral(@"er.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
            parameter.push({ Param: ""FilerMonth"", Value: filterMonth, DbType: ""date"" });
            parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
            parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
            parameter.push({ Param: ""UserID"", Value: userId, DbType: ""string"" });
            parameter.push({ Param: ""PaymentMean"", Value: mop, DbType: ""string"" });
            parameter.push({ Param: ""vehicleClass"", Value: vehicleClass, DbType: ""string"" });
            parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText, DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
            parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
            parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
            //parameter.push({ Para");
            WriteLiteral("m: \"SubClassID\", Value: VehicleSubclass, DbType: \"int32\" });\r\n            parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n            parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 654 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                                                    // ProjectTypeID is written bare again, as a number
                                                    // or null.
                                                    Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // An empty lane direction sends 0, and destination plaza sends whatever
            // ddlDestinationPlaza currently holds.
            WriteLiteral(@", DbType: ""int32"" });
            parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
            parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
            parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
      
             if (");
#line 658 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
          // Project type 1 always runs the MonthlyTrafficRevenue report, adding PlazaID from
          // ViewData and the NH2 flag.
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1)\r\n             {\r\n                  parameter.push({ Param: \"PlazaID\", Value:  ");
#line 660 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                                                       // ViewData PlazaiD is written bare, so the script
                                                       // receives it as a number or expression rather than
                                                       // a quoted string.
                                                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""string"" });
                 parameter.push({ Param: ""NH2"", Value: IsGerParam, DbType: ""int32"" });
                 GenerateReport('MonthlyTrafficRevenue', parameter,'', true, true);
             }

            if (");
#line 664 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Project type 2 picks the report by role. The si role runs MonthlyTrafficRevenue for
            // the ViewData plaza; any other role runs MonthlyTrafficRevenueCT with the PlazaList
            // chosen in the form, or 0 when all are taken.
            WriteLiteral(@"== 2)
            {
                if (PRole == ""si"") {
                    parameter.push({ Param: ""PlazaID"", Value: ");
#line 666 "<path to app>/Areas/Reporting/Views/ReportViewer/MonthlyTrafficRevenue.cshtml"
                                                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
            // ExportToExcel asks for confirmation, then appends display values (journey type, lane
            // texts, operation type text, year, month name, user texts) to the array left by the
            // last Generate. It passes that array, with the report container's HTML, to
            // ExportPivottoExcel. It relies on ValidateText and the other page-level values that
            // MonthlyTrafficRevenue sets, and each export adds its entries again, since only
            // Generate empties the array.
            WriteLiteral(@", DbType: ""string"" });
                    GenerateReport('MonthlyTrafficRevenue', parameter, '', true, true);
                }
                else {
                      parameter.push({ Param: ""PlazaID"", Value: PlazaList, DbType: ""string"" });
                     GenerateReport('MonthlyTrafficRevenueCT', parameter, '', true, true);
                }
            }

    }
    function ExportToExcel() {
        confirmDialog(""Do you want to export the data?"", (ans) => {
            if (ans) {
                var toExcel = document.getElementById('divReportContainer').innerHTML;
                parameter.push({ Param: ""JourneyType"", Value: JourneyType, DbType: ""string"" });
                parameter.push({ Param: ""LaneNo"", Value: LaneNo, DbType: ""string"" });
                parameter.push({ Param: ""ValidateText"", Value: ValidateText[0], DbType: ""string"" });
                parameter.push({ Param: ""Year"", Value: Year, DbType: ""int"" });
                parameter.push({ Param: ""Month"", Value: Month");
            // The report title is fixed here, while the heading div's current text is passed
            // alongside it.
            WriteLiteral(@", DbType: ""string"" });
                parameter.push({ Param: ""userIdtext"", Value: userIdtext, DbType: ""string"" });

                ExportPivottoExcel(toExcel, ""Monthly Traffic & Revenue Report"", 17, 3, parameter, $(""#heading"").text());
            }
        });
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are assigned through RazorInject when the page is activated; their
        /// private setters leave callers outside the page unable to replace them.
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
    }
}
#pragma warning restore 1591
