#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 2 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"

#line default
#line hidden
#line 3 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"

#line default
#line hidden
#line 1 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"

#line default
#line hidden
#line 2 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"13a7038258d315524ee52df2afad6c5f478a0f9b", @"/Areas/Reporting/Views/ExcelExportReport/SpareConsumptionReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_SpareConsumptionReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Rallelor Information System\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : Spare Consumption Report .\r\n      Created By\t\t\t\t\t    : John Smith\r\n      Date                              : 15-01-2022\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#divDataContainter').css(""display"", ""none"");
       
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlItemName"", ""hardwares"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlAddedBy"", ""user"", 0, true, ""0"", true);
        BindDDL(""ddlType"", ""master"", 30, true, false, false, true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('SpareConsumptionReport');
                }
                else {

                    SpareConsumption();
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
    ");
            WriteLiteral(@"        document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        });

        $(""#txtFaultNumber"").keypress(function (event) {
            validNumber(""txtTransactionNo"", ""Only numeric values are allowed"", event);
        });
        $(""#ddlType"").on(""change"", function () {
            var id = $(""#ddlType"").val();
            if (id == 'Software') {

            }

        });

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
          ");
            WriteLiteral(@"      $('#divToTime').css(""display"", ""block"");

            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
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
                <span><a href=""/Reporting/ExcelExportReport/SpareConsumptionReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('SpareConsumptionReport');"" title=""Export data""> ");
            WriteLiteral(" Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4198, "\"", 4215, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4246, "\"", 4259, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\">\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s2\" style=\"margin-left: 0px;width: 113px;top:10px;\">\r\n                            <div class=\"w3-col s6\">\r\n                                <label style=\"font-size: 14px;\">RealTime</label>\r\n                            </div>\r\n                            <div class=\"w3-col s3\">\r\n                                <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height: 14px; width: 15px; margin-left: 80px;\">\r\n                            </div>\r\n\r\n                        </div>\r\n                    </div>\r\n                    <br />\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n    ");
            WriteLiteral(@"                            </div>
                                <div class=""w3-col s4"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:132px;"" required />
                                </div>
                                <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:15px;"">
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            BeginWriteAttribute("required", " required=\"", 5857, "\"", 5868, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 5888, "\"", 5900, 0);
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
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style="" width: 132px;"" required />
                                </div>
                                <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:45px;"">
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtEndTimeTrans"" maxl");
            WriteLiteral("ength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 6936, "\"", 6947, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 6967, "\"", 6979, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 80px;\">\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Location</label>\r\n                                </div>\r\n                                <div class=\"w3-col s7\">\r\n                                    <select id=\"ddlLaneName\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>-Select-</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                       ");
            WriteLiteral(" </div>\r\n\r\n                    </div>\r\n                    <br />\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Type of Breakdown</label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlType\" style=\"width:170px;\">\r\n                                        <option value=\"0\">All</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Fault Number</label>\r\n                              ");
            WriteLiteral(@"      <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""text"" id=""txtFaultNumber"" style=""width:190px;"" maxlength=""12"" />

                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Item Name</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlItemName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                     ");
            WriteLiteral(" </div>\r\n                    <br />\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane Direction</label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlLaneDirection\" style=\"width: 170px;\">-SELECT-</select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Engineer </label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s7\">\r\n                                    <select id=\"ddlAddedBy\" nam");
            WriteLiteral("e=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option value=\"0\">-SELECT-</option>\r\n                                    </select>\r\n\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Item Source </label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s7\">\r\n                                    <select id=\"ddlItemSource\" style=\"width:210px;\">\r\n                                        <option value=\"0\">All</option>\r\n                                        <option value=\"1\">Store</option>\r\n              ");
            WriteLiteral(@"                          <option value=""2"">Market</option>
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
                                <input type=""radio"" name=""report"" value=""pdf"" />PDF
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                   ");
            WriteLiteral(@"     <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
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
    var isHorizontal = tr");
            WriteLiteral(@"ue;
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
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
  ");
            WriteLiteral(@"          } else {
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
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDa");
            WriteLiteral(@"te"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }


   //Function for search button click after filter on UI
    var fromDate;
    var toDate;
    var Item;
    var Lane;
    var TypeofBreakdown;
    var isRealTime;
    var DirectionName;
    var AddedName;
    var ItemSource
    var parameter = [];
    function SpareConsumption() {
        parameter = GetParam();
        debugger;
         if (");
            Write(
#nullable restore
#line 489 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"
(object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
#nullable disable
            );
            WriteLiteral("== 1) {\r\n             parameter.push({ Param: \"PLAZAID\", Value: ");
            Write(
#nullable restore
#line 490 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"
                                                   ViewData["PlazaID"]

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(", DbType: \"int32\" });\r\n             GenerateReport(\'SpareConsumptionReport\', parameter, $(\"#heading\").text());\r\n        }\r\n\r\n\r\n    }\r\n\r\n    function GetParam() {\r\n        parameter = [];\r\n         var ProjectID = ");
            Write(
#nullable restore
#line 499 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"
             Context.Session.GetInt32("ProjectID")

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(";\r\n         fromDate = $(\"#txtFromDate\").val();\r\n         toDate = $(\"#txtToDate\").val();\r\n\r\n         Lane = GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n        TypeofBreakdown = $(\"#ddlType :selected\").text();\r\n        var TypeBreakdown = $(\"#ddlType\").val() == \"\" ? 0 : $.trim($(\"#ddlType\").val())\r\n        var FaultNumber = $(\"#txtFaultNumber\").val() == \"\" ? 0 : $.trim($(\"#txtFaultNumber\").val());\r\n\r\n        var ItemName = GetComboItems(\"ddlItemName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlItemName\").replace(/,\\s*$/, \"\");\r\n        Item = GetComboItemsText(\"ddlItemName\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlItemName\").replace(/,\\s*$/, \"\");\r\n\r\n        var LaneDirection = $(\"#ddlLaneDirection\").val() == \"\" ? 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n      ");
            WriteLiteral(@"  var ToTime = $(""#txtEndTimeTrans"").val();
        isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            toDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            fromDate = $(""#txtFromDate"").val();
            toDate = $(""#txtToDate"").val();
        }
        DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var AddedBy = GetComboItems(""ddlAddedBy"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlAddedBy"").replace(/,\s*$/, """");
        AddedName = GetComboItemsText(""ddlAddedBy"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlAddedBy"").replace(/,\s*$/, """");
         ItemSource = $(""#ddlItemSource :selected"").text();



        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""datetime"" });
        parameter.p");
            WriteLiteral("ush({ Param: \"ToDate\", Value: toDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"LaneID\", Value: Lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"IsRealTime\", Value: isRealTime == true ? 1 : 0, DbType: \"int32\" });\r\n        parameter.push({ Param: \"TypeofBreakdown\", Value: TypeBreakdown, DbType: \"int32\" });\r\n        parameter.push({ Param: \"TypeofBreakdownText\", Value: TypeofBreakdown, DbType: \"string\" });\r\n        parameter.push({ Param: \"FaultNumber\", Value: FaultNumber, DbType: \"int64\" });\r\n        parameter.push({ Param: \"ItemName\", Value: ItemName, DbType: \"string\" });\r\n        parameter.push({ Param: \"Item\", Value: Item, DbType: \"string\" });\r\n        parameter.push({ Param: \"AddedBy\", Value: AddedBy, DbType: \"string\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"AddedName\", Value: AddedName, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectType");
            WriteLiteral("ID\", Value: ");
            Write(
#nullable restore
#line 552 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"
(object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ItemSources\", Value: ItemSource, DbType: \"string\" });\r\n        return parameter;\r\n\r\n    }\r\n\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        parameter.push({ Param: \"PLAZAID\", Value: ");
            Write(
#nullable restore
#line 566 "C:\Users\devuser\OneDrive\Documents\tms_2.0_tfd\tms_webapp\Areas\Reporting\Views\ExcelExportReport\SpareConsumptionReport.cshtml"
                                                   ViewData["PlazaID"]

#line default
#line hidden
#nullable disable
            );
            WriteLiteral(@", DbType: ""int32"" });
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ReportViewer/GeneratedExcel"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); },
            success: function (Result) {
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                    debugger;
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var plazaDetail = GetPlazaDetailForReport();
                    var lnameName = Lane == 0 ? ""All"" : Lane;
                    var path = window.location.origin;
                    var result = `<style type=""text/css");
            WriteLiteral(@""">
                                    table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                                    td, th{ border:1px solid #555;border-collapsed:collapsed;}
                                </style>`;
                    //header
                    result += `<table><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
                    result += `<tr><td  colspan='1' style='font-size:20px; background-color:#555; color:#fff'>`+ $(""#heading"").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;'  colspan='2'>   Printed Date & Time: ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                    result += `<tr><td> From Date: ` + getFormattedDate(fromDate, isRealTime == true ? 1 : 0) + `</td><td >To Date: ` + getFormattedDate(toDate, isRealTime == true ? 1 : 0) + `</td><td >Location: ` + lnameName + `</td><td>Type of Breakdown: ` + TypeofBreakdown + `</td><td >Item Name: ` + Item + `</td><td >Lane Direction: ` + DirectionName + `</td><td>Engineer: ` + AddedName + `</td><td>Item Source: ` + ItemSource + `</td></tr>`;

                    result += `<tr>`;
                    result += `</tr>`;
               ");
            WriteLiteral(@"     result += `<tr><td style='text-align:center;' colspan='8'>Faulty Item Details</td><td style='text-align:center;' colspan='6'>Spare Item details</td></tr>`;

                    for (var key in table1[0]) {
                        if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""LocationoffaultyItem"") {
                            result += `<th>Location of faulty Item</th>`;
                        }
                        else if (key == ""FaultNo"") {
                            result += `<th>Fault No.</th>`;
                        }
                        else if (key == ""FaultyItemDescription"") {
                            result += `<th>Faulty Item Description</th>`;
                        }
                        else if (key == ""SubEquipItem"") {
                            result += `<th>Sub Equipment Item</th>`;
                        }
                        else if (key == ""SerialNos"") {
                            result += `<th>Serial No.</th>`;
     ");
            WriteLiteral(@"                   }
                        else if (key == ""AssetCode"") {
                            result += `<th>Asset Code</th>`;
                        }
                        else if (key == ""QTY"") {
                            result += `<th>QTY</th>`;
                        }
                        else if (key == ""ItemSource"") {
                            result += `<th>Item Source ( Store/Market)</th>`;
                        }
                        else if (key == ""AssetCode1"") {
                            result += `<th>Asset code</th>`;
                        }
                        else if (key == ""SerialNos1"") {
                            result += `<th>Serial No.</th>`;
                        }
                        else if (key == ""QTY1"") {
                            result += `<th>QTY</th>`;
                        }
                        else if (key == ""EngineerAttended"") {
                            result += `<th>Engineer Attended</th>`;
       ");
            WriteLiteral(@"                 }
                        else if (key == ""Remarks"") {
                            result += `<th>Remarks</th>`;
                        }
                    }


                    //Data
                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            if (key == ""FaultNo"") {
                               result += `<td style='width:250px;mso-number-format:\");
            WriteLiteral(@"@'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }
                            else  if  (key == ""AssetCode"") {
                                result += `<td style='width:250px;mso-number-format:\");
            WriteLiteral(@"@'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }
                            else if (key == ""AssetCode1"") {
                                result += `<td style='width:250px;mso-number-format:\");
            WriteLiteral(@"@'>` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }
                            else {
                                result += `<td >` + (table1[i][key] == null ? '' + `</td>` : table1[i][key] + `</td>`);
                            }
                            
                        }
                        result += `</tr>`;
                    }

                    //result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:20px; te");
            WriteLiteral(@"xt-align:left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;

                    //footer
                    result += `</table> </div>`;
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
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $(""#btnExportData"").removeAttr(""style"");
                $("".loader"").hide();
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


</script>


");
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
        public IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
