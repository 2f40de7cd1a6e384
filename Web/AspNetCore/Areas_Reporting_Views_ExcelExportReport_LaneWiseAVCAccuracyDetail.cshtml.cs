/*
 * Renders the lane-wise AVC accuracy detail report page: one script element, then styles, a filter
 * form and inline JavaScript, all written to the response in order by ExecuteAsync. The tag helper
 * fields serve only the leading script element, whose src is resolved by a UrlResolutionTagHelper
 * before any literal markup is written. Values from the session (the NH2 flag, the project id and
 * the project type) and the PlazaiD view-data entry are written into the inline JavaScript, so the
 * browser sees them as literals. In the browser, Generate runs the validation chain, builds a
 * parameter list and hands it to GeneratedExcel. The carousel code turns between the filter panel
 * and the report container.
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

    #line default
    #line hidden
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using System.Data;

#line default
#line hidden
    using Microsoft.Extensions.Caching.Memory;

#line default
#line hidden
    using System.Text;

#line default
#line hidden
    using System.Text.RegularExpressions;

#line default
#line hidden

#line default
#line hidden
    /// <summary>
    /// Records the SHA1 checksum and the path of the view source that this class renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"11749f7dde1834df7955d90c9e51379d5f274407", @"/Areas/Reporting/Views/ExcelExportReport/LaneWiseAVCAccuracyDetail.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_LaneWiseAVCAccuracyDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Context for the tag helper element currently being rendered. Begin sets it and End
        /// replaces it, so it is only meaningful between the two calls in ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to the current execution context and fills in its output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the scope manager below. It stays null until the property is first
        /// read.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created on first use with this page's writing-scope callbacks, so that tag helper child
        /// content is buffered instead of going straight into the response.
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
        /// Holds the UrlResolutionTagHelper for the script element. It rewrites an app-relative
        /// "~/" src into a path that includes the request's base path.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Emits the page strictly top to bottom. The resolved script tag comes first, then the
        /// layout assignment, then literal markup mixed with session and view-data values. The
        /// order of the Write calls is the order of the resulting HTML and script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Opens a scope for a script element with both start and end tags. The body delegate
            // is empty, so the element has no inline content of its own.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "11749f7dde1834df7955d90c9e51379d5f2744073395", async() => {
            });
            // The instance must be added to the context before RunAsync, or the src attribute is
            // written without being resolved.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Attaches the static src attribute that points at the page's own script file, so the
            // URL tag helper has something to resolve.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no tag helper set the content, the empty body delegate is run to produce it, so
            // the element is still written with an end tag.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End closes the scope opened by Begin; each Begin needs a matching End or later tag
            // helper scopes would nest wrongly.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n");
  
    // Assigned during execution; once this body has rendered, it is placed inside the shared
    // layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Document-ready script: BindDDL fills the lane, shift, lane direction and group-wise
            // dropdowns. Generate runs LaneWiseAVCAccuracyDetail only when IsValidControl returns
            // true. The report container starts hidden and both date boxes are set to today.
            WriteLiteral(@"<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>
<script type=""text/javascript"">
    var IsGerParam = """";
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 32, true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    LaneWiseAVCAccuracyDetail();
                }
            }
        });

        $('#divDataContainter').css(""display"", ""none"");

        GetCurrentSystemDate();
        GetCurrentPageName(3);

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var toda");
            // When RealTime is checked, both time boxes get the current HH:MM and the time fields
            // are shown. The hour 9 becomes '09' through ('0'+9).slice(-2), and 14 becomes '014'
            // and then '14'. When it is unchecked, the time fields are hidden.
            WriteLiteral("y = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n\r\n        // Session for NH2.\r\n        IsGerParam= ");
            // Write HTML-encodes the session string. The fallback "0" means the script assignment
            // always receives a value when the key is absent.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            // If the group-wise dropdown holds exactly two options, the second is selected. With a
            // placeholder plus one real option, that real option becomes the default. The header's
            // Export link calls GeneratedExcel with the report name only, unlike the Generate
            // path.
            WriteLiteral(";\r\n\r\n        //For set default report type if there is only one option in drop-down\r\n        const options = $(\'#ddlOperationType option\').toArray().map(it => $(it).val());\r\n        if (options.length == 2) $(\'#ddlOperationType\').val(options[1]);\r\n\r\n    });\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span onclick=\"Back()\">< Back</span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel(\'LaneWiseAVCAccuracyDetail\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n ");
            WriteLiteral(@"           </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // Writes asp-controller with zero value parts, so only the prefix and suffix appear
            // and the value is empty. No form tag helper runs on this page, so the attribute
            // reaches the browser as plain markup.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3902, "\"", 3919, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same handling as asp-controller: an empty asp-action attribute written as plain
            // markup.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3950, "\"", 3963, 0);
            EndWriteAttribute();
            // The RealTime checkbox controls whether time fields are shown and whether times are
            // added to the dates sent with the request.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s2"" style=""margin-left: 0px;width: 113px;top:10px;"">
                                    <div class=""w3-col s6"">
                                        <label style=""font-size: 14px;"">RealTime</label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:80px;"">
                                    </div>

                                </div>
                            </div>
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col ");
            WriteLiteral(@"s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:145px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-53px;"">
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            // An empty required attribute still marks the start time as required for the browser.
            // Generate is a plain button, though, so the checks that run come from IsValidControl.
            BeginWriteAttribute("required", " required=\"", 5755, "\"", 5766, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // An empty autofocus attribute is written the same way on the start time box.
            BeginWriteAttribute("autofocus", " autofocus=\"", 5786, "\"", 5798, 0);
            EndWriteAttribute();
            // The To Date block mirrors From Date. Its time field stays hidden until RealTime is
            // checked.
            WriteLiteral(@" style=""width: 100px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style="" width: 145px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:46px;"">
                                  ");
            WriteLiteral(@"          <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50""");
            // Required attribute on the end time box, written with an empty value like the start
            // time.
            BeginWriteAttribute("required", " required=\"", 6960, "\"", 6971, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Empty autofocus on the end time box, mirroring the start time input.
            BeginWriteAttribute("autofocus", " autofocus=\"", 6991, "\"", 7003, 0);
            EndWriteAttribute();
            // The lane list is a multi-select. Its selected ids are later joined by GetComboItems
            // into a comma list.
            WriteLiteral(@" style=""width: 100px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div");
            // Shift is also a multi-select and shares the name basic[] with the lane list. The
            // script reads both controls by id.
            WriteLiteral(@" class=""w3-row space"">
                                <div class=""w3-row"">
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
                          ");
            WriteLiteral(@"                  <div class=""w3-col s4"">
                                                <label>Lane Direction</label>
                                            </div>
                                            <div class=""w3-col s3"">
                                                <select id=""ddlLaneDirection"" style=""width:177px;"">-SELECT-</select>
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""w3-col s4"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s4"">
                                                <label>Type of Traffic</label>
                                            </div>
                                            <div class=""w3-col s6"">
                                                <select id=""ddlTollable"" style=""width:175px;height:30px"">
                   ");
            // Traffic type values 0 (All) and 1 (Tollable) are sent unchanged as the Tollable
            // int32 parameter.
            WriteLiteral(@"                                 <option value=""0"">All</option>
                                                    <option value=""1"">Tollable</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s4"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label>Group Wise<span style=""color:red;"">*</span></label>
                                    </div>
                                    <div class=""w3-col s6"">
                                        <select id=""ddlOperationType"" style=""width:175px;height:30px"">
                                            <option>-SELECT-</option>
                                        </s");
            // Reset is a real form reset. Generate has type button, so it never submits the form,
            // and only its click handler acts.
            WriteLiteral(@"elect>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s2 w3-right"">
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
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getEl");
            // The reset handler defers the date refill with setTimeout so it runs after the
            // browser has cleared the form; otherwise the reset would wipe the restored dates.
            // Carousel cells get the window height minus 150, so a 900px window gives 750px.
            WriteLiteral(@"ementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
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
    var radius, theta");
            // Filter and Back set the index to 0; validate and next set it to 2. With cellCount 3,
            // theta is 360/3 = 120, so index 2 rotates by -240 degrees. changeCarousel is called
            // above its declaration, which works because function declarations are hoisted.
            WriteLiteral(@";
    var etcTransactionList = [];

    $('.tran-filter').click(function () {
        selectedIndex = 0;
        rotateCarousel();
    });

    function Back() {
        selectedIndex = 0;
        rotateCarousel();
        $(""#btnBack"").hide();
    }

    $('.tran-validate').click(function () {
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
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    fun");
            // Radius is the distance that fits cellCount faces around the rotation axis. For a
            // 1200px wide carousel it is round(600 / tan(PI/3)) = round(346.4) = 346. Cells with
            // index below cellCount are shown at theta times their index; any others get opacity
            // 0.
            WriteLiteral(@"ction changeCarousel() {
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
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = ");
            // Each check runs only while status is still true, so only the first failing rule
            // reports its message. Time checks are added only in real-time mode.
            WriteLiteral(@"DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Group Wise required"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }
     //Function for search button c");
            // Builds the export parameters from the filter controls. The project id comes from the
            // session.
            WriteLiteral("lick after filter on UI\r\n    function LaneWiseAVCAccuracyDetail() {\r\n        parameter = [];\r\n        var projectId = ");
                   // Writes the session project id into the script as a bare number.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // In real-time mode each date gets the time plus seconds; a time of 08:30 adds '
            // 08:30:00' to the date value. The regex strips a trailing comma, so '3,5,' becomes
            // '3,5'. An empty lane or shift selection becomes '0', and empty shift text becomes
            // 'All'.
            WriteLiteral(@";
        var FromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
        var FromDate = $(""#txtFromDate"").val() + "" "" + FromTime + "":00"";
        var ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();
        }
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        //for getting Shift text on Report viewer.
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ?");
            // An empty direction value becomes 0 and an empty selected text becomes 'All'. The
            // group-wise value is split on '-', so OperationType holds an array of its parts.
            WriteLiteral(" 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n        var DirectionName = $(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        var Tollable = $(\"#ddlTollable\").val();\r\n        var OperationType = $(\"#ddlOperationType\").val().split(\"-\");\r\n\r\n        if (");
         // The cast to object lets ?? combine a nullable int with a string. If the key is missing,
         // the script compares the literal null with 1, the branch is skipped and no export
         // starts.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            parameter = [];\r\n            parameter.push({ Param: \"PlazaID\", Value:  ");
                                                   // The view-data entry PlazaiD is written as the
                                                   // PlazaID value. If it is a string, Write
                                                   // HTML-encodes it.
                                                   Write(ViewData["PlazaiD"]);

#line default
#line hidden
            // Each entry names a parameter, its value and a DbType label. The split OperationType
            // array is passed as a whole under the int32 label.
            WriteLiteral(", DbType: \"string\" });\r\n            parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n            parameter.push({ Param: \"Fromdate\", Value: FromDate, DbType: \"datetime\" });\r\n            parameter.push({ Param: \"ToDate\", Value: ToDate, DbType: \"datetime\" });\r\n            parameter.push({ Param: \"IsRealTime\", Value: isRealTime == true ? 1 : 0, DbType: \"int32\" });\r\n            parameter.push({ Param: \"LaneID\", Value: lane, DbType: \"string\" });\r\n            parameter.push({ Param: \"Shift\", Value: shift, DbType: \"string\" });\r\n            parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" });\r\n            parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n            parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n            parameter.push({ Param: \"Tollable\", Value: Tollable, DbType: \"int32\" });\r\n            parameter.push({ Param: \"OperationType\", Value: OperationType, DbType: \"int32\" });");
            // GeneratedExcel receives the report name and the parameter list, but only inside the
            // project type 1 branch.
            WriteLiteral("\r\n            GeneratedExcel(\'LaneWiseAVCAccuracyDetail\', parameter);\r\n\r\n        }\r\n        }\r\n\r\n\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor activator sets these injected helpers after the page is constructed and before
        /// ExecuteAsync runs. The private setters keep page code from replacing them.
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
        /// <summary>
        /// A static attribute shared by every render of this page. The value is an HtmlString, so
        /// it is written without further encoding and wrapped in double quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/LaneWiseAVCAccuracyDetail.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
