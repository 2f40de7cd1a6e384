/*
 * Renders the exemption report filter page inside the shared layout. ExecuteAsync writes the page
 * top to bottom: a script include whose path is resolved on the server, an inline script that
 * shows or hides filters by role, the filter form with its empty dropdowns, and the functions that
 * validate, build parameters and request a report or an Excel export. Server values (session
 * roles, ProjectTypeID, ProjectID, ViewData["PlazaID"]) are read once during rendering and written
 * straight into the script text. In the browser, the script-level variables QRole, PRole,
 * PlazaType, IsGerParam and parameter are shared by every handler and function.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Dynamic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures.Buffers;
#line 2 "Areas/Reporting/Views/ReportViewer/ExemptionReport.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 4 "Areas/Reporting/Views/ReportViewer/ExemptionReport.cshtml"

#line default
#line hidden
    /// <summary>
    /// Links the class to its view path with a SHA1 checksum of the view content, so the hosting
    /// layer can match the class to its source file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6e92d995216c0045d2f454970312534eeb775a54", @"/Areas/Reporting/Views/ReportViewer/ExemptionReport.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ExemptionReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Created once and shared by every render. The tag helper reads this src value as
        /// "~/js/ExemptionReport.js" and writes it back in double quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ExemptionReport.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        /// <summary>
        /// Holds the context of the tag helper element currently being rendered. Begin replaces it
        /// and End restores the previous one, so it is valid only between those two calls.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// A separate runner for each page instance. It runs every tag helper attached to a context
        /// in order and fills that context's Output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Backing field for the lazily created scope manager. It stays null until a tag helper
        /// element is first rendered.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The manager is created on first use and reused after that. It is bound to this
                // page's writing-scope callbacks, so any tag helper body content is captured into
                // a buffer instead of going straight to the response.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in source order. Literal chunks and dynamic values alternate,
        /// and because several chunks split a JavaScript token across two calls, the order of these
        /// writes must stay exactly as it is.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#line 6 "Areas/Reporting/Views/ReportViewer/ExemptionReport.cshtml"
 
    // The layout is applied after this method finishes, so this page's output becomes the body of
    // the shared layout even though the assignment comes after the first write.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Opens a context for a script element with both start and end tags. The body delegate
            // is empty, so the element has no inner content. The string argument is a unique id
            // for this element.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "6e92d995216c0045d2f454970312534eeb775a543577", async() => {
            }
            );
            // This tag helper turns the "~/" prefix of the src attribute into a path rooted at the
            // application base, so the script loads correctly when the site is hosted under a
            // sub-path.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Attributes and helpers must be added before RunAsync, because the runner processes
            // only what the context holds at that moment.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If no helper set content, the empty body delegate is run to fill the content, so the
            // element still renders as a matching start and end tag pair.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Must follow the Write of Output. End pops this context and restores the outer one,
            // which keeps nested tag helper scopes balanced.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Starts the main script. QRole, PRole, PlazaType and IsGerParam begin as empty
            // strings and are filled further down with session values. Inside the ready handler,
            // the dropdowns are bound, today's date is set, and changing the plaza list rebinds
            // lane directions filtered by the chosen plaza id.
            WriteLiteral(@"
<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    var PlazaType = """";

    var IsGerParam = """";
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 0, false, false, true);
        BindComboDataReporting(""ddlUserId"", ""UserID"", ""concat(UserID,' (',mr.ShortDescription,')')"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", "" m.Active=1 and m.isApproved=1"", true, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlExemption"", ""exemption"", 0, false, false, false, true);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 0, false, false, true);


        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#divRealTime"").hide();
        $(""#ddlClosetollPlazaList"").on(""change"", function () {           
          ");
            // The Generate button does nothing unless IsValidControl returns true. The checked
            // "report" radio then picks the path: "csv" goes to GeneratedExcel, while "pdf" and
            // "view" both go to Exemption. The date fields get today's date as yyyy-mm-dd, with
            // month and day zero-padded by slice(-2): month index 2 becomes '03', and day 5
            // becomes '05'.
            WriteLiteral(@"  var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID=""+ Plazaid);
        });

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
             
                    var download = $('input[name=report]:checked', '.download_report');
                    if (download.val() == ""csv"") {
                        GeneratedExcel('ExemptionReport');
                    }
                    else {
                        Exemption();
                    }
              
            }
        });

        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice");
            // This chunk picks up mid-expression from the previous one. Reset relabels three
            // multi-select buttons as "All". Ticking RealTime fills both time inputs with the
            // current HH:MM (9:07 becomes '09:07') and shows them; clearing it hides them again.
            WriteLiteral(@"(-2) + '-' + ('0' + today.getDate()).slice(-2);


        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

     

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""displa");
            // Also continues mid-word ("displa" + "y"). After the plaza lists are bound, the chunk
            // opens the string literal that QRole's session value is written into.
            WriteLiteral("y\", \"none\");\r\n                $(\'#divToTime\').css(\"display\", \"none\");\r\n            }\r\n        });\r\n        BindPlaza(\"ddlClosetollPlazaList\", \"select\", 0);        \r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n\r\n        QRole = \"");
            // Lowercased so the script can compare against literals such as "msi" and "si". A
            // missing session key gives null, which writes nothing, so QRole stays an empty
            // string.
            Write(Context.Session.GetString("QRole")?.ToLower());
            WriteLiteral("\";\r\n        PRole = \"");
            Write(Context.Session.GetString("PRole")?.ToLower());
            WriteLiteral("\";\r\n        PlazaType = \"");
            // PlazaType is lowercased the same way; the hub branches later compare it to "h".
            Write(Context.Session.GetString("PlazaType")?.ToLower());
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
            // A missing ProjectTypeID writes the bare token null, so the script reads "null== 1",
            // which is false. A stored 1 writes "1== 1", which hides both the source and
            // destination plaza filters.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The si role with project type 2 shows the source and destination plaza filters.
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The msi/msi/type 2/hub case enables the source plaza select, hides user, operation
            // type, export and download controls, and shows RealTime. When the source plaza
            // changes, the destination list is rebound without that plaza: selecting id 7 adds
            // "PlazaID!=7". A value of 0 rebinds the list unfiltered.
            WriteLiteral("== 2) {\r\n            $(\"#DivSourcePlaza\").show();\r\n            $(\"#DivDestinationPlaza\").show();\r\n           // $(\".download_report\").hide();\r\n        }\r\n        else if (PRole == \"msi\" && QRole == \"msi\" && ");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 2 && PlazaType == \"h\") {\r\n            $(\"#ddlSourcePlaza\").removeAttr(\"disabled\");\r\n            $(\"#DivDestinationPlaza\").hide();\r\n            $(\"#divUser\").hide();\r\n            $(\"#btnExportData\").hide();\r\n            $(\"#divRealTime\").show();\r\n            $(\"#divOperationType\").hide();\r\n            $(\".download_report\").hide();\r\n\r\n            BindComboDataReporting(\"ddlSourcePlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n            $(\"#LaneDirection\").hide();\r\n            $(\'#ddlSourcePlaza \').on(\'change\', function () {\r\n                var plazaid = $(\"#ddlSourcePlaza\").val();\r\n                if (plazaid != 0) {\r\n\r\n                    BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0 and PlazaID!=\" + plazaid + \"\");\r\n                }\r\n                else {\r\n                    BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=");
            WriteLiteral(@"1 and IsSource=0"");
                }
            });
        }

         // Session for NH2.
        IsGerParam = ");
            // Written as a bare script token, not a quoted string, so a missing key yields
            // "IsGerParam = 0;". Later tests use loose equality with 1, so a stored "1" selects
            // the NH2 report and export variants.
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");
            WriteLiteral(@";


        if (PRole == ""msi"" && QRole == ""msi"" && ");
            // The same msi hub condition picks the class list source: hub users bind "classes",
            // and everyone else binds "auditsubclass".
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Closes the ready handler and the script, then writes the style block and the page
            // header. The header holds the message box, the loading indicator and a hidden back
            // link to this report's page.
            WriteLiteral("== 2 && PlazaType == \"h\") {\r\n            BindDDL(\"ddlClass\", \"classes\", 0, false, false, true);\r\n        }\r\n        else {            \r\n            BindDDL(\"ddlClass\", \"auditsubclass\", 0, false, false, true);\r\n        }\r\n\r\n    });\r\n\r\n\r\n</script>\r\n\r\n<style>\r\n\r\n\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n</style>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/Exemption");
            // The Export span calls GeneratedExcel directly, which skips IsValidControl. The msi
            // hub branch hides this span.
            WriteLiteral(@"Report"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('ExemptionReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            // The final argument, 0, means no value parts follow, so the attribute is written as
            // asp-controller="" with an empty value. This form is plain markup, so the browser
            // receives these attributes exactly as typed.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 7732, "\"", 7749, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 7780, "\"", 7793, 0);
            EndWriteAttribute();
            // The RealTime row is hidden by the ready handler and shown again only in the msi hub
            // branch. Its checkbox drives whether times are added to the dates.
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <br />
                            <div class=""w3-row"" id=""divRealTime"">
                                <div class=""w3-col s2"" style=""margin-left: 0px;width: 113px;top:10px;margin-top: -9px;"">
                                    <div class=""w3-col s6"">
                                        <label style=""font-size: 14px;"">RealTime</label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:80px;"">
                                    </div>

                                </div>
                            </div>
                            <br />

                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <div clas");
            // From Date is required. Its time input sits in divFromTime, which stays hidden until
            // RealTime is ticked.
            WriteLiteral(@"s=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:163px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-36px;"">
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            // With zero value parts, this writes required="" and autofocus="". Both are boolean
            // attributes, so their presence alone takes effect.
            BeginWriteAttribute("required", " required=\"", 9657, "\"", 9668, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 9688, "\"", 9700, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 98px;"">
                                            </div>
                                        </div>

                                    </div>
                                </div>

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <input type=""date"" id=""txtToDate"" style=""width: 163px;"" required />
                                        </div>
                                        <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:-36px;"">
                               ");
            // The To Date time input mirrors the From side. It is read only when RealTime is
            // checked, both in validation and in GetParam.
            WriteLiteral(@"             <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50""");
            BeginWriteAttribute("required", " required=\"", 10865, "\"", 10876, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 10896, "\"", 10908, 0);
            EndWriteAttribute();
            // The operation type select is required outside the hub branch. Its value is later
            // split on "-", and only the part before the first hyphen is sent as Validate.
            WriteLiteral(@" style=""width: 98px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"" id=""divOperationType"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:175px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>

                            </div>

                            <div class=""w3-row space"">
           ");
            // Shift, Class and User are multi-selects. An empty selection is sent as "0" for ids
            // and "All" for display text.
            WriteLiteral(@"                     <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"" style=""width:175px;"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</label>
                   ");
            WriteLiteral(@"                     </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Exemption Type</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlExemption"" style=""width:175px;"">
                                                <option>All</option>
             ");
            // Exemption type is a single select. Its value and visible text are both sent, as
            // ExemptionType and ExemptionTypeText.
            WriteLiteral(@"                               </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row space"">
                                <div class=""w3-col s4"" id=""divUser"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"" style=""width:175px;"">
                                                <option value=""0"">-SELECT-</option>
                                            </select>
                                        </div>
                                    </div>
         ");
            // The lane direction list is rebound whenever the plaza list changes. The hub branch
            // hides it.
            WriteLiteral(@"                       </div>

                                <div class=""w3-col s4"" id=""LaneDirection"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:175px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane No</label>
                                        </div>
                                        <div class=""w3-col s3""");
            // Lane numbers are a multi-select. GetParam turns them into a comma-separated LaneID,
            // or "0" when none is chosen.
            WriteLiteral(@" style=""width:190px"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>All</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-row space"">
                                <div class=""w3-col s4"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s6"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:175px;"">
       ");
            // The plaza name container starts hidden, yet its selection still feeds PlazaName and
            // the lane direction rebinding.
            WriteLiteral(@"                                     </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s4"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:175px;"" disabled>
                                                <option");
            // Writes one value part. The pre-filled option's value is ViewData["PlazaID"] and its
            // text is the session PlazaName. The select stays disabled unless the hub branch
            // removes that attribute.
            BeginWriteAttribute("value", " value=\"", 17773, "\"", 17801, 1);
#line 336 "Areas/Reporting/Views/ReportViewer/ExemptionReport.cshtml"
WriteAttributeValue("", 17781, ViewData["PlazaID"], 17781, 20, false);

#line default
#line hidden
            EndWriteAttribute();
            WriteLiteral(">");
            Write(Context.Session.GetString("PlazaName"));
            // The destination plaza list is filled by BindDDL on load and rebound when the source
            // plaza changes in the hub case.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s4"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width: 175px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                </div>


                           
                                <div class=""w3-col s5 w3-right"">
         ");
            // Excel ("csv") is checked by default. The View radio sits in the outer
            // .download_report div, so the checked-radio lookup scoped to '.download_report' still
            // finds it.
            WriteLiteral(@"                           <div class=""download_report"">
                                        <div class=""download_report"" style=""margin-top:-0px"">
                                            Download
                                            <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                            <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                        </div>
                                        <input type=""radio"" name=""report"" value=""view"" />View
                                    </div>

                                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                    <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate ></button>
                                </div>
                            </div>
                        </for");
            // The second carousel cell holds the report output container. The reset handler calls
            // GetCurrentSystemDate through setTimeout because the form's reset event fires before
            // the browser restores default values. Setting the dates at once would be overwritten,
            // and deferring lets today's date win.
            WriteLiteral(@"m>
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
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /********************************");
            // cellCount is fixed at 3, so theta is 360/3 = 120 degrees. The filter, list and
            // validate buttons set selectedIndex to 0, 1 or 2 and rotate to that face.
            WriteLiteral(@"*********************************************/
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
        rotateFn = isHorizontal ?");
            // The angle is theta × index × -1, so index 1 rotates to -120 degrees, behind a
            // translateZ of -radius. The count details show only when index is above 0. Next
            // always jumps to index 2, while Previous steps back one.
            WriteLiteral(@" 'rotateY' : 'rotateX';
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
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
               ");
            // changeCarousel is called before its declaration, which works because function
            // declarations are hoisted. The radius is round((size / 2) / tan(π / cellCount)): a
            // 1200px width gives 600 / 1.732 = 346. Cells with index below cellCount are placed at
            // theta × i; any others are hidden and untransformed.
            WriteLiteral(@" var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");

        if (QRole == ""msi"" && PRole == ""msi"" && ");
            // Each check runs only while status is still true, so the first failure stops the
            // chain and only its message appears. The hub case checks the times and the combined
            // date-time order when RealTime is on. Other cases require an operation type instead.
            // The date limits and the order check apply to all cases.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@"== 2 && PlazaType == ""h"") {
            //if (status == true) status = RequiredDropdown(""ddlSourcePlaza"", ""Source plaza required"");
            var isRealTime = $('#chkRealTime').prop('checked');
            if (isRealTime == true) {
                if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
                if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
                if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
            }
        }
        else {
            if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        }

        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status");
            // GetParam empties the shared parameter array before rebuilding it. When RealTime is
            // on, ":00" seconds are appended, so a date plus time 09:07 becomes "<date> 09:07:00".
            // Otherwise the plain date strings are sent.
            WriteLiteral(@" = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    //Function for search button click after filter on UI
    var parameter = [];

    function GetParam() {

         parameter = [];
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            var FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            var ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            var FromDate = $(""#txtFromDate"").val();
            var ToDate = $(""#txtToDate"").val();
        }


        var projectId = ");
            // The session ProjectID is written as a bare number for the ProjectID parameter.
            Write(Context.Session.GetInt32("ProjectID"));
            // Trailing commas are stripped with /,\s*$/, so "1,2," becomes "1,2". An empty result
            // becomes "0" for ids or "All" for display text. An empty lane direction becomes 0.
            WriteLiteral(@";
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
    ");
            WriteLiteral(@"    var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var ExemptionType = $(""#ddlExemption"").val();
        var ExemptionTypeText = $(""#ddlExemption :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var LaneNo = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");

        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: userId, DbType: ""string"" });
        parameter.push({ Param: ""vehicleClass"", Value: vehicleClass, DbType: ""string"" });
        parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText,");
            WriteLiteral(@" DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // Written with the same null fallback as the role checks. The report's ProjectTypeID
            // therefore matches the branch the script ran.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionType"", Value: ExemptionType, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionTypeText"", Value: ExemptionTypeText, DbType: ""string"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
        parameter.push({ Param: ""LaneID"", Value: LaneNo, DbType: ""string"" });
        return parameter;
    }
    function Exemption() {
        parameter = GetParam();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        switch (");
            // The session value becomes the switch subject. With "null", or any value other than 1
            // or 2, no case matches, so Exemption builds parameters but requests no report.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@")
        {
            case 1:
                parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                parameter.push({ Param: ""PLAZAID"", Value: ");
            // Type 1 adds Validate and PLAZAID from ViewData. IsGerParam equal to 1 chooses the
            // ExemptionReport_NH2 report instead of ExemptionReport.
            Write(ViewData["PlazaID"]);
            WriteLiteral(@", DbType: ""int32"" });
                if (IsGerParam == 1) {
                    GenerateReport('ExemptionReport_NH2', parameter, $(""#heading"").text());
                }
                else {
                    GenerateReport('ExemptionReport', parameter, $(""#heading"").text());
                }

                break;
            case 2:
                if (PRole == ""si"") {
                    parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                    parameter.push({ Param: ""PLAZAID"", Value: ");
            // Type 2 with the si role sends the same two extra parameters and the standard report.
            // Any other type 2 role, apart from the msi hub case, requests nothing.
            Write(ViewData["PlazaID"]);
            // In the hub case, Validate is fixed at 1, and PLAZAIDS comes from the source plaza.
            // The source value becomes "0" only when it reads exactly "All". IsRealTime is sent as
            // 1 or 0.
            WriteLiteral(@", DbType: ""int32"" });
                   // $('input[name=report]:checked', '.download_report').val(""view"");
                    GenerateReport('ExemptionReport', parameter, $(""#heading"").text());
                }
                else if (QRole == ""msi"" && PRole == ""msi"" && PlazaType == ""h"") {
                    var destinationPlazaName = GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """");
                    var SourcePlazaName = GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """");
                    var SourcePlaza = GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """") == ""All"" ? ""0"" : GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """");

                    var fromTime = $(""#txtStartTimeTrans"").val();
                    var ToTime = $(""#txtEndTimeTrans"").val();
                    var isRealTime = $('#chkRealTime').prop('chec");
            WriteLiteral(@"ked');
                    if (isRealTime == true) {
                        var FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
                        var ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
                    }
                    else {
                        var FromDate = $(""#txtFromDate"").val();
                        var ToDate = $(""#txtToDate"").val();
                    }
                    parameter.push({ Param: ""Validate"", Value: 1, DbType: ""int32"" });
                    parameter.push({ Param: ""PLAZAIDS"", Value: SourcePlaza, DbType: ""int32"" });
                    parameter.push({ Param: ""SourcePlazaName"", Value: SourcePlazaName, DbType: ""string"" });
                    parameter.push({ Param: ""DestinationPlazaName"", Value: destinationPlazaName, DbType: ""string"" });
                    parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });

                    $('input[name=report]:checked', '.download_repo");
            // Before requesting the MSI class-wise report, the hub case forces the checked radio
            // to "view".
            WriteLiteral(@"rt').val(""view"");

                    GenerateReport('ExemptionReportClasswiseMSI', parameter, $(""#heading"").text());
                }
            break;
        }
    }


    function GeneratedExcel(reportName, asyncronous = true) {

        parameter = GetParam();
        var isRealTime = $('#chkRealTime').prop('checked');
        var validate = $(""#ddlOperationType"").val().split(""-"");
         switch (");
            // GeneratedExcel adds the same type-specific parameters as Exemption, but never calls
            // GenerateReport. It posts the report name and parameter list for export, so the two
            // functions' switch blocks must be kept in step.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@")
         {
             case 1:
                parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                parameter.push({ Param: ""PLAZAID"", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(@", DbType: ""int32"" });
        
                break;
             case 2:

                if (PRole == ""si"") {
                    parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                    parameter.push({ Param: ""PLAZAID"", Value: ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(@", DbType: ""int32"" });

                }
                else if (QRole == ""msi"" && PRole == ""msi"" && PlazaType == ""h"") {
                    var destinationPlazaName = GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """");
                    var SourcePlazaName = GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """");
                    var SourcePlaza = GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """") == ""All"" ? ""0"" : GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """");
                    parameter.push({ Param: ""Validate"", Value: 1, DbType: ""int32"" });
                    parameter.push({ Param: ""PLAZAIDS"", Value: SourcePlaza, DbType: ""int32"" });
                    parameter.push({ Param: ""SourcePlazaName"", Value: SourcePlazaName, DbType: ""string"" });
                    parameter.push({ Param: ""DestinationPlazaName"", Value: dest");
            // During the POST, the body is dimmed and the Export button blocked. A non-empty
            // result is exported with the NH2 or standard exporter, chosen by IsGerParam. An empty
            // result shows "No record found". The complete and error handlers re-enable the body,
            // so a failed request does not leave the page locked.
            WriteLiteral(@"inationPlazaName, DbType: ""string"" });
                    parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });

                }
            break;
        }
                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/ReportViewer/GeneratedExcel"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""#btnExportData"").css({ ""pointer-events"": ""none"" }); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1""); },
                    success: function (Result) {                      
                        if (Result != """") {
                            $("".loader"").hide();
                            $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""aut");
            WriteLiteral(@"o"" });
                            $(""#btnExportData"").removeAttr(""style"");

                            if (IsGerParam == 1) {
                                ExporttoExcel_NH2(Result, reportName);
                            }
                            else {
                                ExporttoExcel(Result, reportName);
                            }

                        }
                        else {
                            $(""#btnExportData"").removeAttr(""style"");
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                        }
                    },
                    complete: function () {
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                        $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                        // alert(jqXHR + ""    error"" + d");
            WriteLiteral("ata + status);\r\n                    }\r\n                });\r\n\r\n    }\r\n\r\n\r\n\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are assigned by the view activator before ExecuteAsync runs, which is why
        /// their setters are private.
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
