#pragma checksum "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "ebbf6f5e61747518589cbe5327c4f36828cde6df"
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.Extensions.Localization;
    using System.Data;
    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ebbf6f5e61747518589cbe5327c4f36828cde6df", @"/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_FastagPenaltyReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 3 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
 Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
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
    $(document).ready(function () {
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlClass"", ""auditsubclass"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);

        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    ExportNonFastagToExcel('FastagPenaltySummary');
");
            WriteLiteral(@"                }
                else {
                    GetSearchData();
                }
            }
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
        });

    
        BindPlazaClosedtolling(""ddlClosetollPlazaList"", ""select"", 0);

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
            if (PlazaList == ""0"") {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ");
            WriteLiteral("\"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
#nullable restore
#line 53 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
           Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 54 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
           Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 56 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1) {
            $(""#DivSourcePlaza"").hide();
            $(""#DivDestinationPlaza"").hide();
        }
        else if (PRole == ""si"" && ");
#nullable restore
#line 59 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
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
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/FastagPenaltyReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""ExportNonFastagToExcel('FastagPenaltySummary');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <d");
            WriteLiteral(@"iv class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4875, "\"", 4892, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4923, "\"", 4936, 0);
            EndWriteAttribute();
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div cl");
            WriteLiteral(@"ass=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlO");
            WriteLiteral(@"perationType"" style=""width:170px;"">
                                            </select>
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
                            </div>

                 ");
            WriteLiteral(@"           <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Class</");
            WriteLiteral(@"label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Penalty Status</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlPenaltyPaid"" style=""width:170px;"">
                                                <option ");
            WriteLiteral(@"value=""0"">All</option>
                                                <option value=""1"">Paid</option>
                                                <option value=""2"">UnPaid</option>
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
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                            </div>");
            WriteLiteral(@"

                            <div class=""w3-row space"">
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
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Sourc");
            WriteLiteral("e Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlSourcePlaza\" style=\"width:177px;\" disabled>\r\n                                                <option");
            BeginWriteAttribute("value", " value=\"", 12394, "\"", 12422, 1);
#nullable restore
#line 169 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
WriteAttributeValue("", 12402, ViewData["PlazaID"], 12402, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 169 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                                                                          Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlDestinationPlaza"" style=""width:177px; margin-left: -23px"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s5 w3-right"">
                              ");
            WriteLiteral(@"  <div class=""download_report"">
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
        </div>

        <div class=""carousel__");
            WriteLiteral(@"cell"">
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
    var carousel = document.querySelector('.caro");
            WriteLiteral(@"usel');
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
        carousel.style");
            WriteLiteral(@".transform = 'translateZ(' + -radius + 'px) ' +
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
                cell.style.transform = rotateFn + '(' + cellAngle +");
            WriteLiteral(@" 'deg) translateZ(' + radius + 'px)';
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
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == tru");
            WriteLiteral(@"e) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }
    function GetParam() {
        parameter = [];
         var l = document.querySelector(""#ms-list-1 > div > a"").text;
        var s = document.querySelector(""#ms-list-2 > div > a"").text;
        var projectId = ");
#nullable restore
#line 345 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var penaltyPaid = $(""#ddlPenaltyPaid"").val();
        //for getting Shift text on Report viewer.
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var p = """";
        if (");
#nullable restore
#line 354 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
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
#line 358 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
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
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();

        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: """);
            WriteLiteral(@"FROMDATE"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""SHIFT"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""vehicleClass"", Value: vehicleClass, DbType: ""string"" });
        parameter.push({ Param: ""VALIDATE"", Value: validate, DbType: ""int32"" });
        parameter.push({ Param: ""PenaltyPaidStatus"", Value: penaltyPaid, DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 392 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n\r\n    }\r\n\r\n\r\n\r\n\r\n    var parameter = [];\r\n\r\n    //Function for search button click after filter on UI\r\n    function GetSearchData() {\r\n        parameter = GetParam();\r\n          if (");
#nullable restore
#line 410 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
             {
                  parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 412 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                                         Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"string\" });\r\n              GenerateReport(\'FastagPenaltySummary\', parameter, $(\"#heading\").text());\r\n             }\r\n\r\n            if (");
#nullable restore
#line 415 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2)
            {
                if (PRole == ""si"") {
                    parameter.push({ Param: ""PlazaID"", Value: ");
#nullable restore
#line 418 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                                                  Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"string\" });\r\n                    GenerateReport(\'FastagPenaltySummary\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                    var PlazaList = document.querySelector(\"#ms-list-4 > div > a\").text == \"Unselect All\" ? 0 : (GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\"));\r\n                    parameter.push({ Param: \"PlazaID\", Value: PlazaList, DbType: \"string\" });\r\n                    GenerateReport(\'FastagPenaltySummaryCT\', parameter);\r\n                }\r\n            }\r\n    }\r\n\r\n\r\n\r\n    //Function for Non Fastag Penalty Report export ot Excel\r\n    function ExportNonFastagToExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 428 "/Areas/Reporting/Views/ReportViewer/FastagPenaltyReport.cshtml"
                          Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""string"" });

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); },
                    success: function (Result) {
                        if (Result != """") {
                            var newData = $.parseJSON(Result);
                            $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date();
         ");
            WriteLiteral(@"                   var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='`+ path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='`+ path +`/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</t");
            WriteLiteral(@"d><td style='text-align:right;'  colspan='2'>   Printed Date & Time:` + table2[0].GenerateDatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FROMDATEPAR + `</td><td >To Date: ` + table2[0].TODATEPAR + `</td><td >Operation Type: ` + table2[0].VALIDATEPAR + `</td>
                            <td >Lane: ` + table2[0].LANEIDPAR + `</td><td >Shift: ` + table2[0].SHIFTPAR + `</td></tr>`;
                            header += `<tr><td >Penalty Status: ` + table2[0].PENALTYPAIDSTATUS + `</td><td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                            header += `<tr></tr>`
                            header += `<tr>
                           <th>Lane</th>
                           <th>Class</th>
                           <th>Penalty Paid Count</th>
                           <th>Penalty Not Paid Count</th>
                           <th>Penalty Paid Amount</th>
                           </tr>`

                          ");
            WriteLiteral(@"  for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    if (key == ""LaneNo"") {
                                        header += `<td>` + (table1[i][key] == null ? '' + `</td>` : 'Lane '+table1[i][key] + `</td>`);
                                    }
                                    else {
                                        header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                    }

                                }
                                header += `</tr>`;
                            }

                            var paidCount = 0; var notPaidCount = 0; var paidAmt = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                paidCount += table1[i].PenaltyPaidcount;
                                notPaidCou");
            WriteLiteral(@"nt += table1[i].TotalPenaltytransaction;
                                paidAmt += table1[i].FastagpenaltyPaidAmt;
                            }

                            header += `<tr>
                            <td></td>
                            <td><b>Total:</b></td>
                            <td>`+ paidCount + `</td>
                            <td>`+ notPaidCount + `</td>
                            <td>`+ paidAmt + `</td>
                            </tr>`

                            header += `</table>`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
                              ");
            WriteLiteral(@"          return c[p];
                                    })
                                }

                            var ctx = {
                                worksheet: name || '',
                                table: data
                            };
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
                        // alert(jqXHR + ""    error"" + data + ");
            WriteLiteral("status);\r\n                    }\r\n                });\r\n\r\n    }\r\n\r\n\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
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
