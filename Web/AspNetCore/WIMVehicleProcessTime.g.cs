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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Html;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"aa5fe76a32aa671d14aca74d95fc6bb8028da926", @"/Areas/Reporting/Views/ReportViewer/WIMVehicleProcessTime.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_WIMVehicleProcessTime : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n\r\n\r\n\r\n");
            WriteLiteral("\r\n");
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $(\'#divDataContainter\').css(\"display\", \"none\");\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            debugger;\r\n            if (IsValidControl() == true) {\r\n                debugger;\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.val() == \"csv\") {\r\n                    WIMVehicleProcessTimeExport();\r\n                }\r\n                else {\r\n                    WIMVehicleProcessTimePDF();\r\n                }\r\n            }\r\n        });\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n        });\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <spa");
            WriteLiteral(@"n class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span onclick=""Back()"">< Back</span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('WIMVehicleProcessTime');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!--------FILTER OPTIONS AREA");
            WriteLiteral("-------------------------------------------------->\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2813, "\"", 2830, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2861, "\"", 2874, 0);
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
                        ");
            WriteLiteral(@"            <label>To Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>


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
   ");
            WriteLiteral(@"                     <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                    </div>

                </div>
            </form>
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
    var windHeight = $(window");
            WriteLiteral(").height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n    // carousel\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizontal = true;\r\n    var rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n    var radius, theta;\r\n\r\n    function Back() {\r\n        selectedIndex = 0;\r\n        rotateCarousel();\r\n        $(\"#btnBack\").hide();\r\n    }\r\n\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -ra");
            WriteLiteral(@"dius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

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


    //Function for client side");
            WriteLiteral(@" validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    var DirectionName;
    var fromDate;
    var toDate;
    var parameter = [];
    function WIMVehicleProcessTimePDF() {
        parameter = GetParam();
        GenerateReport('WIMVehicleProcessTime', parameter, $(""#heading"").text());
      
    }


      fun");
            WriteLiteral("ction GetParam() {\r\n        parameter = [];\r\n        var ProjectID = ");
                   Write((object)Context.Session.GetInt32("ProjectID") ?? "null");

#line default
#line hidden
            WriteLiteral(";\r\n        fromDate = $(\"#txtFromDate\").val();\r\n        toDate = $(\"#txtToDate\").val();\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
                       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
                                          Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"string\" });\r\n        return parameter;\r\n      }\r\n\r\n\r\n\r\n\r\n    function WIMVehicleProcessTimeExport() {\r\n        parameter = GetParam();\r\n        GeneratedExcel(\'WIMVehicleProcessTime\');\r\n    }\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n                $.ajax({\r\n                    type: \'POST\',\r\n                    url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n                    contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                    data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n                    beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); },\r\n                    success: function (Result) {\r\n                        if (Result != \"\") {\r\n                            var newData = $.parseJSON(Result);\r\n                            $(\".loader\").hide();\r\n                            $(\"#btnExportData\").removeAttr(\"style\");\r\n                            var table1 = newData.Tabl");
            WriteLiteral(@"e;
                            var table2 = newData.Table1;
                            var table3 = newData.Table2;
                            var plazaDetail = GetPlazaDetailForReport();
                            var CurrentDate = new Date();
                            var path = window.location.origin;
                            var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                            //header
                            if (newData.Table.length == 0) {
                                return Message(""No record found"", ""Alert"");
                            }

                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0");
            WriteLiteral(@"].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td> </tr>`;
                            header += `<tr><td> From Date: ` + table3[0].FROMDATE + `</td><td >To Date: ` + table3[0].TODATE + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='2'>   Printed Date & Time:` + table3[0].Generatedatetime + `</td ></tr>`;
                            header += `<tr></tr>`

                            for (var key in table1[0]) {



                                if (key == 'TransactionNumber') {
                                    header += `<th>` + 'Transaction Number' + `</th>`;
                                }
                 ");
            WriteLiteral(@"               else if (key == 'TrnxDateTime') {
                                    header += `<th>` + 'Date Time' + `</th>`;
                                }
                                else if (key == 'VehicleNumber') {
                                    header += `<th>` + 'Vehicle Number' + `</th>`;
                                }
                                else if (key == 'WIMActiveLoop') {
                                    header += `<th>` + 'WIM Loop Active Time' + `</th>`;
                                }
                                else if (key == 'TxnCompleteTime') {
                                    header += `<th>` + 'Transaction Complete Time' + `</th>`;
                                }
                                else if (key == 'VehicleProcessTime') {
                                    header += `<th>` + 'Vehicle Process Time' + `</th>`;
                                }
                                else {
                                    header ");
            WriteLiteral(@"+= `<th>` + key + `</th>`;
                                }
                            }

                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                    header += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                                header += `</tr>`;
                            }

                            header += `</table>`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format = function (s, c) {
                                    return s.replace(/");
            WriteLiteral(@"{(\w+)}/g, function (m, p) {
                                        return c[p];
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
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
 ");
            WriteLiteral(@"                   },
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
