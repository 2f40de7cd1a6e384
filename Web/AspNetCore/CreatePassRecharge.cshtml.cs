/*
 * Renders the point-of-sale page for recharging a pass: styles, markup for the vehicle, owner,
 * pass, payment and recent-recharge panels, and the browser script that drives them. Data reaches
 * the page when DisplayEditData is called with a grid row. It puts AccountID in txtStatus, keeps
 * GroupId, fills the read-only fields and rebuilds the vehicle and recharge tables from
 * GetEditDetails. For Sundry payments, GetSundryDtl loads the group's sundries into a popup, and
 * BindSundryDtl copies the one chosen sundry into tblMakePmt. On Save, IsValidControl checks the
 * form, then SaveUpdateAccountVehicle posts the recharge to SaveRechargeDetails and reloads the
 * page on success.
 */
#pragma checksum "/Areas/POS/Views/PassRecharge/CreatePassRecharge.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "1829f025157d3d7d88076a16c804469ffe855136"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    
    #line 1 "/Areas/POS/Views/_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"1829f025157d3d7d88076a16c804469ffe855136", @"/Areas/POS/Views/PassRecharge/CreatePassRecharge.cshtml")]
    public class Areas_POS_Views_PassRecharge_CreatePassRecharge : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole page in one pass. Literal chunks and the two empty class attributes go
        /// to the output in document order, so the CSS and the first script block come before the
        /// markup they refer to.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line hidden
            // All the #divTagDtl rules here and in the next chunk apply together to the one popup.
            // Its absolute position and z-index 100 come from the later rule, and the left offset
            // of 400px from this one.
            WriteLiteral(@"<style>
    th {
        color: var(--q-green);
        border: 1px solid #3c6f82;
        border-width: 3px;
        font-size: 12px;
    }

    tr {
        background-color: #1f1f1e;
        font-size: 12px;
    }

    td {
        border: 1px solid #3c6f82;
        border-width: 3px;
        font-size: 12px;
    }

    #tblVehicleDetails {
        border-collapse: collapse;
        text-align: center;
    }

    #tblMakePmt, #tblRechargeDetails {
        border-collapse: collapse;
        text-align: center;
    }

    .close {
        cursor: pointer;
        position: absolute;
        top: 8%;
        right: 0%;
        padding: 12px 0px;
        transform: translate(0%, -50%);
        font-size: xxx-large;
    }

    #divTagDtl {
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 1px solid #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
");
            // The ready handler runs after the markup below exists. It loads the saved layout,
            // calls FormSaveMode, and fills the pass-type, card-type and document-type lists
            // through BindDDL. The Save handler picks operation 2 when txtStatus holds an account
            // id, and 1 when it still holds "0".
            WriteLiteral(@"        border-width: 3px;
        overflow-y: scroll;
    }

    #divTagDtl {
        animation-direction: reverse;
    }

    #divTagDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        width: 50%;
        position: absolute;
        z-index: 100;
    }
</style>


