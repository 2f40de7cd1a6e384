/*
 * Renders the VRN analysis report page. ExecuteAsync writes a filter form for a date range and
 * lane direction, plus inline jQuery that checks the input, gathers stored-procedure parameters,
 * and then either calls GenerateReport or downloads the report as a spreadsheet. Session values
 * (ProjectID, ProjectTypeID) and ViewData["PlazaiD"] are written into the script as the page
 * renders, so they stay fixed until the page is reloaded. In the browser, GetParam fills the
 * globals parameter, fromDate, toDate and DirectionName, and GeneratedExcel reads them, so
 * GetParam must run before an export. The export posts to /Reporting/ReportViewer/GeneratedExcel,
 * builds an HTML table from the two returned tables and saves it under an .xls name.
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
    #line 1 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
    using System.Data;

#line default
#line hidden
    #line 1 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\_ViewImports.cshtml"
    using System.Data;

#line default
#line hidden
#line 4 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// The page derives from RazorPage&lt;dynamic&gt;, so it has no typed model; all of its server
    /// data comes from Context.Session and ViewData.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b0c5d8b0f926b57453ad4c937acc4a767c64c0c0", @"/Areas/Reporting/Views/ExcelExportReport/VRNAnalysisReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_VRNAnalysisReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one pass: static literals interleaved with Write calls for
        /// session and ViewData values. It contains no await, which is why warning 1998 is disabled
        /// around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<!------------------------------------------------------------------------------------------------
      Company                           : Rallelor Information System
      Page Name     			        : Transaction
      Description           	        : VRN Analysis Report .
      Created By					    : John Doe
      Date                              : 26-11-2020
 ------------------------------------------------------------------------------------------------>

");
            // Setting Layout makes this body render inside the shared layout page.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // The ready handler wires Generate to run IsValidControl first and then route on the
            // checked "report" radio. The value "csv" (labelled Excel) goes to ExportVRN, and any
            // other value, "pdf" or "view", goes to VRN. Reset puts the two multi-select button
            // captions back to "All", because a form reset restores form controls but not span
            // text.
            WriteLiteral(@"<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    $(document).ready(function () {
        $('#divDataContainter').css(""display"", ""none"");       
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    ExportVRN();
                }
                else {
                    VRN();
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        });
    });

</script>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&");
            // Joined with the previous literal, this completes the close-button entity. Both
            // btnBack divs start hidden. The Export link calls GeneratedExcel directly, using
            // whatever parameter and date globals the last GetParam call left behind.
            WriteLiteral(@"times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ExcelExportReport/VRNAnalysisReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('VRNAnalysisReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!-----");
            WriteLiteral(@"---FILTER OPTIONS AREA-------------------------------------------------->
            <form method=""post""");
            // With a value count of zero, BeginWriteAttribute writes the prefix and
            // EndWriteAttribute writes the closing quote, so asp-controller and asp-action reach
            // the browser with nothing between their quotes. Generate is type=button and does its
            // work through script.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2795, "\"", 2812, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2843, "\"", 2856, 0);
            EndWriteAttribute();
            // The date inputs have no value attribute. GetCurrentSystemDate fills both with
            // today's date on load and again after a reset.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />

                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
               ");
            WriteLiteral(@"                     <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""width:178px;"">-SELECT-</select>
                                </div>
                            </div>
                        </div>

                    </div>
                    <br />
                    <div class=""w3-col s5 w3-right"">
     ");
            // All three radios share the name "report" and sit inside the outer .download_report
            // div, so the ready handler's scoped selector finds whichever one is checked. Excel is
            // checked by default.
            WriteLiteral(@"                   <div class=""download_report"">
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
        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>

        </div>
    </div>
</div>


<script>
    function G");
            // GetCurrentSystemDate formats the local date as yyyy-mm-dd, the format a date input
            // accepts. ('0' + n).slice(-2) pads each part: month 3 gives "03", and month 11 gives
            // "011" sliced to "11". The reset handler defers through setTimeout because the reset
            // event fires before the browser clears the fields; a direct call would have its
            // values wiped by that reset.
            WriteLiteral(@"etCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }


    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    // carousel
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var sele");
            // Each cell's height is the window height minus 150 px (900 gives 750px). With
            // cellCount 3, theta = 360 / 3 = 120. For a carousel 900px wide, radius = round(450 /
            // tan(60°)) = round(259.8) = 260, so the cells sit at 0° and 120°, pushed out 260px,
            // and the carousel is pulled back 260px. selectedIndex stays 0, so the angle is 0, the
            // form cell faces the viewer, and .tran-count-details stays hidden.
            WriteLiteral(@"ctedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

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
                ce");
            // Only cells with an index below cellCount get opacity 1 and a rotation. The loop runs
            // over cells.length, so with two cells and cellCount 3 both cells are shown and no
            // third transform is set.
            WriteLiteral(@"ll.style.opacity = 1;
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less t");
            // Each later check runs only while status is still true, so validation stops at the
            // first check that fails and returns its result. DateCompareValidate runs only once
            // both dates are present, not in the future, and in order. The globals below are set
            // by GetParam and read by GeneratedExcel when it writes its header rows.
            WriteLiteral(@"han from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    var DirectionName;
    var fromDate;
    var toDate;
    var parameter = [];
    function VRN() {
        parameter = GetParam();

         if (");
            // VRN calls GenerateReport with parameter and the heading text only when the session
            // ProjectTypeID renders as 1. If the session has no value, ?? writes the text null,
            // the script compares null == 1, that is false, and nothing happens.
            Write(
#line 254 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
          (object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
            );
            WriteLiteral(@"== 1)
         {
             GenerateReport('VRNAnalysisReport', parameter, $(""#heading"").text());
         }
    }




      function GetParam() {
        parameter = [];
        var ProjectID = ");
            // The session ProjectID is printed into the script at render time as the value of
            // ProjectID.
            Write(
#line 266 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
                 Context.Session.GetInt32("ProjectID")

#line default
#line hidden
            );
            // GetParam rebuilds parameter from scratch on each call. An empty lane direction
            // becomes 0 with the caption "All"; otherwise it uses the trimmed option value and its
            // text. Entries are pushed in a fixed order: ProjectID, Fromdate, ToDate,
            // LaneDirection, Direction, ProjectTypeID, PlazaID, each tagged with a DbType. Dates
            // go out as the inputs' yyyy-mm-dd strings, and the same values are kept in the
            // fromDate, toDate and DirectionName globals.
            WriteLiteral(";\r\n        fromDate = $(\"#txtFromDate\").val();\r\n        toDate = $(\"#txtToDate\").val();\r\n        var LaneDirection = $(\"#ddlLaneDirection\").val() == \"\" ? 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n        DirectionName = $(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Fromdate\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Direction\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
            // Rendered the same way as in VRN: a missing session ProjectTypeID becomes the text
            // null.
            Write(
#line 274 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
                                                                                                                           (object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
            );
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
            // PlazaID is read from ViewData under the key "PlazaiD" at render time and written
            // into the script by Write.
            Write(
#line 275 "F:\WorkingFolder\QTOLL\QTRAC\tms-webapp\Areas\Reporting\Views\ExcelExportReport\VRNAnalysisReport.cshtml"
                                        ViewData["PlazaiD"]

#line default
#line hidden
            );
            // ExportVRN refreshes parameter before exporting, because GeneratedExcel reads only
            // the global. The POST sends reportName and the parameter array form-urlencoded, which
            // jQuery serializes as nested keys. beforeSend dims the body and blocks pointer
            // events; complete restores them, and the error handler does the same. On success the
            // response text is parsed as JSON that is expected to hold Table and Table1 arrays.
            WriteLiteral(", DbType: \"string\" });\r\n        return parameter;           \r\n      }\r\n\r\n\r\n\r\n\r\n    function ExportVRN() {\r\n        parameter = GetParam();\r\n        GeneratedExcel(\'VRNAnalysisReport\');\r\n    }\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () {\r\n                $(\".loader\").show();$(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");\r\n            },\r\n            success: function (Result) {\r\n                var data = JSON.parse(Result);\r\n           ");
            // The export is built when either table has rows. If both are empty, the user sees "No
            // record found" instead. The first row of GetPlazaDetailForReport supplies the plaza
            // name, address, phone and PrintedBy.
            WriteLiteral(@"     if (data.Table.length > 0 || data.Table1.length > 0) {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var table2 = data.Table1;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='1' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='1' style='height:80px;width:420px;'><img s");
            // The date rows reorder the input strings. "yyyy-mm-dd" is split on "-", reversed and
            // joined to give "dd-mm-yyyy", and two single replace calls turn it into "dd/mm/yyyy".
            // The printed time comes from SetCurrentDateTimeToControl(["NoControl"], 3) inside the
            // template literal.
            WriteLiteral(@"rc='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='1' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;'  colspan='1'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + fromDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + toDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >Lane Direction: ` + DirectionName + `</td></tr>`;

                    result += `<tr> <td colspan='3' style='font-size:20px; background-color:#555; color:#fff'>Valid State Code</td></tr>`;
                    result += `<tr>`;
                    result += `</tr>`;

                    for (var key in table1[0]) {
                        if (key == ""StateCode"") {
                            result += `<th>State Code</th>`;
              ");
            // Header cells are written only for the StateCode, CorrectVRN and WrongVRN keys, in
            // the first row's property order. Data rows write a cell for every property, with null
            // shown as empty. Headers and cells line up when the rows carry just these fields.
            WriteLiteral(@"          }
                        else if (key == ""CorrectVRN"") {
                            result += `<th>Correct VRN</th>`;
                        }
                        else if (key == ""WrongVRN"") {
                            result += `<th>Wrong VRN</th>`;
                        }
                    }


                    //Data
                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            result += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                    }

                    var totalCorrectVRN = 0; var totalWrongVRN = 0;

                    for (i = 0; i < table1.length; i++) {  //loop through the array
                        totalCorrectVRN += table1[i].CorrectVRN;
                        totalWrongVRN += table1[i].WrongVRN;
          ");
            // The totals use +, so a null count adds as 0 (5 + null = 5). "Total Records" is the
            // number of rows in Table, not the sum of the counts.
            WriteLiteral(@"          }




                    result += `<tr>
                      <td style='text-align:right';><b>Total</b></td>
                      <td><b>`+ totalCorrectVRN + `</b></td>
                      <td><b>`+ totalWrongVRN + `</b></td>
                </tr>`

                    result += `<tr style='background-color:#FFF; font-weight:bold; font-size:20px; text-align:left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;


        // Table 2 Invalid State Code
                    result += `<tr>`;
                    result += `</tr>`;
                    result += `<tr> <td colspan='2' style='font-size:20px; background-color:#555; color:#fff'>InValid State Code</td></tr>`;
                    for (var key in table2[0]) {
                        if (key == ""StateCodeInValid"") {
                            result += `<th>State Code</th>`;
                        }
                        else if (key == ""WrongVRN"") {
                            result += `<t");
            // The invalid-state section mirrors the valid one, with headers for StateCodeInValid
            // and WrongVRN. If Table1 is empty, for-in over the undefined table2[0] loops zero
            // times, so the section shows only its title, a total of 0 and "Total Records: 0".
            WriteLiteral(@"h>Wrong VRN</th>`;
                        }

                    }


                    //Data
                    for (var i = 0; i < table2.length; i++) {
                        result += `<tr>`;
                        for (var key in table2[i]) {
                            result += `<td>` + (table2[i][key] == null ? '' + `</td>` : table2[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                    }

                    var WrongVRNTotal = 0;

                    for (i = 0; i < table2.length; i++) {  //loop through the array
                        WrongVRNTotal += table2[i].WrongVRN;
                    }


                    result += `<tr>
                      <td style='text-align:right';><b>Total</b></td>
                      <td><b>`+ WrongVRNTotal + `</b></td>
                </tr>`



                    //footer
                    result += `<tr>`;
                    result += `</tr>`;
                    r");
            // The finished markup is URI-encoded into a data:application/octet-stream URL on a
            // temporary anchor, and clicking that anchor saves the file. The file name is the
            // heading text, the date as dd-mm-yyyy padded with padStart (day 5, month 3 gives
            // "05-03-"), and the locale time with colons turned into dots, because Windows file
            // names can't contain colons.
            WriteLiteral(@"esult += `<tr style='background-color:#FFF; font-weight:bold; font-size:20px; text-align:left'><td  colspan='3' ><b>Total Records: ` + table2.length + `</b></td></tr>`;
                    result += `</table>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.createElement('a');    // define a as anchor tag.
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.download = fileName;
                    a.click();
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
           ");
            // complete runs after either success or error. It hides the loader, re-enables the
            // export link and restores body opacity and pointer events on every path.
            WriteLiteral(@"     }
            },
            complete: function () {
                $(""#btnExportData"").removeAttr(""style"");
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set by the view activator before ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
