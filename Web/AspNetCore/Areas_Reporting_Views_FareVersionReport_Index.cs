/*
 * Renders the fare version report page inside the shared layout: a ui-grid table with a search box
 * and Excel and PDF export controls, followed by a script that loads the grid from
 * /Reporting/FareVersionReport and builds the PDF request. ExecuteAsync first reads the project
 * and project type IDs from the session and the plaza ID from ViewData. It then writes them as
 * literal values into the script, so the browser-side GenerateFareVersion can send them as report
 * parameters. The PDF path runs from the button click through confirmDialog and
 * GenerateFareVersion to GenerateReportDownload.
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
    /// Page class for the Index view; the checksum attribute ties it to its .cshtml source, and the
    /// dynamic model means all inputs come from the session and ViewData rather than a typed model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2243672e123228b8f305bb865c7c09f93bc0d0e2", @"/Areas/Reporting/Views/FareVersionReport/Index.cshtml")]
    public class Areas_Reporting_Views_FareVersionReport_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the page top to bottom in one ordered pass; the three values read first are only
        /// consumed when the script text is written further down, and nothing in the method is
        /// awaited.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetInt32 returns null when the session has no such key, which later renders as the
            // JavaScript literal null.
            var projectId = Context.Session.GetInt32("ProjectID");
            var projectTypeId = Context.Session.GetInt32("ProjectTypeID");
            // Held as object; whatever is stored under PlazaID is written into the script as its
            // text, so for project type 1 it must print as a JavaScript number.
            var plazaId = ViewData["PlazaID"];
            // This header is an HTML comment sent to the browser, so it appears in the page source
            // but renders nothing.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Example Vendor Ltd\r\n        Name of the page\t\t\t    : Reporting/FareVersionReport/Index.cshtml\r\n        Description of the page \t    : show the status of fare version report.\r\n                                        :\r\n        Created By\t\t\t\t\t    : Jane Doe\r\n        Page                            :\r\n------------------------------------------------------------------------------------------------->\r\n");
            // The page output becomes the body of the shared layout; the script below calls
            // helpers such as FetchGridData, GetCurrentPageName and GenerateReportDownload that
            // this page does not define, so they must be present on the final page.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("<div id=\"divShowInformation\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData2\" style=\"display:block;\"");
            // With an attribute value count of zero, the prefix and suffix are written with
            // nothing between them, producing an empty class attribute; the two numbers are
            // positions in the source view.
            BeginWriteAttribute("class", " class=\"", 838, "\"", 846, 0);
            EndWriteAttribute();
            // ng-change calls refreshData on the Angular scope each time the search text changes,
            // so filtering happens as the user types.
            WriteLiteral(@">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                            <button id=""btnGoBack"">Back</button>
                            <span id=""btnExportReportPDF""");
            // The PDF span gets an empty onclick; its click is bound with jQuery in the ready
            // handler instead.
            BeginWriteAttribute("onclick", " onclick=\"", 1631, "\"", 1641, 0);
            EndWriteAttribute();
            // Excel export calls exportFareVersion on the Angular scope directly and asks for no
            // confirmation, unlike the PDF path.
            WriteLiteral(@" title=""Export in PDF"">Export<i class=""fa fa-file-pdf-o""></i> </span>
                            <span id=""btnExportDataReport"" onclick=""angular.element(this).scope().exportFareVersion(this)"" title=""Export in excel"">Export<i class=""fa fa-file-excel-o""></i> </span>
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
                    <div ng-if=""gridOptions.data.length >= 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:block;"">        
    </div>
</div>
");
            // A PDF export starts only after the user answers Yes in confirmDialog, which removes
            // the dialog before calling GenerateFareVersion. FetchGridData sits outside the ready
            // handler and runs as soon as the script is parsed.
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(3);
        $(""#btnExportData"").hide();
        GetCurrentPageName(3);
        $(""#btnAddData"").hide(); $(""#btnGoBack"").hide();
        $(""#btnGoBack"").on(""click"", function () {
            $(""#addEditData"").slideDown();
            $(""#viewGridData2"").slideUp();
        });
        $(""#btnExportReportPDF"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    confirmDialog(""Do you want to export data ?"", (ans) => {
                        if (ans) {

                            $(""#myModal"").remove();
                            var status = GenerateFareVersion();
                            if (status == ""success"") {

                            }
                        }
                    });
                }
            }
        });
    });
    FetchGridData(""/Reporting/FareVersionReport"", [1, 3, 4, 5, 6, 12, 13, 15], fa");
            // Completes the FetchGridData argument list begun in the previous literal, so these
            // two writes must stay adjacent and in order; it then opens GenerateFareVersion.
            WriteLiteral("lse, true, false, \"\", \"\");\r\n\r\n     //#region generate PDF report\r\n    function GenerateFareVersion() {\r\n        var parameter = [];\r\n        var resultStatus;\r\n        var projectId = ");
            // Emitted unquoted: a session value of 7 yields var projectId = 7; and a missing value
            // yields var projectId = null;.
            Write(projectId?.ToString() ?? "null");
            WriteLiteral(";\r\n        var projectTypeID = ");
            Write(projectTypeId?.ToString() ?? "null");
            WriteLiteral(@";
        var Plazaid = $(""#ddlClosetollPlazaList"").val();      
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: projectTypeID, DbType: ""int32"" });
        switch (");
            // The project type chooses the plaza source. Type 1 uses the server-side PlazaID from
            // ViewData, and type 2 reads ddlClosetollPlazaList when the click happens. Any other
            // value, or null, matches no case, so no PlazaID parameter is sent.
            Write(projectTypeId?.ToString() ?? "null");
            WriteLiteral(")\r\n        {\r\n            case 1:\r\n                parameter.push({ Param: \"PlazaID\", Value: ");
            // Write HTML-encodes the value's text; a plaza ID of 12 makes this line read Value:
            // 12.
            Write(plazaId);
            // The report name FareVersion, the parameter list and the page heading text go to
            // GenerateReportDownload, whose return value is handed back to the click handler.
            WriteLiteral(@", DbType: ""int32"" });
                break;
            case 2:
                parameter.push({ Param: ""PlazaID"", Value: Plazaid, DbType: ""int32"" });
                  break;
        }

        resultStatus = GenerateReportDownload('FareVersion', parameter, $(""#heading"").text());
        return resultStatus;
    }
    //#endregion
    //#region client side validation
    function IsValidControl() {
        var status = true;
       
        return status;
    }
    //#endregion

    function confirmDialog(message, handler) {
        $(`<div class=""w3-modal fade"" id=""myModal"" role=""dialog"" style =""linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);""> 
     <div class=""w3-modal-content w3-animate-zoom w3-card-8 w3-round"" style=""width:30%;"">
       <!-- Modal content--> 
        <div class=""w3-container w3-center w3-transparent   w3-round-large w3-padding"">        
           <div class=""modal-body w3-border-color""> 
             <h4 class=""text-center w3-te");
            // Each call appends a fresh #myModal. Yes and No both invoke the handler and then
            // remove the modal, so no copy bound to an old handler is left behind for the next
            // export.
            WriteLiteral("xt-white\" style=\"font-family: Oswald; font-size: 15px; letter-spacing: 1px;margin:10px;background-color:var(--q-sidebar);padding:2px;\">${message}</h4> \r\n             <div class=\"text-center\"> \r\n                <button class=\"w3-btn btn-no btn-bg-transparent w3-round\" style=\"width:40%;padding:3px 10px;\">No</button> \r\n                <button class=\"w3-btn btn-yes w3-round\" style=\"width:40%;padding:3px 10px;background-color:#9dd233;color:#000;\">Yes</button>                \r\n             </div> \r\n           </div> \r\n       </div>  \r\n    </div> \r\n  </div>`).appendTo('body');\r\n        $(\"#myModal\").show();\r\n        //Pass true to a callback function\r\n        $(\".btn-yes\").click(function () {\r\n            handler(true);\r\n            $(\"#myModal\").remove();\r\n        });\r\n        //Pass false to callback function\r\n        $(\".btn-no\").click(function () {\r\n            handler(false);\r\n            $(\"#myModal\").remove();\r\n        });\r\n\r\n        //Remove the modal once it is closed.\r\n        $(\"#myModal\").on(\'hidden.bs.m");
            // Focusing Yes lets the Enter key confirm the export.
            WriteLiteral("odal\', function () {\r\n            $(\"#myModal\").remove();\r\n        });\r\n\r\n        $(\".w3-modal-content .btn-yes\").focus();\r\n    }\r\n</script>");
        }
        /// <summary>
        /// Filled through the inject attribute when the page is activated, before ExecuteAsync
        /// runs; the private setters keep the page itself from reassigning them.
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
