/*
 * Renders a toll-collector revenue report filter page inside the shared layout, writing HTML, CSS
 * and client script in one fixed sequence. Session values ProjectTypeID and ProjectID and the
 * ViewData value PlazaID are spliced into the script text, so the browser receives them as
 * literals. On load the script fills the filter drop-downs. On Generate it validates the form,
 * builds a list of Param/Value/DbType objects in GetParam, and then either posts that list to
 * /Reporting/ReportViewer/GeneratedExcel and turns the JSON reply into a downloadable .xls table,
 * or passes it to GenerateReport. Both generate paths share the page-level parameter array:
 * GetParam empties and refills it, and only afterwards is a PLAZAID entry appended.
 */
#pragma checksum "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "057c36b0062a715976563d1650dc0f3a5e437eb2"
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
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #line 1 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"057c36b0062a715976563d1650dc0f3a5e437eb2", @"/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_TCPerformanceRevenue : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page by appending text in source order; nothing is awaited, which is
        /// why warning 1998 is silenced. The order of the Write and WriteLiteral calls matters
        /// because several values land in the middle of a script statement. For example, the
        /// session value written after the literal that ends in `ProjectTypeID=" +` completes a
        /// string concatenation that the literal opened.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line default
#line hidden
            WriteLiteral("\r\n");
#line 3 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
  
    // Setting Layout makes this page's output render inside the shared _Layout view rather than as
    // a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The RealTime checkbox handler pre-fills both time inputs with the current
            // zero-padded time and shows them. At 9:05, ('0' + 9).slice(-2) gives "09" and ('0' +
            // 5).slice(-2) gives "05", so the value is "09:05". Unchecking only hides the two time
            // divs and leaves their values in place; GetParam later decides from the checkbox, not
            // from visibility, whether the times are used.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $(\'#chkRealTime\').click(function () {\r\n            if (this.checked == true) {\r\n                var today = new Date();\r\n                document.getElementById(\"txtStartTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                document.getElementById(\"txtEndTimeTrans\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2));\r\n                $(\'#divFromTime\').css(\"display\", \"block\");\r\n                $(\'#divToTime\').css(\"display\", \"block\");\r\n            }\r\n            else {\r\n                $(\'#divFromTime\').css(\"display\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n        GetCurrentPageName(3);\r\n        BindComboDataReporting(\"ddlLaneName\", \"TollLaneID\", \"LaneName\", \"MLaneConfiguration\", \"Active=1 And IsApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlUserId\", \"UserID\",");
            // The user list is limited to active, approved users whose role ID is 2, 7 or 3. The
            // class list's filter string starts with an "order:" prefix and ends in an Order By
            // clause, and is passed on unchanged. The payment-means filter is left open at
            // `ProjectTypeID=" +` so that the next writes can finish the expression.
            WriteLiteral(" \"UserID\", \"MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID\", \"mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1\", true, true);\r\n        BindComboDataReporting(\"ddlShiftType\", \"ShiftID\", \"ShiftsType\", \"MOperationShift\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlClass\", \"mcs.SubClassID\", \"mcs.ShortDescription\", \"MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID\", \"order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder\", true);\r\n        BindComboDataReporting(\"ddlMop\", \"PaymentMeansID\", \"Description\", \"MPlazaPaymentMeans\", \"Active=1 and isApproved=1 and ProjectTypeID=\" +");
            // Writes a single space between the open concatenation and the session value that
            // follows.
            WriteLiteral(" ");
