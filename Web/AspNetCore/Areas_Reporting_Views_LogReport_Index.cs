/*
 * Renders the log report page inside the shared layout: date-range, module and user filters above
 * a ui-grid loaded from /Reporting/LogReport, with Excel and PDF export. At load the script fills
 * the module and user multi-selects from the server and presets both date inputs through
 * SetCurrentDateTimeToControl. PDF export first requires both dates; GenerateLogDetails then
 * collects the filters into a parameter list for GenerateReportDownload. The session project and
 * project type IDs and the ViewData plaza ID are read at the start of ExecuteAsync and written as
 * literals into that function.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
namespace AspNetCore
{
    /// <summary>
    /// Page class for the Index view; the dynamic model means every server-side input comes from
    /// the session or ViewData.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1cf29ac71c375fe74c37dc0638bf7507bdfc14a0", @"/Areas/Reporting/Views/LogReport/Index.cshtml")]
    public class Areas_Reporting_Views_LogReport_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes markup and script in one ordered pass; the three values read first are consumed
        /// only when GenerateLogDetails is written near the end.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetInt32 returns null when the key is absent, which renders as the JavaScript
            // literal null.
            var projectId = Context.Session.GetInt32("ProjectID");
            var projectTypeId = Context.Session.GetInt32("ProjectTypeID");
            // Held as object and written into the script as its text, so for project type 1 it
            // must print as a JavaScript number.
            var plazaId = ViewData["PlazaID"];
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Example Vendor Ltd\r\n        Name of the page\t\t\t    : Reporting/LogReport/Index.cshtml\r\n        Description of the page \t    : show the status of log report.\r\n                                        :\r\n        Created By\t\t\t\t\t    : Jane Doe\r\n        Page                            :\r\n------------------------------------------------------------------------------------------------->\r\n");
            // The helpers the script calls, such as BindComboDataReporting, RequiredValue and
            // GetComboItems, are not defined on this page and must come from the rest of the final
            // page.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("<div id=\"divShowInformation\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData2\" style=\"display:block;\"");
            // A value count of zero writes the prefix and suffix with nothing between them, giving
            // an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 821, "\"", 829, 0);
            EndWriteAttribute();
            // The search box filters the loaded rows through refreshData on every change. This is
            // separate from the Search button, which reruns the query with the date, module and
            // user filters.
            WriteLiteral(@">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Log</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButtonNone"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                            <button id=""btnGoBack"">Back</button>
                            <span id=""btnExportPDFReport""");
            // Empty onclick; the PDF click is bound with jQuery inside the ready handler.
            BeginWriteAttribute("onclick", " onclick=\"", 1615, "\"", 1625, 0);
            EndWriteAttribute();
            // The Excel span passes 1 to exportReport on the Angular scope, and the date inputs
            // bind to searchDate1 and searchDate2 on that scope through ng-model.
            WriteLiteral(@" title=""Export date in PDF"">Export<i class=""fa fa-file-pdf-o""></i></span>
                            <span id=""btnExportDataReport"" onclick=""angular.element(this).scope().exportReport(this,1)"" title=""Export data in excel"">Export<i class=""fa fa-file-excel-o""></i></span>

                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-quarter"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere  tName"">
                                <div class=""w3-col s2"">
                                    <label>From Date</label><span style=""color:red;""></span>
                                </div>
                                <div class=""w3-col s1"">
                                    <input type=""date"" ng-model=""searchDate1"" id=""ddlFromDate"" style=""width:150px;"" />
                                </div>
          ");
            WriteLiteral(@"                  </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-quarter"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s2"">
                                    <label>To Date</label><span style=""color:red;""></span>
                                </div>
                                <div class=""w3-col s1"">
                                    <input type=""date"" ng-model=""searchDate2"" id=""ddlToDate"" style=""width:150px;"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-quarter"">
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <label>Module</label>
                        </div>
     ");
            // Both multi-selects start with only a -SELECT- option of value 0; the real entries
            // are added by BindComboDataReporting at load.
            WriteLiteral(@"                   <div class=""w3-col s6"">
                            <select id=""ddlModuleId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                <option value=""0"">-SELECT-</option>
                            </select>
                        </div>
                    </div>
                </div>

                <div class=""w3-quarter"">
                    <div class=""w3-row"">
                        <div class=""w3-col s2"">
                            <label>User</label>
                        </div>
                        <div class=""w3-col s6"">
                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                <option value=""0"">-SELECT-</option>
                            </select>
                        </div>
                        <div class=""w3-col s4"">
                            <button type=""button"" id=""btnGenerateReport"" title=""Generate"" ng-model=""searchUser"" ng-cli");
            // Search calls refreshDataLogReport(1) on the Angular scope, which holds the ng-model
            // date values.
            WriteLiteral(@"ck=""refreshDataLogReport(1)"" style=""background-color:var(--q-green);""><i class=""fa fa-search""></i>Search</button>
                        </div>
                    </div>
                </div>
            </div>

            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
");
            // The grid renders only when at least one row exists; an empty result shows the No
            // Records Found watermark instead.
            WriteLiteral("                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\">No Records Found</div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:block;\">\r\n");
            // btnExportData is hidden once immediately and again after ready. The
            // BindComboDataReporting arguments carry SQL text: users are joined to their roles and
            // limited to active, approved accounts other than UserInfoID 1 and 2, and modules are
            // limited to active, approved ones. The PDF click asks for no confirmation here.
            WriteLiteral("    </div>\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    $(\"#btnExportData\").hide();\r\n    $(document).ready(function () {\r\n        GetCurrentPageName(3);\r\n        BindComboDataReporting(\"ddlUserId\", \"UserID\", \"UserID\", \"MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID\", \"m.UserInfoID NOT IN (1,2) and m.Active=1 and m.isApproved=1\", true, true);\r\n        $(\"#btnExportData\").hide();\r\n        BindComboDataReporting(\"ddlModuleId\", \"ModuleID\", \"ModuleName\", \"mmodules\", \"Active =1 AND isApproved = 1\", true, true);\r\n        $(\"#btnAddData\").hide(); $(\"#btnGoBack\").hide();\r\n        $(\"#btnGoBack\").on(\"click\", function () {\r\n            $(\"#addEditData\").slideDown();\r\n            $(\"#viewGridData2\").slideUp();\r\n        });\r\n        SetCurrentDateTimeToControl([\"ddlFromDate\", \"ddlToDate\"]);\r\n        $(\"#btnExportPDFReport\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    var status = GenerateLogDetails();\r\n                    if (");
            // Each IsValidControl check runs only while status is still true, so after the first
            // failing RequiredValue the later check is skipped. FetchGridData runs outside the
            // ready handler as soon as the script is parsed.
            WriteLiteral(@"status == ""success"") {

                    }
                }
            }
        });
    });
    FetchGridData(""/Reporting/LogReport"", [1, 2], false, true, false, """", """");
    //#region client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""ddlFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""ddlToDate"", ""To date required"");
        return status;
    }
    //#endregion

     //#region generate PDF report
    function GenerateLogDetails() {
        var parameter = [];
        var resultStatus;
        var projectId = ");
            // Emitted unquoted: ProjectID 7 gives var projectId = 7; and a missing session value
            // gives null.
            Write(projectId?.ToString() ?? "null");
            // The regex /,\s*$/ strips a trailing comma and any spaces after it, so a module list
            // of "3,5, " becomes "3,5". An empty selection falls back to "0" for module IDs and
            // "All" for the texts. The userID parameter carries the users' display text, not
            // numeric IDs.
            WriteLiteral(@";
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var UserIdText = GetComboItemsText(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlUserId"").replace(/,\s*$/, """");
        var moduleId = GetComboItems(""ddlModuleId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlModuleId"").replace(/,\s*$/, """");
        var moduleIdText = GetComboItemsText(""ddlModuleId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlModuleId"").replace(/,\s*$/, """");
        var FromDate = $(""#ddlFromDate"").val();
        var ToDate = $(""#ddlToDate"").val();
        parameter.push({ Param: ""userID"", Value: UserIdText, DbType: ""string"" });
        parameter.push({ Param: ""moduleID"", Value: moduleId, DbType: ""string"" });
        parameter.push({ Param: ""moduleIDText"", Value: moduleIdText, DbType: ""string"" });
        parameter.push({ Param: ""fromDate"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""toDate"", Value: ToDate, DbType: ""datetime"" });       
");
            // ProjectID is pushed, but no ProjectTypeID parameter; the project type only decides
            // the plaza source in the switch below.
            WriteLiteral("        parameter.push({ Param: \"ProjectID\", Value: projectId, DbType: \"int32\" });\r\n        switch (");
            // Type 1 sends the ViewData plaza ID and type 2 sends the ddlClosetollPlazaList value
            // read at click time. Null or any other type matches no case, so no plaza parameter is
            // added.
            Write(projectTypeId?.ToString() ?? "null");
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
            // Write HTML-encodes the value's text; a plaza ID of 12 renders as Value: 12.
            Write(plazaId);
            // Here the plaza key is PLAZAID in capitals. The report is requested as LogDetails
            // with the heading text, and the result goes back to the click handler.
            WriteLiteral(@", DbType: ""int32"" });
                break;
            case 2:
                  parameter.push({ Param: ""PLAZAID"", Value: Plazaid, DbType: ""int32"" });
                  break;
        }
        resultStatus = GenerateReportDownload('LogDetails', parameter, $(""#heading"").text());
        return resultStatus;
    }
    //#endregion
</script>");
        }
        /// <summary>
        /// Set through the inject attribute when the page is activated, before ExecuteAsync; the
        /// private setters stop the page from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
