/*
 * Renders a report page where a user filters application version deployments and either downloads
 * them as a spreadsheet or hands them to a shared report viewer. ExecuteAsync writes the whole
 * page in one fixed sequence: it sets the layout, then writes styles, the filter form and the
 * browser script. Server data enters at only three points, all inside the script's GetParam: the
 * session ProjectID, ViewData PlazaID and the session ProjectTypeID. In the browser, Generate
 * either calls GeneratedExcel, which posts the parameters and turns the returned JSON into an .xls
 * download, or calls ApplicationVersion for the other report formats. Both paths run GetParam
 * first, and GetParam also fills page-level variables that the download's header rows read later.
 */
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
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    #line 2 "/Areas/Reporting/Views/ExcelExportReport/ApplicationVersionReport.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 121 "/Areas/Reporting/Views/ExcelExportReport/ApplicationVersionReport.cshtml"
    using System.Data;
    
    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/ExcelExportReport/ApplicationVersionReport.cshtml"
    
    #line default
    #line hidden
    #line 85 "/Areas/Reporting/Views/ExcelExportReport/ApplicationVersionReport.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    #line 1 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 2 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 4 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 5 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    #line 6 "/Areas/Reporting/Views/_ViewImports.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// Ties this class to the view source at the given path through a SHA1 checksum of that source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0d9643208e18285636a4831894e398c4b3507692", @"/Areas/Reporting/Views/ExcelExportReport/ApplicationVersionReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ApplicationVersionReport : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        /// <summary>
        /// Properties marked with RazorInject are set from dependency injection when the page is
        /// activated, before ExecuteAsync runs; the private setters keep page code from reassigning
        /// them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Contains no awaits, so it runs synchronously. Each call appends to the response in
        /// sequence, which means the order of the statements is the order of the rendered page and
        /// they cannot be moved around.
        /// </summary>
        public async override System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n\r\n");
            // The page output becomes the body of this shared layout. The script below calls
            // helpers it does not define, such as BindDDL, RequiredValue, GetComboItems,
            // GenerateReport and Message, so these must already be in scope on the rendered page.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // On ready, the script hides the data container and fills the three dropdowns.
            // Changing the application type reloads the version list. A multi-select's val() is an
            // array that gets coerced for the > 0 test: ['3'] becomes 3, which passes and filters
            // by that type; ['3','5'] becomes '3,5', which is NaN and loads the unfiltered list;
            // an empty array becomes 0 and also loads the unfiltered list.
            WriteLiteral("<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $('#divDataContainter').css(\"display\", \"none\");\r\n\r\n        BindDDL(\"ddlDeployedBy\", \"user\", 0, false, false, true);\r\n        BindDDL(\"ddlApplicationType\", \"applicationtype\", 0, false, false, true);\r\n        BindDDL(\"ddlVersion\", \"applicationversiondtllist\", 0, true);\r\n\r\n        $(\"#ddlApplicationType\").on(\"change\", function () {\r\n            var applicationType = $(\"#ddlApplicationType\").val();\r\n            if (applicationType > 0) {\r\n                BindDDL(\"ddlVersion\", \"applicationversiondtllist\", 0, true, applicationType);\r\n            }\r\n            else {\r\n                BindDDL(\"ddlVersion\", \"applicationversiondtllist\", 0, true);\r\n            }\r\n\r\n        });\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl(");
            // Only the csv radio leads to GeneratedExcel; the pdf and view radios both go to
            // ApplicationVersion. The real-time handler fills both time boxes with the current
            // HH:MM. Each part is zero-padded by prefixing '0' and keeping the last two
            // characters, so hour 9 gives '09' and hour 14 gives '014', which slices to '14'.
            WriteLiteral(") == true)\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n            if (download.val() == \"csv\") {\r\n                GeneratedExcel(\'ApplicationVersionReport\');\r\n            }\r\n            else {\r\n\r\n                ApplicationVersion();\r\n\r\n            }\r\n        });\r\n        GetCurrentSystemDate();\r\n        GetCurrentPageName(3);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        $(\'#chkRealTime\').click(function () {\r\n            if (this.checked == true) {\r\n                var today = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.g");
            // Ticking real-time shows the two time boxes and unticking hides them. Their values
            // are left as they were, but GetParam reads them only while the box is ticked.
            WriteLiteral("etMinutes()).slice(-2));\r\n                $('#divFromTime').css(\"display\", \"block\");\r\n                $('#divToTime').css(\"display\", \"block\");\r\n\r\n            }\r\n            else {\r\n                $('#divFromTime').css(\"display\", \"none\");\r\n                $('#divToTime').css(\"display\", \"none\");\r\n            }\r\n        });\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/ApplicationVersionReport\">< Back</a></span>\r\n                <span id=\"btnExportData\" o");
            // The Export link calls GeneratedExcel directly, so it skips the IsValidControl checks
            // that the Generate button applies.
            WriteLiteral("nclick=\"GeneratedExcel(\'ApplicationVersionReport\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            // Writes the prefix and the suffix with zero value parts between them, so the
            // attribute comes out as an empty asp-controller attribute. The numbers are the source
            // offsets of the prefix and the suffix.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3682, "\"", 3699, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 3730, "\"", 3743, 0);
            EndWriteAttribute();
            // chkRealTime is the checkbox that the ready handler and GetParam use to decide
            // whether the time boxes take part.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s2\" style=\"margin-left: 0px;width: 113px;top:10px;\">\r\n                                    <div class=\"w3-col s6\">\r\n                                        <label style=\"font-size: 14px;\">RealTime</label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height: 14px; width: 15px; margin-left: 80px;\">\r\n         ");
            // The date inputs are required and start empty; GetCurrentSystemDate fills both with
            // today's date when the page loads. divFromTime begins with display none until
            // real-time is ticked.
            WriteLiteral("                           </div>\r\n\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s4\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:132px;\" required />\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divFromTime\" style=\"display: none;margin-left:15px;\">\r\n                                            <div class=\"w3-col s3\">\r\n                                                <input type=\"time\" id=");
            WriteLiteral("\"txtStartTimeTrans\" maxlength=\"50\"");
            // Renders as an empty required attribute. In HTML the attribute's presence alone marks
            // the field as required, whatever its value.
            BeginWriteAttribute("required", " required=\"", 5539, "\"", 5550, 0);
            EndWriteAttribute();
                WriteLiteral(" autocomplete=\"off\"");
                // Renders as an empty autofocus attribute, and here too presence alone turns the
                // behaviour on.
                BeginWriteAttribute("autofocus", " autofocus=\"", 5570, "\"", 5582, 0);
                EndWriteAttribute();
                // The To Date block mirrors the From Date block; divToTime starts hidden for the
                // same real-time toggle.
                WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>To Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtToDate\" style=\" width: 132px;\" required />\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divToTime\" style=\"margin-left: 40px;display: none;margin-left:45px;\">\r\n                                ");
                WriteLiteral("            <div class=\"w3-col s3\">\r\n                                                <input type=\"time\" id=\"txtEndTimeTrans\" maxlength=\"50\"");
                // Same empty required attribute on the end time box as on the start time box.
                BeginWriteAttribute("required", " required=\"", 6746, "\"", 6757, 0);
                EndWriteAttribute();
                WriteLiteral(" autocomplete=\"off\"");
                BeginWriteAttribute("autofocus", " autofocus=\"", 6777, "\"", 6789, 0);
                EndWriteAttribute();
                // Both selects are multiple and share the name basic[]. GetParam reads them
                // through GetComboItems and GetComboItemsText, not through the form name. Deployed
                // Engineer starts with a -SELECT- option whose value is 0.
                WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Application Type</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlApplicationType\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n" +
                "                            </div>\r\n                            <br />\r\n                            <div class=\"w3-row\">\r\n\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Deployed Engineer </label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlDeployedBy\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option value=\"0\">-SELECT-</option>\r\n                                            </select>\r\n\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                                <div class=\"w3-col s4\">\r\n                            ");
                // Version is a single select, so GetParam's val() gives one value. The checked csv
                // radio makes Excel the default download. The radios sit in nested download_report
                // divs, and the jQuery context lookup finds the checked one at either level.
                WriteLiteral("        <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Version </label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s7\">\r\n                                            <select id=\"ddlVersion\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <br />\r\n                            <br />\r\n                            <div class=\"w3-col s5 w3-right\">\r\n                                <div class=\"download_report\">\r\n                                    <div class=\"download_report\" style=\"margin-top:-0px\">\r\n                                        Download\r\n                                        <input type=\"radio\" name=\"report\" value=\"csv\" checked=\"checked\" />");
                // The Reset button is a native reset, so it fires the form reset handler below.
                // GetCurrentSystemDate builds a YYYY-MM-DD value that a date input accepts;
                // getMonth is zero-based, so January gives 0 + 1 = 1, which is padded to '01'.
                WriteLiteral("Excel\r\n                                        <input type=\"radio\" name=\"report\" value=\"pdf\" />PDF\r\n                                    </div>\r\n                                    <input type=\"radio\" name=\"report\" value=\"view\" />View\r\n                                </div>\r\n                                <button type=\"reset\" id=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                                <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                            </div>\r\n                        </div>\r\n                    </form>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + '-' + ('0' + (today.");
                // The reset handler defers GetCurrentSystemDate with setTimeout so that it runs
                // after the browser has cleared the fields; if it ran straight away, the reset
                // would wipe the dates it had just set. Each carousel cell is sized to the window
                // height minus 150 px.
                WriteLiteral("getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);\r\n    }\r\n    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /*****************************************************************************/\r\n    var carousel = document.querySelector('.carousel');\r\n    var cells = carousel.querySelectorAll('.carousel__cell');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizontal");
                // rotateCarousel turns the ring so that the selected cell faces the viewer. With
                // cellCount 3, theta is 120, so selectedIndex 1 gives an angle of -120deg and
                // index 2 gives -240deg. Count details are shown for every cell except the first.
                WriteLiteral(" = true;\r\n    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';\r\n    var radius, theta;\r\n    var etcTransactionList = [];\r\n\r\n    $('.tran-filter').click(function () {\r\n        // isHorizontal = true;\r\n        selectedIndex = 0;\r\n        rotateCarousel();\r\n    });\r\n    $('.tran-list').click(function () {\r\n        // isHorizontal = false;\r\n        selectedIndex = 1;\r\n        rotateCarousel();\r\n    });\r\n    $('.tran-validate').click(function () {\r\n        // isHorizontal = true;\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    //Function for rotate views\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +\r\n            rotateFn + '(' + angle + 'deg)';\r\n        $('.tran-count-details').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $('.previous-button').click(function () {\r\n        selectedIndex--\r\n     ");
                // changeCarousel places each cell around a ring. The radius is half the cell size
                // divided by tan(pi / cellCount): for a width of 1200 and 3 cells, that is 600 /
                // 1.732 ≈ 346.4, rounded to 346. Cell i is rotated by theta × i, and any cell past
                // cellCount is hidden.
                WriteLiteral("   rotateCarousel();\r\n    });\r\n\r\n    $('.next-button').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';\r\n            } else {\r\n                // hidden cell\r\n                cell.style.opacity = 0;\r\n                cell.style.transform = 'none';\r\n            }\r\n        }\r\n\r\n        rotateCarousel();\r\n    }\r\n\r\n\r\n    //Function for client side");
                // Each check runs only while status is still true, so only the first failing
                // message is shown. The date checks run in order: both present, neither later than
                // today, and To not earlier than From.
                WriteLiteral(" validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValue(\"txtFromDate\", \"Start date time required\");\r\n        if (status == true) status = RequiredValue(\"txtToDate\", \"End date time required\");\r\n        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n\t\t// if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n        var isRealTime = $('#chkRealTime').prop('checked');\r\n        if (isRealTime == true) {\r\n            if (status == true) status = RequiredValue(\"txtStartTimeTrans\", \"From time required\");\r\n            if (status == true) status = RequiredValue(\"txtEndTimeTrans\", \"To time required\");\r\n            if (st");
                // The time checks apply only in real-time mode. The variables declared after
                // IsValidControl are page globals: GetParam writes them, and GeneratedExcel's
                // header rows read them afterwards.
                WriteLiteral("atus == true) status = CompareDateTimeValidate(\"txtFromDate\", \"txtStartTimeTrans\", \"txtToDate\", \"txtEndTimeTrans\", 0);\r\n        }\r\n        return status;\r\n    }\r\n\r\n\r\n\r\n   //Function for search button click after filter on UI\r\n    var fromDate;\r\n    var toDate;\r\n    var Application;\r\n    var DeployedName;\r\n    var isRealTime;\r\n    var Version;\r\n    var VersionName;\r\n    var parameter = [];\r\n    function ApplicationVersion() {\r\n        parameter = GetParam();\r\n        GenerateReport('ApplicationVersionReport', parameter, $(\"#heading\").text());\r\n         }\r\n\r\n\r\n    function GetParam() {\r\n        parameter = [];\r\n        var ProjectID = ");
                // Writes the session ProjectID as an unquoted script number when the page renders,
                // so it stays fixed for the life of the page.
                Write(Context.Session.GetInt32("ProjectID"));
                // The regex strips a trailing comma and any whitespace after it, so '3,5, '
                // becomes '3,5'. An empty selection sends '0' for the ids and 'All' for the
                // display names.
                WriteLiteral(";\r\n         fromDate = $(\"#txtFromDate\").val();\r\n        toDate = $(\"#txtToDate\").val();\r\n\r\n        var  ApplicationType = GetComboItems(\"ddlApplicationType\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlApplicationType\").replace(/,\\s*$/, \"\");\r\n        Application = GetComboItemsText(\"ddlApplicationType\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlApplicationType\").replace(/,\\s*$/, \"\");\r\n        var DeployedBy = GetComboItems(\"ddlDeployedBy\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlDeployedBy\").replace(/,\\s*$/, \"\");\r\n        DeployedName = GetComboItemsText(\"ddlDeployedBy\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlDeployedBy\").replace(/,\\s*$/, \"\");\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        isRealTime = $('#chkRealTime').prop('checked');\r\n        if (isRealTime == true) {\r\n            fromDate = $(\"#txtFromDate\").val() + \" \" + fromTime + \":00\";\r\n            toDate = $(\"#txtToDate\").va");
                // In real-time mode, each date is joined to its HH:MM value with a space and ':00'
                // is appended, so seconds are always zero. A version of -SELECT- is shown as All
                // through a ternary used as a statement. VersionName is computed, but its push is
                // commented out.
                WriteLiteral("l() + \" \" + ToTime + \":00\";\r\n        }\r\n        else {\r\n            fromDate = $(\"#txtFromDate\").val();\r\n            toDate = $(\"#txtToDate\").val();\r\n        }\r\n        Version = $(\"#ddlVersion\").val();\r\n        VersionName = $(\"#ddlVersion option:selected\").text();\r\n        VersionName == '-SELECT-' ? VersionName = 'All' : VersionName;\r\n\r\n       \r\n        parameter.push({ Param: \"PLAZAID\", Value: ");
                // Writes the PlazaID from ViewData into the script as an unquoted value.
                Write(ViewData["PlazaID"]);
                // Each entry names a stored-procedure parameter, its value and a DbType string.
                // IsRealTime is sent as 2 whether or not the box is ticked, so real-time mode
                // changes only the date strings.
                WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Fromdate\", Value: fromDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"datetime\" });\r\n        parameter.push({ Param: \"ApplicationType\", Value: ApplicationType, DbType: \"string\" });\r\n        parameter.push({ Param: \"DeployedBy\", Value: DeployedBy, DbType: \"string\" });\r\n        parameter.push({ Param: \"IsRealTime\", Value: isRealTime == true ? 2 : 2, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
                // The session ProjectTypeID is printed unquoted as a number literal, or null when
                // the session has none, and sent as int32.
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
                // GeneratedExcel rebuilds the parameters itself and then posts them form-encoded;
                // jQuery serializes the nested array in bracket form, such as spParam[0][Param].
                // beforeSend dims the page and blocks pointer events until complete runs.
                WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ApplicationName\", Value: Application, DbType: \"string\" });\r\n        parameter.push({ Param: \"DeployedName\", Value: DeployedName, DbType: \"string\" });\r\n        parameter.push({ Param: \"Version\", Value: Version, DbType: \"string\" });\r\n       /* parameter.push({ Param: \"VersionName\", Value: VersionName, DbType: \"string\" });*/\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\")");
                // Result is parsed as a JSON string and must hold a Table array. The spreadsheet
                // is an HTML table saved under an .xls name. The header reads the first entry from
                // GetPlazaDetailForReport. A version of "0" is replaced with "All" in the shared
                // Version variable.
                WriteLiteral("; },\r\n            success: function (Result) {\r\n                var data = JSON.parse(Result);\r\n                if (data.Table.length > 0) {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n                    var applicationName=[];\r\n                    var table1 = data.Table;\r\n                    var plazaDetail = GetPlazaDetailForReport();\r\n                    var path = window.location.origin;\r\n                    Version = Version == \"0\" ? \"All\" : Version;\r\n\r\n                    var result = `<style type=\"text/css\"> table  {border-collapsed:collapsed!important; border:1px solid  #555;}\r\n                             td, th{ border:1px solid #555;border-collapsed:collapsed;}\r\n                            </style>`;\r\n                    //header\r\n\r\n                    result += `<table><tr><td colspan='4' style='height:80px;width:650px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + p");
                // The criteria row reuses the globals set by GetParam. getFormattedDate gets flag
                // 1 in real-time mode and 0 otherwise, matching whether fromDate and toDate carry
                // a time.
                WriteLiteral("lazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plazaDetail[0].PhoneNo + ` </td><td colspan='6' style='height:80px;width:650px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;\r\n                    result += `<tr><td  colspan='1' style='font-size:20px; background-color:#555; color:#fff'>`+ $(\"#heading\").text()+`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;'  colspan='1'>   Printed Date & Time: ${SetCurrentDateTimeToControl([\"NoControl\"], 3)}</td > </tr>`;\r\n                    result += `<tr><td> From Date: ` + getFormattedDate(fromDate, isRealTime == true ? 1 : 0) + `</td><td >To Date: ` + getFormattedDate(toDate, isRealTime == true ? 1 : 0) + `</td><td >Application Type: ` + Application + `</td><td>Deployed By: ` + DeployedName + `</td><td>Version: ` + Version + `</td></tr>`;\r\n\r\n                    result += `<tr>`;\r\n                    result += `</tr>`;\r\n\r\n                    for (var i = 0; i < t");
                // The indexOf filter keeps only the first occurrence of each name, in its original
                // order: ['A','B','A'] becomes ['A','B']. uniqueApplicationName is assigned
                // without var, so it becomes a global. Column headers come from the keys of the
                // first row, and only the listed keys get a header cell.
                WriteLiteral("able1.length; i++) {\r\n                        applicationName.push(table1[i].ApplicationName);\r\n\r\n                    }\r\n                    uniqueApplicationName = applicationName.filter(function (item, pos, self) {\r\n                        return self.indexOf(item) == pos;\r\n                    });\r\n\r\n                    var DataByApplicationName;\r\n                    var j = 0;\r\n                    var k = 0;\r\n\r\n                    for (var key in table1[0]) {\r\n                        if (key == \"Sr.no.\") {\r\n                            result += `<th>S.No.</th>`;\r\n                        }\r\n                        else if (key == \"CurrentSoftwareversion\") {\r\n                            result += `<th>Current Software version no.</th>`;\r\n                        }\r\n                        else if (key == \"AddedDate\") {\r\n                            result += `<th>Current version Deployed On (Date/Time)</th>`;\r\n                        }\r\n                        else if (key == \"NewVersion\") {\r\n                 ");
                // Headers follow the key order of the first row's object. Any key without a branch
                // here, such as ApplicationName, gets no header cell.
                WriteLiteral("           result += `<th>New Software version no.</th>`;\r\n                        }\r\n                        else if (key == \"NewVersionDate\") {\r\n                            result += `<th>New version Deployed On (Date/Time)</th>`;\r\n                        }\r\n\r\n                        else if (key == \"ReasonOfChange\") {\r\n                            result += `<th>Version Description</th>`;\r\n                        }\r\n                        else if (key == \"DeployedBy\") {\r\n                            result += `<th>Deployed By</th>`;\r\n                        }\r\n                        else if (key == \"VerifiedBy\") {\r\n                            result += `<th>Verified By</th>`;\r\n                        }\r\n                        else if (key == \"Remarks\") {\r\n                            result += `<th>Remarks</th>`;\r\n                        }\r\n                        else if (key == \"ModifyDate\") {\r\n                            result += `<th>Modify Date</th>`;\r\n                        }\r\n                    }");
                // Each application gets a grey group row spanning 10 columns. Sno restarts at 1
                // inside each group and replaces the Sr.no. value, so numbering runs 1..n per
                // application. ApplicationName is left out of the data cells because the group row
                // already shows it.
                WriteLiteral("\r\n\r\n\r\n                    //Data\r\n                  // var Sno = 1;\r\n                    for (var j = 0; j < uniqueApplicationName.length; j++) {\r\n                        DataByApplicationName = table1.filter(x => x.ApplicationName == uniqueApplicationName[j]);\r\n                        result += `<tr><th  colspan='10' style='font-size:12px; background-color:#999;text-align: left;color:#fff'>` + uniqueApplicationName[j] + `</th></tr>`;\r\n                       var Sno = 1;\r\n                        for (var k = 0; k < DataByApplicationName.length; k++) {\r\n                            result += `<tr>`;\r\n\r\n                            for (var key in DataByApplicationName[k]) {\r\n                                if (key == \"Sr.no.\") {\r\n\r\n                                    result += `<td>` + Sno + `</td>`;\r\n                                }\r\n\r\n                                else if (key != \"ApplicationName\") {\r\n                                    result += `<td style='text-align:center;' >` + (DataByApplicationName[k");
                // A null cell is written as an empty cell. The file name is the heading, then
                // dd-mm-yyyy, then the local time with its colons turned into dots, so 10:05:03
                // becomes 10.05.03, then .xls. An empty Table shows No record found instead. Both
                // complete and error restore the page's opacity and pointer events.
                WriteLiteral("][key] == null ? '' + `</td>` : DataByApplicationName[k][key] + `</td>`);\r\n                                }\r\n\r\n                            }\r\n                            Sno++;\r\n                        }\r\n\r\n                        result += `</tr>`;\r\n                    }\r\n\r\n                    //footer\r\n                    result += `</table> </div>`;\r\n                    var today = new Date();\r\n                    today = String(today.getDate()).padStart(2, '0') + \"-\" + String(today.getMonth() + 1).padStart(2, '0') + \"-\" + today.getFullYear();\r\n                    let a = document.createElement('a');    // define a as anchor tag.\r\n                    a.href = \"data:application/octet-stream,\" + encodeURIComponent(result);\r\n                    var fileName = $(\"#heading\").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';\r\n                    a.download = fileName;\r\n                    a.click();\r\n                }\r\n                else {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnExportData\").removeAttr(\"style\");\r\n\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\".loader\").hide();\r\n                $(\"#btnExportData\").removeAttr(\"style\");\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                // alert(jqXHR + \"    error\" + data + status);\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            }\r\n        });\r\n    }\r\n</script>\r\n\r\n\r\n\r\n\r\n");
            }
            #pragma warning restore 1998
    }
}
#pragma warning restore 1591
