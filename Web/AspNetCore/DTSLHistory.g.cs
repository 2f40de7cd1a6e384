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
    using Microsoft.AspNetCore.Mvc.Razor;


    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4ac934cbde411922e5a0409bcb9515375dddb163", @"/Areas/Reporting/Views/ReportViewer/DTSLHistory.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_DTSLHistory : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n\r\n");
#line 5 "/Areas/Reporting/Views/ReportViewer/DTSLHistory.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral(@"<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    DTSLHistory();
                }
            }
        });

        $('#divDataContainter').css(""display"", ""none"");
        GetCurrentSystemDate();
        GetCurrentPageName(3);
    });
</script>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn""");
            BeginWriteAttribute("onclick", " onclick=\"", 1197, "\"", 1207, 0);
            EndWriteAttribute();
            WriteLiteral(@">&time;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/DTSLHistory"">< Back</a></span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2361, "\"", 2378, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2409, "\"", 2422, 0);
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
                                        <div class=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></lab");
            WriteLiteral(@"el>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""pdf"" checked=""checked"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>

                        ");
            WriteLiteral(@"        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate ></button>
                            </div>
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
    var wi");
            WriteLiteral(@"ndHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    // carousel
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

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
        s");
            WriteLiteral(@"electedIndex = 2;
        rotateCarousel();
    });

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
            var cell = ");
            WriteLiteral(@"cells[i];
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
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""t");
            WriteLiteral(@"xtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    //Function for search button click after filter on UI
    function DTSLHistory() {
        parameter = [];
        var projectId = ");
#line 173 "/Areas/Reporting/Views/ReportViewer/DTSLHistory.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();

        parameter.push({ Param: ""projectId"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FromDate"", Value: FromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: ToDate, DbType: ""date"" });

        if (");
#line 180 "/Areas/Reporting/Views/ReportViewer/DTSLHistory.cshtml"
                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            parameter.push({ Param: \"PlazaID\", Value:  ");
#line 181 "/Areas/Reporting/Views/ReportViewer/DTSLHistory.cshtml"
                                                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"string\" });\r\n        }\r\n        GenerateReport('DTSLHistory', parameter, $(\"#heading\").text());\r\n    }\r\n\r\n\r\n\r\n    //Function for Non Fastag Penalty Report export ot Excel\r\n    function ExportVerHistoryToExcel(reportName, asyncronous = true) {\r\n        confirmDialog(\"Do you want to export report to Excel?\", (ans) => {\r\n            if (ans) {\r\n                $.ajax({\r\n                    type: 'POST',\r\n                    url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n                    contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                    data: ({ 'reportName': reportName, 'spParam': parameter }),\r\n                    async: asyncronous,\r\n                    beforeSend: function () { $(\".loader\").show(); $(\"btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\"); },\r\n                    success: function (Result) {\r\n                        $(\"body\").css({ \"opaci");
            WriteLiteral("ty\": \"1\", \"pointer-events\": \"auto\" });\r\n                        if (Result != \"\") {\r\n                            var newData = $.parseJSON(Result);\r\n                            $(\".loader\").hide();\r\n                            $(\"#btnExportData\").removeAttr(\"style\");\r\n                            var table1 = newData.Table;\r\n                            var table2 = newData.Table2;\r\n                            var plazaDetail = GetPlazaDetailForReport();\r\n                            var CurrentDate = new Date();\r\n                            var path = window.location.origin;\r\n                            var header = `<style type=\"text/css\"> table  {border-collapsed:collapsed!important; border:1px solid  #555;}\r\n                             td, th{   border:1px solid #555;border-collapsed:collapsed;}\r\n                            </style>`;\r\n                            header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-ali");
            WriteLiteral(@"gn:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                            header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='2'>   Printed Date & Time:` + table2[0].GenerateDatetime + `</td > </tr>`;
                            header += `<tr><td> From Date: ` + table2[0].FromDate + `</td><td >To Date: ` + table2[0].ToDate + `</td></tr>`;
                            header += `<tr></tr>`
                            header += `<tr>
                           <th>Tables Name</th>
                           <th>Version</th>
                           <th>Lane No</th>
                           <th>Version Change Details</th>
             ");
            WriteLiteral(@"              <th>Modify Date</th>
                           <th>Lane Synch Time</th>
                           </tr>`;

                            for (var i = 0; i < table1.length; i++) {
                                header += `<tr>`;
                                for (var key in table1[i]) {
                                        header += `<td>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                                }
                                header += `</tr>`;
                            }

                            header += `</table>`;
                            data = header;

                            var uri = 'data:application/vnd.ms-excel;base64,',
                                base64 = function (s) {
                                    return window.btoa(unescape(encodeURIComponent(s)))
                                },
                                format =");
            WriteLiteral(@" function (s, c) {
                                    return s.replace(/{(\w+)}/g, function (m, p) {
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
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto""");
            WriteLiteral(@" });
                    },
                    error: function (data, status, jqXHR) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    }
                });
            }
        });
    }




</script>");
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
