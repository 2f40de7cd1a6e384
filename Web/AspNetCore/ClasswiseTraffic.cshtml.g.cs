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
#line 1 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d22329f045b03e775ded6a7184a7c42d33fe58bc", @"/Areas/Reporting/Views/ReportViewer/ClasswiseTraffic.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ClasswiseTraffic : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 1 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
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
    setTimeout(function () { ExpandSidebar(); }, 300);

    var IsGerParam = """";

    $(document).ready(function () {
        BindDDL(""ddlShift"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlMop"", ""paymentmeans"", 0, false, false, false, true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {

                    ClasswiseTraffic();
                }
            }
        });
        ");
            WriteLiteral("          \r\n        GetCurrentSystemDate();\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n");

            WriteLiteral(@"
        BindPlazaClosedtolling(""ddlClosetollPlazaList"", ""select"", 0);
        GetCurrentPageName(3);
        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
            if (PlazaList == ""0"") {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
            }
            else {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID IN ("" + PlazaList + "")"");
            }
        });


        BindDDL(""ddlDestinationPlaza"", ""plaza"", 0, false, false, false);
        QRole = """);
#nullable restore
#line 64 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
             Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 65 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
             Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 67 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#nullable restore
#line 70 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                                       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n\r\n    });\r\n    // Session for NH2.\r\n    IsGerParam= ");
#nullable restore
#line 75 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
           Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            WriteLiteral(";\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/ClasswiseTraffic\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"ExportToExcel()\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <d" +
                "iv class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->\r\n                    <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4260, "\"", 4277, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4308, "\"", 4321, 0);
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
    ");
            WriteLiteral(@"                                <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Traffic of type</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=");
            WriteLiteral(@"""ddlTrafficType"" style=""width:170px; height:32px"">
                                                <option value=""0"">All</option>
                                                <option value=""1"">Normal</option>
                                                <option value=""2"">Overload</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:170px; height:32px"">
                                            </s");
            WriteLiteral(@"elect>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
    ");
            WriteLiteral(@"                                    <div class=""w3-col s3"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Journey Type</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlMop"" style=""width:170px; height:32px"">
               ");
            WriteLiteral(@"                                 <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                             ");
            WriteLiteral(@"       <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name</label>
                                        </div>
                                        <div class=""w3-col s8"">
    ");
            WriteLiteral(@"                                        <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:172px; margin-left:-30px"" disabled>
                                                <option");
            BeginWriteAttribute("value", " value=\"", 12547, "\"", 12575, 1);
#nullable restore
#line 219 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
WriteAttributeValue("", 12555, ViewData["PlazaID"], 12555, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 219 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                                                                                                 Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label style=""width: 96px;"">Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 172px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s2 w3-right"">                                
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-r" +
                "efresh\"></i>Reset</button>\r\n                                <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n                    </form>\r\n\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"carousel__cell\" style=\"margin-left: 67px;\">\r\n            <div id=\"divReportContainer\" style=\"overflow-y: auto !important; overflow-x: auto !important; margin-top: 20px; height: 450px \"></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n<script>\r\n\r\n\r\n     function GetCurrentSystemDate() {\r\n         var today = new Date();\r\n         document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n         document.getElementById(\"txtToDa" +
                "te\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n     }\r\n     $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n        var windHeight = $(window).height();\r\n        $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n        /*****************************************************************************/\r\n        /*change div view / flip */\r\n        /*****************************************************************************/\r\n        var carousel = document.querySelector(\'.carousel\');\r\n        var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n        var cellCount = 3; // cellCount set from cells-range input value\r\n        var selectedIndex = 0;\r\n        var cellWidth = carousel.offsetWidth;\r\n        var cellHeight = carousel.offsetHeight;\r\n        var isHorizontal = true;\r\n        var rotateFn = isHorizontal ? \'rotateY\' : \'ro" +
                "tateX\';\r\n        var radius, theta;\r\n        var etcTransactionList = [];\r\n\r\n        $(\'.tran-filter\').click(function () {\r\n            // isHorizontal = true;\r\n            selectedIndex = 0;\r\n            rotateCarousel();\r\n        });\r\n        $(\'.tran-list\').click(function () {\r\n            // isHorizontal = false;\r\n            selectedIndex = 1;\r\n            rotateCarousel();\r\n        });\r\n        $(\'.tran-validate\').click(function () {\r\n            // isHorizontal = true;\r\n            selectedIndex = 2;\r\n            rotateCarousel();\r\n        });\r\n\r\n        //Function for rotate views\r\n        function rotateCarousel() {\r\n            rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n            var angle = theta * selectedIndex * -1;\r\n            carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n                rotateFn + \'(\' + angle + \'deg)\';\r\n            $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n        }\r\n\r\n        $(\'.previous-button\').click(");
            WriteLiteral(@"function () {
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
            WriteLiteral(@"                 cell.style.transform = 'none';
                }
            }

            rotateCarousel();
        }


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    ");
            WriteLiteral(@"var parameter = [];
    var JourneyType;
    var LaneNo;
    var ValidateText;
    var TrafficTypeText;
    var UserName;
    function ClasswiseTraffic() {
        parameter = [];
        var s = document.querySelector(""#ms-list-1 > div > a"").text;
        var u = document.querySelector(""#ms-list-2 > div > a"").text;

        var ProjectTypeID = ");
#nullable restore
#line 326 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                       Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();

            var Shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
            var User = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
            var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
             LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
         var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");

        var Validate = $(""#ddlOperationType"").val().split(""-"");
        ValidateText = $(""#ddlOperationType :selected"").text().split(""-"");

        var Mop = $(""#ddlMop"").val();
        JourneyType = $(""#ddlMop :select");
            WriteLiteral(@"ed"").text();
        var TrafficType = $(""#ddlTrafficType"").val();
        TrafficTypeText = $(""#ddlTrafficType :selected"").text()


          var p = """";

        if (");
#nullable restore
#line 352 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
#nullable restore
#line 356 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-3 > div > a"").text;
        }

        if (p == ""Unselect All"")
        {
            var plazaName = ""All"";
        }
        else
        {
            var plazaName = GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }


        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        UserName = GetComboItemsText(""ddlUser"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlUser"")");
            WriteLiteral(@".replace(/,\s*$/, """");
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value: ProjectTypeID, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift"", Value: Shift, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: User, DbType: ""string"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""TRAFFICTYPE"", Value: TrafficType, DbType: ""int32"" });
        parameter.push({ Param: ""PaymentMean"", Value: Mop, DbType: ""int32"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""VALIDATE"", Value: Validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: ");
            WriteLiteral(@"plazaName, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 420 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                                                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });

           if (");
#nullable restore
#line 423 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 1)\r\n           {\r\n               parameter.push({ Param: \"PLAZAID\", Value:  ");
#nullable restore
#line 425 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                                                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""string"" });
               parameter.push({ Param: ""NH2"", Value: IsGerParam, DbType: ""int32"" });
               GenerateReport('ClasswiseTraffic', parameter,'', true, true);
           }

            if (");
#nullable restore
#line 429 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 431 "E:\TMS_Source_Code_V3_23_June 18-07-23\tms-webapp\tms-webapp\Areas\Reporting\Views\ReportViewer\ClasswiseTraffic.cshtml"
                                                           Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""string"" });
                    parameter.push({ Param: ""NH2"", Value: IsGerParam, DbType: ""int32"" });
                    GenerateReport('ClasswiseTraffic', parameter, '', true, true);
                }
                else {
                    parameter.push({ Param: ""PLAZAID"", Value: PlazaList, DbType: ""string"" });
                    parameter.push({ Param: ""NH2"", Value: IsGerParam, DbType: ""int32"" });
                    GenerateReport('ClasswiseTrafficCT', parameter, '', true, true);
                }
            }
        }
    function ExportToExcel() {
        confirmDialog(""Do you want to export the data?"", (ans) => {
            if (ans) {
                var toExcel = document.getElementById('divReportContainer').innerHTML;
                parameter.push({ Param: ""JourneyType"", Value: JourneyType, DbType: ""string"" });
                parameter.push({ Param: ""LaneNo"", Value: LaneNo, DbType: ""string"" });
                parameter.push({ Param: ""ValidateText"", Value: Valid");
            WriteLiteral(@"ateText[0], DbType: ""string"" });
                parameter.push({ Param: ""TrafficTypeText"", Value: TrafficTypeText, DbType: ""string"" });
                parameter.push({ Param: ""UserName"", Value: UserName, DbType: ""string"" });
                ExportPivottoExcel(toExcel, ""Classwise Traffic Report"", 19, 4, parameter, $(""#heading"").text());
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
