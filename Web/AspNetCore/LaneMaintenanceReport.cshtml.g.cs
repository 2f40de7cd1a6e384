#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Mvc.Razor;
    using global::Microsoft.AspNetCore.Mvc.TagHelpers;
    #nullable restore
#line 1 "\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 2 "\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 3 "\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 2 "\Areas\Reporting\Views\ExcelExportReport\LaneMaintenanceReport.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8d891b9991d1ce70a0e9043b766b31bb5becdb63", @"/Areas/Reporting/Views/ExcelExportReport/LaneMaintenanceReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_LaneMaintenanceReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(@"
<style type=""text/css"">


    .carousel__cell label {
        text-align: left;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        $('#divDataContainter').css(""display"", ""none"");
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {

                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('LaneMaintenanceReport');
                }
                else {

                    LaneMaintenanceExcelReport()
                }
            }
        });


        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $('#chkRealTime').click(function () {
            if (this.checked == true) {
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

</script>

");
            WriteLiteral(@"<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>

            </div>
            ");
            WriteLiteral(@"<div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ExcelExportReport/LaneMaintenanceReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('LaneMaintenanceReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!--------FILTER OPTIONS AREA---------------------------------->
            <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3247, "\"", 3264, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 3295, "\"", 3308, 0);
            EndWriteAttribute();
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />

                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
               ");
            WriteLiteral(@"                     <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Lane</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneName"" name=""basic[]"" style=""width:130px;"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
             ");
            WriteLiteral(@"           </div>

                    </div>
                    <br />
                    <div class=""w3-col s5 w3-right"">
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
        <div class=");
            WriteLiteral("\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n<script>\r\n\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetYear(); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n\r\n\r\n    // carousel\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = ca");
            WriteLiteral(@"rousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; ");
            WriteLiteral(@"i++) {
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
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greate");
            WriteLiteral(@"r than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");

        return status;
    }

    var parameter = [];
    function LaneMaintenanceExcelReport() {
        parameter = GetParam();
        GenerateReport('LaneMaintenanceReport', parameter, $(""#heading"").text());

    };

    function GetParam() {
        parameter = [];
        var projectId = ");
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            WriteLiteral(";\r\n        var Fromdate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var Lane = GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n\r\n\r\n        parameter.push({ Param: \"LANEID\", Value: Lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"PlazaID\", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: Fromdate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"Todate\", Value: ToDate, DbType: \"datetime\" });\r\n       // LaneMaintenance(\'LaneMaintenanceReport\', parameter)\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
            Write((object)Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectTypeID") ?? "null");
            WriteLiteral(@", DbType: ""int32"" });
        return parameter;
    }



    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".loader"").css(""opacity"", ""1"");},
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
");
            WriteLiteral(@"                    var plazaDetail = GetPlazaDetailForReport();
                    var Fromdate = $(""#txtFromDate"").val();
                    var ToDate = $(""#txtToDate"").val();
                    //var Lan = $(""ddlLaneName option:selected"").text().split(""-"");
                    var Lan = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:cen");
            WriteLiteral(@"ter;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td colspan='2'>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;'  colspan='4'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + Fromdate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + ToDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >Lane: ` + Lan + `</td></tr>`;
                    result += `<tr>`;
                    result += `</tr>`;

                    //Table heading

                  ");
            WriteLiteral(@"  for (var key in table1[0]) {
                        if (key == ""Sr.no."") {
                            result += `<th>Sr.no.</th>`;
                        }
                        else if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""LaneID"") {
                            result += `<th>Lane No.</th>`;
                        }
                        else if (key == ""Description"") {
                            result += `<th>Description</th>`;
                        }
                        else if (key == ""Start Time"") {
                            result += `<th>Start Time</th>`;
                        }
                        else if (key == ""End Time"") {
                            result += `<th>End Time</th>`;
                        }
                        else if (key == ""Duration"") {
                            result += `<th>Duration (In Hours)</th>`;
                        }
                        else if (key == ""Remarks"") {
           ");
            WriteLiteral(@"                 result += `<th>Remarks</th>`;
                        }
                    }

                    //for (var key in table1[0]) {
                    //    result += `<th style='text-align:center;' colspan='1'>` + key + `</th>`;
                    //}

                    //Data

                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            if (table1[i][key] ==""Sr.no."")
                            {
                                result += `<td style='text-align:center;'>` + (i+1)  + `</td>`;
                            }
                                else {
                                result += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }

                        }
                        result += `</tr>`;
                    }

           ");
            WriteLiteral(@"         //footer
                    result += `<tr style='background-color:#FFF; font-weight:bold; font-size:18px; text-align:left'><td  colspan='8'>Total Records:` + table1.length + `</td></tr>`;
                    result += `</table>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.createElement('a');    // define a as anchor tag.
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.download = fileName;
                    a.click();
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No recor");
            WriteLiteral(@"d found"", ""Alert"");
                }
            },
            complete: function () {
                $(""#btnExportData"").removeAttr(""style"");
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }
</script>

");
        }
        #pragma warning restore 1998
        #nullable restore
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
