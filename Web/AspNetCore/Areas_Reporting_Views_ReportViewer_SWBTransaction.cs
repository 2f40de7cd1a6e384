/*
 * Renders the SWB transaction report page: a filter form, its inline CSS, and client script that
 * checks the filters, collects them into a stored-procedure parameter list, and then either passes
 * them to GenerateReport or downloads them as an Excel sheet. ExecuteAsync writes the markup in a
 * single ordered pass. Along the way it splices session values (roles, project type, project ID,
 * plaza name, a configuration flag) and ViewData plaza IDs into the script and markup, where they
 * become JavaScript literals that branch the client code. In the browser, Generate runs
 * IsValidControl. GetParam then fills the shared parameter array, and swbtransaction or
 * GeneratedExcel adds a plaza ID and picks the report name. The Excel path posts the parameters to
 * /Reporting/ReportViewer/GeneratedExcel and turns the returned JSON tables into an HTML table,
 * which it downloads as an .xls data URI.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Links the page class to the view path under Areas/Reporting and a SHA1 checksum of that
    /// file. The page model is typed as dynamic, and the body below never reads it.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"891bb5ca7bee9263b315232772b70bbdde654e02", @"/Areas/Reporting/Views/ReportViewer/SWBTransaction.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_SWBTransaction : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in call order with no awaits, so the text reaches the response
        /// exactly in the sequence of these Write and WriteLiteral calls. Moving a call moves its
        /// output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // The layout is applied only after this method has finished writing the body, so
            // setting it after the first literal still wraps the whole page in the shared layout.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // Opens the page script. On load it binds the filter dropdowns and wires Generate to
            // run IsValidControl first. If the checked download radio is csv, Generate exports to
            // Excel; any other value goes to swbtransaction. Reset sets the first five
            // multi-select labels back to All. Ticking RealTime fills both time boxes with the
            // current zero-padded time (9:05 becomes 09:05) and shows them. Changing plazas
            // rebinds lane directions: selections "3,7, " are trimmed to "3,7" and filter with
            // PlazaID IN (3,7), while an empty selection becomes "0" and uses the unfiltered
            // query.
            WriteLiteral("<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n    $(document).ready(function () {\r\n        BindDDL(\"ddlShift\", \"shift\", 0, false, false, true);\r\n        BindDDL(\"ddlLaneName\", \"laneconfiguration\", 5, false, false, true);\r\n        BindDDL(\"ddlUser\", \"audituser\", 0, false, false, true);\r\n        BindDDL(\"ddlOperationType\", \"tollxpert\", 29, true);\r\n        BindDDL(\"ddlLaneDirection\", \"lanedirection\", 0, false, false, false, true);\r\n        BindDDL(\"ddlClass\", \"auditsubclass\", 0, false, false, true);\r\n\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            \r\n            if (IsValidControl() == true) {\r\n                {\r\n                    var download = $('input[name=report]:checked', '.download_report');\r\n                    if (download.val() == \"csv\") {\r\n                        GeneratedExcel();\r\n                    }\r\n                    else {\r\n                        swbtransaction();\r\n                    }\r\n                }\r\n            }\r\n        });\r\n\r\n        GetCurrentSystemDate();\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-4 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-5 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n\r\n        $('#chkRealTime').click(function () {\r\n            if (this.checked == true) {\r\n                var today = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n\r\n        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        GetCurrentPageName(3);\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
            // The QRole session string is lower-cased and HTML-encoded into a quoted JavaScript
            // string. ToLower is called with no null check, so the session must hold QRole when
            // the page renders.
            Write(Context.Session.GetString("QRole").ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            // Same as QRole, for PRole. The PRole value later decides which plaza boxes show and
            // which report swbtransaction requests.
            Write(Context.Session.GetString("PRole").ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            // The project type is written as an unquoted number, so the script reads, for example,
            // `open" || 1== 1`. When the session has no value, the literal text null is written
            // instead, making the comparison `null== 1`, which is false in JavaScript.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Hides both plaza selectors for open-role users or project type 1. It shows them only
            // for si-role users on project type 2. In any other combination, the markup's default
            // visibility stays.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n         // Session for NH2.\r\n        IsGerParam= ");
            // The configuration flag is written without quotes, so it becomes a JavaScript
            // expression. A missing value falls back to 0. A stored "1" makes IsGerParam == 1
            // true, which shows the RealTime row and later selects the NH2 report and export
            // variants.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            // Closes the script and starts the markup: a dismissable message box, the heading
            // whose text later names the report and the download file, a hidden back link and
            // Export button, and the filter form inside the first carousel cell.
            WriteLiteral(";\r\n        if (IsGerParam == 1) {\r\n              $(\"#divRealTime\").show();\r\n\r\n        }\r\n        else {\r\n            $(\"#divRealTime\").hide();}\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/SWBTransaction\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel();\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->\r\n                    <form method=\"post\"");
            // Writes asp-controller with no values, so the output carries an empty
            // asp-controller="" attribute. The last argument is the count of values that follow,
            // here zero.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5542, "\"", 5559, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same empty-attribute pattern for asp-action. The form is never submitted by this
            // page, because Generate is a plain button handled in script.
            BeginWriteAttribute("asp-action", " asp-action=\"", 5590, "\"", 5603, 0);
            EndWriteAttribute();
            // The RealTime row, which the NH2 flag shows or hides, and the From Date input. The
            // From Date input is followed by a start-time box inside divFromTime, which stays
            // hidden until RealTime is ticked.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <br />\r\n                            <div class=\"w3-row\" id=\"divRealTime\">\r\n                                <div class=\"w3-col s2\" style=\"margin-left: 0px;width: 113px;top:10px;margin-top: -9px;\">\r\n                                    <div class=\"w3-col s8\">\r\n                                        <label style=\"font-size: 14px;\">RealTime</label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height:14px;width:15px;margin-left:77px;\">\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s3\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:120px;\" required />\r\n\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divFromTime\" style=\"display: none;margin-left:-75px;\">\r\n                                            <div class=\"w3-col s3\">\r\n                                                <input type=\"time\" id=\"txtStartTimeTrans\" maxlength=\"40\"");
            // Writes required with an empty value. In HTML, the presence of a boolean attribute is
            // what counts, so the time box is still marked required.
            BeginWriteAttribute("required", " required=\"", 7465, "\"", 7476, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // autofocus is written empty as well, and presence alone turns it on.
            BeginWriteAttribute("autofocus", " autofocus=\"", 7496, "\"", 7508, 0);
            EndWriteAttribute();
            // Closes the start-time box and lays out the To Date input with its hidden end-time
            // box, divToTime, which mirrors the From side.
            WriteLiteral(@" style=""width: 75px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""date"" id=""txtToDate"" style=""width:120px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:-75px;"">
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""40""");
            // Empty-valued required on the end-time box, taking effect by presence as on the
            // start-time box.
            BeginWriteAttribute("required", " required=\"", 8668, "\"", 8679, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Empty-valued autofocus on the end-time box.
            BeginWriteAttribute("autofocus", " autofocus=\"", 8699, "\"", 8711, 0);
            EndWriteAttribute();
            // Lane and Class are multi-selects whose placeholder options are replaced when BindDDL
            // fills them. GetParam reads their picks through GetComboItems and GetComboItemsText.
            WriteLiteral(" style=\"width: 75px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Lane</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s8\">\r\n                                            <select id=\"ddlLaneName\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                      ");
            // Continues the Class select and opens the second filter row with the Shift label.
            WriteLiteral(@"              <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
          ");
            // The Shift and User multi-selects. When nothing is picked in them, their values are
            // sent as "0".
            WriteLiteral(@"                              </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Sel");
            // Lane Direction is a single select. GetParam maps an empty value to 0 and an empty
            // selected text to All. Operation Type starts the next cell.
            WriteLiteral(@"ect-</option>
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
                                            <select id=""ddlLaneDirection"" style=""width:176px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                            ");
            // Operation Type is the only required dropdown that IsValidControl checks. Its value
            // is later split on "-". The hidden plaza multi-select below feeds PlazaList and
            // plazaName.
            WriteLiteral(@"                <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:177px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClosetoll");
            // The Source Plaza select is disabled and holds one option: the current plaza from
            // ViewData and the session.
            WriteLiteral(@"PlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlSourcePlaza"" style=""width:172px; margin-left:-22px"" disabled>
                                                <option");
            // Writes the option's value attribute from a single value, HTML-encoded.
            BeginWriteAttribute("value", " value=\"", 14651, "\"", 14679, 1);
            WriteAttributeValue("", 14659, ViewData["PlazaID"], 14659, 20, false);
            EndWriteAttribute();
            WriteLiteral(">");
            // The plaza name from the session becomes the option text, HTML-encoded.
            Write(Context.Session.GetString("PlazaName"));
            // The Destination Plaza select, filled on load, supplies DestinationPlazaID.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label style=""width: 96px;"">Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 177px; margin-left: -22px "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <br />
                            <div cl");
            // The csv radio is checked by default, so Generate exports to Excel unless pdf or view
            // is chosen; both of those go to swbtransaction. Reset is a type=reset button, which
            // fires the form reset handler. Generate is type=button, so clicking it never submits
            // the form.
            WriteLiteral(@"ass=""w3-col s5 w3-right"">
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
                            </div>

");
            // Closes the form and adds the empty report container in the second carousel cell. The
            // script below sets today's date in both date boxes. The setTimeout in the reset
            // handler runs after the browser has cleared the fields, so today's date survives a
            // reset. The carousel math gives theta = 360/3 = 120 degrees. For an 900px-wide
            // carousel, the radius is round(450 / tan(60°)) = 260px. Selecting index 1 rotates by
            // -120 degrees. IsValidControl only runs each check while every earlier one has
            // passed, so just the first failing message appears. The time checks apply only when
            // RealTime is ticked.
            WriteLiteral(@"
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
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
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
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }

        return status;
    }

    var parameter = [];
    var PlazaList = 0;
    function swbtransaction() {
        parameter = GetParam();

          if (");
            // Project type is written as a bare number again. Type 1 adds PLAZAID and requests the
            // NH2 report when IsGerParam is 1, otherwise the standard one. The two ifs are
            // separate but their conditions cannot both be true, and a type other than 1 or 2
            // requests no report at all.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n             {\r\n              parameter.push({ Param: \"PLAZAID\", Value:  ");
            // The ViewData value is written without quotes, so it lands in the script as a bare
            // literal for the PLAZAID parameter.
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"string\" });\r\n\r\n              if (IsGerParam == 1) {\r\n                  GenerateReport(\'swbtransaction_NH2\', parameter, $(\"#heading\").text());\r\n              }\r\n             else {\r\n                  GenerateReport(\'swbtransaction\', parameter, $(\"#heading\").text());\r\n            }\r\n        }\r\n\r\n            if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // For project type 2, si-role users send their own plaza as PlazaID to the standard
            // report. Other users send PlazaList, which the preceding GetParam call has just set,
            // to the SwbtransactionCT report, and the heading is not passed.
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaiD"]);
            // After the plaza value, swbtransaction closes and GetParam begins. GetParam empties
            // the shared parameter array before filling it, so repeated Generate clicks never
            // build up duplicate entries from earlier runs.
            WriteLiteral(", DbType: \"string\" });\r\n                    GenerateReport(\'swbtransaction\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                    parameter.push({ Param: \"PLAZAID\", Value: PlazaList, DbType: \"string\" });\r\n                    GenerateReport(\'SwbtransactionCT\', parameter);\r\n                }\r\n            }\r\n    }\r\n\r\n\r\n    function GetParam() {\r\n        parameter = [];\r\n        var l = document.querySelector(\"#ms-list-2 > div > a\").text;\r\n        var s = document.querySelector(\"#ms-list-1 > div > a\").text;\r\n        var u = document.querySelector(\"#ms-list-3 > div > a\").text;\r\n        var c = document.querySelector(\"#ms-list-4 > div > a\").text;\r\n\r\n        var ProjectID = ");
            // The session project ID is written as a bare number and sent as the int32 ProjectID
            // parameter.
            Write(Context.Session.GetInt32("ProjectID"));
            // With RealTime ticked, each date gets its time and seconds appended: a From time of
            // 08:30 becomes the date followed by " 08:30:00". Otherwise only the date is sent. For
            // each multi-select, the trailing comma is stripped; an empty result becomes "0" for
            // IDs and "All" for display text.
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
        var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var vehicleclass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");

        //for getting vehicle class text on Report viewer.
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");

        var p = """";
        if (");
            // For project type 1, p is set to "Unselect All". That forces plazaName to All and
            // PlazaList to 0, whatever the hidden plaza select holds.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
            // For project type 2, p takes the text of the fourth multi-select's anchor. Only when
            // that text equals "Unselect All" are the plaza filters treated as All and 0;
            // otherwise the plaza select's picks are used.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Lane direction falls back to 0, and its name to All, when empty. The operation type
            // value is split on "-", so "3-1" is sent as the array ["3","1"]. Parameters are
            // pushed in a fixed order, each with the DbType label the server side reads.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-4 > div > a"").text;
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
            PlazaList = 0;
        }
        else {
            PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: user, DbType: ""string"" });
        parameter.push({ Param: ""vehicleClass"", Value: vehicleclass, DbType: ""string"" });
        parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText, DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // Project type is sent as a bare number. When the session value is absent, the literal
            // null is written here.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // GeneratedExcel rebuilds the parameters and picks the NH2 export when IsGerParam is
            // 1. ExportSwbTrxnToExcel first appends a PlazaID to the shared array; that entry is
            // written into the script by the next call.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n\r\n\r\n        return parameter;\r\n    }\r\n\r\n    //Function for SWB Transaction Report export ot Excel\r\n\r\n    function GeneratedExcel() {\r\n        parameter = GetParam();\r\n        if (IsGerParam == 1) {\r\n            ExportSwbTrxnToExcelNH2(\'swbtransaction_NH2\', parameter);\r\n        }\r\n        else {\r\n            ExportSwbTrxnToExcel(\'swbtransaction\', parameter);\r\n        }\r\n    }\r\n\r\n\r\n    function ExportSwbTrxnToExcel(reportName, asyncronous = true) {\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
            // ViewData value written as a bare JavaScript literal for the export's PlazaID
            // parameter.
            Write(ViewData["PlazaiD"]);
            // Posts the report name and parameter list as form data. A non-empty reply is parsed
            // as JSON: Table supplies the data rows, and the first row of Table2 echoes the
            // filters and the generation time used in the header. An empty reply shows "No record
            // found".
            WriteLiteral(@", DbType: ""string"" });
       // confirmDialog(""Do you want to export report to Excel?"", (ans) => {
           // if (ans) {
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var newData = $.parseJSON(Result);
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            var plazaDet");
            // The sheet header is built from the first entry returned by GetPlazaDetailForReport:
            // plaza name, address, phone and who printed it. A logo image is placed on each side,
            // with its URL resolved against the page origin.
            WriteLiteral(@"ail = GetPlazaDetailForReport();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>");
            // The filter row shows the values echoed back in Table2, not the form fields. The
            // column titles that follow are fixed text.
            WriteLiteral(@"Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Date & Time:` + table2[0].Generatedatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FROMDATEPAR + `</td><td >To Date: ` + table2[0].TODATEPAR + `</td><td >Operation Type: ` + table2[0].Validate + `</td>
                            <td >User: ` + table2[0].UserIDpar + `</td><td >Lane: ` + table2[0].LaneIDpar + `</td><td >Shift: ` + table2[0].Shiftpar + `</td><td >Class: ` + table2[0].VehicleClassText + `</td>
                            <td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;

                            header += `<tr></tr>`

                            header += `<tr>
                   <th>Trxn Number</th>
                   <th>User</th>
                   <th>Lane No</th>
                   <th>MOP</th>
                   <th>Lane Trxn DateTime</th>
                   <th>SWB Trxn DateTime</th>
                   <th");
            // Each data row writes every property of the returned object in its enumeration order,
            // so cell order follows the server's column order, not the header list. A null
            // property gives an empty cell.
            WriteLiteral(@">Vehicle Number</th>
                   <th>Permissible Weight</th>
                   <th>TC Class</th>
                   <th>SWB User</th>
                   <th>SWB Class</th>
                   <th>SWB Lane No</th>
                   <th>Audit Class</th>
                   <th>Axle Count</th>
                   <th>Lane Weight</th>
                   <th>SWB Weight</th>
                   <th>Weight Difference</th>
                   <th>Collect/Refund</th>
                   <th>Status</th>
                   <th>Wim Paid Amount</th>
                   <th>SWB Paid Amount</th>
                   <th>SWB Refund</th>
                   <th>Audit Amount</th>
                   <th>Shortage/Excess</th>
                   </tr>`

                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td>` + (table1[i][key] == null ");
            // The totals add four numeric fields across all rows. For two rows with SWBPaidAmount
            // 100 and 50, the collected total is 150. In JavaScript addition a null counts as 0.
            WriteLiteral(@"? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                                header += `</tr>`;
                            }

                            var TotalCollectedAmount = 0; var TotalRefundAmount = 0; var TotalAuditAmount = 0; var TotalAuditShortageExcess = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                TotalCollectedAmount += table1[i].SWBPaidAmount;
                                TotalRefundAmount += table1[i].SWBRefundAmount;
                                TotalAuditAmount += table1[i].AuditAmount;
                                TotalAuditShortageExcess += table1[i].ShortageExcess;
                            }

                            header += `<tr><td colspan='2'>Total Transactions: ` + table1.length + `</td> <td colspan='9'></td><td colspan='3'>Total SWB Collected Amount: ` + TotalCollectedAmount + `</td> <td colspan='3'>Total SWB Refunded Amount: ` + TotalRe");
            // The finished table is base64-encoded into a data URI. encodeURIComponent followed by
            // unescape turns UTF-8 text into single-byte characters that btoa accepts. format
            // swaps each {word} for the matching ctx field; here name refers to window.name.
            WriteLiteral(@"fundAmount + `</td><td colspan='3'>Total Audit Amount: ` + TotalAuditAmount + `</td><td colspan='3'>Total Audit Shortage/Excess: ` + TotalAuditShortageExcess + `</td></tr>`;

                            header += `</table>`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
                                        return c[p];
                                    })
                                }

                            var ctx = {
                                worksheet: name || '',
                                table: data
                            };
                            var link = ");
            // A temporary link named after the heading, with a .xls extension, is clicked to start
            // the download. The error handler is empty, so a failed request shows nothing.
            WriteLiteral(@"document.createElement(""a"");
                            link.download = $(""#heading"").text() + "".xls"";
                            link.href = uri + base64(format(data, ctx))
                            link.click();
                        }
                        else {
                            $(""#btnExportData"").removeAttr(""style"");
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                        }
                    },
                    complete: function () {
                    },
                    error: function (data, status, jqXHR) {
                        // alert(jqXHR + ""    error"" + data + status);
                    }
                });
            //}
       // });
    }


    function ExportSwbTrxnToExcelNH2(reportName, asyncronous = true) {
        parameter.push({ Param: ""PLAZAID"", Value: ");
            // The NH2 export appends PLAZAID from the ViewData key PlazaID, written as a bare
            // literal.
            Write(ViewData["PlazaID"]);
            // Same request and header layout as the standard export, sent to the same endpoint
            // with the NH2 report name.
            WriteLiteral(@", DbType: ""string"" });
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var newData = $.parseJSON(Result);
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var path = window.location.origin;
      ");
            // Header styles and logo and plaza rows, identical to the standard export.
            WriteLiteral(@"                      var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Dat");
            // Filter row from Table2 followed by the fixed column titles, matching the standard
            // export.
            WriteLiteral(@"e & Time:` + table2[0].Generatedatetime + `</td > </tr>`;
                            header += `<tr><td>From Date: ` + table2[0].FROMDATEPAR + `</td><td >To Date: ` + table2[0].TODATEPAR + `</td><td >Operation Type: ` + table2[0].Validate + `</td>
                            <td >User: ` + table2[0].UserIDpar + `</td><td >Lane: ` + table2[0].LaneIDpar + `</td><td >Shift: ` + table2[0].Shiftpar + `</td><td >Class: ` + table2[0].VehicleClassText + `</td>
                            <td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;

                            header += `<tr></tr>`

                            header += `<tr>
                   <th>Trxn Number</th>
                   <th>User</th>
                   <th>Lane No</th>
                   <th>MOP</th>
                   <th>Lane Trxn DateTime</th>
                   <th>SWB Trxn DateTime</th>
                   <th>Vehicle Number</th>
                   <th>Permissible Weight</th>
                   <th>TC Class</th>
                   <th>SWB User</th>
                   <th>SWB Class</th>
                   <th>SWB Lane No</th>
                   <th>Audit Class</th>
                   <th>Axle Count</th>
                   <th>Lane Weight</th>
                   <th>SWB Weight</th>
                   <th>Weight Difference</th>
                   <th>Collect/Refund</th>
                   <th>Status</th>
                   <th>Wim Paid Amount</th>
                   <th>SWB Paid Amount</th>
                   <th>SWB Refund</th>
                   <th>Audit Amount</th>
                   <th>Shortage/Excess</th>
                   </tr>`

                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                           ");
            // Rows are written in the same way. The totals add one extra figure: NetSwbAmt is
            // audit minus refund, so audit 500 and refund 120 give 380. The spacer cell spans 6
            // columns instead of 9 to make room for it.
            WriteLiteral(@"     header += `</tr>`;
                            }

                            var TotalCollectedAmount = 0; var TotalRefundAmount = 0; var TotalAuditAmount = 0; var TotalAuditShortageExcess = 0; var NetSwbAmt = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                TotalCollectedAmount += table1[i].SWBPaidAmount;
                                TotalRefundAmount += table1[i].SWBRefundAmount;
                                TotalAuditAmount += table1[i].AuditAmount;
                                TotalAuditShortageExcess += table1[i].ShortageExcess;
                            }
                            NetSwbAmt = TotalAuditAmount - TotalRefundAmount;

                            header += `<tr><td colspan='2'>Total Transactions: ` + table1.length + `</td> <td colspan='6'></td><td colspan='3'>Total SWB Collected Amount: ` + TotalCollectedAmount + `</td> <td colspan='3'>Total SWB Refunded Amount: ` + TotalRefundAmoun");
            // Closes the totals row, then encodes the table into a base64 data URI as in the
            // standard export.
            WriteLiteral(@"t + `</td><td colspan='3'>Total Audit Amount: ` + TotalAuditAmount + `</td><td colspan='3'>Net SWB Amount: ` + NetSwbAmt + `</td><td colspan='3'>Total Audit Shortage/Excess: ` + TotalAuditShortageExcess + `</td></tr>`;

                            header += `</table>`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
                                        return c[p];
                                    })
                                }

                            var ctx = {
                                worksheet: name || '',
                                table: data
                          ");
            // Triggers the .xls download or reports that no record was found. As in the standard
            // export, request errors are silently ignored.
            WriteLiteral(@"  };
                            var link = document.createElement(""a"");
                            link.download = $(""#heading"").text() + "".xls"";
                            link.href = uri + base64(format(data, ctx))
                            link.click();
                        }
                        else {
                            $(""#btnExportData"").removeAttr(""style"");
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                        }
                    },
                    complete: function () {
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
        /// Set by the view activator from the request's services before ExecuteAsync runs. The
        /// private setter keeps page code from replacing it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected the same way; the body above builds its URLs by hand instead.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper, injected before rendering.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper, injected before rendering; the script above parses JSON itself with
        /// $.parseJSON.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the dynamic model, injected before rendering.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
