/*
 * Renders a monthly schedule-and-traffic report page: a Razor page class whose ExecuteAsync writes
 * the filter form markup and the browser script that drives it, splicing in session and ViewData
 * values as the text is written. On load, the script fills the year and week lists and binds the
 * other dropdowns. Generate then posts year, month and week number to NScheduleWeekdata and turns
 * the returned date ranges into a parameter list for GenerateReport. Session keys QRole, PRole,
 * ProjectTypeID, ProjectID and PlazaName, and ViewData["PlazaID"], are read at render time, so
 * they must be set before the page runs. ProjectTypeID and PRole decide which plaza fields are
 * shown and which report name is requested.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 2 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum of the view source at the given path, which Razor hosting uses to
    /// tie this class to that .cshtml file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b0377cd9b43597f714ce6cf4e4c7e8df60578bdd", @"/Areas/Reporting/Views/ReportViewer/ScheduleNTrafficReport.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ScheduleNTrafficReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// Writes the whole response top to bottom, so every session value it embeds is a snapshot
        /// taken at render time; later session changes reach the browser only on a new request.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line (4,2)-(6,1) "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
// Setting Layout makes this output render inside the shared layout, which supplies the scripts it
// calls but does not define, such as jQuery, BindComboDataReporting and GenerateReport.
Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ready handler fills ddlYear with six options, from five years back through the
            // current year (for current year Y: Y-5 to Y), then selects the current year and
            // month. It builds the week list for that month before binding the operation type
            // list, whose filter is split across two literal writes.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n\r\n    $(document).ready(function () {\r\n        var today = new Date();\r\n        var day = today.getDate() + \"\";\r\n        var month = (today.getMonth() + 1) + \"\";\r\n        var year = today.getFullYear() + \"\";\r\n\r\n        //Reference the DropDownList.\r\n        var ddlYears = $(\"#ddlYear\");\r\n        //Determine the Current Year.\r\n        var year = new Date();\r\n        var currentYear = (new Date()).getFullYear();\r\n        //Loop and add the Year values to DropDownList.\r\n\r\n        for (var i = currentYear - 5; i <= currentYear; i++) {\r\n            var option = $(\"<option />\");\r\n            option.html(i);\r\n            option.val(i);\r\n            ddlYears.append(option);\r\n        }\r\n\r\n        $(\"#ddlYear\").val(currentYear);\r\n        $(\"#ddlMonth\").val(month);\r\n        getWeeksInMonth(month, currentYear)\r\n        GetCurrentPageName(3);\r\n\r\n        BindTwoColumn(\"ddlOperationType\", \"MTTTID,TypeID,Description\", \"mtollxperttabletype\", \"TypeID=");
            // Generate reports only after IsValidControl passes. Changing the plaza rebinds lane
            // directions filtered to that PlazaID. Because ddlMonth also has an inline onchange,
            // GetWeek runs twice per change; both runs empty and rebuild ddlWeek, so the result is
            // the same.
            WriteLiteral("29 and Active=1 and isApproved=1\");\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    ScheduleNTrafficReport();\r\n                }\r\n            }\r\n        });\r\n\r\n        $(\"#ddlMonth\").on(\"change\", function () {\r\n            GetWeek();\r\n        });\r\n \r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n\r\n         BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
#line 57 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
          // Lower-casing lets the script compare against "open" and "si" in any case. GetString
          // returns null for a missing key, and ToLower would then throw, so QRole must be in the
          // session.
          Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 58 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
          // PRole has the same precondition as QRole. Its value sets plaza visibility here and
          // picks the report variant in the AJAX success handler.
          Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 60 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                          // The cast to object lets ?? fall back to the text null, so the emitted
                          // JavaScript stays valid when ProjectTypeID is absent. For example, with
                          // ProjectTypeID 1 it reads PRole == "open" || 1== 1, which is true and
                          // hides both plaza blocks.
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The "si" branch shows the source and destination plaza blocks only when
            // ProjectTypeID is 2. With any other combination, both blocks keep their default
            // visibility from the markup.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 64 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Closes the ready handler and opens the page shell: a message area, a hidden loader
            // and Back link, and a carousel whose first cell holds the filter form. The second
            // cell, divReportContainer, is where report output goes.
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/ScheduleNTrafficReport\">< Back</a></span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n  ");
            WriteLiteral("                  <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            // Each attribute call passes a value count of 0, so EndWriteAttribute closes
            // asp-controller and asp-action with nothing written between the quotes.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4330, "\"", 4347, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4378, "\"", 4391, 0);
            EndWriteAttribute();
            // ddlYear starts empty; the ready handler fills it.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Year<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlYear\" style=\"width:145px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                       ");
            // Month option values run 1 to 12 so they match getMonth() + 1, which the ready
            // handler and GetYear use to select the current month.
            WriteLiteral(@"                 <div class=""w3-col s4"">
                                            <label>Month<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlMonth"" style=""width:145px;"" onchange=""GetWeek()"">
                                                <option value=""1"">January</option>
                                                <option value=""2"">February</option>
                                                <option value=""3"">March</option>
                                                <option value=""4"">April</option>
                                                <option value=""5"">May</option>
                                                <option value=""6"">June</option>
                                                <option value=""7"">July</option>" + "\r\n                                                <option value=\"8\">August</option>\r\n                                                <option value=\"9\">September</option>\r\n                                                <option value=\"10\">October</option>\r\n                                                <option value=\"11\">November</option>\r\n                                                <option value=\"12\">December</option>\r\n\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Operation Type<span style=\"color:red;\">*</span></label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n      ");
            // ddlWeek holds no options here; getWeeksInMonth fills it with "Week N" entries.
            // ScheduleNTrafficReport reads the entry's text, not its value.
            WriteLiteral(@"                                      <select id=""ddlOperationType"" style=""width:145px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Week</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlWeek"" style=""width:145px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <br />
                                <br />
                                <div class=""w3-row space"">
           ");
            // DivPlaza, which holds the plaza list read for the ScheduleNTrafficReportCT variant,
            // carries the hidden attribute, and no code on this page unhides it.
            WriteLiteral(@"                         <div class=""w3-col s3"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s4"">
                                                <label>Lane Direction</label>
                                            </div>
                                            <div class=""w3-col s3"">
                                                <select id=""ddlLaneDirection"" style=""width:152px;"">-SELECT-</select>
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                        <div class=""w3-row"">
                                            <div class=""w3-col s4"">
                                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                                            </div>
        ");
            // The source plaza select is disabled and gets one option: ViewData["PlazaID"] as its
            // value and the session PlazaName as its text.
            WriteLiteral(@"                                    <div class=""w3-col s7"">
                                                <select id=""ddlClosetollPlazaList"" style=""width:145px;"">
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s4"">
                                                <label>Source Plaza</label>
                                            </div>
                                            <div class=""w3-col s7"">
                                                <select id=""ddlSourcePlaza"" style=""width:152px;"" disabled>
                                                    <option");
            BeginWriteAttribute("value", " value=\"", 10459, "\"", 10487, 1);
#line 168 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
// The last argument, false, marks the value as non-literal, so the ViewData value is HTML-encoded
// when written into the attribute.
WriteAttributeValue("", 10467, ViewData["PlazaID"], 10467, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
#line 168 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                                                                // Write HTML-encodes the session plaza name before
                                                                // placing it as the option text.
                                                                Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            WriteLiteral("</option>\r\n                                                </select>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\" id=\"DivDestinationPlaza\">\r\n                                        <div class=\"w3-row\">\r\n                                            <div class=\"w3-col s4\">\r\n                                                <label>Dest. Plaza</label>\r\n                                            </div>\r\n                                            <div class=\"w3-col s7\">\r\n                                                <select id=\"ddlDestinationPlaza\" style=\"width: 140px;\">\r\n                                                </select>\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n\r\n          ");
            // The reset handler defers GetYear with setTimeout because the reset event fires
            // before the browser restores default field values. Running it afterward lets the
            // current year and month survive the reset.
            WriteLiteral(@"                  <div class=""w3-col s3 w3-right"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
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
    function GetYear() {
        var curYear = (new Date()).getFullYear();
        var today = new Date();
        $(""#ddlYear"").val(curYear);
        $(""#ddlMonth"").val(today.getMonth() + 1);
        document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetYear(); }) });
    v");
            // Carousel cells are sized to the window height minus 150 px; a 900 px window gives
            // 750 px cells. The carousel globals set here are shared by rotateCarousel and
            // changeCarousel.
            WriteLiteral(@"ar windHeight = $(window).height();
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
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
    ");
            // rotateCarousel turns the ring by -theta × selectedIndex; with theta 120, index 2
            // gives -240deg. The next button jumps straight to index 2, while previous only
            // decrements and never checks for going below zero.
            WriteLiteral(@"    selectedIndex = 1;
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
        var cellSize = isHorizontal ? cellWid");
            // changeCarousel computes the ring radius as round((cellSize / 2) / tan(π /
            // cellCount)). For cellCount 3 and a 1200 px wide carousel, that is round(600 / 1.732)
            // = 346. Cells with index below cellCount sit at theta × i degrees; any others are
            // hidden. IsValidControl chains its checks, so the first failing control stops the
            // rest and its message is the one shown.
            WriteLiteral(@"th : cellHeight;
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required""");
            // ScheduleNTrafficReport maps the selected week text "Week 1" to "Week 6" onto 1 to 6,
            // and any other text leaves 0. GetScheduleTrafficdata then posts year, month and that
            // number as form fields.
            WriteLiteral(");\r\n\r\n        return status;\r\n    }\r\n\r\n    //Function for search button click after filter on UI\r\n    function ScheduleNTrafficReport() {\r\n        var year = $(\"#ddlYear option:selected\").val();\r\n        var month = $(\"#ddlMonth option:selected\").val();\r\n        var week = $(\"#ddlWeek option:selected\").text();\r\n        var weeknumber = 0;\r\n        if (week == \"Week 1\") {\r\n            weeknumber = 1;\r\n        }\r\n        if (week == \"Week 2\") {\r\n            weeknumber = 2;\r\n        }\r\n        if (week == \"Week 3\") {\r\n            weeknumber = 3;\r\n        }\r\n        if (week == \"Week 4\") {\r\n            weeknumber = 4;\r\n        }\r\n        if (week== \"Week 5\") {\r\n            weeknumber = 5;\r\n        }\r\n        if (week == \"Week 6\") {\r\n            weeknumber = 6;\r\n        }\r\n        GetScheduleTrafficdata(year, month, weeknumber);\r\n    }\r\n\r\n\r\n    function GetScheduleTrafficdata(year, month, weeknumber) {\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/NScheduleWeekdata\",\r\n    ");
            // The success handler expects a JSON string whose first element carries the week,
            // previous-week, last-year and date_given boundaries used below.
            WriteLiteral("        contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'year\': year, \'month\': month, \'weeknumber\': weeknumber }),\r\n            async: true,\r\n            beforeSend: function () { },\r\n            success: function (Result) {\r\n                var data = JSON.parse(Result);\r\n\r\n               var projectId = ");
#line 340 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                           // ProjectID is written as a bare number into the script, so the report
                           // parameter uses the session value, not anything the user picked.
                           Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // An empty lane direction becomes 0 and an empty direction label becomes "All".
            // VALIDATE is given the array produced by splitting the operation type value on "-".
            // The parameters are pushed in a set order with name, value and DbType strings for
            // GenerateReport.
            WriteLiteral(";\r\n                var validate = $(\"#ddlOperationType\").val().split(\"-\");\r\n\r\n                var plazaName = $(\"#ddlClosetollPlazaList :selected\").text();\r\n                var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n                var LaneDirection = $(\"#ddlLaneDirection\").val() == \"\" ? 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n                var DirectionName = $(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n                var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n                //var queryResultmovment = session.CreateSQLQuery(\"select H.TripNo as trip_no,F.po_num,S.Status from outprocessh H join outprocessf F on H.QWOPHID=F.QWOPHID  left join triptosap S on H.TripNo=S.trip_no  where H.MovementID=14 \")\r\n                 var parameter = [];\r\n\r\n                parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n                parameter.push({ Param: \"CurrentWeekStart\", Value: data[0].CurrentdateStart, DbType: ");
            WriteLiteral("\"datetime\" });\r\n                parameter.push({ Param: \"CurrentWeekEnd\", Value: data[0].CurrentdateEnd, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"PreviousWeekStart\", Value: data[0].previousWeekStart, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"PreviousWeekEnd\", Value: data[0].previousWeekEnd, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"PreviousYearCurrentWeekStart\", Value: data[0].firstDayOfLastYearWeek, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"PreviousYearCurrentWeekEnd\", Value: data[0].LastDayOfLastYearWeek, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"date_given\", Value: data[0].date_given, DbType: \"datetime\" });\r\n                parameter.push({ Param: \"VALIDATE\", Value: validate, DbType: \"int32\" });\r\n                parameter.push({ Param: \"Weeknumber\", Value: weeknumber, DbType: \"int32\" });\r\n                parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n            ");
            // ProjectTypeID uses the same object cast and null fallback as the visibility check,
            // so the emitted value is a number or the literal null.
            WriteLiteral("    parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 356 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                                                                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The switch is on the render-time ProjectTypeID written as a literal. Any value other
            // than 1 or 2, including null, matches no case, so no report is requested.
            WriteLiteral(", DbType: \"int32\" });\r\n                parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n                parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n                parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n\r\n             switch (");
#line 361 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                    Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Project type 1 uses the ViewData plaza, not the dropdown, and passes the page
            // heading text to GenerateReport as a third argument.
            WriteLiteral(")\r\n                 {\r\n                  case 1:\r\n                 parameter.push({ Param: \"PlazaID\", Value: ");
#line 364 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                                                    Write(ViewData["PlazaID"]);

#line default
#line hidden
            // For project type 2, the "si" role keeps the ViewData plaza and the
            // ScheduleNTrafficReport name.
            WriteLiteral(", DbType: \"int32\" });\r\n                     GenerateReport(\'ScheduleNTrafficReport\', parameter, $(\"#heading\").text());\r\n                 break;\r\n                 case 2:\r\n                     if (PRole == \"si\") {\r\n                         parameter.push({ Param: \"PlazaID\", Value: ");
#line 368 "\Areas\Reporting\Views\ReportViewer\ScheduleNTrafficReport.cshtml"
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Other project type 2 roles use the plaza chosen in ddlClosetollPlazaList and the
            // ScheduleNTrafficReportCT report, with no heading. The complete and error callbacks
            // are empty, so a failed request leaves the page as it was. getWeeksInMonth first
            // turns the weekday of the 1st into an offset from Monday: Monday 0, Tuesday 1,
            // Saturday and Sunday both 5.
            WriteLiteral(", DbType: \"int32\" });\r\n                         GenerateReport(\'ScheduleNTrafficReport\', parameter, $(\"#heading\").text());\r\n                     }\r\n                     else {\r\n                            parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                            GenerateReport(\'ScheduleNTrafficReportCT\', parameter);\r\n                     }\r\n                 break;\r\n                }\r\n            },\r\n            complete: function () {\r\n            },\r\n            error: function (data, status, jqXHR) {   // alert(jqXHR + \"    error\" + data + status);\r\n            }\r\n        });\r\n    }\r\n\r\n\r\n    function GetWeek()\r\n    {\r\n        var year = $(\"#ddlYear\").val();\r\n        var month = $(\"#ddlMonth\").val();\r\n        getWeeksInMonth(month, year)\r\n    }\r\n\r\n    function getWeeksInMonth(month, year) {\r\n        \r\n            var firstOfMonth = new Date(year, month - 1, 1);\r\n            var day = firstOfMonth.getDay() || 6;\r\n            day = day === 1 ? 0 : day;\r\n            if ");
            // diff is the number of days counted in week one, reduced by one when the month ends
            // on a Monday. The week count is ceil((lastDate - diff) / 7) + 1. For example, a
            // 30-day month starting on Sunday gives diff 2, and since its last day is Monday diff
            // becomes 1; ceil(29 / 7) + 1 = 6, so Week 1 to Week 6 are listed.
            WriteLiteral("(day) { day-- }\r\n            var diff = 7 - day;\r\n            var lastOfMonth = new Date(year, month, 0);\r\n            var lastDate = lastOfMonth.getDate();\r\n            if (lastOfMonth.getDay() === 1) {\r\n                diff--;\r\n            }\r\n            var result = Math.ceil((lastDate - diff) / 7);\r\n           // return result + 1;\r\n\r\n        var test = result+1;\r\n        $(\"#ddlWeek\").empty();\r\n         var  ddlWeek = $(\"#ddlWeek\");\r\n        for (var i = 1; i <= test; i++) {\r\n            var option = $(\"<option />\");\r\n            option.html(\"Week \"+i);\r\n            option.val(i);\r\n            ddlWeek.append(option);\r\n        }\r\n    }\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each [RazorInject] property is filled by the view activator before ExecuteAsync runs;
        /// the private setters keep page code from replacing them.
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
