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
    #line 2 "C:\Users\dev\source\repos\TMS C#\tms-webapp\Areas\Reporting\Views\ReportViewer\OnlineOffline.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9b87141f75a180422180df67a7dd38711f087a46", @"/Areas/Reporting/Views/ReportViewer/OnlineOffline.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_OnlineOffline : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 1 "C:\Users\dev\source\repos\TMS C#\tms-webapp\Areas\Reporting\Views\ReportViewer\OnlineOffline.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral(@"


<style>
    .download_report {
        float: left;
        margin: 5px 5px 0 0;
        font-weight: bold;
        padding: 7px 20px 0 0;
        border-right: 0px solid #444;
    }
</style>



<script type=""text/javascript"">
    $(document).ready(function () {
        /* $('#divDataContainter').css(""display"", ""none"");*/
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                debugger;
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    OnlineOfflineExport();
                }
                else {
                    OnlineOfflinePDF();
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        });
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
                < href=""/Reporting/ReportViewer/OnlineOffline"">
                <span onclick=""Back()"">< Back</span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('OnlineOffline');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
");
            WriteLiteral(@"        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <!--------FILTER OPTIONS AREA-------------------------------------------------->
            <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2947, "\"", 2964, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2995, "\"", 3008, 0);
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


                    </div>
                    <br />
                    <br />

                    <div class=""w3-col s5 w3-right"">
");
            WriteLiteral(@"                        <div class=""download_report"" style=""margin-top:-0px"">
                            Download
                            <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                            <input type=""radio"" name=""report"" value=""pdf"" />PDF
                        </div>
");
            WriteLiteral(@"                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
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

    //Functio");
            WriteLiteral(@"n for client side validation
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


     
    var fromDate;
    var toDate;
    var parameter = [];
   
    function OnlineOfflinePDF() {
    parameter = GetParam();     
    GenerateReport('OnlineOffline', parameter, $(""#heading"").text());     
    }
    function GetParam() {
     ");
            WriteLiteral("    parameter = [];\r\n        var ProjectID = ");
            Write(
#nullable restore
#line 199 "C:\Users\dev\source\repos\TMS C#\tms-webapp\Areas\Reporting\Views\ReportViewer\OnlineOffline.cshtml"
                  Context.Session.GetInt32("ProjectID")

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(";\r\n        fromDate = $(\"#txtFromDate\").val();\r\n        toDate = $(\"#txtToDate\").val();\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
            Write(
#nullable restore
#line 207 "C:\Users\dev\source\repos\TMS C#\tms-webapp\Areas\Reporting\Views\ReportViewer\OnlineOffline.cshtml"
                              ViewData["PlazaiD"]

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(", DbType: \"string\" });\r\n        return parameter;\r\n      }\r\n\r\n    function OnlineOfflineExport() {\r\n        parameter = GetParam();\r\n        GeneratedExcel(\'OnlineOffline\');\r\n    }\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            beforeSend: function () { $(\".loader\").show(); $(\"btnExportData\").css({ \"pointer-events\": \"none\" }); },\r\n            success: function (Result) {\r\n                if (Result != \"\") {\r\n                    var newData = $.parseJSON(Result);\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    var table1 = newData.Table;\r\n                    var table2 = newData.Table1;\r\n                    var table3 = newData.Table2;\r\n              ");
            WriteLiteral(@"      var plazaDetail = GetPlazaDetailForReport();
                    var CurrentDate = new Date();
                    var path = window.location.origin;
                    var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{   border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    ////header
                    if (newData.Table.length == 0) {
                        return Message(""No record found"", ""Alert"");
                    }

                    header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20l");
            WriteLiteral(@"ogo.jpg' alt='''/></td></tr>`;
                    header += `<tr><td  colspan='2' style='font-size:20px; background-color:#555; color:#fff;'>` + $(""#heading"").text() + `</td> </tr>`;
                    header += `<tr><td>From Date: ` + table3[0].FROMDATE + `</td><td>To Date: ` + table3[0].TODATE + `</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time:` + table3[0].Generatedatetime + `</td>
                                 <td style='text-align:right;' colspan='2'>Total Records:` + table1.length + `</td> </tr>`;
                    header += `<tr></tr>`;



                    for (var key in table1[0]) {

                        if (key == 'TCUserID') {
                            header += `<th>` + 'TC User ID' + `</th>`;
                        }
                        else if (key == 'ShiftsType') {
                            header += `<th>` + 'Shifts Type' + `</th>`;
                        }                     
     ");
            WriteLiteral(@"                   else if (key == 'LaneID') {
                            header += `<th>` + 'Lane No.' + `</th>`;
                        }
                        else if (key == 'ShiftStartDateTime') {
                            header += `<th>` + 'Shift Start Date Time' + `</th>`;
                        }
                        else if (key == 'ShiftEndDateTime') {
                            header += `<th>` + 'Shift End Date Time' + `</th>`;
                        }
                        else if (key == 'Status') {
                            header += `<th>` + 'Login Mode' + `</th>`;
                        }
                        else {
                            header += `<th>` + key + `</th>`;
                        }

                    }

                    for (var i = 0; i < table1.length; i++) {
                        header += `<tr>`;
                        for (var key in table1[i]) {
                            header += `<td style='text-align:center;'>` ");
            WriteLiteral(@"+ (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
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
                    link.href = uri + ba");
            WriteLiteral("se64(format(data, ctx))\r\n                    link.click();\r\n                }\r\n                else {\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    $(\".loader\").hide();\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                // alert(jqXHR + \"    error\" + data + status);\r\n            }\r\n        });\r\n\r\n    }\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