#line 22 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
                                                                                                                                                            // The int? session value is boxed to object, so a
                                                                                                                                                            // missing value becomes null and `??` writes the
                                                                                                                                                            // text null instead. With type 2 the browser sees
                                                                                                                                                            // `"...ProjectTypeID=" + 2+""`, which yields
                                                                                                                                                            // "...ProjectTypeID=2". Without a session value it
                                                                                                                                                            // sees `+ null+""`, which yields
                                                                                                                                                            // "...ProjectTypeID=null".
                                                                                                                                                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Lane direction is first bound for all plazas, then re-bound with "and PlazaID=" plus
            // the selected value each time the plaza list changes. On Generate, the checked radio
            // is looked up inside .download_report, which encloses all three radios. Only "csv"
            // (the Excel radio) goes to GeneratedExcel; "pdf" and "view" both go to
            // GeneratePerformanceTrafficExcel.
            WriteLiteral("+\"\");\r\n        BindComboDataReporting(\"ddlPaymentType\", \"PMethodID\", \"WalletName\", \"MPaymentMethods\", \"Active=1 And IsApproved=1\", true);\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n        BindTwoColumn(\"ddlOperationType\", \"MTTTID,TypeID,Description\", \"mtollxperttabletype\", \"TypeID=29 and Active=1 and isApproved=1\");\r\n        GetCurrentSystemDate();\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n           // $(\'#ddlLaneDirection\').removeAttr(\"disabled\");\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\"+ Plazaid);\r\n        });\r\n        $(\"#btnGenerateReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var download = $(\'input[name=report]:checked\', \'.download_report\');\r\n                if (download.");
            // Dates use getMonth() + 1 because JavaScript months start at 0. Month index 2 gives
            // ('0' + 3).slice(-2) = "03", producing the YYYY-MM-DD form a date input accepts. The
            // Reset handler puts the caption of the five multi-select widgets ms-list-1 to
            // ms-list-5 back to "All"; the selections themselves are cleared by the form reset.
            WriteLiteral("val() == \"csv\") {\r\n                    GeneratedExcel(\'TcPerformencerevenue\');\r\n                }\r\n                else {\r\n                    GeneratePerformanceTrafficExcel(\'tcperformancerevenue\')\r\n                }\r\n            }\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-4 > button > span\").textContent = \"All\";\r\n     ");
            // Opens an `if (` whose left operand is the session value written next.
            WriteLiteral("       document.querySelector(\"#ms-list-5 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        if (");
