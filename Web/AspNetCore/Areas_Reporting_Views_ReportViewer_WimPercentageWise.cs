/*
 * Renders a report filter page and the browser script that turns the chosen filters into report
 * requests. ExecuteAsync writes the whole response in order: a style block, a first script, the
 * form markup, and a second script. A few session values (QRole, PRole, ProjectTypeID, ProjectID,
 * PlazaName) and ViewData["PlazaID"] are written straight into that script text, so they are fixed
 * for the life of the loaded page. On Generate, the script validates the form and builds a list of
 * {Param, Value, DbType} objects. It then either posts that list to
 * /Reporting/ReportViewer/GenerateReport, which shows or downloads a report file, or posts it to
 * /Reporting/ReportViewer/GeneratedExcel, which returns JSON that the script lays out as an HTML
 * table and downloads as .xls.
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
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 2 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    /// <summary>
    /// Pairs the page class with the view path
    /// /Areas/Reporting/Views/ReportViewer/WimPercentageWise.cshtml and a SHA1 checksum of that
    /// view's text, which the Razor hosting layer reads to identify the page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b2c333a3c3b08a00be0bd82c41b03d9c6362f52d", @"/Areas/Reporting/Views/ReportViewer/WimPercentageWise.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_WimPercentageWise : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Streams the page strictly top to bottom. Literal chunks are sometimes split in the
        /// middle of a word (for example "functi" followed by "on"), and only their joined output
        /// matters. Any edit to one chunk must therefore keep the concatenated HTML and JavaScript
        /// valid. Nothing here is awaited, which is why the async-without-await warning is switched
        /// off around this method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Leading line break; everything the method writes becomes the body that the layout
            // below wraps.
            WriteLiteral("\r\n");
#line 14 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
  
    // The layout is applied after this method finishes writing, so assigning it here, before the
    // rest of the output, still wraps the whole page in the shared layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The first document-ready handler fills four selects. Each BindComboDataReporting
            // call passes the target select id, two column names, a table or join expression and a
            // filter expression as text. The user list is filtered to role IDs 2, 7 and 3. It also
            // fills both date boxes with today's date and sets up the Generate button. QRole and
            // PRole start empty and are assigned further down inside the same handler.
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    $(document).ready(function () {\r\n        BindComboDataReporting(\"ddlLaneName\", \"TollLaneID\", \"LaneName\", \"MLaneConfiguration\", \"Active=1 And IsApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlShiftType\", \"ShiftID\", \"ShiftsType\", \"MOperationShift\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlUserId\", \"UserID\", \"UserID\", \"MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID\", \"mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnGenerateReport\").on(\"click\", functi");
            // Generate runs IsValidControl first. If the Excel radio (value csv, checked by
            // default) is selected, it calls GeneratedExcel; for both PDF and View it calls
            // GetWimPercentageWiseData. The Reset handler puts the text of the three multi-select
            // buttons (#ms-list-1 to #ms-list-3) back to "All". A native form reset only restores
            // form controls, not span text.
            WriteLiteral(@"on () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('WimPercentageWiseReport');
                }
                else {
                    GetWimPercentageWiseData();
                }
            }
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

");
            // Picking a plaza rebinds Lane Direction with the plaza id appended to the filter
            // text. For example, value 5 gives "Active=1 And isApproved=1 and PlazaID=5". The
            // destination plaza list is limited to rows with IsSource=0. The output then opens the
            // JavaScript string literal that receives QRole.
            WriteLiteral("        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n\r\n        BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
#line 47 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
           // Write HTML-encodes the lower-cased session value. A quote or ampersand therefore
           // lands inside the JavaScript string as an entity and does not end the literal.
           Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            // Closes the QRole string and opens the PRole string in the emitted script.
            WriteLiteral("\";\r\n        PRole = \"");
#line 48 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
           // Lower-casing makes the "open" and "si" comparisons below case-insensitive. For
           // example, a session value "SI" becomes "si" and matches.
           Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            // Starts the condition that decides whether the source and destination plaza blocks
            // are shown. The project type number is spliced in right after it.
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 50 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                           // Writes the project type as a bare number, or the word null when the
                           // session key is absent. With type 1 the script reads PRole == "open"
                           // || 1== 1, which is true for every role. With no type it reads null==
                           // 1, which is false, so only PRole "open" can make this branch true.
                           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The first branch hides both plaza blocks. The else-if shows them only when PRole is
            // "si" and the project type is 2. In every other combination neither branch runs, and
            // both divs keep their markup state, which is visible.
            WriteLiteral(@"== 1) {
            $(""#DivSourcePlaza"").hide();
            $(""#DivDestinationPlaza"").hide();
        }
        else if (PRole == ""si"" && ");
#line 53 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                // Same substitution as above. For example, PRole "si" with
                                // ProjectTypeID 2 gives "si" == "si" && 2== 2, so both plaza
                                // blocks are shown.
                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The page shell: a dismissable message box, a heading with a loader, and a Back link
            // with an Export button. That last row carries the hidden attribute until a report is
            // shown in the viewer. The carousel holding the filter form and the report viewer
            // starts here.
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
        }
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
                <div id=""heading""><strong></strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/WimPercentageWise"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('WimPercentageWiseReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>


    <div class=""carousel"">
        <div class=""c");
            // First carousel cell: a scrollable container that holds the filter form.
            WriteLiteral("arousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            // Writes asp-controller with an empty value as plain markup rather than a processed
            // attribute. The form is never submitted to an action: Generate is a type=button
            // element and requests go through ajax.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4851, "\"", 4868, 0);
            // Closes the empty asp-controller attribute with its quote.
            EndWriteAttribute();
            // Plain enctype attribute on the form; it has no effect on the ajax posts, which set
            // their own content type.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Writes asp-action with an empty value as plain markup, the same way as
            // asp-controller.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4899, "\"", 4912, 0);
            // Closes the empty asp-action attribute.
            EndWriteAttribute();
            // The form id is also the target of the 'form' reset handler in the second script.
            // Both date inputs are type=date, so their value is a yyyy-mm-dd string or empty.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s3\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:172px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div cl");
            // To Date mirrors From Date; IsValidControl compares the two, and both are sent as the
            // FROMDATE and TODATE parameters.
            WriteLiteral(@"ass=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlO");
            // The placeholder option has no value attribute, so its value is its text, "-SELECT-".
            // Options 1 and 2 are what GetParam sends as VALIDATE. Lane starts a multi-select that
            // GetComboItems reads later.
            WriteLiteral(@"perationType"" style=""width:172px;"">
                                                <option>-SELECT-</option>
                                                <option value=""1"">Before Audit</option>
                                                <option value=""2"">After Audit</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""mu");
            // Shift and User use the same multi-select markup as Lane. Each holds only a
            // placeholder option until the document-ready binding fills it.
            WriteLiteral(@"ltiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                          ");
            // User options come from the joined user and role tables bound on document ready.
            // Their selected values are sent as USERID.
            WriteLiteral(@"      </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col");
            // Lane Direction has text but no option element, so it stays empty until it is bound.
            // GetParam sends 0 and "All" while it is empty. DivPlaza starts hidden, yet GetParam
            // still reads its select for PlazaName, and the non-"si" type-2 report reads it for
            // PlazaID.
            WriteLiteral(@" s3"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:172px;"">
                                            </select>
        ");
            // The source plaza select is disabled and holds a single option built from ViewData
            // and the session. GetParam never reads it, so it is display only.
            WriteLiteral(@"                                </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:172px;"" disabled>
                                                <option");
            // Opens a single-valued value attribute for the only source plaza option.
            BeginWriteAttribute("value", " value=\"", 11726, "\"", 11754, 1);
#line 175 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
// With one attribute value, a null or false ViewData["PlazaID"] drops the whole value attribute.
// The option value then falls back to its text. Any other value is HTML-encoded.
WriteAttributeValue("", 11734, ViewData["PlazaID"], 11734, 20, false);

#line default
#line hidden
            // Writes the closing quote of the value attribute, unless the attribute was dropped.
            EndWriteAttribute();
            // Ends the opening option tag so the plaza name follows as its text.
            WriteLiteral(">");
#line 175 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                                          // The HTML-encoded session plaza name becomes the
                                                          // visible text of the option.
                                                          Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            // The destination plaza select is filled on document ready with non-source plazas. Its
            // value is sent as DestinationPlazaID. The download choices follow.
            WriteLiteral("</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\" id=\"DivDestinationPlaza\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label style=\"margin-left:99px; width: 96px;\">Dest. Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlDestinationPlaza\" style=\"width:172px; margin-left:133px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"w3-col s5 w3-ri");
            // Exactly one of the three radios named report is checked, and csv is checked by
            // default. The Generate handler and the ajax success handler both read the checked one
            // within .download_report. Reset is a real reset button, which fires the form reset
            // event handled in the second script.
            WriteLiteral(@"ght"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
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
        </d");
            // GetCurrentSystemDate builds yyyy-mm-dd with zero padding. A month index of 2 gives
            // '0' + 3 = '03', and day 15 gives '015' sliced to '15'. The reset handler waits on
            // setTimeout so the dates are refilled after the browser finishes clearing the fields,
            // not before. Carousel cells get the window height minus 150, so 900 becomes 750px.
            WriteLiteral(@"iv>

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
    var carouse");
            // The carousel state lives in page-level variables: the cells, the angle per cell, the
            // radius, and selectedIndex. selectedIndex chooses which cell faces the viewer. The
            // tran-filter, tran-list and tran-validate handlers set index 0, 1 or 2 and rotate.
            WriteLiteral(@"l = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3;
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
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIn");
            // The rotation angle is theta * selectedIndex * -1. With theta 120 and index 1, the
            // carousel gets translateZ(-radius) rotateY(-120deg). The count details are visible
            // only past index 0. changeCarousel runs once immediately so the cells have positions
            // before any rotation.
            WriteLiteral(@"dex * -1;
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
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transfo");
            // theta is 360 / 3 = 120, and the radius is half the cell size divided by tan(pi/3). A
            // 1200px-wide carousel gives round(600 / 1.732) = 346. Cell i sits at rotateY(120 *
            // i). Rotating to -120 therefore brings cell 1 to the front. Cells at index 3 or above
            // are made transparent and left untransformed.
            WriteLiteral(@"rm = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
");
            // Each check in IsValidControl runs only while status is still true, so checking stops
            // at the first one that returns anything else. GetWimPercentageWiseData rebuilds the
            // shared parameter list through GetParam, then adds PlazaID and picks the report
            // according to the project type spliced in below.
            WriteLiteral("        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n        return status;\r\n    }\r\n\r\n    //Function for search button click after filter on UI\r\n    var parameter = [];\r\n    function GetWimPercentageWiseData() {\r\n        parameter = GetParam();\r\n          if (");
#line 307 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
           // Becomes a numeric literal, or null when the session key is absent. In that case this
           // test and the type-2 test are both false, and no request is sent.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 1, the page's own PlazaID is appended last, and the heading text is
            // passed to the server as the Report field.
            WriteLiteral(@"== 1)
             {
            parameter.push({ Param: ""PlazaID"", Value: ");
#line 309 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                                 // ViewData["PlazaID"] is written unquoted, so a
                                                 // value of 12 becomes the JavaScript number literal
                                                 // in Value: 12.
                                                 Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Ends the type-1 branch after its WimPercen call and opens the separate type-2 test.
            WriteLiteral(@", DbType: ""int32"" });
              WimPercen('WimPercentageWiseReport', parameter, $(""#heading"").text());
             }

            if (");
#line 312 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
           // Same project type substitution, so at most one of the two branches can post.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For type 2, a PRole of "si" uses the page's PlazaID and the main report name. Any
            // other role sends the plaza chosen in ddlClosetollPlazaList with the CT report name
            // and no heading. jQuery serializes the undefined Report field as an empty string.
            WriteLiteral(@"== 2)
            {
                if (PRole == ""si"") {
                    parameter.push({ Param: ""PlazaID"", Value:  ");
#line 314 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                                             // Same unquoted ViewData plaza id as the type-1
                                                             // branch.
                                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
            // In the other-role branch the plaza value comes from the select as a string. GetParam
            // starts by emptying the shared list, so repeated Generate clicks do not pile up
            // entries.
            WriteLiteral(@", DbType: ""int32"" });
                    WimPercen('WimPercentageWiseReport', parameter, $(""#heading"").text());
                }
                else {
                    parameter.push({ Param: ""PlazaID"", Value: $(""#ddlClosetollPlazaList"").val(), DbType: ""int32"" });
                    WimPercen('WimPercentageWiseReportCT', parameter);
                }
            }
    }



    function GetParam() {
    parameter = [];
         var l = document.querySelector(""#ms-list-1 > div > a"").text;
        var s = document.querySelector(""#ms-list-2 > div > a"").text;
        var u = document.querySelector(""#ms-list-3 > div > a"").text;

        var projectId = ");
#line 329 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                   // The session ProjectID is written unquoted, so 4 becomes var projectId = 4;.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // For each multi-select, trailing commas and spaces are removed with /,\s*$/, and an
            // empty result becomes "0". For example, "3,5, " becomes "3,5". The shift labels fall
            // back to "All". An empty Lane Direction becomes the number 0; anything else is
            // trimmed.
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var validate = $(""#ddlOperationType"").val();

        //for getting Shift text on Report viewer.
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var Directio");
            // Builds the parameter list in a fixed order, each entry carrying a name, a value and
            // a DbType of int32, date or string. OPERATIONTYPE is always 10. The callers append
            // PlazaID after DestinationPlazaID, so PlazaID is always the final entry.
            WriteLiteral("nName = $(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n\r\n        parameter = [];\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"USERID\", Value: userId, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"SHIFT\", Value: shift, DbType: \"string\" });\r\n        parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" }); //Parameter for getting ShiftType text on Report viewer\r\n        parameter.push({ Param: \"VALIDATE\", Value: validate, DbType: \"int32\" });\r\n        parameter.push({ Param: \"OPERATIONTYPE\", Value: 10, DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaN");
            // PlazaName and DirectionName carry display text next to the ids. An empty Lane
            // Direction text falls back to "All".
            WriteLiteral("ame\", Value: plazaName, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 364 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                                        // Unquoted like the other session numbers. An absent
                                                        // project type becomes null, which jQuery sends as
                                                        // an empty value.
                                                        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // WimPercen posts form-encoded data, so jQuery expands spParam into fields like
            // spParam[0][Param], spParam[0][Value] and spParam[0][DbType]. Both callers use the
            // default asyncronous = false, so the request blocks the page. beforeSend disables
            // Generate, dims the body and turns off pointer events. A response exactly 81
            // characters long is split on ':' and its third piece, with a trailing '}]' removed,
            // is shown as an alert.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
        return parameter;

    }


    function WimPercen(reportName, parameterList, Report, asyncronous = false) {
        debugger;
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GenerateReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameterList, 'Report': Report}),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1""); },
            success: function (Result) {
                debugger;
                if (Result.length == 81) {
                    var dfd = [Result][0].split("":"");
                    Message(dfd[2].replace(/}]\s*$/, """"), ""ale");
            // For any other non-empty response, which is used as a file name, PDF downloads it
            // from /report-viewer/web/report/. View replaces spaces with %20 because the iframe
            // src is built without quotes, where a space would end the attribute. For example,
            // "Wim Report.pdf" becomes "Wim%20Report.pdf".
            WriteLiteral(@"rt"");
                }
                else {
                    if (Result != """") {
                        var download = $('input[name=report]:checked', '.download_report');
                        if (download.val() == ""pdf"")
                        {
                            DownloadPDFReport(window.location.origin + ""/report-viewer/web/report/"" + Result, reportName);
                                $(""#btnGenerateReport"").removeAttr(""disabled"");
                                $("".loader"").hide();
                                status = ""success"";
                        }
                        else
                        {
                            Result = Result.replaceAll("" "", ""%20"");
                        var pdfViewier = window.location.origin + ""/report-viewer/web/viewer.html?file=report/"" + Result;
                        $('#divReportContainer').empty();
                        $('#divReportContainer').html('<iframe id=""pdfReportViewer"" src=' + pdfViewier + ' title");
            // After the iframe loads into divReportContainer, index 1 turns the report cell to the
            // front and the Back link appears. An empty response alerts and turns back to the
            // form. TextBoxFocus follows both outcomes. complete runs after success and error
            // alike and restores the button and the page.
            WriteLiteral(@"=""webviewer"" frameborder=""0"" style=""width:100%;height:87vh;""></iframe>');
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        $("".loader"").hide();
                        selectedIndex = 1;
                        changeCarousel();
                        $(""#btnBack"").show();
                    }
                    }
                    else {
                        Message(""No record found"", ""Alert"");
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        selectedIndex = 0;
                        changeCarousel();
                        $("".loader"").hide();
                    } TextBoxFocus();
                }

            },
            complete: function () {
                $("".loader"").hide();
                $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: functio");
            // The Excel export always appends the page's ViewData PlazaID, whatever the project
            // type or role. By default it runs asynchronously, and while it is pending the Export
            // button stops taking clicks.
            WriteLiteral(@"n (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            }
        });
    }



    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value: ");
#line 450 "C:\Users\admin\Desktop\TrafficManagementSystem-VersionUpgradationFromNetCore2.1To3.1\trunk\tms-webapp\Areas\Reporting\Views\ReportViewer\WimPercentageWise.cshtml"
                                             // Unquoted ViewData plaza id, the same form as in the
                                             // view path.
                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
            // The response is a JSON string that holds Table (summary rows), Table1 (detail rows
            // grouped by WIMDISC) and Table3 (filter echo values in its first row). An empty
            // response skips all of this and alerts.
            WriteLiteral(@", DbType: ""int32"" });
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1""); },
            success: function (Result) {
                if (Result != """") {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var newData = $.parseJSON(Result);
                    var table = newData.Table;
                    var table1 = newData.Table1;
                    var table3 = newData.Table3;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = wind");
            // The workbook is plain HTML with an inline style block. The top row places two logo
            // images from /Upload/Company around the plaza name, address and phone taken from the
            // first plaza detail entry.
            WriteLiteral(@"ow.location.origin;
                    var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    header += `<table><tr><td colspan='3' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='3' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    header += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='3'>   Printed Date &");
            // The second and third rows echo the heading, the printing user, and Table3's
            // generation time and filter values. distinct keeps a value only at its first index,
            // so WIMDISC values A, B, A become A, B in first-seen order.
            WriteLiteral(@" Time: ` + table3[0].GenerateDatetime + `</td ></tr>`;
                    header += `<tr><td> From Date: ` + table3[0].FROMDATEPAR + `</td><td >To Date: ` + table3[0].TODATEPAR + `</td><td >Shift: ` + table3[0].SHIFTPAR + `</td><td >User: ` + table3[0].USERIDPAR + `</td><td >Operation Type: ` + table3[0].VALIDATEPAR + `</td><td>Direction:   ` + table3[0].DirectionName + `</td><td >Lane No.  :   ` + table3[0].LANEIDPAR + `</td></tr>`;
                    header += `<tr></tr>`;
                    debugger;
                    var description = [];
                    for (var i = 0; i < table1.length; i++) {
                        description.push(table1[i].WIMDISC);
                    }
                    const distinct = (value, index, self) => {
                        return self.indexOf(value) === index;
                    }
                    const desc = description.filter(distinct);
                    debugger;
                    for (i = 0; i < desc.length; i++) {
               ");
            // The sixteen running totals are reset for each WIMDISC group. The group title spans
            // 17 columns: one class column plus eight Traffic/Revenue pairs.
            WriteLiteral(@"         var totalSLTraffic = 0;
                        var totalSLAmount = 0;
                        var totalRJTraffic = 0;
                        var totalRJAmount = 0;
                        var totalRJVTraffic = 0;
                        var totalRJVAmount = 0;
                        var totalDRTraffic = 0;
                        var totalDRAmount = 0;
                        var totalMPTraffic = 0;
                        var totalMPAmount = 0;
                        var totalFASTAGTraffic = 0;
                        var totalFASTAGAmount = 0;
                        var totalExemptionTraffic = 0;
                        var totalExemptionAmount = 0;
                        var totalTotalTraffic = 0;
                        var totalTotalAmt = 0;
                        header += `<tr><td colspan='17' style='text-align:center; font-size:20px; background-color:#555; color:#fff'>` + desc[i] + `</td></tr>`;
                        header += `<tr><td rowspan='2' style='text-align:c");
            // The two-row header has Class spanning both rows. The eight category cells each span
            // two columns over the sixteen Traffic and Revenue cells. Every group scans all of
            // Table1 and keeps only its own rows, in Table1 order.
            WriteLiteral(@"enter;'>Class </td> <td colspan='2'style='text-align:center;'> Single Journey</td><td colspan='2'style='text-align:center;'> Return Journey</td><td colspan='2'style='text-align:center;'> Return Journey Validate</td><td colspan='2' style='text-align:center;'>District Registered</td> <td colspan='2' style='text-align:center;'>Smart Card</td><td colspan='2' style='text-align:center;'> FasTag </td><td colspan='2' style='text-align:center;'> Exemption </td> <td colspan='2' style='text-align:center;'> Total</td><tr>
                         <td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td></tr></tr> `;
                        for (j = 0; j < table1.length; j++) {
                            if (table1[j].WIMDISC == desc[i]) {
                                header += `<tr><td>` + table1[j].SU");
            // Each matching row writes 17 cells. The += totals rely on the JSON fields being
            // numbers; string values would be joined as text instead of added.
            WriteLiteral(@"BCLASS + `</td><td>` + table1[j].SLTraffic + `</td><td>` + table1[j].SLAmount + `</td><td>`
                                    + table1[j].RJTraffic + `</td><td>` + table1[j].RJAmount + `</td><td>` + table1[j].RJVTraffic + `</td><td>`
                                    + table1[j].RJVAmount + `</td><td>` + table1[j].DRTraffic + `</td><td>` + table1[j].DRAmount + `</td><td>`
                                    + table1[j].MPTraffic + `</td><td>` + table1[j].MPAmount + `</td><td>` + table1[j].FASTAGTraffic + `</td><td>`
                                    + table1[j].FASTAGAmount + `</td><td>` + table1[j].ExemptionTraffic + `</td><td>` + table1[j].ExemptionAmount + `</td><td>`
                                    + table1[j].TotalTraffic + `</td><td>` + table1[j].TotalAmt + `</td></tr>`;
                                totalSLTraffic += table1[j].SLTraffic;
                                totalSLAmount += table1[j].SLAmount;
                                totalRJTraffic += table1[j].RJTraffic;
      ");
            // Accumulates the remaining columns for the current group in the same order as its
            // cells.
            WriteLiteral(@"                          totalRJAmount += table1[j].RJAmount;
                                totalRJVTraffic += table1[j].RJVTraffic;
                                totalRJVAmount += table1[j].RJVAmount;
                                totalDRTraffic += table1[j].DRTraffic;
                                totalDRAmount += table1[j].DRAmount;
                                totalMPTraffic += table1[j].MPTraffic;
                                totalMPAmount += table1[j].MPAmount;
                                totalFASTAGTraffic += table1[j].FASTAGTraffic;
                                totalFASTAGAmount += table1[j].FASTAGAmount;
                                totalExemptionTraffic += table1[j].ExemptionTraffic;
                                totalExemptionAmount += table1[j].ExemptionAmount;
                                totalTotalTraffic += table1[j].TotalTraffic;
                                totalTotalAmt += table1[j].TotalAmt;
                            }
                       ");
            // After each group's rows comes a Total row from its sixteen sums and an empty row as
            // a spacer. A TOTAL SUMMARY block follows once every group is done.
            WriteLiteral(@" }
                        header += `<tr><td style='text-align:center;'> Total</td><td>` + totalSLTraffic + `</td><td>` + totalSLAmount + `</td><td>` + totalRJTraffic + `</td><td>`
                            + totalRJAmount + `</td><td>` + totalRJVTraffic + `</td><td>` + totalRJVAmount + `</td><td>` + totalDRTraffic + `</td><td>`
                            + totalDRAmount + `</td><td>` + totalMPTraffic + `</td><td>` + totalMPAmount + `</td><td>` + totalFASTAGTraffic + `</td><td>`
                            + totalFASTAGAmount + `</td><td>` + totalExemptionTraffic + `</td><td>` + totalExemptionAmount + `</td><td>`
                            + totalTotalTraffic + `</td><td>` + totalTotalAmt + `</td></tr>`;
                        header += `<tr></tr>`;
                    }
                    header += `<tr><td colspan='17' style='text-align:center; font-size:20px; background-color:#555; color:#fff'> TOTAL SUMMARY  </td></tr>`;
                    header += `<tr><td rowspan='2' style='text-align:");
            // The summary repeats the group header layout. Its totals start at zero once, because
            // the summary is a single block.
            WriteLiteral(@"center;'>Class </td> <td colspan='2'style='text-align:center;'> Single Journey</td><td colspan='2'style='text-align:center;'> Return Journey</td><td colspan='2'style='text-align:center;'> Return Journey Validate</td><td colspan='2' style='text-align:center;'>District Registered</td> <td colspan='2' style='text-align:center;'>Smart Card</td><td colspan='2' style='text-align:center;'> FasTag </td><td colspan='2' style='text-align:center;'> Exemption </td> <td colspan='2' style='text-align:center;'> Total</td><tr>
                   <td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td><td>Traffic </td><td>Revenue </td></tr></tr> `;

                    var SummtotalSLTraffic = 0;
                    var SummtotalSLAmount = 0;
                    var SummtotalRJTraffic = 0;
                    var SummtotalRJAmount = 0;
    ");
            // Summary rows come from Table, not Table1. Their last pair uses TotalSumTraffic and
            // TotalSumAmt in place of TotalTraffic and TotalAmt.
            WriteLiteral(@"                var SummtotalRJVTraffic = 0;
                    var SummtotalRJVAmount = 0;
                    var SummtotalDRTraffic = 0;
                    var SummtotalDRAmount = 0;
                    var SummtotalMPTraffic = 0;
                    var SummtotalMPAmount = 0;
                    var SummtotalFASTAGTraffic = 0;
                    var SummtotalFASTAGAmount = 0;
                    var SummtotalExemptionTraffic = 0;
                    var SummtotalExemptionAmount = 0;
                    var SummtotalTotalTraffic = 0;
                    var SummtotalTotalAmt = 0;

                    for (j = 0; j < table.length; j++) {
                        header += `<tr><td>` + table[j].SUBCLASS + `</td><td>` + table[j].SLTraffic + `</td><td>` + table[j].SLAmount + `</td><td>`
                            + table[j].RJTraffic + `</td><td>` + table[j].RJAmount + `</td><td>` + table[j].RJVTraffic + `</td><td>`
                            + table[j].RJVAmount + `</td><td>` + table[j].DR");
            // The summary totals add the same per-row fields that were just written, so the Total
            // row matches the visible rows.
            WriteLiteral(@"Traffic + `</td><td>` + table[j].DRAmount + `</td><td>`
                            + table[j].MPTraffic + `</td><td>` + table[j].MPAmount + `</td><td>` + table[j].FASTAGTraffic + `</td><td>`
                            + table[j].FASTAGAmount + `</td><td>` + table[j].ExemptionTraffic + `</td><td>` + table[j].ExemptionAmount + `</td><td>`
                            + table[j].TotalSumTraffic + `</td><td>` + table[j].TotalSumAmt + `</td></tr>`;
                       SummtotalSLTraffic += table[j].SLTraffic;
                         SummtotalSLAmount += table[j].SLAmount;
                         SummtotalRJTraffic += table[j].RJTraffic;
                         SummtotalRJAmount += table[j].RJAmount;
                         SummtotalRJVTraffic += table[j].RJVTraffic;
                         SummtotalRJVAmount += table[j].RJVAmount;
                         SummtotalDRTraffic += table[j].DRTraffic;
                         SummtotalDRAmount += table[j].DRAmount;
                         Summtota");
            // The summary Total row is written in the same column order as the header.
            WriteLiteral(@"lMPTraffic += table[j].MPTraffic;
                         SummtotalMPAmount += table[j].MPAmount;
                         SummtotalFASTAGTraffic += table[j].FASTAGTraffic;
                         SummtotalFASTAGAmount += table[j].FASTAGAmount;
                         SummtotalExemptionTraffic += table[j].ExemptionTraffic;
                         SummtotalExemptionAmount += table[j].ExemptionAmount;
                        SummtotalTotalTraffic += table[j].TotalSumTraffic;
                        SummtotalTotalAmt += table[j].TotalSumAmt;

                    }
                    header += `<tr><td style='text-align:center;'> Total</td><td>` + SummtotalSLTraffic + `</td><td>` + SummtotalSLAmount + `</td><td>` +  SummtotalRJTraffic + `</td><td>`
                        + SummtotalRJAmount + `</td><td>` + SummtotalRJVTraffic + `</td><td>` + SummtotalRJVAmount + `</td><td>` +  SummtotalDRTraffic + `</td><td>`
                        + SummtotalDRAmount + `</td><td>` + SummtotalMPTraffic + `</td>");
            // base64 runs the text through encodeURIComponent and unescape to get UTF-8 bytes as a
            // one-byte-per-char string, which btoa requires for non-Latin-1 text. format replaces
            // every {word} in the text with the matching ctx entry.
            WriteLiteral(@"<td>` + SummtotalMPAmount + `</td><td>` +  SummtotalFASTAGTraffic + `</td><td>`
                        + SummtotalFASTAGAmount + `</td><td>` + SummtotalExemptionTraffic + `</td><td>` +  SummtotalExemptionAmount + `</td><td>`
                        + SummtotalTotalTraffic + `</td><td>` +  SummtotalTotalAmt + `</td></tr>`;
                    header += `<tr></tr>`;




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
             ");
            // The data URI is given the vnd.ms-excel type and is named from the heading plus .xls.
            // Clicking the temporary link starts the download, and the body is made interactive
            // again. An empty response restores the button and the body and shows "No record
            // found".
            WriteLiteral(@"           table: data
                    };
                    var link = document.createElement(""a"");
                    link.download = $(""#heading"").text() + "".xls"";
                    link.href = uri + base64(format(data, ctx))
                    link.click();
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                }
                else {
                    $(""#btnExportData"").removeAttr(""style"");
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                }
            }
        });
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set through property injection by the page activator before ExecuteAsync runs. The
        /// private setter keeps page code from replacing any of these helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links to actions and content paths.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for writing values as JSON into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to dynamic, matching the RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
