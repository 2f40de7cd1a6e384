#pragma checksum "/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "233f51719f33600af589d836c78e81d1f3f525e1"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Localization;
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"233f51719f33600af589d836c78e81d1f3f525e1", @"/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ViolationInvokeTransactionReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Rallelor Information System\r\n      Page Name     \t\t\t        : ViolationInvokeTransaction\r\n      Description           \t        : Violation Invoke Transaction Report.\r\n      Created By\t\t\t\t\t    : Alex Morgan\r\n      Date                              : 29-11-2020\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
                WriteLiteral("\r\n");
WriteLiteral("<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n       \r\n        BindDDL(\"ddlUserId\", \"audituser\", 0, true, false, true);\r\n        BindDDL(\"ddlShiftType\", \"shift\", 0, false, false, true);\r\n\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n\r\n\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.val() == \"csv\") {\r\n                    GeneratedExcel(\'ViolationInvokeTransactionReport\');\r\n                }\r\n                else {\r\n                    ViolationInvoke();\r\n                }\r\n\r\n\r\n            }\r\n        });\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\")");
                WriteLiteral(".textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            $(\"#ddlShiftType\").val(\"\");\r\n\r\n        });\r\n        $(\'#divDataContainter\').css(\"display\", \"none\");\r\n    });\r\n\r\n</script>\r\n\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/ViolationInvokeTransactionReport\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel(\'ViolationInvokeTransactionReport\');\" title=\"Export data\">  Export <i");
                WriteLiteral(" class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n            <form method=\"post\"");
                BeginWriteAttribute("asp-controller", " asp-controller=\"", 3012, "\"", 3029, 0);
                EndWriteAttribute();
                WriteLiteral(" enctype=\"multipart/form-data\"");
                BeginWriteAttribute("asp-action", " asp-action=\"", 3060, "\"", 3073, 0);
                EndWriteAttribute();
                WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"date\" id=\"txtFromDate\" style=\"width:175px;\" required />\r\n\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>To Date<span style=\"color:red;\">*</span></label>\r\n               ");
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
                                    <label>Shift</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
");
                WriteLiteral(@"                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Audit User Id</label>
                                </div>
                                <div class=""w3-col s4"" style=""width:175px;"">
                                    <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"">
                                    </select>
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
                                <input");
                WriteLiteral(@" type=""radio"" name=""report"" value=""pdf"" />PDF
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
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
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today");
                WriteLiteral(@".getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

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

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * sele");
                WriteLiteral(@"ctedIndex * -1;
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
        }" + "\r");
                WriteLiteral("\n\r\n        rotateCarousel();\r\n    }\r\n\r\n\r\n    //Function for client side validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValue(\"txtFromDate\", \"Start date time required\");\r\n        if (status == true) status = RequiredValue(\"txtToDate\", \"End date time required\");\r\n        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n\r\n        return status;\r\n    }\r\n\r\n    var fromDate;\r\n    var toDate;\r\n    var VehicleNo;\r\n    var parameter = [];\r\n    var auditId;\r\n    var audituserId;\r\n    var shift;\r\n    function ViolationInvoke() {\r\n        parameter = GetParam()");
                WriteLiteral(";\r\n         if (");
#nullable restore
#line 175 "/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                WriteLiteral(@"== 1)
             {
             GenerateReport('ViolationInvokeTransactionReport', parameter, $(""#heading"").text());
             }

         
    }

    function GetParam() {

  
        parameter = [];
        var ProjectID = ");
#nullable restore
#line 188 "/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
                WriteLiteral(@";
         fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();
        auditId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        audituserId = GetComboItemsText(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlUserId"").replace(/,\s*$/, """");
        shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 199 "/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml"
                                                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
                WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 200 "/Areas/Reporting/Views/ExcelExportReport/ViolationInvokeTransactionReport.cshtml"
                                             Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
                WriteLiteral(@", DbType: ""string"" });
        parameter.push({ Param: ""auditId"", Value: auditId, DbType: ""string"" });
        parameter.push({ Param: ""audituserId"", Value: audituserId, DbType: ""string"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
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
            beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".l");
                WriteLiteral(@"oader"").css(""opacity"", ""1""); },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                  
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var table3 = data.Table2;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='3' style='height:80px;width:440px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jp");
                WriteLiteral(@"g' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='3' style='height:80px;width:440px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='3' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;'  colspan='3'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + fromDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td >To Date: ` + toDate.toString().split(""-"").reverse().join(""-"").replace(""-"", ""/"").replace(""-"", ""/"") + `</td><td> Audit User ID: ` + audituserId + `  </td><td> Shift: ` + table3[0].ShiftTypeText +`  </td></tr>`;

                    result");
                WriteLiteral(@" += `<tr>`;
                    result += `</tr>`;


                    for (var key in table1[0]) {
                        if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""Shift"") {
                            result += `<th>Shift</th>`;
                        }
                        else if (key == ""AuditUserId"") {
                            result += `<th>Audit UserId</th>`;
                        }

                        else if (key == ""InvokebyValidators"") {
                            result += `<th>Invoke by Validators</th>`;
                        }
                        else if (key == ""InvokebyAutomatic"") {
                            result += `<th>Invoke by Automatic</th>`;
                        }
                        else if (key == ""Total"") {
                            result += `<th>Total</th>`;
                        }
                        else if (key ==");
                WriteLiteral(@" ""AcceptedByBank"") {
                            result += `<th>Accepted By Bank</th>`;
                        }
                        else if (key == ""RejectedByBank"") {
                            result += `<th>Rejected By Bank</th>`;
                        }
                    }

                    //Data
                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            result += `<td style='text-align:center';>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                    }

                    //Total

                    var TotalInvokebyValidators = 0; var TotalInvokebyAutomatic = 0; var TotalTrxn = 0; var TotalAcceptedByBank = 0; var TotalRejectedByBank = 0;
                    for (i = 0; i < table1.length; i++) {
                        TotalInvokebyValidator");
                WriteLiteral(@"s += table1[i].InvokebyValidators;
                        TotalInvokebyAutomatic += table1[i].InvokebyAutomatic;
                        TotalTrxn += table1[i].Total;
                        TotalAcceptedByBank += table1[i].AcceptedByBank;
                        TotalRejectedByBank += table1[i].RejectedByBank;
                    }
                    result += `<tr style='text-align:center';><td colspan='3'><b>Total:</b></td>
                          <td><b>`+ TotalInvokebyValidators + `</b></td><td><b>` + TotalInvokebyAutomatic + `</b></td> <td><b>` + TotalTrxn + `</b></td>
                          <td><b>`+ TotalAcceptedByBank + `</b></td><td><b>` + TotalRejectedByBank + `</b></td>
                         </tr>`


                    result += `</table>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.cr");
                WriteLiteral(@"eateElement('a');    // define a as anchor tag.
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.download = fileName;
                    a.click();
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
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
      ");
                WriteLiteral("      }\r\n        });\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
