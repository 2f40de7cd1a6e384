/*
 * Renders the payment report filter page in one asynchronous pass that writes markup, a
 * URL-resolved script reference and inline JavaScript in document order. ExecuteAsync first picks
 * the shared layout. It then emits the filter form (date range, optional real-time time pickers,
 * operation type, shift, class and payment type), runs the tag helper that rewrites the script
 * element's app-relative src, and finally emits the client script. That script fills the dropdowns
 * on load, validates the inputs when Generate is clicked, and builds a parameter list for
 * GenerateReport. Two server values are baked into it at render time: ProjectID from session and
 * the PlazaiD entry from ViewData.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #line 1 "D:\Xpert_ETCFinal_07-07-2020\TMS_Plaza\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
#nullable restore
#line 2 "D:\Xpert_ETCFinal_07-07-2020\TMS_Plaza\tms-webapp\Areas\Reporting\Views\ReportViewer\DQRPaymentReport.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
    // Ties the class to its view source through a SHA1 checksum and the view's app-relative path.
    // The class derives from RazorPage<dynamic>, so the page has no typed model and reads its
    // server data from Session and ViewData instead.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"08f30d292f84b7876a0bf11e2c4bbd01b799721f", @"/Areas/Reporting/Views/ReportViewer/DQRPaymentReport.cshtml")]
    #nullable restore
    public class Areas_Reporting_Views_ReportViewer_DQRPaymentReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        /// <summary>
        /// Built once and shared by all renders because it never changes. The src value is an
        /// HtmlString, so it is emitted without HTML encoding. The URL resolution tag helper then
        /// turns the leading ~ into the application's base path.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/RalleLor.TMS.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        /// <summary>
        /// Context of the tag helper element being processed. It is set by the scope manager's
        /// Begin and replaced by End, so it is only meaningful between those two calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to a context against that element's output; on this page
        /// that is only the URL resolver on the script element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing store for the lazily created scope manager. It stays null until a tagged element
        /// is first rendered.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Gives the scope manager the page's own StartTagHelperWritingScope and
        /// EndTagHelperWritingScope callbacks, so child content of a tagged element can be buffered
        /// instead of written straight to the response.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Creation happens on first access only; later reads reuse the same manager, so
                // Begin and End always act on one shared stack of contexts.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Reassigned with a fresh instance each time the script element is processed, rather than
        /// reused across elements.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Output order equals call order: each WriteLiteral, attribute pair and tag helper block
        /// is appended in sequence, so moving a call moves that HTML.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 4 "D:\Xpert_ETCFinal_07-07-2020\TMS_Plaza\tms-webapp\Areas\Reporting\Views\ReportViewer\DQRPaymentReport.cshtml"
  
    // Set before any output so this page's markup becomes the body rendered inside the shared
    // layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Styles force left-aligned light labels inside carousel cells and pin multi-select
            // checkboxes to the left edge. After them comes the message box that scripts can fill
            // through lblMessage.
            WriteLiteral(@"


<style>

    .carousel__cell label {
        color: #c2c9d2 !important;
        text-align: left;
        display: block;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }

</style>


<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn""");
            // With an attribute value count of zero, the Begin/End pair writes only the prefix and
            // suffix. The result is an empty onclick on the close button. The numeric arguments
            // are source positions, not values.
            BeginWriteAttribute("onclick", " onclick=\"", 432, "\"", 442, 0);
            EndWriteAttribute();
            // Header row: the heading text is later passed to GenerateReport as the report title.
            // The back and export links sit in a hidden row, and export calls
            // GeneratedExcelDQRPayment with the report name.
            WriteLiteral(@">&time;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/DQRPaymentReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcelDQRPayment('DQRPaymentReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
     ");
            WriteLiteral(@"               <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // asp-controller and asp-action are written here as ordinary empty attributes. The
            // Generate button is type=button, so the form never posts, and the report request is
            // made entirely from script.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1603, "\"", 1620, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 1651, "\"", 1664, 0);
            EndWriteAttribute();
            // The RealTime checkbox switches the filter from whole days to date-plus-time; its
            // click handler further down shows or hides the two time pickers.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                                <br />
                            <div class=""w3-row"" id=""divRealTime"">
                                <div class=""w3-col s2"" style=""margin-left: 0px;width: 113px;top:10px;margin-top: -9px;"">
                                    <div class=""w3-col s6"">
                                        <label style=""font-size: 14px;"">RealTime</label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:77px;"">
                                    </div>

                                </div>
                            </div>
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <div cl");
            // From date input, plus a From time picker that starts hidden (display:none) until
            // RealTime is ticked.
            WriteLiteral(@"ass=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:135px;"" required />

                                        </div>
                                        <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-58px;"">
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            // The time pickers carry empty required and autofocus attributes. Because the form is
            // never submitted, the checks that actually apply come from IsValidControl, which
            // tests the times only in real-time mode.
            BeginWriteAttribute("required", " required=\"", 3532, "\"", 3543, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 3563, "\"", 3575, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 100px;"">
                                            </div>
                                        </div>

                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtToDate"" style=""width:135px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:-58px;"">
                                 ");
            // To time picker, mirroring the From side and likewise hidden until RealTime is
            // ticked.
            WriteLiteral(@"           <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50""");
            BeginWriteAttribute("required", " required=\"", 4738, "\"", 4749, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 4769, "\"", 4781, 0);
            EndWriteAttribute();
            // The Operation Type select is written empty and filled on document ready by BindDDL.
            // Its selected value is later split on a hyphen.
            WriteLiteral(@" style=""width: 100px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""optype"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlOperationType"" style=""width:172px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <br />
                            <div class=""w3-row");
            // Shift is a multi-select with a placeholder option. An empty selection is later sent
            // as "0" with display text "All".
            WriteLiteral(@" space"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Class</label>
                     ");
            // Class is a multi-select filled by BindComboDataReporting. An empty selection is
            // later sent as "0" with display text "All".
            WriteLiteral(@"                   </div>
                                        <div class=""w3-col s6"" style=""width:190px"">
                                            <select id=""ddlTCclass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Payment Type</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlPaymentType"" class=""col active"">
                                                <option value=""0"">All</o");
            // Payment type values 0, 1 and 2 (All, Dynamic, Static) are sent unchanged as an int32
            // parameter.
            WriteLiteral(@"ption>
                                                <option value=""1"">Dynamic</option>
                                                <option value=""2"">Static</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3 w3-right"">
                                    <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                    <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                                </div>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>

        <div cl");
            // The second carousel cell holds divReportContainer, written empty here.
            WriteLiteral("ass=\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n\r\n");
            // Opens a tag helper context for the script element. The long string is a unique id
            // for this element, and the empty lambda means the element has no child content to
            // render.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "08f30d292f84b7876a0bf11e2c4bbd01b799721f13934", async() => {
            }
            );
            // CreateTagHelper builds and activates the URL resolution helper for this render.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Attaches the static src attribute so the helper can resolve its ~ path before
            // output.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs the helper, which rewrites the src attribute on the output.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If the helper left the content untouched, the element's own (empty) child content is
            // rendered into the output, giving a plain <script src=...></script>.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished script element at the current position, so the external script
            // loads before the inline scripts that call its functions.
            Write(__tagHelperExecutionContext.Output);
            // End must pair with the Begin above; it pops this element's context and restores the
            // outer one.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // On document ready the dropdowns are bound and Generate runs DQRPayment only when
            // IsValidControl returns true. Reset rewrites the labels of the first two multi-select
            // widgets (ms-list-1 and ms-list-2) back to "All", because the native form reset does
            // not update those widgets.
            WriteLiteral(@"

<script type=""text/javascript"">
    $(document).ready(function () {
        BindComboDataReporting(""ddlTCclass"", ""mcs.SubClassID"", ""mcs.ShortDescription"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder"", true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    DQRPayment();
                }
            }
        });

        $('#divDataContainter').css(""display"", ""none"");
        GetCurrentSystemDate();
        GetCurrentPageName(3);

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";

        });


        $('#chkR");
            // Ticking RealTime prefills both time pickers with the current hour and minute,
            // zero-padded with ('0'+n).slice(-2). For example, 9:05 gives '0'+9 → "09", '0'+5 →
            // "05", so "09:05". Unticking only hides the pickers and keeps their values.
            WriteLiteral(@"ealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });
    });
</script>


<script>



    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementByI");
            // The reset handler defers GetCurrentSystemDate with setTimeout because the reset
            // event fires before the browser clears the fields; setting the dates immediately
            // would be wiped. Carousel cells are sized to the window height minus 150px.
            WriteLiteral(@"d(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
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

    $('.tran-filter').click(function (");
            // rotateCarousel turns the whole carousel by theta*selectedIndex*-1 degrees. With
            // theta 120 and index 2 the angle is -240deg. The .tran-count-details element is shown
            // only when the index is above 0.
            WriteLiteral(@") {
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
    });


    changeCarousel();
    fun");
            // changeCarousel spreads cells around a circle with theta = 360/cellCount. With
            // cellCount 3, theta is 120, and radius = round((cellWidth/2)/tan(PI/3)); a
            // 1200px-wide carousel gives round(600/1.732) = 346. Cells with index at or beyond
            // cellCount are hidden.
            WriteLiteral(@"ction changeCarousel() {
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
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required""");
            // The checks run in a chain: each runs only while status is still true, so the first
            // failure stops the rest and only its message applies. Order is required fields, no
            // future dates, from not after to, then the time checks, which run only in real-time
            // mode.
            WriteLiteral(@");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status");
            // parameter is a page-level array cleared at the start of each DQRPayment call, so
            // repeated clicks do not pile up old entries.
            WriteLiteral(";\r\n    }\r\n\r\n\r\n    var parameter = [];\r\n    //Function for search button click after filter on UI\r\n    function DQRPayment() {\r\n        parameter = [];\r\n        var ProjectID = ");
#nullable restore
#line 277 "D:\Xpert_ETCFinal_07-07-2020\TMS_Plaza\tms-webapp\Areas\Reporting\Views\ReportViewer\DQRPaymentReport.cshtml"
                    // The session ProjectID is written straight into the script as the JavaScript
                    // value of ProjectID.
                    Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // In real-time mode each date gets its time plus seconds appended. For example, the
            // date value plus " " plus "09:05" plus ":00" gives "yyyy-MM-dd 09:05:00"; otherwise
            // the bare date is sent. For shift and class, /,\s*$/ strips a trailing comma, so
            // "1,2," becomes "1,2", and an empty result falls back to "0" and "All".
            WriteLiteral(";\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            var FromDate = $(\"#txtFromDate\").val() + \" \" + fromTime + \":00\";\r\n            var ToDate = $(\"#txtToDate\").val() + \" \" + ToTime + \":00\";\r\n        }\r\n        else {\r\n            var FromDate = $(\"#txtFromDate\").val();\r\n            var ToDate = $(\"#txtToDate\").val();\r\n        }\r\n\r\n        var Shift = GetComboItems(\"ddlShiftType\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShiftType\").replace(/,\\s*$/, \"\");\r\n        var ShiftTypeText = GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\");\r\n        var Class = GetComboItems(\"ddlTCclass\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlTCclass\").replace(/,\\s*$/, \"\");\r\n        var ClassText = GetComboItemsText(\"ddlTCclass\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetCom");
            // The operation type value is split on "-", and only the part before the first hyphen
            // is sent, typed as int32, under the name validate.
            WriteLiteral(@"boItemsText(""ddlTCclass"").replace(/,\s*$/, """");
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var PaymentType = $(""#ddlPaymentType"").val();

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""PLAZAID"", Value:  ");
#nullable restore
#line 299 "D:\Xpert_ETCFinal_07-07-2020\TMS_Plaza\tms-webapp\Areas\Reporting\Views\ReportViewer\DQRPaymentReport.cshtml"
                         // The ViewData PlazaiD entry is written into the script as the PLAZAID
                         // value, at render time, with no quoting added around it.
                         Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // Twelve parameters are pushed in a fixed order, each with a name and DbType.
            // ClassText and ShiftTypeText carry display labels for the report viewer.
            // GenerateReport receives the report name, the list and the heading text.
            WriteLiteral(@", DbType: ""string"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param: ""validate"", Value: validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""Shift"", Value: Shift, DbType: ""string"" });
        parameter.push({ Param: ""Class"", Value: Class, DbType: ""string"" });
        parameter.push({ Param: ""PaymentType"", Value: PaymentType, DbType: ""int32"" });
        parameter.push({ Param: ""ClassText"", Value: ClassText, DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        GenerateReport('DQRPaymentReport', parameter, $(""#heading"").text());
    }
   

</script>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled by the view activator before ExecuteAsync runs,
        /// which makes Url, Json, Html, Component and the model expression provider available to
        /// the page.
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
