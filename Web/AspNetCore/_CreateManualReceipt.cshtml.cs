/*
 * Renders the form for adding or editing a lane manual receipt booklet, embedded by Html.Partial
 * into the list page's hidden add/edit section. The markup holds a class dropdown, booklet number,
 * receipt number range, description and an Active/InActive choice, plus a hidden txtStatus that
 * carries the record id, 0 for a new booklet. On save, the script validates the fields, picks
 * insert (1) or update (2) from txtStatus, builds a quoted key-value string and posts it through
 * SaveUpdateData. DisplayEditData fills the form from a grid row and stores the old booklet number
 * and the whole old row in localStorage; the update path reads these back for the duplicate check
 * and the change history call.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 2 "E:\projects\tms-webapp\Areas\Configuration\Views\LaneManualReceipt\_CreateManualReceipt.cshtml"

#line default
#line hidden
#pragma warning disable 1998

    /// <summary>
    /// Links this class to the partial's source file by a SHA1 checksum of that file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a3d18be033f8523e63dd616c2a5b3b0c5275821b", @"/Areas/Configuration/Views/LaneManualReceipt/_CreateManualReceipt.cshtml")]
    public class Areas_Configuration_Views_LaneManualReceipt__CreateManualReceipt : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Set by dependency injection when the page is activated; none of these helpers is called
        /// in this page's body.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // This first literal closes the header comment, then opens the heading row and its
            // layout form, whose class attribute is written separately below.
            WriteLiteral(@"<!--
        Company                         : Contoso Ltd
        Name of the page			    : Create manual receipt.cshtml
        Description of the class	    : Add edit manual receipt detail.
        Created By					    : John Doe
        Page                            :
---------------------------------------------------------------------------->

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""DeniminationForm2""");
            // Writes class="" on the layout form: the last argument says no attribute values
            // follow, so EndWriteAttribute only closes the quote.
            BeginWriteAttribute("class", @" class=""", 525, "\"", 533, 0);
            EndWriteAttribute();
            // The three labels act as layout buttons: edit is visible at first and reset starts
            // hidden. Back to List links to the list route instead of switching sections in place.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>page title</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LaneManualReceipt"">< Back to List</a></span>
        </div>
    </div>
</div>
<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
  ");
            // Both this partial and the list page use the ids divMessage and lblMessage, and the
            // two end up in one document when this partial is embedded.
            WriteLiteral(@"          <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""frmManualLaneReceipt""");
            // Same empty class attribute as above, here on the data form frmManualLaneReceipt.
            BeginWriteAttribute("class", @" class=""", 1732, "\"", 1740, 0);
            EndWriteAttribute();
            // txtStatus holds 0 for a new booklet. DisplayEditData writes the row ID into it, the
            // save handler reads it to choose update, and the update payload sends it as
            // ManualBookID. divLaneManualReceipt starts empty.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""divLaneManualReceipt""></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CountryName"">
                                <div class=""w3-col s4"">
                                    <label>Class Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CountryName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClassName"">
                                        <option>-Select-</option>
                                    </select>
                   ");
            // Booklet number is required and capped at 10 characters; a keypress handler set up in
            // the script sends each key through validNumber with a numeric-only message.
            WriteLiteral(@"             </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Currency"">
                                <div class=""w3-col s4"">
                                    <label>Booklet No.</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Currency"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtBookletNo"" maxlength=""10"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
      ");
            // Receipt No. From takes up to 10 characters, is checked for numbers on keypress, and
            // is compared with Receipt No. To in IsValidControl so that From does not exceed To.
            WriteLiteral(@"          <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CurrencyType"">
                                <div class=""w3-col s4"">
                                    <label>Receipt No. From</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtReceiptNoFrom"" maxlength=""10"" required /> 
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CurrencyVa");
            // Receipt No. To is the upper end of the range; IsValidControl checks it after From,
            // so a missing To reports its required message before the range comparison runs.
            WriteLiteral(@"lue"">
                                <div class=""w3-col s4"">
                                    <label>Receipt No. To</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CurrencyValue"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtReceiptNoTo"" maxlength=""10"" required /> 
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CurrencyType"">
                                <div class=""w3-col s4"">
                                    <label>Book Description</label><");
            // Book Description is optional: its red marker span is empty and IsValidControl does
            // not check it. It takes up to 29 characters; SaveUpdateReceipt escapes backslashes
            // and single quotes before quoting it into the payload, so Book 'A' is sent as Book
            // \'A\'.
            WriteLiteral(@"span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtBookDescription"" maxlength=""29"" />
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
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
         ");
            // Status values are 1 for Active, checked by default, and 0 for InActive;
            // DisplayEditData checks the radio whose value equals the row's Active field, and save
            // sends the checked value as Active. At document ready the class dropdown is filled
            // from "classes" and the layout and save mode are set before the handlers are bound;
            // the click handler binds to #btnSave then, so that element must already be in the
            // DOM.
            WriteLiteral(@"                           <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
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
    $(document).ready(function () {
        BindDDL(""ddlClassName"", ""classes"");
        GetUILayout(""LaneManualReceipt"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
               ");
            // The branch relies on loose comparison: for txtStatus "0", both "0" != "0" and "0" !=
            // 0 are false, so insert (1) runs; for an id such as "17", the first test is true and
            // update (2) runs. Each of the three numeric fields sends every keypress through
            // validNumber.
            WriteLiteral(@" if (Status != ""0"" || Status != 0) {
                    SaveUpdateReceipt(2);
                } else {
                    SaveUpdateReceipt(1);
                }
            }            
        });
        $(""#txtBookletNo"").keypress(function (event) {validNumber(""txtBookletNo"", ""Only numeric values are allowed"", event);  });          
        $(""#txtReceiptNoFrom"").keypress(function (event) {validNumber(""txtReceiptNoFrom"", ""Only numeric values are allowed"", event); });
        $(""#txtReceiptNoTo"").keypress(function (event) { validNumber(""txtReceiptNoTo"", ""Only numeric values are allowed"", event); });
        
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlClassName"", ""Class name required"");
        if (status == true) status = RequiredValue(""txtBookletNo"", ""Booklet no. required"");
        if (status == true) status = RequiredValue(""txtReceiptNoFrom"", ""Receipt no. from required"");
        if (status == true) s");
            // IsValidControl stops at the first failed check, since each later check runs only
            // while status is still true, so one message shows at a time; the range check comes
            // last, and From 500 with To 100 fails with the "should not greater" message.
            // SaveUpdateReceipt builds a single-quoted key-value string, not strict JSON; insert
            // omits ManualBookID and leaves the duplicate check flag true.
            WriteLiteral(@"tatus = RequiredValue(""txtReceiptNoTo"", ""Receipt no. to required"");
        if (status == true) status = CompareTwoNumber($(""#txtReceiptNoFrom"").val(), $(""#txtReceiptNoTo"").val(), ""From receipt number should not greater than to receipt number"", 0, ""txtReceiptNoFrom"");
        
        return status;
    }

    function SaveUpdateReceipt(OperationType) {
        var jsonData = """";
        var checkDupli = true;        
        var status = $(""input[name='status']:checked"").val();
        var vehicleClass = $(""#ddlClassName"").val();       
        var bookID = $(""#txtStatus"").val();
        switch (OperationType) {
            case 1: { jsonData = ""{'ClassId':"" + vehicleClass + "",'ManualBookNumber':'"" + $(""#txtBookletNo"").val() + ""','BookDescription':'"" + $(""#txtBookDescription"").val().replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"") + ""', 'ReceiptNoFrom':'"" + $(""#txtReceiptNoFrom"").val() + ""', 'ReceiptNoTo':'"" + $(""#txtReceiptNoTo"").val() + ""', 'Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localSto");
            // On update, the duplicate check is turned off when the booklet number equals the one
            // cached in localStorage.item by DisplayEditData. This lets a booklet keep its own
            // number. The stored old data is read here for the history call below, and removed after
            // a successful update, so each edit uses it once.
            WriteLiteral(@"rage.item).BookNumber != undefined) {
                    if (JSON.parse(localStorage.item).BookNumber == $(""#txtBookletNo"").val()) { checkDupli = false }
                }
                jsonData = ""{'ManualBookID':"" + bookID + "",'ClassId': "" + vehicleClass + "", 'ManualBookNumber': '"" + $(""#txtBookletNo"").val() + ""', 'BookDescription': '"" + $(""#txtBookDescription"").val().replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"") + ""', 'ReceiptNoFrom': '"" + $(""#txtReceiptNoFrom"").val() + ""', 'ReceiptNoTo': '"" + $(""#txtReceiptNoTo"").val() + ""', 'Active': '"" + status + ""'} "";
                oldLaneManualReceiptData = localStorage.getItem('LaneManualReceiptOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/LaneManualReceipt/SaveUpdateReceipt"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneManualReceiptData, bookID); localStorage.removeItem('LaneManualReceiptOldData'); }
        if (i");
            // Only when the result is the string "success" does an update post the stored old row
            // and book id to /Createdatahistory and drop the cached row. After any success, every
            // form on the page is reset, the focus helper runs and the class dropdown is set to 0.
            // DisplayEditData refuses rows whose LastReceiptNo is above 0 and returns to the grid
            // with a message, because transactions already exist for that booklet.
            WriteLiteral(@"sSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();           
            $(""#ddlClassName"").val(0);
        }
    }
    function DisplayEditData(editRow) {
         var results = GetData(""/Configuration/LaneManualReceipt/EditStatus"", { 'id': editRow.BookNumber }, false);
        if (editRow.LastReceiptNo > 0) {
            $(""#viewGridData"").show();
            $(""#addEditData"").hide();
            Message(""Can not modify booklet no "" + editRow.BookNumber + "". Transaction(s) already done."",""alert"",6000);
        }
        else {
            $(""#txtStatus"").val($.trim(editRow.ID));
            localStorage.item = JSON.stringify({ ""BookNumber"": editRow.BookNumber });
            $(""#txtBookletNo"").attr(""disabled"", ""disabled"");
            $(""#ddlClassName"").val($.trim(editRow.ClassId))
            $(""#txtBookletNo"").val($.trim(editRow.BookNumber));
            $(""#txtBookDescription"").val($.trim(editRow.Description));
            $(""#txtReceiptNoFrom"").val($.tri");
            // The booklet number input is disabled during edit, so it keeps the cached BookNumber
            // and the update skips the duplicate check. The whole row is stored as
            // LaneManualReceiptOldData last, after the form is filled; the save button reads
            // Update, btnBack is shown and btnCancelForm is hidden.
            WriteLiteral(@"m(editRow.ReceiptFrom));
            $(""#txtReceiptNoTo"").val($.trim(editRow.ReceiptTo));
            $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
            $("".btnSave"").text(""Update"");
            $(""#btnBack"").show();
            $(""#btnCancelForm"").hide();
            GetCurrentPageNameEdit();
            localStorage.setItem(""LaneManualReceiptOldData"", JSON.stringify(editRow));
        }
       
    }
</script>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
