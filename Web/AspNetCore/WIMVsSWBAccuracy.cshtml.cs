/*
 * Renders the WIM vs SWB accuracy report page inside the shared layout. It writes a filter form
 * (date range, accuracy type, download format) and the client script that drives it. On Generate,
 * the script validates the dates and then builds a parameter list from the form plus session and
 * ViewData values placed into the script at render time. With Excel chosen, it posts that list to
 * the Excel endpoint and builds the spreadsheet in the browser; otherwise it hands the list to
 * GenerateReport. GetParam fills the page-level `parameter` array, and GeneratedExcel reads it, so
 * GetParam must run first.
 */
#pragma checksum "..\..\Areas\Reporting\Views\ReportViewer\WIMVsSWBAccuracy.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "03123c63a948f07bba69b84e3594f79e357b9d3e"
namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Rendering;
    #line default
    /// <summary>
    /// Ties this class to the .cshtml view at the given path by its SHA1 checksum.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"03123c63a948f07bba69b84e3594f79e357b9d3e", @"/Areas/Reporting/Views/ReportViewer/WIMVsSWBAccuracy.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_WIMVsSWBAccuracy : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in strict source order: literal markup chunks interleaved with Write
        /// calls for server values. There is no await, so it completes synchronously; warning 1998
        /// is disabled around it for that reason.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("\r\n");
            // The body written below is placed inside the shared layout, which supplies the page
            // frame around it.
            Layout = "~/Views/Shared/_Layout.cshtml";
WriteLiteral("\r\n");
// On ready, the Generate button only acts when IsValidControl returns true. It then reads the
// checked "report" radio within any .download_report element: "csv" goes to ExportWIMVsSWB and
// every other value goes to WIMVsSWBAccuracyPDF. Because the outer wrapper also has that class,
// the "View" radio is found too, and choosing it takes the PDF branch. The Reset handler sets the
// captions of the two multi-select lists back to "All".
WriteLiteral("\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $(\'#divDataContainter\').css(\"display\", \"none\");\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.val() == \"csv\") {\r\n                    ExportWIMVsSWB();\r\n                }\r\n                else {\r\n                    WIMVsSWBAccuracyPDF();\r\n                }\r\n            }\r\n        });\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n        });\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label");
// The text of #heading is reused later as the report title and as the Excel file name. The Export
// span calls GeneratedExcel directly with whatever `parameter` currently holds, which is an empty
// array until GetParam has run once.
WriteLiteral(" id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span onclick=\"Back()\">< Back</span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel(\'WIMVsSWBAccuracy\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n            <form method=\"post\"");
            // Writes the attribute with zero value parts, so only its prefix and closing quote are
            // output and the attribute renders empty; the same happens for asp-action below.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1945, "\"", 1962, 0);
            EndWriteAttribute();
WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 1993, "\"", 2006, 0);
            EndWriteAttribute();
