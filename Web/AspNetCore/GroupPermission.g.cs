#pragma warning disable 1591

namespace AspNetCore
{
    #line 2 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 3 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    
    #line default
    #line hidden
    #line 4 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    #line 5 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    #line 6 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using Microsoft.AspNetCore.Mvc;
    
    #line default
    #line hidden
    #line 7 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    #line 8 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
#line 1 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2c8bf9f5c0043c6203038626925f1e4812f3bf6f", @"/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_GroupPermission : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/RalleLor.TMS.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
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
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 12 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "2c8bf9f5c0043c6203038626925f1e4812f3bf6f3607", async() => {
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
            WriteLiteral("\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n<script type=\"text/javascript\">\r\n            $(\"#btnCancelForm\").on(\"click\", function () {\r\n            document.querySelector(\"#ms-list-1 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-2 > button > span\").textContent = \"All\";\r\n            document.querySelector(\"#ms-list-3 > button > span\").textContent = \"All\";\r\n        });\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n            var Plazaid = $(\"#ddlClosetollPlazaList\").val();\r\n            BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID=\" + Plazaid);\r\n        });\r\n\r\n         if (");
#line 27 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n             $(\"#DivPlaza\").show();\r\n\r\n        }\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);\r\n</script>\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/GroupPermission\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedGroupPermissionExcel('usergrouppermission', true)\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"carousel\">\r\n        <div ");
            WriteLiteral(@"class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post"" enctype=""multipart/form-data""");
            BeginWriteAttribute("asp-action", " asp-action=\"", 2993, "\"", 3006, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                        <div class=\"w3-container\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                            <span class=\"editIcon  fafa-edit\"></span>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <input type=\"date\" id=\"txtFromDate\" style=\"width:152px;\" required />\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div cl");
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
                                            <label style=""padding-top: 2px;font-size: 14px;"">RealTime</label>
                                        </div>
                  ");
            WriteLiteral(@"                      <div class=""w3-col s3"">
                                            <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:2px;top:2px;"">
                                        </div>
                                    </div>
                                    <div class=""w3-col s3"" id=""divFromTime"" style=""display: none;"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;font-size: 13px;"" id=""lblFromTime"">From Time </label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50"" step=""1.0""");
            BeginWriteAttribute("required", " required=\"", 5873, "\"", 5884, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" style=""width: 120px; padding: 2px 5px;"">
                                        </div>
                                    </div>

                                    <div class=""w3-col s3"" id=""divToTime"" style=""margin-left: 40px;display: none;"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s6"">
                                                <label class=""lblNoStyle"" style="" padding-top: 3px;padding-left: 19px;font-size: 13px;"">To Time </label>
                                            </div>
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50"" step=""1.0"" autocomplete=""off"" style=""width: 120px;margin-left: 10px;padding:2px 5px;"">
                                            </div>
                                        </div>
                                    </div>
          ");
            WriteLiteral(@"                      </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Role</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlRoleName"" name=""basic[]"" style=""width:130px;height:300px !important;"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-ro");
            WriteLiteral(@"w"">
                                        <div class=""w3-col s4"">
                                            <label>Module</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlModuleName"" name=""basic[]"" style=""width:130px;height:200px;"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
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
           ");
            WriteLiteral(@"                             <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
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

        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>
        </div>
    </div>
</div>
<script type=""text/javascript"">
    $(document).ready(function () {
         $('#chkRealTi");
            WriteLiteral(@"me').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });
        GetCurrentPageName(3);
        SetCurrentDateTimeToControl([""txtFromDate"",""txtToDate""]);
       
        BindDDL(""ddlRoleName"", ""userrole"", 0, false, false, true);
        BindDDL(""ddlModuleName"", ""module"", 0, false, false, true);

        $(""#btnGenerateReport"").on(""click"", function () {
          ");
            WriteLiteral(@"  if (IsValidControl())
                var download = $('input[name=report]:checked', '.download_report');
            if (download.val() == ""csv"") {
                GeneratedGroupPermissionExcel('usergrouppermission', true)
            }
            else {
                GenerateGroupPermissionPdf(); /* GeneratedGroupPermissionExcel(""usergrouppermission"", true); */
            }
        });
        function GetCurrentSystemDate() {
            var today = new Date();
            document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
            document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
            document.getElementById(""txtStartTimeTrans"").value = today.getHours() + "":"" + today.getMinutes();
            document.getElementById(""txtEndTimeTrans"").value = today.getHours() + "":""");
            WriteLiteral(@" + today.getMinutes();
        }
        $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }); });

    });


    function GenerateGroupPermissionPdf() {
                var parameter = [];
         var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            FromDate = $(""#txtFromDate"").val();
            ToDate = $(""#txtToDate"").val();
        }
        var projectId = ");
#line 219 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var UserRole = GetComboItems(""ddlRoleName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlRoleName"").replace(/,\s*$/, """");
        var ModuleName = GetComboItems(""ddlModuleName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlModuleName"").replace(/,\s*$/, """");
        var moduleText = GetComboItemsText(""ddlModuleName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlModuleName"").replace(/,\s*$/, """");;
        var roleText = GetComboItemsText(""ddlRoleName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlRoleName"").replace(/,\s*$/, """");;
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""UserRole"", Value: UserRole, DbType: ""string"" });
        parameter.push({ Param: ""ModuleName"", Value: ModuleName, DbType: ""string"" });
       swit");
            WriteLiteral("ch (");
#line 234 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#line 237 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
                                                   Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                break;
            case 2:
                parameter.push({ Param: ""PLAZAID"", Value: $(""#ddlClosetollPlazaList"").val(), DbType: ""int32"" });

            break;
        }
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param: ""ModuleText"", Value: moduleText, DbType: ""string"" });
        parameter.push({ Param: ""RoleText"", Value: roleText, DbType: ""string"" });
        GenerateReport('UserGroupPermission', parameter, $(""#heading"").text());

    }

    function GeneratedGroupPermissionExcel(reportName, asyncronous = true) {
        var parameter = [];
         var FromDate = $(""#txtFromDate"").val();
        var ToDate = $(""#txtToDate"").val();
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + """);
            WriteLiteral(@":00"";
            ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            FromDate = $(""#txtFromDate"").val();
            ToDate = $(""#txtToDate"").val();
        }
        var projectId = ");
#line 263 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var UserRole = GetComboItems(""ddlRoleName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlRoleName"").replace(/,\s*$/, """");
        var ModuleName = GetComboItems(""ddlModuleName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlModuleName"").replace(/,\s*$/, """");
        var moduleText = GetComboItemsText(""ddlModuleName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlModuleName"").replace(/,\s*$/, """");;
        var roleText = GetComboItemsText(""ddlRoleName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlRoleName"").replace(/,\s*$/, """");;
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""UserRole"", Value: UserRole, DbType: ""string"" });
        parameter.push({ Param: ""ModuleName"", Value: ModuleName, DbType: ""string"" });
       swit");
            WriteLiteral("ch (");
#line 278 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#line 281 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
                                                   Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                break;
            case 2:
                parameter.push({ Param: ""PLAZAID"", Value: $(""#ddlClosetollPlazaList"").val(), DbType: ""int32"" });

            break;
        }
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param: ""ModuleText"", Value: moduleText, DbType: ""string"" });
        parameter.push({ Param: ""RoleText"", Value: roleText, DbType: ""string"" });
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ExcelExportReport/GenerateExcelReport"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam':parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css({ ""opacity"": ""0.8"", ""pointer-events"": ""none"" }); $("".loader"").css(""opacity"", ""1""); },
");
            WriteLiteral(@"
                    success: function (Result) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                        if (Result != """") { ExportGroupPermissionExcel(Result, reportName);  }
                        else { Message(""No record found"", ""Alert""); }
                    },
                    complete: function () {
                        $("".loader"").hide();
                        $(""#btnGenerateReport"").removeAttr(""disabled"");
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                        // alert(jqXHR + ""    error"" + data + status);
                    }
                });

    }

  

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date require");
            WriteLiteral(@"d"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (");
#line 336 "/Areas/Reporting/Views/ExcelExportReport/GroupPermission.cshtml"
          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
        {
            if (status == true) status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
        }
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }

    var windHeight = $(window).height();
   ");
            WriteLiteral(@" $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });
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
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCaro");
            WriteLiteral(@"usel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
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
        //selectedIndex++
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.ro");
            WriteLiteral(@"und((cellSize / 2) / Math.tan(Math.PI / cellCount));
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
</script>");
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
