/*
 * Renders the FasTag transaction search page as one ordered stream of writes. A script element for
 * ~/js/wheelzoom.js goes first and passes through UrlResolutionTagHelper; everything after it is
 * literal HTML, CSS and JavaScript, with a few server values spliced in: the session's
 * ProjectTypeID and ProjectID, ViewBag.mgeneralparameters and ViewData["PlazaID"]. The page lays
 * out three carousel cells: a filter form, an Angular ui-grid and a TransactionDetails partial. In
 * the browser, Search runs IsValidControl, then SearchEtcTransaction, which builds either objData
 * or the GetParameter list and posts it through SearchTransaction; the results reload the grid and
 * rotate the carousel to it. Many literals break mid-token, so neighbouring writes must be edited
 * together and kept in order.
 */
#pragma checksum "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "708babe792a2de2fb29a1e7f88635130cd4546f0"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 1 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"708babe792a2de2fb29a1e7f88635130cd4546f0", @"/Areas/FasTag/Views/ETCTransaction/Index.cshtml")]
    public class Areas_FasTag_Views_ETCTransaction_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Holds the context of the tag helper element being rendered. ExecuteAsync sets it from
        /// the scope manager's Begin and resets it from End, and only the one script element uses
        /// it.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Stays null until __tagHelperScopeManager is first read, so a page that never renders a
        /// tag helper never builds a scope manager.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Lazily created scope manager; each read after the first returns the same instance for
        /// this page object.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The null test is the only guard, so the first read creates the manager and every
                // later read reuses it.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The two delegates let the manager redirect output into a separate buffer
                    // while a tag helper's child content runs, then restore the page's own writer.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The single UrlResolutionTagHelper instance for the script element; ExecuteAsync assigns
        /// it just before adding it to the execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Unlike a plain literal-only page, this method really awaits, but only while the tag
        /// helper runner renders the script element; every write after that is synchronous and in
        /// source order.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opens a script element with both start and end tags. The empty async lambda is its
            // body, so the element has no child content, and the src attribute alone decides what
            // loads.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "708babe792a2de2fb29a1e7f88635130cd4546f03223", async() => {
            }
            );
            // Obtains the tag helper through the page's activator, so any services it needs are
            // supplied at this point rather than by this class.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            // Only helpers added to the context run, so without this line the ~/ path in src would
            // reach the browser unresolved.
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Adds src from the static attribute. Its value starts with ~/, and
            // UrlResolutionTagHelper rewrites that prefix against the application's path base; for
            // example, an app at the site root gets /js/wheelzoom.js.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs every helper in the context over the element; here that is just the URL
            // resolver.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // No helper here sets content, so IsContentModified is false and the empty body lambda
            // must still run to fill the output's content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished element, tags and resolved src included, into the page output at
            // this position, ahead of all literal content.
            Write(__tagHelperExecutionContext.Output);
            // Pops this element's scope. The field then holds whatever context enclosed the
            // script, and nothing does.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Separates the script element from the markup that follows.
            WriteLiteral("\r\n");
