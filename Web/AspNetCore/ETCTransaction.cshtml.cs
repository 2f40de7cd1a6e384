/*
 * Renders the ETC transaction report page as HTML followed by an inline script. Values from the
 * session (ProjectTypeID, ProjectID) and ViewData["PlazaID"] are written into the script text
 * while the page renders, so the browser receives them as literal numbers. In the browser, the
 * Generate button validates the date filters, builds a parameter list and either posts it for a
 * spreadsheet export or hands it to GenerateReport. The export path turns the returned JSON row
 * into an HTML table and passes it to DownloadExcelReport. The script is split across many
 * WriteLiteral and Write calls, so their order must be kept exactly for the emitted JavaScript to
 * stay valid.
 */
#pragma checksum "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "3fed9d759bb9ef91439a8f2f1ab79a197e792586"
namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Areas/Reporting/Views/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// Ties this page class to its .cshtml source by a SHA1 hash, so the Razor host can match the
    /// class to the view file at that path.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3fed9d759bb9ef91439a8f2f1ab79a197e792586", @"/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ETCTransaction : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Produces the whole response body by appending literal markup and a few encoded values to
        /// the page writer in order. It contains no await, which is why warning 1998 is switched
        /// off around it.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 2 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
  
    // Set before any body content is used, so the shared layout wraps everything this method
    // writes.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The text of the #heading div ("Report") is read by the script as the report title
            // for GenerateReport, ExporttoExcel and DownloadExcelReport. Changing it changes the
            // exported title. The hidden btnBack block carries a second export trigger that calls
            // GeneratedExcel('ETCTransaction') directly.
            WriteLiteral(@"<style type=""text/css"">
    table tr {
        border: solid .5px black;
    }
</style>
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
                <span><a href=""/Reporting/ExcelExportReport/ETCTransactionSummary"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('ETCTransaction');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    ");
            // The report area is laid out as carousel cells. The form sits in the first cell and
            // #divReportContainer in the second, and the carousel script positions them.
            WriteLiteral(@"<div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // With a value count of 0, only the prefix and suffix are written, so the attribute
            // renders with an empty value. The two numbers are positions of the prefix and suffix
            // in the view source.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1967, "\"", 1984, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same pattern as asp-controller: an empty asp-action attribute is emitted.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2015, "\"", 2028, 0);
            EndWriteAttribute();
            // The DateStatus radios send 1 for transaction date or 0 for tag read date; GetParam
            // passes the checked value as IsTxntsDate. txtFromDate and txtToDate are read by
            // GetParam, IsValidControl and ExporttoExcel by these ids.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"" style=""font-size:16px; margin-left: 30px;"">
                                    Transaction Date <input id=""rdbTxntsDate"" type=""radio"" name=""DateStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                                    &nbsp;Tag Read Date <input id=""rdbTagReadDate"" type=""radio"" name=""DateStatus"" value=""0"" style=""width:15px;height:20px;"" />
                                </div>
                            </div>
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
             ");
            WriteLiteral(@"                               <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:152px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:152px;"" required />");
            // The report radios hold csv, pdf and view. The click handler looks up the checked one
            // inside any .download_report element, so the outer wrapper also covers the View
            // radio. Only "csv" leads to GeneratedExcel; pdf and view both go to
            // GenerateETCTransactionSummary.
            WriteLiteral(@"
                                        </div>
                                    </div>
                                </div>

                            </div>
                            <br />
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <");
            // On load, the handler sets both date inputs to the current date through
            // SetCurrentDateTimeToControl, and wires the Generate button and the form reset.
            WriteLiteral(@"button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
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
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(3);
        SetCurrentDateTimeToControl([""txtFromDate"",""txtToDate""]);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl())

            var download = $('input[name=report]:checked', '.download_report');
            if (download.val() == ""csv"") {
                GeneratedExcel('ETCTransaction', true);
            }
            else {
                GenerateETCTransactionSummary(""etctransactionsummary"", true);
            }
        });
        $('form').on('reset', function (e)");
            // The reset handler defers re-filling the dates with setTimeout because the browser
            // applies the reset after the event. Setting the dates immediately would be wiped back
            // to empty. Each carousel cell gets the window height minus 150px. rotateCarousel
            // turns the ring by theta times selectedIndex, negated; with cellCount 3, theta is
            // 120, so index 0 gives 0deg and index 1 gives -120deg. .tran-count-details is shown
            // only when a cell past the first is selected.
            WriteLiteral(" { setTimeout(function () { SetCurrentDateTimeToControl([\"txtFromDate\", \"txtToDate\"]); }); });\r\n    });\r\n\r\n\r\n    // carousel\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizontal = true;\r\n    var rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n    var radius, theta;\r\n\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ");
            // changeCarousel is called before its definition; this works because JavaScript hoists
            // function declarations. It must set theta and radius before calling rotateCarousel,
            // which reads both. The radius is round((cellSize/2)/tan(PI/cellCount)). For a
            // 900px-wide carousel and cellCount 3, that is 450/tan(60deg) = 450/1.732 ≈ 259.8, so
            // 260px. Each cell with an index below cellCount is rotated to theta*i, giving 0deg
            // and 120deg for the two cells here. Any extra cells are hidden with opacity 0.
            WriteLiteral(@"? ""visible"" : ""hidden""));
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


    var parameter = [];
    function GenerateETCTransactionSummary(reportName, asyncronous = true) {
        parameter = GetParam();
       switch (");
#line 128 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
           // Emits the session's ProjectTypeID as the switch subject. When the session has no
           // value, the text null is written instead, so the script still parses, no case matches
           // and no PLAZAID parameter is added.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 1, the plaza id comes from ViewData and is written into the script
            // as a literal.
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#line 130 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
                                                      Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Case 2 takes the plaza id from the script variable Plazaid instead of from the
            // server. The parameter list and the #heading text are then passed to GenerateReport.
            // GetParam reassigns the shared parameter array, so each call starts a fresh list
            // rather than adding to the previous request's list.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n\r\n            break;\r\n        }\r\n        GenerateReport(\'ETCTransaction\', parameter, $(\"#heading\").text());\r\n    }\r\n\r\n    function GetParam() {\r\n        parameter = [];\r\n       var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var projectId = ");
#line 143 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
                   // The session's ProjectID is written straight into the script as the projectId
                   // initializer.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // The parameters are pushed in a fixed order: ProjectID, FROMDATE, TODATE, then
            // IsTxntsDate. Callers append PLAZAID after them. Each entry carries a DbType string
            // naming how the value is typed on the receiving side.
            WriteLiteral(@";
        var IsTxntsDate = $(""input[name='DateStatus']:checked"").val();
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""date"" });
        parameter.push({ Param: ""IsTxntsDate"", Value: IsTxntsDate, DbType: ""int32"" });
        return parameter;
    }

    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
         parameter.push({ Param: ""PLAZAID"", Value: ");
#line 154 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
                                                 // Unlike GenerateETCTransactionSummary, the export
                                                 // path appends PLAZAID from ViewData without
                                                 // checking the project type.
                                                 Write(ViewData["PlazaID"]);

#line default
#line hidden
            // The list is posted as form-urlencoded data, so jQuery serializes each object as
            // bracketed keys (spParam[0][Param] and so on). While the request runs, beforeSend
            // dims the page and blocks pointer events. An empty string in the response is treated
            // as "no rows" and shows a message; any other response is handed to ExporttoExcel.
            WriteLiteral(@", DbType: ""int32"" });
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
        success: function (Result) {
            if (Result != """") {
                $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");
                ExporttoExcel(Result, reportName);
            }
            else {
                $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");
                Message(""No record found"", ""Alert"");
            }
        },
        complete: function () {
            $("".loader"").");
            // complete runs after both success and error, so the page opacity and pointer events
            // are restored whatever the outcome. The error handler restores them as well.
            WriteLiteral(@"hide();
            $(""#btnExportData"").removeAttr(""style"");
            $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
        },
        error: function (data, status, jqXHR) {
            // alert(jqXHR + ""    error"" + data + status);
            $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
        }
        });
    }



    function ExporttoExcel(data, reportName) {
        try
        {
            reportName = $(""#heading"").text();
            var datainArray = JSON.parse(data);
            var table1 = datainArray.Table;
            var plazaDetail = GetPlazaDetailForReport(1, $(""#heading"").text());
            var fromdate = $(""#txtFromDate"").val();
            var todate = $(""#txtToDate"").val();
            var plazaDetails = GetPlazaDetailForReport();
            var path = window.location.origin;
            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:.4px solid  #555;}  td, th{border:.4px solid #55");
            // The response text is parsed as JSON, and only the first row of its Table array is
            // used. The plaza name, address and phone in the title row come from the first element
            // returned by GetPlazaDetailForReport(). The image URLs are built from
            // window.location.origin, so they resolve against whichever host serves the page.
            WriteLiteral(@"5;border-collapsed:collapsed;} .tr_row_data{text-align:left;} </style>`;
            header += `<table id=""tbl_excel_report"" style=""text-align:center; font-family:'Calibri';font-size:16px;""><tr><td colspan='1' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;width:310px;'><b>` + plazaDetails[0].PlazaName + `</b> </br> ` + plazaDetails[0].PlazaAddress + `</br> ` + plazaDetails[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
            header += `<tr id=""row_report_header""><td  style='font-size:17px;background-color:#992600; color:#fff;white-space:nowrap;' colspan='4'>${reportName}</td></tr>`;
            header += `<tr id=""row_report_header""><td colspan='2'  style='font-size:14px;background-color:#992600; color:#fff;'>Date : From ${getFormattedDate(fromdate)} To ${getFormattedDate(todate)}</td><td colspan='2' style");
            // plazaDetail is a separate GetPlazaDetailForReport(1, heading) call, and its element
            // at index 1 fills the right header cell. The printed timestamp is taken from
            // SetCurrentDateTimeToControl with mode 3 and a placeholder control name. Each status
            // line below maps one fixed label to one column of the first row. The ACCEPTED -
            // INPROCESS count is a literal 0, not a value from the data.
            WriteLiteral(@"='text-align:right;font-size:12px;background-color:#992600; color:#fff;white-space:nowrap;'>  ${plazaDetail[1]} <br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
            header += `<tr class='tr_row_heading'><th colspan='2' style='background-color:#992600; color:#fff;text-align:left;'>Description</th><th colspan='2' style='text-align:left;background-color:#992600; color:#fff;'>Total Count</th></tr>`;
       
            var totalResult=0;
            for (var key in table1[0]) {
                totalResult += parseInt(table1[0][key]);
            }
            header += `<tr class='tr_row_data'><td colspan='2'>ACCEPTED - INPROCESS</td><td colspan='2'; style='text-align:right;'>0</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>ACCEPTED - PROCESSED</td><td colspan='2'; style='text-align:right;'>${table1[0]['Accepted']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>BLACK LIST TAG</td><td colspan='2'; sty");
            // Each value is inserted through a template literal. A column name here must match the
            // key in the returned row exactly, including its case and spelling.
            WriteLiteral(@"le='text-align:right;'>${table1[0]['BlackList']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>CLONED</td><td colspan='2'; style='text-align:right;'>${table1[0]['Cloned']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>DECLINED</td><td colspan='2'; style='text-align:right;'>${table1[0]['Declined']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>DUPLICATE</td><td colspan='2' style='text-align:right;'>${table1[0]['Duplicat']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>EMPTY TAG</td><td colspan='2' style='text-align:right;'>${table1[0]['EmptyTag']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>FUTURE DATE TRIP</td><td colspan='2' style='text-align:right;'>${table1[0]['FutureDateTrip']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>IMAGE EVIDENCE REQUIRED</td><td colspan='2' style='text-align:right;'>${table1[0]['ImageEvidence']}</td><");
            WriteLiteral(@"/tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>IMAGE REVIEW</td><td colspan='2' style='text-align:right;'>${table1[0]['ImageReview']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>IMGREV REJECTED</td><td colspan='2' style='text-align:right;'>${table1[0]['ImgRevRejected']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>INVALID FORMAT</td><td colspan='2' style='text-align:right;'>${table1[0]['InvalidFormat']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>INVALID TAG GM ID</td><td colspan='2' style='text-align:right;'>${table1[0]['InvalidTagGM']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>INVALID TAG HEADER</td><td colspan='2' style='text-align:right;'>${table1[0]['InValidTagHead']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>NOT AN ICICI TAG</td><td colspan='2' style='text-align:right;'>${table1[0]['NotAnICICI']}</td></tr>`;
          ");
            WriteLiteral(@"  header += `<tr class='tr_row_data'><td colspan='2'>TAG DOES NOT EXISTS</td><td colspan='2' style='text-align:right;'>${table1[0]['TagNotExist']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>TAG MALFUNCTION</td><td colspan='2' style='text-align:right;'>${table1[0]['TagMalFunction']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>TOO OLD TRIP</td><td colspan='2' style='text-align:right;'>${table1[0]['OldTrip']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>VEHICLE CLASS MISMATCH REJECTED</td><td colspan='2' style='text-align:right;'>${table1[0]['MISMATCHREJECTED']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>Reprocessed</td><td colspan='2' style='text-align:right;'>${table1[0]['Reprocessed']}</td></tr>`;
            header += `<tr class='tr_row_data'><td colspan='2'>Not Uploaded</td><td colspan='2' style='text-align:right;'>${table1[0]['NotUploaded']}</td></tr>`;
            header += `<");
            // The Total row shows the row's own Total column. The report title passed to
            // DownloadExcelReport is the #heading text, the same one used in the table header. Any
            // exception while parsing or building the table is caught, and the function then ends
            // without a download.
            WriteLiteral(@"tr class='tr_row_data'><td colspan='2'><strong>Total Received Count</strong></td><td colspan='2' style='text-align:right;'><strong>${table1[0]['Total']}</strong></td></tr>`;

         header += `</table>`;
            var today = new Date();

            DownloadExcelReport(header, $(""#heading"").text());
        } catch (e) {

        }
    }
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (");
#line 207 "/Areas/Reporting/Views/ExcelExportReport/ETCTransaction.cshtml"
       // ProjectTypeID is written again for this comparison. A missing session value becomes null
       // == 2, which is false, so the plaza dropdown is required only for project type 2.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Each check runs only while every earlier check has passed, so the user sees just the
            // first failing message. The order is: both dates present, the plaza dropdown for type
            // 2, neither date later than today, then To date not earlier than From date.
            WriteLiteral(@"== 2)
        {
            if (status == true) status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
        }
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        return status;
    }
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The properties marked RazorInject are filled in by the page activator before
        /// ExecuteAsync runs. They have private setters, so the page's own code cannot replace
        /// them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed on dynamic to match the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
