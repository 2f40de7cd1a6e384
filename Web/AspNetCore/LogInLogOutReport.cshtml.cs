/*
 * Renders the login/logout report page. It sets the shared layout, then writes inline CSS, a
 * filter form and browser script as literal text, with only the plaza ID from ViewData spliced in.
 * In the browser, page load fills four multi-select lists through BindDDL and sets both date
 * fields to today. The Generate button validates the dates and then, depending on the checked
 * output radio, either builds an HTML table for Excel or hands the filters to GenerateReport. Both
 * paths first rebuild the page-level parameter array through GetParam. GeneratedExcel posts
 * whatever that array holds when it is called, so the header Export link reuses the filters of the
 * last generated report.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.ViewFeatures.Buffers;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;

#line 1 "D:\Git_FullApp\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 1 "D:\Git_FullApp\tms-webapp\Areas\Reporting\Views\LogReport\LogInLogOutReport.cshtml"

#line default
#line hidden
    /// <summary>
    /// Razor page with a dynamic model that never reads Model. Its only server-side input is
    /// ViewData["PlazaID"], which is written into the script.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0603943c29bc4d6421b872744456c4991586e4dd", @"/Areas/Reporting/Views/LogReport/LogInLogOutReport.cshtml")]
    public class Areas_Reporting_Views_LogReport_LogInLogOutReport : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom into the page output. It awaits nothing, so it runs to
        /// completion synchronously. The order of the WriteLiteral calls is the order of the HTML,
        /// and a literal may stop in the middle of a tag or a script statement that the next call
        /// finishes, so splitting or reordering them corrupts the markup or the script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Body output is buffered, so assigning Layout after this first write still makes the
            // layout wrap everything written here.
            WriteLiteral("\r\n");
            // The script below calls jQuery and helpers this page does not define, such as
            // BindDDL, GetComboItems, GetComboItemsText, Message and GenerateReport, so they must
            // be loaded before the ready handler runs.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The CSS left-aligns carousel labels and pins the multi-select checkboxes to the left
            // edge. The ready handler binds the lane, shift, user and application-type lists and
            // fills both dates. Generate proceeds only if IsValidControl returns true; only the
            // value csv leads to ExportLogDtl, while both pdf and view lead to SearchLogDtl.
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        \r\n        BindDDL(\"ddlLaneName\", \"laneconfiguration\", 2, false, false, true);\r\n        BindDDL(\"ddlShiftType\", \"shift\", 0, false, false, true);\r\n        BindDDL(\"ddlUserId\", \"normaluser\", 0, false, false, true);\r\n        BindDDL(\"ddlApplicationType\", \"applicationtype\", 0, false, false, true);\r\n\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    var download = $('input[name=report]:checked', '.download_report');\r\n                    if (download.val() == \"csv\") {\r\n                        ExportLogDtl();\r\n                    }\r\n                    else {\r\n                        SearchLogDtl();\r\n      ");
            // Reset also rewrites the visible captions of the #ms-list-1 to #ms-list-3 buttons to
            // All. On every application-type change the lane row is hidden, then rebound and shown
            // only if the selected values contain exactly '7'. For a multiple select jQuery
            // returns an array, so indexOf compares whole values, and the null check covers an
            // empty selection returning null.
            WriteLiteral(@"              }
                }
            }
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

        $(""#ddlApplicationType"").on(""change"", function () {
            $(""#divShowLane"").hide();
            if ($(""#ddlApplicationType"").val() != null) {
                if ($(""#ddlApplicationType"").val().indexOf('7') > -1) {
                    BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
                    $(""#divShowLane"").show();
                }

            }           
        });

    });

</script>


<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    ");
            // The #loader block and the header span holding Back and Export start hidden. Export
            // calls GeneratedExcel directly without GetParam, so it posts the parameter array from
            // the last Generate, or an empty array if Generate has not run.
            WriteLiteral(@"</div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>

            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/LogReport/LogInLogOutReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('LoginLogout');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">

            <!--------FILTER OPTIONS AREA---------------------------------->
            <form method=""post""");
            // Writes the asp-controller attribute opening with nothing before its closing quote,
            // as plain attribute text. The script sends all values by AJAX rather than through
            // this form.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3823, "\"", 3840, 0);
            // Closes the attribute begun above; each BeginWriteAttribute must be paired with an
            // EndWriteAttribute before the next attribute is written.
            EndWriteAttribute();
            // Same empty pattern for asp-action.
            BeginWriteAttribute("asp-action", " asp-action=\"", 3841, "\"", 3854, 0);
            EndWriteAttribute();
            // Both date inputs are required and yield yyyy-MM-dd strings, which is the format
            // GetCurrentSystemDate writes and GetParam sends unchanged as FROMDATE and TODATE.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <div class=""w3-row"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:172px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                 ");
            // The user list is a multi-select. GetParam turns an empty user selection into "0" for
            // the ID list and "All" for the caption.
            WriteLiteral(@"                   <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>User</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>

    ");
            // The shift list: all four lists share the name basic[], so the script reaches each
            // one only through its id.
            WriteLiteral(@"                </div>

                    <br />
                    <div class=""w3-row space"">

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
                                <div class=""w3-col s4"">
                                    <label>Application Type<span style=""color:red;""></span></label>
            ");
            // The application-type placeholder has value 0. The lane row below starts with
            // display:none and stays hidden until the change handler shows it, but GetParam reads
            // the lane list whether or not its row is visible.
            WriteLiteral(@"                    </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlApplicationType"" style=""width:172px;"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"" id=""divShowLane"" style=""display:none;"">
                                <div class=""w3-col s4"">
                                    <label>Lane</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                             ");
            // The three radios share the name report, so exactly one is checked, csv by default;
            // the click handler finds it inside .download_report. Reset is a type=reset button, so
            // it also fires the form reset event handled in the script below.
            WriteLiteral(@"       </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-col s5 w3-right"">
                        <div class=""download_report"">
                            <div class=""download_report"" style=""margin-top:-0px"">
                                Download
                                <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                <input type=""radio"" name=""report"" value=""pdf"" />PDF
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
       ");
            // GetCurrentSystemDate pads month and day with slice(-2), e.g. month 3 and day 7
            // become "03" and "07". The reset handler defers GetYear with setTimeout so it runs
            // after the browser has restored the fields' default values. Each carousel cell is set
            // to the window height minus 150px, e.g. 900 gives 750px.
            WriteLiteral(@"             </div>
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
    $('form').on('reset', function (e) { setTimeout(function () { GetYear(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });



    //#region  carousel
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ");
            // The same height is applied a second time here. cellWidth and cellHeight are read
            // once, so resizing the window later does not recompute the geometry. changeCarousel
            // is called before its declaration, which works because function declarations are
            // hoisted.
            WriteLiteral(@"""height 1s ease-in-out"" });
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
        radius = Math");
            // radius is the distance at which cellCount faces of size cellSize meet: with
            // cellCount 3, theta is 120 and a 1200px-wide carousel gives round(600 / tan(60°)) =
            // round(600 / 1.732) = 346px. Each cell below cellCount is turned by theta*i and
            // pushed out by radius. rotateCarousel then pulls the carousel back by radius, turns
            // it by -theta*selectedIndex, and shows .tran-count-details only when selectedIndex is
            // above 0.
            WriteLiteral(@".round((cellSize / 2) / Math.tan(Math.PI / cellCount));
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
    //#endregion
    //#region client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Please enter valid from date"");
        if (status == true) status = RequiredValue(""txtToDate"", ""Please enter valid to date"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than ");
            // IsValidControl stops running checks after the first false, so only one message
            // appears. The order is: from date required, to date required, neither date after
            // today, then to date not before from date. SearchLogDtl rebuilds parameter and passes
            // it to GenerateReport together with the #heading text.
            WriteLiteral(@"current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        return status;
    }
    //#endregion


    //#region Search Etc Transaction on search button click after filter on UI
    var parameter = [];
    function SearchLogDtl() {
        parameter = GetParam();
        GenerateReport('LoginLogout', parameter, $(""#heading"").text());
    }
    //#endregion




     function GetParam() {
        parameter = [];
        var ShiftType = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var LaneNo = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var UserId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUs");
            // GetParam strips a trailing comma and spaces from each joined list, e.g. "3,5, "
            // becomes "3,5". It then uses "0" for an empty ID list and "All" for an empty caption,
            // calling each helper twice: once to test and once for the value. With a string
            // pattern, replace changes only the first "15", e.g. "3,15" becomes "3,8"; the caption
            // text is left as chosen.
            WriteLiteral("erId\").replace(/,\\s*$/, \"\");\r\n        var UserIdText = GetComboItemsText(\"ddlUserId\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlUserId\").replace(/,\\s*$/, \"\");\r\n        var ShiftTypeText = GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShiftType\").replace(/,\\s*$/, \"\");\r\n        var appType = GetComboItems(\"ddlApplicationType\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlApplicationType\").replace(/,\\s*$/, \"\");\r\n        appType = appType.replace(\"15\", \"8\"); //Replace 15 by 8 because of mmodule table.\r\n        var appTypeText = GetComboItemsText(\"ddlApplicationType\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlApplicationType\").replace(/,\\s*$/, \"\");\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n\r\n        parameter.push({ Param: \"PlazaID\", Value: ");
#nullable restore
#line 307 "D:\Git_FullApp\tms-webapp\Areas\Reporting\Views\LogReport\LogInLogOutReport.cshtml"
                                            // The plaza ID is written with Write, which
                                            // HTML-encodes it, as a bare unquoted JavaScript
                                            // expression, so it must render as a valid literal
                                            // such as a number. A missing entry writes nothing and
                                            // leaves "Value: ,", which stops the whole script
                                            // block from parsing.
                                            Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            // Parameters are pushed in a fixed order, each with a name, a value and a DbType
            // string; ProjectID is always 1. The three Text entries carry the display captions
            // alongside the ID lists. GetParam both returns the array and leaves it in the
            // page-level parameter variable that GeneratedExcel posts.
            WriteLiteral(", DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: 1, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"LaneID\", Value: LaneNo, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserID\", Value: UserId, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserIDText\", Value: UserIdText, DbType: \"string\" });\r\n        parameter.push({ Param: \"Shift\", Value: ShiftType, DbType: \"string\" });\r\n        parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" }); //Parameter for getting ShiftType text on Report viewer\r\n        parameter.push({ Param: \"AppType\", Value: appType, DbType: \"string\" });\r\n        parameter.push({ Param: \"AppTypeText\", Value: appTypeText, DbType: \"string\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n    function ExportLogDtl() {\r\n        parameter = GetParam();\r\n       ");
            // ExportLogDtl depends on GetParam's side effect, because GeneratedExcel takes only
            // the report name and reads parameter itself. The post is form-encoded, so jQuery
            // serialises spParam as indexed keys such as spParam[0][Param]. The Application Type
            // and Lane captions are read from the lists at call time, not from parameter.
            // beforeSend dims the body and blocks its pointer events.
            WriteLiteral(@" var reportNames = 'LoginLogout';
        GeneratedExcel(reportNames);
    }


    //#region generate excel report
    function GeneratedExcel(reportName, asyncronous = true) {
        var plazaDetail = GetPlazaDetailForReport(1, $(""#heading"").text());
        var appType = GetComboItemsText(""ddlApplicationType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlApplicationType"").replace(/,\s*$/, """");
        var laneName = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""po");
            // An empty response string goes to the no-record branch; any other response is parsed
            // as JSON. Table supplies the data rows, and the first row of Table2 supplies the
            // echoed dates, user and shift. The leading style block colours the heading rows by
            // their class names.
            WriteLiteral(@"interEvents"", ""none""); $("".loader"").css(""opacity"", ""1""); },
            success: function (Result) {
                if (Result != """") {
                    var newData = $.parseJSON(Result);
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = (newData.Table);
                    var table2 = newData.Table1;
                    var table3 = newData.Table2;
                    var plazaDetail = GetPlazaDetailForReport();
                    var path = window.location.origin;
                    var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:.5px solid  #555;} table tr[class='tr_row_heading'] th{background-color:#0000ff;color:#fff;}
                             td, th{   border:.5px solid #555;border-collapsed:collapsed;}
                                table tr[class='tr_report_heading'] td{border:none;background-color:#F9F7A0;}
                            </style>`;
   ");
            // The header needs at least one element in plazaDetail and one row in table3;
            // otherwise the indexing throws and nothing is downloaded. The title row spans nine
            // columns to match the nine data columns.
            WriteLiteral(@"                 //header
                    header += `<table><tr><td colspan='2' style='height:80px;width:410px;'><img style='height:70px;width:210px;' src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td  style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td > <td colspan='6' style='height:80px;width:410px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    header += `<tr class='tr_row_reportheading'><td colspan='9' style='background-color:#ffff99;text-align:center; '><b> ${reportName} </b></td> </tr >`;
                    header += `<tr class='tr_report_heading'> <td style='background-color:#F9F7A0;'>From Date:</td><td colspan='3' style='background-color:#F9F7A0;text-align:left;'>  ` + table3[0].FROMDATEPAR + `</td> <td  style='background-color:#F9F7A0;'>To Date: </td><td colspan='4'style='background-color:#F9F7A0;text-align:left;");
            // User and Shift come from the server's echo in table3, while Application Type and
            // Lane No come from the list captions captured at the start of GeneratedExcel. The
            // printed line adds PrintedBy and the timestamp text returned by
            // SetCurrentDateTimeToControl.
            WriteLiteral(@"'> ` + table3[0].TODATEPAR + `</td> </tr>`;
                    header += `<tr> <td  style='background-color:#F9F7A0;'>Application Type: </td><td colspan='3' style='background-color:#F9F7A0;'> ` + appType + `</td> <td  style='background-color:#F9F7A0;'>Lane No: </td><td colspan='4' style='background-color:#F9F7A0;'> ` + laneName + `</td> </tr>`;
                    header += `<tr> <td  style='background-color:#F9F7A0;'>User: </td><td colspan='3' style='background-color:#F9F7A0;'>  ` + table3[0].USERIDPAR + `</td> <td  style='background-color:#F9F7A0;'>Shift: </td><td colspan='4' style='background-color:#F9F7A0;'> ` + table3[0].SHIFTPAR + `</td> </tr>`;
                    header += `<tr> <td  style='background-color:#F9F7A0;' colspan='4'></td> <td colspan='5' style='background-color:#F9F7A0;text-align:right'>Printed By: ` + plazaDetail[0].PrintedBy + `<br/>  Printed Date & Time :${SetCurrentDateTimeToControl([""NoControl""], 3)}</td> </tr>`;
                    header += `<tr class='tr_row_heading'><th styl");
            // The nine headings fix the cell order each row must follow: Lane Open shows LoginTime
            // and Lane Close shows LogoutTime. Null Date, Time, LoginTime, LogoutTime and Duration
            // become empty cells, while LaneID and UserID are written as they are, so a null there
            // appears as the text null.
            WriteLiteral(@"e='background-color:#191970; color:#fff;'>Date</th><th style='background-color:#191970; color:#fff;'>Time</th><th style='background-color:#191970; color:#fff;'>User ID</th><th style='background-color:#191970; color:#fff;'>Shift</th><th style='background-color:#191970; color:#fff;'>Lane No</th><th style='background-color:#191970; color:#fff;'>Lane Open</th><th style='background-color:#191970; color:#fff;'>Lane Close</th><th style='background-color:#191970; color:#fff;'>Duration</th><th style='background-color:#191970; color:#fff;'>Total Traffic</th></tr>`
                    $(table1).each(function () {
                        var laneid =
                            this.LaneID;
                        var date = (this.Date == null) ? '' : this.Date;
                        var time = (this.Time == null) ? '' : this.Time;
                        var loginDate = (this.Logindate == null) ? '' : this.Logindate;
                        var loginTime = (this.LoginTime == null) ? '' : this.LoginTime;
      ");
            // A TrafficTotal of 0 stays 0, and a ShiftsType of 0 becomes an empty cell. The footer
            // gives the row count, e.g. 12 rows give "Total Record : 12". The finished HTML goes
            // to DownloadExcelReport under the report name.
            WriteLiteral(@"                  var logoutTime = (this.LogoutTime == null) ? '' : this.LogoutTime;
                        var duration = (this.Duration == null) ? '' : this.Duration;
                        var totaltraffic = (this.TrafficTotal == 0) ? 0 : this.TrafficTotal;
                        var shift = (this.ShiftsType == 0) ? '' : this.ShiftsType;
                        header += `<tr class='tr_row_data'><td>` + date + `</td><td>` + time + `</td><td>` + this.UserID + `</td><td>` + shift + `</td>`;
                        header += `<td>` + laneid + `</td><td>` + loginTime + `</td><td>` + logoutTime + `</td><td>` + duration + `</td><td>` + totaltraffic + `</td></tr>`;

                    });
                    header += `<tr><td colspan='8'>Total Record :  ` + table1.length + `</td></tr>`
                    header += `</table>`;
                    data = header;
                    DownloadExcelReport(data, reportName);

                }
                else {
                    $("".loader"").");
            // With no records, the loader is hidden, Export is re-enabled and Message shows an
            // alert. complete runs after both success and error and restores the body's opacity
            // and pointer events.
            WriteLiteral("hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\"#btnExportData\").removeAttr(\"style\");\r\n                $(\".loader\").hide();\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                // alert(jqXHR + \"    error\" + data + status);\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            }\r\n        });\r\n    }\r\n    //#endregion\r\n\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// This property and the four below carry RazorInject, so the view activator sets them from
        /// the request's services before ExecuteAsync runs, and the private setters keep page code
        /// from replacing them.
        /// </summary>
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
