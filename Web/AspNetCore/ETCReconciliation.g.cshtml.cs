/*
 * Renders the reconciliation report page and its browser script. ExecuteAsync writes the styles,
 * the filter form and the script as literal text. It splices in the session values ProjectID and
 * ProjectTypeID and ViewData["PlazaID"] where the script needs them. In the browser, Generate
 * validates the form and then takes one of two paths: it posts the filters for a spreadsheet
 * download (GeneratedExcel, then ExporttoExcel), or it posts them for an on-screen summary
 * (BindData), which rotates a CSS 3D carousel to show the result. Clickable counts in the summary
 * call ShowTxnData, which loads matching transactions into a popup and fills the shared
 * exportDataList and SumAcceptedAmt that ExportDetailsToExcel reads later.
 */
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
    #nullable restore
#line 2 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
using System.Data;

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Records a SHA1 checksum and the path of the .cshtml source, so the Razor hosting layer can
    /// tell whether this class still matches that file. The hash is an identifier only and is never
    /// read by the page itself.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b6a37f111f040d755f4fc756257d29c1c9e19efa", @"/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ETCReconciliation : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in order into the response buffer. Literal chunks carry the HTML
        /// and script text, and Write calls insert server values between them. Nothing is awaited,
        /// so the async method completes synchronously.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The leading line break is written before Layout is set. This order is harmless
            // because the layout is applied only after the body has finished rendering.
            WriteLiteral("\r\n");
            // Wraps this body in the shared layout, which has to supply the helpers the script
            // calls but does not define, such as BindDDL, Message and GetPlazaDetailForReport.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The markup defines two radio groups that the script reads later. DateStatus sends 1
            // for transaction date and 0 for tag read date. The report group chooses csv
            // (download) or view (on-screen). divTransDtl is the hidden drill-down popup. The
            // second carousel cell, divReportData, receives the on-screen summary.
            WriteLiteral(@"<style>

    .close {
        cursor: pointer;
        position: absolute;
        top: 8%;
        right: 0%;
        padding: 12px 16px;
        transform: translate(0%, -50%);
        font-size: xxx-large
    }

    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTransDtl {
        margin-top: -10px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 260px;
        border-width: 3px;
        height: 80%;
        overflow-y: scroll;
    }

    #divTransDtl {
        animation-direction: reverse;
    }

    #divTransDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 73%;
        position: absolute;
        z-index: 100;
    }

    .carousel__cell table td, th, tr {
        text-align: center;
        color: #999;
        padding: 0px 0;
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
            </div>
            <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ExcelExportReport/ETCReconciliation"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('ETCReconciliation');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // Writes the asp-controller attribute with its prefix and closing quote and no values,
            // so the form tag carries an empty asp-controller attribute as plain text.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3095, "\"", 3112, 0);
            EndWriteAttribute();
            // The enctype is written as fixed text. The buttons below are type button and reset,
            // and the script sends its own AJAX posts, so the form itself is not submitted.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Writes the asp-action attribute the same way as asp-controller: the prefix and
            // closing quote with no values in between.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3143, "\"", 3156, 0);
            EndWriteAttribute();
            // The date input starts empty here and is filled with the current date by the ready
            // handler. Operation Type is an empty select that BindDDL fills after load. Its option
            // values are later split on "-".
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"" style=""font-size:16px; margin-left: 30px;"">
                                    Transaction Date <input id=""rdbTxntsDate"" type=""radio"" name=""DateStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                                    &nbsp;Tag Read Date <input id=""rdbTagReadDate"" type=""radio"" name=""DateStatus"" value=""0"" style=""width:15px;height:20px;"" />
                                </div>
                            </div>
                            <br />
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Date<span style=""color:red;"">*</span></label>
              ");
            // Continues the Date and Operation Type fields. Both are marked required, and
            // IsValidControl enforces that rule, not the browser, because the form is never
            // submitted.
            WriteLiteral(@"                              <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:152px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""min-width:175px;"">
                                            </select>
                   ");
            // The download radio group sits inside elements with the class download_report. The
            // click handler scopes its lookup to that class, so the DateStatus radios cannot be
            // picked up by mistake.
            WriteLiteral(@"                     </div>
                                    </div>
                                </div>

                            </div>
                            <br />
                            <div class=""w3-col s3 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin: 0px -1px 0px -130px "">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel

                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate");
            // The ready handler fills the date and the operation type list, then wires Generate.
            // Only after IsValidControl passes does it branch: csv calls GeneratedExcel, anything
            // else calls BindData.
            WriteLiteral(@" >></button>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>

        <div class=""carousel__cell"">
            <div style=""overflow-y: scroll; height: 500px"" id=""divReportData"">
            </div>
        </div>
    </div>
</div>
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(3);
        SetCurrentDateTimeToControl([""txtFromDate""]);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
       
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl())
            {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('ETCReconciliation')
                }
                else {
                    BindData();
                }
            }
        });
        $('form').on('reset'");
            // The reset handler restores the date inside setTimeout. The browser restores form
            // defaults after the reset event fires, so a synchronous assignment would be
            // overwritten. The carousel code below sizes each cell to the window height minus 150
            // px; a 900 px window gives 750 px cells.
            WriteLiteral(@", function (e) { setTimeout(function () { SetCurrentDateTimeToControl([""txtFromDate""]); }); });
    });



    var exportDataList = [];
    $('form').on('reset', function (e) { setTimeout(function () { GetYear(); }) });
    var windHeight = $(window).height();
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

    function rotateCarousel() {
        rotateFn = isHori");
            // rotateCarousel turns the ring by -theta times selectedIndex. With theta 120 and
            // selectedIndex 1, the angle is -120deg, which brings the second cell to the front.
            // Elements with the class tran-count-details are visible only when a cell other than
            // the first faces front.
            WriteLiteral(@"zontal ? 'rotateY' : 'rotateX';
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
        ");
            // changeCarousel is called above its declaration, which works because function
            // declarations are hoisted. theta is 360 / cellCount = 120. The radius is round((width
            // / 2) / tan(PI / 3)), so an 800 px width gives round(400 / 1.732) = 231. Cells at an
            // index below cellCount each get their own angle of theta × index.
            WriteLiteral(@"        cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }




    var parameter = [];
    function GeneratedETCReconciliationExcel(reportName, asyncronous = true) {
        parameter = [];
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtFromDate"").val();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var projectId = ");
#nullable restore
#line 185 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                   // Writes the session ProjectID into the script as a bare number literal, so
                   // projectId is fixed when the page renders. Changing the session afterwards has
                   // no effect until the page is reloaded.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // IsTxntsDate takes the checked DateStatus radio, "1" or "0", and is sent as an int32
            // parameter.
            WriteLiteral(";\r\n        var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n\r\n        switch (");
#nullable restore
#line 188 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
           // Writes the session ProjectTypeID into the switch. If it is missing, the literal text
           // null is written, so the switch matches neither case and no PLAZAID parameter is
           // added. For example, a value of 1 renders switch (1) and takes the first case.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Case 1 writes the server's PlazaID into the script at render time, so the plaza is
            // fixed per page load.
            WriteLiteral(") {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 190 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                                                        // Write HTML-encodes the ViewData value. An integer
                                                        // plaza id passes through unchanged as a number
                                                        // literal.
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // Case 2 reads a script variable named Plazaid instead of a server value. Every
            // request in this page builds the same parameter shape, {Param, Value, DbType}, and
            // DbType tells the server how to type each value. Validate sends only the part before
            // the first "-" of the selected option, so "5-x" sends "5". GeneratedExcel starts by
            // clearing the shared parameter array, so values from an earlier request are not
            // carried over.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n\r\n                break;\r\n        }\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"IsTxntsDate\", Value: IsTxntsDate, DbType: \"int32\" });\r\n      /*  GenerateReport(\'ETCReconciliation\', parameter, $(\"#heading\").text());*/\r\n\r\n\r\n    }\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        parameter = [];\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtFromDate\").val();\r\n        var validate = $(\"#ddlOperationType\").val().");
            // projectId here is a second render of the same session value, written inside
            // GeneratedExcel.
            WriteLiteral("split(\"-\");\r\n        var projectId = ");
#nullable restore
#line 212 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                   // Writes ProjectID again for GeneratedExcel. Each script function that needs it
                   // gets its own copy of the value.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // Reads the DateStatus choice when the export runs, not when the page loads.
            WriteLiteral(";\r\n        var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n\r\n        switch (");
#nullable restore
#line 215 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
           // As in the first function, a missing ProjectTypeID becomes null, which skips both
           // plaza cases.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // This is the same plaza branch as in the first function, rendered separately for
            // GeneratedExcel.
            WriteLiteral(") {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 217 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                                                        // Writes PlazaID HTML-encoded, which leaves an
                                                        // integer value unchanged.
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // GeneratedExcel posts the report name passed by its caller together with spParam.
            // jQuery encodes the array of objects as nested form keys such as spParam[0][Param].
            // The asyncronous argument defaults to true. beforeSend dims the body, blocks pointer
            // events and disables the export link until the callbacks restore them.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n\r\n                break;\r\n        }\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"IsTxntsDate\", Value: IsTxntsDate, DbType: \"int32\" });\r\n\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").cs");
            // An empty response string counts as no data. Any other text goes to ExporttoExcel to
            // be parsed. complete runs after both success and error, so the loader, the export
            // link, the Generate button and the body are always restored.
            WriteLiteral("s(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");   },\r\n            success: function (Result) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                if (Result != \"\") {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    ExporttoExcel(Result, reportName);\r\n                }\r\n                else {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\".loader\").hide();\r\n                $(\"#btnExportData\").removeAttr(\"style\");\r\n                $(\"#btnGenerateReport\").removeAttr(\"disabled\");\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                $(\"bo");
            // ExporttoExcel ignores the reportName it is passed and uses the page heading text
            // instead. It expects JSON with a Table array. It calls GetPlazaDetailForReport twice:
            // with no arguments for the plaza name, address and phone (element 0), and with (1,
            // heading) for the text shown in the header row (element 1).
            WriteLiteral(@"dy"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


    function ExporttoExcel(data, reportName) {
        try {
            reportName = $(""#heading"").text();
            var datainArray = JSON.parse(data);
            var table1 = datainArray.Table;
            var plazaDetails = GetPlazaDetailForReport();
            var FromDate = getFormattedDate($(""#txtFromDate"").val(), 0);
            var path = window.location.origin;
            //var ToDate = getFormattedDate($(""#txtToDate"").val(),0);
            if (table1.length > 0) {

                var plazaDetail = GetPlazaDetailForReport(1, $(""#heading"").text());
                var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:.4px solid  #555;}  td, th{border:.4px solid #555;border-collapsed:collapsed;} </style>`;
                header += `<table id=""tbl_excel_report"" style=""text-align:center; fo");
            // The first header row puts the plaza name, address and phone between two image cells.
            // The image paths are built from window.location.origin, so they resolve against the
            // host that served the page.
            WriteLiteral(@"nt-family:'Calibri';font-size:16px;""><tr><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;width:310px;'><b>` + plazaDetails[0].PlazaName + `</b> </br> ` + plazaDetails[0].PlazaAddress + `</br> ` + plazaDetails[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                header += `<tr class='tr_row_reportheading'><td colspan='5' style='background-color:#F0E68C;text-align:center; '><b> ${reportName} </b></td> </tr >`;
                header += `<tr id=""row_report_header""><td  style='font-size:12px;' colspan='2'>Date : ${FromDate} </td><td style='text-align:right;font-size:12px;'>${plazaDetail[1]}  <br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td></tr>`;
                header += `<tr class='tr_row_heading'><th style='background-color:#191970; color:#fff;text-align:c");
            // The column header row has three columns, Sr.No., Particulars and Traffic; the last
            // two each span two cells, which makes five, matching the colspan of 5 on the title
            // row above. Each server row is then rendered according to its GroupName.
            WriteLiteral(@"enter;height:35px;'>Sr.No.</th><th colspan='2' style='text-align:center;background-color:#191970; color:#fff;'>Particulars</th><th colspan='2' style='text-align:center;background-color:#191970; color:#fff;'>Traffic</th></tr>`;
                // data = header;

                $(table1).each(function () {
                    header += `<tr>`;
                    if (this.GroupName == 'rowheader') {
                        if (this.GroupStatus == 1) {
                            header += `<td style='text-align:center; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'>${this.SrNo}</td><td colspan='2' style='text-align:left; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'>${this.Particulars}</td><td colspan='2' style='text-align:center; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'></td>`;
                        } else {
                        ");
            // rowheader rows produce a highlighted row with an empty Traffic cell. rowdata rows
            // show Math.abs(Traffic), so -12 prints as 12. rowblank rows produce an empty spacer
            // row. Any other GroupName leaves an empty <tr></tr>.
            WriteLiteral(@"    header += `<td style='text-align:center; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'>${this.SrNo}</td><td colspan='2'  style='text-align:left; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'>${this.Particulars}</td><td colspan='2' style='text-align:center; font-weight:bolder;border-left:none;border-right:none;border-bottom:solid;background-color:#F0E68C;'></td>`;
                        }

                    }
                    else if (this.GroupName == 'rowdata') {
                        header += `<td  style='text-align:center;'>${this.SrNo}</td><td colspan='2' style='text-align:left;'>${this.Particulars}</td><td colspan='2' style='text-align:center;'>${Math.abs(this.Traffic)}</td>`;
                    }
                    else if (this.GroupName == 'rowblank') {
                        header += `<td  style='text-align:center;'></td><td colspan='2' style='text-align:left;'></td><");
            // DownloadExcelReport receives the whole HTML table string. An empty Table shows "No
            // records found" for 4500 ms. Any exception during parsing or building is caught, and
            // no message is shown.
            WriteLiteral(@"td colspan='2' style='text-align:right;'></td>`;
                    }
                    header += `</tr>`;
                });
                header += `</table>`;
                DownloadExcelReport(header, reportName);

            }
            else {
                Message(""No records found"", ""alert"", 4500);
            }
        } catch (e) {

        }
    }


    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Date required"");
        if (");
#nullable restore
#line 327 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
           // Writes ProjectTypeID, or the text null, into the comparison. The plaza dropdown is
           // required only when the rendered value is 2, because null == 2 is false.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // IsValidControl checks in a fixed order and stops at the first failure, so only one
            // message shows. The order is: date present, plaza chosen (ProjectTypeID 2 only), date
            // not in the future, operation type chosen. EncodeText escapes &, < and > for use
            // inside element content. For example, "<b>" becomes "&lt;b&gt;". Quotes are left as
            // they are, so its output does not fit inside attribute values.
            WriteLiteral(@"== 2)
        {
            if (status == true) status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
        }
        if (status == true) status = DateVerification(""txtFromDate"", ""Date should not be greater than current date"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        return status;
    }



    function EncodeText(value) {
        return $('<div>').text(String(value)).html();
    }

    var SumAcceptedAmt = 0;
    var reportNames = '';

    //Function for ShowTxnData
    ShowTxnData = function (operationType) {

        if (operationType == 1) {
            reportNames = 'Fastag Traffic - AVC/Reviewr (A)';
        }
        else if (operationType == 2) {
            reportNames = 'Fastag Traffic - Mapper (B)';
        }
        else if (operationType == 3) {
            reportNames = 'Accepted';
        }
        else if (operationType == 4) {
            reportNames = 'Rejected';
        }
        else if (operationType == 5) {
            reportNames = 'Underclass';
        }
");
            // ShowTxnData maps the codes 1 to 11 used in the summary's clickable cells to popup
            // titles. Any other code leaves reportNames at its previous value, because it is a
            // page-level variable. It also sends both dates from the single date field, as the
            // other requests do.
            WriteLiteral(@"        else if (operationType == 6) {
            reportNames = 'Overclass';
        }
        else if (operationType == 7) {
            reportNames = 'Global Exemption';
        }
        else if (operationType == 8) {
            reportNames = 'Local Exemption';
        }
        else if (operationType == 9) {
            reportNames = 'Blacklist Tag';
        }
        else if (operationType == 10) {
            reportNames = 'Declined';
        }
        else if (operationType == 11) {
            reportNames = 'Duplicate/ Tag Malfunction';
        }


        var parameters = [];
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtFromDate"").val();
        var projectId = ");
#nullable restore
#line 379 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                   // Writes the session ProjectID for the drill-down request.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // The drill-down uses the same DateStatus choice as the summary, provided the user has
            // not changed the radio since generating it.
            WriteLiteral(";\r\n        var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n\r\n        switch (");
#nullable restore
#line 382 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
           // A missing ProjectTypeID again renders as null, so neither plaza case is taken.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Case 1 pushes into parameters, which is local to ShowTxnData, so this request does
            // not disturb the shared parameter array.
            WriteLiteral(") {\r\n            case 1:\r\n                parameters.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 384 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                                                         // Writes PlazaID HTML-encoded into the drill-down
                                                         // parameters.
                                                         Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // The drill-down posts to a different endpoint with the report name ETCReconciliation.
            // Its complete callback hides the loader and restores the body on every outcome,
            // including server or network errors.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameters.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n\r\n                break;\r\n        }\r\n        parameters.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameters.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"date\" });\r\n        parameters.push({ Param: \"TODATE\", Value: ToDate, DbType: \"date\" });\r\n        parameters.push({ Param: \"OperationType\", Value: operationType, DbType: \"int32\" });\r\n        parameters.push({ Param: \"IsTxntsDate\", Value: IsTxntsDate, DbType: \"int32\" });\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/CancelPayment/GenerateExcelReport\",\r\n            data: ({ \'reportName\': \'ETCReconciliation\', \'spParam\': parameters }),\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            /*   dataType: \"json\",*/\r\n            async: true,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"body\"");
            // The drill-down sends OperationType, the clicked code, where the summary sends
            // Validate. On success, AcceptedAmount values are summed. The loose == undefined test
            // also treats null as 0, so 100, null and 50 add up to 150. The rows are kept in
            // exportDataList for ExportDetailsToExcel. The popup is emptied first, so repeated
            // clicks replace its content rather than stack it.
            WriteLiteral(").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");                  },\r\n            success: function (Result) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                if (Result != \"\") {\r\n                    $(\".loader\").hide();\r\n                    var data = JSON.parse(Result);\r\n                    var table1 = data.Table;\r\n                    if (table1.length != 0) {\r\n                     SumAcceptedAmt = 0;\r\n\r\n                    $(table1).each(function () {\r\n                            SumAcceptedAmt += (this.AcceptedAmount == undefined ? 0 : this.AcceptedAmount);\r\n                    });\r\n\r\n                    exportDataList = table1;\r\n                        $(\"#divTransDtl\").empty();\r\n                        var table = `</div><fieldset><span style=\"float:right; color:red; font-weight:bolder;background-color: transparent;width: 125px;margin-top: -20px\">* Press Esc to close</span>\r\n                <legend>`+ repor");
            // The legend and the inline export handler both use reportNames as set for this code.
            // Total Trxn is the number of rows returned, and Total Amount is the sum computed
            // above.
            WriteLiteral(@"tNames +`</legend>
<i class=""fa fa-file-excel-o"" style=""319px; cursor:pointer;color: #9dd233;"" title=""Export to Excel"" onclick=""ExportDetailsToExcel('`+ reportNames +`')""></i></span>
<label style=""margin-left: 55px;color: #9dd233;"">Total Trxn : `+ table1.length + `</label>
<label style=""margin-left: 55px;color: #9dd233;"">Total Amount : `+ SumAcceptedAmt + `</label>
                <table style=""width:100%; "">
                         <tr>
                         <th>Fastag Trxn No</th>
                         <th>Trxn DateTime</th>
                         <th>Tag ID</th>
                         <th>Lane No</th>
                         <th>Reason Code</th>
                         <th>Vehicle No</th>
                         <th>Tag Class</th>
                        <th>AVC Class</th>
                         <th>Amount</th>
                         </tr>`

                        for (var rows = 0; rows < table1.length; rows++) {
                            table = table + ` <tr style=");
            // Each cell value passes through EncodeText, so markup in transaction fields shows as
            // text. The animate call with toggle values shows the hidden popup, and the Escape
            // handler hides it again.
            WriteLiteral(@"""text-align:center;"">
                                            <td>` + EncodeText(table1[rows][""FastagTransactionNumber""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""FastagDateTime""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""TagID""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""LaneID""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""ReasonCode""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""VehicleNo""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""TagClass""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""AVCClass""]) + ` </td>
                                            <td>` + EncodeText(table1[rows][""AcceptedAmount""]) + ` </td>
                                            </tr> `;
                        }
                        $(""#divTransDtl"").animate({
                            bottom: 'toggle', tr");
            // The table string is appended into the emptied popup. An empty Table or an empty
            // response shows "No record found" instead.
            WriteLiteral(@"ansform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                        });
                        table + ` </table></div></fieldset>`;
                        $(""#divTransDtl"").append(table);
                    }
                    else {
                        $("".loader"").hide();
                        Message(""No record found"", ""Alert"");
                    }
                }
                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            }
        });
    }




    function BindData() {
        parameter = [];
         var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtFromDate"").val();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var projectId = ");
#nullable restore
#line 507 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                   // Writes ProjectID for BindData, the on-screen summary request.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // BindData reads DateStatus when Generate is clicked, just as the export path does.
            WriteLiteral(";\r\n        var IsTxntsDate = $(\"input[name=\'DateStatus\']:checked\").val();\r\n\r\n        switch (");
#nullable restore
#line 510 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
           // A missing ProjectTypeID renders as null here too, so no PLAZAID is sent.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // BindData writes into the same shared parameter array that GeneratedExcel uses, and
            // it cleared that array at its start.
            WriteLiteral(") {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 512 "/Areas/Reporting/Views/ExcelExportReport/ETCReconciliation.cshtml"
                                                        // Writes PlazaID HTML-encoded into BindData's
                                                        // parameters.
                                                        Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // BindData requests the report name ETCReconciliationGrid from the same endpoint as
            // the export, with the same parameters. The server's choice of report name is the only
            // difference between the two paths.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n\r\n                break;\r\n        }\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"IsTxntsDate\", Value: IsTxntsDate, DbType: \"int32\" });\r\n\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': \'ETCReconciliationGrid\', \'spParam\': parameter }),\r\n            async: true,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvent");
            // The summary reads only the first row of Table. diff is |FTAR_A - FTM_B|, so 120 and
            // 115 give 5, and 115 and 120 also give 5. NetDifference is |ExpectedAVCAmt -
            // RComputedMClass|, built the same way.
            WriteLiteral(@"s"", ""none""); $("".loader"").css(""opacity"", ""1"");    },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                if (Result != """") {
                    $("".loader"").hide();
                    var data = JSON.parse(Result);
                    var table1 = data.Table;
                    var diff = Math.abs(table1[0].FTAR_A - table1[0].FTM_B);
                    var NetDifference = Math.abs(table1[0].ExpectedAVCAmt- table1[0].RComputedMClass);
                    var tbl = `<table border=""1"">
                    <thead>
                        <tr style=""font-weight:bolder"">
                            <th>Sr.No.</th>
                            <th>Particulars</th>
                            <th>Traffic</th>
                        </tr>
                    </thead>
                    <tr style=""font-weight:bolder"">
                        <td>1</td>
                        <td>Traffic AVC vs Mapper</td>
       ");
            // The clickable cells pass literal codes to ShowTxnData. Code 1 is AVC/reviewer
            // traffic and code 2 is mapper traffic, matching the titles in ShowTxnData's chain.
            WriteLiteral(@"                 <td></td>
                    </tr>
                    <tr>
                        <td>A</td>
                        <td>Fastag Traffic - AVC/Reviewr (A)</td>
                        <td onclick='ShowTxnData(`+ 1 +`);' style=""cursor: pointer; color: #9dd233"" title=""click to view details"";>`+ table1[0].FTAR_A +`</td>
                    </tr>
                    <tr>
                        <td>B</td>
                        <td>Fastag Traffic - Mapper (B)</td>
                        <td onclick='ShowTxnData(`+ 2 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"" >`+ table1[0].FTM_B +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Difference (B)-(A)</td>
                        <td>`+ diff +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Reprocessed</td>
                        <td>`+ table1[0].Reprocessed");
            // Reprocessed and Not Uploaded show their server values without a drill-down. Accepted
            // opens code 3.
            WriteLiteral(@" +`</td>
                    </tr>

                <tr>
                        <td></td>
                        <td>Not Uploaded</td>
                        <td>`+ table1[0].NotUploaded +`</td>
                    </tr>

                    <tr style=""font-weight:bolder"">
                        <td>2</td>
                        <td>Fastag Traffic - Breakup</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Accepted</td>
                        <td onclick='ShowTxnData(`+ 3 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Accepted +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Inprocess</td>
                        <td>`+ table1[0].Inprocess +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Rejected<");
            // Rejected, Underclass and Overclass open codes 4, 5 and 6. Inprocess above has no
            // click handler.
            WriteLiteral(@"/td>
                        <td onclick='ShowTxnData(`+ 4 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Rejected +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Underclass</td>
                        <td onclick='ShowTxnData(`+ 5 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Underclass +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Overclass</td>
                        <td onclick='ShowTxnData(`+ 6 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Overclass +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Global Exemption</td>
                        <td onclick='ShowTxnData(`+ 7 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ tab");
            // Global and Local Exemption open codes 7 and 8. The rejection breakup that follows
            // uses codes 9 to 11.
            WriteLiteral(@"le1[0].GExemption +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Local Exemption</td>
                        <td onclick='ShowTxnData(`+ 8 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].LExemption +`</td>
                    </tr>
                    <tr style=""font-weight:bolder"">
                        <td>3</td>
                        <td>Rejection Count Breakup</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Blacklist Tag</td>
                        <td onclick='ShowTxnData(`+ 9 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Blacklist_Tag +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Declined</td>
                        <td onclick='ShowTxnData(`+ 10 +`)");
            // Declined and Duplicate/Tag Malfunction open codes 10 and 11, the last codes
            // ShowTxnData maps. The revenue section below shows values only.
            WriteLiteral(@";'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Declined +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Duplicate/ Tag Malfunction</td>
                        <td onclick='ShowTxnData(`+ 11 +`);'style=""cursor: pointer;color: #9dd233"" title=""click to view details"">`+ table1[0].Dupli_TagMfunction +`</td>
                    </tr>
                    <tr style=""font-weight:bolder"">
                        <td>4</td>
                        <td>Revenue Breakup</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Total Revenue - AVC/ Reviewer</td>
                        <td>`+ table1[0].TRAR +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Total Fastag Revenue-Mapper</td>
                        <td>`+ table1[0].TFRM");
            // The lettered revenue rows, A to H, show server values as they are. Apart from the
            // two differences above, no totals are computed in the script.
            WriteLiteral(@" +`</td>
                    </tr>
                    <tr>
                        <td>A</td>
                        <td>Accepted (A)</td>
                        <td>`+ table1[0].Accepted_A +`</td>
                    </tr>
                    <tr>
                        <td>B</td>
                        <td>Inprocess (B)</td>
                        <td>`+ table1[0].Inprocess_B +`</td>
                    </tr>
                    <tr>
                        <td>C</td>
                        <td>Rejected (C)</td>
                        <td>`+ table1[0].Rejected_C +`</td>
                    </tr>
                    <tr>
                        <td>D1</td>
                        <td>Monthly Pass Settlement Plaza (D1)</td>
                        <td>`+ table1[0].MPSP_D1+`</td>
                    </tr>
                    <tr>
                        <td>D2</td>
                        <td>Monthly Pass Settlement Bank (D2)</td>
                        <td>`+ table1[0].MPS_D2");
            // ChargeBack_E and DA_F are shown as received. Their signs are given only in the
            // labels, and no arithmetic is applied here.
            WriteLiteral(@" +`</td>
                    </tr>
                    <tr>
                        <td>E</td>
                        <td>Charge Back (-)(E)</td>
                        <td>`+ table1[0].ChargeBack_E +`</td>
                    </tr>
                    <tr>
                        <td>F</td>
                        <td>DA (+)(F)</td>
                        <td>`+ table1[0].DA_F +`</td>
                    </tr>
                    <tr>
                        <td>G</td>
                        <td>Underclassification as per AVC/Reviewer(G)</td>
                        <td>`+ table1[0].UnderclassAVC_G +`</td>
                    </tr>
                    <tr>
                        <td>H</td>
                        <td>Overclassification as per AVC/Reviewer(H)</td>
                        <td>`+ table1[0].OverclassAVC_H +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Revenue Computed in Mapper Class</td>
    ");
            // Net Difference is the absolute value computed earlier from ExpectedAVCAmt and
            // RComputedMClass.
            WriteLiteral(@"                    <td>`+ table1[0].RComputedMClass +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Net Difference</td>
                        <td>`+ NetDifference +`</td>
                    </tr>
                    <tr style=""font-weight:bolder"">
                        <td></td>
                        <td>ETC EOS</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td>A</td>
                        <td>Expected Amt by AVC/ Reviewer Class</td>
                        <td>`+ table1[0].ExpectedAVCAmt +`</td>
                    </tr>
                    <tr>
                        <td>B</td>
                        <td>Short Settlement/ UnderClassification</td>
                        <td>`+ table1[0].ShortSUnderClass +`</td>
                    </tr>
                    <tr>
                        <td>C</td>
                        <td>Over Settl");
            // The A-B+C row shows the server's RComputedbyMClass. The script does not compute A -
            // B + C from the rows above.
            WriteLiteral(@"ement/ Over Classification</td>
                        <td>`+ table1[0].OverSClass +`</td>
                    </tr>
                    <tr>
                        <td>A-B+C</td>
                        <td>Revenue Computed by Mapper Class</td>
                        <td>`+ table1[0].RComputedbyMClass +`</td>
                    </tr>
                    <tr style=""font-weight:bolder"">
                        <td></td>
                        <td>Violation Count</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td>A</td>
                        <td>Short Settlement/ UnderClassification</td>
                        <td>`+ table1[0].VCSSUnderClass +`</td>
                    </tr>
                    <tr>
                        <td>B</td>
                        <td>Over Settlement/ Over Classification</td>
                        <td>`+ table1[0].VCOSOverClass +`</td>
                    </tr>
                    <tr s");
            // The LCV label comes from the server field LCVClassName and is passed through
            // EncodeText. The other labels in this section are fixed text.
            WriteLiteral(@"tyle=""font-weight:bolder"">
                        <td></td>
                        <td>Classwise break up of Violation Count</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>MAV(3 to 6 Axle)</td>
                        <td>`+ table1[0].MAV3to6Axle +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Truck=2 Axle</td>
                        <td>`+ table1[0].Truck2Axle +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>`+ EncodeText(table1[0].LCVClassName) +`</td>
                        <td>`+ table1[0].LCV +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>OSV</td>
                        <td>`+ table1[0].OSV +`</td>
                    </tr>
                    <tr>
                   ");
            // Fields without a suffix hold the violation counts. The ETC traffic breakup below
            // uses the same field names with a 1 suffix.
            WriteLiteral(@"     <td></td>
                        <td>Bus=2 Axle</td>
                        <td>`+ table1[0].Bus2Axle +`</td>
                    </tr>
                    <tr style=""font-weight:bolder"">
                        <td></td>
                        <td>Classwise breakup of ETC Traffic</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>MAV(3 to 6 Axle)</td>
                        <td>`+ table1[0].MAV3to6Axle1 +`</td>
                    </tr>
                     <tr>
                        <td></td>
                        <td>CAR</td>
                        <td>`+ table1[0].CAR1 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Truck=2 Axle</td>
                        <td>`+ table1[0].Truck2Axle1 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                  ");
            // The ETC revenue breakup uses the same class names with a 2 suffix.
            WriteLiteral(@"      <td>LCV</td>
                        <td>`+ table1[0].LCV1 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>OSV</td>
                        <td>`+ table1[0].OSV1 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Bus=2 Axle</td>
                        <td>`+ table1[0].Bus2Axle1 +`</td>
                    </tr>

                    <tr style=""font-weight:bolder"">
                        <td></td>
                        <td>Classwise breakup of ETC Revenue</td>
                        <td></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>MAV(3 to 6 Axle)</td>
                        <td>`+ table1[0].MAV3to6Axle2 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>CAR</td>
                        <td>");
            // The summary is appended, not replaced. Setting selectedIndex to 1 and calling
            // changeCarousel rotates the second cell to the front and shows the Back link, which
            // navigates to the page URL and renders it fresh with an empty results area.
            WriteLiteral(@"`+ table1[0].CAR2 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>Truck=2 Axle</td>
                        <td>`+ table1[0].Truck2Axle2 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>LCV</td>
                        <td>`+ table1[0].LCV2 +`</td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>OSV</td>
                        <td>`+ table1[0].OSV2 +`</td>
                    </tr>
                     <tr>
                        <td></td>
                        <td>Bus=2 Axle</td>
                        <td>`+ table1[0].Bus2Axle2 +`</td>
                    </tr>

                </table>`;
                    $(""#divReportData"").append(tbl);
                    selectedIndex = 1;
                    changeCarousel();
                    $(""#btnBack"").show();

         ");
            // The Escape handler is bound once to the document and hides the drill-down popup on
            // any Escape key release, whether or not the popup is open.
            WriteLiteral(@"       }
                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $("".loader"").hide();
                $(""#btnGenerateReport"").removeAttr(""disabled"");
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });


    }



    //for closing ShowTransactionDetails Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTransDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });






    //For exporting Data
   ");
            // ExportDetailsToExcel relies on exportDataList and SumAcceptedAmt from the most
            // recent drill-down, so it has to follow a successful ShowTxnData call. The header
            // combines the plaza details, the row count and the amount total.
            WriteLiteral(@" function ExportDetailsToExcel(fileType) {
        var plazaDetail = GetPlazaDetailForReport();
        var result = `<style type=""text/css"">#ReportData table
                                    {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                                    #ReportData table tr {text-align:left;}
                                    #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                                    #ReportData table caption{background-color:#fff;height:180px;}
                                    </style>`;
        //header
        result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
        result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${fileTyp");
            // Column headers come from the keys of the first row. Known keys are renamed, and
            // unknown keys are shown as they are. If the list is empty, looping over the keys of
            // an undefined first row adds nothing.
            WriteLiteral("e}</td><td colspan=\'1\'>Total : ` + exportDataList.length + `</td><td colspan=\'1\'>Total Amount : ` + SumAcceptedAmt + `</td> <td style=\'text-align:right;\' colspan=\'1\'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style=\'text-align:right;\' colspan=\'2\'>Printed Date & Time : ${SetCurrentDateTimeToControl([\"NoControl\"], 3)}</td > </tr>`;\r\n        result += `<tr>`;\r\n        result += `</tr>`;\r\n\r\n\r\n        for (var key in exportDataList[0]) {\r\n            if (key == \"FastagTransactionNumber\") {\r\n                result += `<th>Fastag Trxn No</th>`;\r\n            }\r\n            else if (key == \"FastagDateTime\") {\r\n                result += `<th>Trxn DateTime</th>`;\r\n            }\r\n            else if (key == \"TagID\") {\r\n                result += `<th>Tag ID</th>`;\r\n            }\r\n            else if (key == \"LaneID\") {\r\n                result += `<th>Lane No</th>`;\r\n            }\r\n            else if (key ");
            // Every row is written using the first row's keys, so the columns stay aligned.
            // FastagTransactionNumber is written as =TRIM("…"), so the spreadsheet evaluates it to
            // text instead of converting a long digit string to a number. Null values become empty
            // cells.
            WriteLiteral(@"== ""TagClass"") {
                result += `<th>Tag Class</th>`;
            }
            else if (key == ""AVCClass"") {
                result += `<th>AVC Class</th>`;
            }
            else if (key == ""AcceptedAmount"") {
                result += `<th>Amount</th>`;
            }
            else {
                result += `<th>${key}</th>`;
            }
        }


        //body
        for (var i = 0; i < exportDataList.length; i++) {
            result += `<tr>`;
            for (var key in exportDataList[0]) {
                if (key == ""FastagTransactionNumber"") {
                    if (exportDataList[i][key] == null) { result += `<td></td>`; }
                    else { result += `<td>=TRIM(""${exportDataList[i][key]}"")</td>`; }
                }

                else {
                    result += `<td>${exportDataList[i][key] == null ? """" : exportDataList[i][key]}</td>`;
                }
            }
            result += `</tr>`;
        }

        result += `</table> </div>`;
        var today = new Date();
        today = String(today.getDate()).padStart(2");
            // The date is built as day, month and year with two-digit padding, so day 5 becomes
            // "05". The file name joins the title, that date and the local time with colons turned
            // into dots, and adds .xls. Clicking a temporary anchor holding a data URI starts the
            // download.
            WriteLiteral(", \'0\') + \"-\" + String(today.getMonth() + 1).padStart(2, \'0\') + \"-\" + today.getFullYear();\r\n        let a = document.createElement(\'a\');    // define a as anchor tag.\r\n        a.href = \"data:application/octet-stream,\" + encodeURIComponent(result);\r\n        var fileName = fileType + " + @"' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
        a.download = fileName;
        a.click();
    }


</script>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor activator fills these properties when the page is created. The script above
        /// uses none of them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
