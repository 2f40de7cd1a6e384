/*
 * Renders the Schedule M report filter page as a Razor page. ExecuteAsync writes, in order, a
 * header comment, styles, a ready-time script, the filter form inside a two-cell carousel, and a
 * second script holding the carousel and report-request code. Session values (QRole, PRole,
 * ProjectTypeID, ProjectID, PlazaName) and ViewData entries are written straight into that markup
 * and script while the page renders, so each user's page carries their role and project type as
 * constants. In the browser, the Generate button runs IsValidControl and then scheduleMreport,
 * which packs the chosen filters into a parameter list for GenerateReport.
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

    #line default
    #line hidden

    #line default
    #line hidden

    #line default
    #line hidden

    #line default
    #line hidden

    #line default
    #line hidden

    #line default
    #line hidden
    using Microsoft.AspNetCore.Http.Features;

    #line default
    #line hidden
    /// <summary>
    /// The attribute records a SHA1 checksum next to the view path. The page derives from
    /// RazorPage&lt;dynamic&gt;, so it has no typed model and takes all its inputs from
    /// Context.Session and ViewData.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0f667eb3207955f00dc2cf9bb5112ca9c01e96e9", @"/Areas/Reporting/Views/ReportViewer/ScheduleMReport.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ScheduleMReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Runs synchronously despite being async, since nothing is awaited. Everything is emitted
        /// in one pass in document order. Because of this, the first script block can call GetYear,
        /// IsValidControl and scheduleMreport, which are declared in the later script block: the
        /// ready handler only runs once the whole page has loaded.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Written as an HTML comment, so it shows in the browser's page source but not on
            // screen.
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : TransactionVRN Report .\r\n      Date                              : 26-11-2020\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n");
            // Setting Layout makes this output the body of the shared layout, which is where the
            // jQuery and helper functions used below (BindComboDataReporting, BindPlaza,
            // RequiredValue, GenerateReport) must come from.
            Layout = "~/Views/Shared/_Layout.cshtml";

            WriteLiteral("\r\n");

            // Left-aligns labels inside carousel cells and pins the multiselect checkboxes to the
            // left edge.
            WriteLiteral("<style>\r\n\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n");

            // The ready handler fills the Year dropdown with six options, from five years back
            // through the current year. For a current year Y, the loop adds Y-5 … Y, and the list
            // then defaults to Y and today's month (getMonth() is zero-based, hence +1 to match
            // the 1–12 option values). The search click only builds the report when IsValidControl
            // returns true.
            WriteLiteral(@"
<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    $(document).ready(function () {
        GetYear();
        $(""#btnSearch"").on(""click"", function () {

            if (IsValidControl() == true) {
                {

                    scheduleMreport();

                }
            }
        });

        var today = new Date();
        var day = today.getDate() + """";
        var month = (today.getMonth() + 1) + """";
        var year = today.getFullYear() + """";
        GetCurrentPageName(3);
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
        $(""#ddlMonth"").val(month);

        BindComboDataReporting(""ddl");
            // Lane directions are first bound unfiltered. Picking a plaza re-enables the lane list
            // and rebinds it with "and PlazaID=" plus the selected value appended to the filter,
            // so the list narrows to that plaza. Destination plazas are bound once, limited to
            // rows with IsSource=0.
            WriteLiteral("LaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            $(\'#ddlLaneDirection\').removeAttr(\"disabled\");\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n\r\n        BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
            // GetString yields null for a missing key. The ?. then skips ToLower, and a null Write
            // emits nothing, so QRole ends up as an empty JavaScript string. Lower-casing lets the
            // script compare against "open" and "si" regardless of how the role was stored.
            Write(Context.Session.GetString("QRole")?.ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            Write(Context.Session.GetString("PRole")?.ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            // When ProjectTypeID is absent from session, the literal text null is written instead.
            // The script then compares null == 1 and null == 2, both false, so neither branch
            // changes the plaza sections.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // PRole "open" or project type 1 hides both source and destination plaza sections.
            // PRole "si" with type 2 shows them. Any other combination leaves the markup default,
            // in which both sections are visible.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
        }

    });

</script>
");
            // Page shell: a dismissable message box, a heading whose text is later passed to
            // GenerateReport as the report title, a hidden Back link, and a carousel. Its first
            // cell holds the filter form; its second is the empty divReportContainer.
            WriteLiteral(@"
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
                <span><a href=""/Reporting/ReportViewer/ScheduleMReport"">< Back</a></span>
            </div>

        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">

       ");
            WriteLiteral(@"             <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->

                    <form method=""post""");
            // Both attributes are written with zero value parts, so they render as empty
            // attributes on a plain form tag. The form is never submitted by Generate, whose click
            // handler is the only path to the report.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4132, "\"", 4149, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 4150, "\"", 4163, 0);
            EndWriteAttribute();
            // Year and Month carry red asterisks because IsValidControl requires both. The Year
            // select starts empty and is filled entirely by the ready script.
            WriteLiteral(@" id=""frmTransactionReport"">
                        <div class=""w3-container panelGeneral"" >
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Year<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlYear"" style=""width:140px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
           ");
            // The month option values are the plain numbers 1–12 without leading zeros. The ready
            // script sets the month with those unpadded numbers, and scheduleMreport copies them
            // unpadded into the filter date.
            WriteLiteral(@"                             <div class=""w3-col s3"">
                                            <label>Month<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlMonth"" style=""width:140px;"">
                                                <option value=""1"">January</option>
                                                <option value=""2"">February</option>
                                                <option value=""3"">March</option>
                                                <option value=""4"">April</option>
                                                <option value=""5"">May</option>
                                                <option value=""6"">June</option>
                                                <option value=""7"">July</option>
       ");
            WriteLiteral(@"                                         <option value=""8"">August</option>
                                                <option value=""9"">September</option>
                                                <option value=""10"">October</option>
                                                <option value=""11"">November</option>
                                                <option value=""12"">December</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <selec");
            // The DivPlaza section is hidden in markup, yet its plaza list is still bound and its
            // change handler still drives the lane direction list. Its selected text is what
            // scheduleMreport sends as PlazaName.
            WriteLiteral(@"t id=""ddlLaneDirection"" style=""width:152px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:140px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div");
            WriteLiteral(@" class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlSourcePlaza"" style=""width:152px; margin-left:32px;"" disabled>
                                                <option");
            // The source plaza list is disabled and holds one option. Its value comes from
            // ViewData["PlazaID"] and its text from the session's PlazaName, so the user sees
            // their plaza but cannot change it.
            BeginWriteAttribute("value", " value=\"", 8706, "\"", 8734, 1);
#nullable restore
// The false flag marks the value as non-literal, so Razor HTML-encodes whatever
// ViewData["PlazaID"] holds before writing it into the attribute.
WriteAttributeValue("", 8714, ViewData["PlazaID"], 8714, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
            // Write HTML-encodes the session plaza name, so characters such as < or & show as text
            // inside the option.
            Write(Context.Session.GetString("PlazaName"));
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div><br /><br />

                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 140px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>

                            </div>

                        </div>
                        <div class=""w3-padding""></div>  
    ");
            // The reset handler defers GetYear with setTimeout because the form's reset event
            // fires before the browser restores field values. Setting year and month immediately
            // would be overwritten, while the deferred call reselects the current year and month
            // afterwards. Generate is type="button", so it never submits the form.
            WriteLiteral(@"                    <div class=""w3-row  w3-right"">
                            <div class=""w3-col s12"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnSearch"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>

                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"">
            </div>
        </div>
    </div>
</div>


<script>
    function GetYear() {
        var curYear = (new Date()).getFullYear();
        $(""#ddlYear"").val(curYear);
        var today = new Date();
        $(""#ddlMonth"").val(today.getMonth() + 1);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetYear(); }) });
    var windHeight = $(w");
            // Each carousel cell is sized to the window height minus 150 pixels. cellCount is
            // fixed at 3, giving theta = 360 / 3 = 120 degrees per cell. Only two .carousel__cell
            // elements exist in the markup, so both stay visible, at 0 and 120 degrees.
            // rotateCarousel turns the carousel by -theta × selectedIndex: index 0 gives 0
            // degrees, and index 2, set by the next button, gives -240 degrees.
            WriteLiteral(@"indow).height();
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
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex =");
            // The count details are shown for any index above 0 and hidden on the filter view.
            // Because changeCarousel is a function declaration it is hoisted, so the call before
            // its definition works. That call sets theta and radius before any click handler can
            // run.
            WriteLiteral(@" 1;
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
 ");
            // Each cell is pushed out from the centre by the apothem of a regular polygon with
            // cellCount sides. For a carousel 900 px wide, (900 / 2) / tan(π / 3) = 450 / 1.732 ≈
            // 259.8, rounded to 260 px. Cells at or beyond cellCount would be faded out and
            // untransformed. IsValidControl chains its checks so that only the first failing
            // RequiredValue message appears.
            WriteLiteral(@"       radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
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
        if (status == true) status = RequiredValue(""ddlYear"", ""Start date time required"");
        if (status == true) status = RequiredValue(""ddlMonth"", ""End date time required"");
 
        return status;
    }

    function scheduleMreport() {
        var ProjectID = ");
            // ProjectID is written from session as a bare number into the script. FilterMonth is
            // the first of the chosen month, built without zero-padding, so March becomes year +
            // "-3-01". An empty lane direction becomes 0 and its label "All", which requests every
            // direction.
            Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(@";
        var year = $(""#ddlYear option:selected"").val();
        var month = $(""#ddlMonth option:selected"").val();
        var filterMonth = year + '-' + month + '-' + '01';
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var parameter = [];

        if (");
            // The two project-type branches are separate ifs on the same rendered constant, so at
            // most one of them runs. If ProjectTypeID is neither 1 nor 2, the click builds nothing
            // and no report is requested. Type 1 always requests scheduleMreport, passing the
            // heading text as the title.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n        {\r\n            parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n            parameter.push({ Param: \"PLAZAID\", Value:  ");
            // PLAZAID comes from ViewData at render time, not from any dropdown. The source plaza
            // shown to the user and the value sent both originate on the server.
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"int32\" });\r\n            parameter.push({ Param: \"FilterMonth\", Value: filterMonth, DbType: \"date\" });\r\n            parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n            parameter.push({ Param: \"ProjectTypeID\", Value: ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(", DbType: \"int32\" });\r\n            parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n            parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n            parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n            GenerateReport(\'scheduleMreport\', parameter, $(\"#heading\").text());\r\n        }\r\n\r\n        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Type 2 pushes the same eight parameters in the same order as type 1. Only the report
            // choice differs: PRole "si" gets scheduleMreport with the heading title, while every
            // other role gets ScheduleMreportCT with no title argument.
            WriteLiteral(@"== 2)
        {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
            parameter.push({ Param: ""PLAZAID"", Value: ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""int32"" });
            parameter.push({ Param: ""FilterMonth"", Value: filterMonth, DbType: ""date"" });
            parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
            parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // ProjectTypeID is sent as a parameter as well as used for branching, so the report
            // receives the same value that picked the branch.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@", DbType: ""int32"" });
            parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
            parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
            parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });

            if (PRole == ""si"") {
                GenerateReport('scheduleMreport', parameter, $(""#heading"").text());
            }
            else {
                GenerateReport('ScheduleMreportCT', parameter);
            }
        }

    }
</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These five properties are filled by Razor's property injection before ExecuteAsync runs;
        /// their private setters keep page code from replacing them. ExecuteAsync here uses none of
        /// them directly, relying on Context, ViewData, Layout and the Write methods instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url, Component, Json and Html follow the same injection pattern and are available to
        /// page code, though this page's markup and scripts are written without them.
        /// </summary>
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
