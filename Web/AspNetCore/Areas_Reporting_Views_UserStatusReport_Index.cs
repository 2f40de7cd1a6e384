/*
 * Renders the user status report page inside the shared layout: a search box, PDF and Excel export
 * buttons, an empty ui-grid container and a script block. The script loads the grid through
 * FetchGridData when it is parsed. On the PDF button it asks for confirmation and then calls
 * GenerateUserStatus. Session values ProjectID and ProjectTypeID, and ViewData PlazaID, are
 * written into that script at render time. The report parameters therefore reflect server state
 * when the page was served, not when the button is clicked.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 3 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\Reporting\Views\UserStatusReport\Index.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
    /// <summary>
    /// Ties this class to the view path /Areas/Reporting/Views/UserStatusReport/Index.cshtml
    /// together with a SHA1 checksum of that view.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"58b67cde585ca580d6fc8de8d89c11e19eb6c98b", @"/Areas/Reporting/Views/UserStatusReport/Index.cshtml")]
    public class Areas_Reporting_Views_UserStatusReport_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page strictly in document order and contains no await, which is why warning
        /// 1998 is switched off around it. All output between the literal chunks is markup and
        /// script sent as is, except the three Write calls that inject server values into the
        /// script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The leading HTML comment block is sent to the browser as part of the page body, not
            // stripped on the server.
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Rallelor Information System LLP
        Name of the page			    : Index.cshtml
        Description of the page 	    : display TMS user status report.
        Created By					    : Alex Morgan
        Page                            :
------------------------------------------------------------------------------------------------->
");
#line 7 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\Reporting\Views\UserStatusReport\Index.cshtml"
  
    // Setting Layout places this page's markup inside the shared layout. The script below calls
    // helpers such as FetchGridData, confirmDialog, GetCurrentPageName and GenerateReportDownload
    // that are not defined in this page.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // btnGenerateReport has an empty onclick; its click is bound with jQuery in the script
            // further down. The Excel button instead calls export on the angular scope of its own
            // element, so it depends on uigridCtrl having attached that scope.
            WriteLiteral(@"<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData2"" style=""display:block;"" class="""">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>User Status Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButtonNone"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                            <span id=""btnGenerateReport"" onclick="""" title=""Export in PDF"">Export<i class=""fa fa");
            WriteLiteral(@"-file-pdf-o""></i></span>
                            <span id=""btnExportDataReport"" onclick=""angular.element(this).scope().export(this)"" title=""Export to excel"">Export<i class=""fa fa-file-excel-o""></i></span>

                        </div>
                        <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                            <span><a href=""/Reporting/UserStatusReport"">< Back</a></span>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length >= 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=");
            // The PDF click runs IsValidControl, which returns true unconditionally here, and then
            // confirmDialog; GenerateUserStatus runs only when the callback gets a truthy answer.
            // FetchGridData runs as soon as the script is parsed, outside the ready handler, with
            // the report URL and an index list passed through unchanged.
            WriteLiteral(@"""myGrid"" style=""font-size:10px; "">
                    </div>
                </div>
                <div>
                    <div id=""divReportContainer""></div>

                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:block;"">
    </div>
</div>
<script type=""text/javascript"">
    $(""#btnGenerateReport"").on(""click"", function () {
        if (IsValidControl() == true) {
            {
                confirmDialog(""Do you want to export data?"", (ans) => {
                if (ans) {
                var status = GenerateUserStatus();
                if (status == ""success"") {}
                }
                });
            }
        }
    });

    $(document).ready(function () {
        GetCurrentPageName(3);
        FormSaveMode();
        $(""#btnAddData"").hide(); $(""#btnGoBack"").hide();
    });
    FetchGridData(""/Reporting/UserStatusReport"", [8, 10, 11, 13, 16, 17], false, true, false, """", """");
    var windHeight = $(");
            // Sizes .carousel__cell elements to the window height minus 150 px, so a 900 px window
            // gives 750 px. This runs once at parse time and is not recomputed on resize.
            WriteLiteral(@"window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    //#region client side validation
    function IsValidControl() {
        var status = true;
        return status;
    }
    //#endregion
    //#region generate PDF report
    function GenerateUserStatus() {
        var parameter = [];
        var resultStatus;
        var projectId = ");
#line 81 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\Reporting\Views\UserStatusReport\Index.cshtml"
                   // Writes the session's ProjectID into the script as a literal, so the value is
                   // fixed when the page renders.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
          switch (");
#line 83 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\Reporting\Views\UserStatusReport\Index.cshtml"
             // The cast to object lets ?? fall back to the text null when ProjectTypeID is absent
             // from session. The switch then matches neither case, and only ProjectID is pushed.
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PLAZAID\", Value: ");
#line 85 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\Reporting\Views\UserStatusReport\Index.cshtml"
                                       // Project type 1 takes the plaza from ViewData at render
                                       // time. Project type 2 reads #ddlClosetollPlazaList at
                                       // click time, an element this view does not render itself.
                                       Write(ViewData["PlazaID"]);

#line default
#line hidden
            // GenerateReportDownload receives the report key UserStatus, the parameter list and
            // the heading text. The list holds PLAZAID first when a case matched, then ProjectID.
            // Its return value goes back to the click handler's status variable.
            WriteLiteral(", DbType: \"int32\" });\r\n                break;\r\n            case 2:\r\n                parameter.push({ Param: \"PLAZAID\", Value: Plazaid, DbType: \"int32\" });\r\n                break;\r\n        }\r\n        parameter.push({ Param: \"ProjectID\", Value: projectId , DbType: \"int32\" });\r\n        resultStatus = GenerateReportDownload(\'UserStatus\', parameter, $(\"#heading\").text());\r\n        return resultStatus;\r\n    }\r\n    //#endregion\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are marked for injection by the Razor view activator before
        /// ExecuteAsync runs; the private setters keep other code from replacing them.
        /// </summary>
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
