#pragma checksum "/Areas/Reporting/Views/ReportViewer/MISReport.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "391b2ebad002694825fc638cfcb827ee238ab614"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 1 "/Areas/Reporting/Views/ReportViewer/MISReport.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 2 "/Areas/Reporting/Views/ReportViewer/MISReport.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"391b2ebad002694825fc638cfcb827ee238ab614", @"/Areas/Reporting/Views/ReportViewer/MISReport.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_MISReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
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
#line 4 "/Areas/Reporting/Views/ReportViewer/MISReport.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral("\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "391b2ebad002694825fc638cfcb827ee238ab6143558", async() => {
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
            WriteLiteral("\r\n\r\n<script type=\"text/javascript\">\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n    $(document).ready(function () {\r\n        GetCurrentSystemDate()\r\n        GetCurrentPageName(3);\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        BindTwoColumn(\"ddlOperationType\", \"MTTTID,TypeID,Description\", \"mtollxperttabletype\", \"TypeID=29 and Active=1 and isApproved=1\");\r\n        BindComboData(\"ddlGroup\", \"MTTTID\", \"Description\", \"mtollxperttabletype\", \"Active=1 And isApproved=1 and TypeID=33\");\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n        $(\"#btnGenerateRepo");
            WriteLiteral("rt\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.val() == \"csv\") {\r\n                    GenerateExcel(\'MISReport\');\r\n                }\r\n                else {\r\n                    MISReport();\r\n                }\r\n            }\r\n        });\r\n\r\n        BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        QRole = \"");
            Write(Context.Session.GetString("QRole").ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            Write(Context.Session.GetString("PRole").ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2) {\r\n                $(\"#DivSourcePlaza\").show();\r\n                $(\"#DivDestinationPlaza\").show();\r\n        }\r\n         IsGerParam = ");
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            WriteLiteral(";\r\n\r\n        //For set default report type if there is only one option in drop-down\r\n        const options = $(\'#ddlGroup option\').toArray().map(it => $(it).val());\r\n        if (options.length == 2) $(\'#ddlGroup\').val(options[1]);\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n<style>\r\n\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/MI");
            WriteLiteral("SReport\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GenerateExcel(\'MISReport\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4503, "\"", 4520, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4551, "\"", 4564, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Operation Day<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtOperationDay\" style=\"width:140px;\" required autocomplete=\"off\" autofocus />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                                <di");
            WriteLiteral(@"v class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s2"">
                                            <select id=""ddlOperationType"" style=""width:170px; height:32px"">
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
                                            <select id=""ddlLaneDirection"" style=");
            WriteLiteral(@"""width:152px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Group Wise<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlGroup"" style=""width:175px;height:30px"">
                                                <option>-SELECT-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
   ");
            WriteLiteral(@"                             <div class=""w3-row"">
                                    <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                        <div class=""w3-row"">
                                            <div class=""w3-col s4"">
                                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                                            </div>
                                            <div class=""w3-col s6"">
                                                <select id=""ddlClosetollPlazaList"" style=""width:140px;"">
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div cl");
            WriteLiteral(@"ass=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:142px;"" disabled>
                                                <option");
            BeginWriteAttribute("value", " value=\"", 9024, "\"", 9052, 1);
#line 93 "/Areas/Reporting/Views/ReportViewer/MISReport.cshtml"
WriteAttributeValue("", 9032, ViewData["PlazaID"], 9032, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
            Write(Context.Session.GetString("PlazaName"));
            WriteLiteral("</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\" id=\"DivDestinationPlaza\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Dest. Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlDestinationPlaza\" style=\"width: 170px; \">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <div class=\"w3-col s5 w3-right\">\r\n             ");
            WriteLiteral(@"                   <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        <");
            WriteLiteral("/div>\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtOperationDay\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /*****************************************************************************/\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizont");
            WriteLiteral("al = true;\r\n    var rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n    var radius, theta;\r\n    var etcTransactionList = [];\r\n\r\n    $(\'.tran-filter\').click(function () {\r\n        // isHorizontal = true;\r\n        selectedIndex = 0;\r\n        rotateCarousel();\r\n    });\r\n    $(\'.tran-list\').click(function () {\r\n        // isHorizontal = false;\r\n        selectedIndex = 1;\r\n        rotateCarousel();\r\n    });\r\n    $(\'.tran-validate\').click(function () {\r\n        // isHorizontal = true;\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    //Function for rotate views\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $(\'.previous-button\').click(function () {\r\n        selectedIndex--\r\n   ");
            WriteLiteral("     rotateCarousel();\r\n    });\r\n\r\n    $(\'.next-button\').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + radius + \'px)\';\r\n            } else {\r\n                // hidden cell\r\n                cell.style.opacity = 0;\r\n                cell.style.transform = \'none\';\r\n            }\r\n        }\r\n\r\n        rotateCarousel();\r\n    }\r\n\r\n    //Function for client side");
            WriteLiteral(" validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValue(\"txtOperationDay\", \"From date required\");\r\n        if (status == true) status = RequiredDropdown(\"ddlOperationType\", \"Operation type required\");\r\n        if (status == true) status = RequiredDropdown(\"ddlGroup\", \"Please Select Group By\");\r\n");
            WriteLiteral(@"        if (status == true) status = DateVerification(""txtOperationDay"", ""From date should not be greater than current date"");
        return status;
    }


     function GetParameter() {
        parameter = [];
        var dateStart = $(""#txtOperationDay"").val();
        var projectId = ");
            Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(@";
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

            parameter.push({ Param: ""PlazaID"", Value: ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"int32\" });\r\n            parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n            parameter.push({ Param: \"Operationday\", Value: dateStart, DbType: \"date\" });\r\n            parameter.push({ Param: \"OperationType\", Value: 10, DbType: \"int32\" });\r\n            parameter.push({ Param: \"Reporttype\", Value: validate[0], DbType: \"int32\" });\r\n            parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n            parameter.push({ Param: \"ProjectTypeID\", Value: ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(", DbType: \"int32\" });\r\n            parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n            parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n            parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n\r\n        return parameter;\r\n    }\r\n\r\n\r\n    //Function for search button click after filter on UI\r\n    var parameter = [];\r\n    function MISReport() {\r\n\r\n        parameter = [];\r\n        parameter = GetParameter();\r\n\r\n\r\n        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n        {\r\n            if ($(\"#ddlGroup\").val() == 1) {\r\n                GenerateReport(\'MISReport\', parameter, $(\"#heading\").text());\r\n            }\r\n            else\r\n            {\r\n                GenerateReport(\'MISReportSubClassBy\', parameter, $(\"#heading\").text());\r\n            }\r\n        }\r\n\r\n        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2)\r\n        {\r\n            if ($(\"#ddlGroup\").val() == 1) {\r\n                if (PRole == \"si\") {\r\n                    GenerateReport(\'MISReport\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                    GenerateReport(\'MISReportCT\', parameter, $(\"#heading\").text());\r\n                }\r\n            }\r\n            else {\r\n                if (PRole == \"si\") {\r\n                    GenerateReport(\'MISReportSubClassBy\', parameter, $(\"#heading\").text());\r\n                }\r\n                else {\r\n                    GenerateReport(\'MISReportSubClassBy\', parameter, $(\"#heading\").text());\r\n                }\r\n            }\r\n\r\n           // GenerateReport(\'MISReportCT\', parameter);\r\n        }\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n</script>\r\n");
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
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/MIS.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