// Both date inputs are required and use the browser's yyyy-MM-dd value format. The AccuracyStatus
// radios carry 1 for WIM VS SWB (checked by default) and 0 for WIM Accuracy, and GetParam sends
// that value as int32.
WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"date\" id=\"txtFromDate\" style=\"width:175px;\" required />\r\n\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>To Date<span style=\"color:red;\">*</span></label>\r\n               ");
WriteLiteral(@"                     <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"" style=""font-size:16px; margin-left: 30px;"">
                            WIM VS SWB <input id=""rdbwimvsswb"" type=""radio"" name=""AccuracyStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                            &nbsp;WIM Accuracy <input id=""rdbwimaccuracy"" type=""radio"" name=""AccuracyStatus"" value=""0"" style=""width:15px;height:20px;"" />
                        </div>


                    </div>
                    <br />
                    <div class=""w3-col s5 w3-right"">
                        <div class=""download_report"">
                            <div class=");
// The Generate button is type="button", so it never submits the form; all work goes through
// script. Reset is a real form reset, which fires the reset handler below and restores the default
// radios (Excel, WIM VS SWB).
WriteLiteral(@"""download_report"" style=""margin-top:-0px"">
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
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementBy");
// Formats today's local date as yyyy-MM-dd by prefixing '0' and keeping the last two characters.
// For example, month index 2 becomes '0'+3 → '03', and day 5 becomes '05', while day 17 gives
// '017' → '17'. The reset handler defers the refill with setTimeout because the form reset runs
// after its event handlers, and an immediate refill would be cleared.
WriteLiteral(@"Id(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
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
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carouse");
// The carousel works with cellCount fixed at 3, so theta is 120 degrees. Back returns to cell 0,
// and rotateCarousel turns the ring by -theta × selectedIndex: index 1 gives -120deg. Only index 0
// hides .tran-count-details. changeCarousel is called before its declaration, which works because
// JavaScript function declarations are hoisted.
WriteLiteral(@"l.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

    function Back() {
        selectedIndex = 0;
        rotateCarousel();
        $(""#btnBack"").hide();
    }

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
                // v");
// Both cells in the markup have index below cellCount, so both stay visible, placed at 0 and 120
// degrees and pushed out by the radius. With cellCount 3 the radius is round((size/2)/tan(60°));
// for a 900px-wide carousel that is round(450/1.732) = 260. IsValidControl chains the checks so
// that each runs only while all earlier ones passed, which means only the first failing rule
// reports a message.
WriteLiteral(@"isible cell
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate""");
// The last two checks compare the dates with each other, after each date has been checked against
// the current date. GetParam empties `parameter` before refilling it, so repeated clicks do not
// add duplicate entries. The ProjectID value is written into the script when the page renders, so
// it reflects the session at page load, not at click time.
WriteLiteral(", \"To date should not be less than from date\");\r\n        if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n        return status;\r\n    }\r\n\r\n\r\n    var DirectionName;\r\n    var fromDate;\r\n    var toDate;\r\n    var parameter = [];\r\n    function WIMVsSWBAccuracyPDF() {\r\n        parameter = GetParam();       \r\n        GenerateReport(\'WIMVsSWBAccuracy\', parameter, $(\"#heading\").text());\r\n         \r\n    }\r\n\r\n\r\n      function GetParam() {\r\n        parameter = [];\r\n        var ProjectID = ");
#nullable restore
#line 167 "..\..\Areas\Reporting\Views\ReportViewer\WIMVsSWBAccuracy.cshtml"
                   // Reads ProjectID from session as a nullable int and writes it straight into
                   // the JavaScript as a bare literal.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
// Each entry is an object of {Param, Value, DbType}, pushed in the fixed order ProjectID,
// Fromdate, ToDate, ProjectTypeID, PlazaID, AccuracyStatus. The dates are read at click time, so
// they reflect the inputs as they are then.
WriteLiteral(@";
        fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();
        var AccuracyStatus = $(""input[name='AccuracyStatus']:checked"").val();
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 174 "..\..\Areas\Reporting\Views\ReportViewer\WIMVsSWBAccuracy.cshtml"
                                                     // The cast to object lets ?? combine the nullable
                                                     // int with a string: when the session has no
                                                     // ProjectTypeID, the text null is written, so the
                                                     // script gets a JavaScript null instead of a number.
                                                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 175 "..\..\Areas\Reporting\Views\ReportViewer\WIMVsSWBAccuracy.cshtml"
                                                 // Writes the ViewData entry under the key "PlazaiD",
                                                 // with that exact spelling, as-is into the script;
                                                 // it is tagged with DbType "string".
                                                 Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
WriteLiteral(", DbType: \"string\" });\r\n        parameter.push({ Param: \"AccuracyStatus\", Value: AccuracyStatus, DbType: \"int32\" });\r\n        return parameter;\r\n      }\r\n\r\n\r\n\r\n\r\n    function ExportWIMVsSWB() {\r\n        parameter = GetParam();\r\n        GeneratedExcel(\'WIMVsSWBAccuracy\');\r\n    }\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n       \r\n                $.ajax({\r\n                    type: \'POST\',\r\n                    url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n                    contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                    data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n                    beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); },\r\n                    success: function (Result) {\r\n                        if (Result != \"\") {\r\n                            var newData = $.parseJSON(Result);\r\n                            $(\".loader\").hide();\r\n                            $(\"#btnExp");
// When Table has no rows, the function returns after showing "No record found" and no file is
// built. Note that this return comes after the loader is hidden and the Export span is re-enabled.
// The sheet is assembled as one HTML table string, starting with inline borders.
WriteLiteral(@"ortData"").removeAttr(""style"");
                            var table1 = newData.Table;
                            var table2 = newData.Table1;
                            var table3 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            if (newData.Table.length == 0) {
                                return Message(""No record found"", ""Alert"");
                            }

                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Co");
// The banner row uses the first plaza detail entry for name, address and phone. The title is taken
// from the first Table2 row: an AccuracyStatus of 0 gives "WIM Accuracy", and any other value
// gives the #heading text.
WriteLiteral(@"mpany%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            if (table3[0].AccuracyStatus == 0) {
                                header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>WIM Accuracy</td> </tr>`;
                            }
                            else {
                                header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td> </tr>`;
                            }
                            header += `<tr><td> From Date: ` + table3[0].FROMDATE + `</td><td >To Date: ` + table3[0].TODATE + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspa");
// Column headers come from the property names of the first data row, in their enumeration order.
// Known names are mapped to readable labels and any other name is shown unchanged, so every data
// row is assumed to share the first row's keys.
WriteLiteral(@"n='2'>   Printed Date & Time:` + table3[0].Generatedatetime + `</td ><td style='text-align:right;'  colspan='2'> Total Records:` + table1.length + `</td></tr>`;
                            header += `<tr></tr>`

                            for (var key in table1[0]) {

                                if (key == 'TransactionNumber') {
                                    header += `<th>` + 'Transaction Number' + `</th>`;
                                }
                                else if (key == 'TransactionDateTime') {
                                    header += `<th>` + 'Transaction Date Time' + `</th>`;
                                }
                                else if (key == 'SWBDateTime') {
                                    header += `<th>` + 'SWB Date Time' + `</th>`;
                                }
                                else if (key == 'LaneNo') {
                                    header += `<th>` + 'Lane No' + `</th>`;
                                }
  ");
// The mapping continues: Subclassid and SWBclassid become the WIM and SWB class columns, each
// paired with its standard-weight column.
WriteLiteral(@"                              else if (key == 'Subclassid') {
                                    header += `<th>` + 'WIM Class' + `</th>`;
                                }
                                else if (key == 'StandardWeight') {
                                    header += `<th>` + 'WIM Standard Weight(WT)' + `</th>`;
                                }
                                else if (key == 'SWBclassid') {
                                    header += `<th>` + 'SWB Class' + `</th>`;
                                }
                                else if (key == 'StandardWeightSWB') {
                                    header += `<th>` + 'SWB Standard Weight(WT)' + `</th>`;
                                }
                               
                                else if (key == 'WIMWeight') {
                                    header += `<th>` + 'WIM Weight' + `</th>`;
                                }
                                else if (key == 'WIMAccurac");
// Each data cell is centred, and null values become empty cells so the text "null" never appears
// in the sheet.
WriteLiteral(@"y') {
                                    header += `<th>` + 'WIM Accuracy' + `</th>`;
                                }
                                else if (key == 'SWBWeight') {
                                    header += `<th>` + 'SWB Weight' + `</th>`;
                                }
                                else if (key == 'SWBAccuracy') {
                                    header += `<th>` + 'SWB Accuracy' + `</th>`;
                                }                               
                                else {
                                    header += `<th>` + key + `</th>`;
                                }

                            }

                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `<");
// base64 runs the string through encodeURIComponent and unescape first, so btoa receives only
// single-byte characters and non-ASCII text keeps its UTF-8 encoding. format replaces each {word}
// token in the HTML with the matching ctx property. The result is offered as a data URI with the
// Excel MIME type, so the spreadsheet program opens the HTML table as a sheet.
WriteLiteral(@"/td>`);
                                }
                                header += `</tr>`;
                            }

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
                            var link = document.createElement(""a"");
                  ");
// The file name follows the same AccuracyStatus rule as the title, and clicking the temporary link
// starts the download without adding it to the page. An empty reply re-enables the Export span,
// hides the loader and shows the no-record message. complete and error both restore the body's
// opacity and pointer events.
WriteLiteral(@"          if (table3[0].AccuracyStatus == 0) {
                                link.download = ""WIM Accuracy"" + "".xls"";
                            }
                            else {
                                link.download = $(""#heading"").text() + "".xls"";
                            }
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
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
          ");
WriteLiteral("             \r\n                    }\r\n                });\r\n                  \r\n    }\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled by the Razor view activator through their private setters
        /// before ExecuteAsync runs; the page body itself uses none of them.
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
