/*
 * Renders a report filter page for cash versus exemption counts inside the shared layout, writing
 * inline CSS, markup and JavaScript as literal text. Server values are spliced into the script as
 * JavaScript literals: the session ProjectTypeID and ProjectID, and the ViewData PlazaiD. In the
 * browser, Generate validates the form and then takes one of two paths. For CSV it posts the
 * filters to the export endpoint and builds an .xls download from the returned rows; for PDF or
 * View it passes them to GenerateReport. GetParam builds the filter list and fills the globals
 * fromDate, toDate, VehicleNo and PlazaList, which later steps read, so it must run first on both
 * paths.
 */
#pragma checksum "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9200d034f5eba03edaa83cde4886f717c40672a2"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Areas/Reporting/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "/Areas/Reporting/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Identity;

    #line default
    #line hidden
    #line 4 "/Areas/Reporting/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.RazorPages;

    #line default
    #line hidden
    #line 5 "/Areas/Reporting/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 7 "/Areas/Reporting/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9200d034f5eba03edaa83cde4886f717c40672a2", @"/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_CashvsExemptionReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Nothing in this method awaits, so it writes the whole page synchronously and returns an
        /// already completed task. The output is a mix of fixed literal chunks and a few server
        /// values written between them.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
#nullable restore
#line 7 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
  
    // The page body is placed inside this shared layout, so the script below runs in whatever page
    // the layout builds around it.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
            // On Generate, the checked radio is looked up inside the .download_report containers.
            // The View radio sits in the outer container and CSV and PDF in the inner one, so all
            // three are found. Only "csv" goes to GeneratedExcel; "pdf" and "view" both go to
            // wimoverloaddetail. Reset puts the three multi-select captions back to "All", and the
            // operation type list is bound from a filtered type table.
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
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() == ""csv"") {
                        GeneratedExcel('CashvsExemptionReport')
                    }
                    else {
                        wimoverloaddetail();
                    }
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        BindTwoColumn(""ddlOperationType"", ""MTTTID,TypeID,Description"", ""mtollxperttabletype"", ""TypeID=29 and Active=1 and isApproved=1"");
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

     if (");
#nullable restore
#line 37 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
      // When the session holds no ProjectTypeID, the text null is written, so the script reads "if
      // (null== 2)". That stays valid JavaScript and is false. A stored value of 2 gives "if (2==
      // 2)" and shows the plaza picker.
      Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // The plaza list is bound for every project type, but its block is only shown for type
            // 2. The vehicle and tag boxes check each keypress through ValidateSplChar.
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
        }
        BindPlazaClosedtolling(""ddlClosetollPlazaList"", ""select"", 0);

        $(""#txtVehicleNo"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTagNo"").keypress(function (event) {
            ValidateSplChar(""txtTagNo"", ""Special characters not allowed"", event);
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
                <span><a href=""/Reporting/ExcelExportReport/CashvsExemptionReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('CashvsExemptionReport')"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA---------------------------------->
                    <form method=""post""");
            // The controller and action attributes have no value parts, so each renders as an
            // empty attribute on the form. Submission happens through the script, not by posting
            // this form.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3048, "\"", 3065, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 3096, "\"", 3109, 0);
            EndWriteAttribute();
            // Both date inputs are required and get today's date on load and on reset. The vehicle
            // box is capped at 14 characters and the tag box at 24. The uppercase style only
            // changes how the text looks; the value still keeps the case the user typed.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
           ");
            WriteLiteral(@"                             <div class=""w3-col s4"">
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
                                            <label>Vehicle Number</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type");
            WriteLiteral(@"=""text"" id=""txtVehicleNo"" maxlength=""14"" style=""width:172px;text-transform:uppercase"" />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Tag Id</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtTagNo"" style=""width:180px;text-transform:uppercase"" maxlength=""24"" />
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                  ");
            // The operation type value is later split on "-" and only the part before the first
            // hyphen is sent as Validate. The plaza block stays hidden until the project-type
            // check above calls show().
            WriteLiteral(@"                  <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s4"">
                                            <select id=""ddlOperationType"" style=""width:174px;"">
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
                           ");
            // The plaza list is a hidden multiple select; its chosen values are read through
            // GetComboItems. CSV is the default radio, so Generate exports unless PDF or View is
            // picked.
            WriteLiteral(@"                 <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>


                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />CSV
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button ty");
            // The Reset button is a real form reset. It fires the form's reset handler, which then
            // restores the dates.
            WriteLiteral(@"pe=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>


                        </div>
                    </form>
                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y:auto!important; overflow-x:hidden!important;margin-top:20px; height:470px""></div>
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0");
            // Each month and day is padded by prefixing "0" and keeping the last two characters:
            // month index 2 gives "03", day 15 gives "015", which becomes "15". The reset handler
            // defers the refill with setTimeout because the reset event fires before the browser
            // clears the fields; without the delay the dates would be wiped again. cellCount is
            // fixed at 3, so theta is 120 degrees even though the markup holds two cells.
            WriteLiteral(@"' + today.getDate()).slice(-2);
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
    var transactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
   ");
            // The three click handlers pick carousel face 0, 1 or 2 and rotate to it.
            // rotateCarousel turns the whole carousel by minus theta times the index, so index 1
            // gives -120 degrees. It shows the count details only away from face 0. The next
            // button always jumps to face 2, while previous steps back one with no lower bound.
            WriteLiteral(@"     selectedIndex = 0;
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

    function ");
            // changeCarousel runs before its declaration in the script; this works because
            // function declarations are hoisted. The radius is half the cell width divided by
            // tan(pi / cellCount). For a 1200 px wide carousel that is 600 / 1.732, about 346 px.
            // Cells below cellCount are spaced theta apart, and any further cells are hidden.
            WriteLiteral(@"changeCarousel() {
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = ");
            // Each check runs only while every earlier one has passed, so only the first failure's
            // message appears. The required checks come before the date checks, so those always
            // see filled dates. The operation type is checked last.
            WriteLiteral(@"RequiredValue(""txtToDate"", ""End date time required"");
       // if (status == true) status = RequiredValue(""txtVehicleNo"", ""Vehicle Number required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");

        return status;
    }

    var fromDate;
    var toDate;
    var VehicleNo;
    var PlazaList;
    var parameter = [];
    function wimoverloaddetail() {

        parameter = GetParam();

         if (");
#nullable restore
#line 229 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
          // wimoverloaddetail serves the PDF and View choices. It first rebuilds the filter list,
          // then adds PlazaID according to the project type. For type 1 the plaza comes from the
          // server; for type 2 it comes from the picker. For any other type, or when the session
          // has none, no branch matches and no report is requested.
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
             {
              parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 231 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
                                             // ViewData["PlazaiD"] is written as a bare JavaScript
                                             // expression, so a numeric plaza id becomes a number
                                             // literal in the pushed object.
                                             Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""string"" });
             //CashvsExemption('CashvsExemptionReport', parameter)
             GenerateReport('CashvsExemptionReport', parameter, $(""#heading"").text());
             }

            if (");
#nullable restore
#line 235 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // PlazaList here is the global that GetParam just set: the chosen plaza values, or "0"
            // when none is selected.
            WriteLiteral(@"== 2)
              {
                parameter.push({ Param: ""PlazaID"", Value: PlazaList, DbType: ""string"" });
                GenerateReport('CashvsExemptionReport', parameter, $(""#heading"").text());
             }
         }





     function GetParam() {
        parameter = [];
        var ProjectID = ");
#nullable restore
#line 248 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
                  // GetParam empties the shared parameter array before rebuilding it, so repeated
                  // clicks never pile up filters. ProjectID comes from the session and is written
                  // straight into the script as a literal.
                  Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // Trailing commas are stripped from the plaza list: "12,15," becomes "12,15", and an
            // empty result is sent as "0". An empty vehicle or tag box is sent as "0"; otherwise
            // the trimmed text is sent. The operation type value is split on "-", so "5-A" sends
            // "5", and a value with no hyphen is sent whole. Each entry carries its parameter
            // name, value and a DbType label.
            WriteLiteral(@";
        fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();

        var p = """";
        if (p == ""Unselect All"") {
            PlazaList = 0;
        }
        else {
            PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val());
        var TagNo = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
        var validate = $(""#ddlOperationType"").val().split(""-"");

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""PlateNo"", Value: VehicleNo, DbType: ""string"" });
        parameter.push({ Param: ""TagID"", Value: TagNo, DbType: ""stri");
            // ReportType, PaidStatus, ExemptionType and ExemptionTypeText are fixed values, the
            // same on every request. ProjectTypeID is appended last and falls back to the literal
            // null when the session has no value.
            WriteLiteral(@"ng"" });
        parameter.push({ Param: ""ReportType"", Value: 2, DbType: ""string"" });
        parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""PaidStatus"", Value: 0, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionType"", Value: 0, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionTypeText"", Value: ""AA"", DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 280 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // GeneratedExcel reuses GetParam, so the header rows below can read the globals
            // fromDate, toDate and VehicleNo that it fills. Callers can pass false as the second
            // argument to make the request synchronous.
            WriteLiteral(", DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 300 "/Areas/Reporting/Views/ExcelExportReport/CashvsExemptionReport.cshtml"
                                     // For project type 2 the text PlazaList is emitted unquoted,
                                     // so the script reads the PlazaList global. For any other
                                     // type, including a missing one, the server's
                                     // ViewData["PlazaiD"] is written instead.
                                     Write(Context.Session.GetInt32("ProjectTypeID") == 2 ? (object)"PlazaList" : ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // The filters go to the export endpoint as form data, with the global
            // useTransactionReportSp_custom. While the request runs, the loader shows and the
            // export button ignores clicks. When that global is true, the raw result goes to
            // GetTransactionDetailFromExportedPath and no table is built here. Otherwise the
            // result is parsed as JSON and its Table rows drive the spreadsheet.
            WriteLiteral(@", DbType: ""string"" });
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter, 'useCustomSp': useTransactionReportSp_custom }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); },
            success: function (Result) {
                if (useTransactionReportSp_custom == true) {
                    docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    GetTransactionDetailFromExportedPath(Result, ""cash-vs-exemption"", true);
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                }

                else {
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                    $");
            // Only the first plaza detail entry is used for the title block. The selected
            // operation type text is split on "-" and then joined into the string as an array, so
            // "A-B" appears as "A,B". Each date is reversed and its hyphens replaced, so
            // yyyy-mm-dd is shown as dd/mm/yyyy.
            WriteLiteral(@"("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = window.location.origin;
                    var Validate = $(""#ddlOperationType option:selected"").text().split(""-"");
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path ");
            WriteLiteral(@"+ `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='10'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + fromDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + toDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >Vehicle Number: ` + VehicleNo + `</td><td>Operation Type : ` + Validate + `</td></tr>`;
                    result += `<tr>`;
                    result += `</tr>`;
                    result += `<tr><td colspan='4'></td><td colspan='10'>Exempted Category</td></tr>`;

                    for (var key in table1[0]) {
                        if (key == ""Date");
            // Header cells come from the keys of the first row, in that row's key order. Only the
            // listed keys get a header, each mapped to its display label, and any other key is
            // passed over.
            WriteLiteral(@""") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""VehicleNumbers"") {
                            result += `<th>Vehicle Number</th>`;
                        }
                        else if (key == ""VehicleClass"") {
                            result += `<th>Vehicle Class</th>`;
                        }
                        else if (key == ""MOP"") {
                            result += `<th>MOP</th>`;
                        }
                        else if (key == ""Ambulance"") {
                            result += `<th>Ambulance</th>`;
                        }
                        else if (key == ""ConcessionaireGardelor"") {
                            result += `<th>Concessionaire</th>`;
                        }
                        else if (key == ""Defence"") {
                            result += `<th>Defence</th>`;
                        }
                        else if (key == ""Government"") {
                            result += `");
            WriteLiteral(@"<th>Government</th>`;
                        }
                        else if (key == ""Locals"") {
                            result += `<th>Locals</th>`;
                        }
                        else if (key == ""NHAIIE"") {
                            result += `<th>NHAI/IE</th>`;
                        }
                        else if (key == ""Police"") {
                            result += `<th>Police</th>`;
                        }
                        else if (key == ""VIP"") {
                            result += `<th>VIP</th>`;
                        }
                        else if (key == ""Others"") {
                            result += `<th>Others</th>`;
                        }
                        else if (key == ""Total"") {
                            result += `<th>Total</th>`;
                        }
                    }


                    //Data
                    for (var i = 0; i < table1.length; i++");
            // Every key of every row becomes a cell, and a null value becomes an empty cell. The
            // sums then run over the ten exemption columns and Total, adding each row's values
            // into one running total per column.
            WriteLiteral(@") {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            result += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                    }




                    var TotalAmbulance = 0; var TotalConcessionaireGardelor = 0; var TotalDefence = 0; var TotalGovernment = 0; var TotalLocals = 0; var TotalPolice = 0;
                    var TotalVIP = 0; var TotalOthers = 0; var GrandTotal = 0; var TotalNHAIIE = 0;

                    for (i = 0; i < table1.length; i++) {
                        TotalAmbulance += table1[i].Ambulance;
                        TotalConcessionaireGardelor += table1[i].ConcessionaireGardelor;
                        TotalDefence += table1[i].Defence;
                        TotalGovernment += table1[i].Government;
                        TotalLocals += table1[i].Locals;
                        TotalNHAIIE += table1");
            // The totals row spans the first four columns with a label and then writes the ten
            // sums in a fixed order. That order must match the column order the data rows produce,
            // or totals will sit under the wrong headers.
            WriteLiteral(@"[i].NHAIIE;
                        TotalPolice += table1[i].Police;
                        TotalVIP += table1[i].VIP;
                        TotalOthers += table1[i].Others;
                        GrandTotal += table1[i].Total;


                    }

                    result += `<tr><td colspan='4'><b>Total:</b></td>
                          <td><b>`+ TotalAmbulance + `</b></td><td><b>` + TotalConcessionaireGardelor + `</b></td> <td><b>` + TotalDefence + `</b></td>
                          <td><b>`+ TotalGovernment + `</b></td><td><b>` + TotalLocals + `</b></td> <td><b>` + TotalNHAIIE + `</b></td><td><b>` + TotalPolice + `</b></td>
                          <td><b>`+ TotalVIP + `</b></td><td><b>` + TotalOthers + `</b></td><td><b>` + GrandTotal + `</b></td>
                         </tr>`


                    //footer
                    // result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:20px; text-align");
            // The HTML table is URI-encoded into an octet-stream data link and clicked, so the
            // browser downloads it as an .xls file. The name joins the heading, dd-mm-yyyy and the
            // local time, with colons swapped for dots so the time fits in a file name. An empty
            // Table only shows "No record found".
            WriteLiteral(@":left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;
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
                }
            }
            },
            complete: function () {
          ");
            // complete runs after both success and failure, so the loader always hides and the
            // export button is always re-enabled. The error handler does nothing, so a failed
            // request shows the user no message.
            WriteLiteral(@"      $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");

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
        /// These helper properties carry the inject attribute, so the view runtime sets them before
        /// ExecuteAsync runs; their private setters keep other code from replacing them.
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
