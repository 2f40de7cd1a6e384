/*
 * Renders the item movement report page: a form with a from date, a to date and a choice of Excel,
 * PDF or View output, plus an inline script that drives it. On Generate, the script checks the
 * dates. It then either posts the parameters to the ReportViewer GeneratedExcel endpoint and
 * builds an .xls download in the browser, or passes them to GenerateReport for PDF and View.
 * Server state reaches the browser only as literals written into the script: the session's
 * ProjectID and ProjectTypeID, and ViewData["PlazaiD"]. Both paths share one global parameter
 * array, which GetParam empties and refills on each call, so pushes never pile up across clicks.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Areas/Reporting/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 2 "/Areas/Reporting/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/ExcelExportReport/ItemMovementReport.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The page has no typed model (RazorPage&lt;dynamic&gt;), so everything it needs from the
    /// server is read from Session and ViewData inside ExecuteAsync.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d192c8c1babf157c7b1e172c322418189729bbfa", @"/Areas/Reporting/Views/ExcelExportReport/ItemMovementReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ItemMovementReport : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in a single pass of literal HTML and script, with a few values
        /// from the server spliced in. Nothing in it awaits, which is why warning 1998 is switched
        /// off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
#line 5 "/Areas/Reporting/Views/ExcelExportReport/ItemMovementReport.cshtml"
  
    // The page body is placed inside the shared layout. The script below calls jQuery and helpers
    // it does not define itself, such as GenerateReport, Message and GetPlazaDetailForReport, so
    // it can only work where the layout loads them.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Generate does nothing unless IsValidControl returns true. The radio value then picks
            // the path: "csv" (the default, labelled Excel) goes to GeneratedExcel, while "pdf"
            // and "view" both go to ItemMovementReport. On load, the second carousel cell's data
            // container is hidden and both date fields are filled with today's date.
            WriteLiteral(@"<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('ItemMovementReport');
                }
                else {

                    ItemMovementReport();
                }
            }
        });

        $('#divDataContainter').css(""display"", ""none"");
        GetCurrentSystemDate();
        GetCurrentPageName(3);
    });
</script>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn""");
            // Writes an onclick attribute with zero value parts, so the close button gets an empty
            // onclick="" in the HTML.
            BeginWriteAttribute("onclick", " onclick=\"", 1408, "\"", 1418, 0);
            EndWriteAttribute();
            WriteLiteral(">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/ItemMovementReport\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel(\'ItemMovementReport\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n      ");
            WriteLiteral(@"              <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // asp-controller and asp-action are written here as plain empty attributes rather than
            // handled by a tag helper, so the form's post target is not set from them. The report
            // requests go through the script instead.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2578, "\"", 2595, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2626, "\"", 2639, 0);
            EndWriteAttribute();
            // Both date inputs are marked required, but the Generate button is type="button", so
            // the form is never submitted and IsValidControl does the real checking.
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div cl");
            WriteLiteral(@"ass=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input");
            // All three radios share name="report", so only one output choice can be active. The
            // selector in the click handler reads the checked one within .download_report.
            WriteLiteral(@" type=""radio"" name=""report"" value=""pdf"" />PDF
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
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).");
            // Pads month and day to two digits so the value fits the yyyy-mm-dd format that date
            // inputs accept. For example, month index 2 becomes 2 + 1 = 3, then '0' + 3 = "03",
            // and slice(-2) keeps "03". For day 12, '012'.slice(-2) gives "12". The reset handler
            // uses setTimeout because the reset event fires before the browser clears the fields.
            // Refilling the dates a tick later stops the reset from wiping them.
            WriteLiteral(@"slice(-2);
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
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

");
            // Each handler sets selectedIndex and calls rotateCarousel. The angle is -theta ×
            // index, so with cellCount 3 (theta 120) index 2 turns the carousel to -240 degrees.
            // The count details stay hidden only while index 0, the filter face, is shown.
            WriteLiteral(@"    $('.tran-filter').click(function () {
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
    }");
            // changeCarousel runs once at load and spreads the cells evenly around a ring. With
            // cellCount 3, theta = 120 and radius = round((width / 2) / tan(60°)). For a carousel
            // 900px wide that is round(450 / 1.732) = 260px. Each cell at position i is rotated by
            // 120 × i and pushed out by that radius. Cells at or beyond cellCount are faded out
            // and left untransformed.
            WriteLiteral(@");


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
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredV");
            // The checks run in a fixed order, and each one runs only while every earlier one has
            // passed. Only the first failing check reports its message, and the date comparisons
            // never run while a date is empty.
            WriteLiteral(@"alue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }
  var parameter = [];
    //Function for search button click after filter on UI
    function ItemMovementReport() {
        parameter = GetParam();
        if (");
            // ProjectTypeID is written as-is into the script, or null when the session has none,
            // so the condition always parses. For any other project type than 1, the PDF and View
            // choices send the report request without PlazaID.
            Write((object)SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            // Inside the generated condition, the PlazaID parameter is added only for project type
            // 1. It goes after the three parameters from GetParam.
            WriteLiteral("== 1) {\r\n            parameter.push({ Param: \"PlazaID\", Value:  ");
            // The ViewData value is written unquoted into the object literal. It must therefore
            // already be a valid script literal such as a number, even though the DbType says
            // "string". Write also HTML-encodes it.
            Write(ViewData["PlazaiD"]);
            // GenerateReport receives the parameter list together with the heading text, which is
            // "Report" as set in the markup.
            WriteLiteral(", DbType: \"string\" });\r\n        }\r\n        GenerateReport(\'ItemMovementReport\', parameter, $(\"#heading\").text());\r\n    }\r\n    function GetParam() {\r\n          parameter = [];\r\n        var ProjectID = ");
            // ProjectID from the session is inlined as a literal into the script. It is fixed when
            // the page is rendered and not read again on each click.
            Write(SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            // GetParam resets the shared array before pushing, so each call starts with exactly
            // projectId, FromDate and ToDate. The dates are read from the inputs at click time.
            WriteLiteral(@";
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();

        parameter.push({ Param: ""projectId"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FromDate"", Value: FromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: ToDate, DbType: ""date"" });
        return parameter;
    }


    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
         parameter.push({ Param: ""PlazaID"", Value:  ");
            // The Excel path always adds PlazaID, whatever the project type, unlike
            // ItemMovementReport. The same unquoted-literal rule applies to the value.
            Write(ViewData["PlazaiD"]);
            // While the request runs, beforeSend dims the page and blocks pointer events. Both the
            // complete and error handlers restore opacity and pointer events. An empty response
            // string is treated as no data: it shows "No record found" instead of parsing.
            WriteLiteral(@", DbType: ""string"" });

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                   /* contentType: ""application/x-www-form-urlencoded; charset=utf-8"",*/
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                   /* async: asyncronous,*/
                    beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
                    success: function (Result) {
                        if (Result != """") {
                            var newData = $.parseJSON(Result);
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            ");
            // The response is a JSON string. Table holds the report rows, and Table2's first row
            // holds GenerateDatetime, FromDate and ToDate for the header. The header block takes
            // its plaza name, address, phone and printed-by fields from the first entry of
            // GetPlazaDetailForReport.
            WriteLiteral(@"var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; b");
            // The header shows the heading text and who printed the report. The printed time and
            // the date range come from the server's Table2 rather than from the browser or the
            // input fields.
            WriteLiteral(@"ackground-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='2'>   Printed Date & Time:` + table2[0].GenerateDatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FromDate + `</td><td >To Date: ` + table2[0].ToDate + `</td></tr>`;
                            header += `<tr></tr>`


                            header += `<tr>
                           <th>Hardware/PlazaItem</th>
                           <th>Item Name</th>
                           <th>Sub Equipment Item</th>
                           <th>Lane No</th>
                           <th>Installation Date</th>
                           <th>Recieved Date</th>
                           <th>Issued Date</th>
                           <th>Faulty Date</th>


                          </tr>`

                            for (var i = 0; i < table1.length; i++) {
                          ");
            // Each row gets one cell per property of the row object, in the object's key order,
            // with null written as an empty cell. The eight column headings only line up if the
            // server returns the columns in that same order.
            WriteLiteral(@"      header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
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

                            var ");
            // encodeURIComponent followed by unescape turns the text into one character per UTF-8
            // byte. btoa accepts that form and would throw on wider characters. format swaps any
            // {word} placeholder for the matching ctx entry, for example {table} for the built
            // HTML. Clicking a temporary link with a download name then saves the data URI as
            // "<heading>.xls", which is "Report.xls" here.
            WriteLiteral(@"ctx = {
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
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                        // alert(jqXHR + ""    error"" + data + status);
                     $(""body"").css({ ""opa");
            // Closes the ajax call and the script. No error message is shown on failure; the page
            // is only made usable again.
            WriteLiteral("city\": \"1\", \"pointer-events\": \"auto\" });\r\n                    }\r\n                });\r\n\r\n    }\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled in by the view activation step before ExecuteAsync runs. The
        /// private setters mean only that step assigns them, and the page body above reads none of
        /// them directly.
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
