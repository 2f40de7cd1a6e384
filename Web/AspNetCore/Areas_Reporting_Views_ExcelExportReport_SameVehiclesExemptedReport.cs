/*
 * Renders the page that filters, views and exports the report of vehicles exempted on the same
 * toll transactions, as HTML plus inline script built around a few values taken from the session
 * and ViewData. The page body is written as literal text, with server values spliced in at fixed
 * points: ProjectTypeID, ProjectID and the ViewData plaza id. In the browser, the Generate button
 * first runs IsValidControl, and GetParam then collects the filter fields into a parameter array
 * of Param/Value/DbType objects. The Excel choice posts that array to the GeneratedExcel endpoint
 * and builds an .xls download from the returned tables. The PDF and View choices go through
 * GenerateReport instead. The parameter array and several filter values are page-level script
 * variables shared between these functions, so GetParam must run before any export reads them.
 */
#pragma checksum "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "c34ff670d20e05a473b9c57468f2a596217fab83"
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
    using Microsoft.AspNetCore.Razor.TagHelpers;
#nullable restore
#line 1 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    /// <summary>
    /// Records the SHA1 checksum and the relative view path for the .cshtml this page class
    /// renders, so the runtime can match the class to its source view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c34ff670d20e05a473b9c57468f2a596217fab83", @"/Areas/Reporting/Views/ExcelExportReport/SameVehiclesExemptedReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_SameVehiclesExemptedReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in a single pass: literal markup and script, interleaved with
        /// Write calls that insert session and ViewData values as raw script tokens. The output
        /// order must follow the markup order, because each literal chunk may end mid-statement and
        /// the next Write or WriteLiteral completes it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 1 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
  
    // The page body is rendered inside the shared layout rather than as a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Emits a leading line break before the page's style and script block.
            WriteLiteral("\r\n");
            // On document ready, the Generate handler acts only when validation passes. It then
            // reads the checked "report" radio inside .download_report. The value "csv" (labelled
            // Excel) goes to ExportVehiclesExempted, and every other value ("pdf" or "view") goes
            // to VehiclesExempted. The dates are preset to today and both dropdowns are filled
            // before the user interacts.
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
                        ExportVehiclesExempted();
                    }
                    else {
                        VehiclesExempted();
                    }
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlExemption"", ""exemption"", 0, false, false, false, true);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""");
            // The Reset handler puts the caption of each of the three multi-select buttons back to
            // "All", since a form reset alone does not change those captions. The chunk ends with
            // an open "if (" whose condition the next Write completes.
            WriteLiteral(@"#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

     if (");
#nullable restore
#line 110 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
// Writes the session ProjectTypeID as a bare number, or the word null when the session has no
// value. The script then reads, for example, "if (2== 2)", which shows the plaza filter, or "if
// (null== 2)", which leaves it hidden.
Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                // After the project-type check, shows the plaza block only for type 2, although
                // the closed-tolling plaza list is bound in every case. The keypress handlers on
                // the vehicle and tag inputs reject special characters while the user types.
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
                <span><a href=""/Reportin");
                // The Back link reloads this same report page. The hidden Export span calls
                // GeneratedExcel with whatever parameter array the most recent Generate built,
                // because it does not call GetParam itself.
                WriteLiteral(@"g/ExcelExportReport/SameVehiclesExemptedReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('SameVehiclesExemptedReport')"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA---------------------------------->
                    <form method=""post""");
                // With zero value parts, this writes asp-controller="" as a literal attribute, so
                // the form carries no controller target.
                BeginWriteAttribute("asp-controller", " asp-controller=\"", 3524, "\"", 3541, 0);
                // Closes the empty asp-controller attribute by writing its closing quote.
                EndWriteAttribute();
                // The multipart encoding only matters for a real form submit, and no button on
                // this page submits the form.
                WriteLiteral(" enctype=\"multipart/form-data\"");
                // Writes asp-action="" as an empty literal attribute in the same way as
                // asp-controller.
                BeginWriteAttribute("asp-action", " asp-action=\"", 3572, "\"", 3585, 0);
                EndWriteAttribute();
                // The "required" flags on the date inputs never block anything, because the
                // Generate button is type="button" and the form is never submitted. The real
                // checks live in IsValidControl.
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
                // The uppercase style on the vehicle number only changes how it is displayed.
                // GetParam sends the value as typed, only trimmed, and maxlength caps it at 15
                // characters.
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
                // The tag id input is capped at 24 characters and, like the vehicle number, is
                // uppercased only on screen.
                WriteLiteral(@"=""text"" id=""txtVehicleNo"" maxlength=""15"" style=""width:172px;text-transform:uppercase"" />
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
                // The operation type select starts empty and is filled by BindDDL on ready.
                // GetParam sends only the part of its value before the first "-" as the Validate
                // parameter.
                WriteLiteral(@"                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s4"">
                                            <select id=""ddlOperationType"" style=""width:174px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Status<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s4"">
                   ");
                // The status option values 0, 1 and 2 are sent unchanged as the int32 PaidStatus
                // parameter, where 0 means All.
                WriteLiteral(@"                         <select id=""ddlStatus"" style=""width:172px;"">
                                                <option value=""0"">All</option>
                                                <option value=""1"">Paid</option>
                                                <option value=""2"">UnPaid</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Exemption Type</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlExemption"" style=""width:172px;"">
                                                <option>All");
                // The lone "All" option is what the exemption list shows until BindDDL fills it.
                // The plaza block stays hidden unless the project-type check shows it, and its
                // multi-select is itself hidden and rendered through the multi-select widget.
                WriteLiteral(@"</option>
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
                                            <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>


                            <div class=""w3-col s5 w3-right"">
                 ");
                // The two .download_report divs are nested, so the Generate handler's selector
                // finds the Excel and PDF radios in the inner div and the View radio in the outer
                // one. Excel is checked by default.
                WriteLiteral(@"               <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>


                        </div>
                    </form>
                </div>
            </div>
        ");
                // GetCurrentSystemDate builds yyyy-mm-dd by padding and keeping the last two
                // characters. getMonth() 2 gives "0"+3, which is "03", and day 14 gives
                // "014".slice(-2), which is "14". The reset listener defers the refill with
                // setTimeout so it runs after the browser has cleared the inputs, otherwise the
                // reset would blank them again. Each carousel cell is sized to the window height
                // minus 150px.
                WriteLiteral(@"</div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y:auto!important; overflow-x:hidden!important;margin-top:20px; height:470px""></div>
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /");
                // The carousel state is shared by rotateCarousel and changeCarousel. cellCount is
                // fixed at 3, which gives theta = 360 / 3 = 120 degrees between cells.
                // selectedIndex chooses which face is turned to the front.
                WriteLiteral(@"*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3;
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var transactionList = [];

    $('.tran-filter').click(function () {
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
    ");
                // rotateCarousel turns the whole carousel by -theta times the index, so index 1
                // gives -120deg and brings the second cell to the front. The count details are
                // visible only away from the first cell. changeCarousel must run once before any
                // rotation, because it sets theta and radius.
                WriteLiteral(@"    rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.");
                // Radius is half the cell size divided by tan(pi/3). A 1200px wide carousel gives
                // 600 / 1.732, which is about 346.4 and rounds to 346. Each cell with index below
                // cellCount is placed at theta times its index. IsValidControl chains its checks
                // so that each one runs only while every earlier one passed, which means only the
                // first failing message is shown.
                WriteLiteral(@"opacity = 1;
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
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from ");
                // The operation type is the last required check. After validation come the
                // page-level variables that GetParam fills. GeneratedExcel's success handler later
                // reads fromDate, toDate, VehicleNo and TagNo from them to print the report
                // header.
                WriteLiteral(@"date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        return status;
    }

    var fromDate;
    var toDate;
    var VehicleNo;
    var TagNo;
    var Status;
    var PlazaList;
    var parameter = [];
    function VehiclesExempted() {
        parameter = GetParam();

         if (");
#nullable restore
#line 533 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
          // Writes the session project type again, so only one of the two branches below can
          // match. A missing value writes null, which matches neither branch.
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                // For project type 1, the plaza comes from the server instead of the on-screen
                // plaza list.
                WriteLiteral(@"== 1)
             {
              parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 535 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
                                                      // The ViewData plaza id is written unquoted into the
                                                      // script, so a value of 5 makes the pushed entry
                                                      // read Value: 5.
                                                      Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
                // This branch passes the report name, the filled parameters and the visible
                // heading text to GenerateReport.
                WriteLiteral(@", DbType: ""string"" });
             GenerateReport('SameVehiclesExemptedReport', parameter, $(""#heading"").text());
             }
            if (");
#nullable restore
#line 538 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
          // The same session value decides the second branch, which handles project type 2.
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                // For type 2, the plaza value is the PlazaList string GetParam just built from the
                // multi-select. A project type other than 1 or 2 runs neither branch, so nothing
                // is generated.
                WriteLiteral(@"== 2)
            {
                parameter.push({ Param: ""PlazaID"", Value: PlazaList, DbType: ""string"" });
                GenerateReport('SameVehiclesExemptedReport', parameter, $(""#heading"").text());
            }
    }



     function GetParam() {
        parameter = [];
        var ProjectID = ");
#nullable restore
#line 548 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
         // Writes the session ProjectID straight into the script as the value assigned to
         // ProjectID.
         Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
                // GetParam resets the parameter array and rebuilds it from the form on every call.
                // The regex removes one trailing comma and any whitespace after it, so "3,7,"
                // becomes "3,7", and an empty selection becomes "0". The vehicle and tag fields
                // become "0" only when exactly empty. A value of only spaces is not "", so after
                // trimming it is sent as an empty string.
                WriteLiteral(@";
         fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();

        PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");

        VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val());
         TagNo = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
        var validate = $(""#ddlOperationType"").val().split(""-"");
        Status = $(""#ddlStatus"").val();

        var ExemptionType = $(""#ddlExemption"").val();
        var ExemptionTypeText = $(""#ddlExemption option:selected"").text();

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate,");
                // The parameters are pushed in a fixed order with their DbType labels. ReportType
                // is always 1 here. Both the exemption id and its visible text are sent, so the
                // response can echo the text back.
                WriteLiteral(@" DbType: ""date"" });
        parameter.push({ Param: ""PlateNo"", Value: VehicleNo, DbType: ""string"" });
        parameter.push({ Param: ""TagID"", Value: TagNo, DbType: ""string"" });
        parameter.push({ Param: ""ReportType"", Value: 1, DbType: ""string"" });
        parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""PaidStatus"", Value: Status, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionType"", Value: ExemptionType, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionTypeText"", Value: ExemptionTypeText, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 572 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
                                              // ProjectTypeID is appended as the last GetParam
                                              // entry, or as null when the session has no value.
                                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                // The Excel path reuses GetParam and then appends PlazaID itself, so the PlazaID
                // entry ends up after ProjectTypeID in the array.
                WriteLiteral(@", DbType: ""int32"" });
        return parameter;
     }




    function ExportVehiclesExempted() {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 580 "C:\Users\devuser\Desktop\toll\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehiclesExemptedReport.cshtml"
                                              // A project type of 2 sends the plaza list picked
                                              // on screen. Any other project type sends the
                                              // ViewData plaza id.
                                              Write(Context.Session.GetInt32("ProjectTypeID") == 2 ? (object)"PlazaList" : ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
                // GeneratedExcel posts the report name and the parameter array form-encoded, using
                // jQuery's nested serialisation of spParam. beforeSend dims the page and blocks
                // pointer events until the complete handler restores them. The response text is
                // parsed as JSON and must carry Table, the rows, and Table2, the echoed filter
                // labels. An empty Table falls through to the "No record found" branch.
                WriteLiteral(", DbType: \"string\" });\r\n        GeneratedExcel(\'SameVehiclesExemptedReport\');\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\"); },\r\n            success: function (Result) {\r\n                var data = JSON.parse(Result);\r\n                if (data.Table.length > 0) {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    var table1 = data.Table;\r\n                    var table2 = data.Table2;\r\n                   ");
                // The header takes plaza name, address, phone number and printer from the first
                // entry that GetPlazaDetailForReport returns. Validate is an array from splitting
                // the operation type text, so inserting it into the string joins the parts with
                // commas, for example "A-B" becomes "A,B". The logo images are loaded from the
                // site's own origin.
                WriteLiteral(@" var Tagid = TagNo == 0 || '' || null ? '' : TagNo;
                    var Vehicle = VehicleNo == 0 || '' || null ? '' : VehicleNo;
                    var plazaDetail = GetPlazaDetailForReport();
                    var Validate = $(""#ddlOperationType option:selected"").text().split(""-"");
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:420px;'><img src='` +");
                // Each date input's yyyy-mm-dd value is split and reversed into dd-mm-yyyy. Each
                // replace changes only the first remaining "-", so the two calls give dd/mm/yyyy.
                // The Status and Exemption labels come from the first row of Table2, not from the
                // form.
                WriteLiteral(@" path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='10'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + fromDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + toDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >Vehicle Number: ` + Vehicle + `</td><td>Operation Type : ` + Validate + `</td><td>Tag Id : ` + Tagid + `</td><td colspan='1'>Status: ` + table2[0].PaidStatus + `</td><td colspan='1'>Exemption Type: ` + table2[0].ExemptionTypeText + `</td></tr>`;

                    result += `<tr>`;
                    result += `</tr>`;
                    result += `<");
                // Header cells are written from the property order of the first row. A th is added
                // only for the listed keys, so headers line up with the data cells only while
                // every column in the rows is one of those keys.
                WriteLiteral(@"tr><td colspan='4'></td><td colspan='10'>Exempted Category</td></tr>`;
                    for (var key in table1[0]) {
                        if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""VehicleNumbers"") {
                            result += `<th>Vehicle Number</th>`;
                        }
                        else if (key == ""TcClass"") {
                            result += `<th>TcClass</th>`;
                        }
                        else if (key == ""AVCClass"") {
                            result += `<th>AVCClass</th>`;
                        }
                        else if (key == ""Ambulance"") {
                            result += `<th>Ambulance</th>`;
                        }
                        else if (key == ""ConcessionaireGardelor"") {
                            result += `<th>Concessionaire</th>`;
                        }
                        else if (ke");
                // Several keys keep their own names as headers. ConcessionaireGardelor is shown as
                // Concessionaire and NHAIIE as NHAI/IE.
                WriteLiteral(@"y == ""Defence"") {
                            result += `<th>Defence</th>`;
                        }
                        else if (key == ""Government"") {
                            result += `<th>Government</th>`;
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
                            result +");
                // Each data row writes every property in that row's own order, turning null into
                // an empty cell.
                WriteLiteral(@"= `<th>Total</th>`;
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



                    var TotalAmbulance = 0; var TotalConcessionaireGardelor = 0; var TotalDefence = 0; var TotalGovernment = 0; var TotalLocals = 0; var TotalPolice = 0;
                    var TotalVIP = 0; var TotalOthers = 0; var GrandTotal = 0; var TotalNHAIIE = 0;

                    for (i = 0; i < table1.length; i++) {
                        TotalAmbulance += table1[i].Ambulance;
                        TotalConcessionaireGardelor += table1[i].ConcessionaireGardelor;
                        TotalDefence += table1[i].Defence;
          ");
                // Only the ten exemption columns and Total are summed. The totals row spans its
                // first four cells, so it lines up only while Date, VehicleNumbers, TcClass and
                // AVCClass are the first four columns.
                WriteLiteral(@"              TotalGovernment += table1[i].Government;
                        TotalLocals += table1[i].Locals;
                        TotalNHAIIE += table1[i].NHAIIE;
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



");
                // The finished markup is HTML saved under an .xls name. It is downloaded through a
                // temporary anchor with an octet-stream data URI. The file name is the heading,
                // then today as dd-mm-yyyy, then the locale time with colons turned into dots, so
                // "10:05:30 AM" becomes "10.05.30 AM".
                WriteLiteral(@"                    result += `</table>`;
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
                    $(""#btnExportData"").removeAttr(""style"")");
                // The complete handler runs after both success and error, so it always hides the
                // loader, re-enables the Export span and restores the page. The error handler only
                // repeats the page restore.
                WriteLiteral(";\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\".loader\").hide();\r\n                $(\"#btnExportData\").removeAttr(\"style\");\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            }\r\n        });\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n");
            }
            #pragma warning restore 1998
        /// <summary>
        /// The runtime sets each injected helper property before the page runs. ExecuteAsync reads
        /// Context, ViewData and the Write methods, not these helpers.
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
