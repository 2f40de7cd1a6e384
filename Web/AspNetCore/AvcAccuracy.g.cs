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
#line 1 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 3 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 5 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8a544dc17041cd83eb243010aaf24c79d9f865df", @"/Areas/Reporting/Views/ReportViewer/AvcAccuracy.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_AvcAccuracy : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden

        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"
");
#line 2 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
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
    var QRole = """";
    var PRole = """";
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlUserId"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlGroup"", ""master"", 32);

        GetCurrentSystemDate();
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (d");
            WriteLiteral("ownload.val() == \"csv\") {\r\n                        GenerateExcel();\r\n                    }\r\n                    else {\r\n                        GetAvcAccuracyData();\r\n                    }\r\n                }\r\n            }\r\n        });\r\n\r\n          // Session for NH2.\r\n        IsGerParam= ");
#line 1012 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
      Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            WriteLiteral(";\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n            $(\'#divFromTime\').css(\"display\", \"none\");\r\n            $(\'#divToTime\').css(\"display\", \"none\");\r\n        });\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindDDL(\"ddlLaneDirection\", \"lanedirection\", Plazaid, true, false, false, true);\r\n        });\r\n\r\n\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        GetCurrentPageName(3);\r\n        $(\'#chkRealTime\').click(function () {\r\n            if (this.checked == true) {\r\n                var today = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.");
            WriteLiteral("getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
#line 1051 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                 Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 1052 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                 Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 1054 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 1058 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                      Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n        //For set default report type if there is only one option in drop-down\r\n        const options = $(\'#ddlGroup option\').toArray().map(it => $(it).val());\r\n        if (options.length == 2) $(\'#ddlGroup\').val(options[1]);\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span onclick=\"Back()\">< Back</span>\r\n                <span id=\"btnExportData\" onclick=\"GenerateExcel(\'AvcAccu");
            WriteLiteral("racy\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5595, "\"", 5612, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 5643, "\"", 5656, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s2\" style=\"margin-left: 0px;width: 113px;top:10px;\">\r\n                                    <div class=\"w3-col s6\">\r\n                                        <label style=\"font-size: 14px;\">RealTime</label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height:14px;width:15px;margin-left:80px;\">\r\n                                    </div>\r\n\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col ");
            WriteLiteral(@"s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:145px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-53px;"">
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            BeginWriteAttribute("required", " required=\"", 7448, "\"", 7459, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 7479, "\"", 7491, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>To Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtToDate\" style=\" width: 145px;\" required />\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divToTime\" style=\"margin-left: 40px;display: none;margin-left:54px;\">\r\n                                  ");
            WriteLiteral("          <div class=\"w3-col s3\">\r\n                                                <input type=\"time\" id=\"txtEndTimeTrans\" maxlength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 8653, "\"", 8664, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 8684, "\"", 8696, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Operation Type<span style=\"color:red;\">*</span></label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlOperationType\" style=\"width:177px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                            </div>\r\n\r\n                            <div class=\"w3-row space\">\r\n                                <d");
            WriteLiteral(@"iv class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                 ");
            WriteLiteral(@"                       <div class=""w3-col s6"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                              ");
            WriteLiteral(@"              </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:177px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div");
            WriteLiteral(@" class=""w3-col s4"">
                                            <label>Group Wise<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlGroup"" style=""width:175px;height:30px"">
                                                <option>-SELECT-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Type of Traffic</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=");
            WriteLiteral(@"""ddlTollable"" style=""width:175px;height:30px"">
                                                <option value=""0"">All</option>
                                                <option value=""1"">Tollable</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:170px;"">
          ");
            WriteLiteral(@"                                  </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:177px; "" disabled>
                                                <option");
            BeginWriteAttribute("value", " value=\"", 15564, "\"", 15592, 1);
#line 1240 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
WriteAttributeValue("", 15572, ViewData["PlazaID"], 15572, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
#line 1240 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                      Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 177px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s3 w3-right"">
                                <div class=""dow");
            WriteLiteral(@"nload_report"">
                                    <div class=""download_report"" style=""margin: 0px -1px 0px -130px "">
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
            </div>
        </div>

        <div class=""carousel__ce");
            WriteLiteral(@"ll"">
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

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel')");
            WriteLiteral(@";
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });

    function Back() {
        selectedIndex = 0;
        rotateCarousel();
        $(""#btnBack"").hide();
    }

    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(");
            WriteLiteral("\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $(\'.previous-button\').click(function () {\r\n        selectedIndex--\r\n        rotateCarousel();\r\n    });\r\n\r\n    $(\'.next-button\').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + rad");
            WriteLiteral(@"ius + 'px)';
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = RequiredDropdown(""ddlGroup"", ""Please Select Group Wise"");

");
            WriteLiteral("        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            if (status == true) status = RequiredValue(\"txtStartTimeTrans\", \"From time required\");\r\n            if (status == true) status = RequiredValue(\"txtEndTimeTrans\", \"To time required\");\r\n            if (status == true) status = CompareDateTimeValidate(\"txtFromDate\", \"txtStartTimeTrans\", \"txtToDate\", \"txtEndTimeTrans\", 0);\r\n        }\r\n        return status;\r\n    }\r\n\r\n    //Function for search button click after filter on UI\r\n    var parameter = [];\r\n    functio");
            WriteLiteral("n GetParam() {\r\n        parameter = [];\r\n        var l = document.querySelector(\"#ms-list-1 > div > a\").text;\r\n        var s = document.querySelector(\"#ms-list-2 > div > a\").text;\r\n        var u = document.querySelector(\"#ms-list-3 > div > a\").text;\r\n\r\n        var projectId = ");
#line 1417 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                        Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";

        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            var fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            var toDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            var fromDate = $(""#txtFromDate"").val();
            var toDate = $(""#txtToDate"").val();
        }



            var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
            var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
            var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");

        var validate = $(""#ddlOperationType"").val().split(""-"");

        //for getting Shift text o");
            WriteLiteral(@"n Report viewer.

            var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");


        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var Tollable = $(""#ddlTollable"").val();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter = [];
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbTyp");
            WriteLiteral(@"e: ""int32"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""SHIFT"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""USERID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""VALIDATE"", Value: validate, DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#line 1467 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"Tollable\", Value: Tollable, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n    function GetAvcAccuracyData() {\r\n        parameter = GetParam();\r\n\r\n           if (");
#line 1473 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1)
           {
               if ($(""#ddlGroup"").val() == 1) {
                   parameter.push({ Param: ""PlazaID"", Value: ");
#line 1475 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n                   GenerateReport(\'AvcAccuracy\', parameter, $(\"#heading\").text());\r\n               }\r\n               else\r\n               {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
#line 1479 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                            Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n\r\n                   if (IsGerParam == 1) {\r\n                       GenerateReport(\'AvcAccuracySubClassBy_NH2\', parameter, $(\"#heading\").text());\r\n\r\n                   }\r\n                   else {\r\n                       GenerateReport(\'AvcAccuracySubClassBy\', parameter, $(\"#heading\").text());\r\n                   }\r\n\r\n               }\r\n\r\n             }\r\n\r\n            if (");
#line 1491 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
            {
                if ($(""#ddlGroup"").val() == 1) {
                    if (PRole == ""si"") {
                        parameter.push({ Param: ""PlazaID"", Value: ");
#line 1494 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n                        GenerateReport(\'AvcAccuracy\', parameter, $(\"#heading\").text());\r\n                    }\r\n                    else {\r\n                        parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                        GenerateReport(\'AvcAccuracyCT\', parameter, $(\"#heading\").text());\r\n                    }\r\n                }\r\n                else {\r\n                    if (PRole == \"si\") {\r\n                        parameter.push({ Param: \"PlazaID\", Value: ");
#line 1501 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n                        GenerateReport(\'AvcAccuracySubClassBy\', parameter, $(\"#heading\").text());\r\n                    }\r\n                    else {\r\n                        parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                        GenerateReport(\'AvcAccuracyCT\', parameter, $(\"#heading\").text());\r\n                    }\r\n                }\r\n                //parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                //GenerateReport(\'AvcAccuracyCT\', parameter, $(\"#heading\").text());\r\n            }\r\n    }\r\n\r\n\r\n    var reportName;\r\n    function GenerateExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n\r\n        if (");
#line 1520 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1)
           {
               if ($(""#ddlGroup"").val() == 1) {
                   parameter.push({ Param: ""PlazaID"", Value: ");
#line 1522 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n               }\r\n               else\r\n               {\r\n                   parameter.push({ Param: \"PlazaID\", Value: ");
#line 1525 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                            Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n               }\r\n             }\r\n\r\n            if (");
#line 1528 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
            {
                if ($(""#ddlGroup"").val() == 1) {
                    if (PRole == ""si"") {
                        parameter.push({ Param: ""PlazaID"", Value: ");
#line 1531 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n                    }\r\n                    else {\r\n                        parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                    }\r\n                }\r\n                else {\r\n                    if (PRole == \"si\") {\r\n                        parameter.push({ Param: \"PlazaID\", Value: ");
#line 1537 "D:\TMS_Backup_Current_6-4-22_10.24PM\PMS-Backup\_MRD-BACK-07-05-2021\MRD-BACK (1)\MRD-BACK\tms-webapp\Areas\Reporting\Views\ReportViewer\AvcAccuracy.cshtml"
                                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n                    }\r\n                    else {\r\n                        parameter.push({ Param: \"PlazaID\", Value: Plazaid, DbType: \"int32\" });\r\n                    }\r\n                }\r\n               \r\n            }\r\n        if ($(\"#ddlGroup\").val() == 1) {\r\n            reportName = \'AvcAccuracy\';\r\n        }\r\n        else {\r\n          reportName = \'AvcAccuracySubClassBy\';\r\n        }\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");   },\r\n            success: function (Result) {\r\n                $(\"body\").css({ \"opacity\": \"1\", \"poin");
            WriteLiteral(@"ter-events"": ""auto"" });
                if (Result != """") {
                        $("".loader"").hide();
                        $(""#btnExportData"").removeAttr(""style"");
                        ExportAVCToExcel(Result, reportName);
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $("".loader"").hide();
                $(""#btnExportData"").removeAttr(""style"");
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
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
