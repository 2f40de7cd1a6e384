/*
 * Renders the shortage/excess summary report page: a filter form, the script that fills and
 * validates it, and the code that either shows the report on the page or downloads it as an Excel
 * file. ExecuteAsync writes the page from top to bottom, and it inlines session values (project
 * type, project id, the NH2 flag) and ViewData["PlazaID"] straight into the client script as
 * literal text. On the client, the Generate button runs IsValidControl first. The Excel choice
 * then goes through reportExcel, GetParam and one of two AJAX exporters, and every other choice
 * goes through ShortageExcessSummary and GenerateReport. Both paths share the page-level parameter
 * array that GetParam rebuilds on each call.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;
    #line hidden
    /// <summary>
    /// Pairs a SHA1 checksum of the source view with its path inside the
    /// Areas/Reporting/Views/ReportViewer folder. The Razor hosting layer reads this attribute to
    /// identify the page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0913d4770c65bb1a1f460f96e18d2b7c75b0fcfd", @"/Areas/Reporting/Views/ReportViewer/ShortageExcessSummary.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ShortageExcessSummary : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole response in document order: literal markup and script, interleaved with
        /// session and ViewData values written at the points where the script needs them.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Wraps this page's output in the shared layout. Functions the inline script calls
            // without defining, such as BindComboDataReporting, GetComboItems and GenerateReport,
            // have to come from that layout or from scripts it loads.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // On document ready, fills the lane, user, shift and lane-direction combos. Each
            // BindComboDataReporting call passes a target id, a value column, a text column, a
            // table or join, and a WHERE fragment. The user list is limited to active, approved
            // users whose role id is 2, 7 or 3. The Generate click handler opens at the end of
            // this chunk.
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n<script type=\"text/javascript\">\r\n    var PRole = \"\";\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n    $(document).ready(function () {\r\n        BindComboDataReporting(\"ddlLaneName\", \"TollLaneID\", \"LaneName\", \"MLaneConfiguration\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlUserId\", \"UserID\", \"UserID\", \"MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID\", \"mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlShiftType\", \"ShiftID\", \"ShiftsType\", \"MOperationShift\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidCon");
            // Report generation happens only when IsValidControl returns true. The csv radio goes
            // to reportExcel, and both pdf and view fall to ShortageExcessSummary. Both dates
            // default to today with zero-padded parts: in March, '0' + 3 gives '03', which
            // slice(-2) keeps as '03'; in November, '011' becomes '11'. The cancel handler puts
            // "All" back on the labels of the first two multi-select plugin lists.
            WriteLiteral("trol() == true) {\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.val() == \"csv\") {\r\n                    reportExcel();\r\n                }\r\n                else {\r\n                    ShortageExcessSummary();\r\n                }\r\n            }\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n\r\n        });\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", func");
            // A change in the plaza selection rebinds lane directions. The trailing comma is
            // stripped from the selected ids, so "4,7," becomes "4,7", and an empty selection
            // becomes "0". "0" binds every active, approved direction, and any other value adds a
            // PlazaID IN (...) filter.
            WriteLiteral("tion () {\r\n                var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\")\r\n            {\r\n               BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else\r\n            {\r\n               BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        if (");
            // Writes the session project type into the script as a bare number. When the session
            // has no value, the text null is written instead, so the comparison with 2 is false
            // and the plaza block stays hidden.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Project type 2 reveals DivPlaza. The plaza list is bound after that check, whatever
            // the project type.
            WriteLiteral("== 2) {\r\n            $(\"#DivPlaza\").show();\r\n           // $(\"#ddlLaneDirection\").attr(\"disabled\", true);\r\n        }\r\n        else {\r\n            //$(\'#ddlLaneDirection\').removeAttr(\"disabled\");\r\n        }\r\n        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        IsGerParam= ");
            // The session string is written raw as a script expression, with 0 when it is missing.
            // IsGerParam is later compared loosely with 1 to pick the NH2 report variants.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            // Closes the setup script and starts the page body. The text of the element with id
            // heading is reused as the report title, the Excel sheet banner and the download file
            // name. The Export span calls reportExcel directly, so it uses whatever filter values
            // are on the form at that moment.
            WriteLiteral(";\r\n\r\n    });\r\n\r\n\r\n</script>\r\n\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/ShortageExcessSummary\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"reportExcel();\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div cla");
            WriteLiteral("ss=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            // Writes asp-controller with an empty value. No tag helper is attached to this page,
            // so the attribute reaches the browser as a plain, empty attribute.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4952, "\"", 4969, 0);
            EndWriteAttribute();
            // The form is never posted by this page: Generate is a type=button element, and only
            // its reset event is used.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 5000, "\"", 5013, 0);
            EndWriteAttribute();
            // Both date inputs are required. IsValidControl and GetParam find them by their ids,
            // txtFromDate and txtToDate.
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:152px;"" required />
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div ");
            WriteLiteral(@"class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""mul");
            // The shift and user selects are multi-selects that share the name basic[]. GetParam
            // reads their values through GetComboItems, so any change to their ids has to be made
            // in both places.
            WriteLiteral(@"tiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option value=""0"">All</option>
                                            </select>
                                        </div>
                                    </div>
                             ");
            // The lane-direction select is single-choice. An empty value is sent as 0 and an empty
            // selected text as "All".
            WriteLiteral(@"   </div>
                            </div>

                            <div class=""w3-row space"">

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:152px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Short/Excess</label>
                                        </div>
");
            // The Short/Excess option values 0, 1 and 2 are sent unchanged as the int32
            // ShortExcess parameter.
            WriteLiteral(@"                                        <div class=""w3-col s3"">
                                            <select id=""ddlShortExcess"" style=""width:175px;"">
                                                <option value=""0"">All</option>
                                                <option value=""1"">Short</option>
                                                <option value=""2"">Excess</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <");
            // The plaza multi-select sits inside DivPlaza, which stays hidden unless the project
            // type is 2.
            WriteLiteral(@"select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>


                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""b");
            // Reset clears the form and triggers the deferred date refill below. Generate is
            // type=button, so a click runs only the jQuery handler. The second carousel cell holds
            // divReportContainer for on-page output.
            WriteLiteral(@"tnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate ""><i class=""fa fa-search""></i>Generate >></button>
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
    $('form').on('reset', function (e) { setTimeout(functi");
            // The reset event fires before the browser clears the fields, so the date refill is
            // deferred with setTimeout; running it at once would let the reset wipe the new dates.
            // Each carousel cell is sized to the window height minus 150, so an 850px window gives
            // 700px cells.
            WriteLiteral(@"on () { GetCurrentSystemDate(); }) });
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
        rotateCarousel();
    });
    $('.tran-list').click(function (");
            // Each navigation handler sets selectedIndex and rotates. rotateCarousel turns the
            // ring by -theta × selectedIndex: with three cells theta is 120, so index 2 gives
            // -240deg. The count details become visible only when the index is above 0.
            WriteLiteral(@") {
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
  ");
            // radius = round((cellSize / 2) / tan(π / cellCount)). For a 900px-wide carousel and
            // three cells, 450 / tan(60°) ≈ 259.8, which rounds to 260px. Cells at an index below
            // cellCount are placed around the ring, and the rest are hidden and untransformed. The
            // two cells in this markup are both below 3, so both are placed.
            WriteLiteral(@"      var cellSize = isHorizontal ? cellWidth : cellHeight;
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
        if (status == true) status = DateVerification(""t");
            // Each check runs only while status is still true, so the user sees only the first
            // failing message, in this order: required dates, not in the future, then to-date not
            // earlier than from-date, then DateCompareValidate.
            WriteLiteral(@"xtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    //Function for search button click after filter on UI
    var parameter = [];
    function ShortageExcessSummary() {
        parameter = GetParam();

        if (IsGerParam == 1) {
            GenerateReport('ShortageExcessSummary_NH2', parameter, $(""#heading"").text());
        }
        else {
            GenerateReport('ShortageExcessSummary', parameter, $(""#heading"").text());
        }
    }



    function GetParam() {
        parameter = [];
         var u = document.querySelector(""#ms-list-1 > div > a"").text;
        var s = document.querySelector(""#ms-list-");
            // Reads the form into local values. The session ProjectID is written straight into the
            // script as a number.
            WriteLiteral("2 > div > a\").text;\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var projectId = ");
            Write(Context.Session.GetInt32("ProjectID"));
            // The multi-select values lose their trailing comma, as in "2,5," → "2,5". An empty
            // shift or user selection becomes "0", and an empty shift text becomes "All".
            WriteLiteral(";\r\n        var shift = GetComboItems(\"ddlShiftType\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShiftType\").replace(/,\\s*$/, \"\");\r\n        var userId = GetComboItems(\"ddlUserId\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlUserId\").replace(/,\\s*$/, \"\");\r\n        var ShiftTypeText = GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\");\r\n\r\n        var p = \"\";\r\n\r\n        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Project type 1 forces p to "Unselect All", which sets both plaza values to their
            // "All" and 0 defaults further down.
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if ("); 
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Project type 2 takes p from the first link of the third multi-select list, and the
            // plaza values come from the combo unless that text is "Unselect All". For any other
            // type p stays empty, so the combo is read. plazaName and PlazaList are declared with
            // var, so they are function-scoped and still visible after their if/else blocks.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-3 > div > a"").text;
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
        var ShortExcess = $(""#ddlShortExcess"").val();


        parameter.push({ Param: ""ProjectID"", Value: projectId,");
            // The server receives the parameters as a Param/Value/DbType list in push order.
            // Shift, UserID and PlazaID are sent as comma-joined id strings typed as string, not
            // as single int32 values.
            WriteLiteral(@" DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // The session project type goes in as a bare number, or as null when the session has
            // none.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // PlazaList is compared loosely with 0, so both the number 0 and the string "0" select
            // the ViewData plaza id instead.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ShortExcess\", Value: ShortExcess, DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value: PlazaList == 0 ? ");
            // ViewData["PlazaID"] is written as raw script text and becomes the fallback plaza
            // filter when no plaza is chosen.
            Write(ViewData["PlazaID"]);
            WriteLiteral(" : PlazaList");
            // reportExcel refreshes the shared parameter array first, because both exporters read
            // the global parameter rather than taking it as an argument.
            WriteLiteral(", DbType: \"string\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n    function reportExcel() {\r\n        parameter = GetParam();\r\n         if (");
            // The session project type is written as the whole condition, so the export runs only
            // for a non-zero number; null or 0 skip it silently.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // An IsGerParam of 1 sends the NH2 report name to the NH2 exporter, and every other
            // value uses the standard report and exporter. The asyncronous = true in each call
            // assigns a variable and passes true.
            WriteLiteral(@") {
            // Report Name For ajax Query;
             var reportName;
             if (IsGerParam == 1) {
                 reportName = 'ShortageExcessSummary_NH2';
                 GeneratSummaryExcelNH2(reportName, asyncronous = true);

            }
             else {
                 GeneratSummaryExcel('ShortageExcessSummary', asyncronous = true);

            }
        }
    }




    function GeneratSummaryExcel(reportName, asyncronous = true) {

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        deb");
            // A non-empty response is parsed as one JSON object. Its Table holds the report rows
            // and its Table2 holds a single metadata row (generation time, dates, shift, user,
            // short/excess, direction). GetPlazaDetailForReport supplies the plaza name, address,
            // phone and printing user, and only its first element is used.
            WriteLiteral(@"ugger;
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var plazaDetail = GetPlazaDetailForReport();
                            var newData = $.parseJSON(Result)
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:140px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jp");
            // Builds the banner rows of the HTML table that the spreadsheet program will open. The
            // logo image URLs are built from the page origin, so the file shows them only when
            // that host can be reached.
            WriteLiteral(@"g' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b></br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='3' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='1' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time: ` + table2[0].Generatedatetime + `</td></tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FROMDATE + `</td><td >To Date: ` + table2[0].TODATE + `</td><td >Shift: ` + table2[0].Shift + `</td><td colspan='2'>User: ` + table2[0].UserID + `</td><td colspan='1'>Short Excess: ` + table2[0].ShortExcess + `</td></tr>`;
                            header += `<tr><td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                            header += `<tr></tr>`

                ");
            // Header cells follow the key order of the first row object. Five known keys get
            // friendly captions and every other key is shown as-is. An empty Table leaves
            // table1[0] undefined, and for...in over undefined yields no keys.
            WriteLiteral(@"            //Add  header
                            for (var key in table1[0]) {
                                if (key == ""TCUserID"") {
                                    header += `<th>User ID</th>`;
                                }
                                else if (key == ""CollectorName"") {
                                    header += `<th>User Name</th>`;
                                }
                                else if (key == ""ShiftOrigin"") {
                                    header += `<th>ShiftOrigin</th>`;
                                }
                                else if (key == ""DeclareShortage"") {
                                    header += `<th>Short Amount</th>`;
                                }
                                else if (key == ""Declareexcess"") {
                                    header += `<th>Over Amount</th>`;
                                }
                                else {
                                    header +");
            // Each row writes its values in the same key order as the header, and a null value
            // becomes an empty cell.
            WriteLiteral(@"= `<th>` + key + `</th>`;
                                }
                            }
                            //End  header


                            // data fill in excel
                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                                header += `</tr>`;
                            }
                            //End

                            //Total footer
                            var TotalDeclareShortage = 0; var TotalDeclareexcess = 0; var TotalDifference = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                TotalDeclareShortage += table1[i].D");
            // The footer sums DeclareShortage, Declareexcess and Difference over all rows; a null
            // value counts as 0. The totals sit in the fourth, fifth and sixth cells, which
            // matches the data only when those columns are in those positions.
            WriteLiteral(@"eclareShortage;
                                TotalDeclareexcess += table1[i].Declareexcess;
                                TotalDifference += table1[i].Difference;
                            }

                            header += `<tr>
                           <td></td>
                           <td></td>
                           <td><b>Total</b></td>
                           <td><b>`+ TotalDeclareShortage + `</b></td>
                           <td><b>`+ TotalDeclareexcess + `</b></td>
                           <td><b>`+ TotalDifference + `</b></td>
                           </tr>`;

                          //End Total footer

                            header += `</table>`;
                            data = header;
                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function");
            // base64 runs encodeURIComponent and then unescape so that non-Latin characters become
            // single-byte UTF-8 before btoa. format replaces any {word} token in the HTML with the
            // ctx property of that name. The data URI is attached to a temporary anchor whose
            // click downloads heading + ".xls". An empty response shows "No record found" instead.
            WriteLiteral(@" (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
                                        return c[p];
                                    })
                                }
                            var ctx = {
                                worksheet: name || '',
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



    function GeneratSummaryExcelNH2(reportName, asyncronous = true) {

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        debugger;
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var plazaDetail = G");
            // The NH2 response is plain text with two JSON parts split on "~": the first holds the
            // rows and the second the metadata row.
            WriteLiteral(@"etPlazaDetailForReport();
                            var newData = Result.split(""~"");
                            var table1 = $.parseJSON(newData[0]);
                            var table2 = $.parseJSON(newData[1]);
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:140px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b></br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%2");
            // The banner and metadata rows hold the same fields as the standard export, with
            // different colspans.
            WriteLiteral(@"0logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='1'>   Printed Date & Time: ` + table2[0].Generatedatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FROMDATE + `</td><td >To Date: ` + table2[0].TODATE + `</td><td >Shift: ` + table2[0].Shift + `</td><td colspan='1'>User: ` + table2[0].UserID + `</td><td colspan='1'>Short Excess: ` + table2[0].ShortExcess + `</td></tr>`;
                            header += `<tr><td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                            header += `<tr></tr>`

                            //Add  header
                            for (var key in table1[0]) {
                                if (key == ""TCUserID"") {
                                    header += `<th>U");
            // In this export only the five matched keys produce header cells; no fallback is
            // written for other keys.
            WriteLiteral(@"ser ID</th>`;
                                }
                                else if (key == ""CollectorName"") {
                                    header += `<th>User Name</th>`;
                                }
                                else if (key == ""ShiftOrigin"") {
                                    header += `<th>ShiftOrigin</th>`;
                                }
                                else if (key == ""DeclareShortage"") {
                                    header += `<th>Short Amount</th>`;
                                }
                                else if (key == ""Declareexcess"") {
                                    header += `<th>Over Amount</th>`;
                                }
                            }
                            //End  header


                            // data fill in excel
                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                            ");
            // The data rows use the same null-to-empty rule and the same key order as the standard
            // export.
            WriteLiteral(@"    for (var key in table1[i]) {
                                    header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                                header += `</tr>`;
                            }
                            //End

                            //Total footer
                            var TotalDeclareShortage = 0; var TotalDeclareexcess = 0; var TotalDifference = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                TotalDeclareShortage += table1[i].DeclareShortage;
                                TotalDeclareexcess += table1[i].Declareexcess;
                                TotalDifference += table1[i].Difference;
                            }

                            header += `<tr>
                           <td></td>
                           <td></td>
                           <td><b>Total</b></td>
                  ");
            // The footer writes only the shortage and excess totals, in the fourth and fifth
            // cells.
            WriteLiteral(@"         <td><b>`+ TotalDeclareShortage + `</b></td>
                           <td><b>`+ TotalDeclareexcess + `</b></td>
                           </tr>`;

                            //End Total footer

                            header += `</table>`;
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
                                table: data
                            };
        ");
            // The download works the same way as in the standard exporter: the file is named after
            // the heading, and an empty response shows the no-record message.
            WriteLiteral(@"                    var link = document.createElement(""a"");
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
        /// This property and the ones below it carry RazorInject, so the page activator fills them
        /// from dependency injection before ExecuteAsync runs. The private setters keep page code
        /// from replacing them.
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
