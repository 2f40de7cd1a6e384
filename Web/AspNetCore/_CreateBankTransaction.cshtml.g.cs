#pragma warning disable 1591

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
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    #nullable restore
    #line 1 "E:\TMSP44567_New\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 3 "E:\TMSP44567_New\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    #nullable restore
    #line 4 "E:\TMSP44567_New\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d5dc66bfc6f4765c9418a9fd161b619696f260ef", @"/Areas/TAMS/Views/BankTransaction/_CreateBankTransaction.cshtml")]
    public class Areas_TAMS_Views_BankTransaction__CreateBankTransaction : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<style type=""text/css"">
 #tblWidthdrawlDenomination, #tblPlazaDenomination { width: 100%;     border-collapse: collapse; }
 #tblWidthdrawlDenomination tr {border: solid .5px grey; }
 #tblWidthdrawlDenomination tr td, #tblPlazaDenomination tr td {  width: 5%; font-size: 14px;  }
 #tblWidthdrawlDenomination tr:first-child, #tblPlazaDenomination tr:first-child {   border-bottom: solid 1px grey; color: var(--q-green); background-color: var(--q-sidebar); text-align: left;  font-weight: bold;  }
 #tblPlazaDenomination tr:nth-child(2n) {border-bottom: solid 1px grey; }
 #tblPlazaDenomination tr td { padding: 2px 10px; border: solid .5px grey;     }
 #tblWidthdrawlDenomination tr td {padding: 2px 10px; border: solid .5px grey;  }
 #tblWidthdrawlDenomination tr td input[type=""text""] { width: 100%; font-size: 12px; padding: 0px 5px; }
 fieldset { border: solid 1px #444; border-radius: 5px;}
 legend { color: #f9f9f9; }
 .divDinominationTotal {    }
</style>
<script type=""text/javascript"">

    document.addEventListener(""DOMContentLoaded"", function () {
        var dateInput = document.getElementById(""txtTransaction"");

        var today = new Date().toISOString().split('T')[0];
        dateInput.setAttribute(""min"", today);

        dateInput.addEventListener(""change"", function () {
            var selectedDate = new Date(this.value);
            var currentDate = new Date();
            currentDate.setHours(0, 0, 0, 0);

            if (selectedDate < currentDate) {

                return false;
            }
        });
    });



    $(document).ready(function () {
        FormResetMode();
        $("".btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveBankTransaction();
            }
        });

        $(""#divSelectCloseTollPlazaDDL"").on(""change"",function () {
            FormResetMode();
        });

        //#region click on plaza process DDL
        $(""#ddlPlazaProcess"").on(""change"", function () { 
            var selectedPlazaid = 0;
            if ($(this).val() > 0) {
                if (currentProjectTypeID == 2) {
                    if ($(""#divSelectCloseTollPlazaDDL option:selected"").val() == 0) {
                        $(this).val(0);
                        Message(""Please select the plaza"", ""alert"", 4500, ""divSelectCloseTollPlazaDDL"");
                        return false;
                    }
                }   
            ShowDenomination();
                var bc = 0;
                if (currentProjectTypeID == 1) {
                   
                } else if (currentProjectTypeID == 2) {
                    selectedPlazaid = parseInt(CloseTollPlazaID(""divSelectCloseTollPlazaDDL""));
                }
           
            // ddlvalue :: 1-cash on plaza, 2-bank withdrawl, 3-Reshedule vault, 4-bank deposite.
            $(""#txtCurrentBal"").val(""""); $(""#txtPlazaCash"").val(""""); $(""#txtWidthdrawl"").attr('disabled', true); $(""#lblBalance"").text(""Current Balance""); $(""#lblCashPlaza"").text(""Balance on Plaza"");
            $(""#ddlBankAccount"").val(0); $(""#ddlBankAccount"").prop('disabled', true); $(""#lblwithdrawl"").text(""Withdrawal Amount"");
                $(""#ddlVoultAssign"").val(0); $(""#ddlVoultAssign"").prop('disabled', true); $(""#lblPlazaCash2"").hide(); $(""#txtPlazaCash"").removeAttr(""style""); $(""#txtWidthdrawl"").val("""");
            if (this.value == ""1"") { bc = 2; }
            else if (this.value == 3) { bc = 3; }
            else if (this.value == ""0"") { bc = 0; }
            else { bc = 1; }
            if (this.value == 2) { $(""#lblCashsourceName"").text(""Bank Name""); }
            if (this.value == ""0"") {
                $(""#ddlCashSource"").prop('disabled', true); $(""#txtWidthdrawl"").attr('disabled');
                $(""#ddlCashSource"").val(0);
                $(""#ddlBankAccount"").prop('disabled', true); $(""#ddlBankAccount"").val(0);
                $(""#txtWidthdrawl"").prop('disabled', true);

            }
            else if (this.value == ""1"") {
                $(""#ddlCashSource"").removeAttr('disabled'); $(""#lblCashsourceName"").text(""Cash Source"");
                $(""#ddlCashSource"").val(0);
                if (currentProjectTypeID == 1) {
                    BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description, mb.Active,mb.isApproved"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""tb.Active =1 AND mb.Active = 1 AND mb.BC = 2"", false, true);
                } else if (currentProjectTypeID == 2) {
                    BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description, mb.Active,mb.isApproved"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""tb.Active =1 AND mb.Active = 1 AND mb.BC = 2 AND tb.PlazaID = "" + CloseTollPlazaID(""ddlPlazaProcess""), false, true);
                }
                
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""1"",0, ""TAMSCurrentBalH"", false, selectedPlazaid);
                if (plazaCash != null) { $(""#txtPlazaCash"").val(plazaCash.CurrentBalance); BindDenomination(plazaCash.STCBHID); }
                $(""#lblCashPlaza"").text(""Balance on Plaza""); $(""#txtWidthdrawl"").attr('disabled');
            }
            else if (this.value == ""3"") { // Reshedule vault.
                $(""#txtWidthdrawl"").attr('disabled', true); $(""#ddlVoultAssign"").removeAttr('disabled'); $(""#ddlCashSource"").prop('disabled', true); $(""#ddlCashSource"").val(0);
                $(""#ddlBankAccount"").prop('disabled', true); $(""#ddlBankAccount"").val(0); $(""#lblBalance"").text(""Balance on Plaza""); $(""#lblwithdrawl"").text(""Vault Amount"");
                BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""mb.BC="" + bc, false, true);
                BindVoultAssignDDL(""ddlVoultAssign""); $(""#lblCashPlaza"").text(""Vault on Plaza"");
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""1"", ""0"", ""TAMSCurrentBalH"", false, selectedPlazaid);
                var plazaVault = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""3"", ""0"", ""TAMSCurrentBalH"", false, selectedPlazaid);
                (plazaCash != null) ? $(""#txtCurrentBal"").val(plazaCash.CurrentBalance) : $(""#txtCurrentBal"").val(0);
                (plazaVault != null) ? $(""#txtPlazaCash"").val(plazaVault.CurrentBalance) : $(""#txtPlazaCash"").val(0);
                if (plazaCash != null) { BindDenomination(plazaCash.STCBHID); }

            }
            else if (this.value == ""4"") {
                $(""#lblBalance"").text(""Balance on Plaza""); $(""#lblCashPlaza"").text(""Balance on Bank""); $(""#lblwithdrawl"").text(""Deposit Amount""); $(""#lblCashsourceName"").text(""Bank Name"");
                $(""#ddlCashSource"").removeAttr('disabled'); $(""#ddlCashSource"").val(0); $(""#lblwithdrawl"").text(""Deposit Amount"");
                BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""tb.Active =1 AND mb.Active = 1 AND mb.BC = 1"", false, true);
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""1"", ""0"", ""TAMSCurrentBalH"", false, selectedPlazaid);
                (plazaCash != null) ? $(""#txtCurrentBal"").val(plazaCash.CurrentBalance) : $(""#txtCurrentBal"").val(0);
                if (plazaCash != null) { BindDenomination(plazaCash.STCBHID); }
            }
            else if (this.value == ""2"") {
                $(""#txtWidthdrawl"").attr('disabled'); $(""#ddlCashSource"").removeAttr('disabled');
                if (currentProjectTypeID == 1) {
                    BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""tb.Active =1 AND mb.Active = 1 AND mb.BC="" + bc, false, true);
                } else if (currentProjectTypeID == 2) {
                    BindComboData(""ddlCashSource"", ""mb.BankID"", ""mb.Description"", ""tamsbank tb INNER JOIN mbank mb ON tb.BankID = mb.BankID"", ""tb.PlazaID = "" + CloseTollPlazaID(""ddlPlazaProcess"") + "" AND tb.Active =1 AND mb.Active = 1 AND mb.BC="" + bc, false, true);
                }

                $(""#lblCashPlaza"").text(""Balance on Plaza"");
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""1"", ""0"", ""TAMSCurrentBalH"", false, selectedPlazaid);
                (plazaCash != null) ? $(""#txtPlazaCash"").val(plazaCash.CurrentBalance) : $(""#txtPlazaCash"").val(0);
                if (plazaCash != null) { BindDenomination(plazaCash.STCBHID); }
            }
            else {


            }
        }
        });
        //#endregion

        //#region   cash source changed------------------------------
        $(""#ddlCashSource"").on(""change"", function () {
            $(""#txtCurrentBal"").val("""");
            var result = """";
            var selectedPlazaid = CloseTollPlazaID(""ddlCashSource"");
            var bc = this.value;
            if ($(""#ddlPlazaProcess"").val() == 1) {
                $(""#ddlBankAccount"").prop('disabled', true); $(""#ddlBankAccount"").val(0); $(""#txtWidthdrawl"").removeAttr('disabled');
                if (currentProjectTypeID == 2) {
                    result = GetDataSummary(""/TAMS/BankTransaction/GetSingleRecord"", "" PlazaID = "" + selectedPlazaid + "" AND bc = 2 AND BankID = "" + bc, 0, ""TAMSBank"", false, selectedPlazaid);
                }
                else {
                    result = GetDataSummary(""/TAMS/BankTransaction/GetSingleRecord"", "" bc = 2 AND BankID = "" + bc, 0, ""TAMSBank"", false, selectedPlazaid);
                }               
                $(""#txtCurrentBal"").val(result[0].CurrentBalance);
            } else if ($(""#ddlPlazaProcess"").val() != 1) {
                if (currentProjectTypeID == 1) {
                    $(""#ddlBankAccount"").removeAttr('disabled'); BindComboData(""ddlBankAccount"", ""BATypeID"", ""BankAccountNo"", ""TAMSBank"", "" BankID = "" + bc);
                } else if (currentProjectTypeID == 2) {
                    $(""#ddlBankAccount"").removeAttr('disabled'); BindComboData(""ddlBankAccount"", ""BATypeID"", ""BankAccountNo"", ""TAMSBank"", "" PlazaID = "" + CloseTollPlazaID(""ddlCashSource"") + "" AND Active = 1 AND BankID = "" + bc);
                }                
            }
            else {
                if (currentProjectTypeID == 2) {
                    $(""#ddlBankAccount"").removeAttr('disabled'); BindComboData(""ddlBankAccount"", ""BATypeID"", ""BankAccountNo"", ""TAMSBank"", "" PlazaID = "" + CloseTollPlazaID(""ddlCashSource"") + "" AND Active = 1 AND BankID = "" + bc);
                } else if (currentProjectTypeID == 1) {
                    $(""#ddlBankAccount"").removeAttr('disabled'); BindComboData(""ddlBankAccount"", ""BATypeID"", ""BankAccountNo"", ""TAMSBank"", ""BankID = "" + bc);
                }
               

            }
        });
        //#endregion

        $(""#ddlBankAccount"").on(""change"", function () {
            $(""#txtCurrentBal"").val("""");
            var bc = this.value;
            var selectedPlazaid = CloseTollPlazaID(""ddlCashSource"");
            var result = GetDataSummary(""/TAMS/BankTransaction/GetSingleRecord"", "" BC = 1 AND BankAccountNo = '"" + this.selectedOptions[0].innerText + ""'"",""0"", ""TAMSBank"", async = false, selectedPlazaid);
            if (bc > 0) {
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""1"", ""0"", ""TAMSCurrentBalH"", false, selectedPlazaid);
                (plazaCash != null) ? $(""#txtCurrentBal"").val(plazaCash.CurrentBalance) : $(""#txtCurrentBal"").val(0);
                if ($(""#ddlPlazaProcess"").val() == 4) {
                    $(""#txtPlazaCash"").val(result[0].CurrentBalance); $(""#txtWidthdrawl"").removeAttr('disabled');

                } else {
                    $(""#txtCurrentBal"").val(result[0].CurrentBalance); $(""#txtWidthdrawl"").removeAttr('disabled');
                }
            } else {

            }
        });

        $(""#ddlVoultAssign"").on(""change"", function () {
            var selectedPlazaid = 0;
            if (currentProjectTypeID == 2) {
                selectedPlazaid = parseInt(CloseTollPlazaID(""divSelectCloseTollPlazaDDL""));
            }
            if (this.value == ""0"") { $(""#lblPlazaCash2"").hide(); $(""#txtPlazaCash"").removeAttr(""style""); $(""#lblCashPlaza"").text(""Vault on Plaza""); }
            else {
                $(""#txtWidthdrawl"").removeAttr('disabled'); $(""#txtWidthdrawl"").attr('disabled');
                $(""#lblPlazaCash2"").show(); $(""#txtPlazaCash"").attr(""style"", ""width:100px""); $(""#txtPlazaCash2"").attr(""style"", ""width:100px"");
                var vaultAssign = parseInt($(""#ddlVoultAssign"").val().split(""_"")[0]);
                var plazaCash = GetDataSummary(""/TAMS/BankTransaction/GetCashonPlaza"", ""3"", vaultAssign, ""TAMSCurrentBalH"", false, selectedPlazaid);
                (plazaCash != null) ? $(""#txtPlazaCash2"").val(plazaCash.CurrentBalance) : $(""#txtPlazaCash2"").val(0); $(""#lblCashPlaza"").text(""Total vault assign"");
            }

        });
        //----------when withdrawl textbox is blank------------
        $(""#txtWidthdrawl"").on(""keyup"", function (e) {
            if (this.value == """") {
                $(""#divDinominationTotal"").hide();
                $(""#tblWidthdrawlDenomination tr input[type=text]"").each(function (e) { $(this).val(""""); });
            }
            if (parseFloat(this.value) > parseFloat($(""#txtCurrentBal"").val())) {
                this.value = parseFloat($(""#txtCurrentBal"").val());
                $(""#txtCurrentBal"").effect(""shake"", ""slow"");
            }

        });

        $(""#btnUpdateUI"").on(""click"", function () {
            $('.draghere').draggable({ cancle: 'div' });
            SaveCountryLayout();
            GetUILayout(""Country"");
        });


    }); // document ready.


</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form method=""post"" id=""CountryForm2""");
            BeginWriteAttribute("class", " class=\"", 15275, "\"", 15283, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Cash On Plaza</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit btnEditUI fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>

        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/TAMS/BankTransaction"">< Back to List</a></span>
        </div>
        <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:40%;top:100px; display:block;"">
            <select id=""divSelectCloseTollPlazaDDL"" style=""display:block;""><option>-SELECT-</option></select>
        </div>
    </div>
</div>

<!-- model contents             ----------------------------->
<div id=""showUIModal""></div>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 16837, "\"", 16854, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 16855, "\"", 16868, 0);
            EndWriteAttribute();
            WriteLiteral(@" id=""frmCreateBankTransaction"" class=""w3-animate-left"">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus header"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""divBankTransaction""></div>
            <div class=""w3-row"" id=""1"">
                <div class=""w3-third"" id=""101"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblCountryName"">
                                <div class=""w3-col s4"">
                                    <label>Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCountryName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtTransaction"" maxlength=""50"" class=""BtransDate header"" required autocomplete=""off"" autofocus />
                                </div>
                   ");
            WriteLiteral(@"         </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""102"">
                        <div class=""drophere"">
                            <div class=""draghere lblShiftName"">
                                <div class=""w3-col s4"">
                                    <label>Shift</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblShiftName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPlazaShift"" class=""ShiftID header"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""103"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Process</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblProcess"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPlazaProcess"" class=""TAMSSourceID header"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>


            </div>
            <div class=""w3-row"" id=""2"">
                <div class=""w3-third"" id=""201"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblCashSource"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCashsourceName"">Cash Source</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCashSource"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <select id=""ddlCashSource"" class=""BankID header"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
               ");
            WriteLiteral(@" </div>
                <div class=""w3-third"">
                    <div id=""202"">
                        <div class=""drophere"">
                            <div class=""draghere lblBankAccount"">
                                <div class=""w3-col s4"">
                                    <label>A/C Number</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblBankAccount"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <select id=""ddlBankAccount"" class=""BATypeID header"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""203"">
                        <div class=""drophere"">
                            <div class=""draghere lblVoultAssign"">
                                <div class=""w3-col s4"">
                                    <label>Vault Assign</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblVoultAssign"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <select id=""ddlVoultAssign"" class=""VaultUserID"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""3"">
                <div class=""w3-third"" id=""301"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblCode"">
                                <div class=""w3-col s4"">
                                    <label id=""lblwithdrawl"">Withdrawal Amount</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <input type=""text"" id=""txtWidthdrawl"" maxlength=""7"" class=""TotalAmount header"" autocomplete=""off"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""302"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCashPlaza"">Balance on Plaza</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <input type=""text"" id=""txtPlazaCash"" maxlength=""7"" class=""txtCode header"" autocomplete=""off"" />
                                    <span id=""lblPlazaCash2"" style=""display:none;""><i class=""fa fa-user-o"" style=""font-size:20px;color:red;"" title=""Vault on selected user.""></i> <input type=""text"" id=""txtPlazaCash2"" maxlength=""7"" autocomplete=""off"" disabled /></span>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"">
                    <div id=""303"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label id=""lblBalance"">Current Balance</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <input type=""text"" id=""txtCurrentBal"" maxlength=""7"" class=""AvailableAmt header"" autocomplete=""off"" />
                                </div>
                            </div>
                        </div>
                    </div>

                </div>
            </div>

            <div class=""w3-row""");
            BeginWriteAttribute("id", " id=\"", 25860, "\"", 25865, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <div");
            BeginWriteAttribute("class", " class=\"", 25889, "\"", 25897, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                    <fieldset>
                        <legend>Available denomination of plaza cash</legend>
                        <div id=""divPlazaDenomination"">
                        </div>
                    </fieldset>

                </div>
            </div>
            <div class=""w3-row""");
            BeginWriteAttribute("id", " id=\"", 26211, "\"", 26216, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <div");
            BeginWriteAttribute("class", " class=\"", 26240, "\"", 26248, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                    <div class=""w3-padding-small divDinominationTotal"" id=""divDinominationTotal""> Denomination Total = <span id=""lblDinominationTotal""></span></div>
                    <fieldset>
                        <legend>Enter denomination for transaction</legend>
                        <div id=""divWidthdrawlDenomination"">
                        </div>
                    </fieldset>
                </div>
            </div>

        </form>
        <br />
        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnSave"" class=""btnSave """);
            BeginWriteAttribute("title", " title=\"", 27005, "\"", 27013, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm "" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                    <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                </div>
            </div>
            <div class=""w3-third"">
                <div class=""w3-col s4 ""> &nbsp;    </div>
            </div>
        </div>
    </div>

</div>
<script type=""text/javascript"">
    $(document).ready(function () {       
        if (currentProjectTypeID == 1) {
            $(""#divSelectCloseTollPlazaDDL"").hide();
        }
        $(""#btnCancelForm"").on(""click"", function () { FormResetMode(); });
        BindPlaza(""divSelectCloseTollPlazaDDL"", ""select plaza"", 0);
        $(""#txtWidthdrawl"").keypress(function (event) {
            validNumber(""txtWidthdrawl"", ""Only numeric values are allowed"", event);
        });
    });// - document ready();
    function SaveBankTransaction() {
        var selectedPlaza = 0;
        if (currentProjectTypeID == 1) {
            selectedPlaza = 0;
          
        } else if (currentProjectTypeID == 2) {
            selectedPlaza = CloseTollPlazaID(""nocontrols"");
        }
        var operationType = 0;
        if ($(""#txtStatus"").val() == 0) { operationType = 1; } else { operationType = 2; }
        var tableDataOne = ""{"";
        var tableDataTwo = [], tableDataThree = [];
        $(""#frmCreateBankTransaction .header"").each(function (e) {
            var textvalue = (this.value == null || this.value == """") ? 0 : this.value;
            tableDataOne += (""'"" + this.classList[0] + ""' : '"" + textvalue + ""' ,"");
        });
        var acno = ($(""#ddlBankAccount option:selected"").text() == ""-SELECT-"") ? 0 : $(""#ddlBankAccount option:selected"").text();
        tableDataOne += (""'AccountNo' : '"" + acno + ""' ,'PlazaID' : '"" + selectedPlaza + ""',"");
        if ($(""#ddlVoultAssign"").val() != 0) {
            var vaultAssign = $(""#ddlVoultAssign"").val();
            tableDataOne += (""'VaultUserID' : '"" + vaultAssign.split('_')[1] + ""','VaultUserInfoID' : '"" + vaultAssign.split('_')[0] + ""'"");
        }
        tableDataOne = tableDataOne.replace(/,\s*$/, """");
        tableDataOne += ""}"";
        $(""#divWidthdrawlDenomination input[type=text]"").each(function (e) {
            if (this.value != """" || this.value != 0) {
                var textvalue = (this.value == """") ? 0 : this.value;
                var carValue = parseInt(this.id.split('_')[2]);
                var amount = (carValue * parseInt(textvalue));
                tableDataTwo.push(""{'DeniminationID':'"" + this.name.split('_')[1] + ""','DenoShortDesc':'"" + this.name.split('_')[0] + ""','CurrencyTypeID':'"" + this.name.split('_')[2] + ""','CurrencyType':'"" + this.name.split('_')[3] + ""','Count':'"" + textvalue + ""','Amount':'"" + amount + ""'}"");
            }
        });
        $(""#divPlazaDenomination td"").each(function (e) {
            if (this.attributes.name != undefined) {
                var name = this.attributes.name.textContent;
                var carValue = parseInt(this.id.split('_')[2]);
                if (this.innerText != """" || this.innerText != 0) {
                    var textvalue = (this.innerText == """") ? 0 : this.innerText;
                    var amount = (carValue * parseInt(textvalue));
                    tableDataThree.push(""{'DeniminationID':'"" + name.split('_')[1] + ""','DenoShortDesc':'"" + name.split('_')[0] + ""','CurrencyTypeID':'"" + name.split('_')[2] + ""','CurrencyType':'"" + name.split('_')[3] + ""','Count' : '"" + textvalue + ""','Amount':'"" + amount + ""'}"");
                }
            }
        });
        var today = new Date();
        if (parseFloat($(""#txtWidthdrawl"").val()) <= parseFloat($(""#txtCurrentBal"").val())) {
            if (parseInt($(""#lblDinominationTotal"").text()) == parseInt($(""#txtWidthdrawl"").val())) {
                var curdate = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
                if ($(""#txtTransaction"").val() == curdate) {
                    var functionResult = SaveDataMultipleTable(""/TAMS/BankTransaction/SaveUpdateBankTransaction"", operationType, false, tableDataOne, JSON.stringify(tableDataTwo), JSON.stringify(tableDataThree));
                    if (functionResult > 0) { FormResetMode(); }
                } else {
                    if ($(""#ddlPlazaProcess"").val() == 3) {
                        var functionResult = SaveDataMultipleTable(""/TAMS/BankTransaction/SaveUpdateBankTransaction"", operationType, false, tableDataOne, JSON.stringify(tableDataTwo), JSON.stringify(tableDataThree));
                        if (functionResult > 0) { FormResetMode(); }
                    } else {
                        Message(""Please enter current date for transaction"", """", 4000, ""txtTransaction"");
                    }

                }

            } else {
                Message(""Please check withdrawl denomination and  withdrawl amount"", """", 3000, ""txtWidthdrawl"");
            }

        } else {
            Message(""Insufficient current balance"", """", 3000); $(""#txtWidthdrawl"").focus();
        }

    }

    function IsValidControl() {
        var status = true;

        if ($(""#ddlPlazaProcess"").val() == 1) {
            if (status == true) status = RequiredDropdown(""ddlPlazaProcess"", ""Please select process on plaza"");
            if (status == true) status = RequiredDropdown(""ddlCashSource"", ""Please select cash source on plaza"");
        } else if ($(""#ddlPlazaProcess"").val() == 3) {
            if (status == true) status = RequiredDropdown(""ddlPlazaShift"", ""Please select shift on plaza"");
            if (status == true) status = RequiredDropdown(""ddlVoultAssign"", ""Please select vault assign"");
            if (status == true) status = RequiredValue(""txtWidthdrawl"", ""Please enter "" + $(""#lblwithdrawl"").text().toLowerCase());
        }

        if (status == true) status = RequiredDropdown(""ddlPlazaProcess"", ""Please select process on plaza"");
        if (status == true) status = RequiredValue(""txtWidthdrawl"", ""Please enter "" + $(""#lblwithdrawl"").text().toLowerCase());
        return status;
    }
    function BindDenomination(sourceID, infoid = 0) {
        var data = $.parseJSON(GetDenomination(sourceID, infoid));
        $(data).each(function (e) {
            var name = this.DeniminationID + ""_"" + this.CurrencyTypeID + ""_"" + this.CurrencyType;
            if ($('td[name*=""' + name + '""]').length > 0) {
                $('td[name*=""' + name + '""]').removeClass().attr(""class"", this.Count);
                $('td[name*=""' + name + '""]')[0].innerText = this.Count;
                if (this.Count > 0) { $('td[name*=""' + name + '""]').attr(""style"", ""background-color:black""); }
            }

        });
    }
    function FormResetMode() {
        GetUILayout(""Country"");
        FormSaveMode();
        ShowDenomination();   //- show dinomination.
        var today = new Date();
        document.getElementById(""txtTransaction"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        $(function () {
            $(""#ddlCashSource"").prop('disabled', true); $(""#ddlBankAccount"").prop('disabled', true); $(""#ddlVoultAssign"").prop('disabled', true);
            $(""#txtWidthdrawl"").prop('disabled', true); $(""#txtPlazaCash"").prop('disabled', true); $(""#txtCurrentBal"").prop('disabled', true);
        });
        $(""#txtCurrentBal"").val(""""); $(""#txtPlazaCash"").val(""""); $(""#txtWidthdrawl"").attr('disabled', true); $(""#lblBalance"").text(""Current Balance""); $(""#lblCashPlaza"").text(""Balance on Plaza"");
        $(""#ddlBankAccount"").val(0); $(""#ddlBankAccount"").prop('disabled', true); $(""#lblwithdrawl"").text(""Withdrawal Amount"");
        $(""#ddlVoultAssign"").val(0); $(""#ddlVoultAssign"").prop('disabled', true); $(""#lblPlazaCash2"").hide(); $(""#txtPlazaCash"").removeAttr(""style"");

        BindComboData(""ddlPlazaShift"", ""ShiftID"", ""ShiftsDescription"", ""MOperationShift"", ""Active = 1 AND isApproved = 1"");
        BindComboData(""ddlPlazaProcess"", ""TAMSSourceID"", ""SourceDescp"", ""MTAMSSource"", ""Active = 1 AND isApproved = 1"");
        $(""#divDinominationTotal"").hide();

    }

 function CloseTollPlazaID(controlID) {
               
        var plazaid = 0;
        if ($(""#divSelectCloseTollPlazaDDL"").val() > 0) {
            plazaid = $(""#divSelectCloseTollPlazaDDL"").val();
        } else if ($(""#divSelectCloseTollPlazaDDL"").val() == 0) {
       
            Message(""Please select the plaza"", ""alert"", 4500, ""divSelectCloseTollPlazaDDL"");
            $(""#"" + controlID).val(0);
        }
        return plazaid;
    }
</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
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