#line 75 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
       // Produces `if (2== 2)` for project type 2, or `if (null== 2)`, which is false, when the
       // session has no type.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Only project type 2 shows the plaza picker, but BindPlaza fills it in every case.
            // The heading text " Report" is read later as the report title for GenerateReport and
            // the Excel sheet. The loader div starts hidden.
            WriteLiteral("== 2) {\r\n            $(\"#DivPlaza\").show();\r\n          //  $(\"#ddlLaneDirection\").attr(\"disabled\", true);\r\n        }\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n    });\r\n\r\n</script>\r\n\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong> Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/TCPerformance\">< Back</a></span>\r\n                <span ");
            // The Export span calls GeneratedExcel directly, so exporting from here skips
            // IsValidControl; it sits in the btnBack block, which starts hidden.
            WriteLiteral("id=\"btnExportData\" onclick=\"GeneratedExcel(\'TcPerformencerevenue\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n\r\n    <div class=\"carousel\">\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n                <div class=\"q-container-scroll\">\r\n                    <!--------FILTER OPTIONS AREA-------------------------------------------------->\r\n                    <form method=\"post\"");
            // With zero attribute values, this begin/end pair writes only the prefix and the
            // closing quote, giving the form an empty asp-controller attribute.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 6098, "\"", 6115, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same pattern: the form gets an empty asp-action attribute.
            BeginWriteAttribute("asp-action", " asp-action=\"", 6146, "\"", 6159, 0);
            EndWriteAttribute();
            // The form is never submitted. Generate is a plain button and reads the fields through
            // script, so the form's method and enctype do not affect the request that is sent.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s2\" style=\"margin-left: 0px;width: 113px;top:10px;\">\r\n                                    <div class=\"w3-col s6\">\r\n                                        <label style=\"font-size: 14px;\">RealTime</label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height:14px;width:15px;margin-left:80px;\">\r\n                                    </div>\r\n                                </div>\r\n                            </div><br />\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                          ");
            WriteLiteral("                  <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:145px;\" required />\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divFromTime\" style=\"display: none;margin-left:-53px;\">\r\n                                            <div class=\"w3-col s2\">\r\n                                                <input type=\"time\" id=\"txtStartTimeTrans\" maxlength=\"50\"");
            // The empty required attribute still marks the start time as required in HTML. Because
            // no submit ever happens, browser validation does not run, and the time checks come
            // only from IsValidControl when RealTime is checked.
            BeginWriteAttribute("required", " required=\"", 7919, "\"", 7930, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // The empty autofocus attribute is enough to request focus, but this input sits in a
            // div hidden with display:none.
            BeginWriteAttribute("autofocus", " autofocus=\"", 7950, "\"", 7962, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>To Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <input type=\"date\" id=\"txtToDate\" style=\"width:145px;\" required />\r\n                                        </div>\r\n                                        <div class=\"w3-col s2\" id=\"divToTime\" style=\"margin-left: 40px;display: none;margin-left:-54px;\">\r\n                                   ");
            WriteLiteral("         <div class=\"w3-col s2\">\r\n                                                <input type=\"time\" id=\"txtEndTimeTrans\" maxlength=\"50\"");
            // Same empty required attribute for the end time; it is enforced only through
            // IsValidControl.
            BeginWriteAttribute("required", " required=\"", 9123, "\"", 9134, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 9154, "\"", 9166, 0);
            EndWriteAttribute();
            // Operation Type is the one required drop-down for every project type. Its value is
            // split on "-" in GetParam, and only the first part is sent as Validate.
            WriteLiteral(" style=\"width: 100px;\">\r\n                                            </div>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Operation Type<span style=\"color:red;\">*</span></label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlOperationType\" style=\"width:175px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"w3-row space\">\r\n                                <div c");
            // The Shift, Class, User, Payment Type and Lane selects all share name basic[] and are
            // multi-selects. Their values are read through GetComboItems and GetComboItemsText,
            // not from form fields.
            WriteLiteral("lass=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Shift</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlShiftType\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Class</label>\r\n                                        </div>\r\n                     ");
            WriteLiteral("                   <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlClass\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>User</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlUserId\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option value=\"0\">-SELECT-</option>\r\n                              ");
            // The User list's placeholder option has value 0, unlike the other lists, whose
            // placeholders carry only text.
            WriteLiteral("              </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n\r\n                            </div>\r\n                            <div class=\"w3-row space\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Payment Type</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlPaymentType\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                 ");
            WriteLiteral("               <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Lane</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlLaneName\" name=\"basic[]\" style=\"width:130px;\" multiple=\"multiple\" class=\"col active\">\r\n                                                <option>-Select-</option>\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div class=\"w3-row space\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n   ");
            // Journey Type (ddlMop) and Lane Direction are single selects; an empty value from
            // either becomes the number 0 in GetParam.
            WriteLiteral("                                         <label>Journey Type</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlMop\" style=\"width:175px;\">-SELECT-</select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s4\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Lane Direction</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlLaneDirection\" style=\"width:175px;\">-SELECT-</select>\r\n                                        </div>\r\n                                    </div>\r\n                               ");
            // DivPlaza starts hidden and is shown only for project type 2, the same case in which
            // IsValidControl requires a plaza.
            WriteLiteral(" </div>\r\n                                <div class=\"w3-col s4\" id=\"DivPlaza\" hidden>\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Plaza Name<span style=\"color:red;\">*</span></label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s6\">\r\n                                            <select id=\"ddlClosetollPlazaList\" style=\"width:175px;\">\r\n                                            </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n\r\n\r\n                            <div class=\"w3-col s5 w3-right\">\r\n                                <div class=\"download_report\">\r\n                                    <div class=\"download_report\" style=\"margin-top:-0px\">\r\n                                        Download\r\n  ");
            // Reset is a type="reset" button, so it fires the form's reset event that re-fills the
            // dates below. The second carousel cell holds divReportContainer.
            WriteLiteral("                                      <input type=\"radio\" name=\"report\" value=\"csv\" checked=\"checked\" />Excel\r\n                                        <input type=\"radio\" name=\"report\" value=\"pdf\" />PDF\r\n                                    </div>\r\n                                    <input type=\"radio\" name=\"report\" value=\"view\" />View\r\n                                </div>\r\n                                <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                                <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n                    </form>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divReportContainer\"></div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n      ");
            // GetCurrentSystemDate pads the date parts but writes the hours and minutes unpadded.
            // The reset handler defers it with setTimeout because the browser restores default
            // field values after the reset event fires; called synchronously, those defaults would
            // overwrite the dates. The carousel cells are sized to the window height minus 150px.
            WriteLiteral(@"  var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtStartTimeTrans"").value = today.getHours() + "":"" + today.getMinutes();
        document.getElementById(""txtEndTimeTrans"").value = today.getHours() + "":"" + today.getMinutes();
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /********************************************************************");
            // cellCount is fixed at 3 while this markup contains two .carousel__cell elements, so
            // theta is 360 / 3 = 120 degrees per cell. The filter, list and validate handlers set
            // selectedIndex to 0, 1 or 2 and then rotate.
            WriteLiteral(@"*********/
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

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var");
            // rotateCarousel turns the ring by -theta times the index; index 2 gives -240deg.
            // Previous decrements the index with no lower bound, and Next always jumps to 2.
            // changeCarousel runs at load, and works before its definition because function
            // declarations are hoisted. The radius is round((width / 2) / tan(pi / 3)); a 1200px
            // carousel gives round(600 / 1.732) = 346.
            WriteLiteral(" angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $(\'.previous-button\').click(function () {\r\n        selectedIndex--\r\n        rotateCarousel();\r\n    });\r\n\r\n    $(\'.next-button\').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n         ");
            // Each cell below cellCount is made visible and turned to theta times its index, then
            // pushed out by the radius. IsValidControl chains its checks: once status is no longer
            // true, every later check is skipped.
            WriteLiteral("       cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + radius + \'px)\';\r\n            } else {\r\n                // hidden cell\r\n                cell.style.opacity = 0;\r\n                cell.style.transform = \'none\';\r\n            }\r\n        }\r\n\r\n        rotateCarousel();\r\n    }\r\n\r\n\r\n    //Function for client side validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValue(\"txtFromDate\", \"From date required\");\r\n        if (status == true) status = RequiredValue(\"txtToDate\", \"To date required\");\r\n        if (status == true) status = RequiredDropdown(\"ddlOperationType\", \"Operation type required\");\r\n         if (");
#line 326 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
        // The session type is written raw here, so the plaza check runs only when the written type
        // equals 2.
        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Dates are checked against the current date and against each other before any time
            // check. The times are validated only when RealTime is checked, and then through one
            // combined date-and-time comparison.
            WriteLiteral("== 2)\r\n        {\r\n            if (status == true) status = RequiredDropdown(\"ddlClosetollPlazaList\", \"Plaza name required\");\r\n        }\r\n        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            if (status == true) status = RequiredValue(\"txtStartTimeTrans\", \"From time required\");\r\n            if (status == true) status = RequiredValue(\"txtEndTimeTrans\", \"To time required\");\r\n            if (status == true) status = CompareDateTimeValidate(\"txtFromDate\", \"txtStartTimeTrans\", \"txtToDate\",\"txtEndTimeTrans\", 0);\r\n        }\r\n        return status;\r\n    }\r\n\r\n    var parameter = [];\r\n    function Generate");
            // The reportName and asyncronous arguments are not read. GenerateReport receives the
            // fixed name 'TcPerformencerevenue', the list from GetParam plus any PLAZAID entry,
            // and the heading text.
            WriteLiteral("PerformanceTrafficExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        switch (");
#line 347 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
       // The switch expression is the session type, or the literal null when missing; null matches
       // neither case, so no PLAZAID entry is added.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(") {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#line 349 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
                                                     // Type 1 takes the plaza ID from
                                                     // ViewData["PlazaID"], written raw into the object
                                                     // literal.
                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Type 2 takes the plaza from the drop-down. GetParam then starts a new array each
            // call, so repeated clicks do not pile up entries. With RealTime checked, the date
            // value, a space, a time such as "09:05" and ":00" combine into "<date> 09:05:00".
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: $(\"#ddlClosetollPlazaList\").val(), DbType: \"int32\" });\r\n\r\n                break;\r\n        }\r\n        GenerateReport(\'TcPerformencerevenue\', parameter, $(\"#heading\").text());\r\n    }\r\n\r\n\r\n\r\n       function GetParam() {\r\n        parameter = [];\r\n        var FromDate = $(\"#txtFromDate\").val();\r\n        var ToDate = $(\"#txtToDate\").val();\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            FromDate = $(\"#txtFromDate\").val() + \" \" + fromTime + \":00\";\r\n            ToDate = $(\"#txtToDate\").val() + \" \" + ToTime + \":00\";\r\n        }\r\n        else {\r\n            FromDate = $(\"#txtFromDate\").val();\r\n            ToDate = $(\"#txtToDate\").val();\r\n        }\r\n\r\n\r\n        var projectId = ");
#line 380 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
                   // Writes the session ProjectID straight into the script as the projectId value.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // GetComboItems results have a trailing comma removed by /,\s*$/, so "3,5, " becomes
            // "3,5". An empty result becomes the string "0" for IDs and "All" for display text.
            // Journey Type falls back to the number 0, otherwise to its trimmed value.
            WriteLiteral(@";
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var mop = $(""#ddlMop"").val() == """" ? 0 : $.trim($(""#ddlMop"").val());
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var PaymentType = GetComboItems(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""0"" : ");
            // Operation Type "4-X" would give validate[0] = "4". Lane Direction follows the same
            // rule as Journey Type, and its name falls back to "All" when no option text is
            // selected.
            WriteLiteral(@"GetComboItems(""ddlPaymentType"").replace(/,\s*$/, """");
        var PaymentTypeText = GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """");
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();

        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""LANEID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""Shift"", Value: shif");
            // Each entry pairs a parameter name with a DbType label. Multi-select values travel as
            // comma-separated strings, while single selects are tagged int32.
            WriteLiteral("t, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserID\", Value: userId, DbType: \"string\" });\r\n        parameter.push({ Param: \"PaymentMean\", Value: mop, DbType: \"int32\" });\r\n        parameter.push({ Param: \"vehicleClass\", Value: vehicleClass, DbType: \"string\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"PaymentType\", Value: PaymentType, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#line 439 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
                                               // ProjectTypeID is written as a number or the
                                               // literal null.
                                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The *Text, PlazaName and DirectionName entries carry display text for the report
            // viewer, and IsRealTime is sent as 1 or 0. GeneratedExcel rebuilds the list with
            // GetParam and then appends PLAZAID.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText, DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""PaymentTypeText"", Value: PaymentTypeText, DbType: ""string"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        return parameter;

    }


    function GeneratedExcel(reportName, asyncronous = true) {
        parameter = GetParam();
        parameter.push({ Param: ""PLAZAID"", Value: ");
            // The session type is written here without the "null" text, forming a client-side
            // conditional.
            Write(Context.Session.GetInt32("ProjectTypeID"));
            // With type 2 the expression reads `2 == 2 ? $("#ddlClosetollPlazaList").val() : ...`
            // and uses the selected plaza; any other type takes the ViewData value written next.
            WriteLiteral(@" == 2 ? $(""#ddlClosetollPlazaList"").val() : ");
#line 449 "/Areas/Reporting/Views/ExcelExportReport/TCPerformanceRevenue.cshtml"
                                           // ViewData["PlazaID"] becomes the plaza ID for every
                                           // project type other than 2.
                                           Write(ViewData["PlazaID"]);

#line default
#line hidden
            // jQuery form-encodes the array of objects into bracketed keys such as
            // spParam[0][Param]. The async option comes from the asyncronous argument, which
            // defaults to true. An empty-string reply shows "No record found"; any other reply is
            // handed to ExporttoExcel. complete runs after success or failure and hides the loader
            // in both cases.
            WriteLiteral(@", DbType: ""int32"" });
            $.ajax({
                type: 'POST',
                url: ""/Reporting/ReportViewer/GeneratedExcel"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                data: ({ 'reportName': reportName, 'spParam': parameter }),
                async: asyncronous,
                beforeSend: function () { $("".loader"").show(); $(""btnExportData"").css({ ""pointer-events"": ""none"" }); },
                success: function (Result) {
                    console.log(Result);
                    if (Result != """") {
                        $("".loader"").hide();
                        $(""#btnExportData"").removeAttr(""style"");
                        ExporttoExcel(Result, reportName);
                    }
                    else { Message(""No record found"", ""Alert""); }
                },
                complete: function () {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
           ");
            // The error callback takes no action. ExporttoExcel replaces its reportName argument
            // with the heading text and parses the reply as JSON. It expects Table (data rows),
            // Table1 (project and plaza fields) and Table2 (the filter labels Shift, vehicleClass,
            // DirectionName and Validate). With RealTime checked, the dates are rebuilt with the
            // times and formatted with flag 1; otherwise only the dates are formatted.
            WriteLiteral(@"     },
                error: function (data, status, jqXHR) {
                    // alert(jqXHR + ""    error"" + data + status);
                }
            });
        }



    function ExporttoExcel(data, reportName) {
        reportName = $(""#heading"").text();
        var newData = $.parseJSON(data);
        var table1 = (newData.Table);
        var table2 = (newData.Table1); var table3 = (newData.Table2);
        var plazaDetail = GetPlazaDetailForReport(1, $(""#heading"").text());
        var CurrentDate = new Date();
        var newFromDateTime;
        var newToDateTime;
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
            newFromDateTime = getFormattedDate(FromDate, 1);
            n");
            // In the header, User shows the selected IDs rather than names, and falls back to
            // "All". Lane and Payment Type show display text. Journey Type shows the selected
            // option's text. Both table2[0] and table3[0] are read, so the reply must carry at
            // least one row in Table1 and in Table2; otherwise reading a field of undefined throws
            // and no file is produced.
            WriteLiteral(@"ewToDateTime = getFormattedDate(ToDate, 1);
        }
        else {
            FromDate = $(""#txtFromDate"").val();
            ToDate = $(""#txtToDate"").val();
            newFromDateTime = getFormattedDate(FromDate);
            newToDateTime = getFormattedDate(ToDate);
        }
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var lanename = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
        var paymenttype = GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """");
        var journeytype = $(""#ddlMop option:selected"").text();
        var plazaAddress = (table2[0].PlazaAddress == null) ? ' ' : table2[0].PlazaAddress;
        var plazaPhone = (table2[0].Phone == null) ? ' ' : table2[0].Phone;
        var path = window.location.origin;
        var p");
            // The sheet is an HTML table built as one string with inline styles, on a five-column
            // grid whose rows split as 2 + 1 + 2 cells. The top row places the logo, served from
            // the site's own origin under /Upload/Company, on both sides of the plaza name,
            // address and phone from GetPlazaDetailForReport().
            WriteLiteral(@"lazaDetails = GetPlazaDetailForReport();
        var header = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:.5px solid  #555;}
                             td, th{   border:.5px solid #555;border-collapsed:collapsed;text-align:left;}  .tr_row_reportheading {border:none;}
                            </style>`;
        //header

        header += `<table style='width:800px;'><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetails[0].PlazaName + `</b> </br> ` + plazaDetails[0].PlazaAddress + `</br> ` + plazaDetails[0].PhoneNo + ` </td><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='''/></td></tr>`;
        header += `<tr class='tr_row_reportheading'><td colspan='5' style='background-color:#ffff99;text-align:center; '><b> ${reportName} </b></td> </tr >`;
        header += `<tr class='");
            // The date row shows the formatted range. The project name comes from Table1's first
            // row; shift and the filter labels come from Table2's first row.
            WriteLiteral(@"tr_row_reportheading'><td style='background-color:#ffff99;'>Date :</td><td colspan='4' style='background-color:#ffff99;'>From ${newFromDateTime} To ${newToDateTime}</td></tr >`;
        header += `<tr class='tr_row_reportheading'><td style='background-color:#ffff99;'>Project :</td><td style='background-color:#ffff99;'>${table2[0].ProjectName}</td><td style='background-color:#ffff99;'>Lane :</td><td colspan='2'; style='background-color:#ffff99;'>${lanename}</td></tr>`;
        header += `<tr class='tr_row_reportheading'><td style='background-color:#ffff99;'>Shift :</td><td style='background-color:#ffff99;'>${table3[0].Shift}</td><td style='background-color:#ffff99;'>Payment Type :</td><td colspan='2'; style='background-color:#ffff99;'>${paymenttype}</td></tr>`;
        header += `<tr class='tr_row_reportheading'><td style='background-color:#ffff99;'>Class :</td><td style='background-color:#ffff99;'>${table3[0].vehicleClass}</td><td style='background-color:#ffff99;'>Direction</td><td colspan='2'; style='back");
            // The right-aligned footer cell combines plazaDetail[1], from
            // GetPlazaDetailForReport(1, heading), with the print timestamp that
            // SetCurrentDateTimeToControl returns for mode 3.
            WriteLiteral(@"ground-color:#ffff99;'>${table3[0].DirectionName}</td></tr>`;
        header += `<tr class='tr_row_reportheading'><td style='background-color:#ffff99;'>User :</td><td style='background-color:#ffff99;'>${userId}</td><td style='background-color:#ffff99;'>Journey Type</td><td colspan='2'; style='background-color:#ffff99;'>${journeytype}</td></tr>`;
        header += `<tr class='tr_row_reportheading'><td style='background-color:#ffff99;'>Operation Type :</td><td style='background-color:#ffff99;'>${table3[0].Validate}</td><td style='background-color:#ffff99;'></td><td colspan='2'; style='background-color:#ffff99;'></td></tr>`;
        header += `<tr><td  colspan='3' style='background-color:#ffff99;'></td><td colspan='2' style='text-align:right;background-color:#ffff99;'>${plazaDetail[1]} <br/>  Printed Date & Time :${SetCurrentDateTimeToControl([""NoControl""], 3)}</td> </tr>`;
        header += `<tr class='tr_row_heading'><th colspan='2' style='background-color:#191970; color:#fff;text-align:center;'>User ID</t");
            // Each data row shows TCUserID, LaneType and the absolute value of Total, so -250
            // prints as 250. encodeURIComponent followed by unescape turns the text into UTF-8
            // bytes before btoa, which only accepts single-byte characters. format replaces every
            // {word} in the text with the ctx property of that name.
            WriteLiteral(@"h><th style='text-align:center;background-color:#191970; color:#fff;'>Lane Type</th><th colspan='2'; style='text-align:center;background-color:#191970; color:#fff;'>Total Revenue</th></tr>`;
        $(table1).each(function () {
            var totalamount = Math.abs(this.Total);
            header += `<tr><td colspan='2' style='text-align:center;'>${this.TCUserID}</td><td style='text-align:center;'> ${(this.LaneType)}</td><td colspan='2'; style='text-align:center;'> ${(totalamount)}</td></tr>`;
        });

        header += `</table>`;
        data = header;
        var uri = 'data:application/vnd.ms-excel;base64,',
            base64 = function (s) {
                return window.btoa(unescape(encodeURIComponent(s)))
            },
            format = function (s, c) {
                return s.replace(/{(\w+)}/g, function (m, p) {
                    return c[p];
                })
            }

        var ctx = {
            worksheet: name || '',
            table: data
        };");
            // The vnd.ms-excel data URI lets a spreadsheet application open the HTML table as a
            // sheet. The file name is the heading with its first space changed to "-", plus
            // ".xls". Clicking the detached link starts the download.
            WriteLiteral(@"
        var link = document.createElement(""a"");
        link.download = reportName.replace("" "", ""-"") + "".xls"";
        link.href = uri + base64(format(data, ctx))
        link.click();
    }



</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject properties are filled by the framework before ExecuteAsync runs, and
        /// their private setters stop page code from replacing them.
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
        /// Html is typed with dynamic to match the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
