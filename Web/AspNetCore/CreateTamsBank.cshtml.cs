/*
 * Renders the page for adding or editing one TAMSBank bank or cash account, emitting markup and
 * client script in a fixed order from ExecuteAsync. The script ties field enabling, required
 * markers and validation to the BC part of the selected bank value: 1 means bank and 2 means cash.
 * On save it builds a single-quoted payload and posts it with SaveUpdateData. DisplayEditData
 * loads a grid row for editing and stores its account number so an update can skip the duplicate
 * check. The layout buttons let the user drag fields around, then save or reload the arrangement.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 2 "C:\Local\SystemCores\qtrac.v.3.0.0.2\Areas\Admin\Views\TAMSBank\CreateTamsBank.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    #line 3 "C:\Local\SystemCores\qtrac.v.3.0.0.2\Areas\Admin\Views\TAMSBank\CreateTamsBank.cshtml"

    #line default
    #line hidden
    #line 5 "C:\Local\SystemCores\qtrac.v.3.0.0.2\Areas\Admin\Views\TAMSBank\CreateTamsBank.cshtml"
    using Microsoft.AspNetCore.Session;

    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum and the app-relative path of the view source, so the Razor hosting
    /// layer can tell whether that source has changed.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c480ace997d256515b6bb2fadd80432f3b7b55d3", @"/Areas/Admin/Views/TAMSBank/CreateTamsBank.cshtml")]
    public class Areas_Admin_Views_TAMSBank_CreateTamsBank : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom in one pass with no awaits, so the page's output order is
        /// exactly the order of these writes.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // When the page is ready, it loads the saved layout, sets save mode and disables the
            // dependent fields before binding the bank list. The bank list is filtered by the
            // Active=1 AND isApproved=1 condition, and each of its values carries the bank id and
            // BC joined by a dash.
            WriteLiteral("<!------------------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System\r\n        Name of the page\t\t\t    : Index.cshtml    Admin/tamsbank/index.cshtml.\r\n        Description of the class\t    : User interface page for TAMSBank master module.\r\n                                          two partial view for display and edit.\r\n        Created By\t\t\t\t\t    : \r\n        Page                            : CreateTAMSBank Master\r\n  -------------------------------------------------------------------------------------------------------->\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"TamsBank\");\r\n        FormSaveMode(); DisableControls();\r\n        // BindDDL(\"ddlAccountType\", \"master\", 21);\r\n        //  BindComboData(\"ddlType\", \"BankID\", \"Description\", \"MBank\");\r\n        BindTwoColumn(\"ddlType\", \"BankID , BC, Description\", \"MBank\", \"Active=1 AND isApproved=1\");\r\n        BindDDL(\"d");
            // Save runs only when IsValidControl passes, and it chooses the operation type from
            // the hidden txtStatus field, which DisplayEditData sets to the record ID. The four
            // amount and number fields are limited to numeric keystrokes.
            WriteLiteral(@"dlAccountType"", ""tollxpert"", 21, true);
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateTamsBank(2);
                } else {
                    SaveUpdateTamsBank(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtAccountNo"").keypress(function (event) {
            validNumber(""txtAccountNo"", ""Only numeric values are allowed"", event);
        });
        $(""#txtAccountLimit"").keypress(function (event) {
            validNumber(""txtAccountLimit"", ""Only numeric values are allowed"", event);
        });
        $(""#txtOpeningBalance"").keypress(function (event) {
            validNumber(""txtOpeningBalance"", ""Only numeric values are allowed"", event);
        });
        $(""#txtCurrentBalance"").keypress(function (event) {
            validNumber(""txtCurrentBalance"", ""Only n");
            // The BC is taken from after the dash. For example, "7-1" gives '1', while "0" has no
            // second part; undefined == null is true, so it becomes '0' and every dependent field
            // is disabled. For a bank (BC 1), account type is enabled and the balances are locked
            // until a type is chosen.
            WriteLiteral(@"umeric values are allowed"", event);
        });


        // ----CHANGE THE Account Limit TYPE.--------------------------------
        $(""#ddlType"").on('change', function () {
            var ddlValue = $(""#ddlType"").val(); ddlValue = (ddlValue.split(""-"")[1] == null) ? '0' : ddlValue.split(""-"")[1];
            switch (ddlValue) {
                case '0': DisableControls();
                    $(""#AccntNoRequired"").hide();
                    $(""#AccntTypeRequired"").hide();
                    break;
                case '1': $(""#txtAccountLimit"").val();
                    $(""#ddlAccountType"").removeAttr(""disabled""); $(""#txtOpeningBalance"").attr(""disabled"", true); $(""#txtCurrentBalance"").attr(""disabled"", true);
                    $(""#AccntNoRequired"").show();
                    $(""#AccntTypeRequired"").show();
                    break;
                case '2': $(""#txtAccountLimit"").val("""");
                    $(""#txtAccountLimit"").attr(""disabled"", true); $(""#ddlAccountType"").val(0); $(");
            // For cash (BC 2), the limit, account type and account number are cleared or reset and
            // disabled, and only the balances stay editable. For the account type list, any value
            // parsing to more than 0 enables all four text fields; the placeholder parses to NaN,
            // so they are disabled.
            WriteLiteral(@"""#ddlAccountType"").attr(""disabled"", true); $(""#txtAccountNo"").attr(""disabled"", true);
                    $(""#txtOpeningBalance"").removeAttr(""disabled""); $(""#txtCurrentBalance"").removeAttr(""disabled"");
                    $(""#AccntNoRequired"").hide();
                    $(""#AccntTypeRequired"").hide();
                    break;
            }
        });
        $(""#ddlAccountType"").on('change', function () {
            if (parseInt($(""#ddlAccountType"").val()) > 0) {
                $(""#txtAccountLimit"").val("""").removeAttr(""disabled""); $(""#txtAccountNo"").removeAttr(""disabled"");
                $(""#txtOpeningBalance"").removeAttr(""disabled""); $(""#txtCurrentBalance"").removeAttr(""disabled"");
            } else {
                $(""#txtAccountLimit"").attr(""disabled"", true); $(""#txtAccountNo"").attr(""disabled"", true);
                $(""#txtOpeningBalance"").attr(""disabled"", true); $(""#txtCurrentBalance"").attr(""disabled"", true);
            }
        });
        $(""#btnUpdateUI"").click(function () {
");
            // Saving the arrangement and then calling GetUILayout again re-applies the layout that
            // was just stored.
            WriteLiteral(@"            SaveTamsBankLayout();
            GetUILayout(""TamsBank"");
        });
    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""TamsBankForm2""");
            // Writes a class attribute with zero values on the heading form.
            BeginWriteAttribute("class", " class=\"", 4354, "\"", 4362, 0);
            EndWriteAttribute();
            // The reset button starts hidden; the edit handler slides it and the update button
            // into view. The back link returns to the TAMSBank list.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Bank Account</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/TAMSBank"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""c");
            // divMessage and lblMessage form the alert area; its close span calls Hide.
            WriteLiteral(@"ol-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""TamsBankForm""");
            // Writes a class attribute with zero values on the main form.
            BeginWriteAttribute("class", " class=\"", 5611, "\"", 5619, 0);
            EndWriteAttribute();
            // txtStatus starts at "0", which marks a new record. SaveTamsBankLayout serializes
            // this form's inner HTML, so every draghere block inside it becomes part of the saved
            // layout. The class of lblCurrentPlazaDetail later carries the project and plaza ids.
            // The static options "1" and "2" contain no dash, so the change handler reads them as
            // '0'.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""TamsBankMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Type"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCurrentPlazaDetail"">Bank</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Type"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlType"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""1"">");
            // The account type placeholder has no value attribute, so jQuery returns its text
            // "-Select-". parseInt of that is NaN, so the change handler treats it as nothing
            // selected. AccntTypeRequired is the marker that the BC switch shows or hides.
            WriteLiteral(@"Bank</option>
                                        <option value=""2"">Cash</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere AccountType"">
                                <div class=""w3-col s4"">
                                    <label>Account Type</label><span style=""color:red;""id=""AccntTypeRequired"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""AccountType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlAccountType"">
                                        <option>-Select-</option>
     ");
            // Each empty draghere gives the drag layout somewhere to drop a field. The account
            // number allows up to 15 characters.
            WriteLiteral(@"                               </select>
                                </div>
                            </div>

                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere AccountNo"">
                                <div class=""w3-col s4"">
                                    <label>Account Number</label><span style=""color:red;""id=""AccntNoRequired"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""AccountNo"" onclick=""ShowModel(this)""></span>
                 ");
            // AccntNoRequired is shown only for BC 1, matching IsValidControl, which requires an
            // account number only in that case.
            WriteLiteral(@"               </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAccountNo"" maxlength=""15"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere AccountLimit"">
                                <div class=""w3-col s4"">
                                    <label>Account Limit</label>
                                    <span class=""editIcon  fa fa-edit"" id=""AccountLimit"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAccountLimit"" maxlength=""7"" />
                                </div>
          ");
            // The account limit is limited to 7 characters and is optional: an empty value is sent
            // as 0.
            WriteLiteral(@"                  </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere OpeningBalance"">
                                <div class=""w3-col s4"">
                                    <label>Opening Balance</label>
                                    <span class=""editIcon  fa fa-edit"" id=""OpeningBalance"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" i");
            // The opening and current balances are also limited to 7 characters. The current
            // balance carries a fixed asterisk because IsValidControl requires it for both BC 1
            // and BC 2.
            WriteLiteral(@"d=""txtOpeningBalance"" maxlength=""7"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CurrentBalance"">
                                <div class=""w3-col s4"">
                                    <label>Current Balance</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CurrentBalance"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtCurrentBalance"" maxlength=""7"" />
                                </div>
                            </div>
                        </div>
                    </div>
              ");
            // Active (value 1) is checked by default. SaveUpdateTamsBank sends whichever radio is
            // checked, and DisplayEditData checks the one whose value equals editRow.Active.
            WriteLiteral(@"  </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>");
            // This is the only slot for the form's action buttons. The scripts look up btnSave,
            // btnCancelForm and btnBack by id, and jQuery binding or hiding does nothing if an id
            // is absent.
            WriteLiteral(@"
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4"">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/j");
            // To store the layout, the form HTML is rewritten: double quotes become ~ and angle
            // brackets become parentheses. For example, <div id="a"> is sent as (div id=~a~).
            // Reset simply reloads the page, which discards any unsaved drag changes. Its handler
            // is delegated through TamsBankForm2.
            WriteLiteral(@"avascript"">
    function SaveTamsBankLayout() {
        var HtmlData = $(""#TamsBankForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#TamsBankForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(function () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
                //$(this).parent().p");
            // Edit mode shows the update and reset buttons and hides edit, save and cancel, so no
            // save can happen while fields are being moved. It also borders every drop zone and
            // shows all the spans and edit icons inside the blocks. IsValidControl chains its
            // checks with status == true, so the first failure stops the rest and only one message
            // appears. If ddlType has no dash part, bc is NaN and neither BC branch runs.
            WriteLiteral(@"arent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlType"", ""Please select bank name"");
        var bc = parseInt($(""#ddlType"").val().split(""-"")[1]);
        if (bc == 1) {
            if (status == true) status = RequiredDropdown(""ddlAccountType"", ""Please select account type"");
            if (status == true) status = RequiredValue(""txtAccountNo"", ""Please enter account number"");
            if (status == true) status = RequiredValue(""txtCurrentBalance"", ""Please enter current balance"");
        } else if (bc == 2) {
            if (status == true) status = RequiredValue(""txtCurrentBalance"", ""Please enter current balance"");
        }
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtAccountLimit"", ""Account Li");
            // The whitespace checks run for all four text fields whatever the BC, after the
            // BC-specific requirements. In SaveUpdateTamsBank, bank id and BC come from the two
            // parts of ddlType. MTTTBAID is the second part of the account type value, or 0 when
            // there is none.
            WriteLiteral(@"mit cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtAccountNo"", ""Account Number cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtOpeningBalance"", ""Opening Balance cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtCurrentBalance"", ""Current Balance cannot contain only spaces."");
        return status;
    }

    function SaveUpdateTamsBank(OperationType) {
        debugger
        var jsonData = """";
        var checkDupli = true;
        var bankId = parseInt($(""#ddlType"").val().split(""-"")[0]);
        var accountTypeId = parseInt($(""#ddlAccountType"").val().split(""-"")[0]);
        var MTTTBAID = ($(""#ddlAccountType"").val().split(""-"")[1] == null) ? 0 : parseInt($(""#ddlAccountType"").val().split(""-"")[1]);
        var bc = parseInt($(""#ddlType"").val().split(""-"")[1]);
        var accountNo = $(""#txtAccountNo"").val();
        var accountLimit = ($(");
            // Each optional amount becomes 0 when empty. Otherwise runs of whitespace are
            // collapsed and the ends trimmed, so "  12  " becomes "12". The project and plaza ids
            // come from the label class set by DisplayEditData: "plaza_3_5" gives 3 and 5, and an
            // empty class gives 0. esc doubles backslashes before it escapes single quotes, so the
            // backslashes it adds are not doubled again; for example, O'Neil becomes O\'Neil
            // inside the quoted payload.
            WriteLiteral(@"""#txtAccountLimit"").val() == """") ? 0 : $(""#txtAccountLimit"").val().replace(/\s+/g, ' ').trim();
        var openingBalance = ($(""#txtOpeningBalance"").val() == """") ? 0 : $(""#txtOpeningBalance"").val().replace(/\s+/g, ' ').trim();
        var currentBalance = ($(""#txtCurrentBalance"").val() == """") ? 0 : $(""#txtCurrentBalance"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'BATypeID':'"" + accountTypeId + ""','BC':'"" + bc + ""','Active':'"" + status + ""','BankAccountNo':'"" + esc(accountNo) + ""','AccountLimit':'"" + accountLimit + ""','OpeningBalance':'"" + openingBala");
            // For an update, checkDupli is turned off when the account number still equals the one
            // stored by DisplayEditData, so saving an unchanged number is not flagged as its own
            // duplicate. Both payloads carry the same fields, and ID is left unquoted. The
            // payload, the operation type and the duplicate flag go to the TAMSBank
            // SaveUpdateTamsBank action through SaveUpdateData.
            WriteLiteral(@"nce + ""','CurrentBalance':'"" + currentBalance + ""','ID':"" + bankId + "",'MTTTBAID':'"" + MTTTBAID + ""', 'ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).BankAccountNo != undefined) {
                    if (JSON.parse(localStorage.item).BankAccountNo == accountNo) { checkDupli = false }  
                }                            
                jsonData = ""{'BATypeID':'"" + accountTypeId + ""','BC':'"" + bc + ""','Active':'"" + status + ""','BankAccountNo':'"" + esc(accountNo) + ""', 'AccountLimit':'"" + accountLimit + ""','OpeningBalance':'"" + openingBalance + ""','CurrentBalance':'"" + currentBalance + ""'  ,'ID':"" + bankId + "",'MTTTBAID':'"" + MTTTBAID + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' }""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/Admin/TAMSBank/SaveUpdateTamsBank"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    ");
            // DisplayEditData rebinds both lists before setting their values, then stores the
            // row's account number in localStorage for the update-time duplicate check. txtStatus
            // receives the row ID. The account type value is rebuilt as BATypeID plus "-21"; for
            // example, 4 gives "4-21", which SaveUpdateTamsBank splits back into 4 and an MTTTBAID
            // of 21. The bank value is rebuilt the same way from the row ID and BC.
            WriteLiteral(@"/// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindTwoColumn(""ddlType"", ""BankID , BC, Description"", ""MBank"");
        BindDDL(""ddlAccountType"", ""tollxpert"", 21, true);
        localStorage.item = JSON.stringify({ ""BankAccountNo"": editRow.BankAccountNo });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is BankAccountID
        if (editRow.AccountType == null) { $(""#ddlAccountType"").val($.trim(0)); } else { $(""#ddlAccountType"").val($.trim(editRow.BATypeID) + ""-21""); }
        (editRow.BC == 0) ? $(""#ddlType"").val(0) : $(""#ddlType"").val($.trim(editRow.ID) + ""-"" + $.trim(editRow.BC));
        $(""#txtAccountNo"").val($.trim(editRow.BankAccountNo));
        (editRow.AccountLimit == ""0"") ? $(""#txtAccountLimit"").attr(""disabled"", true) : $(""#txtAccountLimit"").val($.trim(editRow.AccountLimit));
        $(""#txtOpeningBalance"").val($.trim(editRow.OpeningBalance));
        $(""#txtCurrentBalance"").val($.trim(editRow.CurrentBalance));
        $(""input[name='status'][val");
            // The limit and current balance are re-enabled at the end, which overrides the earlier
            // disable for a limit of "0". The plaza label class is rewritten as
            // plaza_ProjectID_PlazaID for SaveUpdateTamsBank to parse. The required markers follow
            // the row's BC: hidden for cash and shown otherwise.
            WriteLiteral(@"ue='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        GetCurrentPageNameEdit();
        $(""#txtAccountLimit"").removeAttr(""disabled"");
        $(""#txtCurrentBalance"").removeAttr(""disabled"");
        $(""#lblCurrentPlazaDetail"").removeClass().addClass(""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);

        if (editRow.BC == 2) {
            $(""#AccntNoRequired"").hide();
            $(""#AccntTypeRequired"").hide();
        }
        else {
            $(""#AccntNoRequired"").show();
            $(""#AccntTypeRequired"").show();
        }
    }
    function DisableControls() {
        $(""#txtAccountLimit"").attr(""disabled"", true); $(""#txtAccountLimit"").val(""""); $(""#ddlAccountType"").val(0); $(""#ddlAccountType"").attr(""disabled"", true); $(""#txtAccountNo"").val(""""); $(""#txtAccountNo"").attr(""disabled"", true);
        $(""#txtOpeningBalance"").val(""""); $(""#txtOpeningBalance"").attr(""disabled"", true); ");
            // DisableControls both clears and disables each dependent field, so values left from
            // an earlier choice are never submitted with a new type.
            WriteLiteral("$(\"#txtCurrentBalance\").val(\"\"); $(\"#txtCurrentBalance\").attr(\"disabled\", true);\r\n    }\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor activator assigns each injected helper when the page is activated; the private
        /// setters stop other code from replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Helper for building URLs, injected on activation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for invoking view components, injected on activation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Helper for writing JSON into the page, injected on activation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model, injected on activation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
