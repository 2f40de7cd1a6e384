/*
 * Renders the filter page for the AVC accuracy report. A Razor page's ExecuteAsync writes the
 * HTML, CSS and JavaScript into the shared layout, and as it goes it inserts session values
 * (roles, project IDs, plaza name) and ViewData["PlazaID"] into the script and markup. In the
 * browser, document-ready code fills the filter drop-downs, shows or hides plaza fields by role
 * and project type, and wires the Generate button. That button runs IsValidControl and then either
 * posts for an Excel export or passes the parameters to GenerateReport. Both paths call GetParam,
 * which reads every filter control into a list of name, value and type records. A rotating
 * carousel turns between the filter form cell and the report container cell.
 */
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
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;

    /// <summary>
    /// Records a SHA1 checksum of the view source at the given path, which ties this class to that
    /// .cshtml file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"83d0b4e3fccf19cd74544f2b19afa6c069700f84", @"/Areas/Reporting/Views/ReportViewer/AvcAccuracyNH2.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_AvcAccuracyNH2 : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole page in one pass, top to bottom. Session and ViewData values are
        /// written between literal chunks, often in the middle of a JavaScript statement, so each
        /// write must produce text that completes valid script where it lands.
        /// </summary>
        public override async Task ExecuteAsync()
        {
WriteLiteral("\r\n");
  
    // Renders this page's output inside the shared layout's body.
    Layout = "~/Views/Shared/_Layout.cshtml";


// Sets up page-wide role variables, then, on document ready, asks BindDDL to fill each filter list
// and fills the date boxes with today's date. The Generate handler only acts when IsValidControl
// returns true. It then reads whichever report radio is checked inside a .download_report element.
WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlUserId"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlGroup"", ""master"", 32);

        GetCurrentSystemDate();
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (");
            // Only the "csv" radio goes to GenerateExcel. Both "pdf" and "view" fall through to
            // GetAvcAccuracyData. The statement after this assigns IsGerParam.
            WriteLiteral("download.val() == \"csv\") {\r\n                        GenerateExcel();\r\n                    }\r\n                    else {\r\n                        GetAvcAccuracyData();\r\n                    }\r\n                }\r\n            }\r\n        });\r\n\r\n          // Session for NH2.\r\n        IsGerParam= ");
            // The session value is written with no quotes around it, so it becomes JavaScript
            // source text and not a string literal. The stored value must therefore be a valid
            // script expression.
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetString(Context.Session, "IsNH_2_Configuration"));
            // Reset restores the three multi-select button captions to "All" and hides both time
            // fields. The browser reset clears the inputs but not these custom captions. Changing
            // the plaza rebinds Lane Direction with that plaza's id. When the RealTime box is
            // checked, both time inputs get the current hour and minute, each padded to two digits
            // by slicing the last two characters of '0' plus the number (7 becomes "07").
            WriteLiteral(@";
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            $('#divFromTime').css(""display"", ""none"");
            $('#divToTime').css(""display"", ""none"");
        });

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindDDL(""ddlLaneDirection"", ""lanedirection"", Plazaid, true, false, false, true);
        });

        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        GetCurrentPageName(3);
        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.get");
            // Finishes the real-time toggle: unchecking hides both time fields again. It then
            // fills Destination Plaza and begins writing QRole into a quoted string.
            WriteLiteral("Hours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
            // Lowercased on the server so the client can compare it with lowercase literals.
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetString(Context.Session, "QRole")?.ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            // PRole is compared below with "open" and "si", so it is lowercased before it reaches
            // the page.
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetString(Context.Session, "PRole")?.ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            // When the session has no ProjectTypeID, the text null is written, so the client sees
            // "null== 1", which is false. When it is 1, the client sees "1== 1", and the source
            // and destination plaza fields are hidden. Either an "open" role or project type 1 is
            // enough to hide them.
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            // Shows the two plaza fields only when PRole is "si" and the project type is 2. Any
            // other combination leaves them as the markup rendered them.
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            // The option values are read when this code runs, and the count includes the first
            // placeholder option. When there are exactly two, for example "-SELECT-" and one
            // report type, the second is selected automatically. The markup that follows holds the
            // message box, the heading with a loader, and a Back/Export bar that starts hidden.
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n        //For set default report type if there is only one option in drop-down\r\n        const options = $(\'#ddlGroup option\').toArray().map(it => $(it).val());\r\n        if (options.length == 2) $(\'#ddlGroup\').val(options[1]);\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span onclick=\"Back()\">< Back</span>\r\n                <span id=\"btnExportData\" onclick=\"GenerateExcel(\'AvcAc");
            // The Export link passes 'AvcAccuracy', but GenerateExcel replaces that name based on
            // the Group Wise choice. The filter form that follows is never posted by the browser,
            // because Generate is type="button" and is handled in script.
            WriteLiteral(@"curacy');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // Zero attribute values are passed, so this renders as a plain empty asp-controller
            // attribute on the form.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5591, "\"", 5608, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Also renders as an empty attribute, like the controller attribute above.
            BeginWriteAttribute("asp-action", " asp-action=\"", 5639, "\"", 5652, 0);
            EndWriteAttribute();
            // The RealTime checkbox (chkRealTime) decides whether GetParam and IsValidControl take
            // the two time inputs into account.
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
            // From Date is a native date input. Its time companion stays hidden until RealTime is
            // checked.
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
            // Renders required="" on the start time input. HTML treats an empty-valued attribute
            // as present.
            BeginWriteAttribute("required", " required=\"", 7444, "\"", 7455, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Renders autofocus="" on the start time input, which HTML also treats as present.
            BeginWriteAttribute("autofocus", " autofocus=\"", 7475, "\"", 7487, 0);
            EndWriteAttribute();
            // To Date mirrors From Date, and its time field, divToTime, is toggled together with
            // divFromTime.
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
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:54px;"">
                                            ");
            WriteLiteral(@"<div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50""");
            // Renders required="" on the end time input, the same as for the start time.
            BeginWriteAttribute("required", " required=\"", 8649, "\"", 8660, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Renders autofocus="" on the end time input.
            BeginWriteAttribute("autofocus", " autofocus=\"", 8680, "\"", 8692, 0);
            EndWriteAttribute();
            // Operation Type starts empty and is filled by BindDDL on document ready. GetParam
            // splits its selected value on "-" to build VALIDATE.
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
                                            <select id=""ddlOperationType"" style=""width:177px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>

                            </div>

                            <div class=""w3-row space"">
                                <d");
            // Lane is a multi-select. GetParam reads its items through GetComboItems and sends "0"
            // when nothing is chosen.
            WriteLiteral(@"iv class=""w3-col s4"">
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

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                 ");
            // Shift is a multi-select. GetParam sends both its ids and its texts, and the text
            // becomes "All" when nothing is selected.
            WriteLiteral(@"                       <div class=""w3-col s6"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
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
                                                <option>-Select-</option>
                              ");
            // User is a multi-select whose ids are sent as USERID. Lane Direction is a single
            // select that GetParam turns into 0 when its value is empty.
            WriteLiteral(@"              </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:177px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div");
            // Group Wise is required. A value of 1 selects the AvcAccuracy report, and any other
            // value selects AvcAccuracySubClassBy_NH2.
            WriteLiteral(@" class=""w3-col s4"">
                                            <label>Group Wise<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlGroup"" style=""width:175px;height:30px"">
                                                <option>-SELECT-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Type of Traffic</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=");
            // Type of Traffic is sent as Tollable: 0 for All, 1 for Tollable only.
            WriteLiteral(@"""ddlTollable"" style=""width:175px;height:30px"">
                                                <option value=""0"">All</option>
                                                <option value=""1"">Tollable</option>
                                            </select>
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
                                            <select id=""ddlClosetollPlazaList"" style=""width:170px;"">
          ");
            // The Plaza Name block starts hidden, but its selected text and value still feed
            // PlazaName in GetParam. Source Plaza is disabled and holds one fixed option.
            WriteLiteral(@"                                  </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:177px; "" disabled>
                                                <option");
            // A single value is passed, so the attribute's rendering depends on that one value.
            BeginWriteAttribute("value", " value=\"", 15560, "\"", 15588, 1);
// The option value comes from ViewData["PlazaID"]. For a single-value attribute, a null value
// drops the whole value attribute.
WriteAttributeValue("", 15568, ViewData["PlazaID"], 15568, 20, false);
            EndWriteAttribute();
            WriteLiteral(">");
            // The option text is the session's plaza name, written HTML-encoded.
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetString(Context.Session, "PlazaName"));
            // Destination Plaza is filled on document ready, and its value is sent as
            // DestinationPlazaID.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 177px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s3 w3-right"">
                                <div class=""dow");
            // The csv radio is checked by default. The outer wrapper also carries the
            // download_report class, so the Generate handler's selector finds the View radio as
            // well as Excel and PDF. Reset and Generate end the form.
            WriteLiteral(@"nload_report"">
                                    <div class=""download_report"" style=""margin: 0px -1px 0px -130px "">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>

                </div>
            </div>
        </div>

        <div class=""carousel__ce");
            // The second carousel cell holds the report output. The form's reset handler refills
            // today's date through setTimeout, so that the refill runs after the browser's own
            // reset has cleared the fields. Each carousel cell is sized to the window height minus
            // 150 pixels.
            WriteLiteral(@"ll"">
            <div id=""divReportContainer""></div>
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
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel')");
            // Carousel state. cellCount is fixed at 3, so theta is 120 degrees, and selectedIndex
            // picks which face is turned to the front. Back returns to face 0 and hides the
            // Back/Export bar. Elements with the tran-filter and tran-validate classes jump to
            // faces 0 and 2.
            WriteLiteral(@";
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
            rotateFn + '(' + angle + 'deg)");
            // rotateCarousel turns the carousel by -theta × selectedIndex. For example, index 2
            // gives -240 degrees. Previous decrements the index with no lower bound, and Next
            // always jumps to 2. changeCarousel runs once at load. It sets theta and radius =
            // round((size/2)/tan(π/cellCount)); a width of 1200 gives round(600/1.732) = 346. It
            // then places each cell whose index is below cellCount at theta × i degrees.
            WriteLiteral(@"';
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
                cell.styl");
            // Cells beyond cellCount are hidden and untransformed. In IsValidControl, each check
            // runs only while status is still true, so only the first failing rule shows its
            // message. The order of checks is: required fields, dates not in the future, To not
            // before From, then DateCompareValidate.
            WriteLiteral(@"e.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = RequiredDropdown(""ddlGroup"", ""Please Select Group Wise"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareV");
            // In real-time mode, both times are also required and are checked against their dates.
            // GetParam starts by clearing the shared parameter array, then reads the project id
            // from the session as a bare number.
            WriteLiteral(@"alidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }

    //Function for search button click after filter on UI
    var parameter = [];
    function GetParam() {
        parameter = [];
        var projectId = ");
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            // In real-time mode, each date gets its time and ":00" appended. For example, a From
            // date with 09:30 becomes "<date> 09:30:00"; otherwise only the date is sent. Each
            // multi-select string has its trailing comma and spaces stripped, so "3,5, " becomes
            // "3,5", and an empty result becomes "0". VALIDATE is the operation-type value split
            // on "-", which gives an array.
            WriteLiteral(@";
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            var fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            var toDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            var fromDate = $(""#txtFromDate"").val();
            var toDate = $(""#txtToDate"").val();
        }
            var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
            var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
            var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");

        var validate = $(""#ddlOperationType"").val().split(""-"");
        //for getting Shift text on Report v");
            // Lane Direction becomes 0 when empty, and its text becomes "All" when empty. The
            // records are then pushed in a fixed order. Each record holds Param, Value and a
            // DbType name that goes with the request.
            WriteLiteral(@"iewer.
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var Tollable = $(""#ddlTollable"").val();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter = [];
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
    ");
            // Lane, shift and user lists are sent as comma-joined strings typed "string". Shift
            // also carries its display text.
            WriteLiteral(@"    parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""SHIFT"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""USERID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""VALIDATE"", Value: validate, DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // ProjectTypeID follows the same rule as above: the literal null when it is absent
            // from the session.
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            // GetAvcAccuracyData rebuilds the parameters through GetParam. It only builds a report
            // when the project type is 1; for any other type, including an absent one, it does
            // nothing.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"Tollable\", Value: Tollable, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n    function GetAvcAccuracyData() {\r\n        parameter = GetParam();\r\n\r\n           if (");
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            // Both branches append the same PlazaID. Group 1 renders the AvcAccuracy report, and
            // any other group renders AvcAccuracySubClassBy_NH2, titled with the heading text.
            WriteLiteral("== 1)\r\n           {\r\n               if ($(\"#ddlGroup\").val() == 1) {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n                   GenerateReport(\'AvcAccuracy\', parameter, $(\"#heading\").text());\r\n               }\r\n               else\r\n               {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaID"]);
            // GenerateExcel also starts from GetParam and adds PlazaID only for project type 1.
            // The reportName argument is always replaced based on Group Wise. asyncronous defaults
            // to true.
            WriteLiteral(", DbType: \"int32\" });\r\n                   GenerateReport(\'AvcAccuracySubClassBy_NH2\', parameter, $(\"#heading\").text());\r\n               }\r\n           }\r\n    }\r\n\r\n\r\n    var reportName;\r\n    function GenerateExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n         if (");
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n           {\r\n               if ($(\"#ddlGroup\").val() == 1) {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n               }\r\n               else\r\n               {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaID"]);
            // Posts the report name and parameter list as form data. beforeSend dims the body and
            // blocks pointer events for as long as the request is pending. A non-empty result is
            // passed to ExportAVCToExcel_NH2. An empty result shows "No record found".
            WriteLiteral(", DbType: \"int32\" });\r\n               }\r\n           }\r\n\r\n        if ($(\"#ddlGroup\").val() == 1) {\r\n            reportName = \'AvcAccuracy\';\r\n        }\r\n        else {\r\n            reportName = \'AvcAccuracySubClassBy_NH2\';\r\n        }\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");         },\r\n            success: function (Result) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                if (Result != \"\") {\r\n                        $(\".loader\").hide();\r\n                        $(\"#btnExportData\").removeAttr(\"style\");\r\n ");
            // complete runs after success or error and restores the loader, the export link and
            // the body. error only restores the body.
            WriteLiteral(@"                       ExportAVCToExcel_NH2(Result, reportName);
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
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
        /// Set by the Razor page activator through RazorInject. These helpers serve model
        /// expressions, URLs, view components, JSON and HTML for this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper, typed to the page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
