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
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using System.Runtime.CompilerServices;

    #line 1 "E:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden

    #line 1 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1cdf3457b66e84593dd0006e80887b057290e729", @"/Areas/Reporting/Views/ReportViewer/WimWeeklyTrafficCensus.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_WimWeeklyTrafficCensus : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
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
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 2 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral(@"
<style>
    .ms-options-wrap > button:focus, .ms-options-wrap > button {
        position: relative;
        min-width: 95%;
        text-align: left;
        border: 1px solid #aaa;
        background-color: transparent;
        padding: 5px 20px 5px 5px;
        margin-top: 1px;
        font-size: 15px;
        color: #ffffff;
        outline-offset: -2px;
        white-space: nowrap;
    }

    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
    ");
            WriteLiteral(@"        </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/WimWeeklyTrafficCensus"">< Back</a></span>
                <span id=""btnExportData"" onclick=""ExportWimTrafficCensusToExcel('WimTrafficCensusReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2613, "\"", 2630, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2661, "\"", 2674, 0);
            EndWriteAttribute();
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date <span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s4"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:140px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div c");
            WriteLiteral(@"lass=""w3-col s4"">
                                            <label>To Date <span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtToDate"" style=""width:140px;"" required />
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:152px;"">-SELECT-</select>
                                        </div>
              ");
            WriteLiteral(@"                      </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:140px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <la");
            WriteLiteral("bel>Source Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlSourcePlaza\" style=\"width:152px;\" disabled>\r\n                                                <option");
            BeginWriteAttribute("value", " value=\"", 6045, "\"", 6073, 1);
#line 331 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
WriteAttributeValue("", 6053, ViewData["PlazaID"], 6053, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
#line 331 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                                                                          Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            WriteLiteral("</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div><br /> <br />\r\n                                <div class=\"w3-col s3\" id=\"DivDestinationPlaza\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Dest. Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlDestinationPlaza\" style=\"width: 140px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <div class=\"w3-col s3 w3-right\">\r\n ");
            WriteLiteral(@"                               <div class=""download_report"">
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
    ");
            WriteLiteral(@"    </div>

        <div id=""divReportContainer"" class=""carousel__cell"">
        </div>

    </div>
</div>

<script>
    var QRole = """";
    var PRole = """";

    $(document).ready(function () {
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    if (IsValidControl() == true) {
                        {
                            var download = $('input[name=report]:checked', '.download_report');
                            if (download.val() == ""csv"") {
                                ExportWimTrafficCensusToExcel('WimTrafficCensusReport');
                            }
                            else {
                                WimWeeklyTrafficCensus();
                            }
                        }
                    }
                }
            }
        });
        GetCurrentPageName(3);
        var today = new Date();
        document.getElementById(""txtFromDate"").v");
            WriteLiteral(@"alue = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID="" + Plazaid);
            BindDDL(""ddlLaneDirection"", ""lanedirection"", Plazaid, true, false, false, true);
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
        });

        BindDDL(""ddlDestinationPlaza"", """);
#line 400 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
WriteLiteral(@"plaza"", 0, false, false, false);
        QRole = """);
#line 401 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
            Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 402 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
            Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 404 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 408 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n    });\r\n\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /*********");
            WriteLiteral(@"********************************************************************/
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
        ro");
            WriteLiteral(@"tateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
                cell.style.opacit");
            WriteLiteral(@"y = 1;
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From Date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To Date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
");
            WriteLiteral(@"        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    var parameter = [];
    function GetParam() {
        parameter = [];
         var ProjectID = ");
#line 560 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                    Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(";\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var plazaName = $(\"#ddlClosetollPlazaList :selected\").text();\r\n        var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n        var LaneDirection = $(\"#ddlLaneDirection\").val() == \"\" ? 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n        var DirectionName = $(\"#ddlLaneDirection :selected\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 570 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
        return parameter;
    }


    //Function for Search Etc Transaction on search button click after filter on UI
    function WimWeeklyTrafficCensus() {

          parameter = GetParam();
          var Plazaid = $(""#ddlClosetollPlazaList"").val();
          if (");
#line 581 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1)\r\n          {\r\n              parameter.push({ Param: \"PlazaID\", Value: ");
#line 583 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                                    Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
              GenerateReport('WimTrafficCensusReport', parameter, $(""#heading"").text());
          }

            if (");
#line 587 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PlazaID\", Value: ");
#line 590 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                    GenerateReport('WimTrafficCensusReport', parameter, $(""#heading"").text());
                }
                else {
                    parameter.push({ Param: ""PlazaID"", Value: Plazaid, DbType: ""int32"" });
                    GenerateReport('WimTrafficCensusReportCT', parameter);
                }
            }
    }


     //Function for Wim Traffic Census Report export ot Excel
    function ExportWimTrafficCensusToExcel(reportName, asyncronous = true) {

        parameter = GetParam();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
         if (");
#line 604 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1)\r\n         {\r\n              parameter.push({ Param: \"PlazaID\", Value: ");
#line 606 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                                    Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
         }

            if (");
#line 609 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PlazaID\", Value: ");
#line 612 "D:\TMS_Web_Portal-Integrated_Project\tms-webapp\Areas\Reporting\Views\ReportViewer\WimWeeklyTrafficCensus.cshtml"
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                }
                else {
                    parameter.push({ Param: ""PlazaID"", Value: Plazaid, DbType: ""int32"" });
                }
            }
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".loader"").css(""opacity"", ""1""); },
                    success: function (Result) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                        if (Result != """") {

                            var newData = $.parseJSON(Result);
                           ");
            WriteLiteral(@" $("".loader"").hide();
                            $(""#btnExportData"").removeAttr(""style"");
                            var table1 = newData.Table;
                            var table2 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:");
            WriteLiteral(@"410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='4'>   Printed Date & Time:` + table2[0].Generatedatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FROMDATE + `</td><td >To Date: ` + table2[0].TODATE + `</td>
                            <td >Lane Direction: ` + table2[0].DirectionName + `</td></tr>`;
                            header += `<tr></tr>`

                            header += `<tr>
                   <th>Class</th>
                   <th>Permitted Gross Vehicle Weight (Tonnes)</th>
                   <th>No of Vehicle Weighted (Sample Size)</th>
                   <th colspan='6'>Number of Vehicles Carrying Load</th>
                   </tr>`


           ");
            WriteLiteral(@"                 for (var key in table1[0]) {
                                if (key == ""Subclass"") {
                                    header += `<th></th>`;
                                }
                                else if (key == ""WtInTonne"") {
                                    header += `<th></th>`;
                                }
                                else if (key == ""NoOfVeSplSize"") {
                                    header += `<th></th>`;
                                }
                                else if (key == ""NoOfVePerLmt"") {
                                    header += `<th>Within Permissible Limit</th>`;
                                }
                                else if (key == ""NoOfVeUpto10"") {
                                    header += `<th>Up 0 to 20 % in excess</th>`;
                                }
                                else if (key == ""NoOfVe10To20"") {
                                    header += `<th>Over 20 % up t");
            WriteLiteral(@"o 40 % in excess</th>`;
                                }
                                else if (key == ""NoOfVeAbv20"") {
                                    header += `<th>Over 40 % up to 60 % in excess</th>`;
                                }
                                else if (key == ""NoOfVe60to80"") {
                                    header += `<th>Over 60 % up to 80 % in excess</th>`;
                                }
                                else if (key == ""NoofVeabv80"") {
                                    header += `<th>Over 80 % Above in excess</th>`;
                                }
                            }


                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                 ");
            WriteLiteral(@"               header += `</tr>`;
                            }


                            var noOfVeSplSize = 0; var noOfVePerLmt = 0; var noOfVeUpto10 = 0; var noOfVe10To20 = 0; var noOfVeAbv20 = 0; var noOfVe60to80 = 0; var noofVeabv80 = 0;

                            for (i = 0; i < table1.length; i++) {  //loop through the array
                                noOfVeSplSize += table1[i].NoOfVeSplSize;
                                noOfVePerLmt += table1[i].NoOfVePerLmt;
                                noOfVeUpto10 += table1[i].NoOfVeUpto10;
                                noOfVe10To20 += table1[i].NoOfVe10To20;
                                noOfVeAbv20 += table1[i].NoOfVeAbv20;
                                noOfVe60to80 += table1[i].NoOfVe60to80;
                                noofVeabv80 += table1[i].NoofVeabv80;
                            }

                            header += `<tr>
                <td></td>
                <td>Total</td>
                <td>`+ noOfVeSp");
            WriteLiteral(@"lSize + `</td>
                <td>`+ noOfVePerLmt + `</td>
                <td>`+ noOfVeUpto10 + `</td>
                <td>`+ noOfVe10To20 + `</td>
                <td>`+ noOfVeAbv20 + `</td>
                <td>`+ noOfVe60to80 + `</td>
                <td>`+ noofVeabv80 + `</td>
                </tr>`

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
                                w");
            WriteLiteral(@"orksheet: name || '',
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
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                        // alert(jqXHR + ""    error"" + data + statu");
            WriteLiteral("s);\r\n                    }\r\n                });\r\n\r\n    }\r\n\r\n\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