#line 5 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
  
    // The page's output becomes the body of the shared layout rather than a full document of its
    // own.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ready handler binds five dropdowns, fills today's date, and wires btnSearch so
            // that SearchEtcTransaction runs only when IsValidControl returns true. The keypress
            // handlers block special characters in the vehicle and tag fields. This literal ends
            // inside the selector string for txtTransactionNo, which the next write completes.
            WriteLiteral(@"

<style>
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(4);
        BindDDL(""ddlLaneName"", ""laneconfiguration"");
        BindDDL(""ddlTagClass"", ""auditSubclass"");
        BindDDL(""ddlShiftType"", ""shift"");
        BindDDL(""ddlCchStatus"", ""laneincidents"");
        BindDDL(""ddlProcessMode"", ""master"", 34);
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchEtcTransaction();
                }
            }
        });

        $(""#txtVehicleNo"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTagNo"").keypress(function (event) {
            ValidateSplChar(""txtTagNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTransactionNo");
            // Completes the txtTransactionNo selector and its numeric-only keypress check, then
            // ends with an open if condition that the next write fills with the project type.
            WriteLiteral("\").keypress(function (event) {\r\n            validNumber(\"txtTransactionNo\", \"Only numeric values are allowed\", event);\r\n        });\r\n\r\n        if (");
#line 33 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
         // GetInt32 returns a nullable int, and casting to object boxes a missing value as null,
         // so ?? substitutes the text null. A ProjectTypeID of 2 makes the script read if (2== 2)
         // and run the plaza block; a missing value gives if (null== 2), which is false.
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // For project type 2, the plaza row is shown, and a plaza id above 0 rebinds
            // ddlLaneName to active, approved lanes of that plaza, while 0 resets the lane list to
            // 0. BindPlaza and the focus run for every project type. The plaza list is then set to
            // the option at index 1, the first entry after the placeholder at index 0. Auditor
            // status shows only when process mode is 6 and gpIHMCLSDefaultValue is 1.
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
            $(""#ddlClosetollPlazaList"").on(""change"", function () {
                var id = $(""#ddlClosetollPlazaList"").val();
                if (id > 0) {
                    BindComboData(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1 And PlazaID = "" + id);
                } else { $(""#ddlLaneName"").val(0); }
            });
        }
        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        $(""#ddlClosetollPlazaList"").focus();

        //For select default plaza in case of ProjectTypeID=2
        const options = $('#ddlClosetollPlazaList option').toArray().map(it => $(it).val());
        $('#ddlClosetollPlazaList').val(options[1]);



        // Hide Bank Status on click of pending Response

        $(""#ddlProcessMode"").on(""change"", function () {
            if ($(""#ddlProcessMode"").val() == '6' && gpIHMCLSDefaultValue == 1) {
                $(""#divAuditorStatus"").show();

            }
 ");
            // The else branch hides auditor status and resets it to 0 (All), so a hidden filter
            // cannot carry an Accepted or Rejected choice into a search. DayDiffCustomDefaultValue
            // is assigned at the script's top level, so it is set while the page parses, before
            // any ready handler runs.
            WriteLiteral("           else {\r\n                $(\"#divAuditorStatus\").hide();\r\n                $(\"#ddlAuditorStatus\").val(0);\r\n\r\n            }\r\n        });\r\n\r\n\r\n    });\r\n\r\n    var DayDiffCustomDefaultValue;\r\n    DayDiffCustomDefaultValue = ");
#line 74 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
                          // The ViewBag value's text becomes the JavaScript expression on the
                          // right of the assignment; a value of 7 yields DayDiffCustomDefaultValue
                          // = 7. SearchEtcTransaction compares the searched day span against it.
                          Write(ViewBag.mgeneralparameters);

#line default
#line hidden
            // divTransDtl starts hidden and later holds online transaction details. The ng-app
            // root must match the module name BindTransactionview registers. The three header
            // labels rotate the carousel to the details, list and filter cells; lblEtcValidate and
            // lblList start hidden and are revealed once their cells have data. The literal stops
            // after id= and the next write supplies the value.
            WriteLiteral(@"

</script>
<div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>FasTag Transaction</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>

            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-validate""><label id=""lblEtcValidate"" hidden>Fastag Transaction </label></div>
                <div class=""validate_btnHeader tran-list""><label id=");
            // Supplies the lblList id value and opens the carousel; its first cell is the filter
            // form.
            WriteLiteral(@"""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <form method=""post""");
            // With a value count of zero, this writes the prefix and EndWriteAttribute writes the
            // closing quote, producing asp-controller="".
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4705, "\"", 4722, 0);
            // Closes the empty asp-controller attribute opened just above.
            EndWriteAttribute();
            // The same empty-attribute pattern, giving asp-action="". No code here runs a tag
            // helper on the form, so both attributes reach the browser as plain text.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4723, "\"", 4736, 0);
            // Closes the empty asp-action attribute.
            EndWriteAttribute();
            // The form's buttons are a reset and a plain button, so searching goes through the
            // btnSearch handler rather than a form post. The date radios carry value 1
            // (transaction date, checked by default) and 0 (tag read date); GetParameter filters
            // on Txnts for 1 and on RVRts otherwise. DivPlaza stays hidden unless the project-type
            // block shows it.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">
                    <div class=""w3-row"">
                        <div class=""w3-col s3"" style=""font-size:16px; margin-left: -1px;"">
                            Transaction Date <input id=""rdbTxntsDate"" type=""radio"" name=""DateStatus"" value=""1"" checked=""checked"" style=""width:15px;height:20px;"" />
                            &nbsp;Tag Read Date <input id=""rdbTagReadDate"" type=""radio"" name=""DateStatus"" value=""0"" style=""width:15px;height:20px;"" />
                        </div>
                    </div>
                    <div id=""DivPlaza"" hidden class=""w3-row"" style=""border:2px gray solid !important;padding:3px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                            </div>
            ");
            // Date inputs hold their value as yyyy-mm-dd. GetCurrentSystemDate fills that format,
            // and IsValidControl and GetParameter read it directly.
            WriteLiteral(@"                <div class=""w3-col s8"">
                                <select id=""ddlClosetollPlazaList"" style=""display:none"">
                                    <option value=""0"">-Plaza List-</option>
                                </select>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromdate"" required />
                                </div>
           ");
            // text-transform only changes how the vehicle number looks; the value read by the
            // script keeps the case the user typed.
            WriteLiteral(@"                 </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>To Date<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtTodate"" required />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Vehicle Number</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtVehicleNo"" maxlength=""15"" style=""text-transform:uppercase;"" />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col ");
            // txtTransactionNo accepts digits only, through the validNumber keypress handler bound
            // in the ready handler.
            WriteLiteral(@"s4"">
                                <label>Tag ID</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtTagNo"" maxlength=""30"" style=""width: 184px;"" />
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>FasTag Trxn No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTransactionNo"" maxlength=""30"" style=""width: 184px;"" />
                                </div>
                            </div>
                        </div>
      ");
            // The violation checkbox has no value attribute, so when checked its value is the HTML
            // default "on", which is why the script tests for "on". The static process-mode
            // options are 2 (All), 0 (Lane) and 1 (Handheld).
            WriteLiteral(@"                  <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Violation</label>
                            </div>
                            <div class=""w3-col s7"" style=""margin-left: 6px;"">
                                <input id=""checkviolation"" name=""violation"" class=""w3-check"" type=""checkbox"">
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Process Mode</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""width:12px;"">
                                    <select id=""ddlProcessMode"">
                                        <option value=""2"">All</option>
                     ");
            // The annual pass checkbox is read through prop('checked'), giving a boolean that the
            // script turns into 1 or 0.
            WriteLiteral(@"                   <option value=""0"">Lane</option>
                                        <option value=""1"">Handheld</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div id=""AnnualPass"">
                            <div class=""w3-col s3"">
                                <div class=""w3-col s4"">
                                    <label>
                                        Annual Pass
                                    </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"">
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"">
                            <div class=""w3-row"" id=""divAuditorStatus"" hidden>
       ");
            // The auditor status row starts hidden; the process-mode change handler shows it only
            // for value 6 and resets it to 0 when hiding.
            WriteLiteral(@"                         <div class=""w3-col s4"">
                                    <label>Auditor Status</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""width:12px;"">
                                    <select id=""ddlAuditorStatus"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Accepted</option>
                                        <option value=""2"">Rejected</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
            ");
            // The lane list is a multi-select whose selections GetComboItems or ReviewComboItems
            // gather into one comma-separated string.
            WriteLiteral("                    <label>Lane Name</label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlLaneName\"");
            // An empty multiple attribute still makes the select multi-choice, because HTML
            // boolean attributes are true whenever they are present.
            BeginWriteAttribute("multiple", " multiple=\"", 12096, "\"", 12107, 0);
            // Closes the empty multiple attribute on the lane list.
            EndWriteAttribute();
            // The placeholder option has no value attribute, so its value is its text, -Select-.
            WriteLiteral(@" style=""height:174px;"">
                                    <option>-Select-</option>
                                </select>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Class</label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlTagClass""");
            // The same empty multiple attribute, here on the tag class list.
            BeginWriteAttribute("multiple", " multiple=\"", 12608, "\"", 12619, 0);
            // Closes the tag class list's multiple attribute.
            EndWriteAttribute();
            // The shift list uses the same multi-select pattern, with a shorter box.
            WriteLiteral(@" style=""height:174px;"">
                                    <option>-Select-</option>
                                </select>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Shift</label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlShiftType""");
            // The same empty multiple attribute, here on the shift list.
            BeginWriteAttribute("multiple", " multiple=\"", 13121, "\"", 13132, 0);
            // Closes the shift list's multiple attribute.
            EndWriteAttribute();
            // The CCH status list follows the same multi-select pattern as the other three lists.
            WriteLiteral(@" style=""height:80px;"">
                                    <option>-Select-</option>
                                </select>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>CCH Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCchStatus""");
            // The same empty multiple attribute, here on the CCH status list.
            BeginWriteAttribute("multiple", " multiple=\"", 13708, "\"", 13719, 0);
            // Closes the CCH status list's multiple attribute.
            EndWriteAttribute();
            // Reset clears the form, and a handler further down refills both dates afterwards. The
            // second carousel cell, the grid, starts here; the literal stops inside the div's id
            // attribute.
            WriteLiteral(@" style=""height:174px;"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <div id");
            // TransactionCtrl is the controller that BindTransactionview registers, and
            // SearchTransaction reaches its scope through this element's id, divControllers.
            WriteLiteral("=\"divControllers\" ng-controller=\"TransactionCtrl\">\r\n                <label id=\"lblLoadingStatus\" style=\"margin: 2px 0px -30px 0px; font-size: 12px; font-weight: bold; float: left; color: orange !important\"></label>\r\n                <div class=\"heading\">\r\n                    <div class=\"w3-row\">\r\n");
            // Two export controls share the header. The span calls the Angular scope's export, and
            // the button calls ExportReport. SearchEtcTransaction shows one and hides the other,
            // depending on whether the report path is chosen. The grid div exists only while data
            // has rows; otherwise the watermark shows.
            WriteLiteral(@"                        <span id=""btnExportData"" hidden onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                        <button id=""btnExportDataCustom""  onclick=""ExportReport()"" title=""Export data"" style=""margin-top: -20px; padding: 4px; margin-left: 5px; border-radius: 3px; text-align: center; width: 100px; float: right; "">  Export <i class=""fa fa-file-excel-o""></i> </button>
                    </div>
                </div>
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>

        <!--------TRANSACTION DETALIS AREA-------------------------------------------------------------");
            // The third carousel cell holds the transaction details view.
            WriteLiteral("------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            ");
#line 451 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
       // Renders the TransactionDetails partial synchronously into the third cell, so its markup
       // loads with the page, before any row is clicked.
       Write(Html.Partial("TransactionDetails"));

#line default
#line hidden
            // GetCurrentSystemDate pads month and day with slice(-2): month 3 gives '03' from
            // '03', and month 12 gives '12' from '012'. The reset handler defers through
            // setTimeout because the browser resets fields only after the event, which would
            // otherwise wipe the new dates. Cells take the window height minus 150; a 900px window
            // gives 750px.
            WriteLiteral(@"
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromdate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtTodate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.ca");
            // Three cells are fixed. selectedIndex 0 is the filter, 1 the grid and 2 the details,
            // and the header labels set these indexes directly. etcTransactionListcustom is filled
            // with each search result and later passed to the detail functions.
            WriteLiteral(@"rousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];
    var etcTransactionListcustom = [];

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
        carousel.style.transform = 't");
            // The angle is theta times the index, negated: with theta 120, index 2 gives -240deg.
            // The whole carousel is pushed back by radius so the front cell keeps its size.
            // Transaction counts show only off the filter cell. The next button jumps straight to
            // index 2.
            WriteLiteral(@"ranslateZ(' + -radius + 'px) ' +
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
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translat");
            // theta = 360/3 = 120. radius = round((width/2)/tan(pi/3)); a 1200px carousel gives
            // round(600/1.732) = 346. Cell i sits at rotateY(120·i) translateZ(346px). Width and
            // height are measured once, when the script runs. BindTransactionview runs at parse
            // time, so the module exists before Angular starts the ng-app; its second argument is
            // ignored. IsValidControl runs each check only while status is still true, so only the
            // first failure's message shows.
            WriteLiteral(@"eZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    BindTransactionview([], []); //null for first time page load Grid


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromdate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtTodate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromdate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtTodate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromdate"", ""txtTodate"", ""To date should not be less than from date"");

        if (status == true) {
            var timeDiff = new Date($");
            // Dividing by 86400000 ms gives whole days. Inputs of the form yyyy-mm-dd parse as
            // midnight UTC, so the difference is exact. A span of 31 days passes and 32 fails, and
            // a failure returns focus to the From date.
            WriteLiteral("(\"#txtTodate\").val()) - new Date($(\"#txtFromdate\").val());\r\n            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));\r\n            if (daysDiff > 31) {\r\n                Message(\"From date and To date difference between in 30 days\", \"Alert\");\r\n                $(\"#txtFromdate\").focus();\r\n                status = false;\r\n            }\r\n            else {\r\n                status = true;\r\n            }\r\n        }\r\n\r\n\r\n        if (status == true) {\r\n            if (");
#line 685 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
             // The same session splice as in the ready handler; a plaza is required only when the
             // script reads 2== 2.
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // SearchEtcTransaction takes the report path only when all four hold: the span is at
            // least DayDiffCustomDefaultValue, the trimmed vehicle number is empty,
            // useTransactionReportSp_custom is true, and the project type is 1. For example, with
            // a threshold of 7, a 10-day search without a vehicle in a type 1 project takes it.
            WriteLiteral(@"== 2) {
                status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
            }
        }
        return status;
    }

    //Function for Search Etc Transaction on search button click after filter on UI
    function SearchEtcTransaction()
    {
        var timeDiff = new Date($(""#txtTodate"").val()) - new Date($(""#txtFromdate"").val());
        var txtVehicleNo = $(""#txtVehicleNo"").val().trim();
        daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
        if (daysDiff >= DayDiffCustomDefaultValue && txtVehicleNo == """" && useTransactionReportSp_custom == true && ");
#line 694 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
             // Completes the fourth condition with the session's ProjectTypeID, or the text null
             // when the session lacks it.
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Sets useTransactionReportSp for this search and shows only the export control that
            // matches it, so the grid span and the custom button are never both visible after a
            // search.
            WriteLiteral(@"== 1) {
            useTransactionReportSp = true;
            $(""#btnExportDataCustom"").show();
            $(""#btnExportData"").hide();

        } else {
            useTransactionReportSp = false;
            $(""#btnExportData"").show();
            $(""#btnExportDataCustom"").hide();

        }
        if (useTransactionReportSp_custom == true && useTransactionReportSp == true && ");
#line 704 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
     // The same ProjectTypeID splice, deciding between the stored-procedure parameters and
     // objData.
     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // On the report path only GetParameter runs; objData is declared with var in the else
            // branch and hoists, so it stays undefined there. Process mode is remapped: "1"→"0",
            // "2"→"1", "3"→"2", "4"→"3", "5"→"4", "6"→"5", and any other value, including "0",
            // gives "7".
            WriteLiteral(@"== 1) {
            parameter = GetParameter();

        }

        else {
            var IsTxntsDate = $(""input[name='DateStatus']:checked"").val()
            var trxnProcessType = $(""#ddlProcessMode"").val() == ""1"" ? ""0"" : $(""#ddlProcessMode"").val() == ""2"" ? ""1"" : $(""#ddlProcessMode"").val() == ""3"" ? ""2"" : $(""#ddlProcessMode"").val() == ""4"" ? ""3"" : $(""#ddlProcessMode"").val() == ""5"" ? ""4"" : $(""#ddlProcessMode"").val() == ""6"" ? ""5"" : ""7""; //change ddl values because in Lane Trxn table there are different type of values so that's why dynamic
            var AuditStatus = $(""#ddlAuditorStatus"").val();
            var AnnualPasstxt = $('#chkAnnualPass').prop('checked');
            var objData = {
                PlazaID: $(""#ddlClosetollPlazaList"").val(),
                FastagTransactionNumber: $(""#txtTransactionNo"").val(),
                StartDate: $(""#txtFromdate"").val(),
                EndDate: $(""#txtTodate"").val(),
                LaneID: GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == ");
            // Each multi-select value loses a trailing comma and any whitespace after it; for
            // example, "a,b, " becomes "a,b". A result equal to '0' in quotes is sent as plain
            // "0". A checked violation box ("on") sends "1", and the annual pass boolean becomes 1
            // or 0.
            WriteLiteral(@"""'0'"" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """"),
                TCSubClassID: GetComboItems(""ddlTagClass"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlTagClass"").replace(/,\s*$/, """"),
                ProcessMode: trxnProcessType,
                VehicleNo: $(""#txtVehicleNo"").val(),
                TagID: $(""#txtTagNo"").val(),
                ShiftID: GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """"),
                CCHStatus: GetComboItems(""ddlCchStatus"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlCchStatus"").replace(/,\s*$/, """"),
                IsViolation: ($(""input[name='violation']:checked"").val() == ""on"") ? ""1"" : ""0"",
                AnnualPass: (AnnualPasstxt == true ? 1 : 0),
                AuditorStatus: AuditStatus,
                IsTxntsDate: IsTxntsDate
            };
        }

        SearchTransaction(objData, ""/FasTag/ETCTransaction/SearchTransaction"",useTransactionRe");
            // Completes the useTransactionReportSp argument. The parameter array sits at script
            // scope, and GetParameter empties it at the start of each call, so repeated searches
            // do not stack old entries. The ProjectID assignment is filled by the next write.
            WriteLiteral("portSp);\r\n    }\r\n    var parameter = [];\r\n      function GetParameter() {\r\n     parameter = [];\r\n\r\n          var StartDate = $(\"#txtFromdate\").val();\r\n          var EndDate = $(\"#txtTodate\").val();\r\n          var ProjectID = ");
#line 740 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
                      // The session's ProjectID text becomes a JavaScript literal in the script.
                      Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // Empty combos and text boxes fall back to "0" or 0, and filled ones are trimmed. Each
            // lane entry keeps only the text before its first dash, so "12-North,14-South" becomes
            // "12,14".
            WriteLiteral(@";
          var ShiftType = ReviewComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : ReviewComboItems(""ddlShiftType"").replace(/,\s*$/, """");
          var FastagTransactionNumber = $(""#txtTransactionNo"").val() == """" ? 0 : $.trim($(""#txtTransactionNo"").val());
          var trxnProcessType = $(""#ddlProcessMode"").val() == ""1"" ? ""0"" : $(""#ddlProcessMode"").val() == ""2"" ? ""1"" : $(""#ddlProcessMode"").val() == ""3"" ? ""2"" : $(""#ddlProcessMode"").val() == ""4"" ? ""3"" : $(""#ddlProcessMode"").val() == ""5"" ? ""4"" : $(""#ddlProcessMode"").val() == ""6"" ? ""5"" : ""7""; //change ddl values because in Lane Trxn table there are different type of values so that's why dynamic
          var LaneID = ReviewComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : ReviewComboItems(""ddlLaneName"").replace(/,\s*$/, """");
          LaneID = LaneID != '0' ? LaneID.split(',').map(item => item.split('-')[0]).join(',') : '0';
          var VehicleNumber = $(""#txtVehicleNo"").val() == """" ? 0 : $.trim($(""#txtVehicleNo"").val());
       ");
            // _datetime is built as a text condition that casts either ftu.Txnts (radio value 1)
            // or ftu.RVRts to a date and compares it between the two chosen dates. It is sent as
            // the FiltDateBy parameter. The literal stops inside parameter.push.
            WriteLiteral(@"   var CardID = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
          var TCSubClassID = ReviewComboItems(""ddlTagClass"").replace(/,\s*$/, """") == """" ? ""0"" : ReviewComboItems(""ddlTagClass"").replace(/,\s*$/, """");
          var IsTxntsDate = $(""input[name='DateStatus']:checked"").val();
          var IsViolation = ($(""input[name='violation']:checked"").val() == ""on"") ? ""1"" : ""0"";
          var CCHStatus = ReviewComboItems(""ddlCchStatus"").replace(/,\s*$/, """") == """" ? ""0"" : ReviewComboItems(""ddlCchStatus"").replace(/,\s*$/, """");
         let _datetime = """";
          if (IsTxntsDate == ""1"") {
              _datetime = ""(CAST(ftu.Txnts AS DATE) BETWEEN  CAST('"" + StartDate + ""' AS DATE) AND  CAST( '"" + EndDate + ""' AS DATE))"";
         }
         else {
              _datetime = ""(CAST(ftu.RVRts AS DATE) BETWEEN  CAST('"" + StartDate + ""' AS DATE) AND  CAST( '"" + EndDate + ""' AS DATE))"";

         }
          var AnnualPass = $('#chkAnnualPass').prop('checked');

         parameter.pu");
            // Each entry names a parameter, its value and a type label. IsViolation holds "1" or
            // "0", and JavaScript's loose equality makes "1" == true true and "0" == true false,
            // so it becomes 1 or 0. PlazaID is spliced from ViewData next.
            WriteLiteral("sh({ Param: \"StartDate\", Value: StartDate, DbType: \"datetime\" });\r\n         parameter.push({ Param: \"EndDate\", Value: EndDate, DbType: \"datetime\" });\r\n         parameter.push({ Param: \"Shift\", Value: ShiftType, DbType: \"string\" });\r\n         parameter.push({ Param: \"LaneID\", Value: LaneID, DbType: \"string\" });\r\n         parameter.push({ Param: \"FastagTransactionNumber\", Value: FastagTransactionNumber, DbType: \"string\" });\r\n         parameter.push({ Param: \"CardID\", Value: CardID, DbType: \"string\" });\r\n         parameter.push({ Param: \"trxnProcessType\", Value: trxnProcessType, DbType: \"int32\" });\r\n         parameter.push({ Param: \"TCSubClassID\", Value: TCSubClassID, DbType: \"string\" });\r\n         parameter.push({ Param: \"IsViolation\", Value: (IsViolation == true ? 1 : 0), DbType: \"int32\" });\r\n         parameter.push({ Param: \"PlazaID\", Value:  ");
#line 779 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
                               // ViewData["PlazaID"] is written as text straight into the object
                               // literal, so it must render as a bare number.
                               Write(ViewData["PlazaID"]);

#line default
#line hidden
            // Closes the PlazaID entry and opens ProjectID, whose value is spliced next.
            WriteLiteral(", DbType: \"int32\" });\r\n         parameter.push({ Param: \"ProjectID\", Value: ");
#line 780 "C:\Users\dev.user\Source\Repos\netcore-tollms-3\web\src\netcore\tms-webapp\Areas\FasTag\Views\ETCTransaction\Index.cshtml"
                                   // The same session ProjectID as above, written here as the
                                   // ProjectID parameter value.
                                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            // The request sends spParam from the script-scope parameter array, not from an
            // argument: it holds the last GetParameter result, or stays empty if none ran.
            // beforeSend shows the loader, dims the body and blocks pointer events until a
            // callback restores them.
            WriteLiteral(", DbType: \"int32\" });\r\n         parameter.push({ Param: \"FiltDateBy\", Value: _datetime, DbType: \"string\" });\r\n         parameter.push({ Param: \"VehicleNumber\", Value: VehicleNumber, DbType: \"string\" });\r\n         parameter.push({ Param: \"CCHStatus\", Value: CCHStatus, DbType: \"string\" });\r\n         parameter.push({ Param: \"AnnualPass\", Value: (AnnualPass == true ? 1 : 0), DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n\r\n    //Function for search transactions from Lane Transaction table\r\n    function SearchTransaction(objData, url,useTransactionReportSp) {\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: url,\r\n            data: ({ \'objData\': objData, \'spParam\': parameter, \'useCustomSp\': useTransactionReportSp_custom, \'useTransactionReportSp\': useTransactionReportSp }),\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n           // dataType: \"json\",\r\n            //beforeSend: function () {  },\r\n            beforeSend: function () { $(\".loader\").show(); $(\"body\"");
            // Expects JSON except on the report path, where an empty dataType lets jQuery infer
            // the type. A non-empty result either goes to GetTransactionDetailFromExportedPath and
            // Griddata, or reloads the grid, is kept in etcTransactionListcustom, moves to the
            // list cell and shows the row count.
            WriteLiteral(@").css({ ""opacity"": ""0.8"", ""pointerEvents"": ""none"" }); },
            dataType: !useTransactionReportSp ? ""json"" : """",
            async: true,
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                if (Result != """") {
                    if (useTransactionReportSp_custom == true && useTransactionReportSp == true) {
                        GetTransactionDetailFromExportedPath(Result, '', false, true);
                        Griddata = Result;
                    }
                    else {
                        $("".loader"").hide();
                        angular.element($('#divControllers')).scope().reloadData(Result);
                        etcTransactionListcustom = Result;
                        selectedIndex = 1;
                        changeCarousel();
                        $(""#lblTotalTrans"").text((Result.length));
                        $(""#lblList"").removeAttr(""hidden"");
                    }
   ");
            // An empty result shows a message and rotates back to the filter cell. complete runs
            // after success or error and restores the body either way. BindTransactionview
            // registers the uigridTransaction module with the grid, pagination and column-moving
            // features, and then TransactionCtrl.
            WriteLiteral(@"             }
                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();
            },
            //complete: function () {
            //},
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            },
            complete: function () {
                $(""#loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            }
        });
    }


    //Function for ETC Transaction for Grid View
    function BindTransactionview(Dataset) {
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
    try {
        app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {
");
            // Serialising and parsing the dataset gives the scope its own copy of plain data; the
            // initial [] yields an empty grid, so the watermark shows. Page sizes are 10, 25 and
            // 75. In the first column's template, a click on the number calls TransactionDetails
            // with that row.
            WriteLiteral(@"
            if (false) {
                Message(""No data or connection available"", """", 2000);

            } else {
                var jsonData = JSON.stringify(Dataset);
                var DataInArray =$.parseJSON(jsonData);
                var Columns = [];
                var columnMenu = true;
                Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                $scope.gridOptions = {
                    enableRowSelection: true,
                    enableSelectAll: false,
                    showGridFooter: false,
                    paginationPageSizes: [10, 25, 75],

                    columnDefs: [
                        { field: 'FastagTransactionNumber', displayName: 'Fastag Trxn Number', cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""TransactionDetails(row.entity)"" title=""Click to view transaction detail"" class="""" style=""color:var(--q-green);font-size:14px;marg");
            // Column widths are percentages of the grid width. The AVC class cell shows No Class
            // in place of a missing value.
            WriteLiteral(@"in:0px;border-bottom:solid 0.3px;"">{{row.entity.FastagTransactionNumber}}</span>', enableColumnMenu: false, width: '14%' },
                        //  { field: 'HTrxnNumber', displayName: 'Trxn Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                        { field: 'VehicleNo', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                        { field: 'Lane', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                        // { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%' },
                        { field: 'TxnDate', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                        { field: 'DateTime', displayName: 'Tag Read Time', enableHiding: false, enableColumnMenu: c");
            // Columns are defined by field names, so a result missing a field shows an empty cell
            // rather than failing.
            WriteLiteral(@"olumnMenu, cellTemplate: '', width: '13%' },
                        { field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                        { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                        { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                        { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '10%' },
                        { field: 'CCHStatus', displayName: 'CCH Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                        { field: 'ProcessMode', displayName: 'Process Mode");
            // Process mode renders 0 as Lane, 1 as Handheld, 2 as BalaJi, 3 as CRIMS, 4 as Manual
            // Transaction and 6 as Lane. Any other value, 5 for example, matches no ng-if and
            // leaves the cell blank.
            WriteLiteral(@"', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.ProcessMode == 0"" >Lane</div><div ng-if=""row.entity.ProcessMode == 1"">Handheld</div><div ng-if=""row.entity.ProcessMode == 2"">BalaJi</div><div ng-if=""row.entity.ProcessMode == 3"">CRIMS</div><div ng-if=""row.entity.ProcessMode == 4"">Manual Transaction</div><div ng-if=""row.entity.ProcessMode == 6"">Lane</div>', width: '11%' },
                        { field: 'AcceptedAmount', displayName: 'Accepted Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                        { field: 'ViolationAcceptedAmount', displayName: 'Fastag Violation Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                        { field: 'IsReprocessed', displayName: 'Reprocessed', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.IsReprocessed == 0"" >No</div><div ng-if=""row.entity.IsReprocessed == 1"">Yes</div>', w");
            // onRegisterApi keeps the grid API on the scope. reloadData is called from a jQuery
            // ajax callback, outside Angular's digest, so it calls $scope.$apply to make the grid
            // pick up the new rows.
            WriteLiteral(@"idth: '11%' },
                        // { field: 'Result', displayName: 'Result', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""TransDetails(row.entity)"" title=""Check transaction detail"" class="""" style=""color:#ffa318;font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.Result}}</span>', width: '7%' },
                    ],

                    enableSorting: true,
                    //enableFiltering: true,
                    onRegisterApi: function (gridApi) {
                        $scope.grid1Api = gridApi;
                    }
                };

                $scope.users = DataInArray.concat();
                $scope.gridOptions.data = $scope.users;

               $scope.reloadData = function (jsonData) {
                 $scope.users = jsonData;
                 $scope.gridOptions.data = $scope.users;
                 $scope.refresh = true;
                   $scope.$apply();
               ");
            // Pagination controls appear only when rows exceed pageSize; multiplying by 1 forces a
            // numeric comparison. TransactionDetails moves to the details cell, reveals its label
            // and passes the whole result list with the row. Errors in both handlers are caught
            // and dropped.
            WriteLiteral(@"     $scope.refresh = true;
                     if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
               };

                //Function for get transaction details from Grid from selected row
                $scope.TransactionDetails = function (row) {
                    try {
                        selectedIndex = 2;
                        changeCarousel();
                        $(""#lblEtcValidate"").removeAttr(""hidden"");
                        ShowTransactionDetails(etcTransactionListcustom, row);
                    } catch (e) {
                    }
                }


                 //Function for get transaction details from Grid from selected row
                $scope.TransDetails = function (row) {
                    try {
                        ShowTransDetails(etcTransactionListcust");
            // Export first asks for confirmation. The From date's yyyy-mm-dd text is split on
            // dashes and reordered as dd-mm-yyyy.
            WriteLiteral(@"om, row);
                    } catch (e) {
                    }
                }



                //--Export button in grid view.
                $scope.export = function (elem) {

                    confirmDialog(""Do you want to export data?"", (ans) => {
                        if (ans) {
                            var CurrentDate = new Date();
                            var ColumnCount = 1;
                            var tempColumn = []; var HideColumns = [];
                            var TableHeading = $(""#heading"").html();
                            var plazaDetail = GetPlazaDetailForReport();
                            var FromDate = $(""#txtFromdate"").val();
                            var test = FromDate.split(""-"");
                            var StrtDate = test[2] + '-' + test[1]+'-' + test[0];

                            var ToDate = $(""#txtTodate"").val();
                            var test1 = ToDate.split(""-"");
                            var EndDate = test1[2]");
            // The To date is reordered as dd/mm/yyyy, with slashes. The header rows take plaza
            // name, address and phone from the first GetPlazaDetailForReport entry, plus the print
            // time and row count. Hidden column indexes are a comma list with a leading comma, so
            // a test for ",1," matches column 1 but not 12.
            WriteLiteral(@" + '/' + test1[1] + '/' + test1[0];

                            var result = ``;
                            result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                            result += `` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date : , ${CurrentDate.toLocaleString(""IN"")},,Total Records : ,${$scope.users.length} \n`;
                            result += `,,From Date : ,` + StrtDate + `,,To Date : , ` + EndDate + `,,\n`;
                            result += `,,,\n`;
                            ColumnCount = 0;

                            if (useTransactionReportSp_custom == true && useTransactionReportSp == true)
                                {
                                    HideColumns = "",0,1,3,4,6,9,12,14,15,18,19,20,21,22,23,25,26,27,31,33,34,36,35,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52"";
                                }
  ");
            // The other hide list applies outside the report path. Column positions count every
            // key of the first row, hidden or not, so the indexes refer to that row's key order.
            WriteLiteral(@"                              else {
                                    HideColumns = "",0,1,3,4,5,7,8,10,11,12,16,17,19,21,23,24,26,28,29,30,31,32,33,37,38,39,40,41,42,,44,43,45,46,47,48,49,50,51,52"";
                                }







                            var isFirstCell = true; var cellValue = '';
                            var separator = ',';

                            for (var key in $scope.users[0]) {
                                if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                    if (isFirstCell == true)
                                        separator = '';
                                    else
                                        separator = ',';
                                    if (key == ""FastagTransactionNumber"") {
                                        result += separator + `Fastag Trxn Number`;
                                    }
                                    else if (key == ""HTrxnNumber"") {
     ");
            // Known keys get readable headings; every other shown key uses its own name as the
            // heading.
            WriteLiteral(@"                                   result += separator + `Trxn Number`;
                                    }
                                    else if (key == ""TxnDate"") {
                                        result += separator + ` Trxn Date Time`;
                                    }
                                    else if (key == ""DateTime"") {
                                        result += separator + `Tag Read Time`;
                                    }
                                    else if (key == ""IsReprocessed"") {
                                        result += separator + `Reprocessed`;
                                    }
                                    else if (key == ""ViolationAcceptedAmount"") {
                                        result += separator + `Fastag Violation Amount`;
                                    }
                                    else if (key == ""$$hashKey"") {
                                        continue;
                    ");
            // isFirstCell makes the first shown column go out without a leading comma.
            WriteLiteral(@"                }
                                    else {
                                        result += separator + `${key}`;
                                    }
                                    isFirstCell = false;
                                }
                                ColumnCount++;
                            }
                            //body

                            for (var i = 0; i < $scope.users.length; i++) {
                                var ColCount = 0;
                                result += `\n`;
                                isFirstCell = true;
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColCount + "","") == -1) {

                                        if (isFirstCell == true)
                                            separator = '';
                                        else
                                            separator = ',';

          ");
            // Each row walks the first row's keys, so every line follows the header's column
            // order. A transaction number of 0 exports as blank; any other number becomes
            // =TRIM("…") so a spreadsheet evaluates it as text. Process modes 2, 3 and 4 keep
            // their names, and every other value exports as Lane.
            WriteLiteral(@"                              // not in array.
                                        if (key == ""FastagTransactionNumber"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                        }
                                        else if (key == ""ProcessMode"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == 0 ? 'Lane' : cellValue == 1 ? 'Handheld' : cellValue == 2 ? 'BalaJi' : cellValue == 3 ? 'CRIMS' : cellValue == 4 ? 'Manual Transaction' : `Lane`);
                                        }
                                        else if (key == ""IsReprocessed"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellVa");
            // IsReprocessed 0 gives No and anything else Yes. CCH status is quoted so commas
            // inside it stay in one cell. A null AVC class becomes No Class.
            WriteLiteral(@"lue == 0 ? 'No' : `Yes`);
                                        }
                                        else if (key == ""CCHStatus"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == null ? '' : `""` + cellValue + `""`);
                                        }
                                        else if (key == ""AVCClass"") {
                                            cellValue = $scope.users[i][key];
                                            if (cellValue == null) { result += separator+ `No Class`; }
                                            else { result += separator + cellValue; }
                                        }
                                        else if (key == ""$$hashKey"") {
                                            continue;
                                        }
                                        else {
                                        ");
            // The footer date is padded to dd-mm-yyyy. The CSV goes into a data URI through
            // encodeURIComponent. Colons in the time become dots because Windows file names cannot
            // contain colons.
            WriteLiteral(@"    result += separator + `${$scope.users[i][key]}`;
                                        }
                                        isFirstCell = false;
                                    }
                                    ColCount++;
                                }
                            }
                            //footer
                            var today = new Date();
                            today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                            //  new Date().toLocaleString();
                            let a = document.createElement('a');    // define a as anchor tag.
                            a.href = ""data:text/csv,"" + encodeURIComponent(result);
                            var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                            a.download = fileName;
                ");
            // Clicking the temporary anchor starts the download. The initial pagination toggle
            // uses the starting rows. Any error while registering the controller shows No data
            // found for 12 seconds. ShowTransDetails records the matching row's index in rowIndex
            // and posts the transaction number.
            WriteLiteral(@"            a.click();
                        }
                    });
                }; // end export function.



                if ($scope.gridOptions.data.length > pageSize * 1)
                    $scope.gridOptions.enablePaginationControls = true;
                else
                    $scope.gridOptions.enablePaginationControls = false;
            }
        });
    } catch (e) {
        Message(""No data found"", ""alert"", 12000);
    }
}



    //for online tag details.
    function ShowTransDetails(Dataset, row) {
        newDataset = Dataset;
        var i = 0;
        for (var i = 0; i < Dataset.length; i++) {
            if (Dataset[i].FastagTransactionNumber == row.FastagTransactionNumber) {
                rowIndex = i;
                break;
            }
        }
        var txnNo = row.FastagTransactionNumber;
        $.ajax({
            type: 'POST',
            url: ""/FasTag/TagStatus/FindOnlineTransactionResult"",
            data: ({ 'TransactionNumb");
            // Each response with rows replaces the panel's content, so details from an earlier
            // request never remain.
            WriteLiteral(@"er': txnNo}),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            success: function (data) {
                if (data.length != 0) {
                    $(""#divTransDtl"").empty();
                    $(""#divTransDtl"").append(`</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <legend> Requested Data</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Lane ID</th>
                         <th>Result</th>
                         <th>Trans Date</th>
                         <th>Trans Status</th>
                         <th>TollZone Id</th>
                         <th>Settle Date</th>
                         <th>Trans Type</th>
                         </tr>
                         <tr style=""text-align:center;"">
                             <td><label id=""lblLane"">");
            // Labels are filled from the first returned row only, with the T in the timestamps
            // replaced by a space: "…T10:15:00" shows as "… 10:15:00".
            WriteLiteral(@"</label></td>
                             <td><label id=""lblResult""></label></td>
                             <td><label id=""lblTransDate""></label></td>
                             <td><label id=""lblTransStatus""></label></td>
                             <td><label id=""lblTollzoneId""></label></td>
                             <td><label id=""lblSettleDate""></label></td>
                             <td><label id=""lblTransType""></label></td>
                         </tr>
                </table>
                 </div> </fieldset> `);
                    $(""#lblLane"").text(""Lane "" + data[0].LaneID);
                    $(""#lblResult"").text(data[0].Result);
                    $(""#lblTransDate"").text((data[0].TDateTime).replace(""T"", "" ""));
                    $(""#lblTransStatus"").text(data[0].Status);
                    $(""#lblTollzoneId"").text(data[0].TollzoneID);
                    $(""#lblSettleDate"").text((data[0].TDateTime).replace(""T"", "" ""));
                    $(""#lblTransType"").text");
            // The toggled animate shows the panel. Escape, matched by e.key or key code 27 for
            // older browsers, hides it from anywhere on the page. ExportReport rebuilds the
            // parameters and exports under the report name FastagTransaction.
            WriteLiteral(@"(data[0].TransactionType);

                    $(""#divTransDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                } else {
                    Message(""No record found"", ""Alert"");
                }
            }
        });

    }

     $(function () {
            $(document).on(""keyup"", function (e) {
                if (e.key === ""Escape"" || e.which == 27) {
                    $(""#divTransDtl"").hide(400).animate({
                        duration: 1200
                    }
                    );
                }
            });
     });



    function ExportReport() {

        if (Griddata != null || Griddata != '') {
            confirmDialog(""Do you want to export data?"", (ans) => {
                if (ans) {
                    parameter = GetParameter();
                    SearchTransactions('FastagTransaction', parameter);
           ");
            // Logs start and end times and disables Search while the request runs; asyncronous
            // defaults to true.
            WriteLiteral(@"     }
            });
        }
    }
    function SearchTransactions(reportName, parameterList, asyncronous = true) {
        var d = new Date();
        console.log(""ajax call start: "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        $.ajax({
            type: 'POST',
            url: ""/FasTag/ETCTransaction/SearchFastagTransactionCSV"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameterList, 'useCustomSp': useTransactionReportSp_custom }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnSearch"").attr(""disabled"", true); },
            success: function (Result) {
                if (Result != """") {
                    d = new Date();
                    console.log(""ajax call end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());

                    if (useTransactionReportSp_custom == true) {
              ");
            // On the custom path, a force cookie set to 2 with a far expiry comes before
            // DownloadTranReportFromDbServer; otherwise the JSON text is parsed and passed to
            // ExportToCsv. Only a non-empty result re-enables Search and hides the loader.
            WriteLiteral(@"          docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        DownloadTranReportFromDbServer(Result);
                    }
                    else {
                        var newData = $.parseJSON(Result);
                        ExportToCsv(newData);
                    }

                    $(""#btnSearch"").removeAttr(""disabled"", true);
                    $("".loader"").hide();
                    document.getElementById(""search"").focus();


                }
                else {

                }


                d = new Date();
                console.log(""process end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());

            },
            complete: function () {
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


</script>


<style>
    th {
        color: var(--q-green);
    }

    /* tr {");
            // divTransDtl is absolutely positioned with z-index 100 and half the page width, so it
            // floats over the carousel.
            WriteLiteral("\r\n        background-color: #1f1f1e;\r\n    }*/\r\n\r\n    #divTransDtl {\r\n        margin-top: 53px;\r\n        padding: 15px;\r\n        padding-top: 18px;\r\n        padding-right: 10px;\r\n        border: 0px groove #3c6f82;\r\n        box-shadow: 0px 0px 0px 0px var(--q-green);\r\n        border-radius: 0px 20px 0px 20px;\r\n        left: 400px;\r\n        border-width: 3px;\r\n    }\r\n\r\n    #divTransDtl {\r\n        animation-direction: reverse;\r\n    }\r\n\r\n    #divTransDtl {\r\n        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);\r\n        min-height: 100px;\r\n        width: 50%;\r\n        position: absolute;\r\n        z-index: 100;\r\n    }\r\n\r\n    .carousel__cell label {\r\n        color: #c2c9d2 !important;\r\n        text-align: left;\r\n        padding-right: 10px;\r\n        display: block;\r\n    }\r\n</style>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by injection when the page is activated; this class never assigns these properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper, set with the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html.Partial for the details cell goes through this injected helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        /// <summary>
        /// One runner per page instance, used for the single script element.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Static, so every page instance shares this attribute. HtmlString keeps the value from
        /// being encoded again, the ~/ prefix is what UrlResolutionTagHelper rewrites, and the
        /// value is written in double quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/wheelzoom.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