<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""PassIssue"");
        FormSaveMode();
        BindDDL(""ddlPassType"", ""tollxpert"", 4, true);
        BindDDL(""ddlCardType"", ""tollxpert"", 24, true);
        BindDDL(""ddlDocumentType"", ""userdocument"");

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateAccountVehicle(2);
                } else {
                    SaveUpdateAccountVehicle(1);
                }
            }
            //Defau");
            // The keypress validators are attached to ids that this page does not render
            // (txtVehiclePlate, txtChesesNo, txtManfYear), so jQuery binds them to empty sets. The
            // update button saves the form layout before reloading it.
            WriteLiteral(@"ltStatus();
        });

        $(""#txtVehiclePlate"").keypress(function (event) {
            ValidateSplChar(""txtVehiclePlate"", ""Special characters not allowed"", event);
        });
        $(""#txtChesesNo"").keypress(function (event) {
            validName(""txtChesesNo"", ""Only characters allowed"", event);
        });
        $(""#txtManfYear"").keypress(function (event) {
            validNumber(""txtManfYear"", ""Only numeric values are allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveAccountVehicleLayout();
            GetUILayout(""AccountVehicleList"");
        });

        $(""#ddlPaymentMode"").on('change', function () {
            if ($(""#ddlPaymentMode"").val() == ""1"") {
                $(""input[name='SelectSundry']"").attr(""disabled"", true);
                $(""input[name='SelectSundry']"").attr(""checked"", false);
            }
            else if ($(""#ddlPaymentMode"").val() == ""2"") {
                $(""input[name='SelectSundry']"").removeAttr(""");
            // The payment-mode handler keeps the Select Sundry box usable only for option 2
            // (Sundry). Cash (1) and the "-Select-" placeholder (0) both disable and untick it, so
            // a sundry cannot stay selected for a cash payment.
            WriteLiteral(@"disabled"", true);
            }
            else {
                $(""input[name='SelectSundry']"").attr(""disabled"", true);
                $(""input[name='SelectSundry']"").attr(""checked"", false);
            }
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""PassRechargeForm2""");
            // The final argument of 0 means the attribute has no value parts, so the header form
            // gets an empty class attribute. The two numbers are the attribute's positions in the
            // view source.
            BeginWriteAttribute("class", " class=\"", 3477, "\"", 3485, 0);
            // Closes the empty class attribute opened just above.
            EndWriteAttribute();
            // The header holds the layout buttons wired in the later script. Reset starts hidden,
            // and the edit-mode handler later reveals Update and Reset.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Pass Recharge</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/POS/PassRecharge"">< Back to List</a></span>
        </div>
    </div>
</div>
<div id=""divTagDtl"" class=""InformationWindow"" style=""display:none;""></div>
<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!--------------------");
            // divMessage and lblMessage are the page's message area. The hidden txtStatus starts
            // at "0", meaning no account is loaded; DisplayEditData replaces it with the
            // AccountID, and a successful save resets it to "0".
            WriteLiteral(@"-------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""PassRechargeForm""");
            // Like the header form, PassRechargeForm gets an empty class attribute, because no
            // value parts are given.
            BeginWriteAttribute("class", " class=\"", 4878, "\"", 4886, 0);
            // Ends the empty class attribute on PassRechargeForm.
            EndWriteAttribute();
            // The fixed sample row in tblVehicleDetails only fills the panel until DisplayEditData
            // empties divVehicleDetails and rebuilds the table from the server's vehicle list.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>

            <div class=""w3-row"">
                <div lass=""w3-third"" id=""divVehicleDetails"">
                    <fieldset style=""border: solid 1px #aeaeae; width: 523px; height: 150px; margin-left: -21px;"">
                        <legend style=""color: #9dd233; font-size: large;"">Vehicle Details</legend>
                        <table style=""width:100%;"" id=""tblVehicleDetails"">
                            <tr>
                                <th>Sr No.</th>
                                <th>Owner Name</th>
                                <th>Vehicle Number</th>
                                <th>Vehicle Class</th>
                            </tr>
                            <tr>
                                <td>1</td>
                                <td>Test</td>
                                <td>DL 58 TY5 9865</td>
              ");
            // Owner fields are disabled, so users cannot edit them. DisplayEditData fills them
            // from the selected row, and txtCardNo is later read back as the CardNo field of the
            // save request.
            WriteLiteral(@"                  <td>Car</td>
                            </tr>
                        </table>
                    </fieldset>
                </div>
            </div>


            <div class=""w3-row"">
                <div lass=""w3-third"">
                    <fieldset style=""border: solid 1px #aeaeae; width:620px; height: 165px; margin-top: -93px; margin-left:506px"">
                        <legend style=""color: #9dd233; font-size: large;"">Owner Details</legend>

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label>Owner Name</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtOwnerName"" disabled style=""width:170px; margin-left: 33px;"" />
                      ");
            // txtCardNo is the only owner field the save reads, so it must be filled before Save,
            // or an empty CardNo is posted.
            WriteLiteral(@"              </div>
                                </div>
                            </div>
                            <div class=""w3-third"" style=""margin-left: 107px;"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label>Card No</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtCardNo"" disabled style=""width: 190px"" />
                                    </div>
                                </div>
                            </div>
                        </div><br />

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s6"">
                                        <label>A/C Open Date</label>
           ");
            // txtOpenDate keeps the date and time of AddedDate, while txtExpDate keeps only the
            // part before "T" of UserAccountValidity.
            WriteLiteral(@"                         </div>
                                    <div class=""w3-col s6"">
                                        <input type=""text"" id=""txtOpenDate"" disabled style=""width: 170px"" />
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"" style=""margin-left:76px;"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s6"">
                                        <label>A/C Exp. Date</label>
                                    </div>
                                    <div class=""w3-col s6"">
                                        <input type=""text"" id=""txtExpDate"" disabled style=""width: 170px"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </fieldset>
                </div>
            </");
            // ddlPassType is disabled but still read on save. DisplayEditData sets its value to
            // "PassTypeID-MTTTPassTypeID", and the save sends only the part before the dash.
            WriteLiteral(@"div>


            <div class=""w3-row"">
                <div lass=""w3-third"">
                    <fieldset style=""border: solid 1px #aeaeae; width: 523px; height: 166px; margin-top: -74px; margin-left: -21px;"">
                        <legend style=""color: #9dd233; font-size: large;"">Pass Information</legend>

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label>Pass Type</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlPassType"" disabled style=""width: 170px; margin-left: 38px;"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </di");
            // ddlCardType is set to CardStatusID with "-24" appended, so that value has to exist
            // among the options BindDDL loaded with 24, or the list shows no selection.
            WriteLiteral(@"v>
                            </div>
                            <div class=""w3-third"" style=""margin-left:108px;"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s5"">
                                        <label>Card Type</label>
                                    </div>
                                    <div class=""w3-col s7"">
                                        <select id=""ddlCardType"" disabled style=""width:151px; margin-left:-5px;"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div><br />

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s7"">
         ");
            // Issue date comes from the first IssueDetail entry returned by GetEditDetails, and
            // stays blank when that list is empty.
            WriteLiteral(@"                               <label>Pass Issue Date</label>
                                    </div>
                                    <div class=""w3-col s4"">
                                        <input type=""text"" id=""txtIssueDate"" disabled style=""width:170px; margin-left:-2px;"" />
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"" style=""margin-left:108px;"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s5"">
                                        <label>Current Bal.</label>
                                    </div>
                                    <div class=""w3-col s7"">
                                        <input type=""text"" id=""txtCurBal"" disabled style=""width:151px; margin-left:-5px;"" />
                                    </div>
                                </div>
                           ");
            // txtCurBal shows editRow.CurrentBalance unchanged, while txtLastRechDate shows the
            // first RechDetail entry's time, or blank when there is none.
            WriteLiteral(@" </div>

                        </div><br />

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s7"">
                                        <label>Last Rech. Date</label>
                                    </div>
                                    <div class=""w3-col s4"">
                                        <input type=""text"" id=""txtLastRechDate"" disabled style=""width:172px; margin-left:-3px;"" />
                                    </div>
                                </div>
                            </div>
                        </div>

                    </fieldset>
                </div>

                <div lass=""w3-third"">
                    <fieldset style=""border: solid 1px #aeaeae; width:620px; height:250px; margin-top: -93px; margin-left:506px"">
                        <legend style=""color: #9dd233; font-size: la");
            // The Select Sundry checkbox starts disabled and is enabled only by choosing payment
            // mode 2. Its click calls GetSundryDtl, which reads the checked state again instead of
            // using the arguments it is passed.
            WriteLiteral(@"rge;"">Make Payment</legend>

                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""w3-col s6"">
                                    <label>Select Sundry</label>
                                </div>
                                <div class=""w3-col s2"">
                                    <input type=""checkbox"" disabled name=""SelectSundry"" onclick=""GetSundryDtl(this, event)"" />
                                </div>
                            </div>
                        </div>

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s5"">
                                        <label>Payment Mode</label><span style=""color:red;"">*</span>
                                    </div>
                                    <div class=""w3-col s5"">
                 ");
            // Payment-mode values are the contract shared by the change handler, IsValidControl
            // and the recharge table. 1 is Cash and 2 is Sundry; 0 is the placeholder that
            // RequiredDropdown is expected to reject.
            WriteLiteral(@"                       <select id=""ddlPaymentMode"" style=""width:150px;"">
                                            <option value=""0"">-Select-</option>
                                            <option value=""1"">Cash</option>
                                            <option value=""2"">Sundry</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div><br />

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s5"">
                                        <label>Recharge Amt.</label><span style=""color:red;"">*</span>
                                    </div>
                                    <div class=""w3-col s5"">
                                        <input type=""text"" id=""txtTotalAmt"" maxle");
            // With maxlength 4 and numeric-only keypresses, the recharge amount can range from
            // 100, the lower limit set in IsValidControl, to 9999.
            WriteLiteral(@"ngth=""4"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" style=""width:150px; margin-left:-2px;"" />
                                    </div>
                                </div>
                            </div>
                        </div><br />

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s5"">
                                        <label>Comment</label>
                                    </div>
                                    <div class=""w3-col s5"">
                                        <input type=""text"" id=""txtComment"" maxlength=""60"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" style=""width: 150px; margin-left:-1px;"" />
                                    </div>
                                </div>
                            </div>
                        ");
            // divMakePmt is filled by BindSundryDtl with tblMakePmt. The Sundry checks in
            // IsValidControl and the sundry list in SaveUpdateAccountVehicle both read that table.
            WriteLiteral(@"</div>


                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""divMakePmt"" style=""margin-left: 240px; margin-top: -151px;"">
                                <div class=""w3-row"">
");
            // The recharge-details table starts with only a header. DisplayEditData replaces the
            // whole fieldset with rows from RechDetail, and the info icon's note says the list
            // covers the last five recharges.
            WriteLiteral(@"                                </div>
                            </div>
                        </div>
                    </fieldset>
                </div>
            </div>


            <div class=""w3-row"">
                <div lass=""w3-third"" id=""divRechargeDetails"">
                    <fieldset style=""border: solid 1px #aeaeae; width: 523px; height:auto; margin-top: -160px; margin-left: -21px; "">
                        <legend style=""color: #9dd233; font-size: large;"">Recharge Details <i class=""fa fa-info-circle"" style=""cursor:pointer"" title=""Showing here last 5 recharge details"" onclick=""Message('Showing here last 5 recharge details','warning',4000)""></i></legend>
                        <table style=""width:100%;"" id=""tblRechargeDetails"">
                            <tr>
                                <th>Sr No.</th>
                                <th>Payment Mode</th>
                                <th>Date Time</th>
                                <th>Amount</th>
           ");
            // SaveAccountVehicleLayout stores the form's current HTML as layout data. It swaps
            // double quotes for ~ and angle brackets for parentheses, so `<div id="a">` is saved
            // as `(div id=~a~)`. The reset button simply reloads the page, which drops unsaved
            // drag changes.
            WriteLiteral(@"                 </tr>
                        </table>
                    </fieldset>
                </div>
            </div>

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
    function SaveAccountVehicleLayout() {
        var HtmlData = $(""#PassRechargeForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#PassRechargeForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
 ");
            // Edit mode turns on dragging, shows Update and Reset, and hides Edit, Save and
            // Cancel, so nothing can be saved mid-edit. IsValidControl runs its checks in order,
            // and each runs only while status is still true, so only the first failing check shows
            // its message.
            WriteLiteral(@"       makeDraggable();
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
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });


    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlPaymentMode"", ""Payment mode required"");
        if (status == true) status = RequiredValue(""txtTotalAmt"", ""Recharge amount requir");
            // For Sundry payments, the Select Sundry box must be ticked. Then tblMakePmt must
            // exist: with a header row, its row count is 0 only when BindSundryDtl has not built
            // the table yet.
            WriteLiteral(@"ed"");

        if (status == true) {
            if ($(""#ddlPaymentMode"").val() == ""2"") {
                if ($(""input[name='SelectSundry']:checked"").val() != ""on"") {
                    Message(""Select sundry to make payment"", alert);
                    $(""input[name='SelectSundry']"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (status == true) {
            if ($(""#ddlPaymentMode"").val() == ""2"") {
                var rowCount = $('#tblMakePmt tr');
                if (rowCount.length == 0) {
                    Message(""Select atleast one sundry to make payment"", alert);
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (status == true) {
            if ($(""#ddlPaymentMode"").val() == ""2"") {
                var rowCount = $('#tblMakePm");
            // Row 0 of tblMakePmt is the header, so scanning starts at 1. Part 3 of the hidden
            // label is the balance: for a label of 7_2_Cheque_500, an amount of 600 is refused and
            // 500 passes. Only amt[0], the first sundry, is compared. A last check rejects amounts
            // below 100, whatever the payment mode.
            WriteLiteral(@"t tr');
                var amt = [];
                for (var i = 1; i < rowCount.length; i++) {
                    var labelId = $(""label"", rowCount[i]);
                    amt.push(labelId[0].innerText.split(""_"")[3]);
                }
                if (parseInt($(""#txtTotalAmt"").val()) > parseInt(amt[0])) {
                    Message(""Recharge amount can not be greater than select sundry bal amount"", alert);
                    $(""#txtTotalAmt"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }


        if (status == true) {
            if (parseInt($(""#txtTotalAmt"").val()) < 100) {
                Message(""Recharge amount can not be less than 100"", alert);
                $(""#txtTotalAmt"").focus();
                status = false;
            }
        }



        return status;
    }



    function SaveUpdateAccountVehicle(OperationType) {
        var ");
            // Reads the form into the recharge object. Accounttype is the part of ddlPassType
            // before "-", so "12-7" sends "12". SundryID stays 0 here because the chosen sundry
            // travels separately. The object is built as a single-quoted text string, not as a
            // script object.
            WriteLiteral(@"jsonData = """";
        var checkDupli = true;
        var accountId = $(""#txtStatus"").val();
        var accountType = ($(""#ddlPassType"").val()).split(""-"");
        var sundryId = 0;
        var pmethodId = $(""#ddlPaymentMode"").val();
        var paidAmount = $(""#txtTotalAmt"").val();
        var remarks = $(""#txtComment"").val();
        var mtttPosTranTypeId = 26;
        var transactionTypeid = 2;
        var status = 1;
        var CardNo = $(""#txtCardNo"").val();

        jsonData = ""{'AccountID':'"" + accountId + ""','Accounttype':'"" + accountType[0] + ""','SundryID':'"" + sundryId + ""','PMethodID':'"" + pmethodId + ""','PaidAmount':'"" + paidAmount + ""','Remarks':'"" + remarks + ""','MTTTPOSTranTypeID':'"" + mtttPosTranTypeId + ""','TransactionTypeid':'"" + transactionTypeid + ""','Active':'"" + status + ""' }"";


        //- get Sundry Amt details.
        var sundryAmtInfoJson = [];
        var rowCount = $('#tblMakePmt tr');
        for (var i = 1; i < rowCount.length; i++) {
            var label");
            // Each tblMakePmt data row becomes one sundry entry from its hidden label: part 0 is
            // the sundry id, part 1 the method id and part 2 the payment mode. Amount is always
            // the recharge amount typed, not the sundry's balance. The split positions hold only
            // while no part contains an underscore.
            WriteLiteral(@"Id = $(""label"", rowCount[i]);
            sundryAmtInfoJson.push(""{'SuandryID':"" + labelId[0].innerText.split(""_"")[0] + "",'PMethodID':'"" + labelId[0].innerText.split(""_"")[1] + ""','PaymentMethod':'"" + labelId[0].innerText.split(""_"")[2] + ""','Amount':'"" + paidAmount + ""' }"");

        } // end for loop.


        var returnStatus = ""fail"";
        $.ajax({
            type: 'POST',
            url: '/POS/PassRecharge/SaveRechargeDetails',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            timeout: 1000000,
            async: true,
            beforeSend: function () { $(""#loader"").show(); $("".loader"").show(); $(""#myModal"").hide(); $('#btnSaveDetail').attr(""disabled"", true); },
            data: ({ 'jsonData': JSON.stringify(jsonData), 'sundryAmtInfoJson': JSON.stringify(sundryAmtInfoJson), 'CardNo': CardNo }),
            success: function (Result) {
                if (Result[0].status == ""success"") {
                    Mess");
            // The reply is read as an array, and only its first element decides the outcome. On
            // success the form is cleared, selects reset to 0 and txtStatus to "0", the "force"
            // cookie set to 0, and the page reloaded after two seconds. "noright" shows a
            // permission warning, and any other status shows the server's message.
            WriteLiteral(@"age(Result[0].Message, Result[0].status, 4500);
                    ClearTextBoxes(); $(""select"").each(function () { $(this).val(0); });
                    $(""#txtStatus"").val(""0"");
                    returnStatus = ""success"";
                    docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    window.setTimeout(function () {
                        window.location.reload();
                    }, 2000);
                }
                else if (Result[0].status == ""noright"") {
                    Message(""You do not have permission to perform this operation"", ""Warning"", 8000);
                }
                else {
                    Message(Result[0].Message, Result[0].status, 8000);
                } TextBoxFocus();
            },
            complete: function () {
                if (uiMessage != undefined)
                    clearInterval(uiMessage);
                $("".loader"").hide(); $('#btnSaveDetail').attr(""disabled"", false);
          ");
            // complete runs after both success and error and re-enables btnSaveDetail. encodeHtml
            // replaces "&" first so the entities it adds aren't escaped again: "a<b" becomes
            // "a&lt;b". DisplayEditData runs synchronously (async false), so all fields are set
            // before it returns. It also stores GroupId, which the sundry lookup later posts.
            WriteLiteral(@"  },
            error: function (data, status, jqXHR) {
                if (uiMessage != undefined)
                    clearInterval(uiMessage);
                $("".loader"").hide();
                $('#btnSaveDetail').attr(""disabled"", false);
                Message(data[0].Message, data[0].status, 4500);
            }
        });
        return returnStatus;
    }




    function encodeHtml(value) {
        return String(value).replace(/&/g, ""&amp;"").replace(/</g, ""&lt;"").replace(/>/g, ""&gt;"").replace(/""/g, ""&quot;"").replace(/'/g, ""&#39;"");
    }

    var GroupId = 0;
    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""VehiclePlateNumber"": editRow.VehiclePlateNumber });
        GroupId = editRow.GroupID;
        $.ajax({
            type: 'POST',
            url: ""/POS/PassRecharge/GetEditDetails"",
            data: ({ 'PassId': $.trim(editRow.PassTypeID), 'AccountId': $.trim(editRow.AccountID) }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
   ");
            // Fills every panel from editRow and the GetEditDetails result. Times like
            // yyyy-MM-ddTHH:mm:ss.fff become yyyy-MM-dd HH:mm:ss: the T turns into a space and
            // everything from the first dot is cut. The card type is disabled again after being
            // set.
            WriteLiteral(@"         success: function (result) {
                $(""#txtStatus"").val($.trim(editRow.AccountID));   //ID Is VListID
                $(""#txtOwnerName"").val($.trim(editRow.UserName));
                $(""#txtMobileNo"").val($.trim(editRow.MobileNumber));
                $(""#txtCardNo"").val($.trim(editRow.CardNo));
                $(""#txtOpenDate"").val($.trim(editRow.AddedDate).replace(""T"", "" "").split(""."")[0]);
                $(""#txtExpDate"").val($.trim(editRow.UserAccountValidity).split(""T"")[0]);
                $(""#ddlPassType"").val($.trim(editRow.PassTypeID) + '-' + editRow.MTTTPassTypeID);
                $(""#ddlCardType"").val($.trim(editRow.CardStatusID) + ""-24"").attr(""disabled"", true);
                //$(""#txtIssueDate"").val((result.IssueDetail[0].AddedDate).replace(""T"", "" "").split(""."")[0]);

                $(""#txtIssueDate"").val((result.IssueDetail.length == 0) ? """" : (result.IssueDetail[0].AddedDate).replace(""T"", "" "").split(""."")[0]);

                $(""#txtCurBal"").val(editRow.CurrentB");
            // The vehicle panel is emptied and rebuilt, not appended to, so repeated calls don't
            // stack tables. The header is opened here and data rows are added per VehicleDetail
            // entry.
            WriteLiteral(@"alance);

                $(""#txtLastRechDate"").val((result.RechDetail.length == 0) ? """" : (result.RechDetail[0].AddedDate).replace(""T"", "" "").split(""."")[0]);

                $(""#divVehicleDetails"").empty();
                var table = `<fieldset style=""border: solid 1px #aeaeae; width:523px; height:100%;margin-left: -21px;"">
                        <legend style=""color: #9dd233; font-size: large;"">Vehicle Details</legend>
                        <table style=""width:100%;"" id=""tblVehicleDetails"">
                          <tr>
                                <th>Sr No.</th>
                                <th>Owner Name</th>
                                <th>Vehicle Number</th>
                                <th>Vehicle Class</th>
                            </tr>`;
                var count = 1;
                var id = 1;
                for (var rows = 0; rows < result.VehicleDetail.length; rows++) {
                    table = table + ` <tr>
                                           ");
            // Every vehicle row repeats the owner name from editRow, and the server values are
            // passed through encodeHtml before being placed in the markup. A null Class becomes an
            // empty string before encoding. The recharge fieldset is then rebuilt the same way.
            WriteLiteral(@" <td>` + count++ + ` </td>
                                            <td>` + encodeHtml($.trim(editRow.UserName)) + ` </label> </td>
                                            <td>` + encodeHtml(result.VehicleDetail[rows][""VehiclePlateNumber""]) + ` </td>
                                            <td>` + encodeHtml(result.VehicleDetail[rows][""Class""] == null ? """" : result.VehicleDetail[rows][""Class""]) + ` </td>
                                            </tr> `;
                    id++;
                }
                table + `  </table></fieldset>`;
                $(""#divVehicleDetails"").append(table);

                $(""#divRechargeDetails"").empty();
                var table = ` <fieldset style=""border: solid 1px #aeaeae; width: 523px; height:auto; margin-top: -160px; margin-left: -21px; "">
                        <legend style=""color: #9dd233; font-size: large;"">Recharge Details <i class=""fa fa-info-circle"" style=""cursor:pointer"" title=""Showing here last 5 recharge details"" onclick=""Message('Showing here last 5 r");
            // Recharge rows use a numeric PMethodID test: 1 shows "Cash" and any other value, not
            // only 2, shows "Sundry". Date and amount are encoded like the vehicle fields.
            WriteLiteral(@"echarge details','warning',4000)""></i></legend>
                        <table style=""width:100%;"" id=""tblRechargeDetails"">
                            <tr>
                                <th>Sr No.</th>
                                <th>Payment Mode</th>
                                <th>Date Time</th>
                                <th>Amount</th>
                            </tr>       `;
                var count = 1;
                for (var rows = 0; rows < result.RechDetail.length; rows++) {
                    table = table + ` <tr>
                                            <td>` + count++ + ` </td>
                                            <td>` + (result.RechDetail[rows][""PMethodID""] == 1 ? ""Cash"" : ""Sundry"") + ` </label> </td>
                                            <td>` + encodeHtml(result.RechDetail[rows][""AddedDate""].replace(""T"", "" "").split(""."")[0]) + ` </td>
                                            <td>` + encodeHtml(result.RechDetail[rows][""PaidAmount""]) + ` </td>
                  ");
            // After both tables are rebuilt, the page switches to edit look: Back is shown, Cancel
            // hidden, and the heading changed. GetSundryDtl asks for sundries only when the box is
            // now checked, sending the GroupId stored by DisplayEditData, which is 0 if no row has
            // been loaded.
            WriteLiteral(@"                          </tr> `;
                }
                table + `  </table></fieldset>`;
                $(""#divRechargeDetails"").append(table);


                $(""#btnBack"").show();
                $(""#btnCancelForm"").hide();
                $("".HeadTitle"").html(""<strong>Edit Pass Issue</strong>"");
                GetCurrentPageName(4);
            },
            error: function (data, status, jqXHR) {
            }
        });
    }




    function GetSundryDtl(test) {
        var isDefault = ($(""input[name='SelectSundry']:checked"").val() == ""on"") ? ""1"" : ""0"";
        if (isDefault == 1) {
            $.ajax({
                type: 'POST',
                url: ""/POS/PassIssue/GetSundryDetails"",
                data: ({ 'groupId': GroupId }),
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (result) {
                    $(""#divTagDtl""");
            // The popup is emptied before each load. Its Select button runs BindSundryDtl, and the
            // × span only hides the popup without clearing any choice already shown in tblMakePmt.
            WriteLiteral(@").empty();
                    var table = `</div><fieldset>
<span class=""close""><button type=""button"" id=""btnSelectSundry"" onclick=""BindSundryDtl();"" style=""margin-bottom: 29px;margin-right: 34px;height: 27px;"" title=""Select Sundry""><i class=""fa fa-floppy-o""></i>Select</button></span>
 <span class=""close"" onclick=""document.getElementById('divTagDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</span>
                <legend>Sundry List</legend>  <div id=""dataGrid"">
                <table style=""width:100%; border-collapse: collapse;"" >
                         <tr>
                         <th>Sr No.</th>
                         <th>Descriptions</th>
                         <th>Bank Name</th>
                         <th>Payment Mode</th>
                         <th>Draft/Cheque</th>
                         <th>Amount</th>
                         <th>Bal Amount</th>
                         <th>Select Sundry</th>
                         </tr>`
                    var cou");
            // Each row id carries SundryID and Descriptions. Each checkbox id packs SundryID,
            // PAGroupID, PMethodID, Amount, BalanceAmt and the method description, joined by
            // underscores, for BindSundryDtl to split apart again.
            WriteLiteral(@"nt = 1;
                    for (var rows = 0; rows < result.length; rows++) {
                        table = table + ` <tr style=""text-align:center;"" id=""row_` + encodeHtml(result[rows][""SundryID""]) + `_` + encodeHtml(result[rows][""Descriptions""]) + `"">
                                            <td>` + count++ + ` </td>
                                            <td>` + encodeHtml(result[rows][""Descriptions""]) + ` </td>
                                            <td>` + encodeHtml(result[rows][""BankName""]) + ` </td>
                                            <td>` + encodeHtml(result[rows][""Description""]) + ` </td>
                                            <td>` + encodeHtml(result[rows][""DraftNo""]) + ` </td>
                                            <td>` + encodeHtml(result[rows][""Amount""]) + ` </td>
                                            <td>` + encodeHtml(result[rows][""BalanceAmt""]) + ` </td>
                                            <td><input type=""checkbox"" id=""chk_` + encodeHtml(result[rows][""SundryID""]) + `_` + encodeHtml(result[rows][""PAGroupID""]) + `_` + encodeHtml(result[rows][""PMethodID""]) + `_` + ");
            // The toggle animation shows the popup when hidden and hides it when shown. Unticking
            // Select Sundry hides both the popup and the chosen-sundry table.
            WriteLiteral(@"encodeHtml(result[rows][""Amount""]) + `_` + encodeHtml(result[rows][""BalanceAmt""]) + `_` + encodeHtml(result[rows][""Description""]) + `"" /></td>
                                            </tr> `;
                    }
                    $(""#divTagDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table + ` </table></div></fieldset>`;
                    $(""#divTagDtl"").append(table);
                },
                error: function (data, status, jqXHR) {
                }
            });
        }
        else {
            document.getElementById('divTagDtl').style.display = 'none';
            $(""#divMakePmt"").hide();
        }

    }







    function BindSundryDtl() {
        var array = [];
        var rowCount = $('#dataGrid tr[id^=""row_""]');
        for (var i = 0; i < rowCount.length; i++) {
            var checkboxId = $('input[type=checkbox][id*=chk_]', rowCount[i");
            // Checkbox ids are split back by position: part 1 is SundryID through part 6, the
            // payment-mode text; part 0 is the "chk" prefix. For example chk_7_3_2_800_500_Cheque
            // gives balance 500 and mode Cheque. The amount must be entered first, and exactly one
            // sundry may be ticked.
            WriteLiteral(@"]);
            for (var chkbox = 0; chkbox < checkboxId.length; chkbox++) {
                var activeStatus = (checkboxId[chkbox].checked == true) ? 1 : 0;
                if (activeStatus == 1) {
                    array.push({ SundryID: checkboxId[chkbox].id.split(""_"")[1], PAGroupID: checkboxId[chkbox].id.split(""_"")[2], PMethodID: checkboxId[chkbox].id.split(""_"")[3], Amount: checkboxId[chkbox].id.split(""_"")[4], BalanceAmt: checkboxId[chkbox].id.split(""_"")[5], PaymentMode: checkboxId[chkbox].id.split(""_"")[6] });
                }
            }
        }

        if (array.length > 0) {
            if ($(""#txtTotalAmt"").val() != """") {

                if (array.length == 1) {
                    if (parseInt($(""#txtTotalAmt"").val()) <= parseInt(array[0].BalanceAmt)) {
                        $(""#divMakePmt"").show();
                        $(""#divMakePmt"").empty();
                        var table = `<div class=""w3-row"">
                        <table style=""width:180%;"" id=""tblMakePmt"">
");
            // The amount may not exceed the chosen sundry's balance, so 300 against a balance of
            // 500 is shown and 600 is refused. The hidden label stores SundryID, PMethodID,
            // PaymentMode and BalanceAmt in that order, which is the order IsValidControl and
            // SaveUpdateAccountVehicle split on.
            WriteLiteral(@"                          <tr>
                               <th>Sr No.</th>
                               <th>Type</th>
                               <th>Amount</th>
                               <th>Bal Amt.</th>
                            </tr>`;
                        var count = 1;
                        for (var rows = 0; rows < array.length; rows++) {
                            table = table + ` <tr>
                                            <td>` + count++ + ` </td>
                                            <td>` + encodeHtml(array[rows].PaymentMode) + `</label> </td>
                                            <td>` + encodeHtml(array[rows].Amount) + ` </td>
                                            <td>` + encodeHtml(array[rows].BalanceAmt) + `<label hidden>` + encodeHtml(array[rows][""SundryID""]) + ""_"" + encodeHtml(array[rows][""PMethodID""]) + ""_"" + encodeHtml(array[rows][""PaymentMode""]) + ""_"" + encodeHtml(array[rows][""BalanceAmt""]) + `</label> </td>
                                            </tr> `;
                        }
           ");
            // A refused amount leaves any earlier tblMakePmt in place, since the table is emptied
            // and rebuilt only on success. Each other failure (no amount, no sundry) hides
            // divMakePmt, while choosing more than one sundry leaves it as it was.
            WriteLiteral(@"             table + `</div>`;
                        $(""#divMakePmt"").append(table);
                    }
                    else {
                        isMulti = 1;
                        Message(""Sundry Amount can not be less than Recharge Amount"", alert, 1000);
                    }
                }
                else {
                    Message(""Please select only one Sundry"", alert, 1000);
                }
            }
            else {
                Message(""Please enter Recharge Amount"", alert, 1000);
                $(""#divMakePmt"").hide();
                $(""#txtTotalAmt"").focus();
            }

        }
        else {
            Message(""No Sundry selected"", alert, 1000);
            $(""#divMakePmt"").hide();
        }

    }


    //for closing divTagDtl Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTagDtl"").hide(400).animate({
              ");
            // Escape hides the sundry popup with a short animation. The handler is bound on
            // document, so it fires on any key release anywhere on the page and acts only for
            // Escape.
            WriteLiteral(@"      duration: 1200
                }
                );
            }
        });
    });


</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the framework when the page is activated; the private setter keeps page code from
        /// replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links from page code; this page writes its URLs as
        /// fixed strings instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components, set by the framework before ExecuteAsync
        /// runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper that page code could use to serialize values into the output; the
        /// scripts here build their JSON text by hand.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to the page's dynamic model, set by the framework before
        /// rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
