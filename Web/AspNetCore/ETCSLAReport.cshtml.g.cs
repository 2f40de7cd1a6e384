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
    using Microsoft.AspNetCore.Mvc.Razor;
#nullable restore
#line 1 "E:\Work\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ETCSLAReport.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "E:\Work\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ETCSLAReport.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3e5be0660b5df2b2c00e2aef2dd16e3cd711aacb", @"/Areas/Reporting/Views/ExcelExportReport/ETCSLAReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ETCSLAReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 4 "E:\Work\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ETCSLAReport.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>ETC SLA Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
        </div>
    </div>
    <form method=""post"" asp-controller="""" enctype=""multipart/form-data"" asp-action="""" id=""frmValidateTransaction"">
        <div class=""w3-row w3-margin"">
            <div class=""w3-col s3"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <label>From Date<span style=""color:red;"">*</span></label>
                        <span class=""editIcon  fafa-edit""></span>
                    </div>
                    <div class=""w3-col s4"">
               ");
            WriteLiteral("         <input type=\"date\" id=\"txtFromDate\" style=\"width:132px;\" required />\r\n                    </div>\r\n                </div>\r\n\r\n            </div>\r\n            <div class=\"w3-col s3\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <label>To Date<span style=\"color:red;\">*</span></label>\r\n                        <span class=\"editIcon  fafa-edit\"></span>\r\n                    </div>\r\n                    <div class=\"w3-col s3\">\r\n                        <input type=\"date\" id=\"txtToDate\" style=\" width: 132px;\" required />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"w3-col s3\" id=\"divFromTime\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <label>From Time </label>\r\n\r\n                    </div>\r\n                    <div class=\"w3-col s3\">\r\n                        <select id=\"ddlFromTime\" style=\" width: 132px;\">\r\n          ");
            WriteLiteral(@"                  <option value=""0"">All</option>
                            <option value=""1"">Within 5 Seconds</option>
                            <option value=""2"">Within 15 Seconds</option>
                            <option value=""3"">Within 30 Seconds</option>
                            <option value=""4"">Within 60 Seconds</option>
                            <option value=""5"">Within 90 Seconds</option>
                            <option value=""6"">More Than 90 Seconds</option>
                        </select>
                    </div>
                </div>
            </div>
            <div class=""w3-col s3"" id=""divToTime"" hidden>
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <label>To Time </label>

                    </div>
                    <div class=""w3-col s3"">
                        <select id=""ddlToTime"" style="" width: 132px;"">
                            <option value=""1"">Within 5 Seco");
            WriteLiteral(@"nds</option>
                            <option value=""2"">Within 15 Seconds</option>
                            <option value=""3"">Within 30 Seconds</option>
                            <option value=""4"">Within 60 Seconds</option>
                            <option value=""5"">Within 90 Seconds</option>
                            <option value=""6"">More Than 90 Seconds</option>
                        </select>
                    </div>
                </div>
            </div>
        </div>
        <div class=""w3-col s3 w3-right"">
            <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
            <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
        </div>
    </form>
</div>

<script type=""text/javascript"">
    var fvalue;
    $(document).ready(function () {
        GetCurrentSystemDate();
        $(""#btnGenerateReport"").on(""click"", function () {
          ");
            WriteLiteral(@"  if (IsValidControl() == true) {
                {
                    ETCReport();                   
                }
            }
        });

        $('form').on('reset', function (e) {
            setTimeout(function () { GetCurrentSystemDate(); $(""#divToTime"").hide(); })
            for (var j = 5; j >= 0; j--) {
                $(""#ddlToTime option[value='"" + j + ""']"").attr(""disabled"", false)
            }
        });
    })

    $('#ddlFromTime').click(function () {
        fvalue = $('#ddlFromTime :selected').val();
        if (fvalue > 0) {
            $(""#divToTime"").show();
        }
        else {
            $(""#divToTime"").hide();
        }
        for (var i = 0; i < fvalue; i++) {
            $(""#ddlToTime option[value='"" + i + ""']"").attr(""disabled"", true);           
        }
        $(""#ddlToTime"").val(fvalue);
        if ($(""#ddlToTime option[value='"" + fvalue + ""']"").attr(""disabled"")) {
            for (var j = 5; j >= fvalue; j--) {
                ");
            WriteLiteral(@"$(""#ddlToTime option[value='"" + j + ""']"").attr(""disabled"", false)
            }
        }
    });


    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }


    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerificat");
            WriteLiteral(@"ion(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        return status;
    }

    var fromtime
    function ETCReport() {
        var fromDate = $('#txtFromDate').val();
        var toDate = $('#txtToDate').val();
         fromtime = $('#ddlFromTime :selected').val();
        var totime = $('#ddlToTime :selected').val();
        var parameter = [];
        var projectID = ");
#nullable restore
#line 142 "E:\Work\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ETCSLAReport.cshtml"
   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            WriteLiteral(";\r\n\r\n       \r\n\r\n        parameter.push({ Param: \"PlazaID\", Value: ");
#nullable restore
#line 147 "E:\Work\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ETCSLAReport.cshtml"
                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""ProjectID"", Value: projectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ param: ""fromtime"", value: fromtime, Dbtype: ""string"" });
        parameter.push({ param: ""totime"", value: totime, Dbtype: ""string"" });
        console.log(parameter);
        report('etcslareport',parameter);
    }


    function report(reportName, parameter, asyncronous = true) {
        var fromDate = $('#txtFromDate').val();
        var toDate = $('#txtToDate').val();
        var fromtime = $('#ddlFromTime :selected').text();
        var totime = $('#ddlToTime :selected').text();
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ExcelExportReport/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            ");
            WriteLiteral(@"beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""Enaabled"", true); },
            success: function (Result) {
                var data = JSON.parse(Result);
                console.log(data);
                if (data.Table.length > 0) {
                    $("".loader"").hide();
                    var table1 = data.Table;
                    var table2 = data.Table1;
                    var table3 = data.Table2;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    result += `<table><tr><td colspan='2' style='height:80px;width:650px;'><img src='` + ");
            WriteLiteral("path + `/Upload/Company/DRAVANIX_Company%20logo.jpg\' alt=\'\' \'/></td><td style=\'text-align:center;\'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan=\'2\' style=\'height:80px;width:650px;\'><img src=\'` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg\' alt=\'\'\'/></td></tr>`;\r\n                    result += `<tr><td  colspan=\'1\' style=\'font-size:20px; background-color:#555; color:#fff\'>` + $(\"#heading\").text() + `</td><td colspan=\'1\'>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style=\'text-align:left;\'colspan=\'1\'>Printed Date & Time: ${SetCurrentDateTimeToControl([\"NoControl\"], 3)}</td ></tr>`;\r\n                    result += `<tr><td colspan=\'1\'> From Date: ` + getFormattedDate(fromDate) + `</td><td colspan=\'1\'>To Date: ` + getFormattedDate(toDate) + `</td><td colspan=\'1\'>From time: ` + fromtime + `</td>`;\r\n                    if (fromtime != \"All\") {\r\n                        result += `<td colspan=\'1\'>To time: ` + totime + `</td>");
            WriteLiteral("`;\r\n                    }\r\n                    result += `</tr>`;\r\n\r\n                    result += `<tr> `;\r\n                    result += `</tr>`;\r\n                    result += `<tr><th>ICD Version</th>`;\r\n                    var sumtxn = 0;\r\n                    var sumproc = 0;\r\n                    for (var key in table1[0]) {\r\n                        if (key == \"%\") {\r\n                            result += `<th>Txn processing In (%)</th>`;\r\n                        }\r\n                        else if (key == \"CN\") {\r\n                            result += `<th>Txn processing In Count</th>`;\r\n                        }\r\n                        else if (key == \"TimeDiff\") {\r\n                            result += `<th>SLA Adherence </th>`;\r\n                        }\r\n                    }\r\n                    var isd\r\n                    for (var i = 0; i < table2.length; i++) {\r\n                        for (key in table2[i]) {\r\n                             isd = \"ICD \" +table2[i][key];\r\n                        ");
            WriteLiteral(@"}
                    }
                    var len = table1.length+1;
                    result += `<tr><td rowspan='` + len + `'style='text-align:center;'>`+ isd +`</td>`;
                    for (var i = 0; i < table1.length; i++) {

                        result += (i > 0 ? `<tr>` : ``);
                        for (var key in table1[i]) {
                            result += `<td style='text-align:center;'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            if (key == ""%"") {
                                sumtxn += table1[i][key];
                            }
                            if (key == ""CN"") {
                                sumproc += table1[i][key];
                            }
                        }
                        result += `</tr>`;
                    }
                    result += `<tr><td style='text-align:center;'><b> Total </b></td><td style='text-align:center;'>` + sumproc + `</td><td style='text-align:center;'>` + Mat");
            WriteLiteral(@"h.round(sumtxn).toFixed(2) + `</td></tr>`;
                    if (fromtime == ""All"")
                    {                       
                        result += `<tr></tr><tr><th>Summary</th>`;
                        for (var key in table3[0]) {
                            if (key == ""%"") {
                                result += `<th>Txn processing In (%)</th>`;
                            }
                            else if (key == ""CN"") {
                                result += `<th>Txn processing In Count</th>`;
                            }
                            else if (key == ""TimeDiff"") {
                                result += `<th>SLA Adherence </th>`;
                            }
                        }
                        for (var i = 0; i < table3.length; i++) {
                            if (table3[i].TimeDiff == ""Within 90 Seconds"") {
                                result += `<tr><td> </td>`;
                                for (var key in table3[i]) {
");
            WriteLiteral(@"                                    result += `<td style='text-align:center;'>` + table3[i][key] + `</td>`;
                                }
                                result += `</tr>`;
                            }
                            result += `</tr>`;
                        }
                    }                  
                    result += `</table>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.createElement('a');
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.download = fileName;
                    a.click();
                }
                else {
                    $("".");
            WriteLiteral(@"loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $("".loader"").hide();
            },
            error: function (data, status, jqXHR) {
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
