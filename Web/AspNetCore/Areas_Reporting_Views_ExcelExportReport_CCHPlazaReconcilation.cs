/*
 * Renders the CCH plaza reconciliation report page: a filter form, plus the browser script that
 * validates the filters and asks the server for an Excel export. ExecuteAsync writes its output in
 * a fixed order: a script tag whose src goes through the URL resolution tag helper, an inline
 * ready handler, CSS, the form markup, and then a second script with the carousel, validation and
 * export functions. The session's ProjectTypeID and ProjectID and ViewData["PlazaID"] are written
 * straight into the script text, so the browser sees them as literal values. The tag helper fields
 * share one execution context, which must be begun and ended around the single tag they handle.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;
    #line hidden
    /// <summary>
    /// Ties this page class to its .cshtml path and the SHA1 checksum of that source, so the Razor
    /// hosting layer can match the class to its view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"08e299f09cb5bdfbc2d2f755b60428964d6ff27c", @"/Areas/Reporting/Views/ExcelExportReport/CCHPlazaReconcilation.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_CCHPlazaReconcilation : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Created once per type, because the attribute never changes between requests. The "~/"
        /// prefix is left unresolved here; the URL resolution tag helper turns it into an
        /// app-relative path when the script tag runs.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/CCHPlazaReconcilation.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null;
        /// <summary>
        /// Holds the context for the one tag helper element currently open. It is replaced by Begin
        /// and restored by End, so it is only meaningful between those two calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to the current execution context, in the order they were
        /// added.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Builds the scope manager on first use from this page's StartTagHelperWritingScope and
        /// EndTagHelperWritingScope, so nested tag helper content is buffered by the page that owns
        /// it.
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
        /// Filled by CreateTagHelper inside ExecuteAsync, just before being added to the script
        /// tag's context; it is null before that.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning restore 0169
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page body in document order. Each literal chunk and each session value
        /// is appended to the output as it comes, so reordering the calls would reorder the HTML
        /// and break the script text that spans several calls.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opens a script element that has both a start and an end tag. The empty delegate is
            // its body, so the helper gets no child content. The string is only a unique id for
            // this tag occurrence.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "08e299f09cb5bdfbc2d2f755b60428964d6ff27c3366", async() => {
            }
            );
            // CreateTagHelper gets the helper through the page's activator rather than with new,
            // so any dependencies it needs are supplied.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // The src attribute is added as an HTML attribute the helpers can see and rewrite; the
            // URL resolution helper replaces the "~/js/..." value with a path under the request's
            // base path.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper has replaced the element's content, its body delegate still has to
            // run to produce the inner content; here that body is empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished script element, tag, resolved src and content, into the page
            // output.
            Write(__tagHelperExecutionContext.Output);
            // Ends the scope opened by Begin and hands back the enclosing context, which here is
            // none. Every Begin needs a matching End, or later tag helpers would nest inside this
            // one.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n");
  
    // Setting Layout while the body is executing still takes effect, because the layout is applied
    // only after ExecuteAsync has produced the body.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // Inside the ready handler, GetCurrentSystemDate zero-pads month and day with ('0' +
            // n).slice(-2): month index 2 gives '03', and day 12 gives '012'.slice(-2) = '12'. The
            // form's reset event fires before the browser restores default values, so the refill
            // is deferred with setTimeout to run after the reset has cleared the fields. Each
            // BindDDL call fills one select from a named source.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        function GetCurrentSystemDate() {\r\n            var today = new Date();\r\n            document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n            document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n            document.getElementById(\"txtStartTimeTrans\").value = today.getHours() + \":\" + today.getMinutes();\r\n            document.getElementById(\"txtEndTimeTrans\").value = today.getHours() + \":\" + today.getMinutes();\r\n        }\r\n        $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n        GetCurrentPageName(3);\r\n\r\n        BindDDL(\"ddlLaneName\", \"laneconfiguration\", 2, false, false, true);\r\n        BindDDL(\"ddlUserId\", \"audituser\", 0, false, false, true);\r\n        BindDDL(\"dd");
            // When the plaza changes, the lane direction list is bound again with the selected
            // plaza id, so the directions follow the chosen plaza. Generate sends the export
            // request only after IsValidControl returns true.
            WriteLiteral("lReasonType\", \"laneincidents\", 0, false, false, true);\r\n        BindDDL(\"ddlClass\", \"auditsubclass\", 0, false, false, true);\r\n        BindDDL(\"ddlLaneDirection\", \"lanedirection\", 0, false, false, false, true);\r\n        BindDDL(\"ddlOperationType\", \"tollxpert\", 29, true);\r\n\r\n\r\n        GetCurrentSystemDate();\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n           // $(\'#ddlLaneDirection\').removeAttr(\"disabled\");\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindDDL(\"ddlLaneDirection\", \"lanedirection\", Plazaid, true, false, false, true);\r\n        });\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                { GeneratePerformanceTrafficExcel(\'cchplazareconsilationreport\') }\r\n            }\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n ");
            // The Reset button is a type="reset" button, so this click handler runs alongside the
            // form's reset event. It sets the captions of the first four ms-list dropdown buttons
            // back to "All" and hides both time inputs.
            WriteLiteral(@"       document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
           // document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";   
            $(""#txtStartTimeTrans"").hide();
            $(""#txtEndTimeTrans"").hide();
        });

        if (");
       // ProjectTypeID's number is written straight into the script text, or null when the
       // session has none, so the comparison that follows always parses.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

            // Shows the plaza selector only when ProjectTypeID is 2; for any other value,
            // including null, DivPlaza keeps its hidden attribute. Ticking RealTime fills both
            // time inputs with the current time, zero-padded to HH:MM (9 hours and 5 minutes gives
            // "09:05"), and shows their containers. Unticking hides the containers but leaves the
            // values.
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
          //  $(""#ddlLaneDirection"").attr(""disabled"", true);
        }
        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                $(""#txtStartTimeTrans"").show();
                $(""#txtEndTimeTrans"").show();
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

</script>");
            // Line break between the closing script tag and the style block.
            WriteLiteral("\r\n");
            // Left-aligns labels inside the carousel cells and pins the multi-select checkboxes to
            // the left edge.
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n");
            // Starts the page layout: a message area closed by Hide(), a heading with an inline
            // "Wait" loader, and a hidden back link with an export button.
            WriteLiteral(@"<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong> Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/TollTrafficSummary"">< Back</a></span>
                <span id=""btnExportData""");
            // There are zero value parts, so only the prefix and the closing quote are written.
            // The Export span therefore gets an empty onclick attribute.
            BeginWriteAttribute("onclick", " onclick=\"", 4874, "\"", 4884, 0);
            EndWriteAttribute();
            // The carousel's first cell holds the filter form in a scroll area that scrolls
            // vertically only.
            WriteLiteral(@" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post"" enctype=""multipart/form-data""");
            // The form's asp-action is written as a plain empty attribute, because no form tag
            // helper is added to this page. The form is never posted natively: Generate is a
            // type="button" and sends data through ajax.
            BeginWriteAttribute("asp-action", " asp-action=\"", 5383, "\"", 5396, 0);
            EndWriteAttribute();
            // The DateStatus radio values, 1 for transaction date and 0 for tag read date, are
            // read later as IsTxntsDate and passed to the report unchanged.
            WriteLiteral(@" id=""frmcchplazareconcilation"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"" style=""font-size:16px; margin-left: 30px;"">
                                    Transaction Date <input id=""rdbTxntsDate"" type=""radio"" name=""DateStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                                    &nbsp;Tag Read Date <input id=""rdbTagReadDate"" type=""radio"" name=""DateStatus"" value=""0"" style=""width:15px;height:20px;"" />
                                </div>
                            </div>
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s2"" style=""margin-left: 0px;width: 113px;top:10px;"">
                                    <div class=""w3-col s6"">
                                        <label style=""font-size: 14px;"">RealTime</label>
                                    </");
            // The chkRealTime checkbox drives both the visibility of the time inputs and the
            // IsRealTime report parameter.
            WriteLiteral(@"div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:80px;"">
                                    </div>

                                </div>
                            </div>    <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:145px;"" required />
                              ");
            // divFromTime starts with display:none and is shown only by the RealTime click
            // handler.
            WriteLiteral(@"          </div>
                                        <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-53px;"">
                                            <div class=""w3-col s2"">
                                                <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            // Written as required="" with no value. In HTML an empty boolean attribute still
            // counts as present, so this time input is required and autofocus.
            BeginWriteAttribute("required", " required=\"", 7759, "\"", 7770, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 7790, "\"", 7802, 0);
            EndWriteAttribute();
            // To Date mirrors From Date: a required date input, followed by a time container that
            // is hidden until RealTime is ticked.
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
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtToDate"" style=""width:145px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:-54px;"">
                                   ");
            WriteLiteral(@"         <div class=""w3-col s2"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50""");
            // As with the start time, the empty required and autofocus attributes still switch
            // those behaviours on for the end time input.
            BeginWriteAttribute("required", " required=\"", 8963, "\"", 8974, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 8994, "\"", 9006, 0);
            EndWriteAttribute();
            // Operation Type starts empty and is filled by BindDDL. Its selected value is later
            // split on "-", and only the first part is sent as Validate.
            WriteLiteral(@" style=""width: 100px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""min-width:175px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-row space"">
                                <d");
            // Reason Code, Class and User are multi-selects. GetComboItems later joins their
            // chosen values with commas, and an empty selection becomes "0".
            WriteLiteral(@"iv class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Reason Code</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlReasonType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</label>
                                        </div>
          ");
            // Only the Class text is also sent in readable form, as VehicleClassText, with "All"
            // when nothing is chosen.
            WriteLiteral(@"                              <div class=""w3-col s6"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option value=""0"">-SELECT-</option>
                   ");
            // The User select starts with one option whose value is 0, before BindDDL fills it.
            WriteLiteral(@"                         </select>
                                        </div>
                                    </div>
                                </div>

                            </div>
                            <div class=""w3-row space"">

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlLaneName"" name=""basic[]"" style=""width:130px;"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </");
            // The Violation values 2, 1 and 0 for All, Yes and No are sent as the ViolationType
            // parameter as they are.
            WriteLiteral(@"div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Violation</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlVoilationType"" style=""width:175px;"">
                                                <option value=""2"">All</option>
                                                <option value=""1"">Yes</option>
                                                <option value=""0"">No</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                 ");
            // An empty Lane Direction value is sent as 0, and its display text falls back to
            // "All".
            WriteLiteral(@"                       <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlLaneDirection"" style=""width:175px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-row space"">

                                <div class=""w3-col s4"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                              ");
            // The plaza list is filled by BindPlaza. Its value is used only when ProjectTypeID is
            // 2, both for validation and for the PLAZAID parameter.
            WriteLiteral(@"              <select id=""ddlClosetollPlazaList"" style=""width:175px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s3 w3-right"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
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

<script type=""text/javascript"">
    //cchplazareconsilationreport
    function ");
            // Carousel layout: each cell's height is the window height minus 150 px, so a 900 px
            // window gives 750 px cells. cellCount is fixed at 3, so theta is 360 / 3 = 120
            // degrees between cells.
            WriteLiteral(@"GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtStartTimeTrans"").value = today.getHours() + "":"" + today.getMinutes();
        document.getElementById(""txtEndTimeTrans"").value = today.getHours() + "":"" + today.getMinutes();
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });
      var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set");
            // selectedIndex picks the face turned toward the viewer. rotateCarousel turns the
            // whole carousel by -theta × selectedIndex, so index 1 gives -120 degrees and index 2
            // gives -240 degrees. The .tran-count-details element is visible only when the index
            // is above 0.
            WriteLiteral(@" from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];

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
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran");
            // changeCarousel is called before its declaration, which works because function
            // declarations are hoisted. radius = round((cellSize / 2) / tan(π / cellCount)): a
            // 1200 px wide carousel gives 600 / tan(60°) ≈ 346.4, so 346 px. Cells with an index
            // of cellCount or more get opacity 0 and no transform.
            WriteLiteral(@"-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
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
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell");
            // changeCarousel ends by calling rotateCarousel, so the carousel is turned to
            // selectedIndex 0 once theta and radius are set.
            WriteLiteral(@"
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    $(""#btnCancelForm"").on(""click"", function () {
        document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
        // document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";
        $(""#txtStartTimeTrans"").hide();
        $(""#txtEndTimeTrans"").hide();
    });
      function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type requ");
            // Each check runs only while status is still true, so the user sees only the first
            // failing message. The checks run in this order: dates, operation type, then plaza
            // when ProjectTypeID is 2, dates not in the future, To not before From, and the time
            // pair only when RealTime is ticked.
            WriteLiteral("ired\");\r\n         if (");
       // The session's ProjectTypeID is written straight into the condition, or null when the
       // session has none, so the plaza check is added only for a value of 2.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

            WriteLiteral(@"== 2)
        {
            if (status == true) status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
        }
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }


    function GeneratePerformanceTrafficExce");
            // In real-time mode each date gets its time and ":00" appended, so a From time of
            // "14:30" is sent as "<from date> 14:30:00". Otherwise only the date part is sent.
            WriteLiteral(@"l(reportName, asyncronous = true) {
        console.log(""start : "" + new Date().toLocaleString());
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            FromDate = $(""#txtFromDate"").val();
            ToDate = $(""#txtToDate"").val();
        }
       var projectId = ");
                  // The session's ProjectID number is written straight into the script as the
                  // projectId value.
                  Write(Context.Session.GetInt32("ProjectID"));

            // The regex strips a trailing comma and any whitespace after it from the joined
            // selection, so "3,5," becomes "3,5". An empty result is sent as "0", meaning no
            // filter. Each value is computed twice, once for the test and once for the result. The
            // operation type value is split on "-" so that only the part before the first dash is
            // sent later.
            WriteLiteral(@";
       var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
       var reasonCode = GetComboItems(""ddlReasonType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlReasonType"").replace(/,\s*$/, """");
       var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
       var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
       var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
       var validate = $(""#ddlOperationType"").val().split(""-"");
       var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
       var Plazaid = $(""#ddlClosetollPlazaList"").val();
       var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
       var DirectionName = ");
            // IsTxntsDate comes from whichever DateStatus radio is checked. The parameter list is
            // built as an array of {Param, Value, DbType} objects for the server.
            WriteLiteral("$(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n       var violationType = $(\"#ddlVoilationType\").val();\r\n       var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n       var parameter = [];\r\n       switch (");
         // The switch is on the session's ProjectTypeID, written in as a number or null. A null or
         // any value other than 1 or 2 matches no case, and then no PLAZAID parameter is added.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

            WriteLiteral(@")        {
            case 1:
                parameter.push({ Param: ""PLAZAID"", Value: ");
                                                     // For project type 1 the plaza id comes from the
                                                     // server's ViewData["PlazaID"], written into the
                                                     // script text, instead of from the plaza dropdown.
                                                     Write(ViewData["PlazaID"]);

            WriteLiteral(@", DbType: ""int32"" });
                break;
            case 2:
                parameter.push({ Param: ""PLAZAID"", Value: Plazaid, DbType: ""int32"" });

            break;
        }
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
                               // ProjectTypeID is sent back to the server as a parameter, using
                               // the same session value that chose the plaza source above.
                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

            // Each parameter carries the DbType name the server side expects. The multi-select
            // values (LANEID, ReasonCode, UserID, vehicleClass) are sent as comma-separated
            // strings, not as integers.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""LANEID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""ReasonCode"", Value: reasonCode, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""vehicleClass"", Value: vehicleClass, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText, DbType: ""string"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param");
            // jQuery form-encodes the nested spParam array as indexed fields, such as
            // spParam[0][Param]. Passing asyncronous = false makes the request block the page
            // until it returns. beforeSend disables Generate, dims the body and turns off pointer
            // events; complete undoes all three whether the call succeeded or failed.
            WriteLiteral(@": ""ViolationType"", Value: violationType, DbType: ""int32"" });
        parameter.push({ Param: ""IsTxntsDate"", Value: IsTxntsDate, DbType: ""int32"" });
        console.log(""ajax start : "" + new Date().toLocaleString());
       $.ajax({
            type: 'POST',
            url: ""/Reporting/ExcelExportReport/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
           beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".loader"").css(""opacity"", ""1"");},
           success: function (Result) {
               $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                console.log(""ajax end : "" + new Date().toLocaleString());

                if (Result != """") {
                    console.log(""export start : """);
            WriteLiteral(" + new Date().toLocal");
            // A non-empty result goes to ExporttoExcel together with the report name. An empty
            // result, and also any ajax error, shows "No records found" for 5000 ms.
            WriteLiteral(@"eString());
                    ExporttoExcel(Result, reportName)
                    console.log(""export end : "" + new Date().toLocaleString());
                        ;
                }
               // else { Message(""No record found"", ""Alert""); }
                else { Message(""No records found"", ""alert"", 5000); }
            },
            complete: function () {
                $("".loader"").hide();
                $(""#btnGenerateReport"").removeAttr(""disabled"");
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            },
           error: function (data, status, jqXHR) {
               Message(""No records found"", ""alert"", 5000);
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
        /// Each property marked with RazorInject is set by the page activator from dependency
        /// injection before ExecuteAsync runs. This one resolves model expressions for tag helpers
        /// that use them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Builds URLs for the current request. It is available to page code, but the body above
        /// writes its URLs as fixed strings.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Invokes view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Serializes values to JSON for output into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Provides HTML helpers bound to this page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
