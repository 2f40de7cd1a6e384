/*
 * Renders the filter page for a weigh-in-motion overload detail report: a script include, a filter
 * form, a grid panel and the client script that drives them. Everything is written in one pass of
 * ExecuteAsync. Static markup and script are written as literals, with session values and ViewData
 * values written into the script and the markup at fixed spots. In the browser, the script reads
 * the form into a list of named, typed parameters. For CSV or grid view it posts them to an Excel
 * report action, and for PDF it posts them to a report viewer action. A three-face carousel moves
 * between the filter form and the grid.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    #nullable restore
    /// <summary>
    /// Links this class to its Razor source path through a SHA1 checksum of that source, so the
    /// runtime can match the class to the view file it renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8458daa39df982bb9f6dbab3478b3c57428b69cd", @"/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_Wimoverloaddetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        /// <summary>
        /// One shared, immutable src attribute for the script tag. Its "~/" prefix is only
        /// meaningful because UrlResolutionTagHelper rewrites it into an application-relative URL
        /// when the tag runs.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/WimOverloaddetail.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of the tag currently being processed, between Begin and End on the
        /// scope manager. It is overwritten by each Begin and restored by End.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper registered on an execution context, in order, and produces that
        /// context's Output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager. It stays null until the first tag
        /// helper on the page needs it.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Builds the scope manager on first access and hands it this page's
        /// StartTagHelperWritingScope and EndTagHelperWritingScope. A tag helper's child content
        /// can then be captured into its own buffer instead of the page output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The null check makes creation happen once per page instance, so nested Begin and
                // End calls share one stack of scopes.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Instance of the URL-resolving tag helper, created per render through CreateTagHelper so
        /// it gets the page's services.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order. The page opens with a script tag processed by a
        /// tag helper, followed by literal markup and script in which session values and ViewData
        /// values are written at fixed points. The async body has no real awaits beyond the tag
        /// helper run, and warning 1998 is turned off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Opens a scope for a script element written with both start and end tags. The long
            // string is the unique id for this tag instance. The empty lambda is its child
            // content, so the element body is empty.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "8458daa39df982bb9f6dbab3478b3c57428b69cd3308", async() => {
            }
            );
            // Created fresh for each render and added to the context before attributes are added,
            // so that RunAsync sees both the helper and the src attribute.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // The src value starts with "~/". The URL helper replaces it with the path under the
            // app base, for example "/js/WimOverloaddetail.js" when the app runs at the site root.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper set the content, SetOutputContentAsync runs the child-content lambda to
            // fill it. Here that lambda writes nothing, so the output is an empty script element
            // with only the resolved src.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops the scope opened by Begin and returns the outer context, or null here since
            // this is the only tag. Skipping End would leave the scope stack unbalanced.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n");
#nullable restore
#line 2 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
  
    // Setting Layout here still applies to the whole page, because the layout is rendered only
    // after ExecuteAsync has finished writing this page's body.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // Page styles, then page-level script globals and the start of the document-ready
            // handler. The handler fills the lane, user, shift, direction, operation type and WIM
            // status dropdowns through BindDDL. It then reads the WIM status option values. With
            // exactly three options the first one is chosen; otherwise the value "1-53" is set.
            // The part before the dash, "1", is what GetParam later maps to the status code 2.
            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    var parameter = [];
    var PlazaList = 0;
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        GetCurrentPageName(3);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlShift"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlWimStatus"", ""tollxpert"", 53, true);
        const options = $('#ddlWimStatus option').toArray().map(it => $(it).val());
        if (options.length == 3) $('#ddlWimStatus').val(options[0]);
        else $(""#ddlWimStatus"").val(""1-5" +
"3\")\r\n\r\n        ");
            // Generate first runs IsValidControl and stops on the first failed check. A PDF choice
            // goes to ExportWimOverloadToPdf, and CSV or View goes to wimoverloaddetail. Reset
            // relabels four multi-select buttons to "All". A change in the plaza list rebinds the
            // lane direction list. With no plaza picked, the filter is only "Active=1 And
            // isApproved=1". Otherwise it adds "PlazaID IN (...)" with the picked ids. For
            // example, ids "4,7, " become "4,7" after trailing commas and spaces are stripped.
            WriteLiteral(@"$(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""pdf"") {
                    ExportWimOverloadToPdf();
                }
                else {
                    wimoverloaddetail();
                }
            }
        });
        GetCurrentSystemDate();
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
        });

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var PlazaList = Get" +
"ComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n  \r\n        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n         // Session for NH2.\r\n        IsGerParam= ");
#nullable restore
#line 54 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
               // Written unquoted after "IsGerParam=", so the session string becomes a bare script
               // value. When that session key is missing, the fallback "0" makes the line read
               // IsGerParam= 0.
               Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            // Closes the IsGerParam statement, binds the destination plaza list, and opens the
            // quoted string that receives the lower-cased QRole session value.
            WriteLiteral(@";
        BindDDL(""ddlDestinationPlaza"", ""plaza"", 0, false, false, false);
        QRole = """);
#nullable restore
#line 56 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
             // Lower-casing here lets the script compare roles against lower-case literals,
             // whatever case the session holds.
             Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 57 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
             // PRole is lower-cased for the same reason. The script checks it against "open" and
             // "si" to decide which plaza selectors to show and which report to run.
             Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 59 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                       // Writes the ProjectTypeID session number into the script. When the key is
                       // absent the literal text null is written, so the emitted test reads
                       // "null== 1" and is false.
                       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // With an open role or project type 1, the source and destination plaza blocks are
            // hidden. The else-if below shows them only for role "si" with project type 2. Any
            // other mix leaves them as the markup declares them.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#nullable restore
#line 63 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                              // Same project type value as before. It is written again because
                              // each test in the script is separate text and needs its own copy.
                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Closes the ready handler, then starts the page body: the message bar, the heading
            // with the total-transaction label, and the header links that later rotate the
            // carousel.
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
        }

    });

</script>

<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>

            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-validate");
            // Header links for the three carousel faces. The "List" label stays hidden until a
            // grid load succeeds. The filter form begins the first face.
            WriteLiteral(@""">
                    <label id=""lblEtcValidate"" hidden>Transaction </label>
                </div>
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
                <div class=""validate_btnHeader w3-text-gray""></div>
            </div>
        </div>
    </div>


    <div class=""w3-padding""></div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA---------------------------------->
        <div class=""carousel__cell"">

            <form method=""post""");
            // The attribute count argument is 0, so no value is written between prefix and suffix.
            // The form ends up with an empty asp-controller attribute. No tag helper processes
            // this form, so it stays as plain markup.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4947, "\"", 4964, 0);
            EndWriteAttribute();
            // Multipart encoding is declared, but the script posts its own AJAX requests rather
            // than submitting the form, as the button handlers show.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Same empty-attribute pattern as asp-controller: zero values, so only the prefix and
            // closing quote are written.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4995, "\"", 5008, 0);
            EndWriteAttribute();
            // Filter markup: required From and To date inputs, and a Lane multi-select whose
            // placeholder option is replaced when BindDDL fills it.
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
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
   " +
"                                 <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <input type=\"date\" id=\"txtToDate\" style=\"width:175px;\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <label>Lane</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlLaneName\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>-Select-</option>\r\n                                    </select>\r\n                                </div>\r\n                            ");
            // More filter markup: operation type (required by IsValidControl), shift and user
            // multi-selects, WIM status, lane direction, a plaza multi-select hidden by default,
            // and the start of the disabled source plaza select.
            WriteLiteral(@"</div>
                        </div>
                    <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Operation Type<span style=""color:red;"">*</span></label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlOperationType"" style=""width:175px;height:32px"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Shift" +
"</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlShift\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>-Select-</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>User</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlUser\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>-Select-</option>\r\n                       " +
"             </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Wim Status<span style=\"color:red;\">*</span></label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlWimStatus\" style=\"width:170px;\">-SELECT-</select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane Direction</label>\r\n                                </div" +
">\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlLaneDirection\" style=\"width:170px;\">-SELECT-</select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\" id=\"DivPlaza\" hidden>\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Plaza Name</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlClosetollPlazaList\" name=\"basic[]\" multiple=\"multiple\" style=\"display:none\">\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\" id=\"DivSourcePlaza\">\r\n                     " +
"       <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Source Plaza</label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <select id=\"ddlSourcePlaza\" style=\"width:177px;\" disabled>\r\n                                        <option");
            // Opens the value attribute of the single source plaza option. The count of 1 means
            // the one value written next sits between the prefix and the closing quote.
            BeginWriteAttribute("value", " value=\"", 11226, "\"", 11254, 1);
#nullable restore
#line 156 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
// The option value comes from ViewData["PlazaID"]. The false flag marks it as not a literal, so
// the value is HTML-encoded when written.
WriteAttributeValue("", 11234, ViewData["PlazaID"], 11234, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 156 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                                                                  // The option text is the PlazaName session value,
                                                                  // HTML-encoded. Because the select is disabled, the
                                                                  // user sees the plaza but cannot change it.
                                                                  Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            // Rest of the form, the grid face and the page script. GetCurrentSystemDate pads month
            // and day to two digits: March gives "0"+3 = "03", and "011".slice(-2) gives "11". The
            // reset handler defers refilling the dates with setTimeout, because the reset event
            // fires before the browser clears the fields. Setting them at once would be wiped. For
            // the carousel with 3 cells, theta is 120 degrees. A 900px-wide carousel gives radius
            // round(450 / tan(60°)) = 260px.
            WriteLiteral(@"</option>
                                    </select>
                                </div>
                            </div>
                        </div><br /> <br />
                        <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Dest. Plaza</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlDestinationPlaza"" style=""width: 152px;"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-col s5 w3-right"">
                        <div class=""download_report"">
                            <div class=""download_report"" style=""margin-top:-0px"">
                                <label>Download</label>
   " +
"                             <input type=\"radio\" name=\"report\" value=\"csv\" checked=\"checked\" />CSV\r\n                                <input type=\"radio\" name=\"report\" value=\"pdf\" />PDF\r\n                            </div>\r\n                            <input type=\"radio\" name=\"report\" value=\"view\" />View\r\n                        </div>\r\n                        <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                        <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n        </div>\r\n\r\n        <!--------GRID AREA-------------------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divController\" ng-controller=\"TransactionCtrl\">\r\n                <div>\r" +
"\n                    <div>\r\n                        <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px; margin-left: 673px !important;\">\r\n                    </div>\r\n                    <div class=\"heading\" style=\"padding-top: 0px;margin-top: -0px\">\r\n                        <div>\r\n                            <span id=\"btnExportPdf\" onclick=\"ExportWimOverloadToPdf()\" title=\"Export PDF\" style=\"margin-top:-27px;\">Export<i class=\"fa fa-file-pdf-o\"></i> </span>\r\n                            <span id=\"btnExportData\" onclick=\"angular.element(this).scope().export(this)\" title=\"Export data\" style=\"margin-top:-27px;\">Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n                        </div>\r\n                    </div>\r\n                    <div>\r\n                        <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-r" +
"esize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                        </div>\r\n                        <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".ca" +
"rousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /*****************************************************************************/\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.carousel__cell\');\r\n    var cellCount = 3; // cellCount set from cells-range input value\r\n    var selectedIndex = 0;\r\n    var cellWidth = carousel.offsetWidth;\r\n    var cellHeight = carousel.offsetHeight;\r\n    var isHorizontal = true;\r\n    var rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n    var radius, theta;\r\n    var transactionList = [];\r\n\r\n    $(\'.tran-filter\').click(function () {\r\n        // isHorizontal = true;\r\n        selectedIndex = 0;\r\n        rotateCarousel();\r\n    });\r\n    $(\'.tran-list\').click(function () {\r\n        // isHorizontal = false;\r\n        selectedIndex = 1;\r\n        rotateCarousel();\r\n    });\r\n    $(\'.tran-validate\').click(function () {\r\n      " +
"  // isHorizontal = true;\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    //Function for rotate views\r\n    function rotateCarousel() {\r\n        rotateFn = isHorizontal ? \'rotateY\' : \'rotateX\';\r\n        var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $(\'.previous-button\').click(function () {\r\n        selectedIndex--\r\n        rotateCarousel();\r\n    });\r\n\r\n    $(\'.next-button\').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cell" +
"Width : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + radius + \'px)\';\r\n            } else {\r\n                // hidden cell\r\n                cell.style.opacity = 0;\r\n                cell.style.transform = \'none\';\r\n            }\r\n        }\r\n\r\n        rotateCarousel();\r\n    }\r\n\r\n    BindTransactionView([], []); //null for first time page load Grid\r\n\r\n\r\n    //Function for client side validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValue(\"txtFromDate\", \"Start date time required\");\r\n        if (status == true) status = " +
"RequiredValue(\"txtToDate\", \"End date time required\");\r\n        if (status == true) status = RequiredDropdown(\"ddlOperationType\", \"Operation type required\");\r\n        if (status == true) status = DateVerification(\"txtFromDate\", \"From date should not be greater than current date\");\r\n        if (status == true) status = DateVerification(\"txtToDate\", \"To date should not be greater than current date\");\r\n        if (status == true) status = DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n        if (status == true) status = DateCompareValidate(\"txtFromDate\", \"txtToDate\");\r\n        return status;\r\n    }\r\n\r\n\r\n\r\n    function GetParam() {\r\n         parameter = [];\r\n        var l = document.querySelector(\"#ms-list-2 > div > a\").text;\r\n        var s = document.querySelector(\"#ms-list-1 > div > a\").text;\r\n        var u = document.querySelector(\"#ms-list-3 > div > a\").text;\r\n\r\n        var ProjectID = ");
#nullable restore
#line 313 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                   // Writes the ProjectID session integer into the script as the number that the
                   // ProjectID parameter carries.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            // Both wimAll and wimStatus take the part of the WIM status value before the dash and
            // map it: "2" to "1", "3" to "0", and "1" or anything else to "2". For example, "3-x"
            // sends 0. Lane, shift and user become 0 when their multi-select link reads "Unselect
            // All", meaning every item is checked. Otherwise they become the selected ids with
            // trailing commas stripped, or "0" when none is selected.
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();       
        var wimAll = $(""#ddlWimStatus"").val().split(""-"")[0] == ""2"" ? ""1"" : $(""#ddlWimStatus"").val().split(""-"")[0] == ""3"" ? ""0"" : $(""#ddlWimStatus"").val().split(""-"")[0] == ""1"" ? ""2"" : ""2"";
        var wimStatus = $(""#ddlWimStatus"").val().split(""-"")[0] == ""2"" ? ""1"" : $(""#ddlWimStatus"").val().split(""-"")[0] == ""3"" ? ""0"" : $(""#ddlWimStatus"").val().split(""-"")[0] == ""1"" ? ""2"" : ""2"";
        if (l == ""Unselect All"") {
            var lane = 0;
        }
        else {
            var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        }
        if (s == ""Unselect All"") {
            var shift = 0;
        }
        else {
            var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        }
        if (u == ""Unselect All"") {
            var user = 0;
");
            // ShiftTypeText is the readable counterpart of shift: "All" when every shift is
            // checked or none is selected, otherwise the selected names. The operation type value
            // is split on "-", and only its first part is later sent as Validate.
            WriteLiteral(@"        }
        else {
            var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        }
        if (s == ""Unselect All"") {
            var ShiftTypeText = ""All"";
        }
        else {
            var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
        }
        var validate = $(""#ddlOperationType"").val().split(""-"");

        var p = """";

        if (");
#nullable restore
#line 352 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
       // Project type 1 forces p to "Unselect All", so the plaza name becomes "All" and PlazaList
       // becomes 0, whatever the plaza list holds.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (");
#nullable restore
#line 355 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
       // Only project type 2 reads the plaza multi-select's link text. Any other type leaves p
       // empty, so the plaza name and list come from whatever is selected.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // After the plaza choice this updates the global PlazaList. A second global of that
            // name is used by wimoverloaddetail. Lane direction falls back to 0 and its name to
            // "All" when nothing is selected. The destination plaza is sent as its raw value.
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-4 > div > a"").text;
        }
        if (p == ""Unselect All"")
        {
            var plazaName = ""All"";
        }
        else
        {
            var plazaName = GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }
        if (p == ""Unselect All"") {
            PlazaList = 0;
        }
        else {
            PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").t" +
"ext();\r\n        var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n\r\n        parameter.push({ Param: \"ProjectID\", Value: ");
            // Parameters are pushed in a fixed order, each with a name, a value and a DbType
            // string. Alls and WimStatus always carry the same mapped number. Shift, LaneID and
            // UserID travel as comma-separated strings.
            WriteLiteral("ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"Fromdate\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Shift\", Value: shift, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserID\", Value: user, DbType: \"string\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate[0], DbType: \"int32\" });\r\n        parameter.push({ Param: \"WimStatus\", Value: wimStatus, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" }); //Parameter for getting ShiftType text on Report viewer\r\n        parameter.push({ Param: \"Alls\", Value: wimAll, DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n        parameter.push({ Param: \"Lane" +
"Direction\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: ");
            // The destination plaza id closes the common list. Callers then append their own plaza
            // parameter before posting.
            WriteLiteral("\"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#nullable restore
#line 413 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                                  // Written once more for the ProjectTypeID parameter. A missing
                                  // session value makes the parameter's value null.
                                  Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // wimoverloaddetail rebuilds the parameters through GetParam and adds a plaza
            // parameter based on project type and role. It posts the report name, the parameters
            // and the global custom flag to the Excel report action. The View choice sets that
            // flag to false before posting. While the request runs, the loader is shown, Generate
            // is disabled and the page is dimmed and made non-clickable. The complete callback
            // undoes the dimming.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
        return parameter;
    }



    function wimoverloaddetail() {

        var download = $('input[name=report]:checked', '.download_report');
        if (download.val() == ""view"") {
            useTransactionReportSp_custom = false;
        }
        else {
            useTransactionReportSp_custom;
        }

        parameter = GetParam();

        var reportName;

         if (");
#nullable restore
#line 432 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
        // Project type 1 sends the plaza from ViewData and uses the wimoverloaddetailNH2 report.
        // It adds NH2Custom = 1 only while the global custom flag is true.
        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 1)\r\n             {\r\n             parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 434 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                                          Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"string\" });\r\n\r\n     \r\n                 if (useTransactionReportSp_custom == true) {\r\n                     parameter.push({ Param: \"NH2Custom\", Value: 1, DbType: \"int32\" });\r\n                 }\r\n                 reportName = \'wimoverloaddetailNH2\';\r\n           \r\n             }\r\n\r\n            if (");
#nullable restore
#line 441 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
           // Project type 2 chooses by role: "si" sends the ViewData plaza under the name PLAZAID
           // with the NH2 report. Other roles send the PlazaList chosen in GetParam with the CT
           // report. For any other project type, reportName stays undefined.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 2)\r\n            {\r\n                if (PRole == \"si\") {\r\n                    parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 444 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                                         // Same ViewData plaza value as the type-1 branch, written
                                         // again into this branch's text.
                                         Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // The success callback treats an empty Result as no data. Otherwise, for CSV with the
            // custom flag on, it sets the "force" cookie to 2. It then passes the returned Result
            // to GetTransactionDetailFromExportedPath instead of parsing it.
            WriteLiteral(@", DbType: ""string"" });
                    reportName = 'wimoverloaddetailNH2';
                }
                else {
                    parameter.push({ Param: ""PlazaID"", Value: PlazaList, DbType: ""string"" });
                    reportName = 'wimoverloaddetailCT';
                }
               
             }

        $.ajax({
            type: 'POST',
            url: ""/Reporting/CancelPayment/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter, 'useCustomSp': useTransactionReportSp_custom }),
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
            success: function (Result) {
                if (Result != """") {
                    var download = $('input[name=report]:checked', '.download_report');
");
            // For CSV without the custom flag, Result is parsed as JSON and handed to
            // ExportWimOverloadToExcel. For View, it is parsed and an empty array shows "No record
            // found" and sends the carousel back to the filter face.
            WriteLiteral(@"                    if (download.val() == ""csv"") {
                        $("".loader"").hide();
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);

                        if (useTransactionReportSp_custom == true) {
                            docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                            GetTransactionDetailFromExportedPath(Result, ""wimoverloaddetail"", true);
                        }
                        else {
                            var newData = $.parseJSON(Result);
                            ExportWimOverloadToExcel(newData);
                        }
                    }
                    else {
                        var newData = $.parseJSON(Result);
                        if (newData.length == 0) {
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                            $(""#btnGenerateReport"").removeAttr(""disabled"", true);
          ");
            // A non-empty parsed result loads the grid through the Angular controller's
            // reloadData. The carousel then turns to the list face (index 1, angle -120 with three
            // cells), the row count is shown and the loader is cleared. An empty Result string
            // instead shows the alert and rotates back to the filter face.
            WriteLiteral(@"                  selectedIndex = 0;
                        }
                        else {
                            var download = $('input[name=report]:checked', '.download_report');
                            if (download.val() == ""csv"") {
                                $("".loader"").hide();
                                $(""#btnGenerateReport"").removeAttr(""disabled"", true);

                                if (useTransactionReportSp_custom == true) {
                                    docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                                    GetTransactionDetailFromExportedPath(Result, true);
                                }
                                else {
                                    ExportWimOverloadToExcel(newData);
                                }
                            }
                            else {
                                angular.element($('#divController')).scope().reloadData(newData);
 " +
"                               selectedIndex = 1;\r\n                                changeCarousel();\r\n                                $(\"#lblList\").removeAttr(\"hidden\");\r\n                                $(\"#lblTotalTrans\").text((newData.length));\r\n                                $(\"#btnGenerateReport\").removeAttr(\"disabled\", true);\r\n                                $(\".loader\").hide();\r\n                            }\r\n                        }\r\n                    }\r\n\r\n                }\r\n                else {\r\n                    $(\"#btnGenerateReport\").removeAttr(\"disabled\", true);\r\n                    $(\".loader\").hide();\r\n                    Message(\"No record found\", \"Alert\");\r\n                    selectedIndex = 0;\r\n                    rotateCarousel();\r\n                    TextBoxFocus();\r\n                }\r\n            },\r\n            complete: function () {\r\n            $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n      " +
"      // alert(jqXHR + \"    error\" + data + status);\r\n            $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            }\r\n        });\r\n    }\r\n\r\n    //function for Export into PDF\r\n    function ExportWimOverloadToPdf() {\r\n        parameter = GetParam();\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 544 "/Areas/Reporting/Views/ReportViewer/Wimoverloaddetail.cshtml"
                   // The PDF export always adds the ViewData plaza as PlazaID, whatever the
                   // project type or role. It then posts to the report viewer action.
                   Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // The report name is fixed to wimoverloaddetail_NH2, and the heading text is sent as
            // the report title with viewInGrid false. Any Result other than "error" or empty is a
            // file name. It is appended to the origin plus "/report-viewer/web/report/" for
            // DownloadPDFReport. For example, "r1.pdf" gives origin +
            // "/report-viewer/web/report/r1.pdf".
            WriteLiteral(", DbType: \"string\" });\r\n        var repName = \"\";\r\n        repName = \'wimoverloaddetail_NH2\';\r\n       \r\n\r\n            $.ajax({\r\n                type: \'POST\',\r\n                url: \"/Reporting/ReportViewer/GenerateReport\",\r\n                contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                data: ({ \'reportName\': repName, \'spParam\': parameter, \'Report\': $(\"#heading\").text(), \'viewInGrid\': false }),\r\n                async: true,\r\n                beforeSend: function () { $(\".loader\").show(); $(\"#btnGenerateReport\").attr(\"disabled\", true); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");},\r\n                success: function (Result) {\r\n                    if (Result != \"error\" && Result != \"\") {\r\n                        DownloadPDFReport(window.location.origin + \"/report-viewer/web/report/\" + Result, $(\"#heading\").text());\r\n                            $(\"#btnGenerateReport\").removeAttr(\"disabled\");\r\n                            $(\".loader\").hide" +
"();\r\n                            status = \"success\";\r\n                    }\r\n                    else {\r\n                        try {\r\n                            Message(\"No record found\", \"Alert\");\r\n                            $(\"#btnGenerateReport\").removeAttr(\"disabled\");\r\n                            $(\".loader\").hide();\r\n                            selectedIndex = 0;\r\n                            changeCarousel();\r\n                            status = \"error\";\r\n                        } catch (e) {\r\n                        }\r\n                    }\r\n                    TextBoxFocus();\r\n                },\r\n                complete: function () {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnGenerateReport\").removeAttr(\"disabled\");\r\n                    $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                },\r\n                error: function (data, status, jqXHR) {   // alert(jqXHR + \"    error\" + data + status);\r\n                    " +
"status = \"error\";\r\n                    $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n                }\r\n            });\r\n\r\n    }\r\n    \r\n   \r\n\r\n</script>\r\n\r\n<style>\r\n    .q-container .heading span {\r\n        float: right !important;\r\n    }   \r\n</style>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is filled by the view engine from the request's services
        /// before ExecuteAsync runs. The private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper available to the page. The page body shown here does not call it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper for serializing values into script. The page writes session values with
        /// Write instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model, contextualized by the view engine before
        /// rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
