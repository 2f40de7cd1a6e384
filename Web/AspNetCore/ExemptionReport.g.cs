#pragma warning disable 1591

namespace AspNetCore {
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Http;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"fc8360580c891b8eb6420748b81e432354fffa23", @"/Areas/Reporting/Views/ExcelExportReport/ExemptionReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ExemptionReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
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
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "fc8360580c891b8eb6420748b81e432354fffa233618", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
                await __tagHelperExecutionContext.SetOutputContentAsync();
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $(\'#chkRealTime\').click(function () {\r\n            if (this.checked == true) {\r\n                var today = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2) + \':\' + (\'0\' + today.getSeconds()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2) + \':\' + (\'0\' + today.getSeconds()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n\r\n        GetCurrentPageName(3);      \r\n        BindDDL(\"ddlClass\", \"exemption\", false, false, false, true);\r\n        BindDDL(\"ddlOp");
            WriteLiteral(@"erationType"", ""tollxpert"", 29, true);
        GetCurrentSystemDate();
        $(""#ddlClosetollPlazaList"").on(""change"", function () {
           // $('#ddlLaneDirection').removeAttr(""disabled"");
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID=""+ Plazaid);
        });
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() == ""csv"") {
                        GeneratedExcel('Exemption');
                    }
                    else {
                        GenerateExemptionReportExcel('exemptionreportexcel')
                    }
                }
            }
        });

        var today = new Date();
        document.getElementById(""txtFro");
            WriteLiteral("mDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2) {\r\n            $(\"#DivPlaza\").show();\r\n          //  $(\"#ddlLaneDirection\").attr(\"disabled\", true);\r\n        }\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n    });\r\n\r\n</script>\r\n\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong> Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/ExemptionReport\">< Back</a></span>\r\n                <spa");
            WriteLiteral(@"n id=""btnExportData"" onclick=""GeneratedExcel('Exemption');"" title=""Export data""> &nbsp;&nbsp;Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post"" enctype=""multipart/form-data""");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4776, "\"", 4789, 0);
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:152px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div cl");
            WriteLiteral(@"ass=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:152px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" style=""width: 578px;margin-top: -26px;margin-left: 710px;"">
                                    <div class=""w3-col s3"" style=""margin-left: -105px;width: 113px;"">
                                        <div class=""w3-col s6"">
                                            <label style=""p");
            WriteLiteral(@"adding-top: 2px;font-size: 14px;"">RealTime</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:2px;top:2px;"">
                                        </div>
                                    </div>
                                    <div class=""w3-col s3"" id=""divFromTime"" style=""display: none;"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;font-size: 13px;"" id=""lblFromTime"">From Time </label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50"" step=""1.0""");
            BeginWriteAttribute("required", " required=\"", 7656, "\"", 7667, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" style=""width: 100px; padding: 2px 5px;"">
                                        </div>
                                    </div>

                                    <div class=""w3-col s3"" id=""divToTime"" style=""margin-left: 40px;display: none;"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s6"">
                                                <label class=""lblNoStyle"" style="" padding-top: 3px;padding-left: 19px;font-size: 13px;"">To Time </label>
                                            </div>
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50"" step=""1.0"" autocomplete=""off"" style=""width: 100px;margin-left: 10px;padding:2px 5px;"">
                                            </div>
                                        </div>
                                    </div>
         ");
            WriteLiteral(@"                       </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlOperationType"" style=""width:152px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                   ");
            WriteLiteral(@"         <label>Exemption Type</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                            </div>
                            <div class=""w3-col s5 w3-right"">
                                <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""repo");
            WriteLiteral(@"rt"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>

                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate ></button>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).s");
            WriteLiteral("lice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n\r\n\r\n    // carousel\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizontal = true;\r\n    var rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n    var radius, theta;\r");
            WriteLiteral("\n\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + radius + \'px)\';\r\n            } else {\r\n                // h");
            WriteLiteral(@"idden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }
 //#region Client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
        }
        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2)\r\n        {\r\n            if (status == true) status = RequiredDropdown(\"ddlClosetollPlazaList\", \"Plaza name required\");\r\n        }\r\n        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        return status;\r\n    }\r\n //#endregion\r\n\r\n//#region Generate exemption report\r\n    var parameter = [];\r\n\r\n    function GetParam() {\r\n        parameter = [];\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        var FromDate;\r\n        var ToDate;\r\n        if (isRealTime == true) {\r\n            FromDate = $(\"#txtFromDate\").val() + \" \" + fromTime;\r\n            ToDate = $(\"#txtToDate\"");
            WriteLiteral(").val() + \" \" + ToTime;\r\n        }\r\n        else {\r\n            FromDate = $(\"#txtFromDate\").val();\r\n            ToDate = $(\"#txtToDate\").val();\r\n        }\r\n\r\n        var projectId = ");
            Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(";\r\n        var ExemptionType = GetComboItems(\"ddlClass\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClass\").replace(/,\\s*$/, \"\");\r\n        var vehicleClassText = GetComboItemsText(\"ddlClass\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlClass\").replace(/,\\s*$/, \"\");\r\n        var plazaName = $(\"#ddlClosetollPlazaList :selected\").text();\r\n        var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n        var validate = $(\"#ddlOperationType\").val().split(\"-\");\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FROMDATE\", Value: FromDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"TODATE\", Value: ToDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"ExemptionType\", Value: ExemptionType, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"VehicleClassText\", Value: vehicleClassText, DbType: \"string\" });\r\n        switch (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(") {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n                break;\r\n        }\r\n        parameter.push({ Param: \"IsRealTime\", Value: isRealTime == true ? 1 : 0, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n\r\n        return parameter;\r\n    }\r\n    function GenerateExemptionReportExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        GenerateReport(\'Exemption\', parameter, $(\"#heading\").text());\r\n\r\n\r\n    }\r\n    \r\n\r\n//#endregion\r\n\r\n    \r\n\r\n\r\n\r\n</script>\r\n\r\n\r\n");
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
        #pragma warning disable 169
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ExemptionSummaryReport.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #pragma warning restore 169
    }
}
#pragma warning restore 1591
