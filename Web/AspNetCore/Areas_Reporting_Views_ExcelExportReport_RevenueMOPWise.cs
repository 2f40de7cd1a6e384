/*
 * Renders the monthly revenue-by-payment-mode report page as a Razor view inside the shared
 * layout, with year, month and operation-type filters, a Generate button and a Download choice of
 * Excel, PDF or View. Session values and ViewData are written straight into inline script. On
 * Generate, the script validates the filters and builds one parameter list in GetParam. It then
 * either posts that list to the report viewer's GeneratedExcel action and turns the returned rows
 * into a downloaded .xls file, or passes it to GenerateReport for the PDF and View choices. A
 * three-dimensional carousel holds the filter panel and the report container.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 1 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"

#line default
#line hidden
#line 2 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
using System.Security.Principal;

#line default
#line hidden
#line 3 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
using System.Data;

#line default
#line hidden
#line 4 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"

#line default
#line hidden
#line 5 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"

#line default
#line hidden
    /// <summary>
    /// Records a SHA1 checksum of the view source at the given path so the Razor runtime can tell
    /// whether that source has changed since this class was built.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ab0315a027f9d80390127c04128a3a4181717123", @"/Areas/Reporting/Views/ExcelExportReport/RevenueMOPWise.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_RevenueMOPWise : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one pass as literal chunks interleaved with session and
        /// ViewData values. Nothing is awaited, which is why warning 1998 is switched off around
        /// this method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Setting Layout below makes the shared layout wrap everything this method writes, so
            // the styles and scripts here end up inside that page.
            WriteLiteral("\r\n");
#line 6 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // On document ready, fills the year list with six options, from the current year minus
            // five up to the current year, and selects the current year. The month list keeps its
            // first option, All, because the line setting it to today's month is commented out.
            // BindDDL then loads the operation types.
            WriteLiteral(@"<style>
    .carousel__cell label {
        text-align: left
    }
</style>
<script type=""text/javascript"">
    var IsGerParam = """";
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
        // $(""#ddlMonth"").val(month);
        GetCurrentPageName(3);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);

        if (");
#line 33 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
       // A missing ProjectTypeID is written as the word null, so the script reads "null== 2",
       // which is false. Only a stored value of 2 reaches the branch that shows #DivPlaza.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Hides the data container at start, then opens the assignment of IsGerParam, whose
            // value is written next.
            WriteLiteral("== 2) {\r\n\r\n            $(\"#DivPlaza\").show();\r\n        }\r\n\r\n\r\n        $(\'#divDataContainter\').css(\"display\", \"none\");\r\n         IsGerParam= ");
#line 41 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
               // Writes the session flag as a bare script value, falling back to 0 when the key is
               // absent. Later checks use "IsGerParam == 1", so a stored "1" selects the NH2
               // report name and column labels.
               Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            // Generate runs only when IsValidControl passes. The csv radio goes to GeneratedExcel.
            // Both pdf and view go to RevenueMopExcelReport, which leaves the choice between them
            // to GenerateReport.
            WriteLiteral(@";
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() == ""csv"") {
                        GeneratedExcel('RevenueMOPWise');
                    }
                    else {
                        RevenueMopExcelReport();
                    }
                }
            }
        });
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
                <span><a href=""/Reporting/ExcelExportReport/RevenueMOPWise"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('RevenueMOPWise');"" title=""Export data""> ");
            // The header Export span calls the same GeneratedExcel('RevenueMOPWise') as the csv
            // path of the Generate button.
            WriteLiteral(@" Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!--------FILTER OPTIONS AREA-------------------------------------------------->
            <form method=""post""");
            // Writes asp-controller with an empty value. Because this is a plain attribute on the
            // form, it reaches the browser as written.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3565, "\"", 3582, 0);
            EndWriteAttribute();
            // The form is never submitted by the browser, because Generate is type="button" and
            // all requests are made from script.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Writes asp-action with an empty value in the same way as asp-controller above.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3613, "\"", 3626, 0);
            EndWriteAttribute();
            // The year select is empty in the markup; the ready handler fills it with the six-year
            // range.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Year<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlYear"" style=""width:174px;"">
              ");
            // In the month select, value 0 means All. GetParam treats it as January 1 of the
            // chosen year and also sends the 0 as MonthValue.
            WriteLiteral(@"                      </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Month<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlMonth"" style=""width:174px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">January</option>
                                        <option value=""2"">February</option>
                                        <option value=""3"">March</option>
                                        <option value=""4"">April</option>
                                        <option value=""5"">M");
            // Months 1 to 12 use unpadded values, so GetParam builds dates such as year-3-01 for
            // March.
            WriteLiteral(@"ay</option>
                                        <option value=""6"">June</option>
                                        <option value=""7"">July</option>
                                        <option value=""8"">August</option>
                                        <option value=""9"">September</option>
                                        <option value=""10"">October</option>
                                        <option value=""11"">November</option>
                                        <option value=""12"">December</option>

                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Operation Type<span style=""color:red;"">*</span></la");
            // Operation type options come from BindDDL. GetParam sends only the text before the
            // first hyphen of the selected value.
            WriteLiteral(@"bel>
                                </div>
                                <div class=""w3-col s4"">
                                    <select id=""ddlOperationType"" style=""width:174px;"">
                                    </select>
                                </div>
                            </div>
                        </div>


                    </div>


                    <br />
                    <div class=""w3-col s3 w3-right"">
                        <div class=""download_report"">
                            <div class=""download_report"" style=""margin: 0px -1px 0px -130px "">
                                Download
                                <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                <input type=""radio"" name=""report"" value=""pdf"" />PDF
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""res");
            // The reset button fires the form's reset event, whose handler reapplies the current
            // year and month after the browser clears the fields.
            WriteLiteral(@"et"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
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

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle =");
            // With cellCount 3, changeCarousel sets theta to 120 and radius to
            // round((width/2)/tan(pi/3)); a 1200px width gives round(600/1.732) = 346. Each cell
            // with an index below cellCount is rotated by theta*i, so both cells show at 0 and 120
            // degrees. rotateCarousel turns the whole ring by -theta*selectedIndex and shows
            // .tran-count-details only when the index is above 0. GetYear is queued with
            // setTimeout so it runs after the reset has cleared the fields. IsValidControl checks
            // year and operation type in order and stops at the first failure, because the month
            // check is commented out. GetParam empties the shared parameter array and rebuilds it
            // on every call.
            WriteLiteral(@" theta * selectedIndex * -1;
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




    function GetYear() {
        var curYear = (new Date()).getFullYear();
        $(""#ddlYear"").val(" +
                "curYear);\r\n        var today = new Date();\r\n        $(\"#ddlMonth\").val" +
                "(today.getMonth() + 1);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { set" +
                "Timeout(function () { GetYear(); }) });\r\n    var windHeight = $(window).height" +
                "();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transi" +
                "tion\": \"height 1s ease-in-out\" });\r\n\r\n    //Function for client side validation" +
                "\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (sta" +
                "tus == true) status = RequiredDropdown(\"ddlYear\", \"Year required\");\r\n        //i" +
                "f (status == true) status = RequiredDropdown(\"ddlMonth\", \"Month required\");\r\n   " +
                "     if (status == true) status = RequiredDropdown(\"ddlOperationType\", \"Operation " +
                "type required\");\r\n        return status;\r\n    }\r\n\r\n    var Year;\r\n    var Mont" +
                "h;\r\n    var parameter = [];\r\n    function GetParam() {\r\n        parameter = [];" +
                "\r\n         var filterMonth;\r\n        if ($(\"#ddlMonth\").val() == 0) {\r\n          " +
                "   filterMonth = $(\"#ddlYear\").val() + \'-\' + \'01\'+ \'-\' + \'01\';\r\n        }\r\n       " +
                " else {\r\n             filterMonth = $(\"#ddlYear\").val() + \'-\' + $(\"#ddlMonth\").val" +
                "() + \'-\' + \'01\';\r\n        }\r\n\r\n        Year = $(\"#ddlYear\").val();\r\n        Mon" +
                "th = $(\"#ddlMonth :selected\").text();\r\n\r\n        var selectMonth = $(\"#ddlMonth\")" +
                ".val();\r\n        var validate = $(\"#ddlOperationType\").val().split(\"-\");\r\n\t\tvar Pro" +
                "jectID = ");
#line 242 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
             // Puts the session ProjectID into the script as a bare number literal, which is then
             // sent as the int32 ProjectID parameter.
             Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // The parameter entries are pushed in a fixed order, each carrying Param, Value and
            // DbType keys that GeneratedExcel and GenerateReport pass along unchanged.
            WriteLiteral(";\r\n\r\n\r\n        parameter.push({ Param: \"PLAZAID\", Value: ");
#line 245 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
                                              // PlazaID comes from ViewData and is written
                                              // unquoted, so it must render as a plain number for
                                              // the object literal to be valid script.
                                              Write(ViewData["PlazaID"]);

#line default
#line hidden
            // FilerMonth is the first day of the chosen month, or of January when All is selected.
            // MonthValue is the raw month value, where 0 means All. VALIDATE is the first
            // hyphen-separated part of the operation type. NH2 is the session flag. The
            // module-level Year and Month hold the year and the month text for the Excel header.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FilerMonth"", Value: filterMonth, DbType: ""datetime"" });
        parameter.push({ Param: ""MonthValue"", Value: selectMonth, DbType: ""int32"" });
        parameter.push({ Param: ""VALIDATE"", Value: validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""NH2"", Value: IsGerParam, DbType: ""int32"" });
        return parameter;

    }
    function RevenueMopExcelReport() {
        parameter = GetParam();
        if (");
#line 256 "C:\source\repos\TMS Git Project\tms-webapp\Areas\Reporting\Views\ExcelExportReport\RevenueMOPWise.cshtml"
         // Like the earlier check, a missing ProjectTypeID becomes null, so only a value of 1 lets
         // the PDF or View path call GenerateReport at all.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // When the NH2 flag is 1, the report name RevenueMOPWise_NH2 is used; otherwise it is
            // RevenueMOPWise, with the page heading as the title in both cases. GeneratedExcel
            // posts the report name and the parameter array form-encoded and asynchronously by
            // default. Before sending, it dims the body and blocks pointer events on it and on the
            // Export button until success, complete or error restores them.
            WriteLiteral(@"== 1) {
             if (IsGerParam == 1) {
                 GenerateReport('RevenueMOPWise_NH2', parameter, $(""#heading"").text());
             }
             else {
                 GenerateReport('RevenueMOPWise', parameter, $(""#heading"").text());
            }
        }

    };


    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".loader"").css(""opacity"", ""1""); },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
         ");
            // The response text is parsed as JSON, and rows are read from its Table array. An
            // empty array takes the "No record found" branch instead of building a file.
            WriteLiteral(@"       //debugger;
              var data = JSON.parse(Result);
                    if (data.Table.length > 0) {
                        $("".loader"").hide();
                        $(""#btnExportData"").removeAttr(""style"");
                        var table1 = data.Table;
                        var CurrentDate = new Date();
                        var TableHeading = $(""#heading"").html();
                        var plazaDetail = GetPlazaDetailForReport();
                        var Fromdate = $(""#txtFromDate"").val();
                        var ToDate = $(""#txtToDate"").val();
                        var Validate = $(""#ddlOperationType option:selected"").text().split(""-"");
                        var path = window.location.origin;
                        var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
  ");
            // The header row uses the first entry from GetPlazaDetailForReport for the plaza name,
            // address and phone, and the printed-by name, beside logo images loaded from the site
            // origin.
            WriteLiteral(@"                          </style>`;
                //header
                        result += `<table><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                        result += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                        result += `<tr><td style='text-align:left;' colspan='1'><b> Year: ` + Year + `</b></td> <td style='text-align:left;' colspan='3'><b>Month: ` + Month + `</b></td> <td style='text-align:left;");
            // Validate is the selected operation type text split on hyphens. Concatenating the
            // array joins its parts with commas, so a text "A-B" prints as "A,B".
            WriteLiteral(@"' colspan='4'><b>Operation Type : ` + Validate + `</b></td></tr>`;
                        result += `<tr>`;
                        result += `</tr>`;

                        //Table heading
                        //for (var key in table1[0]) {
                        //    result += `<th style='text-align:left;' colspan='1'>` + key + `</th>`;
                        //}

                        var SingleJourney;
                        var DailyPass;

                        if (IsGerParam == 1) {

                            SingleJourney = ""Single Journey Double""
                            DailyPass = ""Return Passage"";
                        }
                        else {
                            SingleJourney = ""Single Journey""
                            DailyPass = ""Daily Pass"";
                        }



                        for (var key in table1[0]) {
                            if (key == ""MonthName"") {
                                result += `<th>Month Name</th>`;
                            }
                            else if (key == ");
            // Headers come from the keys of the first row, in that row's key order. Only the eight
            // known keys get a header cell, and with the NH2 flag the SingleJourney and DailyPass
            // columns are relabelled.
            WriteLiteral(@"""SingleJourney"") {
                                result += `<th>`+ SingleJourney +`</th>`;
                            }
                            else if (key == ""FasTag"") {
                                result += `<th>FasTag</th>`;
                            }
                            else if (key == ""DailyPass"") {
                                result += `<th>`+ DailyPass+`</th>`;
                            }
                            else if (key == ""MonthlyPass"") {
                                result += `<th>Monthly Pass</th>`;
                            }
                            else if (key == ""Exemption"") {
                                result += `<th>Exemption</th>`;
                            }
                            else if (key == ""Violation"") {
                                result += `<th>Violation</th>`;
                            }
                            else if (key == ""Total"") {
                                result += `<th>Total</th>`;
                          ");
            // Every key of every row gets a data cell, with an empty cell for null. Each known
            // numeric column is summed into its own running total, and a null value adds 0 under
            // JavaScript addition.
            WriteLiteral(@"  }
                        }


                        //Data
                        var SingleTotal = 0;
                        var FasTagTotal = 0;
                        var DailyPassTotal = 0;
                        var MonthlyPassTotal = 0;
                        var ExemptionTotal = 0;
                        var ViolationTotal = 0;
                        var Total = 0;

                        for (var i = 0; i < table1.length; i++) {

                            result += `<tr>`;
                            for (var key in table1[i]) {
                                result += `<td style='text-align: center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                if (key == ""SingleJourney"") {
                                    SingleTotal += table1[i][key];
                                } else if (key == ""FasTag"") {
                                    FasTagTotal += table1[i][key];
                                } else if (key == ""DailyPass"") {
                                    DailyPassTotal += table1[i][ke");
            // The totals row writes a Total label and then the seven sums in a fixed order
            // (SingleJourney, FasTag, DailyPass, MonthlyPass, Exemption, Violation, Total),
            // regardless of the key order used for the headers.
            WriteLiteral(@"y];
                                } else if (key == ""MonthlyPass"") {
                                    MonthlyPassTotal += table1[i][key];
                                } else if (key == ""Exemption"") {
                                    ExemptionTotal += table1[i][key];
                                } else if (key == ""Violation"") {
                                    ViolationTotal += table1[i][key];
                                } else if (key == ""Total"") {
                                    Total += table1[i][key];
                                }
                            }
                            result += `</tr>`;
                        }
                        result += `<tr> <td style='text-align: center;'> Total </td><td style='text-align: center;'>` + SingleTotal + `</td><td style='text-align: center;'>` + FasTagTotal + `</td><td style='text-align: center;'>` + DailyPassTotal + `</td><td style='text-align: center;'>` + MonthlyPassTotal + `</td><td style='text-align: center;'>`
                            + ExemptionTotal + `</td><td style='text-align: center;'>` + ViolationTotal + `</td><td style='text-align: center;'>` + Total + `</td></tr>`;

                        //foote");
            // The HTML is URI-encoded into an octet-stream data link and clicked to download. The
            // file name is the heading, the date as dd-mm-yyyy, and the local time with colons
            // replaced by dots, ending in .xls.
            WriteLiteral(@"r
                        //result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='8'>Total Records:` + table1.length + `</td></tr>`;
                        result += `</table> </div>`;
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
                        Message(""No record found"", ""Alert"");
                        $(""#btnExportData"").removeAttr(""style"");
                        changeCarousel();
                        selectedIndex ");
            // With no rows, the carousel is redrawn before selectedIndex is reset to 0. The
            // complete handler then restores the Export button, the loader and the body. The error
            // handler only restores the body and shows no message.
            WriteLiteral(@"= 0;
                    }
            },
            complete: function () {
                $(""#btnExportData"").removeAttr(""style"");
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor view activator fills this and the following RazorInject properties with
        /// services when the page is created; the script-heavy output above uses none of them
        /// directly.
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
        /// Html is typed to dynamic to match the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
