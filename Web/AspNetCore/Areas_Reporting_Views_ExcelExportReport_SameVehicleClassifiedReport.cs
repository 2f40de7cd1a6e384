/*
 * Renders the filter page for the same-vehicle classified report: a form for dates, vehicle, tag,
 * operation, status, exemption and plaza inside a rotating carousel, plus the browser script that
 * validates the form and requests the report. Session values (ProjectTypeID, ProjectID,
 * IsNH_2_Configuration) and ViewData["PlazaID"] are written straight into the script, so the
 * choice between the standard and the NH2 report is fixed when the page is served. On Generate,
 * GetParam collects the filters into a parameter list. The CSV choice goes through Export to an
 * AJAX call, which either hands the result to a download helper or builds an HTML table saved as
 * an .xls file. The other choices go to GenerateReport. GetParam must run before the export
 * builders read the filter globals it sets.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    /// <summary>
    /// Metadata that ties this class to the view path it renders, with the SHA1 hash of that view's
    /// contents, for the Razor hosting layer to read.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d0a3c017586da001d113986fac54b0ee0ba434ce", @"/Areas/Reporting/Views/ExcelExportReport/SameVehicleClassifiedReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_SameVehicleClassifiedReport : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Streams the whole page in order: literal markup and script text, with values read from
        /// the session and ViewData at request time in between. Each Write call HTML-encodes its
        /// value before it lands inside the script. All of the page's behaviour runs later in the
        /// browser, not in this method. The method awaits nothing, so the async-without-await
        /// warning is switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The page starts with an HTML comment block; it travels to the browser and shows in
            // page source but is not displayed.
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Rallelor Information System\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : TransactionVRN Report .\r\n      Created By\t\t\t\t\t    : Jane Doe\r\n      Date                              : 26-11-2020\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n");
            // Everything this method writes becomes the body placed inside the shared layout page
            // named here.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // Opens the page script. On document ready it wires the Generate button.
            // IsValidControl runs first, and only a passing form goes on. A checked CSV radio
            // leads to Export; any other checked radio, PDF or View, leads to
            // SameVehicleClassifiedReport. Both dates are then preset to today, and BindDDL fills
            // the operation and exemption dropdowns. IsGerParam starts as an empty string and is
            // set from the session later in the same ready handler.
            WriteLiteral(@"<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() == ""csv"") {

                        Export();
                    }
                    else {
                        SameVehicleClassifiedReport();
                    }
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlExemption"", ""exemption"", 0, false, false, false, true);

        $(""#btnCancelForm"").on(""c");
            // The Reset handler sets the caption of the three multiselect buttons back to All. A
            // form reset does not touch these captions, because they are plain text inside the
            // widget buttons. The if opened at the end of this text is completed by the session
            // value the next Write produces.
            WriteLiteral("lick\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n     if (");
#nullable restore
#line 36 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
       // ProjectTypeID is written into the script as a bare number, or null when the session has
       // none, so the comparison that follows is valid script either way. A value of 2 shows
       // the plaza multiselect.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Only a ProjectTypeID of 2 reveals the plaza picker, but the plaza list is bound for
            // every project type. Both text boxes check for special characters on each keypress.
            // The assignment left open at the end receives the NH2 flag from the session next.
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

          // Session for NH2.
         IsGerParam = ");
#nullable restore
#line 49 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                 // The session string is written straight into the script with no quotes, so it
                 // must be a valid script literal; if it is absent, 0 is written. Later checks use loose
                 // "== 1", so either 1 or "1" selects the
                 // NH2 report.
                 Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            // Closes the ready handler and starts the panel header. The text of #heading becomes
            // both the title passed to GenerateReport and the start of the exported file name. The
            // Back link reloads this page, and the Export span calls Generated.
            WriteLiteral(@";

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
                <span><a href=""/Reporting/ExcelExportReport/SameVehicleClassifiedReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""Generated();"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <di");
            // Filter form. Its buttons are a reset button and a plain button, so reports are
            // requested by script rather than by submitting the form.
            WriteLiteral("v class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA---------------------------------->\r\n                    <form method=\"post\"");
            // Writes asp-controller with an empty value: with no value parts, only the attribute
            // prefix and the closing quote are written.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3651, "\"", 3668, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Like asp-controller, asp-action is written with an empty value.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3699, "\"", 3712, 0);
            EndWriteAttribute();
            // Both date inputs are required and hold the browser's YYYY-MM-DD value format.
            // GetCurrentSystemDate fills that format, and the export header later reverses it.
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
            // The To Date block mirrors From Date. IsValidControl checks that both dates are
            // present, that neither is after today, and that they are in order.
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
            // text-transform only changes how the vehicle and tag boxes look. GetParam uppercases
            // the vehicle number itself but sends the tag trimmed, as typed. The length caps are
            // 14 characters for the vehicle and 24 for the tag.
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
            // BindDDL fills Operation Type on load. GetParam splits its value on hyphens and sends
            // only the first piece as Validate; a value without a hyphen is sent whole.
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
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Status<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s4"">
                     ");
            // The Status values 0, 1 and 2 are sent unchanged as the int32 PaidStatus parameter,
            // with 0 labelled All.
            WriteLiteral(@"                       <select id=""ddlStatus"" style=""width:172px;"">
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
                                                <option>All</");
            // DivPlaza starts hidden and is shown only for ProjectTypeID 2. GetComboItems reads
            // the multiselect's chosen values as a comma-separated string; the trailing comma is
            // then stripped, and an empty selection becomes "0".
            WriteLiteral(@"option>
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
            // The Generate handler tests only for the value csv, so both PDF and View take the
            // SameVehicleClassifiedReport path. The reset button fires the form reset handler
            // defined below, which restores today's dates.
            WriteLiteral("                     <div class=\"download_report\">\r\n                                    <div class=\"download_report\" style=\"margin-top:-0px\">\r\n                                        Download\r\n                                        <input type=\"radio\" name=\"report\" value=\"csv\" checked=\"checked\" />CSV\r\n                                        <input type=\"radio\" name=\"report\" value=\"pdf\" />PDF\r\n                                    </div>\r\n                                    <input type=\"radio\" name=\"report\" value=\"view\" />View\r\n                                </div>\r\n                                <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                                <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n                    </form>\r\n                </div>\r\n            </div>\r\n     ");
            // divReportContainer is the second carousel cell. GetCurrentSystemDate builds
            // YYYY-MM-DD from local time with a two-digit month and day: month index 2 gives '0' +
            // 3, sliced to '03'. The reset handler delays the refill with setTimeout because the
            // reset event fires before the browser clears the fields, so an immediate refill would
            // be wiped. Each carousel cell is sized once at load to the window height minus 150
            // pixels.
            WriteLiteral(@"   </div>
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
 ");
            // Carousel state. cellCount is fixed at 3 while the markup here holds two cells, so
            // each step turns by 360 / 3 = 120 degrees. selectedIndex 0 shows the filter cell. The
            // three click bindings set the index directly and then rotate.
            WriteLiteral(@"   /*****************************************************************************/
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

    //Function for rotate views
    function rotateCarousel() {
");
            // rotateCarousel pushes the ring back by the radius and turns it by minus theta times
            // selectedIndex: index 1 gives -120 degrees and index 2 gives -240. Elements with
            // .tran-count-details are visible only when the carousel is away from the first cell.
            // The next button jumps straight to index 2 instead of stepping. changeCarousel is
            // called before its declaration, which works because function declarations are
            // hoisted.
            WriteLiteral(@"        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.st");
            // The radius is half the cell size divided by tan(pi / cellCount): a carousel 1200 px
            // wide gives round(600 / 1.732) = 346 px. Cells with an index below cellCount are
            // placed at theta times their index around the ring, and the rest are hidden.
            // IsValidControl chains its checks so that after the first failure status is false and
            // every later check is skipped.
            WriteLiteral(@"yle.opacity = 1;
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
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than f");
            // Operation Type is the last required check; the vehicle number is optional. The
            // variables below are page globals: each GetParam call overwrites fromDate, toDate,
            // VehicleNo, TagNo and Status, and the export builders read them afterwards for the
            // header row. SameVehicleClassifiedReport rebuilds the base list through GetParam and
            // then adds a PlazaID chosen by project type.
            WriteLiteral(@"rom date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
       // if (status == true) status = RequiredValue(""txtVehicleNo"", ""Vehicle Number required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        return status;
    }

    var fromDate;
    var toDate;
    var VehicleNo;
    var TagNo;
    var Status;
    var parameter = [];
    var ExemptionType;

    function SameVehicleClassifiedReport() {
        parameter = GetParam();

         if (");
#nullable restore
#line 499 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
       // The same session value as in the ready handler; here a value of 1 opens the ViewData
       // plaza branch.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // For project type 1, IsGerParam chooses between the NH2 report name and the standard
            // one. Both branches send the same PlazaID, taken from ViewData.
            WriteLiteral("== 1) {\r\n            if (IsGerParam == 1) {\r\n                parameter.push({ Param: \"PlazaID\", Value: ");
#nullable restore
#line 501 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                                                       // ViewData["PlazaID"] is HTML-encoded and placed
                                                       // without quotes, so its text must form a valid
                                                       // script literal.
                                                       Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // GenerateReport receives the report name, the full parameter list and the page
            // heading as its title.
            WriteLiteral(@", DbType: ""string"" });
                GenerateReport('SameVehicleClassifiedReport_NH2', parameter, $(""#heading"").text());
            }
            else {
                 parameter.push({ Param: ""PlazaID"", Value: ");
#nullable restore
#line 504 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                                                           // The same unquoted ViewData plaza value as in the
                                                           // NH2 branch.
                                                           Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // The ProjectTypeID test below is a separate if, not an else. With value 1 the first
            // block runs and with 2 the second; with any other value or null, neither runs and no
            // report is requested.
            WriteLiteral(@", DbType: ""string"" });
                GenerateReport('SameVehicleClassifiedReport', parameter, $(""#heading"").text());
            }
        }
            if (");
#nullable restore
#line 507 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
           // ProjectTypeID written again, this time for the plaza-list branch.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // For project type 2, the PlazaID is the set of selected plazas: a GetComboItems
            // result of "3,7," becomes "3,7", and an empty string falls back to "0" through ||.
            // GetParam starts by emptying the shared parameter array, so each call returns a fresh
            // list of ten entries.
            WriteLiteral(@"== 2)
            {
                parameter.push({ Param: ""PlazaID"", Value: (GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") || ""0""), DbType: ""string"" });
                GenerateReport('SameVehicleClassifiedReport', parameter, $(""#heading"").text());
            }
    }




    function GetParam() {
        parameter = [];
        var ProjectID = ");
#nullable restore
#line 515 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                   // ProjectID from the session, written into the script as a bare number.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // The dates are sent as the raw YYYY-MM-DD input values. PlazaList follows the same
            // trailing-comma and "0" rule as the report branches. An empty vehicle or tag field
            // becomes the string "0"; a filled one is trimmed, and the vehicle number is also
            // uppercased. The empty test runs before trimming, so a field holding only spaces is
            // sent as an empty string, not "0". validate[0] is the part of the operation value
            // before its first hyphen.
            WriteLiteral(@";
        fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();

        var p = """";
        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var validate = $(""#ddlOperationType"").val().split(""-"");
        VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val()).toUpperCase();
        TagNo = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
        Status = $(""#ddlStatus"").val();
        var ExemptionType = $(""#ddlExemption"").val();
        var ExemptionTypeText = $(""#ddlExemption option:selected"").text();

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Valu");
            // Each entry carries a parameter name, a value and a DbType label. ExemptionTypeText
            // sends the visible option text alongside the exemption value.
            WriteLiteral("e: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"PlateNo\", Value: VehicleNo, DbType: \"string\" });\r\n        parameter.push({ Param: \"TagID\", Value: TagNo, DbType: \"string\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"PaidStatus\", Value: Status, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ExemptionType\", Value: ExemptionType, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ExemptionTypeText\", Value: ExemptionTypeText, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#nullable restore
#line 551 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                                            // ProjectTypeID is the last of the ten entries; a
                                            // missing session value is sent as null.
                                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Generated asks for confirmation first and acts only on a yes. The value it switches
            // on is fixed from the session when the page is rendered.
            WriteLiteral(@", DbType: ""int32"" });

        return parameter;
    }





    function Generated() {
        confirmDialog(""Do you want to export report to Excel?"", (ans) => {
            if (ans) {
                var reportNames;
                switch (");
#nullable restore
#line 563 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                   // ProjectTypeID for the switch. Only cases 1 and 2 exist, so any other value,
                   // including null, means nothing happens after the user confirms.
                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Case 1 follows the NH2 flag, as the View path does; case 2 always uses the standard
            // report. Export, reached through the CSV radio, skips both the confirmation and the
            // project-type switch and chooses only by IsGerParam. Its GetParam call is repeated
            // inside both GeneratedExcel functions, which rebuild the list before sending.
            WriteLiteral(@") {
                    // Report Name For ajax Query;
                    case 1:
                        if (IsGerParam == 1) {
                            reportNames = 'SameVehicleClassifiedReport_NH2';
                            GeneratedExcel_NH2(reportNames);
                        }
                        else {
                            reportNames = 'SameVehicleClassifiedReport';
                            GeneratedExcel(reportNames);
                        }
                        break;
                    case 2:
                        reportNames = 'SameVehicleClassifiedReport';
                        GeneratedExcel(reportNames);
                        break;
                }
            }
        })
    }



    function Export() {
        parameter = GetParam();

        if (IsGerParam == 1) {
            reportNames = 'SameVehicleClassifiedReport_NH2';
            GeneratedExcel_NH2(reportNames);
        }
        else {
            reportNames = 'Sa");
            // GeneratedExcel posts the report request and turns the answer into a download.
            // asyncronous defaults to true; passing false makes the request block the page until
            // it finishes. The base parameters are rebuilt here, and PlazaID is appended
            // afterwards.
            WriteLiteral(@"meVehicleClassifiedReport';
            GeneratedExcel(reportNames);
        }
    }





    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value: ");
            // ProjectTypeID is written ahead of a script conditional, so the browser picks the
            // plaza source. With project type 2 and a ViewData plaza of 5, the script reads 2 == 2
            // ? (plaza list || "0") : 5 and sends the plaza list; with type 1 it sends 5.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The conditional text between the two written values. Its list branch uses the same
            // trailing-comma strip and "0" fallback as elsewhere.
            WriteLiteral(@" == 2 ? (GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") || ""0"") : ");
#nullable restore
#line 599 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                           // Fallback PlazaID from ViewData, used whenever the project type is not
                           // 2.
                           Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // The POST sends reportName, the parameter array and the useTransactionReportSp_custom
            // flag as form data; jQuery encodes the array of objects in bracket notation. The
            // export button ignores clicks while the request runs. When the flag is true, a cookie
            // named force is set to 2 with a far-future expiry, and the response goes to
            // GetTransactionDetailFromExportedPath with the key same-veh-classified. Otherwise the
            // response must be a JSON string whose Table holds the rows.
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
                    GetTransactionDetailFromExportedPath(Result, ""same-veh-classified"", true);
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                }
                else {
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                   ");
            // Rows are present, so the loader and button are restored before the sheet is built.
            // The first row of Table2 supplies the paid status and exemption text for the header.
            // The first entry of GetPlazaDetailForReport supplies the plaza name, address, phone
            // and the user who printed. Tagid and Vehicle compare the stored values loosely with
            // 0, so the "0" placeholders from GetParam print as blanks. Validate is the selected
            // operation text split on hyphens; concatenated into a string it reappears with
            // commas, so "A-B" prints as "A,B".
            WriteLiteral(@" 
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var table2 = data.Table2;
                    var plazaDetail = GetPlazaDetailForReport();
                    var Tagid = TagNo == 0 || '' || null ? '' : TagNo;
                    var Vehicle = VehicleNo == 0 || '' || null ? '' : VehicleNo;
                    var Validate = $(""#ddlOperationType option:selected"").text().split(""-"");
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='3' style='height:80px;width:450px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></");
            // The first header row places a logo image, loaded from the site origin, on each side
            // of the plaza block. The filter row turns each YYYY-MM-DD date into DD/MM/YYYY:
            // splitting on hyphens, reversing and rejoining gives DD-MM-YYYY, and the two single
            // replace calls turn each hyphen into a slash. The printed time comes from
            // SetCurrentDateTimeToControl with the NoControl marker.
            WriteLiteral("td><td style=\'text-align:center;\'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan=\'6\' style=\'height:80px;width:580px;\'><img src=\'` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg\' alt=\'\'\'/></td></tr>`;\r\n                    result += `<tr><td  colspan=\'3\' style=\'font-size:20px; background-color:#555; color:#fff\'>` + $(\"#heading\").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style=\'text-align:right;\'  colspan=\'6\'>   Printed Date & Time: ${SetCurrentDateTimeToControl([\"NoControl\"], 3)}</td > </tr>`;\r\n                    result += `<tr><td> From Date: ` + fromDate.toString().split(\"-\").reverse().join(\"-\").replace(\"-\", \"/\").replace(\"-\", \"/\") + `</td><td >To Date: ` + toDate.toString().split(\"-\").reverse().join(\"-\").replace(\"-\", \"/\").replace(\"-\", \"/\") + `</td><td >Vehicle Number: ` + Vehicle + `</td><td>Operation Type : ` + Validate + `</td><td>Tag Id : ` + Tagid + `</td><td colspan=\'2\'>Status: ` + tab");
            // Column headers follow the key order of the first data row, and only the listed keys
            // get a header. The labels are fixed text, with BUSTruck shown as BUS and Truck3Axle
            // as Truck.
            WriteLiteral(@"le2[0].PaidStatus + `</td><td colspan='3'>Exemption Type: ` + table2[0].ExemptionTypeText + `</td></tr>`;

                    result += `<tr>`;
                    result += `</tr>`;

                    for (var key in table1[0]) {
                        if (key == ""VehicleNumbers"") {
                            result += `<th>Vehicle Number</th>`;
                        }
                        else if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""Status"") {
                            result += `<th>Status</th>`;
                        }
                        else if (key == ""CAR"") {
                            result += `<th>CAR</th>`;
                        }
                        else if (key == ""LCV"") {
                            result += `<th>LCV</th>`;
                        }
                        else if (key == ""BUSTruck"") {
                            result += `<th>B");
            // Each data row writes every key of that row in its own order, so headers and data
            // line up only when every key is one of the listed names. A null or missing value
            // becomes an empty cell.
            WriteLiteral(@"US</th>`;
                        }
                        else if (key == ""Truck3Axle"") {
                            result += `<th>Truck</th>`;
                        }
                        else if (key == ""MAV"") {
                            result += `<th>MAV</th>`;
                        }
                        else if (key == ""OSV"") {
                            result += `<th>OSV</th>`;
                        }
                        else if (key == ""Total"") {
                            result += `<th>Total</th>`;
                        }
                    }

                    //Data
                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            result += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                  ");
            // Totals add up each class column over all rows, and a null value counts as 0 in
            // script arithmetic. The totals label spans the first three columns, which lines up
            // when rows begin with vehicle number, date and status.
            WriteLiteral(@"  }

                    //Total

                    var TotalCAR = 0; var TotalLCV = 0; var TotalBUSTruck = 0; var TotalTruck3Axle = 0; var TotalMAV = 0; var TotalOSV = 0; var TotalTotal = 0;

                    for (i = 0; i < table1.length; i++) {
                        TotalCAR += table1[i].CAR;
                        TotalLCV += table1[i].LCV;
                        TotalBUSTruck += table1[i].BUSTruck;
                        TotalTruck3Axle += table1[i].Truck3Axle;
                        TotalMAV += table1[i].MAV;
                        TotalOSV += table1[i].OSV;
                        TotalTotal += table1[i].Total;

                    }

                    result += `<tr style='text-align:center;'><td colspan='3'><b>Total:</b></td>
                          <td><b>`+ TotalCAR + `</b></td><td><b>` + TotalLCV + `</b></td> <td><b>` + TotalBUSTruck + `</b></td>
                          <td><b>`+ TotalTruck3Axle + `</b></td><td><b>` + TotalMAV + `</b></td> <td><b>` + TotalOSV +");
            // The file name is the heading, the day as DD-MM-YYYY and the local time with colons
            // turned into dots, followed by .xls. The whole HTML is URI-encoded into a data URL
            // with a generic binary type. Clicking an anchor that has a download name saves the
            // file instead of navigating, and spreadsheet programs open the HTML table as a sheet.
            WriteLiteral(@" `</b></td>
                          <td><b>`+ TotalTotal + `</b></td>
                         </tr>`

                    //footer
                    //result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:20px; text-align:left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;
                    result += `</table>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.createElement('a');    // define a as anchor tag.
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.download = fileName;
                    a.click");
            // An empty Table shows a No record found alert instead of a file. complete runs after
            // both success and error and restores the loader and the button either way.
            // GeneratedExcel_NH2 follows GeneratedExcel but locks the page while the request runs
            // and reads a two-part response.
            WriteLiteral(@"();
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
                }
                }
            },
            complete: function () {
                $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }





    function GeneratedExcel_NH2(reportName, asyncronous = true) {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value: ");
            // The same in-browser conditional as in GeneratedExcel: project type 2 sends the plaza
            // list, and any other type sends the ViewData plaza.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The conditional text, with the trailing-comma strip and "0" fallback on the list
            // branch.
            WriteLiteral(@" == 2 ? (GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") || ""0"") : ");
#nullable restore
#line 713 "C:\Projects\ALRITIA\ALRITIA\tms-webapp\Areas\Reporting\Views\ExcelExportReport\SameVehicleClassifiedReport.cshtml"
                           // Fallback PlazaID from ViewData.
                           Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // beforeSend sets the body to 0.8 opacity and turns off its pointer events, while the
            // loader stays fully opaque. success, complete and error each restore the body, so the
            // page becomes usable again whatever the outcome. The custom-flag branch matches the
            // standard export but passes the key same-veh-classified-nh2.
            WriteLiteral(@", DbType: ""string"" });
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter, 'useCustomSp': useTransactionReportSp_custom }),
            async: asyncronous,
            beforeSend: function () {
                $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");
            },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                if (useTransactionReportSp_custom == true) {
                    docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    //DownloadTranReportFromDbServer(Result);
                    GetTransactionDetailFromExportedPath(Result, ""same-veh-class");
            // Without the flag, the response is two JSON texts joined by a tilde, so neither part
            // may contain one. The first part holds the Table and Table2 sets; the second is an
            // array of vehicle-class labels used as column titles.
            WriteLiteral(@"ified-nh2"", true);
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                }
                else {
                    var newData = Result.split(""~"");
                    var table = $.parseJSON(newData[0]);
                    var table6 = $.parseJSON(newData[1]);
                    //  var data = JSON.parse(Result);
                    if (table.Table.length > 0) {

                        $("".loader"").hide();
                        $(""#btnExportData"").removeAttr(""style"");
                        var table1 = table.Table;
                        var table2 = table.Table2;
                        var plazaDetail = GetPlazaDetailForReport();
                        var Tagid = TagNo == 0 || '' || null ? '' : TagNo;
                        var Vehicle = VehicleNo == 0 || '' || null ? '' : VehicleNo;
                        var Validate = $(""#ddlOperationType option:selected"").text().split(""-"");
                        var path");
            // The header and filter rows are built exactly as in the standard export, from the
            // same globals that GetParam sets.
            WriteLiteral(@" = window.location.origin;
                        var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                        //header
                        result += `<table><tr><td colspan='3' style='height:80px;width:450px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='6' style='height:80px;width:580px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                        result += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan=");
            // An extra empty row comes before the column titles here. Class titles are taken from
            // the label array by fixed position, not by name: CAR uses index 0, LCV 1, Bus 2,
            // Truck 3 and MAV3Ax 4. Vehicle Number, Date, Status and Total keep fixed text.
            WriteLiteral(@"'6'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                        result += `<tr><td> From Date: ` + fromDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + toDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >Vehicle Number: ` + Vehicle + `</td><td>Operation Type : ` + Validate + `</td><td>Tag Id : ` + Tagid + `</td><td colspan='2'>Status: ` + table2[0].PaidStatus + `</td><td colspan='3'>Exemption Type: ` + table2[0].ExemptionTypeText + `</td></tr>`;

                        result += `<tr>`;
                        result += `</tr>`;
                        result += `<tr> </tr>`;

                        for (var key in table1[0]) {
                            if (key == ""VehicleNumbers"") {
                                result += `<th>Vehicle Number</th>`;
                            }
                            else if (key == ""Date"") {
     ");
            // Positions do not follow key order: MiniBus reads index 12. The label array needs at
            // least 17 entries for every title to appear; a missing entry prints as undefined.
            WriteLiteral(@"                           result += `<th>Date</th>`;
                            }
                            else if (key == ""Status"") {
                                result += `<th>Status</th>`;
                            }
                            else if (key == ""CAR"") {
                                result += `<th>` + table6[0] + `</th>`;
                            }
                            else if (key == ""LCV"") {
                                result += `<th>` + table6[1] + `</th>`;
                            }
                            else if (key == ""MiniBus"") {
                                result += `<th>` + table6[12] + `</th>`;
                            }
                            else if (key == ""Bus"") {
                                result += ` <th>` + table6[2] + `</th>`;
                            }
                            else if (key == ""Truck"") {
                                result += `   <th>` + table6[3] + `</th>`;
                  ");
            // BUS3Ax reads index 15, and the Ar variants read 13, 14 and 16, while MAV4Ax, MAV5Ax
            // and MAV6Ax read 5, 6 and 7.
            WriteLiteral(@"          }
                            else if (key == ""BUS3Ax"") {
                                result += `<th>` + table6[15] + `</th>`;
                            }
                            else if (key == ""MAV3Ax"") {
                                result += `<th>` + table6[4] + `</th>`;
                            }
                            else if (key == ""MAV4Ax"") {
                                result += `<th>` + table6[5] + `</th>`;
                            }
                            else if (key == ""MAV4AxAr"") {
                                result += ` <th>` + table6[13] + `</th>`;
                            }
                            else if (key == ""MAV5Ax"") {
                                result += ` <th>` + table6[6] + `</th>`;
                            }
                            else if (key == ""MAV5AxAr"") {
                                result += ` <th>` + table6[14] + `</th>`;
                            }
                            else if");
            // OSV, Wheeler, Tractor and TractorWT read indices 8 to 11 in that order.
            WriteLiteral(@" (key == ""MAV6Ax"") {
                                result += `<th>` + table6[7] + `</th>`;
                            }
                            else if (key == ""MAV6AxAr"") {
                                result += `<th>` + table6[16] + `</th>`;
                            }
                            else if (key == ""OSV"") {
                                result += `<th>` + table6[8] + `</th>`;
                            }
                            else if (key == ""Wheeler"") {
                                result += `<th>` + table6[9] + `</th>`;
                            }
                            else if (key == ""Tractor"") {
                                result += `<th>` + table6[10] + `</th>`;
                            }
                            else if (key == ""TractorWT"") {
                                result += `<th>` + table6[11] + `</th>`;
                            }
                            else if (key == ""Total"") {
                              ");
            // Data rows and null cells are handled the same way as in the standard export.
            WriteLiteral(@"  result += `<th>Total</th>`;
                            }
                        }

                        //Data
                        for (var i = 0; i < table1.length; i++) {
                            result += `<tr>`;
                            for (var key in table1[i]) {
                                result += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }
                            result += `</tr>`;
                        }

                        //Total

                        var TotalCAR = 0; var TotalLCV = 0; var TotalTotal = 0;
                        var TotalMiniBus = 0; var TotalBus = 0; var TotalTruck = 0; var TotalBUS3Ax = 0; var TotalMAV3Ax = 0; var TotalMAV4Ax = 0; var TotalMAV4AxAr = 0;
                        var TotalMAV5Ax = 0; var TotalMAV5AxAr = 0; var TotalMAV6Ax = 0; var TotalMAV6AxAr = 0; var TotalOSV = 0; var Total3Wheeler = 0; var TotalTractor = 0;
           ");
            // Totals are summed per class in a fixed order, and the totals row repeats that order.
            // That row lines up with the data only when the row keys follow this same order after
            // the first three columns.
            WriteLiteral(@"             var TotalTractorWT = 0;
                        for (i = 0; i < table1.length; i++) {
                            TotalCAR += table1[i].CAR;
                            TotalLCV += table1[i].LCV;
                            TotalMiniBus += table1[i].MiniBus;
                            TotalBus += table1[i].Bus;
                            TotalTruck += table1[i].Truck;
                            TotalBUS3Ax += table1[i].BUS3Ax;
                            TotalMAV3Ax += table1[i].MAV3Ax;
                            TotalMAV4Ax += table1[i].MAV4Ax;
                            TotalMAV4AxAr += table1[i].MAV4AxAr;
                            TotalMAV5Ax += table1[i].MAV5Ax;
                            TotalMAV5AxAr += table1[i].MAV5AxAr;
                            TotalMAV6Ax += table1[i].MAV6Ax;

                            TotalMAV6AxAr += table1[i].MAV6AxAr;
                            TotalOSV += table1[i].OSV;
                            Total3Wheeler += table1[i].Wheeler;
");
            // With two rows whose Tractor values are 4 and null, TotalTractor ends at 4, because
            // null adds as 0.
            WriteLiteral(@"                            TotalTractor += table1[i].Tractor;
                            TotalTractorWT += table1[i].TractorWT;
                            TotalTotal += table1[i].Total;

                        }

                        result += `<tr style='text-align:center;'><td colspan='3'><b>Total:</b></td>
                          <td><b>`+ TotalCAR + `</b></td><td><b>` + TotalLCV + `</b></td> <td><b>` + TotalMiniBus + `</b></td>
                          <td><b>`+ TotalBus + `</b></td><td><b>` + TotalTruck + `</b></td> <td><b>` + TotalBUS3Ax + `</b></td>
                          <td><b>`+ TotalMAV3Ax + `</b></td><td><b>` + TotalMAV4Ax + `</b></td> <td><b>` + TotalMAV4AxAr + `</b></td>
                          <td><b>`+ TotalMAV5Ax + `</b></td><td><b>` + TotalMAV5AxAr + `</b></td> <td><b>` + TotalMAV6Ax + `</b></td>
                          <td><b>`+ TotalMAV6AxAr + `</b></td><td><b>` + TotalOSV + `</b></td> <td><b>` + Total3Wheeler + `</b></td>
                          <td><b>`+ To");
            // File naming and the data-URL download work as in the standard export.
            WriteLiteral(@"talTractor + `</b></td><td><b>` + TotalTractorWT + `</b></td> <td><b>` + TotalTotal + `</b></td>
                         </tr>`

                        //footer
                        //result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:20px; text-align:left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;
                        result += `</table>`;
                        var today = new Date();
                        today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                        let a = document.createElement('a');    // define a as anchor tag.
                        a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                        var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
               ");
            // complete and error both restore the body's opacity and pointer events, so a failed
            // request does not leave the page locked.
            WriteLiteral(@"         a.download = fileName;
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
                $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");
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
        /// Helpers injected by the Razor page activator before rendering. Their setters are
        /// private, so only that activation sets them.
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
