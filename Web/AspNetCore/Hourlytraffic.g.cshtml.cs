/*
 * Renders the hourly traffic report page: a filter form (dates, lane, shift, class, journey type,
 * lane direction, plaza, group-by, WIM status) inside a rotating carousel, plus the inline script
 * that fills the drop-downs, checks the input and requests the report. ExecuteAsync writes the
 * markup top to bottom and copies role, project type, project ID, plaza and NH2 values from the
 * session and ViewData straight into the inline JavaScript. In the browser, GetParameter turns the
 * form into a list of Param/Value/DbType entries. Hourlytraffic or reportName then choose a report
 * name from project type, group-by, role and the NH2 flag, and show the report or export it to
 * Excel.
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
#line 1 "~/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// Ties this class to the view source at the given path by a SHA1 checksum, so the Razor
    /// hosting layer can tell whether that view file still matches this class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b753001a12a0e9d51e87db1faf072561feed18b2", @"/Areas/Reporting/Views/ReportViewer/Hourlytraffic.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_Hourlytraffic : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Tag helper context for the element being rendered; Begin replaces it and End restores
        /// the enclosing one, so it is only meaningful between those two calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// A single runner for the page that executes every tag helper attached to the current
        /// execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first access from the page's StartTagHelperWritingScope and
        /// EndTagHelperWritingScope, so a tag helper's child content is captured in its own buffer
        /// instead of going straight into the page output.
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
        /// Holds the URL resolution helper for the script element; CreateTagHelper supplies a new
        /// instance on each render.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Every session and ViewData value used by the script is read here, while the page
        /// renders. The values baked into the JavaScript reflect the session when the page was
        /// requested, not when the user later clicks Generate.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Places this page's output in the body of the shared layout view at this path.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // Opens a scope for a script element written with both start and end tags. The empty
            // lambda gives it no inline child content, so only its src attribute matters. The
            // third argument identifies this element uniquely within the view.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "b753001a12a0e9d51e87db1faf072561feed18b23559", async() => {
            }
            );
            // The URL resolution helper is attached to the context so that it runs when the
            // context is executed below.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Adds the static src attribute declared at the end of the class; the helper rewrites
            // its leading ~ to the application base path.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs the attached helpers, which may change the element's attributes or content.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // The element's own body runs only when no helper has set content; that body is empty
            // here, so the script element stays empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Must pair with the Begin above; it closes this element's scope and returns the
            // enclosing context, which at page level is none.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Starts the inline style and page script. On document ready the six drop-downs are
            // bound. Generate runs IsValidControl first; if the checked download radio is "csv" it
            // calls reportName to export, while both PDF and View go to Hourlytraffic.
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n    $(document).ready(function () {\r\n        BindDDL(\"ddlShift\", \"shift\", 0, false, false, true);\r\n        BindDDL(\"ddlLaneName\", \"laneconfiguration\", 2, false, false, true);\r\n        BindDDL(\"ddlLaneDirection\", \"lanedirection\", 0, false, false, false, true);\r\n        BindDDL(\"ddlClass\", \"auditsubclass\", 0, false, false, true);\r\n        BindDDL(\"ddlOperationType\", \"tollxpert\", 43, true);\r\n        BindDDL(\"ddlMop\", \"paymentmeans\", 0, false, false, false, true);\r\n\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var download = $('input[name=report]:checked', '.download_report');\r\n                if (download.val() == \"csv\") {\r\n         ");
            // Fills both dates with today. Reset puts the three multi-select button labels back to
            // "All", because a form reset does not touch span text. On a plaza change, an empty
            // selection becomes "0" and lane directions are rebound with only the
            // Active/isApproved filter; otherwise the IDs form an IN list, e.g. "4,7," → "4,7" →
            // PlazaID IN (4,7).
            WriteLiteral("       reportName();\r\n                }\r\n                else {\r\n                    Hourlytraffic();\r\n                }\r\n\r\n\r\n            }\r\n        });\r\n\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And is");
            WriteLiteral("Approved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
            // Roles are lowercased before they go into the script, so the comparisons with "open"
            // and "si" below match whatever case the session holds.
            Write(Context.Session.GetString("QRole").ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            Write(Context.Session.GetString("PRole").ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            // A missing ProjectTypeID is written as the bare word null, so the script reads
            // "null== 1", which is false, rather than "== 1", which would not parse; ProjectTypeID
            // 1 renders "1== 1".
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Source and destination plaza blocks are hidden for the open role or project type 1,
            // shown for role si with project type 2, and otherwise left visible as in the markup.
            // Role si with type 1 still hides them, because the first test matches first.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n\r\n         // Session for NH2.\r\n        IsGerParam = ");
            // The NH2 flag is written without quotes, so the script gets a bare value such as 1 or
            // 0; a missing session entry falls back to 0. The loose == 1 test below then decides
            // whether the WIM status block is shown.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            // If Group By holds exactly two options, the placeholder and one real choice, the real
            // one (options[1]) is preselected. E.g. values ["-SELECT-", "1"] select "1". The
            // header follows, with a hidden Back link to this same page.
            WriteLiteral(";\r\n        if (IsGerParam == 1) {\r\n            $(\"#DivWimStatus\").show();\r\n        }\r\n        else {\r\n            $(\"#DivWimStatus\").hide();\r\n        }\r\n\r\n        //For set default report type if there is only one option in drop-down\r\n        const options = $('#ddlGroup option').toArray().map(it => $(it).val());\r\n        if (options.length == 2) $('#ddlGroup').val(options[1]);\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/Hourlytraffic\">< Back</a></span>\r\n                ");
            // The header's Export link calls reportName directly, taking the same path as Generate
            // with Excel chosen, but without running IsValidControl first.
            WriteLiteral(@"<span id=""btnExportData"" onclick=""reportName()"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post""");
            // No tag helper is attached to this form, so asp-controller and asp-action reach the
            // browser as literal empty attributes.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4723, "\"", 4740, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4771, "\"", 4784, 0);
            EndWriteAttribute();
            // Both date inputs carry required, but Generate is a plain button, so the browser's
            // own required check never runs; IsValidControl does the checking.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>From Date<span style=""");
            WriteLiteral(@"color:red;"">*</span></label>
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
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                     ");
            // Lane multi-select: selected IDs become LaneID and selected texts LaneNo, giving "0"
            // and "All" when nothing is chosen.
            WriteLiteral(@"                       <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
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
                                <div class=""w3-col s3"">
          ");
            // Journey Type (ddlMop) is a single select bound from payment means; its value is sent
            // as PaymentMean and its text is kept in JourneyType.
            WriteLiteral(@"                          <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Journey Type</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlMop"" style=""width:170px; height:32px"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">");
            // Shift multi-select: IDs are sent as Shift and texts as ShiftTypeText, with the same
            // "0"/"All" mapping when empty.
            WriteLiteral(@"
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
");
            // Lane Direction is a single select; an empty value is sent as 0 and an empty selected
            // text as "All".
            WriteLiteral(@"                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:172px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
");
            // The plaza multi-select sits in a hidden block and is itself display:none, yet
            // GetParameter still reads it for project type 2.
            WriteLiteral(@"                                        </div>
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
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
   ");
            // The source plaza select is disabled and holds a single option, so the user cannot
            // change it.
            WriteLiteral(@"                                 <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:172px; margin-left:-2px"" disabled>
                                                <option");
            // Because this attribute has a single value, a null ViewData["PlazaID"] drops the
            // whole value attribute instead of rendering value=""; the option's value then falls
            // back to its text.
            BeginWriteAttribute("value", " value=\"", 11309, "\"", 11337, 1);
WriteAttributeValue("", 11317, ViewData["PlazaID"], 11317, 20, false);
            EndWriteAttribute();
            WriteLiteral(">");
            // The option text is the plaza name from the session, HTML-encoded by Write.
            Write(Context.Session.GetString("PlazaName"));
            // The destination plaza list is bound on document ready from the plaza table; its
            // value is sent as DestinationPlazaID.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"" id=""DivDestinationPlaza"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label style=""width: 96px;"">Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 172px; margin-left: -22px"">
                                            </select>
                                        </div>
                                    </div>
                     ");
            // Group By is checked by RequiredDropdown in IsValidControl. Value 1 is class-wise and
            // value 2 lane-wise; value 2 switches the report to LaneWiseTraffic.
            WriteLiteral(@"           </div>
                            </div>
                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Group By<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"" style=""margin-left: -23px;"">
                                            <select id=""ddlGroup"" style=""width:175px;height:32px"">
                                                <option>-SELECT-</option>
                                                <option value=""1"">ClassWise</option>
                                                <option value=""2"">LaneWise</option>
                                            </select>
                                        </div>
                                    </div>
      ");
            // WIM status values are 2 All, 1 Overload and 0 Underload; its value and text are
            // added only on the NH2 or lane-wise paths.
            WriteLiteral(@"                          </div>

                                <div class=""w3-col s3"" id=""DivWimStatus"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label style=""width: 96px;"">
                                                Wim Status
                                            </label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlWimStatus"" style=""width: 172px; margin-left: -22px"">
                                                <option value=""2"">All</option>
                                                <option value=""1"">Overload</option>
                                                <option value=""0"">Underload</option>
                                            </select>
                                        </div>
                                    </div>
   ");
            // "csv" is checked by default and exports to Excel; "pdf" and "view" both go to
            // Hourlytraffic. Generate is type=button, so it never submits the form, while Reset is
            // type=reset and fires the form's reset event.
            WriteLiteral(@"                             </div>
                            </div>
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>

                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate ></button>
");
            // Date padding: month 3 gives '0'+3 = "03", which stays "03" after slice(-2); day 14
            // gives "014" → "14". This yields yyyy-mm-dd, the format date inputs need. The reset
            // handler refills the dates through setTimeout, because the browser restores default
            // values only after reset handlers finish. Cell height is window height minus 150,
            // e.g. 800 → "650px".
            WriteLiteral(@"                            </div>
                        </div>
                    </form>

                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y:auto!important; overflow-x:hidden!important;margin-top:20px; height:450px""></div>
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
        $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""p");
            // With cellCount 3, theta is 120 degrees and radius is round((width/2)/tan(π/3)); e.g.
            // width 900 gives 450/1.732 ≈ 259.8 → 260px. Each cell i is turned theta*i and pushed
            // out by radius, and rotateCarousel turns the ring by -theta*selectedIndex.
            // IsValidControl runs each check only while status is still true, so the first failure
            // shows its message and skips the rest.
            WriteLiteral(@"x"", ""transition"": ""height 1s ease-in-out"" });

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
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (status == true) status = RequiredDropdown(""ddlGroup"", ""Group by required"");
        return status;
    }

    var parameter = [];
    var JourneyType;
    var LaneNo;
    var vehicleClassText;
    var PlazaID;

    function GetParameter() {
        parameter = [];
         var l = document.querySelector(""#ms-list-2 > div > a"").text;
        var s = document.querySelector(""#ms-list-1 > div > a"").text;

        var ProjectID = ");
            // The session project ID is written as a bare number literal. Parameter was emptied
            // just above, so repeated clicks do not stack entries.
            Write(Context.Session.GetInt32("ProjectID"));
            // The regex strips a trailing comma and any whitespace after it, e.g. "2,5, " → "2,5".
            // An empty result is sent as "0" for IDs and "All" for display text.
            WriteLiteral(";\r\n        var fromDate = $(\"#txtFromDate\").val();\r\n        var toDate = $(\"#txtToDate\").val();\r\n\r\n\r\n            var Lane = GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n            var Shift = GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n            var ShiftTypeText = GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n              LaneNo = GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n\r\n\r\n        var Mop = $(\"#ddlMop\").val();\r\n        JourneyType = $(\"#ddlMop :selected\").text();\r\n\r\n        var p = \"\";\r\n\r\n        if (");
            // Project type 1 forces p to "Unselect All", which sends the plaza as All/0.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Project type 2 reads the text of the first link in the third multi-select. When that
            // text is "Unselect All", plazaName is "All" and PlazaList 0; otherwise both come from
            // the plaza list. Since var is function-scoped, both names exist after either branch.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-3 > div > a"").text;
        }

        if (p == ""Unselect All"")
        {
            var plazaName = ""All"";
        }
        else
        {
            var plazaName = GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :select");
            // Class IDs go out as vehicleClass and class texts as vehicleClassText, which is
            // page-level and keeps its value after the call.
            WriteLiteral("ed\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        var vehicleClass = GetComboItems(\"ddlClass\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClass\").replace(/,\\s*$/, \"\");\r\n        vehicleClassText = GetComboItemsText(\"ddlClass\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlClass\").replace(/,\\s*$/, \"\");\r\n        var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
            // PlazaID is written unquoted from ViewData, so the value becomes a script literal,
            // e.g. 12 renders "Value:  12". ViewData keys ignore case, so "PlazaiD" reads the same
            // entry as "PlazaID" above.
            Write(ViewData["PlazaiD"]);
            // Entries are pushed in a fixed order; DbType names the type each value is sent as.
            WriteLiteral(", DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Fromdate\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Shift\", Value: Shift, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: Lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"PaymentMean\", Value: Mop, DbType: \"int32\" });\r\n        parameter.push({ Param: \"VehicleClassText\", Value: vehicleClassText, DbType: \"string\" }); //Parameter for getting vehicle class text on Report viewer\r\n        parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" }); //Parameter for getting ShiftType text on Report viewer\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param:");
            WriteLiteral(" \"vehicleClass\", Value: vehicleClass, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
            // Sends the project type too, as null when the session has none.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n\r\n    function Hourlytraffic() {\r\n        parameter = GetParameter();\r\n\r\n        if (");
            // Hourlytraffic rebuilds the list, adds WIM entries where needed and chooses the
            // report name by project type.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Project type 1 with NH2 appends WimStatus and WimText, then requests LaneWiseTraffic
            // for Group By 2 and Hourlytraffic_NH2 otherwise.
            WriteLiteral("== 1)\r\n        {\r\n\r\n            if (IsGerParam == 1) {\r\n\r\n                var WimStatusText = $(\"#ddlWimStatus :selected\").text();\r\n                var WimStatus = $(\"#ddlWimStatus :selected\").val();\r\n               // parameter.push({ Param: \"PlazaID\", Value:  ");
            // This ViewData value lands inside a // comment in the script, so it does not change
            // the parameter list.
            Write(ViewData["PlazaiD"]);
            // Without NH2, only lane-wise grouping carries WIM entries; class-wise grouping
            // requests plain Hourlytraffic.
            WriteLiteral(@", DbType: ""string"" });
                parameter.push({ Param: ""WimStatus"", Value: WimStatus , DbType: ""int32"" });
                parameter.push({ Param: ""WimText"", Value: WimStatusText, DbType: ""string"" });
                if ($(""#ddlGroup"").val() == 2) {
                    GenerateReport('LaneWiseTraffic', parameter, $(""#heading"").text());
                }
                else {
                    GenerateReport('Hourlytraffic_NH2', parameter, $(""#heading"").text());
                }
            }
            else {
                if ($(""#ddlGroup"").val() == 2) {

                 var WimStatusText = $(""#ddlWimStatus :selected"").text();
                var WimStatus = $(""#ddlWimStatus :selected"").val();
                parameter.push({ Param: ""WimStatus"", Value: WimStatus , DbType: ""int32"" });
                parameter.push({ Param: ""WimText"", Value: WimStatusText, DbType: ""string"" });
               // parameter.push({ Param: ""PlazaID"", Value:  ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"string\" });\r\n                    GenerateReport(\'LaneWiseTraffic\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                  //  parameter.push({ Param: \"PlazaID\", Value:  ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"string\" });\r\n                    GenerateReport(\'Hourlytraffic\', parameter, $(\"#heading\").text());\r\n                }\r\n\r\n            }\r\n\r\n        }\r\n\r\n        if (");
            // Under project type 2, role si requests Hourlytraffic and any other role
            // HourlytrafficCT, both without WIM entries. A project type other than 1 or 2 requests
            // nothing.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2)\r\n        {\r\n            if (PRole == \"si\") {\r\n");
            // reportName makes the same choice for Excel. Any group other than 2 exports
            // Hourlytraffic_NH2 with WIM entries when NH2 is set, or plain Hourlytraffic
            // otherwise. The argument asyncronous = true assigns true to asyncronous and passes
            // true.
            WriteLiteral("                GenerateReport(\'Hourlytraffic\', parameter, $(\"#heading\").text());\r\n            }\r\n            else {\r\n             /*  parameter.push({ Param: \"PlazaID\", Value: PlazaList, DbType: \"string\" });*/\r\n                GenerateReport(\'HourlytrafficCT\', parameter, $(\"#heading\").text());\r\n            }\r\n        }\r\n    }\r\n\r\n    function reportName() {\r\n        parameter = GetParameter();\r\n        if ($(\"#ddlGroup\").val() != 2) {\r\n\r\n            if (IsGerParam == 1) {\r\n                 var WimStatusText = $(\"#ddlWimStatus :selected\").text();\r\n                var WimStatus = $(\"#ddlWimStatus :selected\").val();\r\n               // parameter.push({ Param: \"PlazaID\", Value:  ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""string"" });
                parameter.push({ Param: ""WimStatus"", Value: WimStatus , DbType: ""int32"" });
                parameter.push({ Param: ""WimText"", Value: WimStatusText, DbType: ""string"" });
                ExportToExcel_NH2(""Hourlytraffic_NH2"", asyncronous = true)
            }
            else {
                ExportToExcel(""Hourlytraffic"", asyncronous = true)
            }

        }
        else {
                var WimStatusText = $(""#ddlWimStatus :selected"").text();
                var WimStatus = $(""#ddlWimStatus :selected"").val();
              //  parameter.push({ Param: ""PlazaID"", Value:  ");
            Write(ViewData["PlazaiD"]);
            // For Group By 2 the list, WIM entries included, is handed to GeneratedExcel for
            // LaneWiseTraffic.
            WriteLiteral(@", DbType: ""string"" });
                parameter.push({ Param: ""WimStatus"", Value: WimStatus , DbType: ""int32"" });
                parameter.push({ Param: ""WimText"", Value: WimStatusText, DbType: ""string"" });
            GeneratedExcel(""LaneWiseTraffic"", parameter, asyncronous = true)

        }

    }

</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These injected properties are set by the MVC view activator before the page renders;
        /// their private setters leave that activation as the only writer.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
        /// <summary>
        /// Static, so one src attribute is shared by every render. HtmlString keeps the value from
        /// being encoded again. For an app at "/app", the helper turns "~/js/Hourlytraffic.js" into
        /// "/app/js/Hourlytraffic.js".
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/Hourlytraffic.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
