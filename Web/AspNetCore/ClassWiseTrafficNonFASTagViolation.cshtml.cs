/*
 * Renders a report filter page for class-wise traffic and non-FASTag violations. ExecuteAsync sets
 * the shared layout, then emits a script element whose `~/` src is resolved by
 * UrlResolutionTagHelper. It then writes one long block of CSS, HTML and JavaScript, and splices
 * in session values (QRole, PRole, PlazaType, ProjectTypeID, ProjectID, PlazaName) and
 * ViewData["PlazaID"]. In the browser, the script uses those spliced values to show or hide
 * filters, validate the form, build a parameter list and call GenerateReport. GeneratedExcel later
 * posts the same page-level reportName and parameter to the export action, so export only sends
 * what the last Generate built.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    
    #line 5 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    #line 4 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
    using Microsoft.Extensions.Configuration;
    
    #line default
    #line hidden
    #line 3 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
    using System.Data;
    
    #line default
    #line hidden
    #line 2 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
    
    #line default
    #line hidden
    #line 1 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// The attribute pairs a SHA1 hash with the view's source path so the Razor hosting layer can
    /// tell whether this class still matches that .cshtml file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c66b08314739b724db2e07d5e08071eed518341f", @"/Areas/Reporting/Views/ExcelExportReport/ClassWiseTrafficNonFASTagViolation.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ClassWiseTrafficNonFASTagViolation : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Holds the execution context of the tag helper element being rendered;
        /// __tagHelperScopeManager.Begin assigns it and End replaces it with the enclosing context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager; it stays null until the property is
        /// first read in ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The manager is built once per page instance and reused for every later Begin and
                // End pair.
                if (__backed__tagHelperScopeManager == null)
                {
                    // Passing StartTagHelperWritingScope and EndTagHelperWritingScope lets a tag
                    // helper's child content be buffered apart from the main page output.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// A new UrlResolutionTagHelper is created for the script element each time the page runs;
        /// this field only keeps it between creation and adding it to the context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Output is written strictly in source order; WriteLiteral emits text as is, while Write
        /// HTML-encodes values, so a quote inside a session string reaches the script as an HTML
        /// entity.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The leading line breaks stand for the directive lines at the top of the view.
            WriteLiteral("\r\n\r\n");
#line 7 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
  
    // Setting Layout makes everything written below render as the body of the shared
    // _Layout.cshtml.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral("\r\n");
            // Begins a script element that keeps both start and end tags; the child content
            // delegate is empty, so the element carries no inline body.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "c66b08314739b724db2e07d5e08071eed518341f3801", async() => {
            }
            );
            // The helper must be created and added before RunAsync, or the src attribute would not
            // be rewritten.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Adds the src attribute with value ~/js/ClassWiseTrafficNonFASTagViolation.js;
            // UrlResolutionTagHelper turns the leading ~ into the app base path, so with a
            // PathBase of /app it becomes /app/js/ClassWiseTrafficNonFASTagViolation.js.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs every helper added to this context against the element's output.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper has set the content, the child content delegate is run so the output
            // still has its (here empty) body.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished script element to the page before the inline script that depends
            // on the loaded file.
            Write(__tagHelperExecutionContext.Output);
            // End pops this element's scope and gives back the outer context; this must pair with
            // the Begin above.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Styles plus the start of the inline script; QRole, PRole and PlazaType are declared
            // at page level because IsValidControl, ClassWiseNonFASTagViolation and GeneratedExcel
            // all read them after the ready handler fills them.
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
    var PlazaType = """";
    $(document).ready(function () {
        BindComboDataReporting(""ddlShift"", ""ShiftId"", ""ShiftsType"", ""moperationshift"", ""Active=1 And IsApproved=1"", true);
        BindComboDataReporting(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"", true, true);
        BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
        BindComboDataReporting(""ddlUser"", ""UserID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1"", true, true);
        BindTwoColumn(""ddlOperationType"", ""MTTTID,TypeID,Description"", ""mtollxperttabletype"", ""TypeID=29 and Active=1 and isApproved=1"");
        //BindComboDataReporting(""ddlClass"", ""mcs.SubClassID"", ""mcs.ShortDescriptio");
            // This literal carries on the commented-out ddlClass call from the previous chunk;
            // then the Generate button runs ClassWiseNonFASTagViolation only when IsValidControl
            // returns true, and Reset sets three multi-select captions back to All.
            WriteLiteral(@"n"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder"", true);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    ClassWiseNonFASTagViolation();
                }
            }
        });


        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

        QRole = """);
#line 47 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
               // The session value is lowercased before it goes between the JS quotes, so the
               // script compares against lowercase strings such as "msi"; if the session has no
               // QRole, ToLower throws and the page stops rendering.
               Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PRole = \"");
#line 48 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
           // PRole goes through the same lowercase step and has the same requirement that the
           // session key exist.
           Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n        PlazaType = \"");
#line 49 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
               // PlazaType is lowercased so the script's test PlazaType == "h" matches regardless
               // of stored case.
               Write(Context.Session.GetString("PlazaType").ToLower());

#line default
#line hidden
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#line 51 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                          // Casting to object lets ?? fall back to the string "null", so the
                          // script gets a bare literal: with ProjectTypeID 1 the test reads PRole
                          // == "open" || 1== 1 and is true for any role; with no value it reads
                          // null== 1 and falls to the next branch.
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n            $(\"#DivSourcePlaza\").hide();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n        }\r\n        else if (PRole == \"si\" && ");
#line 54 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                // For the si role on project type 2, both plaza selectors are
                                // shown and the destination list is bound from mplazas.
                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n            $(\"#DivSourcePlaza\").show();\r\n            $(\"#DivDestinationPlaza\").show();\r\n            BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n        }\r\n        else if (QRole == \"msi\" && PRole==\"msi\" && ");
#line 58 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                          // The third branch needs all four conditions at once:
                                          // QRole and PRole both msi, project type 2 and PlazaType
                                          // h.
                                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // In that branch the source plaza is enabled, and the user, operation type,
            // destination and lane direction sections are hidden. Choosing a source plaza rebinds
            // destinations without it: plaza 5 adds PlazaID!=5 to the filter, while value 0
            // restores the full list.
            WriteLiteral("== 2 && PlazaType == \"h\") {\r\n            $(\"#ddlSourcePlaza\").attr(\"disabled\", false);\r\n            $(\"#divUser\").hide();\r\n            $(\"#DivSourcePlaza\").show();\r\n            $(\"#DivDestinationPlaza\").hide();\r\n            $(\"#divOperationType\").hide();\r\n            BindComboDataReporting(\"ddlSourcePlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n            BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n            $(\"#DivLaneDirection\").hide();\r\n            $(\'#ddlSourcePlaza \').on(\'change\', function () {\r\n                var plazaid = $(\"#ddlSourcePlaza\").val();\r\n                if (plazaid != 0) {\r\n\r\n                    BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0 and PlazaID!=\" + plazaid + \"\");\r\n                }\r\n                else {\r\n           ");
            // Message box, heading and a hidden back/export bar; the Export span calls
            // GeneratedExcel, which relies on parameter and reportName already set by a Generate
            // click.
            WriteLiteral("         BindComboDataReporting(\"ddlDestinationPlaza\", \"PlazaID\", \"Description\", \"mplazas\", \"Active=1 and IsApproved=1 and IsSource=0\");\r\n                }\r\n            });\r\n        }\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ExcelExportReport/ClassWiseTrafficNonFASTagViolation\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel()\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n            </div>\r\n     ");
            // The filter form is never submitted as a post, because the Generate button is
            // type=button and handled in script; both date inputs are marked required.
            WriteLiteral(@"   </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post"" asp-controller="""" enctype=""multipart/form-data"" asp-action="""" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
              ");
            // The lane select allows several choices; its values are later joined by GetComboItems
            // into a comma list for LaneID.
            WriteLiteral(@"                          </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:155px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col");
            // The divUser wrapper carries an id so the msi hub branch can hide the whole user
            // filter.
            WriteLiteral(@" s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""divUser"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                     ");
            // Shift is multi-select like lane; its text is also sent as ShiftTypeText for display
            // on the report.
            WriteLiteral(@"           <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <br />
                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivLaneDirection"">
                                    <div class=""w3-row"">
                                  ");
            // Lane direction and operation type are single selects; operation type is marked
            // required, and IsValidControl enforces it outside the msi hub case.
            WriteLiteral(@"      <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:172px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""divOperationType"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:175px;height:32px"">
                         ");
            // The plaza select starts disabled with a single option, so most roles see only their
            // own session plaza; only the msi hub branch enables it.
            WriteLiteral("                               </select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                                <div class=\"w3-col s3\" id=\"DivSourcePlaza\">\r\n                                    <div class=\"w3-row\">\r\n                                        <div class=\"w3-col s4\">\r\n                                            <label>Plaza</label>\r\n                                        </div>\r\n                                        <div class=\"w3-col s3\">\r\n                                            <select id=\"ddlSourcePlaza\" style=\"width: 175px; height: 32px \" disabled>\r\n                                                <option");
            // Opens the value attribute; the numbers are source offsets and the last argument says
            // one value part follows.
            BeginWriteAttribute("value", " value=\"", 11213, "\"", 11241, 1);
#line 133 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
// ViewData["PlazaID"] becomes the option's value, HTML-encoded like any other written value.
WriteAttributeValue("", 11221, ViewData["PlazaID"], 11221, 20, false);

#line default
#line hidden
            // Closes the value attribute with its suffix quote before the id literal continues.
            EndWriteAttribute();
            WriteLiteral(" id=\"otplazaId\">");
#line 133 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                                                   // The option text is the session PlazaName, so the
                                                                   // disabled select shows the user's plaza by name.
                                                                   Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
            // The destination plaza select stays empty unless one of the project type 2 branches
            // binds it.
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-row space"">
                                
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width:175px; height:32px "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                     ");
            // Reset clears the form; GetCurrentSystemDate fills both dates as yyyy-mm-dd, padding
            // with ('0' + n).slice(-2), so month 3 becomes 03 and day 17 stays 17.
            WriteLiteral(@"       </div>
                            <br />
                            <br />
                            <div class=""w3-col s2 w3-right"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>


                        </div>
                    </form>

                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y:auto!important; overflow-x:hidden!important;margin-top:20px; height:450px""></div>
        </div>
    </div>
</div>

<script>

     function GetCurrentSystemDate() {
         var today = new Date();
         document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + t");
            // The reset handler uses setTimeout so today's date is written after the browser
            // finishes clearing the inputs; without the delay, the reset would wipe the refilled
            // dates. Cells are sized to the window height minus 150 px.
            WriteLiteral(@"oday.getDate()).slice(-2);
         document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
     }
     $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
        var windHeight = $(window).height();
        $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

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
        var rotat");
            // rotateCarousel turns the ring by theta times selectedIndex, negated. With cellCount
            // 3, theta is 120, so index 1 gives -120deg and index 2 gives -240deg. The count
            // details are visible only past index 0.
            WriteLiteral(@"eFn = isHorizontal ? 'rotateY' : 'rotateX';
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
            var angle = theta * selectedIndex * -1;
            carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
                rotateFn + '(' + angle + 'deg)';
            $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
        }

        $('.previous-button').click(function () {
            selectedIndex--
            rotateCarou");
            // The next button jumps straight to index 2. changeCarousel runs once at load and sets
            // the radius to round((cellSize/2)/tan(PI/cellCount)), so a 900 px width gives
            // 450/1.732, about 260 px. Each of the first three cells is rotated 120 deg times its
            // index, and any extra cells are hidden.
            WriteLiteral(@"sel();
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
                    cell.style.transform = 'none';
                }
            }

            rotateCarousel();
        }


    //Fu");
            // Each check runs only while status is still true, so the first failing check's
            // message is the one shown and later checks are skipped.
            WriteLiteral(@"nction for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
       
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (QRole == ""msi"" && PRole==""msi"" && ");
#line 292 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                  // Project type is spliced in as a literal again, so the msi hub
                                  // condition matches the one in the ready handler.
                                  Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The msi hub case skips the operation type check because that section is hidden
            // there. The page-level parameter, LaneNo, user and reportName outlive the call so
            // GeneratedExcel can resend them, and parameter is reset on each Generate so earlier
            // runs do not pile up.
            WriteLiteral(@"== 2 && PlazaType == ""h"")
        {
            //if (status == true) status = RequiredDropdown(""ddlSourcePlaza"", ""Source plaza required"");
        }
        else {
            if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        }

        return status;
    }

    var parameter = [];
    var LaneNo;
    var user;
    var reportName;
    function ClassWiseNonFASTagViolation() {
        parameter = [];
        var l = document.querySelector(""#ms-list-2 > div > a"").text;
        var s = document.querySelector(""#ms-list-1 > div > a"").text;

        var ProjectID = ");
#line 313 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                   // ProjectID is written as a bare number into the script.
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // Trailing commas and spaces are stripped with /,\s*$/, so "3,5, " becomes "3,5". An
            // empty ID list becomes "0" and an empty text list becomes "All". The operation type
            // value is split on "-" and its first part later serves as Validate. An empty lane
            // direction becomes 0.
            WriteLiteral(";\r\n        var fromDate = $(\"#txtFromDate\").val();\r\n        var toDate = $(\"#txtToDate\").val();\r\n        var Lane = GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n        var Shift = GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n        var ShiftTypeText = GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n        LaneNo = GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n\r\n        var validate = $(\"#ddlOperationType\").val().split(\"-\");\r\n        user = GetComboItems(\"ddlUser\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlUser\").replace(/,\\s*$/, \"\");\r\n\r\n        var LaneDirection = $(\"#ddlLaneDirection\").val() == \"\" ? 0 : $.trim($(\"#ddlLaneDirection\").val());\r\n        var DirectionName = $(\"#ddlLaneDirection :sele" +
                "cted\").text() == \"\" ? \"All\" : $(\"#ddlLaneDirection :selected\").text();\r\n        var destinationPlazaId = $(\"#ddlDestinationPlaza\").val();\r\n\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"FromDate\", Value: fromDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"date\" });\r\n        parameter.push({ Param: \"Shift\", Value: Shift, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: Lane, DbType: \"string\" });\r\n        parameter.push({ Param: \"UserID\", Value: user, DbType: \"string\" });\r\n        parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" }); //Parameter for getting ShiftType text on Report viewer\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n       \r\n        parameter.pu");
            // ProjectTypeID goes in as a numeric literal, or null when the session lacks it.
            WriteLiteral(@"sh({ Param: ""ProjectTypeID"", Value: ");
#line 330 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                                        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // An empty destination select yields null from val(), which is sent as 0. The switch
            // value is the same spliced literal, so a missing project type matches no case and no
            // report is requested.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId == null ? 0 : destinationPlazaId, DbType: \"int32\" });\r\n\r\n        switch (");
#line 332 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 1, Validate comes from the operation type prefix and PLAZAID from
            // ViewData, then the standard report is requested with the heading text as its title.
            WriteLiteral(@")
        {
            case 1:
                parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                parameter.push({ Param: ""PLAZAID"", Value: ");
#line 335 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                                     // ViewData["PlazaID"] is written bare as a number
                                                     // inside the pushed object.
                                                     Write(ViewData["PlazaID"]);

#line default
#line hidden
            // In project type 2, the si role takes the same path as project type 1.
            WriteLiteral(@", DbType: ""int32"" });
                reportName = 'ClassWiseTrafficNonFASTagViolation';
                GenerateReport(reportName, parameter, $(""#heading"").text());
                break;
            case 2:
                if (PRole == ""si"") {
                    parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
                    parameter.push({ Param: ""PLAZAID"", Value: ");
#line 340 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                                         // Same ViewData plaza ID as in case 1, so si users
                                                         // report on the plaza set for the page.
                                                         Write(ViewData["PlazaID"]);

#line default
#line hidden
            // In the msi hub case, Validate is fixed at 1, source and destination names are added
            // for display, and the MSI report variant is requested. Other roles on type 2 push
            // parameters but generate nothing.
            WriteLiteral(@", DbType: ""int32"" });
                    reportName = 'ClassWiseTrafficNonFASTagViolation';
                    GenerateReport(reportName, parameter, $(""#heading"").text());
                }
                else if (QRole == ""msi"" && PRole == ""msi"" && PlazaType == ""h"") {
                    var destinationPlazaName = GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlDestinationPlaza"").replace(/,\s*$/, """");
                    var SourcePlazaName = GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlSourcePlaza"").replace(/,\s*$/, """");
                    var SourcePlaza = GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """") == ""All"" ? ""0"" : GetComboItems(""ddlSourcePlaza"").replace(/,\s*$/, """");
                    parameter.push({ Param: ""Validate"", Value: 1, DbType: ""int32"" });
                    parameter.push({ Param: ""PlazaID"", Value: SourcePlaza, DbType: ""int32"" });
                    parameter.push({ ");
            // GeneratedExcel posts form-encoded data; jQuery expands the parameter array into
            // bracketed keys such as spParam[0][Param]. The call is asynchronous unless false is
            // passed.
            WriteLiteral(@"Param: ""SourcePlazaName"", Value: SourcePlazaName, DbType: ""string"" });
                    parameter.push({ Param: ""destinationPlazaName"", Value: destinationPlazaName, DbType: ""string"" });
                    reportName = 'ClassWiseTrafficNonFASTagViolationMSI'
                    GenerateReport(reportName, parameter, $(""#heading"").text());
                }
            break;
        }
    }


    function GeneratedExcel(asyncronous = true) {
        $.ajax({
            type: 'POST',
            url: ""/Reporting/ExcelExportReport/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""Enaabled"", true); },
            success: function (Result) {
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                   ");
            // The response text is parsed as JSON and must have a Table array; a non-empty table
            // is handed to an exporter chosen by the same role tests used at load.
            WriteLiteral("         $(\".loader\").hide();\r\n                        if (PRole == \"open\" || ");
#line 403 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                          // Project type 1, or the open role, uses
                                          // excelexportOPEN.
                                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1) {\r\n                            excelexportOPEN(data);\r\n                         }\r\n                        else if (PRole == \"si\" && ");
#line 406 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                              // The si role on project type 2 uses excelexportOPEN
                                              // as well.
                                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2) {\r\n                            excelexportOPEN(data);\r\n                        }\r\n                        else if (QRole == \"msi\" && PRole==\"msi\" && ");
#line 409 "..\..\Areas\Reporting\Views\ExcelExportReport\ClassWiseTrafficNonFASTagViolation.cshtml"
                                                         // Only the msi hub combination uses excelexportMSI;
                                                         // any other combination gets no file and no message.
                                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // An empty Table shows "No record found". complete hides the loader after both success
            // and error, and the error handler takes no action.
            WriteLiteral("== 2 && PlazaType == \"h\") {\r\n                            excelexportMSI(data);\r\n                        }\r\n                }\r\n\r\n                else {\r\n                    $(\".loader\").hide();\r\n                    Message(\"No record found\", \"Alert\");\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\".loader\").hide();\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n                // alert(jqXHR + \"    error\" + data + status);\r\n            }\r\n        });\r\n    }\r\n\r\n\r\n   \r\n\r\n\r\n\r\n</script>\r\n\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are set by property injection when the page is activated; their setters
        /// are private, so page code can only read them.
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
        /// <summary>
        /// One runner per page instance executes the tag helpers of each element during
        /// ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// The src attribute is static and read-only, so every render shares one instance; its
        /// double-quote style controls how the attribute is written out.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ClassWiseTrafficNonFASTagViolation.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
