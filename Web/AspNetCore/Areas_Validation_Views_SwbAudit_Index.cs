/*
 * Renders the SWB audit search page as one HTML response: a body inside the shared layout, a
 * three-cell rotating carousel (search form, result grid, SwbAudit partial), and an inline script
 * that drives it. At render time the server writes values into that script: four entries of
 * ViewBag.generalParameters, the session's ProjectTypeID (twice), and ViewData["ID"]. In the
 * browser, the ready handler fills the dropdowns and sets today's date. Search validates the form,
 * builds a filter object and posts it to /Validation/SwbAudit/GetSwbTrxnList; the returned rows
 * reload an AngularJS ui-grid and the carousel turns to the list. Clicking a transaction number
 * passes that row and the whole result list to GetAuditData and turns to the third cell, and the
 * grid's Export action downloads the rows as an .xls file.
 */
#pragma warning disable 1591
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
    using Microsoft.AspNetCore.Http;
    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 6 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
    #line default
    #line hidden
    /// <summary>
    /// Carries a SHA1 checksum and the app-relative view path for the Razor hosting layer. The page
    /// is typed RazorPage&lt;dynamic&gt;, so no model or ViewBag member is checked at build time;
    /// every such access below resolves only at run time and fails then if missing.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6cb1b9f4dda4ae57e5a05b6fc5dee9aa0d8d2a02", @"/Areas/Validation/Views/SwbAudit/Index.cshtml")]
    public class Areas_Validation_Views_SwbAudit_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        #line hidden
        /// <summary>
        /// Writes the whole response body in one pass, top to bottom. Nothing in it awaits, so it
        /// runs synchronously. The order of the Write and WriteLiteral calls is exactly the order
        /// of characters in the output, so a server value can only be moved by moving its Write
        /// call together with the literal text that surrounds it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 1 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
  
    // Set before any output so the framework renders the shared layout around the body written
    // below.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Page CSS right-floats heading spans and hides the menu name. The heading holds the
            // Audited counter (starts at 0), the Total counter (empty until a search returns), and
            // the Audit, List and Edit Search links, whose clicks turn the carousel. Audit and
            // List start hidden; List is unhidden after a successful search. The first carousel
            // cell opens with the search form.
            WriteLiteral(@"<style>
    .q-container .heading span {
        float: right !important;
    }

    .menu .menu-name {
        display: none;
    }
</style>
<div class=""q-container"" ng-app=""uigridApp"">
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>SWB Audit Transactions</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                <div class=""validate_btnHeader"" style=""font-size:20px;"">  Audited Transactions:  <label id=""lblValidateTrans"" class=""q-font-green w3-large"">0</label> </div>
                <div class=""validate_btnHeader"" style=""font-size:20px;"">  Total Transactions:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label> </div>
            </div>
            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-validate""><label id=""lblAudit"" hidden>Audit</label> </div>
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Edit Search    |</div>
                <div class=""validate_btnHeader w3-text-gray""></div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <form method=""post""");
            // With an attribute value count of zero, BeginWriteAttribute writes the prefix at once
            // and EndWriteAttribute writes the closing quote. The form tag therefore gets an empty
            // asp-controller attribute. The numeric arguments do not change the text written.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2169, "\"", 2186, 0);
            EndWriteAttribute();
            // Same empty-attribute pattern for asp-action. The form is never posted normally by
            // the script: btnSearch is of type button and Search sends its data by AJAX.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2187, "\"", 2200, 0);
            EndWriteAttribute();
            // Form body. It starts with the plaza row, hidden unless the session project type is
            // 2, then the bordered row with the From and To date inputs, both named date. The date
            // inputs are looked up by id everywhere in the script, so the shared name has no
            // effect on the search.
            WriteLiteral(@" id=""frmValidateTransaction"" style=""display:block"">
                <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px;height:350px;"">

                    <div id=""DivPlaza"" hidden class=""w3-row"" style=""border:2px gray solid !important;padding:3px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlClosetollPlazaList"" style=""display:none; width:142px"">
                                    <option value=""0"">-Plaza List-</option>
                                </select>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"" style=""border: 4px gray solid !important;padding: 3px;"">
                        <div class=""w3-col s6"" style=""margin-left: -84px;"">
                            <div class=""w3-row"">
                                <div class=""w3-col s6"" style=""width:710px;"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <div class=""w3-col s6"">
                                                <label style=""padding-top: 3px;font-size: 13px;font-weight: bold !important;"" id=""lblFromDate"">From Date <span style=""color:red;"">*</span></label>
                                            </div>
                                            <div class=""w3-col s3"" style=""margin-left: 1px;"">
                                                <input type=""date"" id=""txtStartdateValTrans"" name=""date"" maxlength=""50""");
            // Emits an empty required attribute on the From date. IsValidControl also checks this
            // field by id through RequiredValue, so the script check does not depend on browser
            // validation.
            BeginWriteAttribute("required", " required=\"", 4071, "\"", 4082, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Emits an empty autofocus attribute; the ready handler then moves focus to the plaza
            // list and blurs this input.
            BeginWriteAttribute("autofocus", " autofocus=\"", 4102, "\"", 4114, 0);
            EndWriteAttribute();
            // Closes the From date input and lays out the To date input. The To date has no
            // required attribute, so its only mandatory check is the RequiredValue call in
            // IsValidControl.
            WriteLiteral(@">
                                            </div>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <div class=""w3-row"">
                                                <div class=""w3-col s6"">
                                                    <label class=""lblNoStyle"" style="" padding-left: 19px;font-size: 13px;font-weight: bold !important; "">To Date <span style=""color:red;"">*</span></label>
                                                </div>
                                                <div class=""w3-col s3"">
                                                    <input type=""date"" id=""txtEnddateValTrans"" name=""date"" maxlength=""50"" autocomplete=""off""");
            // Same empty autofocus attribute on the To date input.
            BeginWriteAttribute("autofocus", " autofocus=\"", 4895, "\"", 4907, 0);
            EndWriteAttribute();
            // RealTime checkbox and the From Time block. divFromTime and divToTime start hidden
            // and are shown only while chkRealTime is checked. Only then does Search append the
            // times to the dates it sends.
            WriteLiteral(@">
                                                </div>
                                            </div>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" style=""width: 578px;margin-top: -26px;margin-left: 710px;"">
                                    <div class=""w3-col s3"" style=""margin-left: -105px;width: 113px;"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 2px;font-size: 14px;"">RealTime</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:2px;top:2px;"">
                                        </div>

                                    </div>
                                    <div class=""w3-col s3"" id=""divFromTime"" style=""display: none;"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;font-size: 13px;font-weight: bold !important;"" id=""lblFromTime"">From Time </label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50"" step=""1.0""");
            // Empty required attribute on From Time. step 1.0 lets the input hold seconds,
            // matching the HH:mm:ss text that GetCurrentSystemDate and the RealTime click write
            // into it.
            BeginWriteAttribute("required", " required=\"", 6463, "\"", 6474, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 6494, "\"", 6506, 0);
            EndWriteAttribute();
            // To Time block, hidden and shown together with From Time.
            WriteLiteral(@" style=""width: 100px;"">
                                        </div>
                                    </div>

                                    <div class=""w3-col s3"" id=""divToTime"" style=""margin-left: 40px;display: none;"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s6"">
                                                <label class=""lblNoStyle"" style="" padding-top: 3px;padding-left: 19px;font-size: 13px;font-weight: bold !important;"">To Time </label>

                                            </div>
                                            <div class=""w3-col s3"">
                                                <input type=""time"" id=""txtEndTimeTrans"" maxlength=""50"" step=""1.0"" autocomplete=""off""");
            BeginWriteAttribute("autofocus", " autofocus=\"", 7312, "\"", 7324, 0);
            EndWriteAttribute();
            // SWB Trxn Number box. On each keypress, validNumber receives the warning text for
            // non-digit input, and maxlength caps the entry at 20 characters. Search sends the
            // value as HTransactionNumber exactly as typed, including an empty string.
            WriteLiteral(@" style=""width: 100px;margin-left: 10px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" style=""width: 378px;margin-top: -26px;margin-left: 1108px;"">
                                    <div class=""w3-col s3"" style=""width: 156px;"">
                                        <div class=""w3-row"">
                                            <div class=""w3-col s6"" style=""width: 99px;"">
                                                <label style=""padding-top: 3px;font-size: 13px;"">SWB Trxn Number</label>
                                            </div>
                                            <div class=""w3-col s3"">
                                                <input type=""text"" id=""txtTransactionNumber"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" autocomplete=""off"" maxlength=""20"" style="" widt");
            // Continues the same style attribute text, split across two literals that join to
            // width: 135px. The second bordered row then opens with the Shift list.
            WriteLiteral(@"h: 135px; margin-left: 1px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""padding-left: 2px;"">

                        <div style=""display: block; padding:3px; border: 2px solid !important; height: 210px;"">
                            <div class=""w3-col s3"">
                                <div class=""w3-col s4"" style=""margin-left:-51px;"">
                                    <label style=""padding-top: 3px;"">Shift</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""margin-left:88px; margin-top: -23px;"">
                                    <select id=""ddlShift"" style=""height: 100px;");
            // Shift options are fixed here with values 0 to 3, and the ready handler calls BindDDL
            // for ddlShift as well. Search reads this list with val(), not GetComboItems, so
            // selecting only -SELECT- sends ShiftID as the array ['0'] rather than the string 0.
            WriteLiteral(@""" multiple=""multiple""><option value=""0"">-SELECT-</option><option value=""1"">Shift A</option><option value=""2"">Shift B</option><option value=""3"">Shift C</option></select>
                                </div>

                                <div>
                                    <div class=""w3-col s4"" style=""margin-left:-13px;margin-top: 10px;"">
                                        <label style=""padding-top: 3px;font-size: 13px;"">Vehicle No</label>
                                    </div>
                                    <div class=""w3-col s8"" style=""margin-top: 10px;"">
                                        <input type=""text"" id=""txtVehicleNo"" autocomplete=""off"" maxlength=""15"" style=""width:147px;"">
                                    </div>
                                </div>

                            </div>

                            <div class=""w3-col s3"" style=""margin-left:1px;"">
                                <div class=""w3-row"" style=""width: 296px;"">
                                    ");
            // User list: a multi-select holding only -SELECT- until BindDDL fills it in the ready
            // handler, or BindComboData refills it when the plaza changes.
            WriteLiteral(@"<div class=""w3-col s4"" style=""margin-left:-93px;"">
                                        <label style=""padding-top: 3px;"">User </label>
                                    </div>
                                    <div class=""w3-col s8"" style=""margin-left:37px; margin-top:4px;"">
                                        <select id=""txtUserId"" style=""height: 174px;""");
            // Empty multiple attribute, so several users can be chosen; GetComboItems joins every
            // selected value.
            BeginWriteAttribute("multiple", " multiple=\"", 10789, "\"", 10800, 0);
            EndWriteAttribute();
            WriteLiteral(@"><option value=""0"">-SELECT-</option></select>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s3"" style=""margin-left:-158px;"">
                                <div class=""w3-col s4"">
                                    <label style=""padding-top: 3px;"">Class</label>
                                </div>
                                <div class=""w3-col s8"" style=""margin-left:124px; margin-top: -23px;"">
                                    <select id=""ddlSubClass"" style=""height: 174px;""");
            // Class list, filled by BindDDL with auditSubclass and read by GetComboItems into
            // SubClassID.
            BeginWriteAttribute("multiple", " multiple=\"", 11418, "\"", 11429, 0);
            EndWriteAttribute();
            WriteLiteral(@"><option value=""0"">-SELECT-</option></select>
                                </div>
                            </div>

                            <div class=""w3-col s3"" style=""margin-left: -82px;"">
                                <div class=""w3-col s4"">
                                    <label style=""padding-top: 3px;"">Lane No.</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneName"" multiple=""multiple"" style=""height:174px;overflow-y:scroll;""");
            // Writes an empty attribute named important on the lane list; the lane list is already
            // multi-select through its literal multiple attribute.
            BeginWriteAttribute("important", " important=\"", 11997, "\"", 12009, 0);
            EndWriteAttribute();
            // Journey Type list, filled by BindDDL with paymentmeans; its selected values become
            // PaymentMeansID in the search filter.
            WriteLiteral(@"><option value=""0"">-SELECT-</option></select>
                                </div>
                            </div>

                            <div class=""w3-col s3"" style=""margin-left: -83px;"">
                                <div class=""w3-col s4"">
                                    <label style=""padding-top: 5px;"">Journey Type</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPlazaPayment"" name=""basic[]"" multiple=""multiple"" class=""col active"" style=""height:174px;display:block;""><option value=""0"">-SELECT-</option></select>
                                </div>
                            </div>

                        </div>

                    </div>

                </div>
                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelFormAu");
            // Finishes the reset button id begun in the previous literal (btnCancelFormAudit). The
            // script binds that button to hide the time blocks, and the form's reset event
            // separately restores today's date. The second carousel cell opens with the uigridCtrl
            // controller and the Export link. That link reaches the controller scope through
            // angular.element(this).scope(), so it works only after Angular has bound the
            // controller.
            WriteLiteral(@"dit"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>
        </div>

        <div class=""carousel__cell"">
            <div id=""viewGridData"">
                <div id=""divController"" ng-controller=""uigridCtrl"">
                    <div class=""heading"">
                        <div class=""w3-row"">
                            <div>
                                <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                            </div>
                        </div>
                    </div>
                    <br />
                    <div>
                        <div class=""w3-row"">
                        ");
            // The grid element exists only while gridOptions.data has rows (ng-if). With zero rows
            // the watermark shows instead, so reloadData with an empty array swaps the grid for
            // the watermark.
            WriteLiteral(@"    <div>
                                <div id=""divMessage"" class=""alert"">
                                    <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                                    <label id=""lblMessage"" />
                                </div>
                                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                                </div>
                                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </div>

        <div class=""carousel__cell"">
            ");
            // Renders the SwbAudit partial synchronously into the third carousel cell, the one
            // rotateCarousel shows for selectedIndex 2 after a transaction number is clicked. Html
            // is the injected helper declared at the end of the class.
            Write(
#line 430 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
             Html.Partial("SwbAudit")

#line default
#line hidden
            );
            // GetCurrentSystemDate fills both dates with today as yyyy-MM-dd and both times with
            // now as HH:mm:ss. ('0' + n).slice(-2) pads to two digits: month 3 gives '03', and day
            // 12 gives '012' sliced to '12'. The first DOM-ready callback calls changeCarousel,
            // which needs carousel, cells and the other variables declared later in this script.
            // This works because DOM-ready callbacks run only after the whole script block has
            // executed. The gp* globals are assigned from server values in the ready handler.
            WriteLiteral(@"
        </div>
    </div>
</div>
<script>
    function GetCurrentSystemDate() {

        var today = new Date();
        document.getElementById(""txtStartdateValTrans"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtEnddateValTrans"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
        document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
        $(function () { $(""#txtStartdateValTrans"").val(today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2)); });
" +
@"
    }
    $(function () {
        //selectedIndex = 2;
        isSidebarExpanded = true;
        ExpandSidebar();
        $('.expand').css('display', ""none"");
        changeCarousel();
    });
    var gpSAVID;
    var gpSAVActive;
    var gpSAVDefaultValue;
    var gpSAVVisible;

    var gpWIMCNCLID;
    var gpWIMCNCLActive;
    var gpWIMCNCLDefaultValue;
    var gpWIMCNCLVisible;
    var vehichleImg;
    var gpavccameraimgVisible;
    var gpavccameraimgdvalue;
    var gpavccameraimgid;

    var gpSWBCNCLID;
    var gpSWBCNCLActive;
    var gpSWBCNCLDefaultValue;
    var gpSWBCNCLVisible;

    $(document).ready(function () {
        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        GetCurrentPageName(4);
        $(""#ddlClosetollPlazaList"").focus();
        $('#chkRealTime').removeAttr('checked');
        //debugger;
            //----#region SamiAutoValidate -------
         gpSAVID =");
            // generalParameters[3].ID is written as text right after the equals sign, so its
            // HTML-encoded rendering becomes the JavaScript expression. Each gp* group is tied to
            // one fixed list index (3, 0, 10, 1 below), so any change in the order of
            // generalParameters on the server shifts which values land in which variables.
            Write(
#line 500 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
           ViewBag.generalParameters[3].ID

#line default
#line hidden
            );
            // Each literal starts by ending the previous assignment with a semicolon and line
            // break before naming the next variable.
            WriteLiteral(";\r\n         gpSAVActive =");
            // Active of the same entry 3 feeds gpSAVActive.
            Write(
#line 501 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                ViewBag.generalParameters[3].Active

#line default
#line hidden
            );
            WriteLiteral(";\r\n         gpSAVDefaultValue=");
            // DefaultValue of entry 3 becomes gpSAVDefaultValue.
            Write(
#line 502 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                       ViewBag.generalParameters[3].DefaultValue

#line default
#line hidden
            );
            WriteLiteral(";\r\n        gpSAVVisible =");
            // Visible of entry 3 becomes gpSAVVisible, the last of the four fields read from that
            // entry.
            Write(
#line 503 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                  ViewBag.generalParameters[3].Visible

#line default
#line hidden
            );
            // Closes the entry-3 group and starts the Wim Cancel group, which reads entry 0.
            WriteLiteral(@";

        //----#endregion SamiAutoValidate------

         //----#region Wim Cancel -------
        gpWIMCNCLID =");
            // ID of entry 0 into gpWIMCNCLID.
            Write(
#line 508 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
           ViewBag.generalParameters[0].ID

#line default
#line hidden
            );
            WriteLiteral(";\r\n         gpWIMCNCLActive =");
            // Active of entry 0; a null value writes nothing and leaves gpWIMCNCLActive = ;
            // followed by the next statement.
            Write(
#line 509 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                ViewBag.generalParameters[0].Active

#line default
#line hidden
            );
            WriteLiteral(";\r\n         gpWIMCNCLDefaultValue=");
            // DefaultValue of entry 0 into gpWIMCNCLDefaultValue.
            Write(
#line 510 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                       ViewBag.generalParameters[0].DefaultValue

#line default
#line hidden
            );
            WriteLiteral(";\r\n        gpWIMCNCLVisible =");
            // Visible of entry 0 into gpWIMCNCLVisible.
            Write(
#line 511 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                     ViewBag.generalParameters[0].Visible

#line default
#line hidden
            );
            // The avc image group reads entry 10 and sets only ID, Visible and DefaultValue;
            // gpavccameraimgVisible and the others are declared globally so scripts loaded with
            // the partial can read them.
            WriteLiteral(";\r\n         //----#endregion Wim Cancel------\r\n         //----#region Profiler-avc image -------\r\n        gpavccameraimgid =");
            Write(
#line 513 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                     ViewBag.generalParameters[10].ID

#line default
#line hidden
            );
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
            // Visible of entry 10.
            Write(
#line 514 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                          ViewBag.generalParameters[10].Visible

#line default
#line hidden
            );
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
            // DefaultValue of entry 10 into gpavccameraimgdvalue.
            Write(
#line 515 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                        ViewBag.generalParameters[10].DefaultValue

#line default
#line hidden
            );
            // SWB Cancel group reads entry 1, using the same four fields as entries 3 and 0.
            WriteLiteral(";\r\n         //----#endregion Profiler-avc image------\r\n\r\n           //----#region SWB Cancel -------\r\n        gpSWBCNCLID =");
            Write(
#line 518 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
           ViewBag.generalParameters[1].ID

#line default
#line hidden
            );
            WriteLiteral(";\r\n         gpSWBCNCLActive =");
            // Active of entry 1.
            Write(
#line 519 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                ViewBag.generalParameters[1].Active

#line default
#line hidden
            );
            WriteLiteral(";\r\n         gpSWBCNCLDefaultValue=");
            // DefaultValue of entry 1.
            Write(
#line 520 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                       ViewBag.generalParameters[1].DefaultValue

#line default
#line hidden
            );
            WriteLiteral(";\r\n        gpSWBCNCLVisible =");
            // Visible of entry 1, the last server value in the ready handler.
            Write(
#line 521 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
                     ViewBag.generalParameters[1].Visible

#line default
#line hidden
            );
            // .tran-validate gets pointer-events none, so the Audit header link does not respond
            // and the third cell is reached only through a grid row click. The dropdowns are
            // filled next; the lane call passes an extra argument, 5. GetCurrentSystemDate then
            // sets defaults. Each time RealTime is checked, both times are reset to the current
            // time and shown; unchecking only hides them, and the old values stay in the inputs.
            WriteLiteral(@";
         //----#endregion SWB Cancel------

        //debugger;
        var search = $(""#divAdvanceSearch"");
        $('.tran-validate').css(""pointer-events"",""none"")
        $(""#divShowHideAdvanceSearch"").click(function () {
            if (search.css('display') == 'none')
                search.slideDown(500);
            else
                search.slideUp(500);


        });

        
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 5);
        BindDDL(""ddlPlazaPayment"", ""paymentmeans"");
        BindDDL(""ddlSubClass"", ""auditSubclass"");       
        BindDDL(""ddlShift"", ""shift"");
        BindDDL(""txtUserId"", ""audituser"");

        $(""#txtStartdateValTrans"").blur();
        $('ddlLaneName').toggle();
        GetCurrentSystemDate();
        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });
         if (");
            // Writes the session's ProjectTypeID into the script condition. A missing value is
            // written as null, so the script tests null== 2, which is false. A stored 2 gives 2==
            // 2, which is true.
            Write(
#line 567 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
         (object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
            );
            // For project type 2 the plaza row is shown, and each plaza change rebinds the lane,
            // user and lane direction lists with that plaza id appended to the filter text. The
            // placeholder value 0 fails id > 0, so choosing it leaves the lists unchanged.
            // Carousel: theta = 360 / 3 = 120 degrees, radius = round((cellWidth / 2) / tan(pi /
            // 3)); a 1000px carousel plus the 180px sidebar gives round(590 / 1.732) = 341px.
            // rotateCarousel turns by -theta * selectedIndex, so index 2 is -240 degrees.
            WriteLiteral(@"== 2) {
             $(""#DivPlaza"").show();
             $(""#ddlClosetollPlazaList"").on(""change"", function () {
                 var id = $(""#ddlClosetollPlazaList"").val();
                 if (id > 0) {
                     BindComboData(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1 And PlazaID = "" + id);
                     BindComboData(""txtUserId"", ""UserID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID=2 and m.Active=1 and m.isApproved=1 And PlazaID = "" + id);
                     BindComboData(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And IsApproved=1 And PlazaID = "" + id);
                 }
             });

        }
    });

    var windHeight = $(window).height();
 " +
@"   $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"", ""padding"": ""0 20px"" });
    var CurrentDate = new Date();

    /***************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var sidebarwidth = 180;
    var cellWidth = carousel.offsetWidth + sidebarwidth; //180=sidebar width
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var TransactionList = [];
    $(function () {});
    $('.tran-filter').click(function () {
        selectedIndex = 0;
        rotateCarousel();
        $('#chkOverload').prop('checked', false);
    });
    $('.tran-list').click(function () {
        selectedIndex = 1;
        rotateCarousel();
        if (this.$('.tran-list').click() && rIn" +
@"dex!=null) {
            $(""#btnNext"").prop(""disabled"", false);
        }
    });
    $('.tran-validate').click(function () {
        selectedIndex = 2;
        rotateCarousel();
    });
    $('#btnSearch').click(function () {
        $(""#lblTotalTrans"").text(""0"");
        $(""#lblValidateTrans"").text(""0"");
        OpenValidatePage();
    });
    $('#btnCancelFormAudit').on(""click"",function () {
        $('#divFromTime').css(""display"", ""none"");
        $('#divToTime').css(""display"", ""none"");
        $('#chkRealTime').removeAttr('checked');

    });

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    function changeCarousel() {
        //cellCount = cellsRange.value;
        thet" +
@"a = 360 / cellCount;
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
    BindGridviewVal([], []);

    /*****************************************************************************/
    /* end flip */
    /*****************************************************************************/


    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate()" +
@"; $('#chkRealTime').prop('checked', false);}) });
    function OpenValidatePage() {
        if (IsValidControl() == true) {
            {
                Search()
            }
        }
    }


      function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtStartdateValTrans"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtEnddateValTrans"", ""End date time required"");
        if ($(""#txtEnddateValTrans"").val() < $(""#txtStartdateValTrans"").val()) {
            Message(""From date should be less then To date."", ""Alert"", 4000);
            status = false;
        }
        if (status==true) {
            var timeDiff = new Date($(""#txtEnddateValTrans"").val()) - new Date($(""#txtStartdateValTrans"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 31) {
                Message(""From date and To date difference between in 30 days"", ""Alert"");
           ");
            // yyyy-MM-dd strings compare in date order, so the To-before-From check needs no
            // parsing. The span is floor(ms / 86400000) days: 31 passes, 32 is rejected. A failed
            // required check is never undone, because the span branch runs only while status is
            // still true.
            WriteLiteral(@"     $(""#txtStartdateValTrans"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
         if (status == true) {
            if (");
            // Same session test as in the ready handler, written again at render time. For project
            // type 2 a plaza must also be chosen, and the plaza list starts on value 0.
            Write(
#line 848 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
             (object)Context.Session.GetInt32("ProjectTypeID") ?? "null"

#line default
#line hidden
            );
            // After the plaza requirement, Search runs only when every check passed. It resets
            // validateTransCount, reads both dates, and with RealTime checked appends the time
            // after a space, so 09:05:00 on a chosen day is sent as that yyyy-MM-dd date followed
            // by 09:05:00. isRealTime is sent separately, so the server knows which form it
            // received.
            WriteLiteral(@"== 2) {
                status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
            }
        }

        return status;
    }


    function Search() {
        debugger;
        validateTransCount = 0;
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        var dateToSendStartdateValTrans = $(""#txtStartdateValTrans"").val();
        var dateToSendEnddateValTrans = $(""#txtEnddateValTrans"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
        if ($('#chkRealTime').is(':checked')) {
            var dateToSendStartdateValTrans = $(""#txtStartdateValTrans"").val() + "" "" + fromTime;
            var dateToSendEnddateValTrans = $(""#txtEnddateValTrans"").val() + "" "" + ToTime;
        }
        else {
            var dateToSendStartdateValTrans = $(""#txtStartdateValTrans"").val();
            var dateToSendEnddateValTrans = $(""#txtEnddateValTrans"").val();
        }


        var laneName = GetC");
            // GetComboItems returns quoted values with a trailing comma, and the regex strips it:
            // lanes 3 and 7 give '3','7',, which becomes '3','7'. Selecting only -SELECT- gives
            // '0', mapped to plain 0, and no selection yields 0 directly. Shift uses val()
            // instead: null becomes 0, an empty array also becomes 0 (it converts to "" and so
            // fails != ""), and a real selection stays an array such as ['1','3'].
            WriteLiteral(@"omboItems(""ddlLaneName"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var plazaPayment = GetComboItems(""ddlPlazaPayment"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlPlazaPayment"").replace(/,\s*$/, """");;
        var plazaShift = ($(""#ddlShift"").val() == null) ? ""0"" : $(""#ddlShift"").val();
        var SubClass = GetComboItems(""ddlSubClass"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlSubClass"").replace(/,\s*$/, """");
        var tcUseriD = GetComboItems(""txtUserId"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""txtUserId"").replace(/,\s*$/, """");

        var jsonData = {
            HTransactionNumber: $(""#txtTransactionNumber"").val(),
            VehicleNumber: $(""#txtVehicleNo"").val(),
            StartDate: dateToSendStartdateValTrans,
            EndDate: dateToSendEnddateValTrans,
            LaneID: (laneName != """") ? laneName : ""0"",
            PaymentMeansID: plazaPayment != """" ? plazaPayment : ""0"",
          ");
            // The property names of the filter object are what the server reads inside jsonData.
            // PlazaID is the raw plaza dropdown value, 0 when nothing is chosen or the row is
            // hidden.
            WriteLiteral(@"  ShiftID: (plazaShift != """") ? plazaShift : ""0"",
            SubClassID: SubClass != """" ? SubClass : ""0"",
            TCUserID: tcUseriD != """" ? tcUseriD : ""0"",
            PlazaID: $(""#ddlClosetollPlazaList"").val(),
        };
        FetchGridDataSwbAudit(jsonData, ""/Validation/SwbAudit/GetSwbTrxnList"", isRealTime);
    }



    function FetchGridDataSwbAudit(jsonData, url, isRealTime)
    {
        $.ajax({
            type: 'POST',
            url: url,
            data: ({ 'jsonData': jsonData, 'isRealTime': isRealTime }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            beforeSend: function () { $("".loader"").show();},
            success: function (data) {
                $("".loader"").hide();
                if (data != """" && data.length > 0)
                {
                    var dataCount = data.length;
                    for (var i = 0; i < dataCount; i++) {
                        data[i].HTransaction");
            // Every row's HTransactionNumberS is copied into HTransactionNumber, because the grid
            // column, its cell template and the export all read HTransactionNumber. The rows are
            // stored in dts, in the grid scope through reloadData, and in TransactionList, which
            // SwbTrxnAudit later passes to GetAuditData. Setting selectedIndex 1 before
            // changeCarousel turns to the grid, and the total counter shows data.length.
            WriteLiteral(@"Number = data[i].HTransactionNumberS;
                    }
                    dts = data;
                angular.element($('#divController')).scope().reloadData(data);
                TransactionList = data;
                    selectedIndex = 1;
                    changeCarousel();
                    $(""#lblTotalTrans"").text(data.length);
                    $(""#lblList"").removeAttr(""hidden"");
                    $(""#lbl1"").text(");
            // ViewData["ID"] is written, HTML-encoded, straight into the text() argument. If it is
            // null nothing is written, the call becomes text() with no argument, and it only reads
            // the label without changing it.
            Write(
#line 987 "C:\application projects\tms-webapp\tms-webapp\Areas\Validation\Views\SwbAudit\Index.cshtml"
           ViewData["ID"]

#line default
#line hidden
            );
            // An empty array fails data != "" (it equals "" after conversion), so no rows shows No
            // record found and turns back to the search form. The error callback does nothing, so
            // a failed request leaves the page as it was. BindGridviewVal registers the uigridApp
            // module and the uigridCtrl controller while the script runs. That must happen before
            // AngularJS bootstraps ng-app on DOM ready.
            WriteLiteral(@");
                    $(""#maiDIv"").css(""display"", ""none"");
                }
                else {
                    Message(""No record found"", ""Alert"",2000);
                    selectedIndex = 0;
                    rotateCarousel();
                }
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }



    function BindGridviewVal(Dataset)
    {
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http)
            {
                if (false)
                {
                    Message(""No data or connection available"", """", 2000);
                } else
                {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(j");
            // DataInArray is a copy made by a JSON round trip. Column menus are enabled only when
            // there is more than one row. gridOptions is built once, from the empty initial call,
            // so every column keeps columnMenu false even after reloadData. Columns is assigned to
            // columnDefs, but the later columnDefs key in the same object literal replaces it, so
            // the ID column never appears.
            WriteLiteral(@"sonData);
                    var Columns = [];
                    var columnMenu = true;
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: Columns.slice(),
                        //enableSorting: true,
                        columnDefs: [
                            { field: 'HTransactionNumber', displayName: 'Transaction Number', cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""SwbTrxnAudit(row.entity)""  title=""Click to show detail"" style=""color:#5cb85c;font-weight: bold;padding-left: 10px;padding-top: 1p");
            // The Transaction Number cell's ng-click calls SwbTrxnAudit with the row's entity,
            // which opens the audit cell for that row. Column widths are percentages of the grid
            // width.
            WriteLiteral(@"x;border: 1px solid black;"" >{{row.entity.HTransactionNumber}}</div>', enableColumnMenu: false, width: '13%' },
                            { field: 'SWBHTransactionNumber', displayName: 'SWB Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '15%' },
                            { field: 'LaneTransactionNO', displayName: 'LaneTransactionNumber', enableHiding: false, visible: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                            { field: 'FastagTransactionNumber', displayName: 'FastagTransaction Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
                            { field: 'CardID', displayName: 'Tag No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
                            { field: 'VehicleNumber', displayName: 'Vehicle No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field:");
            // Each field must match a property name on the rows the server returns.
            // LaneTransactionNO is defined but set visible false, so it is kept out of view.
            WriteLiteral(@" 'Lane', displayName: 'Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                            { field: 'SWBLane', displayName: 'SWB Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                            { field: 'TrxnDateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'SwbTrxnDateTime', displayName: 'SWB Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                            { field: 'ShiftsType', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%' },
                            { field: 'TcClassName', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.TcClassName == NULL"" >No CLASS</div><div ng-if=""row.entity.TcClassName !");
            // NULL inside these templates is an ordinary Angular identifier, not a literal. It is
            // undefined on the scope, and null == undefined is true in JavaScript. A row with
            // TcClassName null therefore shows No CLASS, while a value such as 'A' shows 'A'.
            WriteLiteral(@"=NULL "">{{row.entity.TcClassName}}</div>', width: '8%' },
                            { field: 'AVCClassName', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClassName ==NULL"" >No CLASS</div><div ng-if=""row.entity.AVCClassName !=NULL"">{{row.entity.AVCClassName}}</div>', width: '8%' },
                            { field: 'PaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'TCUserID', displayName: 'TC User', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'SWBUserID', displayName: 'SWB User', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'TotalPaidAmount', displayName: 'Total Paid Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
  ");
            // onRegisterApi keeps the grid API on the scope. reloadData replaces the rows and
            // calls $apply, which is needed because it is called from a jQuery AJAX callback that
            // Angular does not watch. SwbTrxnAudit calls GetAuditData before turning to cell 2, so
            // the partial is filled before it comes into view.
            WriteLiteral(@"                      ],

                        enableSorting: true,
                        //enableFiltering: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };
                    //debugger;
                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        $scope.$apply();

                    };

                    $scope.SwbTrxnAudit = function (row) {
                        GetAuditData(TransactionList, row);
                        selectedIndex = 2;
                        changeCarousel();
                    " +
@"}

                    $scope.export = function (elem)
                    {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns=[];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
               ");
            // The export builds one HTML string after the user confirms. The caption takes the
            // plaza name, address and phone from the first entry of GetPlazaDetailForReport. The
            // next row holds the page heading, the printer name and the current local date and
            // time.
            WriteLiteral(@"             #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:5px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                                HideColumns = "",0,1,4,5,6,12,15,16,17,24,25,27,28,29,"";
                               // HideC");
            // Columns follow the property order of the first row and are skipped when their
            // position is in HideColumns. The commas wrapped around each index make indexOf match
            // whole numbers only: position 12 finds ,12, and is hidden, while position 2 finds no
            // ,2, and is shown.
            WriteLiteral(@"olumns = "",0,"";
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        //result += `<th>${key}</th>`;
                                        if (key == ""HTransactionNumber"") {
                                            result += `<th>Transaction Number</th>`;
                                        }
                                        else if (key == ""SWBHTransactionNumber"") {
                                            result += `<th>SWB Transaction Number</th>`;
                                        }
                                        else if (key == ""VehicleNumber"") {
                                            result += `<th>Vehicle No</th>`;
                                        }
                                        else if (key == ""Lane"") {
                                            result += `<th>Lane No</th>`;
           ");
            // Header renames continue; any key without a rename falls through to its raw property
            // name.
            WriteLiteral(@"                             }
                                        else if (key == ""TrxnDateTime"") {
                                            result += `<th>Trxn DateTime</th>`;
                                        }
                                        else if (key == ""ShiftsType"") {
                                            result += `<th>Shift</th>`;
                                        }
                                        else if (key == ""TcClassName"") {
                                            result += `<th>TC Class</th>`;
                                        }
                                        else if (key == ""AVCClassName"") {
                                            result += `<th>AVC Class</th>`;
                                        }
                                        else if (key == ""TCUserID"") {
                                            result += `<th>TC User</th>`;
                                        }
                           ");
            // SWBUserID, CardID and SWBLane get readable headers; the HideColumns check has
            // already removed skipped positions, so renaming never changes which columns appear.
            WriteLiteral(@"             else if (key == ""SWBUserID"") {
                                            result += `<th>SWB User</th>`;
                                        }
                                        else if (key == ""CardID"") {
                                            result += `<th>Tag No</th>`;
                                        }
                                        else if (key == ""SWBLane"") {
                                            result += `<th>SWB Lane No</th>`;
                                        }
                                        else {
                                            result += `<th>${key}</th>`;
                                        }
                                    }
                                    ColumnCount++;
                                }

                                //body
                                for (var i = 0; i < $scope.users.length; i++) {
                                    var ColCount = 0;
             ");
            // Every row loops over the keys of the first row, so all rows get the same columns in
            // the same order. A property a row lacks prints undefined. FastagTransactionNumber is
            // written as =TRIM("…"), so a spreadsheet opening the file reads it as a text formula
            // and does not turn it into a number.
            WriteLiteral(@"                       result += `<tr>`;
                                    for (var key in $scope.users[0]) {
                                        if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                            // not in array.
                                            if (key == ""FastagTransactionNumber"") {
                                               // result += `<td>'${$scope.users[i][key]}</td>`;
                                                result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`;
                                            }
                                            else if (key == ""TcClassName"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""AVCClassNa");
            // A null AVCClassName prints No CLASS, matching the grid's cell template, and every
            // other key prints its value as it is.
            WriteLiteral(@"me"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key]}</td>`;
                                            }
                                        }
                                        // result += `<td>${$scope.users[i][key]}</td>`;
                                        ColCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  ");
            // The footer counts all rows in $scope.users. The file name is the heading text, the
            // date as dd-MM-yyyy, and the local time with colons replaced by dots, plus .xls. A
            // temporary anchor with an octet-stream data URL and a download name starts the file
            // save when clicked.
            WriteLiteral(@"colspan='8'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                //  new Date().toLocaleString();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                a.download = fileName;
                                a.click();
                    ");
            // Pagination controls are switched on only when the rows exceed pageSize; reloadData
            // later switches them on unconditionally. Any exception thrown while registering the
            // controller is caught and shown as No data found for 12 seconds.
            WriteLiteral(@"        }
                        });
                    }; // end export function.

                    //--Export button in grid view.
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


    function BindComboData1(controlId, idColumnName, valueColumnName, tableName, filterOption, isMultiSelect = false, isDistinct = false) {
        var data;
        if (filterOption == undefined)
            filterOption = ""1 = 1""
        $.ajax({
            type: 'POST',
            url: ""/GetComboItems"", //Method defined in Default Controller
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'i");
            // BindComboData1 posts the column names, table and filter to /GetComboItems and uses
            // filter 1 = 1 when none is given. async false blocks until the list is filled, so
            // code after a call can read the options at once. The idCoumnName key is spelled as
            // the server receives it.
            WriteLiteral(@"dCoumnName': idColumnName, 'valueColumnName': valueColumnName, 'tableName': tableName, 'filterOptions': filterOption, 'isDistinct': isDistinct }),
            async: false,
            success: function (Result) {
                //debugger;
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + controlId).empty();
                if (isMultiSelect != true) {
                    $('#' + controlId).append($('<option >').text(""-SELECT-"").attr('value', 0));
                }
                for (var index in AllList) {
                    if (AllList[index].length > 2) {
                        if (AllList[index][3] == 0 || AllList[index][4] == 0) {
                            $('#' + controlId).append($('<option ><td><label value=""hj""/></td><td>').text(AllList[index][1]).attr('value', AllList[index][0]).attr('disabled', true));
                        } else {
                            $('#' + controlId).append($('<option >').text(");
            // Rows with more than two fields become disabled options when field 3 or 4 is 0;
            // shorter rows always become plain options. The -SELECT- option is added only for
            // single-select lists, and multi-select lists are turned into the checkbox multiselect
            // widget with search and select-all.
            WriteLiteral(@"AllList[index][1]).attr('value', AllList[index][0]));

                        }
                    }
                    else {
                        $('#' + controlId).append($('<option >').text(AllList[index][1]).attr('value', AllList[index][0]));
                    }

                }

                //debugger;
                if (isMultiSelect == true) {
                    multiDropdownWithCheckbox(controlId);// Call this
                    function multiDropdownWithCheckbox(elementName) {
                        $(""#"" + elementName).multiselect({
                            columns: 1,
                            placeholder: 'Select ',
                            search: true,
                            searchOptions: {
                                'default': 'Search '
                            },
                            selectAll: true
                        });
                    }
                }



            },
            error: function (data,");
            // Request errors are ignored and the list keeps whatever it had. GetComboItems quotes
            // each selected value and joins them with a trailing comma, so options 3 and 7 give
            // '3','7',, and it returns 0 when nothing is selected.
            WriteLiteral(@" status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }

    function GetComboItems(ddlitem) {

        var selected = $(""#"" + ddlitem + "" option:selected"");    /*Current Selected Value*/
        var message = """";
        var arrSelected = [];
        /*Array to store multiple values in stack*/

        selected.each(function () {
            arrSelected.push($(this).val());    /*Stack the Value*/
            //message += $(this).text() + "" "" + $(this).val() + ""\n"";
            message += ""'"" + $(this).val() + ""'"" + "","";
        });
        if (message == null || message == """") {
            message = ""0"";
        }

        return message;
        // alert(message);
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the Razor activator before ExecuteAsync runs, like the other injected helpers
        /// below.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url helper, injected for the page though the markup above does not call it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper, injected for the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper, injected for the page; the script above writes server values with Write
        /// instead of it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper used for the SwbAudit partial in the third carousel cell.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
