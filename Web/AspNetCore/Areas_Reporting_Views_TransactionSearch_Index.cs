/*
 * Renders the transaction search report page as one Razor page: a filter form, a rotating two-face
 * carousel, an Angular ui-grid for results, and the browser script that drives them. ExecuteAsync
 * streams literal HTML, CSS and JavaScript in order and splices in session values such as
 * ProjectTypeID, QRole, PRole, PlazaType, CurrencyName and IsNH_2_Configuration, so most script
 * branches are fixed when the page is rendered. In the browser, the Search button runs
 * IsValidControl and then Search, which builds the parameter list with GetParameter and hands it
 * to SearchTransactions. The server reply either becomes a CSV download or is loaded into the grid
 * through reloadData.
 */
#pragma warning disable 1591

namespace AspNetCore
{

#line default
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line 1 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
    #nullable restore
    #line 2 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
    using System.Globalization;

#line default
#line hidden
    /// <summary>
    /// Carries a SHA1 checksum and the app-relative path of the view, which the Razor hosting layer
    /// reads to identify this page. Deriving from RazorPage&lt;dynamic&gt; leaves Model untyped.
    /// ExecuteAsync never reads Model and takes all server input from Context.Session and ViewData.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"33a42793e525575aff4755c02b94cf2c28163e15", @"/Areas/Reporting/Views/TransactionSearch/Index.cshtml")]
    public class Areas_Reporting_Views_TransactionSearch_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response body in one pass. Every WriteLiteral and Write appends to the
        /// page output in call order, so the browser receives one continuous document and the
        /// points where literals are split carry no meaning. There are no awaits, which is why
        /// warning 1998 is silenced around the method. Write HTML-encodes the strings it outputs,
        /// so an apostrophe in a session value such as a currency or plaza name reaches the script
        /// as an HTML entity rather than the raw character.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 3 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
  
    // Places this page inside the shared layout. The script below relies on jQuery, Angular and
    // helpers such as BindDDL, GetComboItems, Message and confirmDialog being in global scope by
    // the time the document-ready handler fires.
    Layout = "~/Views/Shared/_Layout.cshtml";


#line default
#line hidden
#nullable disable
            // Emits the page CSS and opens the first script block. The globals declared here
            // (parameter, QRole, PRole, PlazaType, IsGerParam, Currency) are shared with the
            // second script block. Search and GenerateTrxnPdf test PRole, and reloadData and
            // ExportToCsv test IsGerParam and use Currency, so the ready handler must assign these
            // before any search runs. The literal ends inside 'if (', so the next Write supplies
            // the left operand of the comparison.
            WriteLiteral(@"
<style>


    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }

    element.style {
        /* min-height: 200px;*/
        max-height: 155.203px;
    }

    .ms-options-wrap > button[disabled] {
        background-color: #444;
        opacity: 0.6;
    }

