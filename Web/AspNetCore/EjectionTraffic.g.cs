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
    #line 1 "D:\TMS\dev\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    using System.Web;
    using Microsoft.AspNetCore.Http;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cb3358eebc76748a0f3eea58e6ed80d36f69e37a", @"/Areas/Reporting/Views/ReportViewer/EjectionTraffic.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_EjectionTraffic : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n\r\n<style>\r\n    .carousel__cell label {\r\n        color: #c2c9d2 !important;\r\n        text-align: left;\r\n        display: block;\r\n    \r\n    }\r\n    </style>\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        BindComboDataReporting(\"ddlClass\", \"mcs.SubClassID\", \"mcs.ShortDescription\", \"MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID\", \"order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder\", true);\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    EjectionTrafficReport();\r\n                }\r\n            }\r\n        });\r\n\r\n        $(\'#divDataContainter\').css(\"display\", \"none\");\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n        \r\n        });\r\n\r\n    });\r\n</script>\r\n\r\n\r\n\r\n<div class=\"q-container\">\r\n    <div ");
            WriteLiteral("id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\"");
            BeginWriteAttribute("onclick", " onclick=\"", 1766, "\"", 1776, 0);
            EndWriteAttribute();
            WriteLiteral(">&time;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/EjectionTraffic\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedEjectionExcel('EjectionTraffic');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n         ");
            WriteLiteral(@"           <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2933, "\"", 2950, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2981, "\"", 2994, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:172px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div cla" +
                "ss=\"w3-col s3\">\r\n                                            <label>To Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtToDate\" style=\"width:172px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Class</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlClass\" name=\"basic[]\" multiple=\"multiple\" c" +
                "lass=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"w3-row space\">\r\n                                <div class=\"w3-col s3 w3-right\">\r\n                                    <button type=\"reset\" id=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                                    <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </form>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n        </");
            WriteLiteral(@"div>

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
    var cellCount = 3; // ");
            WriteLiteral(@"cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ");
            WriteLiteral(@"? ""visible"" : ""hidden""));
    }
    $('.previous-button').click(function () {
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
                cell.style.transf");
            WriteLiteral(@"orm = 'none';
            }
        }

        rotateCarousel();
    }

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }


    var parameter = [];

    //Function for search button click after filter on UI
    function EjectionTrafficReport() {
        debugger
        parameter = [];
        var ProjectID = ");
#line 170 "D:\TMS\dev\tms-webapp\Areas\Reporting\Views\ReportViewer\EjectionTraffic.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();
        var Class = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var ClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
      
    

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FromDate"", Value: FromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: ToDate, DbType: ""date"" });
        parameter.push({ Param: ""Class"", Value: Class, DbType: ""string"" });
        parameter.push({ Param: ""ClassText"", Value: ClassText, DbType: ""string"" });


        if (");
#line 188 "D:\TMS\dev\tms-webapp\Areas\Reporting\Views\ReportViewer\EjectionTraffic.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            parameter.push({ Param: \"PlazaID\", Value:  ");
#line 189 "D:\TMS\dev\tms-webapp\Areas\Reporting\Views\ReportViewer\EjectionTraffic.cshtml"
                                                   Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"string\" });\r\n\r\n        }\r\n        GenerateReport(\'EjectionTraffic\', parameter, $(\"#heading\").text());\r\n\r\n    }\r\n    \r\n\r\n    //----------------------------------------------------------------------------------------------------------------------\r\n</script>\r\n\r\n");
        }
        #pragma warning restore 1998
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
#pragma warning restore 1591
