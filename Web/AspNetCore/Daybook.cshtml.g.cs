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
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"21ab9942622d45db7841fe2fe471ea4744dacad6", @"/Areas/Reporting/Views/ReportViewer/Daybook.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_Daybook : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/Daybook.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        #pragma warning restore 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 1 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
   Layout = "~/Views/Shared/_Layout.cshtml"; 

#line default
#line hidden
            WriteLiteral("\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "21ab9942622d45db7841fe2fe471ea4744dacad64018", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n");
            WriteLiteral("<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n\r\n    $(document).ready(function () {\r\n        BindComboDataReporting(\"ddlShift\", \"ShiftId\", \"ShiftsType\", \"moperationshift\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlLaneName\", \"TollLaneID\", \"LaneName\", \"MLaneConfiguration\", \"Active=1 And IsApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlUser\", \"UserID\", \"UserID\", \"MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID\", \"mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1\", true, true);\r\n        BindTwoColumn(\"ddlOperationType\", \"MTTTID,TypeID,Description\", \"mtollxperttabletype\", \"TypeID=29 and Active=1 and isApproved=1\");\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneD");
            WriteLiteral("irectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    var download = $('input[name=report]:checked', '.download_report');\r\n                    if (download.val() == \"csv\") {\r\n                        GeneratedExcel();\r\n                    }\r\n                    else {\r\n                        daybook();\r\n                    }\r\n                }\r\n            }\r\n        });\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaLis");
            WriteLiteral("t\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n\r\n        BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
#line 30 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
           Write(Context.Session.GetString("QRole")?.ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 31 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
           Write(Context.Session.GetString("PRole")?.ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 33 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 36 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                 Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n         IsGerParam= ");
#line 39 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
            WriteLiteral(@";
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
                <span><a href=""/Reporting/ReportViewer/Daybook"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('Daybook Report');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=");
            WriteLiteral(@"""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4789, "\"", 4806, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4837, "\"", 4850, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s3\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:170px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div cl");
            WriteLiteral(@"ass=""w3-col s3"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:170px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Group By<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlGroup"" ");
            WriteLiteral(@"style=""width:175px;height:32px"">
                                                <option>-SELECT-</option>
                                                <option value=""1"">Operation</option>
                                                <option value=""2"">User</option>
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
                                            <select id=""ddlOperationType"" style=""width:175px;height:32px"">
                                            </select");
            WriteLiteral(@">
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s");
            WriteLiteral(@"3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                ");
            WriteLiteral(@"        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:152px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:175px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div c");
            WriteLiteral("lass=\"w3-col s3\" id=\"DivSourcePlaza\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Source Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlSourcePlaza\" style=\"width:175px;\" disabled>\r\n                                                <option");
            BeginWriteAttribute("value", " value=\"", 11502, "\"", 11530, 1);
#line 198 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
WriteAttributeValue("", 11510, ViewData["PlazaID"], 11510, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
#line 198 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                                                           Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 175px; margin-left: -24px; "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div");
            WriteLiteral(@">

                            <div class=""w3-col s3 w3-right"">
                                <div class=""download_report"">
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
       ");
            WriteLiteral(@"             </form>
                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"">
            </div>
        </div>
    </div>
</div>
<script>


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = RequiredDropdown(""ddlGroup"", ""Group by required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"",");
            WriteLiteral(@" ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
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
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        selectedIndex = 1;
        ro");
            WriteLiteral(@"tateCarousel();
    });
    $('.tran-validate').click(function () {
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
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
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.lengt");
            WriteLiteral(@"h; i++) {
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








    var parameter = [];

    function daybook() {
        debugger;
        parameter = [];
        var s = document.querySelector(""#ms-list-1 > div > a"").text;
        var u = document.querySelector(""#ms-list-2 > div > a"").text;

        var ProjectID = ");
#line 386 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
        var reportType = $(""#ddlOperationType"").val().split(""-"");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var GroupBy = $(""#ddlGroup"").val()
        if (");
#line 396 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1) {

            if (IsGerParam == 1) {
                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 399 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 409 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                    GenerateReport('daybook_NH2', parameter, $(""#heading"").text());
            }
            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 414 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 424 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                    GenerateReport('daybookuserwise_NH2', parameter, $(""#heading"").text());
            }
            }

            else {
                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 430 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 440 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                GenerateReport('daybook', parameter, $(""#heading"").text());
            }
            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 445 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 455 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                GenerateReport('daybookuserwise', parameter, $(""#heading"").text());
            }
            }

        }

        if (");
#line 463 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
        {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();

                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 469 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 479 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });

                if (PRole == ""si"") {
                    GenerateReport('daybook', parameter, $(""#heading"").text());
                }
                else {
                    GenerateReport('DaybookCT', parameter);
                }
                }

            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 492 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 502 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                if (PRole == ""si"") {
                    GenerateReport('daybookuserwise', parameter, $(""#heading"").text());
                }
                else {
                    GenerateReport('DaybookuserwiseCT', parameter);
                }
            }
        }
    }


    var reportName;
    function GeneratedExcel(reportName, asyncronous = true) {
        debugger;
         parameter = [];
        var s = document.querySelector(""#ms-list-1 > div > a"").text;
        var u = document.querySelector(""#ms-list-2 > div > a"").text;

        var ProjectID = ");
#line 526 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
        var reportType = $(""#ddlOperationType"").val().split(""-"");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var GroupBy = $(""#ddlGroup"").val()
        if (");
#line 536 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1) {

            if (IsGerParam == 1) {
                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 539 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 549 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
               //     GenerateReport('daybook_NH2', parameter, $(""#heading"").text());
            }
            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 554 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 564 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                //    GenerateReport('daybookuserwise_NH2', parameter, $(""#heading"").text());
            }
            }

            else {
                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 570 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 580 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
              //  GenerateReport('daybook', parameter, $(""#heading"").text());
            }
            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 585 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 595 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
               // GenerateReport('daybookuserwise', parameter, $(""#heading"").text());
            }
            }

        }

        if (");
#line 603 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
        {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();

                if ($(""#ddlGroup"").val() == 1) {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 609 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 619 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });

                if (PRole == ""si"") {
                   // GenerateReport('daybook', parameter, $(""#heading"").text());
                }
                else {
                   // GenerateReport('DaybookCT', parameter);
                }
                }

            else {
                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaID"", Value:  ");
#line 632 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                     Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
                parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""TUserID"", Value: user, DbType: ""string"" });
                parameter.push({ Param: ""ReportType"", Value: reportType[0], DbType: ""int32"" });
                parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
                parameter.push({ Param: ""OperationType"", Value: 10, DbType: ""int32"" });
                parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
                par");
            WriteLiteral("ameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 642 "D:\WebApp\WebApp\ServiceEngine\Areas\Reporting\Views\ReportViewer\Daybook.cshtml"
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
                parameter.push({ Param: ""GroupBy"", Value: GroupBy, DbType: ""int32"" });
                if (PRole == ""si"") {
                   // GenerateReport('daybookuserwise', parameter, $(""#heading"").text());
                }
                else {
                   // GenerateReport('DaybookuserwiseCT', parameter);
                }
            }
        }

            if (IsGerParam == 1) {
                if ($(""#ddlGroup"").val() == 1) {
                    reportName = 'daybook_NH2';
                }
                else {
                    reportName = 'daybookuserwise_NH2';
                }
            }
            else {
                if ($(""#ddlGroup"").val() == 1) {
                    reportName = 'daybook';
                }
                else {
                    reportName = 'daybookuserwise';
                }
            }
");
            WriteLiteral("\r\n\r\n                $.ajax({\r\n                    type: \'POST\',\r\n                    url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n                    contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                    data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n                    async: asyncronous,\r\n                    beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); },\r\n                    success: function (Result) {\r\n                        if (Result != \"\") {\r\n                            $(\".loader\").hide();\r\n                            $(\"#btnExportData\").removeAttr(\"style\");\r\n                            ExporttoExcel(Result, reportName);\r\n                        }\r\n                        else {\r\n                            $(\"#btnExportData\").removeAttr(\"style\");\r\n                            $(\".loader\").hide();\r\n                            Message(\"No record found\", \"Alert\");\r\n                        }\r\n      ");
            WriteLiteral(@"              },
                    complete: function () {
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
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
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
