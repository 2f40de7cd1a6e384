/*
 * Renders the Reporting area's transaction reconciliation and settlements page: a filter form with
 * a date range, a choice of date kind and an optional real-time window, plus the browser script
 * that checks the form and requests the report. ExecuteAsync writes the markup and script text in
 * one pass. Where the script builds its parameter list, it splices in the session integer stored
 * under "ProjectID" and the view data entry "PlazaiD". The script posts those parameters and a
 * report name to /Reporting/ReportViewer/GeneratedExcel, parses the JSON it gets back and turns
 * the first table into a downloaded CSV file.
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
    using Microsoft.AspNetCore.Http;

    #nullable restore
    #line default

    /// <summary>
    /// Razor page with a dynamic model. The SHA1 checksum attribute identifies the named .cshtml
    /// whose content this class renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute("SHA1", "e1a777740a693abe2541315324348d8f18c94cd5", "/Areas/Reporting/Views/ReportViewer/TrxnReconciliationAndSettlements.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_TrxnReconciliationAndSettlements : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the page from top to bottom, and the order of the WriteLiteral, Write and
        /// attribute calls is the order of the output text. Several script statements are split
        /// across two literals, so those calls must stay adjacent and in order. The #line
        /// directives map statements back to lines of the .cshtml for diagnostics.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {

            #nullable restore
#line (7,3)-(11,1) 1 "/Areas/Reporting/Views/ReportViewer/TrxnReconciliationAndSettlements.cshtml"

WriteLiteral("\r\n\r\n\r\n");

#line default
#line hidden
#nullable disable

            #nullable restore
#line (11,3)-(12,1) 1 "/Areas/Reporting/Views/ReportViewer/TrxnReconciliationAndSettlements.cshtml"
// Setting Layout makes this output render inside the shared layout page. The script calls jQuery
// and helpers such as Message, RequiredValue, DateCompare and GetPlazaDetailForReport, so these
// must be on the page when the handlers run.
Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable

            // When the page is ready, this script wires the Generate button to validation and then
            // the report request, fills both date inputs with today, and makes the RealTime
            // checkbox toggle the time blocks. When the box is checked, both times get the current
            // HH:mm. For example, 9:05 becomes '09:05', because '0'+9 is '09', and slice(-2) keeps
            // the last two characters of '09' and '005'. When the box is unchecked, the blocks are
            // only hidden and their values are kept.
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                GenerateTrxnReconReport();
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
       ");
            // Continues the ready-handler script. The previous literal ends in the middle of the
            // else branch, so the two strings only form valid script together.
            WriteLiteral(@"     }
        });
    });
</script>


<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn""");
            // With zero attribute values, the Begin/End pair writes just the prefix and suffix, so
            // the close button gets an empty onclick="". The numbers are positions in the .cshtml.
            BeginWriteAttribute("onclick", " onclick=\"", 1255, "\"", 1265, 0);
            EndWriteAttribute();
            // The script reads the text of the #heading element later. It becomes the report name
            // in the first CSV line and the start of the downloaded file name, so editing it
            // changes both.
            WriteLiteral(">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Transaction Recounciliation And Settlements</strong>");
            WriteLiteral(@"</div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/GeneratedExcel"">< Back</a></span>
                <span id=""btnExportData"" onclick=""TransactionSettlementCSV('');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>

    <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
        <div class=""q-container-scroll"">
            <!--------FILTER OPTIONS AREA---------------------------");
            WriteLiteral(@"----------------------->
            <form method=""post""");
            // The same zero-value pattern writes asp-controller and asp-action as plain empty
            // attributes on the form. The form is not submitted by Generate, because that button
            // is type="button" and the data goes by AJAX.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2347, "\"", 2364, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2395, "\"", 2408, 0);
            EndWriteAttribute();
            // The DateStatus radios carry 1 for transaction date and 0 for tag read date, with
            // transaction date preselected. GenerateTrxnReconReport sends the checked value as
            // IsTxntsDate.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <div class=""w3-row"">
                        <div class=""w3-row"">
                            <div class=""w3-col s3"" style=""font-size:16px; margin-left: -1px;"">
                                Transaction Date <input id=""rdbTxntsDate"" type=""radio"" name=""DateStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                                &nbsp;Tag Read Date <input id=""rdbTagReadDate"" type=""radio"" name=""DateStatus"" value=""0"" style=""width:15px;height:20px;"" />
                            </div>

                            <div class=""w3-col s2"" style=""margin-left: 0px;width: 113px;top:0px;margin-top: 5px;"">
                                <div class=""w3-col s6"">
                                    <label style=""font-size: 14px;"">RealTime</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <input id=");
            // The id chkRealTime is read by the ready handler, IsValidControl and
            // GenerateTrxnReconReport, so renaming it means changing all three.
            WriteLiteral(@"""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:13px;width:15px;margin-left:80px;"">
                                </div>
                            </div>
                        </div>
                        <br />

                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:135px;"" required />
                                </div>
                                <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-42px;"">
                                    <div class=""w3-col s3"">
                                   ");
            // The start time input sits in divFromTime, which is hidden until RealTime is checked.
            // Its required and autofocus attributes are written empty.
            WriteLiteral("     <input type=\"time\" id=\"txtStartTimeTrans\" maxlength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 4518, "\"", 4529, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 4549, "\"", 4561, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 100px;"">
                                    </div>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtToDate"" style=""width:135px;"" required />
                                </div>
                                <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px; display: none; margin-left: -42px;"">
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtEndTimeTrans"" m");
            // The end time input mirrors the start time input inside divToTime, with the same
            // empty required and autofocus attributes.
            WriteLiteral("axlength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 5599, "\"", 5610, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 5630, "\"", 5642, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 100px;"">
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <br />
                    <div class=""w3-row space"">
                        <div class=""w3-col s4 w3-right"">
                            <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                            <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate</button>
                        </div>
                    </div>
                </div>
            </form>
            <div id=""divShowData"" hidden>
            </div>

        </div>
    </div>

</div>


<script>

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(");
            // GetCurrentSystemDate formats today as yyyy-MM-dd, the value format that date inputs
            // accept. The month is getMonth()+1 because getMonth counts from 0. For example,
            // November gives '0'+11 = '011', which slices to '11'. IsValidControl runs each check
            // only while status is still true, so the first failing check stops the chain. The
            // from date must not be after the current date or after the to date.
            WriteLiteral(@"-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }


    //Function for Client Side Validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
   ");
            // The time fields are required only in real-time mode. Otherwise their contents are
            // never validated.
            WriteLiteral("     if (isRealTime == true) {\r\n            if (status == true) status = RequiredValue(\"txtStartTimeTrans\", \"From time required\");\r\n            if (status == true) status = RequiredValue(\"txtEndTimeTrans\", \"To time required\");\r\n        }\r\n        return status;\r\n    }\r\n\r\n\r\n    function GenerateTrxnReconReport() {\r\n        parameter = [];\r\n        var PlazaID = ");
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            WriteLiteral(";\r\n         var ProjectID = ");
            // The session integer is written into the script as a bare number literal that becomes
            // the ProjectID parameter.
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            // The time inputs are read even when hidden. In real-time mode the date and time are
            // joined and seconds are added, so a date value plus "09:05" gives "yyyy-MM-dd
            // 09:05:00". Otherwise only the date value is sent.
            WriteLiteral(";\r\n        var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            var FromDate = $(\"#txtFromDate\").val() + \" \" + fromTime + \":00\";\r\n            var ToDate = $(\"#txtToDate\").val() + \" \" + ToTime + \":00\";\r\n        }\r\n        else {\r\n            var FromDate = $(\"#txtFromDate\").val();\r\n            var ToDate = $(\"#txtToDate\").val();\r\n        }\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value: ");
            // The view data value is written where a script value is expected, so its text becomes
            // the PlazaID entry's Value in the pushed parameter.
            Write(ViewData["PlazaiD"]);
            // Each parameter is a {Param, Value, DbType} object, and the whole list is posted as
            // spParam together with reportName. IsRealTime is sent as 1 or 0. An empty response
            // string is treated as no data and shows "No record found". The complete and error
            // callbacks are empty.
            WriteLiteral(", DbType: \"string\" });\r\n        parameter.push({ Param: \"Fromdate\", Value: FromDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"ToDate\", Value: ToDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"IsRealTime\", Value: isRealTime == true ? 1 : 0, DbType: \"int32\" });\r\n        parameter.push({ Param: \"IsTxntsDate\", Value: IsTxntsDate, DbType: \"int32\" });\r\n\r\n        var reportName = \'TranxRecounciliationAndSettlements\';\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: true,\r\n            beforeSend: function () { $(\".loader\").show(); },\r\n            success: function (Result) {\r\n                if (Result != \"\") {\r\n                    $(\".loader\").hide();\r\n                    ExportToCSV(Result, reportName);\r\n                }\r\n                else {\r\n               ");
            // ExportToCSV expects a JSON string with Table, holding the report rows, and Table1,
            // whose first row supplies FROMDATE and TODATE. The total adds up AcceptedAmount over
            // the rows. An empty Table shows the message and returns before any file is built.
            WriteLiteral(@"     $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
            },
            error: function (data, status, jqXHR) {
            }
        });
    }


    function ExportToCSV(data, reportName) {
        var CurrentDate = new Date();
        var newData = $.parseJSON(data);
        var table1 = newData.Table;
        var table2 = newData.Table1;
        var plazaDetail = GetPlazaDetailForReport();
        var path = window.location.origin;

        var acceptedAmtSum = 0;
        $(table1).each(function () {
            acceptedAmtSum += this.AcceptedAmount;
        });

        if (newData.Table.length == 0) {
            return Message(""No record found"", ""Alert"");
        }

        var header = ``;
        header += `Report : ,` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time: , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":""");
            // Column names come from the keys of the first row, and every row is written in that
            // key order. Non-null cells are wrapped in double quotes and null cells stay empty, so
            // a row {A: 5, B: null} becomes "5",. The text is URL-encoded into a data: link, which
            // is clicked to start the download. The file name is the heading, then dd-MM-yyyy,
            // then the local time with colons turned into dots, so 10:15:30 becomes 10.15.30.
            WriteLiteral(")},, Total Transactions: ,${table1.length}, Total Accepted Amount: ,${acceptedAmtSum} \\n`;\r\n        header += `From Date: , ` + table2[0].FROMDATE + `,To Date: , ` + table2[0].TODATE + `\\n`;\r\n\r\n        header += `,,,\\n`;\r\n        ColumnCount = 0;\r\n        var isFirstCell = true; var cellValue = \'\';\r\n        var separator = \',\';\r\n        for (var key in table1[0]) {\r\n            if (isFirstCell == true)\r\n                separator = \'\';\r\n            else\r\n                separator = \',\';\r\n\r\n            header += separator + `${key}`;\r\n\r\n            isFirstCell = false;\r\n            ColumnCount++;\r\n        }\r\n\r\n        for (var i = 0; i < table1.length; i++) {\r\n            var ColCount = 0;\r\n            header += `\\n`;\r\n            isFirstCell = true;\r\n            for (var key in table1[0]) {\r\n                if (isFirstCell == true)\r\n                    separator = \'\';\r\n                else\r\n                    separator = \',\';\r\n\r\n                cellValue = table1[i][key];\r\n                header += separator " +
                @"+ (cellValue == null ? '' : `""` + cellValue + `""`);
                isFirstCell = false;
                ColCount++;
            }
        }

        var today = new Date();
        today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
        let a = document.createElement('a');    // define a as anchor tag.
        a.href = ""data:text/csv,"" + encodeURIComponent(header);
        var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
        a.download = fileName;
        a.click();
    }



</script>");
        }

        #nullable restore
        /// <summary>
        /// Properties marked RazorInject are set from the request's services before ExecuteAsync
        /// runs. The setters are private, so only that injection assigns them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
