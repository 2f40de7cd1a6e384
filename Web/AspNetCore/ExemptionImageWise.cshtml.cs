/*
 * Renders the exemption image-wise report page: a filter form (from date, to date, exemption type,
 * download format) inside a rotating carousel, plus the browser script that checks those filters
 * and either exports an Excel file or asks for a report view. ExecuteAsync writes the markup as
 * literal chunks in order and splices in four server values: the session string
 * IsNH_2_Configuration (defaulting to "0"), the session integer ProjectID, and ViewData["PlazaID"]
 * twice. In the browser, GetParam builds the shared parameter list from the form, and
 * ExemptionImageWise and GeneratedExcel each add PLAZAID to it before use. GeneratedExcel posts to
 * /Reporting/ReportViewer/GeneratedExcel, turns the returned JSON tables into one HTML table, and
 * downloads it as a base64 .xls data link. Warning 1591 (missing XML documentation) is off from
 * here to the matching restore at the end.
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
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Http;
    /// <summary>
    /// Ties this page class to the view path
    /// /Areas/Reporting/Views/ReportViewer/ExemptionImageWise.cshtml by a SHA1 checksum of that
    /// view's source; RazorPage&lt;dynamic&gt; leaves the model untyped, and nothing here reads a
    /// model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5bc39a8ece4302db2a56cd7b015ea401bcd8370b", @"/Areas/Reporting/Views/ReportViewer/ExemptionImageWise.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ExemptionImageWise : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response top to bottom in one pass, so the order of the Write and
        /// WriteLiteral calls is the order of the page; it awaits nothing, which is why warning
        /// 1998 is off around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
              
    // Setting Layout makes everything written below the body of the shared layout; the script
    // relies on helpers such as BindDDL, Message, RequiredValue, DateCompare and GenerateReport
    // being present on the finished page.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // The ready handler fills ddlExemption through BindDDL with the "exemption" key, then
            // sets both date boxes to today. Padding works with ('0' + n).slice(-2): month index 2
            // gives '03', and 12 gives '012'.slice(-2), which is '12'. Generate first runs
            // IsValidControl. It then reads the checked "report" radio inside any .download_report
            // element, and both nested divs carry that class, so all three radios count. "csv"
            // goes to GeneratedExcel; "pdf" or "view" goes to ExemptionImageWise.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    var IsGerParam = \"\";\r\n    $(document).ready(function () {        \r\n        BindDDL(\"ddlExemption\", \"exemption\", 0, false, false, false, true);\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);     \r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n\r\n                var download = $('input[name=report]:checked', '.download_report');\r\n                if (download.val() == \"csv\") {\r\n                    GeneratedExcel(\'ExemptionImageWise\');\r\n                }\r\n                else {\r\n                    ExemptionImageWise();\r\n                }\r\n\r\n            }\r\n            \r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2)");
            // Reset sets the captions of the multi-select lists #ms-list-1 to #ms-list-3 back to
            // "All"; the values themselves are cleared by the native form reset.
            WriteLiteral(@" + '-' + ('0' + today.getDate()).slice(-2);


        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

         // Session for NH2.
        IsGerParam = ");
            // Write HTML-encodes the session string and places it without quotes, so IsGerParam
            // gets whatever that text means as script; when the key is absent the page gets 0.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            // The markup that follows holds the message box, the heading whose text later names
            // the report and the downloaded file, a Back/Export bar that is hidden at first, and a
            // carousel with two cells: the filter form and the empty report container.
            WriteLiteral(@";



        

    });


</script>

<style>


    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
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
                <span onclick=""Back()"">< Back</span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('ExemptionImageWise');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // Given zero value parts, this pair writes the attribute with an empty value, so the
            // browser sees a plain asp-controller="" attribute on the form.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3632, "\"", 3649, 0);
            EndWriteAttribute();
            // The form has no real action; Generate is a plain button and all data leaves through
            // script calls, never through a submit.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same empty-attribute pattern as asp-controller, here for asp-action.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3680, "\"", 3693, 0);
            EndWriteAttribute();
            // Both date inputs are marked required, and IsValidControl checks them again in script
            // because the form is never submitted.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:163px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div ");
            WriteLiteral(@"class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtToDate"" style=""width: 163px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Exemption Type</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlExemption"" style=""width:175px;""");
            // The list starts with only "All"; BindDDL is expected to add the exemption types once
            // the document is ready.
            WriteLiteral(@">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <br />
                            <br />
                            <br />
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                   ");
            // btnCancelForm is type reset, which fires the form's reset handler below;
            // btnGenerateReport is type button, so a click runs only the script handler.
            WriteLiteral(@"                 </div>

                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate ></button>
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
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slic");
            // The reset event fires before the browser restores default values, so
            // GetCurrentSystemDate is deferred with setTimeout; run at once, its dates would be
            // wiped by the reset. Each carousel cell gets the window height minus 150 px.
            // cellCount is fixed at 3 while this page has two cells, so both stay visible, 120
            // degrees apart.
            WriteLiteral(@"e(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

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
        selectedIndex =");
            // The .tran-filter, .tran-list and .tran-validate handlers pick cell 0, 1 or 2. Back
            // returns to the filter cell and hides the Back/Export bar.
            WriteLiteral(@" 0;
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

    function Back() {
        selectedIndex = 0;
        rotateCarousel();
        $(""#btnBack"").hide();
    }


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
    ");
            // Next always jumps to cell 2. changeCarousel derives theta = 360 / cellCount and
            // radius = round((cellSize / 2) / tan(PI / cellCount)). A carousel 1200 px wide gives
            // 600 / 1.732 = 346.4, so 346. Each cell i is turned by theta * i and pushed out by
            // that radius. rotateCarousel then turns the whole carousel by -theta * selectedIndex:
            // cell 1 needs -120deg.
            WriteLiteral(@"    selectedIndex = 2;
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


        function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From ");
            // Each check runs only if every earlier one passed, so the user sees just the first
            // failure. The order is: both dates present, neither date after today, the to date not
            // before the from date, then DateCompareValidate on the pair.
            WriteLiteral(@"date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    //Function for search button click after filter on UI
    var parameter = [];

    function GetParam() {

         parameter = [];

            var FromDate = $(""#txtFromDate"").val();
            var ToDate = $(""#txtToDate"").val();

        var projectId = ");
            // The session ProjectID is written straight into the script as the value of projectId.
            Write(Context.Session.GetInt32("ProjectID"));
            // GetParam clears the shared parameter array on each call, then pushes five entries of
            // Param, Value and DbType in a fixed order. Both the selected value and the visible
            // text of the exemption list are sent, the text for display in the report header.
            WriteLiteral(@";
        var ExemptionType = $(""#ddlExemption"").val();
        var ExemptionTypeText = $(""#ddlExemption :selected"").text();


        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""ExemptionType"", Value: ExemptionType, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionTypeText"", Value: ExemptionTypeText, DbType: ""string"" });
        return parameter;
    }
    function ExemptionImageWise() {
        parameter = GetParam();
        parameter.push({ Param: ""PLAZAID"", Value: ");
            // The plaza id from ViewData goes in as a bare int32 value. ExemptionImageWise then
            // hands the list and the heading text to GenerateReport for the PDF or view path.
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n        GenerateReport(\'ExemptionImageWise\', parameter, $(\"#heading\").text());\r\n    }\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n                parameter = GetParam();\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
            // The Excel path adds PLAZAID the same way, so both paths send the same six
            // parameters.
            Write(ViewData["PlazaID"]);
            // jQuery form-encodes the array as nested keys such as spParam[0][Param]. beforeSend
            // shows .loader and disables clicks on the Export link until a non-empty result
            // arrives. The reply is a JSON string holding Table (the report rows) and Table2,
            // whose first row carries FROMDATE, TODATE, ExemptionTypeText and Generatedatetime for
            // the header.
            WriteLiteral(@", DbType: ""int32"" });
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        if (Result != """") {
                            var newData = $.parseJSON(Result);
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var table1 = newData.Table;
                            var table2 = newData.Table1;
                            var table3 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date");
            // The export is plain HTML that Excel opens as a sheet, so styling is inline. An empty
            // Table stops here with "No record found" before any header row is built.
            WriteLiteral(@"();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            if (newData.Table.length == 0) {
                                return Message(""No record found"", ""Alert"");
                            }

                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/C");
            // The header rows take plaza name, address and phone from GetPlazaDetailForReport, the
            // title from #heading, and the filter values and print time from the first row of
            // Table2.
            WriteLiteral(@"ompany/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td> </tr>`;
                            header += `<tr><td> From Date: ` + table3[0].FROMDATE + `</td><td >To Date: ` + table3[0].TODATE + `</td><td >Exemption Type: ` + table3[0].ExemptionTypeText + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='2'>   Printed Date & Time:` + table3[0].Generatedatetime + `</td ></tr>`;
                            header += `<tr></tr>`

                            for (var key in table1[0]) {

                                if (key == 'HTransactionNumber') {
                                    header += `<th>` + 'Transaction Number' + `</th>`;
                                }
                                else if (key == 'LaneTransactionNumber') {
                                    header += `<th>` + 'Lane Transaction No' + `</th>`;
                                }
        ");
            // Column headings come from the keys of the first data row, in that object's key
            // order. Known keys get readable labels, and any other key is shown as is, so a new
            // column from the server still appears.
            WriteLiteral(@"                        else if (key == 'TrnxDateTime') {
                                    header += `<th>` + 'Date Time' + `</th>`;
                                }
                                else if (key == 'VehicleNumber') {
                                    header += `<th>` + 'Vehicle No' + `</th>`;
                                }
                                else if (key == 'LaneNo') {
                                    header += `<th>` + 'Lane No' + `</th>`;
                                }
                                else if (key == 'Shift') {
                                    header += `<th>` + 'Shift' + `</th>`;
                                }
                                else if (key == 'Subclass') {
                                    header += `<th>` + 'Class' + `</th>`;
                                }
                                else if (key == 'Exemptioncategory') {
                                    header += `<th>` + 'Exemption category' + `<");
            WriteLiteral(@"/th>`;
                                }
                                else if (key == 'ExemptImagePath') {
                                    header += `<th>` + 'Vehicle Image' + `</th>`;
                                }
                                else {
                                    header += `<th>` + key + `</th>`;
                                }

                            }
                              
                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr style=""height:102px"">`;
                                for (var key in table1[i]) {

                                    if (key == 'ExemptImagePath') {
                                        if (table1[i][key] == '' || table1[i][key] === null || table1[i][key] == undefined) {
                                            header += `<td></td>`;
                                        }
                                        else if (table1[i][key].incl");
            // Every other column is centred text, with null shown as an empty cell.
            WriteLiteral(@"udes('http')) {
                                            header += `<td><img src='` + table1[i][key] + `' height='100' width='131'  /></td>`;
                                        }
                                        else if (table1[i][key].includes('.jpg') || table1[i][key].includes('.png')) {
                                            plateSrc = ""http://"" + window.location.host + '/Temp/' + table1[i][key];
                                            header += `<td><img src='` + plateSrc + `' alt='../Img/no-image.png'  height='100' width='131'  /></td>`;
                                        }
                                    }                                   
                                    else {
                                        header += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                    }                                        
                                }
                                header += `</tr>");
            // btoa accepts only Latin-1 characters, so the text is first turned into UTF-8 bytes
            // with encodeURIComponent and unescape. format swaps {word} placeholders for entries
            // in ctx; for example {table} would become the table markup.
            WriteLiteral(@"`;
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
                            link.download = $(""#heading"").text() + "".xls"";
                            link.h");
            // Clicking the temporary link starts the download, named from the heading plus .xls.
            // An empty reply string is reported as "No record found". Both complete and error
            // restore the body's opacity and pointer events.
            WriteLiteral(@"ref = uri + base64(format(data, ctx))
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
                        // alert(jqXHR + ""    error"" + data + status);
                    }
                });

        };




</script>
");
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// Set by the view activator before ExecuteAsync runs; the private setter keeps page code
        /// from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected URL helper, present for the page but not used by the markup above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected view component helper; no component is invoked on this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected JSON helper; the script builds its JSON client-side instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected HTML helper for a dynamic model, set before rendering like the other injected
        /// properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #nullable disable
    }
}
#pragma warning restore 1591
