/*
 * Renders the POS page for adding or editing a sundry-list entry: a form of dropdowns, text, date,
 * radio and checkbox inputs, with inline scripts that drive it. When the document is ready, the
 * script loads the saved field layout, fills three dropdowns, fills both date fields with today's
 * date and attaches keypress validators. On Save, IsValidControl checks the fields in order and
 * stops at the first failure, then SaveUpdateSundryList builds a quoted-object string and passes
 * it to SaveUpdateData, with the anti-forgery token sent as a request header. DisplayEditData puts
 * an existing row into the controls and stores its ID in the hidden txtStatus field and its
 * description in localStorage, both of which the update path reads. The edit icons switch the form
 * into a drag-and-drop mode, and SaveSundryListLayout stores the form's rearranged HTML.
 */
#pragma checksum "/Areas/POS/Views/SundryList/CreateSundry.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "96e3b978239c205215b49dac77c489078a8423bc"
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Areas/POS/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "/Areas/POS/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Records the SHA1 hash and path of the CreateSundry.cshtml source, so Razor's hosting layer
    /// can match this class to that file and tell whether the file has changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"96e3b978239c205215b49dac77c489078a8423bc", @"/Areas/POS/Views/SundryList/CreateSundry.cshtml")]
    public class Areas_POS_Views_SundryList_CreateSundry : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// ExecuteAsync writes the whole page as fixed text, but for the form's anti-forgery token.
        /// Nothing here reads Model, and nothing is awaited.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The ready handler asks for the saved "SundryList" layout before binding the
            // dropdowns. The Save click picks operation type 2 or 1 from the hidden txtStatus
            // value, which is "0" in the markup and is set to a record ID by DisplayEditData.
            // SaveUpdateSundryList builds its payload with no ID for 1 and appends the ID for 2.
            // Each keypress handler hands the event to a shared validator with the field id and
            // the message to show.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""SundryList"");
        FormSaveMode();     
        BindDDL(""ddlPaymentMethod"", ""paymentmethod"", 0, true);
        BindDDL(""ddlBank"", ""bank"");
        BindDDL(""ddlGroup"", ""posaccgrp"");

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateSundryList(2);
                } else {
                    SaveUpdateSundryList(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtDescription"").keypress(function (event) {
            ValidateSplChar(""txtDescription"", ""Special characters not allowed"", event);
        });
        $(""#txtDraftNo"").keypress(function (event) {
            validNumber(""txtDraftNo"", ""Only numeric values are allowed"", event);
        });
        $(""#txtRtgsNumber"").ke");
            // btnUpdateUI saves the current arrangement first and only then requests the layout
            // again, so the reload reflects what was just saved. Today's date is built as
            // yyyy-mm-dd because a date input only takes that format. The ('0' + n).slice(-2) step
            // pads to two digits: for 5 March, getMonth() is 2, so '0' + 3 gives '03'. For day 12,
            // '0' + 12 gives '012' and slice(-2) keeps '12'.
            WriteLiteral(@"ypress(function (event) {
            ValidateSplChar(""txtRtgsNumber"", ""Special characters not allowed"", event);
        });
        $(""#txtBankName"").keypress(function (event) {
            validName(""txtBankName"", ""Only characters allowed"", event);
        });
        $(""#txtSNo"").keypress(function (event) {
            validNumber(""txtSNo"", ""Only numeric values are allowed"", event);
        });
        $(""#txtAmount"").keypress(function (event) {
            validNumber(""txtAmount"", ""Only numeric values are allowed"", event);
        });
        $(""#txtBalanceAmt"").keypress(function (event) {
            validNumber(""txtBalanceAmt"", ""Only numeric values are allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveSundryListLayout();
            GetUILayout(""SundryList"");
        });

        var today = new Date();
        document.getElementById(""txtDraftDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' ");
            // Payment method changes move the form into one of four states, compared with == so
            // that the string value of the select matches the numbers. For value 1, every bank and
            // draft input is disabled. The date inputs are given 'dd-mm-yyyy', which is not a
            // valid date value, so the browser clears them rather than showing that text.
            WriteLiteral(@"+ today.getDate()).slice(-2);
        document.getElementById(""txtDraftCreation"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);


        $(""#ddlPaymentMethod"").on(""change"", function () {
            if ($(""#ddlPaymentMethod"").val() == 1) {
                $(""#txtSNo"").attr(""disabled"", true);
                $(""#txtDraftNo"").attr(""disabled"", true);
                $(""#txtRtgsNumber"").attr(""disabled"", true);
                $(""#txtDraftDate"").attr(""disabled"", true);
                $(""#txtDraftCreation"").attr(""disabled"", true);
                $(""#ddlBank"").attr(""disabled"", true);
                document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
                document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
            }
            else if ($(""#ddlPaymentMethod"").val() == 13) {
                $(""#txtDraftNo"").attr(""disabled"", true);
                $(""#txtRtgsNumber"").attr(""disabled"", tru");
            // For value 13, serial number and bank stay enabled and the draft and RTGS inputs are
            // disabled. This matches IsValidControl, which for 13 requires a bank and a serial
            // number but no draft details.
            WriteLiteral(@"e);
                $(""#txtDraftDate"").attr(""disabled"", true);
                $(""#txtDraftCreation"").attr(""disabled"", true);
                document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
                document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
                $(""#txtSNo"").attr(""disabled"", false);
                $(""#ddlBank"").attr(""disabled"", false);
            }
            else if ($(""#ddlPaymentMethod"").val() == 5 || $(""#ddlPaymentMethod"").val() == 6 || $(""#ddlPaymentMethod"").val() == 7 || $(""#ddlPaymentMethod"").val() == 8 || $(""#ddlPaymentMethod"").val() == 9 || $(""#ddlPaymentMethod"").val() == 10 || $(""#ddlPaymentMethod"").val() == 11 || $(""#ddlPaymentMethod"").val() == 12 || $(""#ddlPaymentMethod"").val() == 18 || $(""#ddlPaymentMethod"").val() == 19) {
                $(""#txtSNo"").attr(""disabled"", true);
                $(""#txtDraftNo"").attr(""disabled"", true);
                $(""#txtRtgsNumber"").attr(""disabled"", true);
                $(""#txtDraftDate"").at");
            // The else branch re-enables every input and refills both dates with today's date,
            // undoing the blanking done by the other branches when the user switches back.
            // jQuery's .val() still reads disabled inputs, so whatever they hold is still sent by
            // SaveUpdateSundryList.
            WriteLiteral(@"tr(""disabled"", true);
                $(""#txtDraftCreation"").attr(""disabled"", true);
                $(""#ddlBank"").attr(""disabled"", true);
                document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
                document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
            }
            else {
                $(""#txtSNo"").attr(""disabled"", false);
                $(""#txtDraftNo"").attr(""disabled"", false);
                $(""#txtRtgsNumber"").attr(""disabled"", false);
                $(""#txtDraftDate"").attr(""disabled"", false);
                $(""#txtDraftCreation"").attr(""disabled"", false);
                $(""#ddlBank"").attr(""disabled"", false);
                document.getElementById(""txtDraftDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
                document.getElementById(""txtDraftCreation"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' ");
            // Ends the ready script and opens the heading form SundryListForm2, which holds the
            // layout icons. The btnResetUI click is delegated through this form, so the icons must
            // stay inside it.
            WriteLiteral(@"+ today.getDate()).slice(-2);
            }
        });


    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""SundryListForm2""");
            // With zero attribute values, the prefix written here and the suffix written by
            // EndWriteAttribute produce an empty class="" on the form.
            BeginWriteAttribute("class", " class=\"", 5356, "\"", 5364, 0);
            EndWriteAttribute();
            // btnResetUI starts hidden and is only revealed by the edit-mode handler, together
            // with btnUpdateUI. The back link returns to the sundry list at /POS/SundryList
            // without saving.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Sundry List</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/POS/SundryList"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-----------------------------------");
            // divMessage with lblMessage is the alert area, and its close span calls Hide().
            // showUIModal is the empty container placed for modal content. SundryListForm, opened
            // next, is the form whose inner HTML SaveSundryListLayout stores.
            WriteLiteral(@"----------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""SundryListForm""");
            // As in the heading form, this pair writes an empty class attribute on SundryListForm.
            BeginWriteAttribute("class", " class=\"", 6677, "\"", 6685, 0);
            EndWriteAttribute();
            WriteLiteral(@">
");
            // Writes the hidden __RequestVerificationToken input inside SundryListForm.
            // SaveUpdateSundryList looks it up by that name within this form and sends it as the
            // RequestVerificationToken header, so the token must stay inside this form for saving
            // to carry it.
            Write(Html.AntiForgeryToken());
            // txtStatus starts at "0" for a new record and is replaced by the row ID during
            // editing. Each field sits in a draghere block whose second class names the field,
            // inside a drophere slot. The edit-mode script styles and reveals these blocks. The
            // editIcon span's id repeats that field name and is passed to ShowModel.
            WriteLiteral(@"
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""SundryListMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PaymentMethod"">
                                <div class=""w3-col s4"">
                                    <label>Payment Method</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PaymentMethod"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPaymentMethod"">
                                        <option>-Select-</option>
                                    </select>
         ");
            // The bank dropdown is only required when the payment method is 13 or 14. The value
            // saved is the selected option's text, not its value.
            WriteLiteral(@"                       </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere BankName"">
                                <div class=""w3-col s4"">
                                    <label>Bank Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""BankName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlBank"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
    ");
            // The group dropdown is required for every payment method, and its selected value is
            // sent as PAGroupID.
            WriteLiteral(@"            </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere GroupName"">
                                <div class=""w3-col s4"">
                                    <label>Group Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""GroupName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlGroup"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
           ");
            // The description is limited to 30 characters and filtered for special characters on
            // keypress. It is also the field compared against the stored description for the
            // duplicate flag on update.
            WriteLiteral(@"         <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""30"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere SNo"">
                                <div class=""w3-col s4"">
          ");
            // The serial number allows at most 3 characters and only numeric keypresses. An empty
            // value is sent as 0. The unlabeled draghere blocks that follow are empty slots that
            // give drag-and-drop room in each row.
            WriteLiteral(@"                          <label>Serial Number</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""SNo"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtSNo"" maxlength=""3"" />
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
                            <div cl");
            // The draft number accepts numeric keys up to 15 characters. IsValidControl rejects
            // any non-empty value shorter than 6, so the accepted length is 6 to 15.
            WriteLiteral(@"ass=""draghere DraftNo"">
                                <div class=""w3-col s4"">
                                    <label>Draft Number</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""DraftNo"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDraftNo"" maxlength=""15"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere RtgsNumber"">
                                <div class=""w3-col s4"">
                                    <label>RTGS Number</label><span style=""color:red;"">*</span>
                               ");
            // The RTGS number allows 25 characters and only rejects special characters on
            // keypress. A non-empty value must be at least 16 characters, so the accepted length
            // is 16 to 25.
            WriteLiteral(@"     <span class=""editIcon  fa fa-edit"" id=""RtgsNumber"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtRtgsNumber"" maxlength=""25"" />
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
                            <div class=""draghere DraftDate"">
                                <div class=""w3-col s4"">
                     ");
            // The date inputs hold yyyy-mm-dd strings, which are sent to the server as they are in
            // DraftDate and DraftCreationDate.
            WriteLiteral(@"               <label>Draft Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""DraftDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtDraftDate"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere DraftCreation"">
                                <div class=""w3-col s4"">
                                    <label>Draft Creation Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""DraftCreation"" onclick=""ShowModel(this)""></span>
           ");
            // The draft creation date follows the same rules as the draft date. Payment methods 1,
            // 13 and the listed group of values disable it and blank it.
            WriteLiteral(@"                     </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtDraftCreation"" />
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
                            <div class=""draghere Amount"">
                                <div class=""w3-col s4"">
                                    <label>Amount</label><span style=""color:red;"">*</span>
                                    <span clas");
            // The amount allows 7 characters of numeric keypresses. An empty amount is sent as 0,
            // although IsValidControl requires a value for every payment method.
            WriteLiteral(@"s=""editIcon  fa fa-edit"" id=""Amount"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAmount"" maxlength=""7"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere BalanceAmt"">
                                <div class=""w3-col s4"">
                                    <label>Balance Amount</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""BalanceAmt"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <i");
            // The balance amount mirrors the amount: 7 characters, numeric keypresses, sent as 0
            // when empty and required by IsValidControl.
            WriteLiteral(@"nput type=""text"" id=""txtBalanceAmt"" maxlength=""7"" />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Sundry Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""sundry"" value=""1"" checked=""checke");
            // Both radio groups send "1" or "0" through :checked and default to "1".
            // DisplayEditData selects the radio whose value attribute equals the row's
            // SundryStatus or PaymentClearanceStatus.
            WriteLiteral(@"d"" />Active
                                    <input type=""radio"" name=""sundry"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Payment Clearance Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""payment"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""payment"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
        ");
            // The cash-up checkbox has no value attribute, so a checked box reads as the browser
            // default "on", which the save maps to "1". When it is unchecked, the :checked
            // selector matches nothing, .val() returns undefined and the save sends "0".
            WriteLiteral(@"        </div>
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
                                    <label>Is Cashup</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""cashup"" />Yes
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                 ");
            // The bottom rows hold only empty drop slots. formActionButton is an empty container
            // in the form's bottom row, and nothing in this page's own scripts fills it.
            WriteLiteral(@"   <div>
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

<script type=""text/javascript"">
    function SaveSundryListLayout() {
        var HtmlData = $(""#SundryListForm"").html();
    ");
            // Before the layout is saved, every double quote becomes ~, every < becomes ( and
            // every > becomes ). For example, <div class="x"> is stored as (div class=~x~). The
            // reset icon reloads the page, which drops any drag changes that were not saved. Edit
            // mode hides the save and cancel buttons so the form cannot be submitted while it is
            // being rearranged.
            WriteLiteral(@"    HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#SundryListForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(func");
            // In IsValidControl, each check runs only while status is still true, so only the
            // first missing field's message is shown and later fields are not examined. The bank
            // is required for payment methods 13 and 14.
            WriteLiteral(@"tion () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;

        if (status == true) status = RequiredDropdown(""ddlPaymentMethod"", ""Payment method required"");
        if ($(""#ddlPaymentMethod"").val() == 13 || $(""#ddlPaymentMethod"").val() == 14) {
            if (status == true) status = RequiredDropdown(""ddlBank"", ""Bank name required"");
        }

        if (status == true) status = RequiredDropdown(""ddlGroup"", ""Group name required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");

        if ($(""#ddlPaymentMethod"").val() == 13) {
            if (status == true) status = RequiredValue(""txtSNo"", ""Serial number required"");
            // if (status == true) status = RequiredValue(""txtAmount"", ""Amount required"");
            // if (status == true) status = RequiredValue(""txtBalanceAmt"", ""Balance amount required"");
        }
        if ($(""");
            // Payment method 14 requires every serial, draft, RTGS, date and amount field. Amount
            // and balance are then required again for every method, so even with 13 or 1 an empty
            // amount fails.
            WriteLiteral(@"#ddlPaymentMethod"").val() == 14) {
            if (status == true) status = RequiredValue(""txtSNo"", ""Serial number required"");
            if (status == true) status = RequiredValue(""txtDraftNo"", ""Draft number required"");
            if (status == true) status = RequiredValue(""txtRtgsNumber"", ""RTGS number required"");
            if (status == true) status = RequiredValue(""txtDraftDate"", ""Draft date required"");
            if (status == true) status = RequiredValue(""txtDraftCreation"", ""Draft creation date required"");
            if (status == true) status = RequiredValue(""txtAmount"", ""Amount required"");
            if (status == true) status = RequiredValue(""txtBalanceAmt"", ""Balance amount required"");
        }
        if (status == true) status = RequiredValue(""txtAmount"", ""Amount required"");
        if (status == true) status = RequiredValue(""txtBalanceAmt"", ""Balance amount required"");


        if (status == true) {
            var no = $(""#txtRtgsNumber"").val();
            if (no != """") {
");
            // The length checks apply whenever the field is non-empty, whatever the payment
            // method. An RTGS value of "ABC123" (6 characters) fails the 16-character minimum. A
            // draft number of "12345" fails the 6-digit minimum. Each failure shows an alert and
            // moves focus to the field.
            WriteLiteral(@"                if (no.length < 16) {
                    Message(""RTGS number should be minimum 16 alphanumeric characters"", ""Alert"");
                    $(""#txtRtgsNumber"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (status == true) {
            var dNo = $(""#txtDraftNo"").val();
            if (dNo != """") {
                if (dNo.length < 6) {
                    Message(""Draft number should be Minimum 6 digits"", ""Alert"");
                    $(""#txtDraftNo"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveUpdateSundryList(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var sundryId = $(""#txtStatus"").val();
        var methodId = $(""#ddlPaymentMetho");
            // SaveUpdateSundryList reads every control even when it is disabled. The bank name
            // becomes "" when the selected text equals "-SELECT-". An empty serial, amount or
            // balance becomes 0. checkDupli starts true and is only cleared on update.
            WriteLiteral(@"d"").val();
        var groupId = $(""#ddlGroup"").val();
        var bankName = $(""#ddlBank option:selected"").text() == ""-SELECT-"" ? """" : $(""#ddlBank option:selected"").text();
        var desc = $(""#txtDescription"").val();
        var sNo = $(""#txtSNo"").val() == """" ? 0 : $(""#txtSNo"").val();
        var draftNo = $(""#txtDraftNo"").val();
        var rtgsNo = $(""#txtRtgsNumber"").val();
        var draftDate = $(""#txtDraftDate"").val();
        var draftCreation = $(""#txtDraftCreation"").val();
        var amont = ($(""#txtAmount"").val() == """") ? 0 : $(""#txtAmount"").val();
        var balance = ($(""#txtBalanceAmt"").val() == """") ? 0 : $(""#txtBalanceAmt"").val();
        var sundry = $(""input[name='sundry']:checked"").val();
        var payment = $(""input[name='payment']:checked"").val();
        var cashup = ($(""input[name='cashup']:checked"").val() == ""on"") ? ""1"" : ""0"";

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData");
            // The payload is a single-quoted object string. Description and bank name have
            // backslashes doubled before quotes are escaped, and that order matters: a'b\ becomes
            // a'b\\ and then a\'b\\. In the reverse order, the backslash added for the quote would
            // be doubled too. For an update, checkDupli becomes false when the trimmed,
            // upper-cased description equals the one stored by DisplayEditData. localStorage.item
            // must hold JSON by then, because JSON.parse throws on a missing value.
            WriteLiteral(@" = ""{'PMethodID':'"" + methodId + ""','PAGroupID':'"" + groupId + ""','SNo':'"" + sNo + ""','Descriptions':'"" + desc.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"") + ""','BankName':'"" + bankName.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"") + ""','DraftNo':'"" + draftNo + ""','RTGSNumber':'"" + rtgsNo + ""','DraftDate':'"" + draftDate + ""','DraftCreationDate':'"" + draftCreation + ""','Amount':'"" + amont + ""','BalanceAmt':'"" + balance + ""','SundryStatus':'"" + sundry + ""','PaymentClearanceStatus':'"" + payment + ""','IsCashup':'"" + cashup + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Descriptions != undefined) {
                    if (JSON.parse(localStorage.item).Descriptions.toUpperCase().trim() == desc.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'PMethodID':'"" + methodId + ""','PAGroupID':'"" + groupId + ""','SNo':'"" + sNo + ""','Descriptions':'"" + desc.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"") + ""','BankName':'"" + bankName.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"") + ""','DraftNo':'"" + draftNo + ""','RTGSNumber':'"" + rtgsNo + ""','DraftDate':'"" + draftDate + ""','DraftCreationDate':'"" + draftCreation + ""','Am");
            // For an update, the ID is appended unquoted after IsCashup. $.ajaxSetup sets the
            // token header for every later jQuery ajax call on the page, not only this one.
            // SaveUpdateData receives the payload, the operation type, the URL and the
            // duplicate-check flag.
            WriteLiteral(@"ount':'"" + amont + ""','BalanceAmt':'"" + balance + ""','SundryStatus':'"" + sundry + ""','PaymentClearanceStatus':'"" + payment + ""','IsCashup':'"" + cashup + ""','ID':"" + sundryId + ""}""; break;
            }
        }
        $.ajaxSetup({ headers: { RequestVerificationToken: $(""#SundryListForm input[name='__RequestVerificationToken']"").val() } });
        SaveUpdateData(jsonData, OperationType, ""/POS/SundryList/SaveUpdateSundryList"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Descriptions"": editRow.Descriptions });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is SundryID
        $(""#ddlPaymentMethod"").val($.trim(editRow.PMethodID));
        $(""#ddlGroup"").val($.trim(editRow.PAGroupID));
        $(""#txtSNo"").val($.trim(editRow.SNo));
        $(""#txtDescription"").val($.trim(editRow.Descriptions));
        //$(""#ddlBank"").text($.trim(editRow.BankName));
        if (editRow.BankName=="""") {
            $('#ddlBank').find('option:contains(""-SELECT-"")').attr('selected',");
            // DisplayEditData saves only the row's description in localStorage.item for the later
            // comparison, and puts the row ID into txtStatus. The bank option is picked by trimmed
            // text equality with BankName, and an empty BankName selects the option whose text
            // contains "-SELECT-".
            WriteLiteral(@" 'selected');
        }
        else {
            $('#ddlBank').find('option').filter(function () { return $.trim($(this).text()) == $.trim(editRow.BankName); }).attr('selected', 'selected');
        }
       
        $(""#txtDraftNo"").val($.trim(editRow.DraftNo));
        $(""#txtRtgsNumber"").val($.trim(editRow.RTGSNumber));
        $(""#txtDraftDate"").val($.trim(editRow.DraftDate));
        $(""#txtDraftCreation"").val($.trim(editRow.DraftCreationDate));
        $(""#txtAmount"").val($.trim(editRow.Amount));
        $(""#txtBalanceAmt"").val($.trim(editRow.BalanceAmt));
        $(""input[name='cashup']"").prop(""checked"", editRow.IsCashup);
        $(""input[name='sundry'][value='"" + editRow.SundryStatus + ""']"").prop(""checked"", true);
        $(""input[name='payment'][value='"" + editRow.PaymentClearanceStatus + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Sundry List</strong>"");

        if (editRow.PMethodID");
            // jQuery's .val() on the payment select does not fire its change event, so the enable
            // and disable rules are repeated here, keyed on editRow.PMethodID. The button is
            // relabelled Update, and the heading changes to Edit Sundry List.
            WriteLiteral(@" == 1) {
            $(""#txtSNo"").attr(""disabled"", true);
            $(""#txtDraftNo"").attr(""disabled"", true);
            $(""#txtRtgsNumber"").attr(""disabled"", true);
            $(""#txtDraftDate"").attr(""disabled"", true);
            $(""#txtDraftCreation"").attr(""disabled"", true);
            $(""#ddlBank"").attr(""disabled"", true);
            document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
            document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
        }
        else if (editRow.PMethodID == 13) {
            $(""#txtDraftNo"").attr(""disabled"", true);
            $(""#txtRtgsNumber"").attr(""disabled"", true);
            $(""#txtDraftDate"").attr(""disabled"", true);
            $(""#txtDraftCreation"").attr(""disabled"", true);
            document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
            document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
            $(""#txtSNo"").attr(""disabled"", false);
            $(""#ddlBank"").attr(""disabled"", f");
            // This set of method values, like value 1, disables all bank and draft inputs and
            // clears both dates. Dates loaded from the row are replaced by the invalid
            // placeholder, which the browser empties.
            WriteLiteral(@"alse);
        }
        else if (editRow.PMethodID == 5 || editRow.PMethodID == 6 || editRow.PMethodID == 7 || editRow.PMethodID == 8 || editRow.PMethodID == 9 || editRow.PMethodID == 10 || editRow.PMethodID == 11 || editRow.PMethodID == 12 || editRow.PMethodID == 18 || editRow.PMethodID == 19) {
            $(""#txtSNo"").attr(""disabled"", true);
            $(""#txtDraftNo"").attr(""disabled"", true);
            $(""#txtRtgsNumber"").attr(""disabled"", true);
            $(""#txtDraftDate"").attr(""disabled"", true);
            $(""#txtDraftCreation"").attr(""disabled"", true);
            $(""#ddlBank"").attr(""disabled"", true);
            document.getElementById(""txtDraftDate"").value = 'dd-mm-yyyy';
            document.getElementById(""txtDraftCreation"").value = 'dd-mm-yyyy';
        }
        else {
            $(""#txtSNo"").attr(""disabled"", false);
            $(""#txtDraftNo"").attr(""disabled"", false);
            $(""#txtRtgsNumber"").attr(""disabled"", false);
            $(""#txtDraftDate"").attr(""disabled"", f");
            // In the else branch, the draft dates loaded from editRow above are overwritten with
            // today's date, built the same way as in the ready handler.
            WriteLiteral(@"alse);
            $(""#txtDraftCreation"").attr(""disabled"", false);
            $(""#ddlBank"").attr(""disabled"", false);
            var today = new Date();
            document.getElementById(""txtDraftDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
            document.getElementById(""txtDraftCreation"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        }


    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled in by the Razor page activator when the page is created.
        /// They are available to any page code; the text above uses only Html (the token).
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url is set by the activator like the other injected properties, but the page text builds
        /// its links as fixed strings and never calls it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed IHtmlHelper&lt;dynamic&gt; while the page model is object. The only call
        /// made, AntiForgeryToken, does not depend on the model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
