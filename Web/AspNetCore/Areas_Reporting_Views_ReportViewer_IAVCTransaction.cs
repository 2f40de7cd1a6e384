/*
 * Renders the IAVC transaction report page: a filter form, a result grid and a third panel, laid
 * out as the faces of a rotating 3D carousel, together with the client script that drives them.
 * ExecuteAsync writes the markup and script in one pass. It places session values (PRole, QRole,
 * ProjectTypeID, ProjectID, PlazaName) and ViewData plaza IDs straight into the JavaScript, so
 * they decide which plaza filters appear and which PlazaID is sent. On Generate, the script
 * validates the dates and builds a parameter list in GetParam. It then exports a PDF, or posts to
 * GenerateExcelReport and sends the JSON rows to a CSV download or to the AngularJS ui-grid.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #nullable restore
    #line 1 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 2 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 3 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 4 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 5 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Session;

    #line default
    #line hidden
    #nullable disable
    /// <summary>
    /// Ties this page type to the /Areas/Reporting/Views/ReportViewer/IAVCTransaction.cshtml view
    /// path, with a SHA1 checksum of that view's markup.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"90ecbc372bb3540ed90b9ced0f7650a995a8229b", @"/Areas/Reporting/Views/ReportViewer/IAVCTransaction.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_IAVCTransaction : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the complete response in order: literal markup and script, with server values
        /// spliced in where the script needs them. Nothing is awaited, so the page is produced
        /// synchronously even though the signature is async.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // The page body is rendered inside the shared layout, so the styles and script written
            // below end up within that layout's body.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // Opens the page-wide script state: parameter is the shared list of report parameters
            // that GetParam rebuilds and the PDF export button reads, and PlazaList holds the last
            // plaza selection. On Generate, the PDF radio takes a separate path that never posts
            // for JSON rows. Any other choice goes through GetIavcTransaction. The literal stops
            // right after "Value:" so the next Write can finish the PlazaID entry.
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
<script>
    var parameter = [];
    var PlazaList = 0;
    var QRole = """";
    var PRole = """";
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlClass"", ""classes"", 0, false, false, true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""pdf"") {
                    parameter = GetParam();
                    parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 35 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                                 // The ViewData value is written without quotes, so
                                                 // it reaches the script as a bare literal (a number
                                                 // such as 12 becomes Value: 12), even though the
                                                 // entry is tagged DbType "string".
                                                 Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // Both date boxes start at today in yyyy-mm-dd form. Prefixing '0' and taking
            // slice(-2) pads month and day: March gives '03', while December gives '012'.slice(-2)
            // = '12'. When the plaza multi-select changes, its trailing comma is stripped ('3,5,'
            // becomes '3,5'), and an empty result becomes "0". "0" rebinds lane directions with no
            // plaza filter; anything else adds "and PlazaID IN (3,5)". The handler's local
            // PlazaList hides the global one, so the global is not updated here.
            WriteLiteral(", DbType: \"string\" });\r\n                    ExportPdf(\'iavctransaction\', $(\'#heading\').text(), parameter);\r\n                }\r\n                else {\r\n                    GetIavcTransaction();\r\n                }\r\n            }\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n  \r\n        BindPlazaClosedtolling(\"ddlClosetollPlaz" +
            "aList\", \"select\", 0);\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
#nullable restore
#line 55 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
            // Lowercased so that the comparisons below against "open" and "si" ignore case.
            // ToLower is called on the session string directly, so the session must hold QRole
            // (and PRole for the next Write), or rendering throws before any output reaches the
            // client.
            Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 56 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
            // PRole decides the plaza-filter visibility further down, and in GetIavcTransaction it
            // decides whether PlazaID comes from ViewData or from the multi-select.
            Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 58 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                            // The cast to object lets ?? fall back to the string "null" when the
                            // session has no ProjectTypeID. The script then reads "null== 1",
                            // which is false, instead of a broken expression. With ProjectTypeID
                            // 1, the condition is true whatever PRole holds.
                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Hides the source and destination plaza selectors for an "open" role or project type
            // 1. The else-if shows them only for role "si" on project type 2. In every other case
            // they keep the visibility the markup gives them.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#nullable restore
#line 62 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Ends the ready handler and starts the page markup. lblTotalTrans receives the row
            // count after a grid load. The header links tran-validate, tran-list and tran-filter
            // rotate the carousel to faces 2, 1 and 0. lblList stays hidden until the first
            // successful grid load reveals it. The first carousel face holds the filter form.
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\" ng-app=\"uigridTransaction\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n\r\n            <div class=\"w3-col s4 tran-count-details\">\r\n                Total Transaction:  <label id=\"lblTotalTrans\" class=\"q-font-green w3-large\"></label>\r\n            </div>\r\n            <div id=\"divTransDtl\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n\r\n            <div class=\"w3-col s4\">\r\n                <div class=\"validate_btnHeader tran-validate\">\r\n                    <label id=\"lblEtcValidate\" hidden>Transaction </label>\r\n                </div>\r\n                <div class=\"validate_btnHeader tran-list\"><label id=\"lblList\" hidden>List    |</label></div>\r\n                <div class=\"validate_btnHeader tran-filter\">Filter    |</div>\r\n                <div class=\"validate_btnHeader w3-text-gray\"></div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"w3-padding\"></div>\r\n    <div class=\"carousel\">\r\n\r\n        <!--------FILTER OPTIONS AREA---------------------------------->\r\n        <div class=\"carousel__cell\">\r\n\r\n            <form method=\"post\"");
            // Emits an asp-controller attribute with an empty value as plain markup. The form is
            // never submitted, because Generate is a type="button" that runs script.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5308, "\"", 5325, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Emits asp-action the same way, also with an empty value.
            BeginWriteAttribute("asp-action", " asp-action=\"", 5356, "\"", 5369, 0);
            EndWriteAttribute();
            // From and To dates are native date inputs. Their values are yyyy-mm-dd strings, which
            // the script sends as-is as the Fromdate and ToDate parameters.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <input type=\"date\" id=\"txtFromDate\" style=\"width:140px;\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <label>To Date<span style=\"color:red;\">*</span></label>\r\n                    ");
            // The lane multi-select is filled by BindDDL on page ready. GetParam reads it as a
            // comma-joined list, and an empty selection becomes "0".
            WriteLiteral(@"            </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:140px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Lane<span style=""color:red;""></span></label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlLaneName"" name=""basic[]"" style=""width:140px;"" multiple=""multiple"" class=""col active"">
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
");
            // The class multi-select feeds both AVCClass (IDs, "0" when empty) and
            // vehicleClassText (labels, "All" when empty). The single-choice lane direction list
            // is rebound whenever the plaza list changes.
            WriteLiteral(@"                                <div class=""w3-col s3"">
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
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""w");
            // The plaza multi-select sits inside a hidden block and has display:none, yet GetParam
            // still reads its selection for PlazaName and PlazaList.
            WriteLiteral(@"idth:145px;"">-SELECT-</select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Plaza Name</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""DivSourcePlaza"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Source Plaza</label>
                        ");
            // The source plaza is a disabled single-option list holding the session's plaza, so
            // the user cannot change it.
            WriteLiteral("        </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlSourcePlaza\" style=\"width:140px; margin-left:-24px\" disabled>\r\n                                        <option");
            BeginWriteAttribute("value", " value=\"", 9700, "\"", 9728, 1);
#nullable restore
#line 162 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
// The option value is the ViewData PlazaID, HTML-encoded into the attribute.
WriteAttributeValue("", 9708, ViewData["PlazaID"], 9708, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 162 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                                      // The option's visible text is the session's
                                                      // PlazaName, HTML-encoded. When the key is absent,
                                                      // nothing is written.
                                                      Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            // The destination plaza list is bound on page ready, and its current value is sent as
            // DestinationPlazaID. The download choices sit in nested download_report blocks.
            WriteLiteral("</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\" id=\"DivDestinationPlaza\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label style=\"width: 96px;\">Dest. Plaza</label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlDestinationPlaza\" style=\"width:157px; margin-left: -24px \">\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                    </div>\r\n                    <div class=\"w3-col s5 w3-right\">\r\n                        <div class=\"download_report\">\r\n                            <div class=\"download_report\" style=\"margin-top:-0px\">\r\n      ");
            // The Excel radio is checked by default. The "view" radio lies outside the inner block
            // but inside the outer one, so the script's checked-radio lookup scoped to
            // .download_report still finds it. Reset is a real form reset, which the reset
            // listener below follows up on. After the form, the second carousel face begins: the
            // grid with its search box.
            WriteLiteral(@"                          Download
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

        <!--------GRID AREA-------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div>
                    <div>
                        <input type=""search"" id=""search"" n");
            // Each keystroke in the search box calls refreshData, which filters the cached rows.
            // The PDF export link reuses the global parameter array from the last GetParam call.
            // The Excel link calls the grid scope's export. The ui-grid is rendered only while
            // there is at least one row.
            WriteLiteral(@"ame=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left:673px !important;"">
                    </div>
                    <div class=""heading"" style=""padding-top: 0px;margin-top: -0px"">
                        <div>
                            <span id=""btnExportPdf"" onclick=""ExportPdf('iavctransaction',$('#heading').text(),parameter)"" title=""Export PDF"" style=""margin-top:-27px;"">Export<i class=""fa fa-file-pdf-o""></i> </span>
                            <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export Excel"" style=""margin-top:-27px;"">Export<i class=""fa fa-file-excel-o""></i> </span>

                        </div>
                    </div>
                    <div>
                        <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGr");
            // The watermark takes the grid's place when there are no rows. The third face,
            // divReportContainer, is an empty scrollable area. GetCurrentSystemDate repeats the
            // today-date fill. The reset event fires before the browser clears the fields, so the
            // refill is deferred with setTimeout. Without the deferral, the reset would wipe the
            // dates just set.
            WriteLiteral(@"id"" style=""font-size:10px; "">
                        </div>
                        <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                    </div>
                </div>
            </div>
        </div>



        <!--------PDF AREA-------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y: auto !important; overflow-x: auto !important; margin-top: 20px; height: 450px ""></div>
        </div>

    </div>
</div>

<script>

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(f");
            // Each face is sized to the window height minus 150px. The carousel always uses three
            // faces, and selectedIndex picks the face shown: 0 filter, 1 grid, 2 third panel.
            // theta and radius stay undefined until changeCarousel runs.
            WriteLiteral(@"unction () { GetCurrentSystemDate(); }) });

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
    var transactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(fu");
            // rotateCarousel turns the whole carousel by -theta × selectedIndex. With theta 120,
            // index 1 gives rotateY(-120deg), which brings the grid face forward. The total count
            // is visible only away from the filter face. The previous button decrements without a
            // lower bound, while next always jumps to face 2.
            WriteLiteral(@"nction () {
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
        theta = 360 / cellCo");
            // changeCarousel spaces the faces theta = 360/3 = 120 degrees apart. Their distance
            // from the centre is (cellSize/2)/tan(π/3): a 1200px-wide carousel gives 600/1.732 ≈
            // 346px. Faces beyond the count are hidden and untransformed. The empty
            // BindTransactionView call registers the Angular controller before any data exists, so
            // that reloadData is available later. IsValidControl runs its checks in order and
            // stops at the first failure.
            WriteLiteral(@"unt;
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

    BindTransactionView([], []); //null for first time page load Grid


    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (stat");
            // The checks that follow reject future From or To dates and a To date earlier than
            // From, and then apply DateCompareValidate. GetParam empties the global parameter
            // array first, so any PlazaID pushed afterwards is appended to a fresh list.
            WriteLiteral(@"us == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    function GetParam() {

          parameter = [];
        var projectId = ");
#nullable restore
#line 350 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                    // ProjectID is written straight from the session as a bare integer literal.
                    Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // Each combo value has its trailing comma removed ('4,7,' becomes '4,7'). An empty
            // lane or class selection becomes "0", and empty class text becomes "All". p records
            // whether the project type makes the plaza filter count as "all".
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var p = """";
        if (");
#nullable restore
#line 356 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
         // With ProjectTypeID 1, the test below sets p to "Unselect All", which forces PlazaName
         // "All" and PlazaList 0.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
#nullable restore
#line 360 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
         // The ProjectTypeID 2 branch that follows has an empty body, so p stays empty for that
         // type.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // plazaName is declared with var in both branches. Function scoping keeps it visible
            // when it is pushed later. This step assigns the global PlazaList, which
            // GetIavcTransaction reads for non-"si" roles on project type 2: 0 for type 1,
            // otherwise the selected IDs or "0". An empty lane direction becomes 0, and its label
            // becomes "All".
            WriteLiteral(@"== 2)
        {
            //p = document.querySelector(""#ms-list-4 > div > a"").text;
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
        var laneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var directionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value");
            // The entries are pushed in a fixed order: project, date range, lanes, plaza name,
            // class IDs, direction ID and label, class labels, project type. DestinationPlazaID
            // comes last, and callers may append PlazaID after it.
            WriteLiteral(@": projectId, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""AVCClass"", Value: vehicleClass, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: laneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: directionName, DbType: ""string"" });
        parameter.push({ Param: ""vehicleClassText"", Value: vehicleClassText, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 388 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                 // ProjectTypeID goes in as a bare literal, or as the word null
                                 // when the session lacks it.
                                 Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // GetIavcTransaction rebuilds the parameters through GetParam before choosing the
            // PlazaID source. The posted list therefore always matches the form as it is at the
            // moment of the click.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n\r\n    }\r\n\r\n\r\n\r\n    //Function for Search Etc Transaction on search button click after filter on UI\r\n    function GetIavcTransaction() {\r\n\r\n        parameter = GetParam();\r\n         if (");
#nullable restore
#line 400 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Project type 1 always sends the ViewData plaza as PlazaID.
            WriteLiteral("== 1)\r\n             {\r\n             parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 402 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                              Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // When ProjectTypeID is neither 1 nor 2 (or null), no PlazaID entry is pushed at all.
            WriteLiteral(", DbType: \"string\" });\r\n              // GenerateReport(\'iavctransaction\', parameter);\r\n             }\r\n\r\n            if (");
#nullable restore
#line 406 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // On project type 2, role "si" sends the ViewData plaza.
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 409 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                                  Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // Other roles send the global PlazaList set by GetParam, for example "3,5". The POST
            // sends reportName plus spParam, form-encoded. beforeSend disables Generate so it
            // cannot be clicked twice while the request runs. A non-empty response is parsed as
            // JSON, and an empty array counts as no records.
            WriteLiteral(", DbType: \"string\" });\r\n                    //GenerateReport(\'iavctransaction\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                    parameter.push({ Param: \"PlazaID\", Value: PlazaList, DbType: \"string\" });\r\n                   //GenerateReport(\'IavctransactionCT\', parameter);\r\n                }\r\n            }\r\n\r\n        var reportName = \'IavcTransaction\';\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/CancelPayment/GenerateExcelReport\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnGenerateReport\").attr(\"disabled\", true); },\r\n            success: function (Result) {\r\n\r\n                if (Result != \"\") {\r\n                    var newData = $.parseJSON(Result);\r\n                    if (newData.length == 0) {\r\n                        $(\".loader\").hide();\r\n                 ");
            // An empty array shows a message and sets selectedIndex to 0 without rotating.
            // Otherwise the Excel choice streams the rows to ExportCSV. The view choice reloads
            // the grid, turns to face 1, reveals the List link and shows the row count (for
            // example 250). PDF never reaches this branch, because the click handler sends it to
            // ExportPdf.
            WriteLiteral(@"       Message(""No record found"", ""Alert"");
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        selectedIndex = 0;
                    }
                    else {
                        var download = $('input[name=report]:checked', '.download_report');
                        if (download.val() == ""csv"") {
                            $("".loader"").hide();
                            ExportCSV(newData)
                        }
                        else {
                            angular.element($('#divController')).scope().reloadData(newData);
                            selectedIndex = 1;
                            changeCarousel();
                            $(""#lblList"").removeAttr(""hidden"");
                            $(""#lblTotalTrans"").text((newData.length));
                            $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                            $("".loader"").hide();
                        }

         ");
            // An empty response string rotates back to the filter face and refocuses the form.
            // complete runs after success or error and re-enables Generate either way.
            // BindTransactionView registers the uigridTransaction module and its TransactionCtrl
            // controller, and its first branch is under if (false), so it never runs.
            WriteLiteral(@"           }

                }
                else {
                    $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                    TextBoxFocus();
                }
            },
            complete: function () {
                $(""#btnGenerateReport"").attr(""disabled"", false);
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }



    //Function for Transaction for Grid View
    function BindTransactionView(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(");
            // Serialising the dataset and parsing it back yields a deep copy, so later edits to
            // grid rows do not reach the caller's array. The paging sizes offered are 10, 25 and
            // 75 rows.
            WriteLiteral(@"""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: [
                            { field: 'AVCTransactionNumber', displayName: 'AVC Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '17%' },
                            { field: 'TransactionTime', displayName: 'AVC Transaction Date Time', enableHiding: false, enableColumnMenu");
            // The widths of the seven columns add up to 101%. In the class template, Null is not a
            // defined name, so it evaluates as undefined. Because == treats null and undefined
            // alike, "No Class" shows for rows whose AVCCLASS is null or missing.
            WriteLiteral(@": columnMenu, cellTemplate: '', width: '19%' },
                            { field: 'LANE', displayName: 'Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                            { field: 'AVCCLASS', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCCLASS == Null"" >No Class</div><div ng-if=""row.entity.AVCCLASS != Null"">{{row.entity.AVCCLASS}}</div>', width: '15%' },
                            { field: 'NoOfAxle', displayName: 'No Of Axle', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'MaxHeight', displayName: 'Max Height', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'ProcessType', displayName: 'Process Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                        ],

          ");
            // users keeps the full unfiltered rows, and the grid shows gridOptions.data.
            // reloadData is called from a jQuery AJAX callback that runs outside Angular's digest.
            // The explicit $apply is therefore needed: without it, the grid would not redraw.
            // Paging controls appear only when the row count exceeds pageSize.
            WriteLiteral(@"              enableSorting: true,
                        //enableFiltering: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };

                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;


                $scope.reloadData = function (jsonData) {
                $scope.users = jsonData;
                $scope.gridOptions.data = $scope.users;
                $scope.refresh = true;
                $scope.$apply();
                $scope.refresh = true;
                if ($scope.gridOptions.data.length > pageSize * 1)
                    $scope.gridOptions.enablePaginationControls = true;
                else
                    $scope.gridOptions.enablePaginationControls = false;
                };

            $scope.refreshData = function () {

                if ($scope.users.length > 0) {
                ");
            // The filter matches searchText as a substring against every property of each row,
            // always starting from the full users list, so clearing the search restores all rows.
            // The Excel button reappears only when rExport is truthy. It is hidden whenever the
            // filter matches nothing.
            WriteLiteral(@"    $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);

                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;

                    if ($scope.gridOptions.data.length > 0) {
                        $("".watermark"").html('');
                        if (rExport)
                            $(""#btnExportData"").show();
                    }
                    else {
                        $("".watermark"").html('No record found');
                        $(""#btnExportData"").hide();
                    }
                }
                else {
                    Message(""No record found"", """", 1500);
                    $(""#btnExportData"").hide();
                }
            };


            //--Export button in grid view.
                    $scope.export = function (e");
            // The export runs only after the user confirms the dialog. The report header uses the
            // first entry from GetPlazaDetailForReport, and here an empty lane selection reads
            // "All" rather than "0".
            WriteLiteral(@"lem) {
                confirmDialog(""Do you want to export data?"", (ans) => {
                    if (ans) {

                        var CurrentDate = new Date();
                        var ColumnCount = 1;
                        var tempColumn = []; var HideColumns = [];
                        var TableHeading = $(""#heading"").html();
                        var plazaDetail = GetPlazaDetailForReport();
                        var fromDate = $(""#txtFromDate"").val();
                        var toDate = $(""#txtToDate"").val();
                        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
                        var vehicleClass = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
                        var directionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
                      ");
            // HideColumns is wrapped in commas so that the indexOf test matches whole indexes
            // only. Index 7 finds ",7," and is skipped, while 17 looks for ",17," and is kept. The
            // column order comes from the property order of the first row, so every row must share
            // that layout. The export writes the full users list, not the current search result.
            WriteLiteral(@"  var result = ``;
                        result += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                        result += `Report : ,` + $(""#heading"").text() + `\n`;
                        result += `From Date : ,` + fromDate + `,,To Date: ,` + toDate + `,,Lane No.: ,` + lane + ` \n`;
                        result += `Lane Dircetion : ,` + directionName + `,,Class : ,` + vehicleClass + ` \n`;
                        result += `Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time : , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")},,Total Records : ,${$scope.users.length} \n`;
                        result += `,,,\n`;
                        ColumnCount = 0;
                        HideColumns = "",7,8,"";
                        var isFirstCell = true; var cellValue = '';
                        var separator = ',';
                        for (var key in $scope.users[0]) {
   ");
            // Known keys get readable column titles, and any other key is written under its raw
            // name. isFirstCell prevents a leading comma on each line.
            WriteLiteral(@"                         if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                if (isFirstCell == true)
                                    separator = '';
                                else
                                    separator = ',';
                                if (key == ""AVCTransactionNumber"") {
                                    result += separator + `AVC Transaction Number`;
                                }
                                else if (key == ""TransactionTime"") {
                                    result += separator + `AVC Transaction Date Time`;
                                }
                                else if (key == ""LANE"") {
                                    result += separator + `Lane No.`;
                                }
                                else if (key == ""AVCCLASS"") {
                                    result += separator + `AVC Class`;
                                }
                   ");
            // Each data row starts on a new line and uses the same column indexes as the header,
            // so the two stay aligned.
            WriteLiteral(@"             else if (key == ""NoOfAxle"") {
                                    result += separator + `No Of Axle`;
                                }
                                else if (key == ""MaxHeight"") {
                                    result += separator + `Max Height`;
                                }
                                else {
                                    result += separator + `${key}`;
                                }
                                isFirstCell = false;
                            }
                            ColumnCount++;
                        }
                        //body

                        for (var i = 0; i < $scope.users.length; i++) {
                            var ColCount = 0;
                            result += `\n`;
                            isFirstCell = true;
                            for (var key in $scope.users[0]) {
                                if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
");
            // A transaction number is wrapped as =TRIM("…"), so the spreadsheet evaluates it to
            // text and keeps every digit. A value that compares equal to 0 (0, "0" or "") is left
            // blank. Other values are written raw and are not quoted, so a comma inside a value
            // would shift the columns.
            WriteLiteral(@"                                    if (isFirstCell == true)
                                        separator = '';
                                    else
                                        separator = ',';
                                    if (key == ""AVCTransactionNumber"") {
                                        cellValue = $scope.users[i][key];
                                        result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                    }
                                    else {
                                        result += separator + `${$scope.users[i][key]}`;
                                    }
                                    isFirstCell = false;
                                }
                                ColCount++;
                            }
                        }
                        //footer
                        var today = new Date();
                        today = String(today.get");
            // The download date is written as dd-mm-yyyy. The CSV travels in a data: URI through a
            // temporary anchor. In the file name, colons in the time are replaced with dots, for
            // example "10.05.33", because many file systems reject colons.
            WriteLiteral(@"Date()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                        let a = document.createElement('a');    // define a as anchor tag.
                        a.href = ""data:text/csv,"" + encodeURIComponent(result);
                        var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                        a.download = fileName;
                        a.click();
                    }
                });
            }; // end export function.


            if ($scope.gridOptions.data.length > pageSize * 1)
                $scope.gridOptions.enablePaginationControls = true;
            else
                $scope.gridOptions.enablePaginationControls = false;
        }
        });
    } catch (e) {
        Message(""No data found"", ""alert"", 12000);
    }
    }

    function ExportCSV(Data)
    {
                parameter = GetParam();
                p");
            // ExportCSV rebuilds the global parameter array with PlazaID appended. The grid's PDF
            // export link reads that same array later.
            WriteLiteral("arameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 595 "H:\Project\TMS-Optimization\tms-webapp\Areas\Reporting\Views\ReportViewer\IAVCTransaction.cshtml"
                                                  Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // The CSV is the same as the grid export, but it is built from the rows passed in and
            // written without a confirmation dialog. Total Records shows the number of rows
            // received, for example 250.
            WriteLiteral(@", DbType: ""string"" });
                var CurrentDate = new Date();
                var ColumnCount = 1;
                var tempColumn = []; var HideColumns = [];
                var TableHeading = $(""#heading"").html();
                var plazaDetail = GetPlazaDetailForReport();
                var fromDate = $(""#txtFromDate"").val();
                var toDate = $(""#txtToDate"").val();
                var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
                var vehicleClass = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
                var directionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
                var result = ``;
                result += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n");
            // The header block is five lines, followed by one spacer line, before the column
            // titles. Columns 7 and 8 of each row are dropped, as in the grid export.
            WriteLiteral(@"`;
                result += `Report : ,` + $(""#heading"").text() + `\n`;
                result += `From Date : ,` + fromDate + `,,To Date: ,` + toDate + `,,Lane No.: ,` + lane + ` \n`;
                result += `Lane Dircetion : ,` + directionName + `,,Class : ,` + vehicleClass + ` \n`;
                result += `Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time : , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")},,Total Records : ,${Data.length} \n`;
                result += `,,,\n`;
                ColumnCount = 0;
                HideColumns = "",7,8,"";
                var isFirstCell = true; var cellValue = '';
                var separator = ',';
                for (var key in Data[0]) {
                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                        if (isFirstCell == true)
                            separator = '';
                        else
                            separator = ',';
                        if (key == """);
            // Column titles are matched by exact key name, case included, so a field named "Lane"
            // would keep its raw name.
            WriteLiteral(@"AVCTransactionNumber"") {
                            result += separator + `AVC Transaction Number`;
                        }
                        else if (key == ""TransactionTime"") {
                            result += separator + `AVC Transaction Date Time`;
                        }
                        else if (key == ""LANE"") {
                            result += separator + `Lane No.`;
                        }
                        else if (key == ""AVCCLASS"") {
                            result += separator + `AVC Class`;
                        }
                        else if (key == ""NoOfAxle"") {
                            result += separator + `No Of Axle`;
                        }
                        else if (key == ""MaxHeight"") {
                            result += separator + `Max Height`;
                        }
                        else {
                            result += separator + `${key}`;
                        }
                       ");
            // Values are read by key from every row, but the keys come from the first row only, so
            // fields present only in later rows are not written.
            WriteLiteral(@" isFirstCell = false;
                    }
                    ColumnCount++;
                }
                //body

                for (var i = 0; i < Data.length; i++) {
                    var ColCount = 0;
                    result += `\n`;
                    isFirstCell = true;
                    for (var key in Data[0]) {
                        if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                            if (isFirstCell == true)
                                separator = '';
                            else
                                separator = ',';
                            if (key == ""AVCTransactionNumber"") {
                                cellValue = Data[i][key];
                                result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                            }
                            else {
                                result += separator + `${Data[i][key]}`;
                            }
  ");
            // The file is named after the page heading plus the date and time, and the anchor
            // click starts the download at once.
            WriteLiteral(@"                          isFirstCell = false;
                        }
                        ColCount++;
                    }
                }
                //footer
                var today = new Date();
                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                let a = document.createElement('a');    // define a as anchor tag.
                a.href = ""data:text/csv,"" + encodeURIComponent(result);
                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                a.download = fileName;
                a.click();
    }



</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helper properties are filled in when the page is activated, before ExecuteAsync
        /// runs. This page's script does not use them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed over dynamic, matching the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
