/*
 * Renders a FasTag transaction audit screen inside the shared layout, with a filter form, a
 * results grid and a detail panel shown as three faces of a rotating 3D carousel. A search
 * collects the filters, posts them to the SearchTransaction action, and passes the JSON rows both
 * to the Angular ui-grid and to the page-wide etcTransactionList that the detail, export and
 * auto-audit code read later. The session's ProjectTypeID and ViewBag.autoAuditactive are written
 * into the script to switch the plaza filter and auto-audit controls. Auto audit checks the loaded
 * rows one at a time and splits them into matched and pending lists for a modal and CSV.
 */
#pragma checksum "/Areas/FasTag/Views/SOLRIVIOManualSIAudit/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "fd13ffb1b05dff8c158c0512c510393dac215db2"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Text.Encodings.Web;

    /// <summary>
    /// Carries the SHA1 hash and path of the view file, so the framework can match this class
    /// against that file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"fd13ffb1b05dff8c158c0512c510393dac215db2", @"/Areas/FasTag/Views/SOLRIVIOManualSIAudit/Index.cshtml")]
    public class Areas_FasTag_Views_SOLRIVIOManualSIAudit_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole page in one pass. Server values are mixed into the literal text only at
        /// the session, ViewBag and partial-view points, so every other part of the output is fixed
        /// text.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Setting Layout makes the shared layout wrap this page's output after ExecuteAsync
            // returns, so the markup below ends up in the layout's body.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The style rule floats the heading spans right inside .q-container. On document ready
            // the script fills the lane, class, shift, CCH-status and process-mode selects,
            // passing each select's id with column, table and filter text. It then writes today's
            // date into both date boxes. The name GetCurrentSystemDate continues into the next
            // literal, which supplies the call's parentheses.
            WriteLiteral(@"
<style>
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName(4);
        BindComboData(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"");
        BindComboData(""ddlTagClass"", ""mcs.SubClassID"", ""mcs.ShortDescription"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order:mcs.Active=1 and mcs.isApproved=1 Order By SubClassOrder"");
        BindComboData(""ddlShiftType"", ""ShiftID"", ""ShiftsType"", ""MOperationShift"", ""Active=1 And IsApproved=1"");
       // BindDDL(""ddlTransactionType"", ""master"", 25);
        BindComboData(""ddlCchStatus"", ""Description"", ""Description"", ""mlaneincidents"", ""Active=1 And IsApproved=1 and MIAFRTypedID=6 and IsScreenDisplay=1"");
        BindComboDataAudit(""ddlProcessMode"", ""MTTTID"", ""Description"", ""mtollxperttabletype"", ""Active=1 and isApproved=1 and TypeID=34"");
        GetCurrentSystemDate");
            // The Search button runs SearchEtcTransaction only when IsValidControl returns true,
            // so no request is sent with missing or out-of-range dates. The keypress hooks reject
            // special characters in the vehicle and tag boxes, and anything but digits in the
            // transaction-number box, as the user types. The trailing "if (" opens a condition
            // whose left side is the session value written next.
            WriteLiteral(@"();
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
        $(""#txtTransactionNo"").keypress(function (event) {
            validNumber(""txtTransactionNo"", ""Only numeric values are allowed"", event);
        });

        if (");
            // Writes the session's ProjectTypeID into the script as a bare number. When the
            // session holds no value, the text null is written instead, so the browser evaluates
            // null == 2, which is false, and the plaza row stays hidden.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // When ProjectTypeID is 2, the plaza row is shown, and changing the plaza rebinds the
            // lane list to that plaza's lanes; for example, plaza 7 appends "And PlazaID = 7" to
            // the lane filter. Picking the placeholder (value 0) only resets the lane value. For
            // every project type, the plaza list is then loaded and its second option, the first
            // one after the placeholder, is selected. A process-mode value of 6 together with
            // gpIHMCLSDefaultValue equal to 1 reveals the auditor-status block.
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
                $(""");
            WriteLiteral("#divAuditorStatus\").show();\r\n\r\n            }\r\n ");
            // Any other process mode hides the auditor-status block and resets its select to 0,
            // the All option, which SearchEtcTransaction sends as AuditorStatus. A hidden filter
            // therefore never narrows the search.
            WriteLiteral("           else {\r\n                $(\"#divAuditorStatus\").hide();\r\n                $(\"#ddlAuditorStatus\").val(0);\r\n\r\n            }\r\n        });\r\n        (");
            // ViewBag.autoAuditactive is written as-is into three conditional expressions. A value
            // of 1 shows the audited-count label, the accuracy label and the Auto Audit button;
            // any other value hides all three.
            Write(ViewBag.autoAuditactive);
            WriteLiteral(" == 1) ? $(\"#autoaudittotalcount\").show() : $(\"#autoaudittotalcount\").hide();\r\n        (");
            Write(ViewBag.autoAuditactive);
            WriteLiteral(" == 1) ? $(\"#btnAutoAudit\").show() : $(\"#btnAutoAudit\").hide();\r\n        (");
            Write(ViewBag.autoAuditactive);
            // Closes the startup script and starts the markup. The hidden divTransDtl panel is
            // filled and animated into view by ShowTransDetails, and the uigridTransaction ng-app
            // root is where the grid module binds. The heading's count labels are written by the
            // search and auto-audit code. The count strip tran-count-details is shown only while
            // the carousel is off the filter face.
            WriteLiteral(" == 1) ? $(\"#autoaudittotalaccuracy\").show() : $(\"#autoaudittotalaccuracy\").hide();\r\n\r\n    });\r\n\r\n</script>\r\n<div id=\"divTransDtl\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n<div class=\"q-container\" ng-app=\"uigridTransaction\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>FasTag Transaction</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s5 tran-count-details\" style=\"display: flex;\">\r\n                <div>\r\n                    Total Transaction:  <label id=\"lblTotalTrans\" class=\"q-font-green \"></label>\r\n                </div>\r\n                <div id=\"autoaudittotalcount\">\r\n                    &nbsp;Auto Audited Trxns:  <l");
            // The three header labels work as carousel navigation: clicking tran-filter, tran-list
            // or tran-validate turns to face 0, 1 or 2. The list and validate labels start hidden
            // and appear after a successful search or a row click. The first carousel cell holds
            // the filter form.
            WriteLiteral("abel id=\"lblauditedTotalTrans\" class=\"q-font-green \"></label>\r\n                </div>\r\n                <div id=\"autoaudittotalaccuracy\">\r\n                    &nbsp;  Auto Audited Accuracy:  <label id=\"auditedTotalTransAccuracy\" class=\"q-font-green \"></label>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-col s3\">\r\n                <div class=\"validate_btnHeader tran-validate\"><label id=\"lblEtcValidate\" hidden>Fastag Transaction </label></div>\r\n                <div class=\"validate_btnHeader tran-list\"><label id=\"lblList\" hidden>List    |</label></div>\r\n                <div class=\"validate_btnHeader tran-filter\">Filter    |</div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"w3-padding\"></div>\r\n    <div class=\"carousel\">\r\n\r\n        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            <form method=\"post\"");
            // The empty asp-controller and asp-action attributes are written out as plain text.
            // The form is never submitted directly, because the Search button is type button and
            // SearchEtcTransaction posts through ajax.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5884, "\"", 5901, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 5902, "\"", 5915, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container p");
            // The plaza row starts hidden. Only the ProjectTypeID 2 branch shows it, and
            // IsValidControl requires a plaza only in that same case.
            WriteLiteral(@"anelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">

                    <div id=""DivPlaza"" hidden class=""w3-row"" style=""border:2px gray solid !important;padding:3px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlClosetollPlazaList"" style=""display:none"">
                                    <option value=""0"">-Plaza List-</option>
                                </select>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
");
            // Both date inputs are type date, so their values reach the script as yyyy-mm-dd.
            // GetCurrentSystemDate and both export routines build or split the string in that
            // order.
            WriteLiteral(@"                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromdate"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>To Date<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtTodate"" required />
                            </div>
                        </div>
                        <");
            // Vehicle numbers are capped at 15 characters and shown upper-case only through CSS.
            // text-transform does not change the input's value, so the search sends the text
            // exactly as typed.
            WriteLiteral(@"div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Vehicle Number</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtVehicleNo"" maxlength=""15"" style=""text-transform:uppercase;"" />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Tag ID</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtTagNo"" maxlength=""30"" style=""width: 184px;"" />
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w");
            // The violation checkbox has no value attribute, so when checked it reports "on".
            // SearchEtcTransaction turns that into IsViolation "1", and an unchecked box gives
            // "0".
            WriteLiteral(@"3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>FasTag Trxn No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTransactionNo"" maxlength=""30"" style=""width: 184px;"" />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Violation</label>
                            </div>
                            <div class=""w3-col s7"" style=""margin-left: 6px;"">
                                <input name=""violation"" class=""w3-check"" type=""checkbox"">
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div");
            // The process-mode select sits inside a block that starts hidden, with markup options
            // All=2, Lane=0 and Handheld=1. It is also passed to BindComboDataAudit on load. Its
            // chosen value is remapped by SearchEtcTransaction before it is sent.
            WriteLiteral(@" class=""w3-row"">
                                <div class=""w3-row"" id=""divAuditorStatus"" hidden>
                                    <div class=""w3-col s4"">
                                        <label>Process Mode</label>
                                        <span class=""editIcon  fafa-edit""></span>
                                    </div>
                                    <div class=""w3-col s8"" style=""width:12px;"">
                                        <select id=""ddlProcessMode"">
                                            <option value=""2"">All</option>
                                            <option value=""0"">Lane</option>
                                            <option value=""1"">Handheld</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <");
            // Auditor status values 0 All, 1 Accepted, 2 Rejected and 3 UnAudited are sent
            // unchanged as AuditorStatus.
            WriteLiteral(@"div class=""w3-row"" id=""divAuditorStatus"">
                                <div class=""w3-col s4"">
                                    <label>Auditor Status</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""width:12px;"">
                                    <select id=""ddlAuditorStatus"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Accepted</option>
                                        <option value=""2"">Rejected</option>
                                        <option value=""3"">UnAudited</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div id=""AnnualPass"">
                            <div class=""w3-col s3"">
                                <d");
            // The Annual Pass checkbox is read through prop('checked') and sent as AnnualPass 1
            // when ticked and 0 otherwise.
            WriteLiteral(@"iv class=""w3-col s4"">
                                    <label>
                                        Annual Pass
                                    </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"">
                                </div>
                            </div>
                        </div>
");
            // The lane, class, shift and CCH-status selects are multi-select lists. GetComboItems
            // reads the chosen items of each as a comma-separated list for the search.
            WriteLiteral(@"                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Lane Name</label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlLaneName""");
            // An empty multiple attribute is enough to let the select take several choices,
            // because HTML treats multiple as a boolean attribute.
            BeginWriteAttribute("multiple", " multiple=\"", 13687, "\"", 13698, 0);
            EndWriteAttribute();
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
            BeginWriteAttribute("multiple", " multiple=\"", 14199, "\"", 14210, 0);
            EndWriteAttribute();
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
            BeginWriteAttribute("multiple", " multiple=\"", 14712, "\"", 14723, 0);
            EndWriteAttribute();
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
            BeginWriteAttribute("multiple", " multiple=\"", 15299, "\"", 15310, 0);
            EndWriteAttribute();
            // Reset is a native form reset, which also clears the dates; the reset handler further
            // down puts today's date back. The second carousel cell holds the grid.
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
            // TransactionCtrl is the controller that BindTransactionview registers. Export reaches
            // that controller's scope through angular.element, and Auto Audit calls
            // SOLRIVIOManualFastagAutoAudit directly; both are wired through plain onclick rather
            // than Angular's click binding.
            WriteLiteral(@"=""divController"" ng-controller=""TransactionCtrl"">
                <div class=""heading"">
                    <div class=""w3-row"">
                        <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                        <span id=""btnAutoAudit"" onclick=""SOLRIVIOManualFastagAutoAudit()"" title=""Auto Audit"" style=""margin-top:-20px;"">Auto Audit <i");
            // The icon element gets an empty class attribute, so no icon style is applied to it.
            BeginWriteAttribute("class", " class=\"", 16813, "\"", 16821, 0);
            EndWriteAttribute();
            // Both view links start with display none and are shown by an auto-audit run. One
            // opens the modal with the matched list, the other with the pending list.
            WriteLiteral(@"></i> </span>
                        <span id=""btnviewAutoAudit"" onclick=""viewAutoAuditGrid('Autoaudit')"" title=""View Audit Data"" style=""margin-top: -20px; background: none; font-weight: bold; color: greenyellow; width: auto; text-decoration: underline; display:none"">
                            View Auto Audit <i");
            BeginWriteAttribute("class", " class=\"", 17140, "\"", 17148, 0);
            EndWriteAttribute();
            WriteLiteral(@"></i>
                        </span>
                        <span id=""btnviewAutoAuditPending"" onclick=""viewAutoAuditGrid('Pending')"" title=""View Audit Pending"" style=""margin-top: -20px; color: greenyellow; width: auto; text-decoration: underline; background: none; display: none; font-weight: bold;"">
                            View Audit Pending<i");
            BeginWriteAttribute("class", " class=\"", 17504, "\"", 17512, 0);
            EndWriteAttribute();
            // The grid is built only while gridOptions.data has rows; otherwise the watermark div
            // shows. reloadData with an empty array therefore swaps the grid for the watermark.
            WriteLiteral(@"></i>
                        </span>
                    </div>
                </div>
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>

        <!--------TRANSACTION DETALIS AREA-------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            ");
            // The third cell renders the TransactionDetails partial through the injected Html
            // helper. It is the face the carousel turns to when a grid row's transaction number is
            // clicked.
            Write(Html.Partial("TransactionDetails"));
            // GetCurrentSystemDate builds yyyy-mm-dd with zero padding: month 3 gives "03", and
            // slice(-2) turns "012" for month 12 into "12". The reset handler delays the date
            // refill with setTimeout because the reset event fires before the browser restores the
            // default values, which would otherwise blank the dates again. Each cell's height is
            // set once from the window height minus 150 px and is not recalculated on resize.
            WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromdate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtTodate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });\r\n\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /*****************************************************************************/\r\n    var carousel = document.querySelector(\'.carousel\');\r\n    var cells = carousel.querySelectorAll(\'.caro");
            // selectedIndex picks the face shown, cellCount is fixed at 3, and cellWidth is the
            // carousel's width at load. etcTransactionList and etcTransactionCount hold the last
            // search result for the detail, export and auto-audit code. rotateCarousel turns the
            // ring by theta times the face index in the negative direction; for example, face 1
            // with theta 120 gives rotateY(-120deg).
            WriteLiteral(@"usel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    let etcTransactionList = [];
    let etcTransactionCount = 0;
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
        carousel.style.transform = 'translateZ(");
            // Translating by minus the radius pulls the ring back so the front face sits at the
            // screen plane. The count strip is hidden on face 0 and visible on faces 1 and 2. Next
            // always jumps to face 2, while previous steps back one face. changeCarousel sets
            // theta to 360/3 = 120 and radius to round((width/2)/tan(PI/3)); a 900 px carousel
            // gives round(450/1.732) = 260.
            WriteLiteral(@"' + -radius + 'px) ' +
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
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + rad");
            // Each of the three cells is turned by 0, 120 or 240 degrees and pushed out by the
            // radius; any cell past cellCount would be made transparent and untransformed.
            // BindTransactionview then registers the Angular module and controller with empty data
            // while the page is still loading, so TransactionCtrl exists when Angular bootstraps
            // the ng-app. In IsValidControl, each check runs only while status is still true, so
            // only the first failing check's message appears.
            WriteLiteral(@"ius + 'px)';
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
            var timeDiff = new Date($(""#txtToda");
            // The day count floors the millisecond difference between the two dates. Equal dates
            // give 0, a 31-day span passes, and a 32-day span is rejected and focus moves to the
            // from date.
            WriteLiteral(@"te"").val()) - new Date($(""#txtFromdate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 31) {
                Message(""From date and To date difference between in 30 days"", ""Alert"");
                $(""#txtFromdate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }


        if (status == true) {
            if (");
            // The same session value is written again here, so the plaza selection is required
            // only when ProjectTypeID is 2.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // autoUpdate collects rows still pending after auto audit, and MatchedautoUpdate
            // collects rows whose plate matched. apistatus becomes false once the audit endpoint
            // reports APIStatusFailed. All three persist across searches, so SearchEtcTransaction
            // clears them when auto audit is active.
            WriteLiteral("== 2) {\r\n                status = RequiredDropdown(\"ddlClosetollPlazaList\", \"Plaza name required\");\r\n            }\r\n        }\r\n        return status;\r\n    }\r\n    let autoUpdate = [];\r\n    let MatchedautoUpdate = [];\r\n    let apistatus = true;\r\n    //Function for Search Etc Transaction on search button click after filter on UI\r\n    function SearchEtcTransaction() {\r\n          if (");
            Write(ViewBag.autoAuditactive);
            // With auto audit active, a new search re-enables the Auto Audit button and clears the
            // previous run's lists, counters and links, so the counts shown belong to the current
            // rows. The process-mode value is shifted down by one before sending: "1" becomes "0"
            // and "6" becomes "5". Any other value, including the markup's "0", becomes "7".
            WriteLiteral(@" == 1) {
            $(""#btnAutoAudit"").css({ ""pointer-events"": ""auto"", ""opacity"": ""1"", ""cursor"": ""Pointer"" });
            etcTransactionList = [];
              apistatus = true;
              autoUpdate = [];
              MatchedautoUpdate = [];
              $(""#autoaudittotalcount"").hide();
              $(""#autoaudittotalaccuracy"").hide();
              $(""#btnviewAutoAudit"").hide();
              $(""#btnviewAutoAuditPending"").hide();
              $(""#lblauditedTotalTrans"").text('')
              $(""#auditedTotalTransAccuracy"").text('')
             
        }
        var trxnProcessType = $(""#ddlProcessMode"").val() == ""1"" ? ""0"" : $(""#ddlProcessMode"").val() == ""2"" ? ""1"" : $(""#ddlProcessMode"").val() == ""3"" ? ""2"" : $(""#ddlProcessMode"").val() == ""4"" ? ""3"" : $(""#ddlProcessMode"").val() == ""5"" ? ""4"" : $(""#ddlProcessMode"").val() == ""6"" ? ""5"": ""7""; //change ddl values because in Lane Trxn table there are different type of values so that's why dynamic
        var AuditStatus = $(""#ddlAuditorStat");
            // Each multi-select is read with GetComboItems, and the regex removes a trailing comma
            // plus any whitespace after it. A result of exactly '0', quotes included, is sent as
            // plain 0. Anything else goes as it is; for example, "'3','5'," is trimmed to
            // "'3','5'". Plaza, dates and text boxes are sent raw.
            WriteLiteral(@"us"").val();
       // var SIStatus = $(""#ddlSIStatus"").val();
        var AnnualPasstxt = $('#chkAnnualPass').prop('checked');
        var objData = {
            PlazaID: $(""#ddlClosetollPlazaList"").val(),
            FastagTransactionNumber: $(""#txtTransactionNo"").val(),
            StartDate: $(""#txtFromdate"").val(),
            EndDate: $(""#txtTodate"").val(),
            LaneID: GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """"),
            TCSubClassID: GetComboItems(""ddlTagClass"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlTagClass"").replace(/,\s*$/, """"),
            ProcessMode: trxnProcessType,
            VehicleNo: $(""#txtVehicleNo"").val(),
            TagID: $(""#txtTagNo"").val(),
            ShiftID: GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """"),
            CCHStatus: GetComboItems(""ddlCchStatus"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" ");
            // SearchTransaction posts objData form-encoded under the key objData and expects JSON
            // back. It empties etcTransactionList before the request, so detail views and auto
            // audit see no old rows while the request is in flight.
            WriteLiteral(@": GetComboItems(""ddlCchStatus"").replace(/,\s*$/, """"),
            IsViolation: ($(""input[name='violation']:checked"").val() == ""on"") ? ""1"" : ""0"",
            AnnualPass: (AnnualPasstxt == true ? 1 : 0),
            AuditorStatus: AuditStatus,
          //  SIAuditStatus: SIStatus
        };

        SearchTransaction(objData, ""/FasTag/SOLRIVIOManualSIAudit/SearchTransaction"");
    }


    //Function for search transactions from Lane Transaction table
    function SearchTransaction(objData, url) {
        etcTransactionList = [];
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            //beforeSend: function () {  },
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
                if (Result != """") {
                    angular.elem");
            // On a non-empty result, the grid is reloaded through the controller scope, the rows
            // are kept in etcTransactionList, and their count goes to etcTransactionCount, which
            // is later the modal's accuracy denominator; the carousel then turns to the list face.
            // An empty JSON array compares loosely equal to "" in JavaScript, so no rows leads to
            // No record found and a turn back to the filter face. The error handler does nothing.
            WriteLiteral(@"ent($('#divController')).scope().reloadData(Result);
                    etcTransactionList = Result;
                    etcTransactionCount = Result.length;
                    selectedIndex = 1;
                    changeCarousel();
                    $(""#lblTotalTrans"").text((Result.length));
                    $(""#lblList"").removeAttr(""hidden"");
                }
                else {
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();
            },
            //complete: function () {
            //},
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    //Function for ETC Transaction for Grid View
    function BindTransactionview(Dataset) {
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ");
            // BindTransactionview defines the uigridTransaction module and the TransactionCtrl
            // controller. The Dataset is round-tripped through JSON to get a plain array for the
            // first grid. The grid offers page sizes of 10, 25 and 75 rows and allows row
            // selection but not select-all.
            WriteLiteral(@"""ui.grid.pagination"", ""ui.grid.moveColumns""]);
    try {
        app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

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
                          { field: 'FastagTransactionNumber', displayName: 'Fastag Trxn Number', cellTemplate: '<span ng-controller=""TransactionCtrl");
            // The transaction-number cell is a clickable span that calls TransactionDetails with
            // the row's entity, which opens the detail face for that row.
            WriteLiteral(@"""  ng-click =""TransactionDetails(row.entity)"" title=""Click to view transaction detail"" class="""" style=""color:var(--q-green);font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.FastagTransactionNumber}}</span>', enableColumnMenu: false, width: '14%' },
                        //  { field: 'HTrxnNumber', displayName: 'Trxn Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'VehicleNo', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'Lane', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                         // { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%' },
                          { field: 'DateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu,");
            // The AVC class cell shows No Class when the value is empty. Null is not defined on
            // the scope, so it evaluates to undefined, and the loose comparison treats null and
            // undefined as equal.
            WriteLiteral(@" cellTemplate: '' , width: '13%' },
                          { field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                          { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                          { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                          { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '10%' },
                          { field: 'CCHStatus', displayName: 'CCH Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'ProcessMode', displayName: 'Process M");
            // The process-mode cell maps 0 and 6 to Lane, 1 to Handheld, 2 to BalaJi, 3 to CRIMS
            // and 4 to Manual Transaction. Any other value leaves the cell blank because no ng-if
            // matches. The Reprocessed cell shows No for 0 and Yes for 1.
            WriteLiteral(@"ode', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.ProcessMode == 0"" >Lane</div><div ng-if=""row.entity.ProcessMode == 1"">Handheld</div><div ng-if=""row.entity.ProcessMode == 2"">BalaJi</div><div ng-if=""row.entity.ProcessMode == 3"">CRIMS</div><div ng-if=""row.entity.ProcessMode == 4"">Manual Transaction</div><div ng-if=""row.entity.ProcessMode == 6"">Lane</div>', width: '11%' },
                          { field: 'AcceptedAmount', displayName: 'Accepted Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'ViolationAcceptedAmount', displayName: 'Fastag Violation Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                          { field: 'IsReprocessed', displayName: 'Reprocessed', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.IsReprocessed == 0"" >No</div><div ng-if=""row.entity.IsReprocessed == 1"">Yes<");
            WriteLiteral(@"/div>', width: '11%' },
                          { field: 'IsAuditorAccepted', displayName: 'Auditor Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                         // { field: 'IsSI', displayName: 'SI Audit Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                        //  { field: 'SIAuditDateTime', displayName: 'SI Audit DateTime', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          //{ field: 'Result', displayName: 'Result', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""TransDetails(row.entity)"" title=""Check transaction detail"" class="""" style=""color:#ffa318;font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.Result}}</span>', width: '7%' },
                        ],

                    enableSorting: true,
                    //enableFiltering: ");
            // reloadData swaps the grid data and calls $scope.$apply, because it is called from
            // jQuery callbacks outside Angular's digest; without that call the grid would not
            // redraw. Pagination controls are turned on only when the row count exceeds pageSize.
            WriteLiteral(@"true,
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
                    $scope.refresh = true;
                     if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
               };

                //Function for get transaction details from Grid from selected row
                $scope.TransactionDetails = function (row) {
                    try {
                     ");
            // TransactionDetails turns to the detail face, reveals the validate label, and passes
            // the full list and the clicked row to ShowTransactionDetails. TransDetails opens the
            // online-status popup instead. Both swallow any exception, so a failure leaves the
            // page unchanged. export asks for confirmation before it builds the CSV.
            WriteLiteral(@"   selectedIndex = 2;
                        changeCarousel();
                        $(""#lblEtcValidate"").removeAttr(""hidden"");
                        ShowTransactionDetails(etcTransactionList, row);
                    } catch (e) {
                    }
                }


                 //Function for get transaction details from Grid from selected row
                $scope.TransDetails = function (row) {
                    try {
                        ShowTransDetails(etcTransactionList, row);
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
                    ");
            // The CSV starts with the plaza name, address and phone from the first entry of
            // GetPlazaDetailForReport, followed by the heading, printer, print time and record
            // count. The yyyy-mm-dd inputs are reordered, so the from date becomes dd-mm-yyyy and
            // the to date dd/mm/yyyy. The text is built with template literals, so \n inside them
            // is a real line break.
            WriteLiteral(@"        var TableHeading = $(""#heading"").html();
                            var plazaDetail = GetPlazaDetailForReport();
                            var FromDate = $(""#txtFromdate"").val();
                            var test = FromDate.split(""-"");
                            var StrtDate = test[2] + '-' + test[1]+'-' + test[0];

                            var ToDate = $(""#txtTodate"").val();
                            var test1 = ToDate.split(""-"");
                            var EndDate = test1[2] + '/' + test1[1] + '/' + test1[0];

                            var result = ``;
                            result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                            result += `` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date : , ${CurrentDate.toLocaleString(""IN"")},,Total Records : ,${$scope.users.length} \n`;
                            resul");
            // HideColumns lists the positions of the first row's properties to leave out. Position
            // n is skipped when ",n," occurs in the string; with the leading comma, position 0 is
            // dropped, while position 2, not in the list, is kept. Columns follow the property
            // order of the first row. $$hashKey, a key Angular adds to rows it tracks, is never
            // written.
            WriteLiteral(@"t += `,,From Date : ,` + StrtDate + `,,To Date : , ` + EndDate + `,,\n`;
                            result += `,,,\n`;
                            ColumnCount = 0;
                            HideColumns = "",0,1,3,4,5,7,8,10,11,12,13,16,17,19,21,23,24,26,28,29,30,31,32,33,37,38,41,39,42,,44,43,45,46,47,48,49,50,51,52 "";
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
                                    ");
            // Known keys get readable headings; any other key is written under its own property
            // name.
            WriteLiteral(@"}
                                    else if (key == ""HTrxnNumber"") {
                                        result += separator + `Trxn Number`;
                                    }
                                    else if (key == ""DateTime"") {
                                        result += separator + `Trxn Date Time`;
                                    }
                                    else if (key == ""IsReprocessed"") {
                                        result += separator + `Reprocessed`;
                                    }
                                    else if (key == ""ViolationAcceptedAmount"") {
                                        result += separator + `Fastag Violation Amount`;
                                    }
                                    else if (key == ""IsAuditorAccepted"") {
                                        result += separator + `Auditor Status`;
                                    }
                                    else if (key");
            WriteLiteral(@" == ""IsSI"") {
                                        result += separator + `SI Audit Status`;
                                    }
                                    else if (key == ""SIAuditDateTime"") {
                                        result += separator + `SI Audit DateTime`;
                                    }
                                    else if (key == ""$$hashKey"") {
                                        continue;
                                    }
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
                                result += ");
            // Each data row repeats the header pass with its own counter, so a value lands under
            // its heading as long as both passes skip the same positions. Transaction numbers are
            // written as =TRIM("...") so a spreadsheet keeps them as text rather than converting
            // long digit strings into numbers. A value of 0 gives an empty cell.
            WriteLiteral(@"`\n`;
                                isFirstCell = true;
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColCount + "","") == -1) {

                                        if (isFirstCell == true)
                                            separator = '';
                                        else
                                            separator = ',';

                                        // not in array.
                                        if (key == ""FastagTransactionNumber"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                        }
                                        else if (key == ""ProcessMode"") {
                                            cellValue = $scope.users[i][key];
                              ");
            // ProcessMode is spelled out, with values outside 0 to 4 reported as Lane.
            // IsReprocessed is No for 0 and Yes for anything else. CCH status is wrapped in quotes
            // so a comma inside it stays in one cell.
            WriteLiteral(@"              result += separator + (cellValue == 0 ? 'Lane' : cellValue == 1 ? 'Handheld' : cellValue == 2 ? 'BalaJi' : cellValue == 3 ? 'CRIMS' : cellValue == 4 ? 'Manual Transaction' : `Lane`);
                                        }
                                        else if (key == ""IsReprocessed"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == 0 ? 'No' : `Yes`);
                                        }
                                        else if (key == ""CCHStatus"") {
                                            cellValue = $scope.users[i][key];
                                            result += separator + (cellValue == null ? '' : `""` + cellValue + `""`);
                                        }
                                        else if (key == ""AVCClass"") {
                                            cellValue = $scope.users[i][key];
                        ");
            // A null AVC class is written as No Class; other values are written without quotes.
            WriteLiteral(@"                    if (cellValue == null) { result += separator+ `No Class`; }
                                            else { result += separator + cellValue; }
                                        }
                                        else if (key == ""$$hashKey"") {
                                            continue;
                                        }
                                        else {
                                            result += separator + `${$scope.users[i][key]}`;
                                        }
                                        isFirstCell = false;
                                    }
                                    ColCount++;
                                }
                            }
                            //footer
                            var today = new Date();
                            today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFul");
            // The file name is the heading text, the date as dd-mm-yyyy, and the local time with
            // colons replaced by dots, because colons are not allowed in Windows file names. The
            // CSV is given to the browser as a data URI on a temporary anchor whose click starts
            // the download. Pagination is also checked once when the controller starts. An
            // exception while registering the controller shows No data found.
            WriteLiteral(@"lYear();
                            //  new Date().toLocaleString();
                            let a = document.createElement('a');    // define a as anchor tag.
                            a.href = ""data:text/csv,"" + encodeURIComponent(result);
                            var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                            a.download = fileName;
                            a.click();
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
");
            // ShowTransDetails stores the clicked row's position in rowIndex by matching
            // FastagTransactionNumber, stopping at the first match. It then asks
            // TagStatus/FindOnlineTransactionResult for that number. Only the first returned
            // record is displayed.
            WriteLiteral(@"        newDataset = Dataset;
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
            data: ({ 'TransactionNumber': txnNo}),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            success: function (data) {
                if (data.length != 0) {
                    $(""#divTransDtl"").empty();
                    $(""#divTransDtl"").append(`</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <legend> Requested Data</legend> <div >
                <table style=""width:100%; "">
                        ");
            // The popup holds one header row and one row of empty labels, which are filled after
            // the HTML is inserted.
            WriteLiteral(@" <tr>
                         <th>Lane ID</th>
                         <th>Result</th>
                         <th>Trans Date</th>
                         <th>Trans Status</th>
                         <th>TollZone Id</th>
                         <th>Settle Date</th>
                         <th>Trans Type</th>
                         </tr>
                         <tr style=""text-align:center;"">
                             <td><label id=""lblLane""></label></td>
                             <td><label id=""lblResult""></label></td>
                             <td><label id=""lblTransDate""></label></td>
                             <td><label id=""lblTransStatus""></label></td>
                             <td><label id=""lblTollzoneId""></label></td>
                             <td><label id=""lblSettleDate""></label></td>
                             <td><label id=""lblTransType""></label></td>
                         </tr>
                </table>
                 </div> </fieldset> `);
  ");
            // Both the date and settle-date labels are filled from TDateTime with its "T" replaced
            // by a space, so "...T10:15:00" shows as "... 10:15:00". The toggle animation then
            // slides the panel in. Pressing Escape anywhere on the page hides it.
            WriteLiteral(@"                  $(""#lblLane"").text(""Lane "" + data[0].LaneID);
                    $(""#lblResult"").text(data[0].Result);
                    $(""#lblTransDate"").text((data[0].TDateTime).replace(""T"", "" ""));
                    $(""#lblTransStatus"").text(data[0].Status);
                    $(""#lblTollzoneId"").text(data[0].TollzoneID);
                    $(""#lblSettleDate"").text((data[0].TDateTime).replace(""T"", "" ""));
                    $(""#lblTransType"").text(data[0].TransactionType);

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
                    $(""#divTransDtl"").hide(");
            // GetTransImageFrontautoaudit posts the lane-transaction number, lane, shift, plaza
            // and the date part of the timestamp with AutoAudit true. It returns the jqXHR so the
            // caller can await it. SOLRIVIOManualFastagAutoAuditapimethod posts only the vehicle
            // number and sorts the row by data.status.
            WriteLiteral(@"400).animate({
                        duration: 1200
                    }
                    );
                }
            });
     });
    //#region after SIQC  this all methods are used for auto audit solrivio manual si audit added by jsmith (02 april 2025)
    // Function to get Transaction Image LPIC
    async function GetTransImageFrontautoaudit(LTNumber, LaneId, ShiftId, ImgDateTime, PlazaId) {
        return $.ajax({
            type: 'POST',
            url: ""/FasTag/SOLRIVIOManualSIAudit/GetTransactionImageFront"",
            data: { 'LTNumber': LTNumber, 'LaneId': LaneId, 'ShiftId': ShiftId, 'ImgDateTime': ImgDateTime, 'PlazaId': PlazaId, 'AutoAudit': true },
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json""
        });
    }

    async function SOLRIVIOManualFastagAutoAuditapimethod(VehicleNo, etcTransactionrow) {
        return $.ajax({
            type: 'POST',
            url: ""/FasTag/SOLRIVIOManualSIAudit/SOLRIVIOManualFastag");
            // A status starting with "1-" counts as matched. The audited count goes up by one, and
            // accuracy is that count over the full row list; for example, 3 of 8 rows gives
            // 37.50%. The count is kept in the label text itself and read back with parseInt,
            // falling back to 0 when empty. The text after the two-character prefix, such as
            // "AB12" from "1-AB12", is stored as ocrplatenumber, and the row joins
            // MatchedautoUpdate.
            WriteLiteral(@"AutoAuditpostdata"",
            data: { 'VehicleNo': VehicleNo },
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json""
        }).done(function (data) {
            if (data.status.startsWith(""1-"")) {
                let auditedTotalTrans = parseInt($(""#lblauditedTotalTrans"").text()) || 0;
                auditedTotalTrans += 1;
                let accuracy = ((auditedTotalTrans / etcTransactionList.length) * 100).toFixed(2); // Result in percentage with 2 decimals
                $(""#lblauditedTotalTrans"").text(auditedTotalTrans);
                $(""#auditedTotalTransAccuracy"").text(`${accuracy}%`);              
                let plateNumber = data.status.substring(2); // Get the PlateNumber part
                etcTransactionrow.ocrplatenumber = plateNumber;
                MatchedautoUpdate.push(etcTransactionrow);
                $(""#autoaudittotalcount"").show();
                $(""#autoaudittotalaccuracy"").show();
            }  else");
            // APIStatusFailed sets apistatus to false, which stops the loop before the next row.
            // Any other status leaves the row pending in autoUpdate, keeping the OCR plate when
            // the status starts with "2-". A failed request also puts the row in autoUpdate; the
            // awaited call then rejects, the loop's catch swallows the error, and the run
            // continues.
            WriteLiteral(@" if (data.status === ""APIStatusFailed"") {
                apistatus = false;
                Message(""Failed to make connection with API"", ""Alert"");
            } else {
                // Check if data.status starts with ""2-""
                if (data.status.startsWith(""2-"")) {
                    let plateNumber = data.status.substring(2); // Get the PlateNumber part
                    etcTransactionrow.ocrplatenumber = plateNumber;
                }
                autoUpdate.push(etcTransactionrow);
            }
       

        }).fail(function (jqXHR, textStatus, errorThrown) {
            autoUpdate.push(etcTransactionrow);
        });
    }


    // Function to process transactions with 1-second delay
    async function SOLRIVIOManualFastagAutoAudit() {
        confirmDialog(""Are you sure to Audit transactions in automatic mode ?"", async(ans) => {
         if (ans) {
             $("".loader"").show();
             $(""body"").css({ ""pointer-events"": ""none"", ""opacity"": ""0.5"", ""cursor");
            // After confirmation, the whole body is dimmed and made unclickable for the run. Rows
            // are handled strictly in turn: for each Accepted row, the image request is awaited,
            // then the plate check, then a 100 ms pause, so only one request is in flight at a
            // time. Rows that are not Accepted go straight to the pending list without any
            // request.
            WriteLiteral(@""": ""not-allowed"" });
             $(""#btnAutoAudit"").css({ ""pointer-events"": ""none"", ""opacity"": ""0.5"", ""cursor"": ""not-allowed"" });
        for (let i = 0; i < etcTransactionList.length; i++) {
            try {
                if (apistatus) {
                    if (etcTransactionList[i].IsAuditorAccepted == 'Accepted') {
                        let imgResponse = await GetTransImageFrontautoaudit(
                            etcTransactionList[i].ImgLaneTrxnNo,
                            etcTransactionList[i].LaneID,
                            etcTransactionList[i].ShiftID,
                            etcTransactionList[i].Txnts.split(""T"")[0],
                            etcTransactionList[i].PlazaID
                        );

                        let auditResponse = await SOLRIVIOManualFastagAutoAuditapimethod(etcTransactionList[i].VehicleNo, etcTransactionList[i]);
                        await new Promise(resolve => setTimeout(resolve, 100));
                    }
                    e");
            // Once apistatus is false, the loop breaks and later rows land in neither list. If the
            // run ends with no API failure, the grid and etcTransactionList are replaced by the
            // pending rows, so matched rows leave the grid.
            WriteLiteral(@"lse {
                        autoUpdate.push(etcTransactionList[i]);
                    }
                }
                else {
                    break;
                }
            } catch (error) {
            }
        }
        if (apistatus) {
            angular.element($('#divController')).scope().reloadData(autoUpdate);
            etcTransactionList = [];
            etcTransactionList = autoUpdate;            
            if (!(parseInt($(""#lblauditedTotalTrans"").text()) > 0)) {
                Message(""No data found for audit"", ""alert"");
                $(""#btnviewAutoAudit"").hide();
                $(""#btnviewAutoAuditPending"").show();
                $(""#autoaudittotalcount"").hide();
                $(""#autoaudittotalaccuracy"").hide();
                $(""#lblauditedTotalTrans"").text('')
                $(""#auditedTotalTransAccuracy"").text('')
            }
            else {
                $(""#btnviewAutoAudit"").show();
                $(""#btnviewAutoAuditPending");
            // A successful run with no matches clears the counters and shows only the pending
            // link; with matches, both links appear. The Auto Audit button stays disabled until
            // SearchEtcTransaction re-enables it. After an API failure the button is re-enabled
            // and the pending list emptied. The body is unlocked in both cases.
            WriteLiteral(@""").show();
            }
            $(""#btnAutoAudit"").css({ ""pointer-events"": ""none"", ""opacity"": ""0.6"", ""cursor"": ""not-allowed"" });
        } else {
            $(""#btnAutoAudit"").css({ ""pointer-events"": ""auto"", ""opacity"": ""1"", ""cursor"": ""pointer"" });
            autoUpdate = [];
        }
             $(""body"").css({ ""pointer-events"": ""auto"", ""opacity"": ""1"", ""cursor"": ""default"" });
        $("".loader"").hide();

    }
            });

    }

    //#endregion

    //#region after SIQC  this all methods( viewAutoAuditGrid exportAutoAuditToPDF) are used for  show pending data and audited data on popup after perform autoaudit function  audit added by jsmith (11 april 2025)
    let headernanme = 'Auto Audited Data';
    let accuracy;
    function viewAutoAuditGrid(data) {
        let status = data;
        data = (status == 'Pending') ? autoUpdate : MatchedautoUpdate;

        let tableRows = '';
        let tableHeaderRows = '';

        let totalcount = etcTransactionCount;
        ");
            // viewAutoAuditGrid picks the pending or matched list and computes its share of
            // etcTransactionCount, the row count from the last search. Auto audit does not change
            // that count, so 6 matched out of 40 searched rows gives 15.00% even after the grid
            // shrinks. headernanme and accuracy are page-wide and are read again by
            // exportautoauditExcel.
            WriteLiteral(@"let datacount = data.length;
         accuracy = ((datacount / totalcount) * 100).toFixed(2); // Result in percentage with 2 decimals


        if (data.length === 0) {
            $(""#btnexportAutoAuditToPDF"").hide();
            tableRows = `<tr><td colspan=""4"" style=""text-align: center;"">No records found</td></tr>`;

            accuracy = ``;
        }
        else {
            data.forEach(item => {
                if (status == 'Pending') {
                    tableRows += `
                    <tr>
                        <td>${item.VehicleNo || ''}</td>
                        <td>${item.ocrplatenumber || ''}</td>
                        <td>${item.HTrxnNumber || ''}</td>
                        <td>${item.FastagTransactionNumber || ''}</td>
                        <td>${(() => { let d = new Date(item.Txnts || ''); return `${String(d.getDate()).padStart(2, ""0"")}/${String(d.getMonth() + 1).padStart(2, ""0"")}/${d.getFullYear()} ${String(d.getHours()).padStart(2, ""0"")}:${String(d.getMi");
            // Timestamps are shown as dd/mm/yyyy hh:mm:ss in local time. A missing Txnts produces
            // an invalid date, whose parts print as NaN.
            WriteLiteral(@"nutes()).padStart(2, ""0"")}:${String(d.getSeconds()).padStart(2, ""0"")}` })()}</td>

                        <td>${item.TagID || ''}</td>

                    </tr>`;
                }
                else {
                    tableRows += `
                    <tr>
                        <td>${item.VehicleNo ||'' }</td>
                        <td>${item.VehicleNo || ''}</td>
                        <td>${item.HTrxnNumber || ''}</td>
                        <td>${item.FastagTransactionNumber || ''}</td>
                        <td>${(() => { let d = new Date(item.Txnts || ''); return `${String(d.getDate()).padStart(2, ""0"")}/${String(d.getMonth() + 1).padStart(2, ""0"")}/${d.getFullYear()} ${String(d.getHours()).padStart(2, ""0"")}:${String(d.getMinutes()).padStart(2, ""0"")}:${String(d.getSeconds()).padStart(2, ""0"")}` })()}</td>

                        <td>${item.TagID || ''}</td>
                    </tr>`;
                }
            });
            if (status == 'Pending') {
             ");
            // For the pending list, the accuracy badge is cleared and the title set to Audit
            // Pending Trxns. An empty list shows one No records found row with no header row.
            WriteLiteral(@"   tableHeaderRows += `
                    <tr>
                        <th style=""color:black;text-align: center;"">VehicleNo</h>
                        <th style=""color:black;text-align: center;"">OCR ANPR No.</h>
                        <th style=""color:black;text-align: center;"">Transaction Number</h>
                        <th style=""color:black;text-align: center;"">Fastag Transaction Number</h>
                        <th style=""color:black;text-align: center;"">Transaction Date</h>
                        <th style=""color:black;text-align: center;"">TagID</h>

                    </tr>`;
                headernanme = 'Audit Pending Trxns';
                accuracy = ``;
            }
            else {
                tableHeaderRows += `
                    <tr>
                        <th style=""color:black;text-align: center;"">VehicleNo</h>
                        <th style=""color:black;text-align: center;"">OCR ANPR No.</h>
                        <th style=""color:black;text-align: ");
            // For the matched list, the badge reads Auto Audited Accuracy followed by the
            // percentage, and the title becomes Auto Audited Trxns.
            WriteLiteral(@"center;"">Transaction Number</h>
                        <th style=""color:black;text-align: center;"">Fastag Transaction Number</h>
                        <th style=""color:black;text-align: center;"">Transaction Date</h>
                        <th style=""color:black;text-align: center;"">TagID</h>
                    </tr>`;
                accuracy = `Auto Audited Accuracy: ${accuracy}%`;
                headernanme = 'Auto Audited Trxns';
            }
        }

        let modalHtml = `<div class=""w3-modal fade"" id=""myAutoAuditModal"" role=""dialog""><div class=""w3-modal-content w3-animate-zoom w3-card-8 w3-round"" style=""width:63%;box-shadow:2px gray; position:relative;"">
        <!-- Accuracy badge -->
<button id=""btnexportAutoAuditToEXCEL"" onclick=""exportautoauditExcel('${status}')"" style=""position:absolute; top:10px;margin-left: 17px; padding:5px 10px; border-radius:5px; font-weight:bold; font-size:13px; color:black; font-family: Oswald;display:block"">Download Excel</button>

        <div styl");
            // The modal's Download Excel button passes the same status string back to
            // exportautoauditExcel, so the file holds the list the modal shows.
            WriteLiteral(@"e=""position:absolute; top:10px; right:10px; padding:5px 10px; border-radius:5px; font-weight:bold; font-size:13px; color:black; font-family: Oswald;"">${accuracy}</div>
        <div class=""w3-container w3-center w3-round-large w3-padding"">
            <h4 class=""text-center"" style=""font-family: Oswald; font-size: 15px; margin:10px;color:black; font-weight:bold; "">${headernanme}</h4>
            <div class=""table-responsive"" style=""max-height:300px;overflow:auto;color:black"">
                <table class=""w3-table-all w3-hoverable"" id=""autoAuditGrid"">
                    <thead style=""color:red"">
                      ${tableHeaderRows}
                    </thead>
                    <tbody>${tableRows}</tbody>
                </table>
            </div>
            <div class=""text-center"" style=""margin-top: 10px;"">
                <button class=""w3-btn btn-no w3-round"" style=""width:12%;color:black;border-radius:8px; font-weight:bold; font-size:13px; color:black;background-color: #87b331; font-fam");
            // Each call appends a new modal to the body, and Close removes it from the page again,
            // so reopening does not leave an older copy behind. The download button is hidden when
            // the list is empty.
            WriteLiteral(@"ily: Oswald;"">Close</button>
            </div>
        </div>
    </div>
</div>`;


        $('body').append(modalHtml);
        $(""#myAutoAuditModal"").show();
        (data.length == 0) ? $(""#btnexportAutoAuditToEXCEL"").hide() : $(""#btnexportAutoAuditToEXCEL"").show();
        $("".btn-no"").click(function () {

            $(""#myAutoAuditModal"").remove();
        });

        $(""#myAutoAuditModal"").on('hidden.bs.modal', function () {
            $(""#myAutoAuditModal"").remove();
        });
    }


  
    function exportautoauditExcel(data) {
        if (true) {
            var CurrentDate = new Date();
            var TableHeading = headernanme + """";
            var plazaDetail = GetPlazaDetailForReport();
            var FromDate = $(""#txtFromdate"").val();
            var test = FromDate.split(""-"");
            var StrtDate = test[2] + '/' + test[1] + '/' + test[0];

            var ToDate = $(""#txtTodate"").val();
            var test1 = ToDate.split(""-"");
            var End");
            // exportautoauditExcel reads the modal's title and, for the matched list, its accuracy
            // text, so viewAutoAuditGrid must have run first. Both dates are reordered to
            // dd/mm/yyyy. Columns come from the fixed columnOrder list rather than the row's own
            // keys, so every row gets the same six columns in the same order.
            WriteLiteral(@"Date = test1[2] + '/' + test1[1] + '/' + test1[0];

            let status = data;
            data = (status == 'Pending') ? autoUpdate : MatchedautoUpdate;

            // Define desired column order
            const columnOrder = [
                ""VehicleNo"",
                ""ocrplatenumber"",
                ""HTrxnNumber"",
                ""FastagTransactionNumber"",
                ""Txnts"",
                ""TagID"",

                // Add more columns as needed
            ];

            var result = '';
          //  result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ` + plazaDetail[0].PlazaAddress + `\nPhone : ` + plazaDetail[0].PhoneNo + `\n`;
            result += `Report Name :${TableHeading},Printed By :` + plazaDetail[0].PrintedBy + `,Printed Date : ${CurrentDate.toLocaleString(""IN"")},Total Records :${data.length} \n`;

            if (status == 'Pending') {
                result += `From Date :` + StrtDate + `,To Date :  ` + EndDate + `,,\n`;
            } els");
            // The header line gives ocrplatenumber, HTrxnNumber, Txnts and FastagTransactionNumber
            // readable names and leaves the rest as they are.
            WriteLiteral(@"e {
                result += accuracy + "",From Date : "" + StrtDate + "",To Date : "" + EndDate + "",,\n"";
            }

            result += `,,,\n`;

            // HEADER
            for (let i = 0; i < columnOrder.length; i++) {
                let key = columnOrder[i];
                let displayName = key;

                if (key === ""FastagTransactionNumber"") displayName = ""Fastag Transaction Number"";
                else if (key === ""HTrxnNumber"") displayName = ""Transaction Number"";
                else if (key === ""Txnts"") displayName = ""Transaction Date"";
                else if (key === ""TagID"") displayName = ""TagID"";

                else if (key === ""ocrplatenumber"") displayName = ""OCR ANPR No"";
                else if (key === ""VehicleNo"") displayName = ""VehicleNo"";

                result += (i > 0 ? ',' : '') + displayName;
            }

            // BODY
            for (let i = 0; i < data.length; i++) {
                result += '\n';
                for (let j =");
            // Each cell is formatted by its column: transaction numbers as =TRIM("...") text,
            // plate fields in quotes, and missing values as empty cells.
            WriteLiteral(@" 0; j < columnOrder.length; j++) {
                    let key = columnOrder[j];
                    let cellValue = data[i][key];
                    let formattedValue = '';

                    if (key === ""FastagTransactionNumber"") {
                        formattedValue = (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                    }
                    else if (key === ""ProcessMode"") {
                        formattedValue = (cellValue == 0 ? 'Lane' : cellValue == 1 ? 'Handheld' : cellValue == 2 ? 'BalaJi' : cellValue == 3 ? 'CRIMS' : cellValue == 4 ? 'Manual Transaction' : 'Lane');
                    }
                    else if (key === ""IsReprocessed"") {
                        formattedValue = (cellValue == 0 ? 'No' : 'Yes');
                    }
                    else if (key === ""ocrplatenumber"") {
                        formattedValue = (cellValue == null ? '' : `""${cellValue}""`);
                    }
                    else if (key === ""VehicleNo"") {
    ");
            // Txnts is formatted in en-GB style with the comma removed, giving a quoted dd/mm/yyyy
            // hh:mm:ss; an empty value gives an empty cell. The file name and download work as in
            // the grid export, with the modal title in place of the page heading.
            WriteLiteral(@"                    formattedValue = (cellValue == null ? '' : `""${cellValue}""`);
                    }
                    else if (key === ""Txnts"") {
                        formattedValue = cellValue ? `""${new Date(cellValue).toLocaleString('en-GB').replace(',', '')}""` : '';
                    }
                    else {
                        formattedValue = (cellValue == null ? '' : cellValue);
                    }

                    result += (j > 0 ? ',' : '') + formattedValue;
                }
            }

            // FOOTER
            var today = new Date();
            today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();

            let a = document.createElement('a');
            a.href = ""data:text/csv,"" + encodeURIComponent(result);
            var fileName = TableHeading + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
            a.download = fileNa");
            // Styles the detail popup as an absolutely placed panel above the grid with a dark
            // gradient, and lightens the labels inside the carousel cells.
            WriteLiteral(@"me;
            a.click();
        }
    }
    //#endregion
</script>


<style>
    th {
        color: var(--q-green);
    }

    /* tr {
        background-color: #1f1f1e;
    }*/

    #divTransDtl {
        margin-top: 53px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
    }

    #divTransDtl {
        animation-direction: reverse;
    }

    #divTransDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
    }

    .carousel__cell label {
        color: #c2c9d2 !important;
        text-align: left;
        padding-right: 10px;
        display: block;
    }
</style>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the view engine through RazorInject before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper used above to render the TransactionDetails partial into the third
        /// carousel cell.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
