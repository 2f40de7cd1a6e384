/*
 * Renders the WIM overload denied report page. ExecuteAsync writes a script tag for the page's
 * JavaScript file through a URL-resolving tag helper and sets the shared layout. It then writes
 * styles, a filter form, a result grid and inline JavaScript, printing session values and the
 * view's PlazaiD entry straight into script expressions. In the browser, Generate validates the
 * form, builds a parameter list with GetParam and appends a PlazaID entry. By the chosen radio
 * button it then requests a CSV export, a PDF through an AJAX POST, or a grid through
 * wimoverloaddetail. Session ProjectTypeID decides whether PlazaID comes from the plaza
 * multi-select (type 2) or from view data.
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
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Configuration;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Newtonsoft.Json;
    #line 4 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum and the app-relative path of the view source, so the hosting runtime
    /// can tie this class to that view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"32aa1cd7431537874c76b6e648dca2fde56b4127", @"/Areas/Reporting/Views/ExcelExportReport/WIMOverloadDeniedReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_WIMOverloadDeniedReport : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Shared, static src attribute for the page's script tag; the value is an HtmlString, so
        /// it is written without further encoding, and the leading ~/ is turned into an
        /// app-relative URL by the UrlResolutionTagHelper at run time.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/WIMOverloadDenied.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Holds the context of the tag helper element being processed; Begin sets it and End
        /// restores the enclosing one, so it must not be read between those calls for another
        /// element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to the current execution context, in order, against that
        /// element's output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use with the page's writing-scope callbacks, so child content of
        /// a tag helper element can be buffered separately from the main output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Reassigned for each element that needs URL resolution; here only the script tag uses it.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page body in document order; Razor's Write encodes values as HTML,
        /// while WriteLiteral emits text unchanged, which is why the script fragments below are
        /// split around Write calls.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Emits an HTML comment block before any markup; it reaches the browser but is not
            // rendered.
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Contoso Solutions\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : WIM Overload Denied Report .\r\n      Created By\t\t\t\t\t    : Jordan Smith\r\n      Date                              : 26-11-2020\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n");
            // Opens a scope for the script element with a unique id and an empty body delegate,
            // since the script element has no inline content.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "32aa1cd7431537874c76b6e648dca2fde56b41273889", async() => {
            }
            );
            // The tag helper instance comes from the page's activator, so it receives the current
            // context before being added to the element.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Adding the src attribute after the helper lets the helper see it and rewrite the ~/
            // prefix, e.g. ~/js/WIMOverloadDenied.js becomes /js/WIMOverloadDenied.js when the app
            // runs at the site root.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the element's content, the empty body delegate is run so the
            // output has its content set before writing.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished script element, with its resolved src, into the page.
            Write(__tagHelperExecutionContext.Output);
            // Closes the scope opened above and restores the enclosing execution context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n");
#line 12 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
  
    // Setting Layout partway through still applies, because the layout is chosen after the page
    // body finishes executing.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ready handler first hides the data container and fills the lane, user, shift,
            // lane direction and operation type dropdowns. The Generate handler runs only when
            // IsValidControl passes. It then reads whichever report radio is checked inside
            // .download_report; CSV is checked by default.
            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }

    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        $('#divDataContainter').css(""display"", ""none"");

        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlShift"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() ");
            // pdf goes to the AJAX export, csv builds parameters here and calls the Excel export,
            // and any other value (the View radio) falls through to wimoverloaddetail.
            WriteLiteral(@"== ""pdf"") {
                        ExportWimOverloadToPdf();
                    }
                    else if (download.val() == ""csv"") {
                        parameter = GetParam();
                         parameter.push({ Param: ""PlazaID"", Value: ");
            // Writes the session ProjectTypeID as a bare number; when the session has none, the
            // object cast lets ?? substitute the text null, so the script compares null == 2 and
            // takes the view data branch.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The JavaScript ternary is decided in the browser: with ProjectTypeID 2 it reads 2 ==
            // 2 ? PlazaList : …, so the plaza list chosen in GetParam wins.
            WriteLiteral(@" == 2 ? PlazaList : ");
#line 43 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
                                                                    // Prints the PlazaiD view data entry as the other
                                                                    // branch of the ternary, used for every project type
                                                                    // except 2.
                                                                    Write(ViewData["PlazaiD"]);

#line default
#line hidden
            // IsGerParam is compared loosely with 1, so the session text 1 selects the NH2 report
            // and heading-based Excel export; any other value uses the plain report name.
            WriteLiteral(@", DbType: ""string"" });
                        if (IsGerParam == 1) {

                            GeneratedExcelNH2('WIMOverloadDeniedReport_NH2', $(""#heading"").text(), parameter);
                        }
                        else {
                            GeneratedExcels('WIMOverloadDeniedReport', $('#heading').text(), parameter);
                        }
                    }
                    else {
                    wimoverloaddetail();
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";

        });

         // Session f");
            // The assignment sits inside the ready handler, so it runs on load and before any
            // click handler reads IsGerParam.
            WriteLiteral("or NH2.\r\n        IsGerParam= ");
#line 65 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
                // Prints the session NH2 setting as raw script; without it, 0 is written and the
                // NH2 branches are skipped.
                Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            // Changing the plaza selection rebinds lane directions. GetComboItems gives a comma
            // list whose trailing comma and spaces are removed, and an empty result becomes 0. For
            // example, a list ending in "4, 7, " becomes "4, 7" and narrows lane directions by
            // PlazaID, while 0 keeps only the Active and isApproved filter.
            WriteLiteral(";\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n     if (");
#line 72 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
    // The plaza picker is shown only for ProjectTypeID 2; for other types it stays hidden, though
    // BindPlazaClosedtolling still fills it.
    Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
        }
        BindPlazaClosedtolling(""ddlClosetollPlazaList"", ""select"", 0);
    });

</script>


<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ExcelExportReport/WIMOverloadDeniedReport"">< Back</a></span>
                <span id=""btnExportData""");
            // No value parts are given, so the export span gets an empty onclick attribute and
            // clicking it runs nothing.
            BeginWriteAttribute("onclick", " onclick=\"", 4750, "\"", 4760, 0);
            EndWriteAttribute();
            WriteLiteral(@" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!--------FILTER OPTIONS AREA-------------------------------------------------->
            <form method=""post"" enctype=""multipart/form-data""");
            // No form tag helper is active in this page, so asp-action is written literally as an
            // empty attribute instead of producing an action URL.
            BeginWriteAttribute("asp-action", " asp-action=\"", 5198, "\"", 5211, 0);
            EndWriteAttribute();
            // The date inputs are required and are prefilled with today's date by
            // GetCurrentSystemDate when the page loads.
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
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                 ");
            WriteLiteral(@"                   <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Lane</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
  ");
            // Operation Type is the only dropdown checked by IsValidControl; its selected value is
            // later split on a hyphen for the Validate parameter.
            WriteLiteral(@"                      <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Operation Type<span style=""color:red;"">*</span></label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlOperationType"" style=""width:175px;height:32px"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                    <br />
                    <div class=""w3-row space"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Shift</label>
                                </div>
                                <div class=""w3-col s8"">
   ");
            WriteLiteral(@"                                 <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>User</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3""");
            // Lane Direction is a single select whose empty value GetParam turns into 0 and whose
            // empty text becomes All.
            WriteLiteral(@">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""width:178px;"">-SELECT-</select>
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
                     ");
            // The CSV radio is checked initially, so a user who changes nothing gets an Excel
            // export.
            WriteLiteral(@"           </div>
                            </div>
                        </div>
                    </div>

                    <br />
                    <div class=""w3-row w3-right"">
                        <div class=""w3-col s12"">
                            <div class=""download_report"">
                                <div class=""download_report"" style=""margin-top:-0px"">
                                    <label>Download</label>
                                    <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />CSV
                                    <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                </div>
                                <input type=""radio"" name=""report"" value=""view"" />View
                            </div>
                            <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                            <button type=""button"" id=""btnG");
            // A plain button rather than a submit, so clicking never posts the form; all work
            // happens in the click handler.
            WriteLiteral(@"enerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                        </div>
                    </div>
                </div>
            </form>
        </div>
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""uigridCtrl"">
                <div class=""heading"">
                    <div class=""w3-row"">
                        <div>
                            <span id=""btnback"" style=""margin-top:-20px;""><a href=""/Reporting/ExcelExportReport/WIMOverloadDeniedReport"">< Back</a></span>
                            <span id=""btnExportData"" onclick=""GeneratedExcel()"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                            <span id=""btnPDFData"" onclick=""ExportWimOverloadToPdf()"" title=""PDF Data"" style=""margin-top:-20px;"">  PDF <i class=""fa fa-file-pdf-o""></i> </span>
                        </div>
                    </div>
                </div>
            ");
            // The ui-grid renders only when gridOptions holds rows; with none, the watermark is
            // shown instead.
            WriteLiteral(@"    <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>
    </div>
</div>

<script>
    BindTransactionView([],[]);
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(windo");
            // Cell height follows the window height less 150 pixels; a 900 pixel window gives 750
            // pixel cells with a one second height transition.
            WriteLiteral(@"w).height();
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

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (sele");
            // The transaction count area is visible only when the carousel shows a cell other than
            // the first, i.e. the results.
            WriteLiteral(@"ctedIndex > 0 ? ""visible"" : ""hidden""));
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
    //Function for client side validation
    function IsValidControl() {
        var status = true;
            if (status == true) status = Required");
            // Each check runs only while status is still true, so validation stops at the first
            // failing rule and shows just that message; the date range check comes last.
            WriteLiteral(@"Value(""txtFromDate"", ""Start date time required"");
            if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
            if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
            if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
            if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
            if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
            if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    var ShiftTypeText;
    var lane;
    var DirectionName;
    var userName;
    var user;
    var fromDate;
    var toDate;
    var parameter = [];
    var etcTransactionList = [];
    var PlazaList = 0;

     function GetParam() {
        parameter = [];
        var Proje");
            // GetParam clears the shared parameter array before rebuilding it, so every caller
            // starts from a fresh list and later pushes go onto that same array.
            WriteLiteral("ctID = ");
#line 434 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
             // Prints the session ProjectID as the value of the script's ProjectID variable.
             Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // Lane, shift and user lists lose their trailing comma and become 0 when nothing is
            // picked. The operation type value is split on a hyphen, so a value such as 5-X yields
            // 5 for Validate.
            WriteLiteral(";\r\n         fromDate = $(\"#txtFromDate\").val();\r\n         toDate = $(\"#txtToDate\").val();\r\n           lane = GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n          var shift = GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n           user = GetComboItems(\"ddlUser\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlUser\").replace(/,\\s*$/, \"\");\r\n           var validate = $(\"#ddlOperationType\").val().split(\"-\");\r\n\r\n        var p = \"\";\r\n        if (");
#line 440 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
    // For ProjectTypeID 1 the script forces p to Unselect All, so PlazaList is always 0.
    Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
#line 443 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
    // For ProjectTypeID 2, p takes the text of the link in the fourth multi-select list's panel.
    Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // When p reads Unselect All, PlazaList is sent as 0. Otherwise the selected plaza ids
            // are joined without the trailing comma, falling back to 0. Shift text and direction
            // name fall back to All for the report's labels.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-4 > div > a"").text;
        }

        if (p == ""Unselect All"") {
            PlazaList = 0;
        }
        else {
            PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }
        ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
         DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift");
            // GetParam returns eleven entries, from ProjectID to ProjectTypeID; PlazaID is never
            // among them, and every caller appends it afterwards.
            WriteLiteral("\", Value: shift, DbType: \"string\" });\r\n        parameter.push({ Param: \"shiftvalue\", Value: ShiftTypeText, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserID\", Value: user, DbType: \"string\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 468 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
               // Prints the session ProjectTypeID into the last parameter, or the text null when
               // the session lacks it.
               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Returns the same array it stored in the shared parameter variable.
            WriteLiteral(@", DbType: ""int32"" });
        return parameter;
    }

    function wimoverloaddetail() {

        parameter = GetParam();

         if (");
#line 474 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
        // For ProjectTypeID 1, PlazaID comes from view data, and the NH2 flag picks between the
        // NH2 grid report, which also gets the heading, and the plain one.
        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1)
             {
             parameter.push({ Param: ""PlazaID"", Value:  ");
#line 476 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
                                                Write(ViewData["PlazaiD"]);

#line default
#line hidden
            // Only ProjectTypeID 1 and 2 lead to a GererateTransactions call; for any other type
            // no grid request is made.
            WriteLiteral(@", DbType: ""string"" });
             if (IsGerParam == 1) {
                 GererateTransactions('WIMOverloadDeniedReport_NH2', parameter, $(""#heading"").text());
             }
             else {
                 GererateTransactions('WIMOverloadDeniedReport', parameter);
             }
             }

            if (");
#line 483 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
                // For ProjectTypeID 2 the plaza list from GetParam is sent, and the plain report
                // name is always used, whatever the NH2 flag.
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // PlazaList here is the value GetParam set during the same call.
            WriteLiteral(@"== 2)
              {
                parameter.push({ Param: ""PlazaID"", Value: PlazaList, DbType: ""string"" });
                GererateTransactions('WIMOverloadDeniedReport', parameter);
             }
    }
    //function for Export into PDF
    function ExportWimOverloadToPdf() {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value: ");
            // The same ternary as the CSV branch decides PlazaID: ProjectTypeID 2 uses PlazaList,
            // any other uses the view data value.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@" == 2 ? PlazaList : ");
#line 490 "E:\IXRIVIK - Telangana\GIT TMS ETC\tms-webapp\tms-webapp\Areas\Reporting\Views\ExcelExportReport\WIMOverloadDeniedReport.cshtml"
                                            // Prints the PlazaiD view data entry as the fallback
                                            // PlazaID for the PDF request.
                                            Write(ViewData["PlazaiD"]);

#line default
#line hidden
            // The PDF request posts the report name, parameters and heading with viewInGrid false.
            // While it runs, the Generate button is disabled and the page is dimmed and blocked
            // from pointer input.
            WriteLiteral(@", DbType: ""string"" });
        var repName = """";
        if (IsGerParam == 1) {
            repName = 'WIMOverloadDeniedReport_NH2';
        }
        else {
            repName = 'WIMOverloadDeniedReport';
        }

            $.ajax({
                type: 'POST',
                url: ""/Reporting/ReportViewer/GenerateReport"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                data: ({ 'reportName': repName, 'spParam': parameter, 'Report': $(""#heading"").text(), 'viewInGrid': false }),
                async: true,
                beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
                success: function (Result) {
                    if (Result != ""error"" && Result != """") {
                        DownloadPDFReport(window.location.origin + ""/report-viewer/web/report/"" + Result, $(""#he");
            // A non-empty result other than error is used as a report path under the site's report
            // viewer for the download. Otherwise No record found is shown and the carousel returns
            // to the filter cell.
            WriteLiteral(@"ading"").text());
                            $(""#btnGenerateReport"").removeAttr(""disabled"");
                            $("".loader"").hide();
                            status = ""success"";
                    }
                    else {
                        try {
                            Message(""No record found"", ""Alert"");
                            $(""#btnGenerateReport"").removeAttr(""disabled"");
                            $("".loader"").hide();
                            selectedIndex = 0;
                            changeCarousel();
                            status = ""error"";
                        } catch (e) {
                        }
                    }
                    TextBoxFocus();
                },
                complete: function () {
                    $("".loader"").hide();
                    $(""#btnGenerateReport"").removeAttr(""disabled"");
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                },
             ");
            // complete runs after success or error and restores the button, opacity and pointer
            // events, so the page is unblocked in both cases.
            WriteLiteral(@"   error: function (data, status, jqXHR) {   // alert(jqXHR + ""    error"" + data + status);
                    status = ""error"";
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                }
            });

    }


</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled in by the framework when the page is activated; the private setter keeps page
        /// code from replacing these services.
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