    .carousel__cell .space {
        padding: 5px 0;
    }

    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    var parameter = [];
    var QRole = """";
    var PRole = """";
    var PlazaType = """";
    // for Gernal Parameter NH2
    var IsGerParam = """";
    var Currency = """";
    $(document).ready(function () {
       if (");
#nullable restore
#line 42 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
     // Casting to object lets ?? fall back to the string "null" when ProjectTypeID is not in
     // session, so the script always gets a complete comparison. With a value of 2 the browser
     // sees 'if (2== 2)' and hides the more-than-90-days checkbox. With no value it sees 'null==
     // 2', which is false, and the box stays visible. The same cast-and-fallback pattern is used
     // for every later ProjectTypeID test that sits in live script.
     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Hides the conditional filter groups (audit cancel, exemption, reprocess, FasTag
            // type) at load; the ddlOperationType and ddlMOP handlers below reveal them. Each
            // BindDDL call fills one dropdown from a named source, and the trailing flags vary per
            // list. Operation type values have the form 'first-second', and later code splits on
            // '-' and uses only the first part. The default '1-29' therefore makes GetParameter
            // send VALIDATE 1 and keeps Audit Cancel hidden.
            WriteLiteral(@"== 2) { //Only for Open Tolling
           $('#DivchkOneYear').css(""display"", ""none"");
       }
        $('#divIncludeCancel').css(""display"", ""none"");
        $('#divExemptionType').css(""display"", ""none"");
        $('#divReprocess').css(""display"", ""none"");
        $('#divFastagType').css(""display"", ""none"");

        BindDDL(""ddlLaneName"", ""laneconfiguration"", 0, false, false, true);
        BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
        BindDDL(""ddlMOP"", ""paymentmeans"", 0, false, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlTCclass"", ""auditsubclass"", 0, false, false, true);
        BindDDL(""ddlAuditclass"", ""auditsubclass"", 0, false, false, true);
        BindDDL(""ddlAVCClass"", ""classes"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlPaymentType"", ""paymentmethod"", 0, false, fal");
            // Search is only reached when IsValidControl returns true, so every date and
            // required-field check runs before any parameters are built. The literal ends just
            // after 'IsGerParam = ' with no quote, so the next write must produce a bare script
            // expression.
            WriteLiteral(@"se, true);
        BindDDL(""ddlProcessType"", ""master"", 34, false, false, false, true);
        BindDDL(""ddlReader"", ""master"", 49, false, false, false, true);
        BindDDL(""ddlExemption"", ""exemption"", 0, false, false, false, true);
        BindDDL(""ddlFastagType"", ""paymentmethod"", 0, true);
        $(""#ddlOperationType"").val(""1-29"");

        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    Search();
                }
            }
        });

        // Session for NH2.
        IsGerParam = ");
#nullable restore
#line 70 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                 // Writes the session flag as raw script. When IsNH_2_Configuration is absent, the
                 // fallback "0" makes IsGerParam the number 0. Later tests use a loose == 1, so a
                 // stored value of 1 turns on the extra vehicle-number grid columns, the Plate No
                 // Discrepancy checkbox and the alternate hidden column in ExportToCsv.
                 Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            WriteLiteral(";\r\n        Currency = \'");
#nullable restore
#line 71 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                // Currency goes inside single quotes, so the value becomes a script string. When
                // CurrencyName is absent, Write emits nothing and Currency is empty, so amount
                // headers come out as, for example, 'AVC Amount ()'.
                Write(Context.Session.GetString("CurrencyName"));

#line default
#line hidden
#nullable disable
            // Pre-fills both date fields with today's date in the yyyy-MM-dd form a date input
            // expects, and both time fields with the current HH:mm. Prefixing '0' and taking
            // slice(-2) pads each part to two digits: month index 2 gives '0'+3 = '03', and day 15
            // gives '015', which becomes '15'. The keypress hooks run ValidateSplChar on the
            // vehicle and tag numbers and validNumber on the transaction number, each with the
            // message it shows.
            WriteLiteral(@"';

        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        $(""#txtVehicleNo"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTagNo"").keypress(function (event) {
            ValidateSplChar(""txtTagNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTransactionNo"").keypress(function (event) {
");
            // A form reset clears the native selects, but the multi-select widgets keep their own
            // button captions. This handler sets the caption span of the seven ms-list buttons
            // back to 'All' so the labels match the cleared selection. The RealTime checkbox
            // toggles the two time pickers. Checking it also reloads the current time into both,
            // so a time left over from an earlier toggle is replaced.
            WriteLiteral(@"            validNumber(""txtTransactionNo"", ""Only numeric values are allowed"", event);
        });

        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-6 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-7 > button > span"").textContent = ""All"";
        });

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' +");
            // When RealTime is off, the time inputs are hidden but keep their values. GetParameter
            // and ExportToCsv ignore those values in that case, because they only append times
            // when chkRealTime is checked.
            WriteLiteral(@" ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });

        $('#ddlOperationType').on(""change"", function () {
            // if (");
#nullable restore
#line 141 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
             // This value lands inside a '// if (' script comment, so the whole line, the
             // comparison included, is commented out and the change handler body runs for every
             // project type. Here GetInt32 has no fallback, so a missing value writes nothing into
             // the comment.
             Write(Context.Session.GetInt32("ProjectTypeID"));

#line default
#line hidden
#nullable disable
            // On an operation-type change, the value is split on '-' and only the first part is
            // compared. A first part of 2 shows Audit Cancel and enables the audit-class select
            // and its ms-list-5 widget button. Any other value hides Audit Cancel, resets it to 1
            // (No), disables the audit class and relabels its widget 'All', so GetParameter then
            // sends IsAuditCancel 1. The trailing '// }' matches the commented-out opening brace.
            WriteLiteral(@"== 1) { //Only for Open Tolling
            var OperationType = $(""#ddlOperationType"").val().split(""-"");
            if (OperationType[0] == 2) {
                $('#divIncludeCancel').css(""display"", ""block"");
                $(""#ddlAuditclass"").removeAttr(""disabled"");
                document.querySelector(""#ms-list-5 > button"").removeAttribute(""disabled"");
            }
            else {
                $('#divIncludeCancel').css(""display"", ""none"");
                $('#ddlIncludeCancel').val(1);
                $(""#ddlAuditclass"").attr(""disabled"", true);
                document.querySelector(""#ms-list-5 > button"").disabled = true;
                document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";
            }
       // }
        });

        $('#ddlMOP').click(function () {
            if ($(""#ddlMOP"").val() == 6) {

                $('#divExemptionType').css(""display"", ""block"");
            }
            else {
                $('#divExemptionType').css(""dis");
            // A journey type of 6 reveals the exemption filter. Any other value hides it and
            // rebinds ddlExemption, which restores its option list. Two click handlers are
            // attached to ddlMOP, and jQuery runs both on each click in the order they were bound.
            WriteLiteral("play\", \"none\");\r\n                BindDDL(\"ddlExemption\", \"exemption\", 0, false, false, false, true);\r\n            }\r\n        });\r\n\r\n        $(\'#ddlMOP\').click(function () {\r\n           // if (");
#nullable restore
#line 168 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
             // This value also sits inside a '// if (' comment, so the second ddlMOP handler runs
             // for every project type. Only the inner tests below, which are live script, depend
             // on ProjectTypeID.
             Write(Context.Session.GetInt32("ProjectTypeID"));

#line default
#line hidden
#nullable disable
            // Journey type 10 reveals the FasTag type and Reprocess filters, and for project type
            // 1 the Reader Type filter as well.
            WriteLiteral("== 1) { //Only for Open Tolling\r\n                if ($(\"#ddlMOP\").val() == 10) {\r\n                    $(\'#divFastagType\').css(\"display\", \"block\");\r\n                    $(\'#divReprocess\').css(\"display\", \"block\");\r\n                    if (");
#nullable restore
#line 171 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                     // This is a live comparison: with no ProjectTypeID the fallback writes
                     // 'null== 1', which is false, so Reader Type stays hidden.
                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Any journey type other than 10 hides FasTag type and Reprocess, and for project type
            // 1 also Reader Type.
            WriteLiteral("== 1) { //Only for Open Tolling\r\n                    $(\'#divReaderType\').css(\"display\", \"block\");\r\n                    }\r\n                }\r\n                else {\r\n                    $(\'#divFastagType\').css(\"display\", \"none\");\r\n                    $(\'#divReprocess\').css(\"display\", \"none\");\r\n                    if (");
#nullable restore
#line 176 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Resetting ddlReprocess to 1 (Without Reprocess) means a hidden Reprocess filter
            // still sends 1, not 0 (All), to the server. The '//}' closes the commented-out outer
            // if. GetCurrentPageName is then called with 3.
            WriteLiteral(@"== 1) { //Only for Open Tolling
                    $('#divReaderType').css(""display"", ""none"");
                    }
                    $('#ddlReprocess').val(1);
                }
            //}
        });

        GetCurrentPageName(3);

");
            // Fills the closed-tolling plaza list, then rebuilds the lane-direction choices for
            // the chosen plazas on each change. GetComboItems returns a comma list that can end in
            // a comma. The regex /,\s*$/ strips that comma, and an empty result becomes "0". For
            // example, '3,7, ' becomes '3,7', and the filter text ends with 'PlazaID IN (3,7)'. In
            // this C# literal the backslash is doubled, so the browser receives \s. The closing
            // quote after 'QRole = "' is supplied by the next literal.
            WriteLiteral("        BindPlazaClosedtolling(\"ddlClosetollPlazaList\", \"select\", 0);\r\n\r\n        $(\"#ddlClosetollPlazaList\").on(\"change\", function () {\r\n\r\n\r\n            var PlazaList = GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlClosetollPlazaList\").replace(/,\\s*$/, \"\");\r\n            if (PlazaList == \"0\") {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n            }\r\n            else {\r\n                BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1 and PlazaID IN (\" + PlazaList + \")\");\r\n            }\r\n        });\r\n\r\n        BindDDL(\"ddlDestinationPlaza\", \"plaza\", 0, false, false, false);\r\n        QRole = \"");
#nullable restore
#line 336 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
          // ToLower lets the role tests below compare against lower-case constants regardless of
          // how roles are stored. It is called directly on the result of GetString, so QRole,
          // PRole and PlazaType must be present in session for the page to render.
          Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 337 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
           Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PlazaType = \"");
#nullable restore
#line 338 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
              Write(Context.Session.GetString("PlazaType").ToLower());

#line default
#line hidden
#nullable disable
            // The first matching branch wins. An 'open' PRole or project type 1 hides the source
            // plaza, destination plaza and Without Entry filters. It shows Plate No Discrepancy
            // only when IsGerParam is 1. For example, PRole 'si' with project type 1 still takes
            // this branch because of the ||.
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 340 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1) {
            $(""#DivSourcePlaza"").hide();
            $(""#DivDestinationPlaza"").hide();
            $(""#DivWithoutEntry"").hide();

            if (IsGerParam == 1) {
                $(""#DivPlateNoDiscrepancy"").show();
            }
            else {
                $(""#DivPlateNoDiscrepancy"").hide();
            }
        }
        else if (PRole == ""si"" && ");
#nullable restore
#line 350 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                          // Reached only when PRole is not 'open' and the project type is not 1.
                          // 'si' users on project type 2 get the source plaza, destination plaza
                          // and Without Entry filters, without Plate No Discrepancy.
                          // ddlSourcePlaza stays disabled here and holds only the session plaza
                          // option.
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
            $(""#DivWithoutEntry"").show();
            $(""#DivPlateNoDiscrepancy"").hide();
        }
        else if (QRole == ""msi"" && PRole == ""msi"" && ");
#nullable restore
#line 354 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                                          // Only an 'msi' QRole and PRole on project type 2 at a
                                          // plaza of type 'h' reach this branch. It enables
                                          // ddlSourcePlaza and rebinds it from mplazas with
                                          // IsSource=0, so the user can pick the plaza that Search
                                          // sends as PlazaID for non-'si' type-2 users. It also
                                          // hides the user, tag, audit-class, overload,
                                          // simulation, fake-violation, manual FasTag and
                                          // reprocess sections, and narrows lane direction to an
                                          // s4 column.
                                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2 && PlazaType == ""h"") {
            $(""#DivSourcePlaza"").show();
            $(""#DivDestinationPlaza"").show();
            $(""#ddlSourcePlaza"").attr(""disabled"", false);
            BindComboDataReporting(""ddlSourcePlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
            $(""#DivUser"").hide();
            $(""#DivTag"").hide();
            $(""#DivAuditCls"").hide();
            $(""#DivOverload"").hide();
            $(""#DivSimulation"").hide();
            $(""#DivFakeViolation"").hide();
            $(""#DivManualFt"").hide();
            $(""#DivReprocess"").hide();
            $(""#DivLaneDirection"").addClass(""w3-col s4"");
        }

    });

</script>
<style>
    .inline {
        display: inline-block;
    }
</style>

<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""");
            // This is the header strip. lblTotalTrans receives the row count after a grid search,
            // and DivchkOneYear holds the more-than-90-days checkbox that Search checks against
            // the date span. The .tran-filter, .tran-list and .tran-validate labels are click
            // targets that turn the carousel to index 0, 1 and 2. lblList stays hidden until a
            // search has loaded rows into the grid.
            WriteLiteral(@"divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"" style=""margin-top: -25px;"">
        <div class=""w3-row"">
            <div class=""w3-col s3"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <center>
                <div class=""w3-col s6"">

                    <div class="" tran-count-details inline"">
                        Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
                    </div>
                    <div id=""DivchkOneYear"" class=""inline"">
                        <label>More than 90 Days</label>
                        <input id=""chkOneYear"" class=""w3-check"" type=""checkbox"" style=""height: 14px;"">
                    </div>
                </div>
            </center>

            <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>

            <div class=""w3-col s3"">
                <div class=""validate_btnHeader tran-validate"">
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
            // Writes asp-controller and asp-action with no values, so the form carries empty
            // attributes. The Search button has type button, and data is posted by
            // SearchTransactions through ajax rather than by submitting this form. The form still
            // matters for its reset event, which the second script hooks.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 12779, "\"", 12796, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 12797, "\"", 12810, 0);
            EndWriteAttribute();
            // In the first filter row, chkRealTime decides whether times are sent. chkManualFastag
            // maps to ManualFastag, chkWithoutEntry to WithoutEntry and chkPlateNoDiscrepancy to
            // PlateNoDiscrepancy, each sent as 1 or 0. The whole chkbx row is hidden while More
            // than 90 Days is checked.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container panelGeneral"">
                    <div class=""w3-row"" id=""chkbx"">
                        <div class=""w3-col s4"">
                            <div class=""w3-col s2"">
                                <label style=""font-size: 14px;"">RealTime</label>
                            </div>
                            <div class=""w3-col s6"">
                                <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height: 13px; width: 15px; margin-left: 80px; margin-top: 10px;"">
                            </div>
                        </div>

                        <div class=""w3-col s4"" id=""DivManualFt"">
                            <div class=""w3-col s6"">
                                <label>Manual FasTag</label>
                            </div>
                            <div class=""w3-col s6"">
                                <input id=""chkManualFastag"" class=""w3-check"" type=""checkbox"" style=""margin");
            WriteLiteral(@"-left: -75px; height: 13px;"">
                            </div>
                        </div>


                        <div class=""w3-col s4"" id=""DivWithoutEntry"">
                            <div class=""w3-col s4"" style=""margin-left: 96px;"">
                                <label>Without Entry</label>
                            </div>
                            <div class=""w3-col s1"">
                                <input id=""chkWithoutEntry"" class=""w3-check"" type=""checkbox"" style=""margin-left: -32px; height: 13px;"">
                            </div>
                        </div>

                        <div class=""w3-col s4"" id=""DivPlateNoDiscrepancy"">
                            <div class=""w3-col s4"" style=""margin-left: 96px;"">
                                <label>PlateNo Discrepancy </label>
                            </div>
                            <div class=""w3-col s1"">
                                <input id=""chkPlateNoDiscrepancy"" class=""w3-check"" type=""checkbox"" s");
            // Both date inputs are marked required and start at today's date. IsValidControl
            // enforces presence, no future date, and a from date no later than the to date,
            // because the form is never submitted natively. The time picker under divFromTime
            // stays hidden until RealTime is checked.
            WriteLiteral(@"tyle=""margin-left: -8px; height: 13px;"">
                            </div>
                        </div>

                    </div>
                    <br />

                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:135px;"" required />

                                </div>
                                <div class=""w3-col s2"" id=""divFromTime"" style=""display: none;margin-left:-53px;"">
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtStartTimeTrans"" maxlength=""50""");
            // With zero attribute values, required and autofocus are written as empty attributes,
            // which HTML treats as present.
            BeginWriteAttribute("required", " required=\"", 15918, "\"", 15929, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 15949, "\"", 15961, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 100px;"">
                                    </div>
                                </div>

                            </div>
                        </div>
                        <div class=""w3-col s5"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""date"" id=""txtToDate"" style=""width:135px;"" required />
                                </div>
                                <div class=""w3-col s2"" id=""divToTime"" style=""margin-left: 40px;display: none;margin-left:-102px;"">
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtEndTimeTrans"" max");
            WriteLiteral("length=\"50\"");
            BeginWriteAttribute("required", " required=\"", 16997, "\"", 17008, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 17028, "\"", 17040, 0);
            EndWriteAttribute();
            // Operation type is the only mandatory select, checked by RequiredDropdown in
            // IsValidControl. Its options come from BindDDL at load, and it is then set to '1-29'.
            WriteLiteral(@" style=""width: 100px;"">
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""optype"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Operation Type<span style=""color:red;"">*</span></label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlOperationType"" style=""width:172px;"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" id=""shifttype"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3");
            // Shift and lane are multi-selects. GetParameter reads them with GetComboItems and
            // sends the comma list, or "0" when nothing is picked.
            WriteLiteral(@"-col s4"">
                                    <label>Shift</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>All</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s5"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Lane No</label>
                                </div>
                                <div class=""w3-col s6"" style=""width:190px"">
                                    <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>All</option>
           ");
            // ddlMOP is the Journey Type select. Its value is sent as PaymentMean (int32) and
            // drives the 6 and 10 checks that reveal the exemption and FasTag filters.
            WriteLiteral(@"                         </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Journey Type</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlMOP"" style=""width:172px;"">
                                        <option>All</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" id=""DivUser"">
                        <div class=""w3-col s4"">
                            <div class=""w3-col ");
            // The user and AVC class multi-selects follow the same comma-list-or-"0" rule.
            // ExportToCsv prints the user filter from GetComboItems, so it shows selected values
            // rather than captions.
            WriteLiteral(@"s4"">
                                <label>User</label>
                            </div>
                            <div class=""w3-col s6"">
                                <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                    <option>All</option>
                                </select>
                            </div>
                        </div>

                        <div class=""w3-col s5"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>AVC Class</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s6"" style=""width:190px"">
                                    <select id=""ddlAVCClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>All</option>
   ");
            WriteLiteral(@"                                 </select>

                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>TC Class</label>
                                </div>
                                <div class=""w3-col s6"" style=""width:190px"">
                                    <select id=""ddlTCclass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>All</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" id=""DivAuditCls"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
       ");
            // Audit class is disabled in the markup and is only enabled by the operation-type
            // handler when the first part is 2. The transaction number accepts up to 18 characters
            // and is sent as int64. Eighteen digits stay below the int64 maximum of
            // 9,223,372,036,854,775,807, and an empty box sends 0.
            WriteLiteral(@"                         <div class=""w3-col s4"">
                                    <label>Audit Class</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlAuditclass"" name=""basic[]"" disabled multiple=""multiple"" class=""col active"">
                                        <option>All</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s5"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Transaction No</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""text"" id=""txtTransactionNo"" style=""width:172px;"" maxlength=""18"" />
                               ");
            // text-transform only changes how the vehicle number is displayed. The value read by
            // GetParameter keeps the case the user typed, and an empty box sends "0".
            WriteLiteral(@" </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Vehicle Number</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <input type=""text"" id=""txtVehicleNo"" maxlength=""25"" style=""width: 172px; text-transform: uppercase"" />
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" id=""DivTag"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Tag Id</label>
                                </div>
                                <d");
            // Tag id allows 24 characters, and an empty box sends "0". Penalty status values 0 to
            // 3 are sent unchanged, while ExportToCsv prints the selected option text instead.
            WriteLiteral(@"iv class=""w3-col s8"">
                                    <input type=""text"" id=""txtTagNo"" style=""width:172px;"" maxlength=""24"" />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s5"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Penalty Status</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPenaltyPaidStatus"" style=""width:172px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Paid</option>
                                        <option value=""2"">UnPaid</option>
                                        <option value=""3"">Not Applicable");
            // Payment type starts with a '-Select-' placeholder until BindDDL fills it. An empty
            // selection sends "0" for PaymentType and 'All' for PaymentTypeText.
            WriteLiteral(@"</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Payment Type</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPaymentType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                    </div>

                    <div class=""w3-row space"">
                        <div class=""w3-col s4"" id=""DivSimulation"">
                            <div class=""w3-row"">");
            // The simulation select's id is ddlimulationstatus. GetParameter and ExportToCsv read
            // that exact id, so renaming it means changing both.
            WriteLiteral(@"
                                <div class=""w3-col s4"">
                                    <label>Simulation Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlimulationstatus"" style=""width:172px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Yes</option>
                                        <option value=""2"">No</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s5"" id=""DivFakeViolation"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Fake Violation</label>
                                </div>
                                <div class=""w3-col");
            // Fake violation sends 1 for No and 2 for Yes. Lane direction is filled by BindDDL at
            // load and refilled by the plaza-list change handler; an empty value sends 0.
            WriteLiteral(@" s8"">
                                    <select id=""ddlFakeViolation"" style=""width:172px;"">
                                        <option value=""1"">No</option>
                                        <option value=""2"">Yes</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"" id=""DivLaneDirection"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                </div>
                            </div>
                        </div>

                    </div>

                    <div class=""w3-row s");
            // Overload status sends 0 for All, 1 for Overload and 2 for Underload.
            WriteLiteral(@"pace"" id=""DivOverload"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Overload Status</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlOverloadStatus"" style=""width:172px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Overload</option>
                                        <option value=""2"">Underload</option>
                                    </select>
                                </div>
                            </div>
                        </div>


                        <div class=""w3-col s5"" id=""divprocesstype"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                          ");
            // The three process-type options in the markup are replaced at load by BindDDL.
            // GetParameter remaps the selected value before sending: 1 becomes 0, 2 becomes 1, 3
            // becomes 2, 4 becomes 3, 5 and 6 stay, and anything else is sent as 7.
            WriteLiteral(@"          <label>Process Type</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlProcessType"" style=""width:172px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Lane</option>
                                        <option value=""2"">Handheld</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s3"" id=""divIncludeCancel"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Audit Cancel</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlIncludeCancel"" style=""width:172");
            // Audit Cancel sends 1 for No and 2 for Yes. It only appears when the operation type's
            // first part is 2 and is reset to 1 whenever it is hidden.
            WriteLiteral(@"px;"">
                                        <option value=""1"">No</option>
                                        <option value=""2"">Yes</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" id=""DivReprocess"">
                        <div class=""w3-col s4"" id=""divExemptionType"">
                            <div class=""w3-row"">
                                <div class=""w3-col s6"">
                                    <label>Exemption Type</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlExemption"" style=""width: 172px; MARGIN-LEFT: -67PX"">
                                        <option>All</option>
                                    </select>
                                </div>
                           ");
            // Reprocess defaults to 1 (Without Reprocess), and the journey-type handler puts it
            // back to 1 whenever the journey type is not 10.
            WriteLiteral(@" </div>
                        </div>


                        <div class=""w3-col s4"" id=""divReprocess"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Reprocess</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlReprocess"" style=""width:172px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"" selected>Without Reprocess</option>
                                        <option value=""2"">Reprocess</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s5"" id=""divFastagType"">
                            <div class=""w3-row"">
                                <div class=");
            // DivPlaza and its closed-tolling plaza list are hidden. The list still drives the
            // lane-direction choices through its change handler.
            WriteLiteral(@"""w3-col s3"">
                                    <label>FasTag Type </label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlFastagType"" style=""width:172px;""> </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"" id=""DivPlaza"" hidden style=""max-height: 100px"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Plaza Name</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none;max-height:100px!important;min-height:100px!important"">
                                    </select>
                                </div>
           ");
            // Reader Type appears only for journey type 10 on project type 1. GetParameter maps
            // its value 1 to 0, 2 to 1 and anything else to 3. A mapped 0 also forces ProcessType
            // to 0.
            WriteLiteral(@"                 </div>
                        </div>
                    </div>


                    <div class=""w3-row space"">

                        <div class=""w3-col s4"" id=""divReaderType"" hidden>
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Reader Type</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlReader"" style=""width:172px;"">
                                        <option>All</option>
                                    </select>
                                </div>
                            </div>
                        </div>


                        <div class=""w3-col s4"" id=""DivSourcePlaza"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Source Plaza</label>");
            // The source plaza select starts disabled with one option, whose value comes from
            // ViewData and whose text comes from the session PlazaName. Only the 'msi' hub branch
            // of the ready handler enables and rebinds it.
            WriteLiteral(@"
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlSourcePlaza"" style=""width:172px;"" disabled>
                                        <option");
            BeginWriteAttribute("value", " value=\"", 34691, "\"", 34719, 1);
#nullable restore
#line 816 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
// WriteAttributeValue HTML-encodes the ViewData["PlazaID"] entry into the option's value
// attribute.
WriteAttributeValue("", 34699, ViewData["PlazaID"], 34699, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 816 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                                                                                     // The session PlazaName is HTML-encoded as the
                                                                                     // visible option text.
                                                                                     Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            // Destination plaza is filled by BindDDL at load, and its value is sent as
            // DestinationPlazaID. The Annual Pass checkbox sends AnnualPass 1 or 0 and is hidden
            // while More than 90 Days is checked.
            WriteLiteral(@"</option>
                                    </select>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-col s4"" id=""DivDestinationPlaza"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"" style=""margin-left:28px"">
                                    <label>Dest. Plaza</label>
                                </div>
                                <div class=""w3-col s3"" style=""margin-left:-35px"">
                                    <select id=""ddlDestinationPlaza"" style=""width: 172px; "">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div id=""AnnualPass"" class=""w3-row space"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                    ");
            // The download radio defaults to CSV. With CSV checked, SearchTransactions turns the
            // server reply into a file instead of filling the grid, while View loads rows into the
            // grid. Checking More than 90 Days forces CSV and hides the View option.
            WriteLiteral(@"            <label>
                                    Annual Pass
                                </label>
                            </div>
                            <div class=""w3-col s4"">
                                <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"" style="" width: 15px; margin-left: 37px;"">
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding"">
                    <label id=""lblLoadingStatus2"" style=""margin: 2px 0px -30px 120px; font-size:12px; font-weight:bold; color:orange!important""></label>
                </div>
                <div class=""w3-col s5 w3-right "">
                    <div class=""download_report"">
                        <div class=""download_report"" style=""margin-top:-0px"">
                            <label>Download</label>
                            <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />CSV
            ");
            // Reset is a native reset button, so it fires the form's reset event that the second
            // script uses to restore today's dates. Search has type button and only acts through
            // its click handler.
            WriteLiteral(@"            </div>
                        <div id=""viewradio"" class=""download_report"" style=""margin-top:-0px;font-weight:bold"">

                            <input type=""radio"" name=""report"" value=""view"" />
                            <label>View</label>
                        </div>

                    </div>

                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" style="" color: gray; background-color: transparent; "" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                    <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>

                </div>
            </form>

        </div>


        <!--------GRID AREA-------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divControllers"" ng-controller=""TransactionCtrl"">


                <div>
                    <div>
                        <input type=""search"" id=""sear");
            // The search box filters rows already loaded, through refreshData, without a new
            // request. ui-grid is only rendered when there is data; otherwise the watermark div
            // shows. Export is a plain onclick, which has no access to the Angular scope, so it
            // reaches the scope's export through angular.element.
            WriteLiteral(@"ch"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left: 672px !important;"">
                    </div>
                    <div class=""heading"" style=""padding-top: 0px;margin-top: -0px"">
                        <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-27px;"">Export<i class=""fa fa-file-excel-o""></i> </span>
                    </div>
                </div>

                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
            <label id=""lblLoadingStatus"" style=""margin: -32px 0px 0 150p");
            // Opens the second script block. Checking More than 90 Days sets chkOneYearflag,
            // forces the CSV radio and hides the filters, time pickers and View option that do not
            // apply to long-range exports. Search compares chkOneYearflag with the date span, so
            // the flag and the checkbox must stay in step.
            WriteLiteral(@"x; font-size:12px; font-weight:bold; color:orange!important""></label>
        </div>
    </div>
</div>



<script>
    var chkOneYearflag = false;
    $('#chkOneYear').click(function () {

        if (this.checked == true) {
            chkOneYearflag = true;
            document.querySelector('input[name=""report""][value=""csv""]').checked = true;
            $(""#DivUser"").hide();
            $(""#DivAuditCls"").hide();
            $(""#DivTag"").hide();
            $(""#DivSimulation"").hide();
            $(""#shifttype"").hide();
            $(""#optype"").hide();
            $(""#divprocesstype"").hide();
            $(""#DivOverload"").hide();
            $(""#opDivLaneDirectiontype"").hide();
            $(""#ddlFakeViolation"").hide();
            $(""#DivLaneDirection"").hide();
            $(""#DivFakeViolation"").hide();
            $(""#chkbx"").hide();
            $(""#viewradio"").hide();
            $(""#txtEndTimeTrans"").hide();
            $(""#txtStartTimeTrans"").hide();
            $(""#divRe");
            // Unchecking shows every hidden section again except Reprocess, FasTag type and Reader
            // type. Those stay hidden until the journey type is changed again.
            WriteLiteral(@"process"").hide();
            $(""#divFastagType"").hide();
            $(""#divReaderType"").hide();
            $(""#AnnualPass"").hide();
        }
        else {
            chkOneYearflag = false;
            $(""#DivUser"").show();
            $(""#DivAuditCls"").show();
            $(""#DivTag"").show();
            $(""#DivSimulation"").show();
            $(""#shifttype"").show();
            $(""#optype"").show();
            $(""#viewradio"").show();

            $(""#divprocesstype"").show();
            $(""#DivOverload"").show();
            $(""#opDivLaneDirectiontype"").show();
            $(""#ddlFakeViolation"").show();
            $(""#DivLaneDirection"").show();
            $(""#DivFakeViolation"").show();
            $(""#chkbx"").show();
            $(""#txtStartTimeTrans"").show();
            $(""#txtEndTimeTrans"").show();
            $(""#divReprocess"").hide();
            $(""#divFastagType"").hide();
            $(""#divReaderType"").hide();
            $(""#AnnualPass"").show();
        }
    });");
            // A form reset fires before the browser clears the fields, so the handler defers with
            // setTimeout. GetCurrentSystemDate then refills both dates with today, and the time
            // pickers are hidden again after the reset has blanked them. Each carousel cell is
            // sized to the window height minus 120 pixels when the script first runs.
            WriteLiteral(@"


    $(document).ready(function () {
        var search = $(""#divAdvanceSearch"");
        $(""#divShowHideAdvanceSearch"").click(function () {
            if (search.css('display') == 'none')
                search.slideDown(500);
            else
                search.slideUp(500);
        });
    });

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) {
        setTimeout(function () {
            GetCurrentSystemDate(); $('#divFromTime').css(""display"", ""none"");
            $('#divToTime').css(""display"", ""none""); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""h");
            // This carousel state is shared by the header click handlers, rotateCarousel and
            // SearchTransactions. selectedIndex picks the face, and changeCarousel sets theta and
            // radius. cellCount is fixed at 3, so the faces are 120 degrees apart.
            WriteLiteral(@"eight"": windHeight - 120 + ""px"", ""transition"": ""height 1s ease-in-out"" });


     //Function for Date Time Calendar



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
    var transactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
 ");
            // rotateCarousel turns to the selected face by pushing the carousel back by radius and
            // rotating it theta times selectedIndex degrees the other way. For example, with theta
            // 120 and selectedIndex 1 the transform is translateZ(-radius px) rotateY(-120deg),
            // which brings the grid face forward. The transaction count is visible only away from
            // the filter face, and the more-than-90-days box only on it.
            WriteLiteral(@"       rotateCarousel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
       // rotateOrChangeCarousel(selectedIndex);
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
        $('#DivchkOneYear').css(""visibility"", (selectedIndex <= 0 ? ""visible"" : ""hidden""));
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
  ");
            // changeCarousel places each of the first cellCount cells around a circle. theta =
            // 360/3 = 120, and radius = round((width/2)/tan(π/3)), so a 1200-pixel-wide carousel
            // gives 600/1.732 ≈ 346. Cell i is rotated 120·i degrees and pushed out by radius, and
            // any extra cells are hidden. The call to rotateCarousel at the end means that setting
            // selectedIndex and then calling this both rebuilds and turns the carousel.
            // BindTransactionView then registers the grid with no rows, so reloadData exists
            // before the first search.
            WriteLiteral(@"      //cellCount = cellsRange.value;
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

    BindTransactionView([], []); //null for first time page load Grid


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time");
            // IsValidControl stops at the first failed check, because each step runs only while
            // status is still true, so the user sees one message at a time. The order is: both
            // dates present, operation type chosen, neither date in the future, to date not before
            // from date, then DateCompareValidate. With RealTime checked, both times are then
            // required and the full date-times are compared.
            WriteLiteral(@" required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""tx");
            // GetParameter resets the shared parameter array on every call, so entries from an
            // earlier search, including a PlazaID pushed afterwards, do not carry over. The
            // console lines only log timings.
            WriteLiteral(@"tFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }

        return status;

    }
    txtFromDate
    txtToDate


    function GetParameter() {
         parameter = [];
        var d = new Date();
        console.log(""click search button : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        var ProjectID = ");
            // ProjectID is written as a bare numeric literal into the script.
            Write(Context.Session.GetInt32("ProjectID"));
            // Multi-select filters go through GetComboItems, which yields a comma list. The regex
            // drops a trailing comma, and an empty result becomes "0". Empty text boxes send 0 or
            // "0", and other text values are trimmed. With RealTime checked, each date gains the
            // chosen time plus ':00', so a from time of 09:30 becomes '<from date> 09:30:00';
            // otherwise only the date goes out. Validate holds the split operation type, and only
            // its first part is sent as VALIDATE.
            WriteLiteral(@";
        var ShiftType = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var LaneNo = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var UserId = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var TCclassMulti = GetComboItems(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlTCclass"").replace(/,\s*$/, """");
        var AuditclassMulti = GetComboItems(""ddlAuditclass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlAuditclass"").replace(/,\s*$/, """");
        var AVCClassMulti = GetComboItems(""ddlAVCClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlAVCClass"").replace(/,\s*$/, """");
        var mop = $(""#ddlMOP"").val() == """" ? 0 : $.trim($(""#ddlMOP"").val())
        var TransactionNo = $(""#txtTransactionNo"").val() == """" ? 0 : $.trim($(""#txtTransactionNo"").val());
        var VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val());
        var TagNo = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
        var PenaltyPaidStatus = $(""#ddlPenaltyPaidStatus"").val();
        var OverloadStatus = $(""#ddlOverloadStatus"").val();
        var Simulationstatus = $(""#ddlimulationstatus"").val();
        var PaymentType = GetComboItems(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlPaymentType"").replace(/,\s*$/, """");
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

        var Validate = $(""#ddlOperationType"").val().split(""-"");
        var FakeViolation = $(""#ddlFakeViolation"").val();

        var p = """";

        if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Only project type 1 sets p, which forces PlazaList to 0; other types read the
            // closed-tolling list. ProcessType remaps the dropdown value: 1→0, 2→1, 3→2, 4→3, 5
            // and 6 unchanged, and anything else, 0 included, →7. Reader maps 1→0, 2→1 and
            // anything else →3, and a Reader of 0 overrides ProcessType with 0. The *Text values
            // carry captions for the server, falling back to 'All' when empty.
            WriteLiteral(@"== 1)
        {
            p = ""Unselect All"";
        }
        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var IsAuditCancel = $(""#ddlIncludeCancel"").val();
        var ExemptionType = $(""#ddlExemption"").val();
        var Reprocess = $(""#ddlReprocess"").val();
        var FastagType = $(""#ddlFastagType"").val();
        var isManualFastag = $('#chkManualFastag').prop('checked');
        var isWithoutEntry = $('#chkWithoutEntry').prop('checked');
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();
        var PlateNoDiscrepancy = $('#chkPlateNoDiscrepancy').prop('checked');

        // Parameter
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
        var JourneyType = $(""#ddlMop :selected"").text() == """" ? ""All"" : $(""#ddlMop :selected"").text();
        var TCclassText = GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """");
        var AuditclassText = GetComboItemsText(""ddlAuditclass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlAuditclass"").replace(/,\s*$/, """");
        var AVCClassText = GetComboItemsText(""ddlAVCClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlAVCClass"").replace(/,\s*$/, """");
        var PaymentTypeText = GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """");
        var DirectionName = $(""#ddlLaneDirection option:selected"").text();
        var FastagTypeText = $(""#ddlFastagType option:selected"").text();
        var ProcessType = $(""#ddlProcessType"").val() == ""1"" ? ""0"" : $(""#ddlProcessType"").val() == ""2"" ? ""1"" : $(""#ddlProcessType"").val() == ""3"" ? ""2"" : $(""#ddlProcessType"").val() == ""4"" ? ""3"" : $(""#ddlProcessType"").val() == ""5"" ? ""5"" : $(""#ddlProcessType"").val() == ""6"" ? ""6"" : ""7""; //change ddl values because in Lane Trxn table there are different type of values so that's why dynamic

        var Reader = $(""#ddlReader"").val() == ""1"" ? ""0"" : $(""#ddlReader"").val() == ""2"" ? ""1"" : ""3"";

        if (Reader == ""0"") {
            ProcessType = 0; //for getting only reader transactions
        }

        var AnnualPass = $('#chkAnnualPass').prop('checked');

        var d = new Date();
        console.log(""bind the parameter : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });
        parameter.push({ Param: ""LaneID"", Value: LaneNo, DbType: ""string"" });
        parameter.push({ Param: ""Shift"", Value: ShiftType, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: UserId, DbType: ""string"" });
        parameter.push({ Param: ""PaymentMean"", Value: mop, DbType: ""int32"" });
        parameter.push({ Param: ""TCClass"", Value: TCclassMulti, DbType: ""string"" });
        parameter.push({ Param: ""AuditClass"", Value: AuditclassMulti, DbType: ""string"" });
        parameter.push({ Param: ""AVCClass"", Value: AVCClassMulti, DbType: ""string"" });
        parameter.push({ Param: ""TransactionNo"", Value: TransactionNo, DbType: ""int64"" });
        parameter.push({ Param: ""PlateNo"", Value: VehicleNo, DbType: ""string"" });
        parameter.push({ Param: ""TagNumber"", Value: TagNo, DbType: ""string"" });
        parameter.push({ Param: ""PenaltyPaidStatus"", Value: PenaltyPaidStatus, DbType: ""int32"" });
        parameter.push({ Param: ""OverloadStatus"", Value: OverloadStatus, DbType: ""int32"" });
        parameter.push({ Param: ""SimulationStatus"", Value: Simulationstatus, DbType: ""int32"" });
        parameter.push({ Param: ""VALIDATE"", Value: Validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""FakeViolation"", Value: FakeViolation, DbType: ""int32"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // ProjectTypeID uses the "null" fallback, so the object literal still parses when the
            // session value is missing.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Each entry carries Param, Value and a DbType string, and the *Text entries send
            // display captions alongside the id filters. The push order is the order of spParam in
            // the posted form.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""IsAuditCancel"", Value: IsAuditCancel, DbType: ""int32"" });
        parameter.push({ Param: ""ExemptionType"", Value: ExemptionType, DbType: ""int32"" });
        parameter.push({ Param: ""Reprocess"", Value: Reprocess, DbType: ""int32"" });
        parameter.push({ Param: ""FastagType"", Value: FastagType, DbType: ""int32"" });
        parameter.push({ Param: ""PaymentType"", Value: PaymentType, DbType: ""string"" });
        parameter.push({ Param: ""ManualFastag"", Value: (isManualFastag == true ? 1 : 0), DbType: ""int32"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" });
        parameter.push({ Param: ""JourneyType"", Value: JourneyType, DbType: ""string"" });
        parameter.push({ Param: ""TCclassText"", Value: TCclassText, DbType: ""string"" });
        parameter.push({ Param: ""AuditclassText"", Value: AuditclassText, DbType: ""string"" });
        parameter.push({ Param: ""AVCClassText"", Value: AVCClassText, DbType: ""string"" });
        parameter.push({ Param: ""PaymentTypeText"", Value: PaymentTypeText, DbType: ""string"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""FastagTypeText"", Value: FastagTypeText, DbType: ""string"" });
        parameter.push({ Param: ""DestinationPlazaID"", Value: destinationPlazaId, DbType: ""int32"" });
        parameter.push({ Param: ""ProcessType"", Value: ProcessType, DbType: ""int32"" });
        parameter.push({ Param: ""Reader"", Value: Reader, DbType: ""int32"" });
        parameter.push({ Param: ""WithoutEntry"", Value: (isWithoutEntry == true ? 1 : 0), DbType: ""int32"" });
        parameter.push({ Param: ""PlateNoDiscrepancy"", Value: (PlateNoDiscrepancy == true ? 1 : 0), DbType: ""int32"" });
        parameter.push({ Param: ""AnnualPass"", Value: (AnnualPass == true ? 1 : 0), DbType: ""int32"" });
        return parameter;
    }





    //Function for Search Etc Transaction on search button click after filter on UI
     function Search() {
        var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
         daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
         if (daysDiff > 89 && chkOneYearflag == false && useTransactionReportSp_custom == true)
         {
            Message(""Need To click Check Box for more then 90 days."", """", 3000, ''); $(""#"" + ""txtToDate"").focus(); return false;
        }
         else if (daysDiff < 89 && chkOneYearflag == true && useTransactionReportSp_custom == true) {
            Message(""Need To  UnCheck CheckBox for less then 90 days."", """", 3000, ''); $(""#"" + ""txtToDate"").focus(); return false;
        }
         else if (daysDiff > 89 && chkOneYearflag == true && useTransactionReportSp_custom == true)
        {

            confirmDialog(""Generating a report for a 1-year time period may result in slower server response or impact the performance of other ongoing processes. We recommend using a smaller date range for faster processing and minimal disruption. Would you like to proceed with generating the report ?"", (ans) => {
                if (ans)
                {

                     parameter = GetParameter();
                     if (");
            // Search takes whole days between the two dates as floor(millisecond difference /
            // 86,400,000), so the 1st to the 31st of a month gives 30. The span checks apply only
            // while useTransactionReportSp_custom is true. More than 89 days without the 90-days
            // box is refused, fewer than 89 with the box ticked is refused, and more than 89 with
            // it ticked asks for confirmation first. Exactly 89 days, or the flag off, goes to the
            // normal path below.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@"== 1)
                      {
                         parameter.push({ Param: ""PlazaID"", Value:  ");
            // PlazaiD is written raw, so the number appears as a bare literal even though its
            // DbType is string. ViewData keys ignore case, so PlazaiD reads the same entry as the
            // PlazaID used for the source plaza option.
            Write(ViewData["PlazaiD"]);
            // After confirmation, only project type 1 sends a request. For other project types the
            // confirmed branch ends without searching.
            WriteLiteral(@", DbType: ""string"" });
                         SearchTransactions('TransactionSearch', parameter);
                    }
                     else {

                     }

                }
                else {
                    return;
                }
            });
        }
         else
         {
              parameter = GetParameter();
         if (");
            // On the normal path the parameters are rebuilt, then PlazaID is added according to
            // project type. Project type 1 uses the plaza from ViewData.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n          {\r\n             parameter.push({ Param: \"PlazaID\", Value:  ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(", DbType: \"string\" });\r\n             SearchTransactions(\'TransactionSearch\', parameter);\r\n          }\r\n\r\n            if (");
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Type-2 'si' users search their own plaza from ViewData. Other type-2 users send
            // whatever ddlSourcePlaza holds, which is the session plaza unless the msi hub branch
            // enabled and rebound it. Project types other than 1 and 2 send no request.
            WriteLiteral(@"== 2)
            {
                if (PRole == ""si"") {
                    parameter.push({ Param: ""PlazaID"", Value: ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""string"" });
                    SearchTransactions('TransactionSearch', parameter);
                }
                else {
                    var sourcePlazaId = $(""#ddlSourcePlaza"").val();
                    parameter.push({ Param: ""PlazaID"", Value: sourcePlazaId, DbType: ""string"" });
                    SearchTransactions('TransactionSearch', parameter);
                }
            }
        }


    }



    //Function for search transactions from Lane Transaction table
    function SearchTransactions(reportName, parameterList, asyncronous = true) {
        var oneyeardatacsv = false;
        var download = $('input[name=report]:checked', '.download_report');
        var d = new Date();
        if (download.val() == ""csv"") {
            var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 89 && useTransactionReportSp_custom == true) {
          ");
            // SearchTransactions posts the parameter list and acts on the reply. With CSV chosen,
            // a span over 89 days and useTransactionReportSp_custom on, it sets oneyeardatacsv and
            // swaps the list for GetParameteroneyear, which holds only FROMDATE and TODATE. jQuery
            // form-encodes the array of objects under bracketed keys such as spParam[0][Param].
            // beforeSend shows the loader and disables Search, and each later branch re-enables
            // it. asyncronous defaults to true.
            WriteLiteral(@"      oneyeardatacsv = true;
                parameterList = [];
                parameterList = GetParameteroneyear();
            }
        }
        console.log(""ajax call start: "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        $.ajax({
            type: 'POST',
            url: ""/Reporting/TransactionSearch/SearchTransaction"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameterList, 'useCustomSp': useTransactionReportSp_custom, 'exportPdf': (download.val() == ""pdf""), 'oneyeardatacsv': oneyeardatacsv }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnSearch"").attr(""disabled"", true); },
            success: function (Result) {
                debugger;
                if (Result != """") {
                    d = new Date();
                    console.log(""ajax call end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.g");
            // When the reply is not empty, CSV is chosen and useTransactionReportSp_custom is on,
            // the one-year case parses the reply as JSON whose Table array lists exported files.
            // Each row's FileName is cut to its last path segment and fetched from
            // ExportedTransactionCSVpath through a hidden link. The 'force' item is set through
            // docCookies before each file is scheduled.
            WriteLiteral(@"etSeconds());


                    //download report directly without view in GUI
                    var download = $('input[name=report]:checked', '.download_report');

                    if (download.val() == ""csv"") {

                        if (useTransactionReportSp_custom == true) {

                            if (oneyeardatacsv == true) {
                                var rows = $.parseJSON(Result);

                                rows = rows.Table;
                                if (Array.isArray(rows) && rows.length > 0) {
                                    //   if (rows.length > 0) {

                                    rows.forEach(function (row, index) {
                                        console.log(""Processing row "" + (index + 1));
                                        var fileName = row.FileName.split('/').pop();
                                        docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                                        (f");
            // Downloads are staggered by index × 5000 ms: the first file starts at once, the
            // second after 5 seconds and the third after 10. The immediately invoked function
            // receives fileName as file, so each timer keeps its own name. Each link is added to
            // the body, clicked and then removed.
            WriteLiteral(@"unction (file) {
                                            setTimeout(() => {
                                                let a = document.createElement('a');
                                                a.style.display = 'none';
                                                document.body.appendChild(a);
                                                var url = ExportedTransactionCSVpath + file; // Construct URL
                                                a.href = url;
                                                a.download = file;
                                                a.click();
                                                document.body.removeChild(a); // Clean up
                                            }, index * 5000); // Add delay
                                        })(fileName);
                                    });


                                }
                                else {
                                    $(""#btnSearch"").remove");
            // An empty Table means no files, so Search is re-enabled and 'No record found' is
            // shown. Outside the one-year case, the reply from the custom procedure goes to
            // DownloadTranReportFromDbServer. When useTransactionReportSp_custom is off, the reply
            // is parsed and written out in the browser by ExportToCsv.
            WriteLiteral("Attr(\"disabled\");\r\n                                    $(\".loader\").hide();\r\n                                    Message(\"No record found\", \"Alert\");\r\n                                    document.getElementById(\"search\").focus();\r\n                                }\r\n                                oneyeardatacsv = false;\r\n                            }\r\n                            else {\r\n                                docCookies.setItem(\"force\", 2, \'Fri, 31 Dec 9999 23:59:59 GMT\');\r\n                                // GetTransactionDetailFromExportedPath(Result, \"transaction\", true);\r\n                                DownloadTranReportFromDbServer(Result);\r\n                            }\r\n\r\n                        }\r\n                        else {\r\n                            var newData = $.parseJSON(Result);\r\n                            ExportToCsv(newData);\r\n                        }\r\n\r\n                        $(\"#btnSearch\").removeAttr(\"disabled\", true);\r\n                        $(\".loader\").hide();\r\n\r\n     ");
            // With View selected and useTransactionReportSp_custom on, the reply is handed to
            // GetTransactionDetailFromExportedPath, and this function does no more with it.
            // Otherwise the reply is parsed as a JSON array. An empty array shows 'No record
            // found' and sets selectedIndex back to 0 without turning the carousel.
            WriteLiteral(@"                   document.getElementById(""search"").focus();
                    }
                    else if (download.val() == ""pdf"") {
                        DownloadPDFReport(window.location.origin + ""/report-viewer/web/report/"" + Result, reportName);
                        $(""#btnSearch"").removeAttr(""disabled"", true);

                        $("".loader"").hide();
                    }
                    //read trans details from csv that exported from db server and hosted in http
                    else if (useTransactionReportSp_custom == true) {
                        var newDataEx = GetTransactionDetailFromExportedPath(Result);
                    }
                    else {
                        var newData = $.parseJSON(Result);
                        if (newData.length == 0) {
                            $("".loader"").hide();

                            Message(""No record found"", ""Alert"");
                            $(""#btnSearch"").removeAttr(""disabled"", true);

    ");
            // When rows arrive, the 90-days box and checkbox are hidden and reloadData replaces
            // the grid data inside the Angular scope. The total label shows the row count, and
            // selectedIndex 1 with changeCarousel turns to the grid face. The List header label is
            // unhidden so the user can return to the grid.
            WriteLiteral(@"                        selectedIndex = 0;
                        }
                        else {


                            console.log(""Before hiding DivchkOneYear"");
                            $(""#DivchkOneYear"").hide(); // Or use .css(""display"", ""none"");
                            console.log(""After hiding DivchkOneYear"");
                            $(""#chkOneYear"").css(""display"", ""none"");

                            angular.element($('#divControllers')).scope().reloadData(newData);

                            $(""#lblTotalTrans"").text((newData.length));

                            selectedIndex = 1;
                            changeCarousel();
                            $(""#lblList"").removeAttr(""hidden"");
                            $(""#btnSearch"").removeAttr(""disabled"", true);
                            $("".loader"").hide();

                            document.getElementById(""search"").focus();
                        }

                    }
                }
     ");
            // An empty reply shows 'No record found' and turns back to the filter face.
            // TextBoxFocus runs after both outcomes. A failed request restores the button and
            // loader and shows a retry message, and complete does nothing.
            WriteLiteral(@"           else {

                    $(""#btnSearch"").removeAttr(""disabled"", true);
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");

                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();


                d = new Date();
                console.log(""process end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());

            },
            complete: function () {
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
                $(""#btnSearch"").removeAttr(""disabled"");
                $("".loader"").hide();
                Message(""Unable to fetch records, please try again"", ""Alert"");
            }
        });
    }



    //Function for ETC Transaction for Grid View
    function BindTransactionView(Dataset) {
        d = new Date();
        console.log(""reloadData start : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
    try {");
            // BindTransactionView registers the 'uigridTransaction' module named by ng-app and the
            // TransactionCtrl controller named by ng-controller. It runs while the script loads,
            // so the module exists when Angular bootstraps the page. Only its first argument is
            // used, as the initial rows. Errors thrown while registering are caught and shown as
            // 'No data found' for 12 seconds. The controller stores Currency on the scope and
            // chooses TCRemarks or ExemptionRemarks as the remarks field according to
            // useTransactionReportSp_custom.
            WriteLiteral(@"
        app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

            if (false) {
                Message(""No data or connection available"", """", 2000);

            } else {
                $scope.Currency = Currency;
                var tcRemarkColName = useTransactionReportSp_custom == true ? 'TCRemarks' :'ExemptionRemarks';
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

");
            // Column order matters, because reloadData addresses columns by index. With these
            // definitions, 7 to 9 are the ANPR, Solrivio and audit vehicle numbers, 16 to 19 and
            // 21 to 25 are the currency amounts, and 42 and 43 are upload status and plaza
            // blacklist. Inserting, removing or reordering a definition shifts those indices.
            // Select-all is off, and pages hold 10, 25 or 75 rows.
            WriteLiteral(@"                          { field: 'TransactionNumber', displayName: 'Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '14%' },
                          { field: 'FastagTransactionNumber', displayName: 'Fastag Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '17%' },
                          { field: 'DateTime', displayName: 'Date & Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'LaneNo', displayName: 'Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                          { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                          { field: 'TCUserID', displayName: 'TCUserID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                          { field: 'VehicleNumber', displayName: 'Vehicle Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                     ");
            // These three vehicle-number columns start hidden and are switched on by reloadData
            // only when IsGerParam is 1. enableHiding false stops users toggling them from the
            // column menu.
            WriteLiteral(@"     { field: 'AnprVehicleNo', displayName: 'Anpr Vehicle No.', visible: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'SolrivioVehicleNo', displayName: 'Solrivio Vehicle No.', visible: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'AuditVehicleNo', displayName: 'Audit Vehicle No', visible: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'PaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'PaymentType', displayName: 'Payment Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'ExemptedCategory', displayName: 'Exempted Category', ena");
            // The AVC class template compares with Null, which an Angular expression reads as an
            // undefined scope name. The loose == makes the first div show 'No Class' when AVCClass
            // is null or missing; otherwise the value itself is shown.
            WriteLiteral(@"bleHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                          { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '11%' },
                          { field: 'TcClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'AuditorClass', displayName: 'Audit Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'AVCAmount', displayName: 'AVC Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'TCAmount', displayName: 'TCAMOUNT', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                 ");
            WriteLiteral(@"         { field: 'AuditAmount', displayName: 'Audit Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'PenaltyAmount', displayName: 'Penalty Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'PenaltyPaidStatus', displayName: 'Penalty Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'AuditWimCancelAmount', displayName: 'Audit Wim Cancel Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%' },
                          { field: 'WimAmount', displayName: 'Wim Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'AcceptedAmount', displayName: 'Accepted Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                 ");
            WriteLiteral(@"         { field: 'FastagViolationAmount', displayName: 'Fastag Violation Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%' },
                          { field: 'TotalPaidAmount', displayName: 'Total Paid Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                          { field: 'SWBWimWeight', displayName: 'SWB Wim Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'AuditorUser', displayName: 'Audit User', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'LaneWeight', displayName: 'Lane Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'PermissibleWeight', displayName: 'Permissible Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
          ");
            WriteLiteral(@"                { field: 'TagId', displayName: 'TagId', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                          { field: 'OverWeight', displayName: 'Overloaded', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'Simulation', displayName: 'Simulation', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'AuditDateTime', displayName: 'Audit Date & Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'CancelledReceipt', displayName: 'Cancelled Receipt', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'FastagType', displayName: 'Fastag Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'Reprocessed', ");
            // The TC Remarks column binds to whichever field name was chosen from
            // useTransactionReportSp_custom, matching the two reply shapes. Issuer Bank and Plaza
            // Blacklist use field names with a space, so the reply keys must contain that space.
            WriteLiteral(@"displayName: 'Reprocessed', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'AuditorRemarks', displayName: 'Auditor Remarks', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                          { field:  tcRemarkColName, displayName: 'TC Remarks', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                          { field: 'ProcessType', displayName: 'Process Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'DataProcessMode', displayName: 'Data Process Mode', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'Issuer Bank', displayName: 'Issuer Bank', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'UploadStatus', displayName: 'Uploa");
            // onRegisterApi keeps the grid API on the scope as grid1Api. users holds the full row
            // set and gridOptions.data the shown subset. refreshData filters from users, so users
            // must always hold the unfiltered rows. concat gives the initial data a new array.
            WriteLiteral(@"d Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                          { field: 'Plaza Blacklist', displayName: 'Plaza Blacklist', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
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
                    //For show/hide column in grid on General Parameter
                    if (IsGerParam == 1) {
                        $scope.gridOptions.columnDefs[7].visible = true;
                        $scope.gridOptions.columnDefs[8].visible = true;
                        $scope.gridOptions.colum");
            // reloadData first applies IsGerParam to the three vehicle-number columns, so their
            // visibility follows the session flag on every load.
            WriteLiteral(@"nDefs[9].visible = true;
                    }
                    else {
                        $scope.gridOptions.columnDefs[7].visible = false;
                        $scope.gridOptions.columnDefs[8].visible = false;
                        $scope.gridOptions.columnDefs[9].visible = false;
                    }

                    if (");
#nullable restore
#line 2004 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Project type 2 forces upload status and plaza blacklist visible. The nine amount
            // headers get the currency in brackets, so with Currency 'INR' column 16 reads 'AVC
            // Amount (INR)'.
            WriteLiteral(@"== 2) {
                        $scope.gridOptions.columnDefs[42].visible = true;
                        $scope.gridOptions.columnDefs[43].visible = true;
                    }
                    $scope.gridOptions.columnDefs[16].displayName = `AVC Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[17].displayName = `TCAMOUNT (${Currency})`;
                    $scope.gridOptions.columnDefs[18].displayName = `Audit Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[19].displayName = `Penalty Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[21].displayName = `Audit Wim Cancel Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[22].displayName = `Wim Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[23].displayName = `Accepted Amount (${Currency})`;
                    $scope.gridOptions.columnDefs[24].displayName = `Fastag Violation Amount (${Currency})`;
                    $scope.grid");
            // reloadData is called from a jQuery callback outside Angular's digest, so
            // $scope.$apply is needed for the grid to see the new rows. Pagination controls show
            // only when the rows exceed pageSize, a global multiplied by 1 to force a number. With
            // pageSize 10, 11 rows show the controls and 10 rows do not.
            WriteLiteral(@"Options.columnDefs[25].displayName = `Total Paid Amount (${Currency})`;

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



                $scope.refreshData = function () {

                    if ($scope.users.length > 0) {
                        $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);

                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
                            $scope.gri");
            // $filter('filter') keeps rows in which any field contains searchText, ignoring case,
            // and an empty search returns all rows. Pagination follows the same pageSize rule. A
            // non-empty result clears the watermark and shows Export; an empty one writes 'No
            // record found' in the watermark and hides Export. With no rows loaded at all, only a
            // short message is shown.
            WriteLiteral(@"dOptions.enablePaginationControls = false;

                        if ($scope.gridOptions.data.length > 0) {
                            $("".watermark"").html('');
                            //if (rExport)
                                $(""#btnExportData"").show();
                        }
                        else {
                            $("".watermark"").html('No record found');
                            $(""#btnExportData"").hide();
                        }

                    }
                    else {
                        Message(""No record found"", """", 1500);
                        $(""#btnExportData"").hide();
                    }
                };



                //--Export button in grid view.
                $scope.export = function (elem) {
                    var d = new Date();
                    console.log(""call export button : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
                    confirmDialog(""Do you want to export da");
            // After confirmation, export downloads the server-side file named by csvFileName when
            // the global isDataLoading is true. Otherwise it builds the CSV in the browser from
            // the full users set, not from the search-filtered view.
            WriteLiteral(@"ta?"", (ans) => {
                        if (ans) {

                            if (isDataLoading == true) {
                                DownloadTranReportFromDbServer(csvFileName);
                            }
                            else {
                                ExportToCsv($scope.users);
                            }
                        }
                    });
                }; // end export function.



                if ($scope.gridOptions.data.length > pageSize * 1)
                    $scope.gridOptions.enablePaginationControls = true;
                else
                    $scope.gridOptions.enablePaginationControls = false;
            }
        });
        var d = new Date();
        console.log(""data show on UI grid done : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
    } catch (e) {
        Message(""No data found"", ""alert"", 12000);
        }

        d = new Date();
        console.log(""reloadData end : "" + d.getHours()");
            // GenerateTrxnPdf builds the same parameters and PlazaID rule as Search, then posts
            // with exportPdf true. It does not run IsValidControl or the date-span checks that
            // Search applies.
            WriteLiteral(@" + "":"" + d.getMinutes() + "":"" + d.getSeconds());

    }




    function GenerateTrxnPdf() {
        parameter = GetParameter();
         if (");
#nullable restore
#line 2161 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Project type 1 adds the ViewData plaza as PlazaID.
            WriteLiteral("== 1)\r\n          {\r\n             parameter.push({ Param: \"PlazaID\", Value:  ");
#nullable restore
#line 2163 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                                Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"string\" });\r\n          }\r\n\r\n            if (");
#nullable restore
#line 2166 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // For project type 2, 'si' users send the ViewData plaza and other users send the
            // ddlSourcePlaza value, as in Search.
            WriteLiteral(@"== 2)
            {
                if (PRole == ""si"") {
                    parameter.push({ Param: ""PlazaID"", Value: ");
#nullable restore
#line 2169 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                                         Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            // Before sending, the body is dimmed to 0.8 opacity and its pointer events are turned
            // off, while the loader stays at full opacity. success, complete and error each
            // restore opacity 1 and pointer events, so the page unlocks however the request ends.
            // A non-empty reply is appended to the report-viewer path and passed to
            // DownloadPDFReport.
            WriteLiteral(@", DbType: ""string"" });
                }
                else {
                    var sourcePlazaId = $(""#ddlSourcePlaza"").val();
                    parameter.push({ Param: ""PlazaID"", Value: sourcePlazaId, DbType: ""string"" });
                }
            }


        $.ajax({
            type: 'POST',
            url: ""/Reporting/TransactionSearch/SearchTransaction"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': 'TransactionSearch', 'spParam': parameter, 'useCustomSp': useTransactionReportSp_custom, 'exportPdf': true }),
            async: true,
            beforeSend: function () { $("".loader"").show(); $(""#btnSearch"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");     },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                $(""#btnSearch"").removeAttr(""disabled""");
            // An empty reply re-enables Search, hides the loader, shows 'No record found' and
            // turns back to the filter face.
            WriteLiteral(@", true);
                if (Result != """") {
                    d = new Date();
                    console.log(""ajax call end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
                    DownloadPDFReport(window.location.origin + ""/report-viewer/web/report/"" + Result, 'TransactionSearch');
                }
                else {
                    $(""#btnSearch"").removeAttr(""disabled"", true);
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();
                d = new Date();
                console.log(""process end : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
            },
            complete: function () {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""o");
            // ExportToCsv turns an array of row objects into CSV text and downloads it. It writes
            // header lines from the first entry of GetPlazaDetailForReport and the current filter
            // captions, then one header row and one line per data row. Columns come from the keys
            // of the first row, and every row is read by those keys.
            WriteLiteral(@"pacity"": ""1"", ""pointer-events"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });



    }



    function ExportToCsv(dataList) {
        IsGerParam= ");
#nullable restore
#line 2215 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
                // IsGerParam is assigned again from the same session value written at render, so
                // it matches the value set by the ready handler.
                Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            // Dates follow the same RealTime rule as GetParameter, so the report header shows the
            // range that was searched.
            WriteLiteral(";\r\n        var CurrentDate = new Date();\r\n        var ColumnCount = 1;\r\n        var tempColumn = []; var HideColumns = [];\r\n        var TableHeading = $(\"#heading\").html();\r\n        var plazaDetail = GetPlazaDetailForReport();\r\n        var fromTime = $(\"#txtStartTimeTrans\").val();\r\n        var ToTime = $(\"#txtEndTimeTrans\").val();\r\n        var isRealTime = $(\'#chkRealTime\').prop(\'checked\');\r\n        if (isRealTime == true) {\r\n            var FromDate = $(\"#txtFromDate\").val() + \" \" + fromTime + \":00\";\r\n            var ToDate = $(\"#txtToDate\").val() + \" \" + ToTime + \":00\";\r\n        }\r\n        else {\r\n            var FromDate = $(\"#txtFromDate\").val();\r\n            var ToDate = $(\"#txtToDate\").val();\r\n        }\r\n\r\n        var ShiftTypeText = GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n        var LaneNo = GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlLaneName\").replace(/,\\s*$/, \"\");\r\n       ");
            // User is printed from GetComboItems, so it shows selected values rather than
            // captions. The other multi-selects use GetComboItemsText and print 'All' when empty.
            WriteLiteral(@" var JourneyType = $(""#ddlMOP :selected"").text() == """" ? ""All"" : $(""#ddlMOP :selected"").text();

        var userId = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var TCclass = GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """");
        var Auditclass = GetComboItemsText(""ddlAuditclass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlAuditclass"").replace(/,\s*$/, """");
        var AVCClass = GetComboItemsText(""ddlAVCClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlAVCClass"").replace(/,\s*$/, """");

        var TransactionNo = $(""#txtTransactionNo"").val() == """" ? 0 : $.trim($(""#txtTransactionNo"").val());
        var VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val());
        var TagNo = $(""#txtTagNo"").val() == """" ? ""0"" : $.trim($(""#txtTagNo"").val());
        var PenaltyPaidStatus = $(""#ddlPenaltyPaidS");
            WriteLiteral(@"tatus option:selected"").text();
        var OverloadStatus = $(""#ddlOverloadStatus option:selected"").text();
        var Simulationstatus = $(""#ddlimulationstatus option:selected"").text();
        var ProcessTypeText = $(""#ddlProcessType option:selected"").text();
        var FakeViolation = $(""#ddlFakeViolation option:selected"").text();
        var LaneDirection = $(""#ddlLaneDirection option:selected"").text();
        var IsAuditCancel = $(""#ddlIncludeCancel option:selected"").text();
        var ExemptionType = $(""#ddlExemption option:selected"").text();
        var Reprocess = $(""#ddlReprocess option:selected"").text();
        var FastagType = $(""#ddlFastagType option:selected"").text();
        var PaymentTypeText = GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlPaymentType"").replace(/,\s*$/, """");
        var Reader = $(""#ddlReader option:selected"").text();
        var isWithoutEntry = $('#chkWithoutEntry').prop('checked') == false ? ""No"" : ""Yes"";
");
            // Cells are separated by commas and lines end with \n. Each label sits in one cell and
            // its value in the next.
            WriteLiteral(@"        var PlateNoDiscrepancy = $('#chkPlateNoDiscrepancy').prop('checked') == false ? ""No"" : ""Yes"";
        var result = ``;


        result += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
        result += `Report : ,` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time: , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")},,Total Records: ,${dataList.length} \n`;
        result += `From Date: ,` + FromDate + `,To Date: ,` + ToDate + `,Operation Type: ,` + $(""#ddlOperationType :selected"").text().split(""-"") + `,Shift: ,` + ShiftTypeText + `,Lane Name: ,` + LaneNo + `,Journey Type: ,` + JourneyType + `,User: ,` + userId + `,TC Class: ,` + TCclass + `,Audit class: ,` + Auditclass + `,AVC Class: ,` + AVCClass + `,Payment Type: ,` + PaymentTypeText + `\n`;
        result += `Transaction No: ,` + TransactionNo + `,Vehicle Number: ,` + VehicleNo + `,Tag Id: ,` + TagNo + ");
            // The operation type caption is split on '-', and string concatenation joins the array
            // back with commas. A caption 'A-B' therefore fills two cells, 'A' and 'B'.
            WriteLiteral(@"`,Penalty Status: ,` + PenaltyPaidStatus + `,Overload Status: ,` + OverloadStatus + `,Simulation status: ,` + Simulationstatus + `,Fake Violation: ,` + FakeViolation + `,Lane Direction: ,` + LaneDirection + `,Audit Cancel: ,` + IsAuditCancel + `,Exemption Type: ,` + ExemptionType + `,Reprocess: ,` + Reprocess + `,Fastag Type: ,` + FastagType + `,Process Type: ,` + ProcessTypeText + `,Plate No Discrepancy:,` + PlateNoDiscrepancy +``;

        if (");
#nullable restore
#line 2240 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Reader Type is added only for project type 1, and it ends the filter line.
            WriteLiteral(@"== 1) {
            result += `,Reader Type: ,` + Reader + `\n`;
        }


        if (");
#nullable restore
#line 2245 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // Without Entry is added only for project type 2. A ',,,' line then separates the
            // filter block from the data header, and ColumnCount restarts at 0 to number the
            // columns of the first row.
            WriteLiteral(@"== 2) {
            result += `,Without Entry Transactions: ,` + isWithoutEntry + `\n`;
        }


        result += `,,,\n`;
        ColumnCount = 0;

        if (IsGerParam == 1) {
            HideColumns = "",45,"";
        }
        else {
            if (");
#nullable restore
#line 2255 "D:\TPAv3.0.0\webapp\Areas\Reporting\Views\TransactionSearch\Index.cshtml"
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            // HideColumns names the one column index to drop, wrapped in commas: 45 when
            // IsGerParam is 1, and otherwise 42 for both project types. Testing indexOf(','+n+',')
            // matches whole numbers only, so column 4 is kept, because ',4,' does not occur in
            // ',45,'. isFirstCell suppresses the separator before the first kept column.
            WriteLiteral("== 2) {\r\n                HideColumns = \",42,\";\r\n            }\r\n            else {\r\n                HideColumns = \",42,\";\r\n            }\r\n\r\n        }\r\n\r\n        var isFirstCell = true; var cellValue = \'\';\r\n        var separator = \',\';\r\n        for (var key in dataList[0]) {\r\n            if (HideColumns.indexOf(\",\" + ColumnCount + \",\") == -1) {\r\n                if (isFirstCell == true)\r\n                    separator = \'\';\r\n                else\r\n                    separator = \',\';\r\n\r\n                // result += `<th>${key}</th>`;\r\n                if (key == \"AuditorUser\") {\r\n                    result += separator + `Audit User`;\r\n                }\r\n                else if (key == \"ExemptionRemarks\") {\r\n                    result += separator + `TC Remarks`;\r\n                }\r\n                else if (key == \"AVCAmount\") {\r\n                    result += separator + `AVCAmount(${Currency})`;\r\n                }\r\n                else if (key == \"TCAmount\") {\r\n                    result += separator + `TCAmount($");
            // Header cells rename some keys to display names and add the currency to the nine
            // amount keys. With Currency 'INR', WimAmount becomes 'WimAmount(INR)'. $$hashKey,
            // which Angular adds to bound objects, is skipped.
            WriteLiteral(@"{Currency})`;
                }
                else if (key == ""AuditAmount"") {
                    result += separator + `AuditAmount(${Currency})`;
                }
                else if (key == ""PenaltyAmount"") {
                    result += separator + `PenaltyAmount(${Currency})`;
                }
                else if (key == ""AuditWimCancelAmount"") {
                    result += separator + `AuditWimCancelAmount(${Currency})`;
                }
                else if (key == ""WimAmount"") {
                    result += separator + `WimAmount(${Currency})`;
                }
                else if (key == ""FastagViolationAmount"") {
                    result += separator + `FastagViolationAmount(${Currency})`;
                }
                else if (key == ""AcceptedAmount"") {
                    result += separator + `AcceptedAmount(${Currency})`;
                }
                else if (key == ""TotalPaidAmount"") {
                    result += separator + `TotalPaid");
            // Every other key is written under its own name.
            WriteLiteral(@"Amount(${Currency})`;
                }
                else if (key == ""AnprVehicleNo"") {
                    result += separator + `ANPR VehicleNo`;
                }
                else if (key == ""SolrivioVehicleNo"") {
                    result += separator + `SOLRIVIO VehicleNo`;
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

        for (var i = 0; i < dataList.length; i++) {
            var ColCount = 0;
            // result += `<tr>`;
            result += `\n`;
            isFirstCell = true;
            for (var key in dataList[0]) {
                if (HideColumns.indexOf("","" + ColCount + "","") == -1) {

                    if (isFirstCell == true)
                        separator = '';
                    else
");
            // FastagTransactionNumber is written as an empty cell for 0, and otherwise as the
            // formula =TRIM("value"). A spreadsheet evaluates that formula to text instead of
            // parsing the long digit string as a number. AuditorRemarks has newlines replaced by
            // spaces. Every cell doubles its quotes and is wrapped in quotes, so He said "x"
            // becomes "He said ""x""". Other values are trimmed first, and $.trim turns null into
            // an empty cell.
            WriteLiteral(@"                        separator = ',';

                    // not in array.
                    //  result += `<td>${$scope.users[i][key]}</td>`;
                    if (key == ""FastagTransactionNumber"") {
                        cellValue = dataList[i][key];
                        result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                    }
                    else if (key == ""AuditorRemarks"") {
                        cellValue = dataList[i][key];
                        result += separator + '""' + cellValue.replaceAll(""\n"", "" "").replace(/""/g, '""""') + '""';
                    }
                    else if (key == ""$$hashKey"") {
                        continue;
                    }
                    else {
                        result += separator + '""' + String($.trim(dataList[i][key])).replace(/""/g, '""""') + '""';
                    }
                    isFirstCell = false;
                }
                ColCount++;
            }
        }
        var d = new Date();
        console.log(""start down");
            // The CSV is offered through a data: URI, with encodeURIComponent keeping commas,
            // quotes and newlines intact. The file name is the heading, the date as dd-MM-yyyy
            // padded with padStart (day 5 becomes '05'), and the local time with ':' replaced by
            // '.', so '10:05:30' becomes '10.05.30'.
            WriteLiteral(@"load from server : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        var today = new Date();
        today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
        //  new Date().toLocaleString();
        let a = document.createElement('a');    // define a as anchor tag.
        a.href = ""data:text/csv,"" + encodeURIComponent(result);
        var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
        a.download = fileName;
        a.click();
        var d = new Date();
        console.log(""excel downloaded from server : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
    }


      function GetParameteroneyear() {
        parameterforoneyear = [];
        var d = new Date();
        console.log(""click search button : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());

        var fromTime = $(""#tx");
            // GetParameteroneyear sends only FROMDATE and TODATE, using the same RealTime rule,
            // for the long-range CSV export that SearchTransactions switches to. It fills the
            // global parameterforoneyear from scratch on each call.
            WriteLiteral(@"tStartTimeTrans"").val();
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

        var d = new Date();
        console.log(""bind the parameter : "" + d.getHours() + "":"" + d.getMinutes() + "":"" + d.getSeconds());
        parameterforoneyear.push({ Param: ""FROMDATE"", Value: FromDate, DbType: ""datetime"" });
        parameterforoneyear.push({ Param: ""TODATE"", Value: ToDate, DbType: ""datetime"" });

        return parameterforoneyear;
    }





</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor page activator fills these properties from dependency injection before
        /// ExecuteAsync runs. Their private setters keep page code from reassigning them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// IViewComponentHelper is exposed as Component, and IJsonHelper and
        /// IHtmlHelper&lt;dynamic&gt; below follow the same injection rule.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
