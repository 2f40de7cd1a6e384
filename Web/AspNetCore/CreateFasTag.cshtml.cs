/*
 * Renders the add/edit form for a FasTag record, plus the browser script that validates, saves and
 * rearranges that form. ExecuteAsync writes a header with layout-editing icons, then a form of
 * drag-and-drop cells. The form holds four required text inputs, a formula checkbox and
 * active/inactive radios, followed by two script blocks. In the browser, DisplayEditData fills the
 * form for an existing row and keeps copies of that row in localStorage. The Save button runs
 * IsValidControl and then SaveFasTagData, which builds a single-quoted payload, posts it through
 * SaveUpdateData and, after a successful update, records change history from the stored copy. The
 * hidden txtStatus input holds "0" until DisplayEditData puts the record ID there.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// The checksum attribute ties this class to the CreateFasTag.cshtml source path; the page is
    /// typed as dynamic and reads no model values.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8e203b9b2a64848f74c0c74140c94face4fdfeb3", @"/Areas/Admin/Views/FasTag/CreateFasTag.cshtml")]
    public class Areas_Admin_Views_FasTag_CreateFasTag : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Everything is emitted in one ordered pass of literal writes and two attribute writes;
        /// nothing is awaited.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {

// On ready, GetUILayout("FasTag") and FormSaveMode run before any handler is attached. Save does
// nothing unless IsValidControl returns true, and only then calls SaveFasTagData with an operation
// type chosen from txtStatus. The keypress filters reject special characters in the start digit
// and verified length, and allow only digits in the ICD value and tag length.
WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"FasTag\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var status = $(\"#txtStatus\").val();\r\n                if (status != \"0\" || status != 0) {\r\n                    SaveFasTagData(2);\r\n                } else {\r\n                    SaveFasTagData(1);\r\n                }\r\n            }\r\n            \r\n        });\r\n\r\n        $(\"#txtTagStartDigit\").keypress(function (event) {\r\n            ValidateSplChar(\"txtTagStartDigit\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtTagVerifiedLength\").keypress(function (event) {\r\n            ValidateSplChar(\"txtTagVerifiedLength\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtIcdTagValue\").keypress(function (event) {\r\n            validNumber(\"txtIcdTagValue\", \"Only numeric values are allowed\", event);\r\n        });\r\n        $(\"#txtTagLength\").keyp");
// Update UI stores the current form markup first and then reloads the layout, so the form shown
// afterwards comes from what was just saved.
WriteLiteral(@"ress(function (e) {
            validNumber(""txtTagLength"", ""Only numeric values are allowed"", e);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayout(""FasTag"");
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FasTagForm2""");
            // Zero value parts are written, so FasTagForm2 gets an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 1436, "\"", 1444, 0);
            EndWriteAttribute();
// FasTagForm2 holds the title label, which DisplayEditData replaces with "Edit FasTag", and three
// layout icons: edit visible, update and reset hidden until edit mode. divMessage with lblMessage
// is the alert area, and showUIModal hosts the field-edit modal. The literal ends in the middle of
// the FasTagForm opening tag.
WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New FasTag</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/FasTag"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""FasTagForm""");
            // Same empty class attribute, here on FasTagForm, the form whose inner HTML
            // SaveFasTagLayout serialises.
            BeginWriteAttribute("class", " class=\"", 2746, "\"", 2754, 0);
            EndWriteAttribute();
// Each row has three drophere slots, and only the first one holds a field in its draghere cell.
// The class on that cell, such as TagStartDigit, matches the edit icon's id that ShowModel(this)
// receives. The start-digit input allows 2 characters, the same length IsValidControl demands.
WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""FasTagMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere TagStartDigit"">
                                <div class=""w3-col s4"">
                                    <label>Tag Start Digit</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""TagStartDigit"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTagStartDigit"" maxlength=""2"" required />
                                </div>
                            </div>
                ");
// The empty draghere cells in the other two slots are drop targets for fields moved in edit mode.
WriteLiteral(@"        </div>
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

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere TagVerifiedLength"">
                                <div class=""w3-col s4"">
                                    <label>Tag Verified Length</label><span style=""color:red;"">*</span>
   ");
// Tag Verified Length allows up to 6 characters; SaveFasTagData collapses internal whitespace in
// it and trims it before sending.
WriteLiteral(@"                                 <span class=""editIcon  fa fa-edit"" id=""TagVerifiedLength"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTagVerifiedLength"" maxlength=""6"" required />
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
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div");
// ICD TagValue allows up to 20 characters, with digits-only filtering on keypress and the same
// whitespace collapsing when saved.
WriteLiteral(@" class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere IcdTagValue"">
                                <div class=""w3-col s4"">
                                    <label>ICD TagValue</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""IcdTagValue"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIcdTagValue"" maxlength=""20"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
 ");
WriteLiteral(@"                       </div>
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
                            <div class=""draghere TagLength"">
                                <div class=""w3-col s4"">
                                    <label>Tag Length</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""TagLength"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTag");
// Tag Length allows 2 characters and only digits on keypress; it is sent exactly as typed, without
// trimming.
WriteLiteral(@"Length"" maxlength=""2"" required />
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
                    ");
// The checkbox has no value attribute, so when checked the browser reports "on", which
// SaveFasTagData maps to "1"; when unchecked, no checked element matches and the result is "0".
WriteLiteral(@"                <label>Formula Applied</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""formula"" />&nbsp; Yes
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
                    <");
// The radio values 1 and 0 are sent unchanged as Active. DisplayEditData selects the radio whose
// value equals editRow.Active, so that field must be 1 or 0 for either radio to be checked.
WriteLiteral(@"div class=""w3-row"">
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
                <div class=""w3-third"">
                    <div>
      ");
// SaveFasTagLayout swaps double quotes for ~, < for ( and > for ) before calling SaveUILayout with
// 1. For example, <div class="x"> becomes (div class=~x~). In edit mode, makeDraggable runs,
// update and reset slide in, edit, save and cancel hide, the drop slots get borders, and the
// columns, spans and edit icons are shown. The reset handler is delegated from FasTagForm2 and
// reloads the page, which discards unsaved drag changes.
WriteLiteral(@"                  <div class=""drophere"">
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
    function SaveFasTagLayout() {
        var HtmlData = $(""#FasTagForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#FasTagForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtTagStartDigit"", ""Tag start digit required"");
        if (st");
// Each check runs only while status is still true, so only the first failure's message appears.
// The order is: the four required values, then the whitespace-only checks, then the exact
// 2-character start-digit rule. For example, "7" passes the first two stages, fails the length
// check, raises the alert, takes focus and returns false.
WriteLiteral(@"atus == true) status = RequiredValue(""txtTagVerifiedLength"", ""Tag verified length required"");
        if (status == true) status = RequiredValue(""txtIcdTagValue"", ""Icd tag value required"");
        if (status == true) status = RequiredValue(""txtTagLength"", ""Tag length required"");

        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTagStartDigit"", ""Tag Start Digit cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTagVerifiedLength"", ""Tag Verified Length cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtIcdTagValue"", ""ICD TagValue cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTagLength"", ""Tag length cannot contain only spaces."");


        if (status == true) {
            var startDigit = $(""#txtTagStartDigit"").val();
            if ($(""#txtTagStartDigit"").val() != """") {
                if (startDigit.length != 2) {
       ");
// Verified length and ICD value have whitespace runs collapsed to one space and are trimmed, so "
// 12   34 " becomes "12 34". esc puts a backslash before backslashes and single quotes in the
// start digit so it sits inside the single-quoted payload. checkDupli stays true unless the update
// branch turns it off.
WriteLiteral(@"             Message(""Tag start digit equals to 2 digits"", ""Alert"");
                    $(""#txtTagStartDigit"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveFasTagData(operationType) {
        var jsonData = """";
        var checkDupli = true;
        var fasTagId = $(""#txtStatus"").val();
        var tagStartDigit = $(""#txtTagStartDigit"").val();
        var tagVerifiedLength = $(""#txtTagVerifiedLength"").val().replace(/\s+/g, ' ').trim();
        var tagValue = $(""#txtIcdTagValue"").val().replace(/\s+/g, ' ').trim();
        var tagLength = $(""#txtTagLength"").val();
        var formula = ($(""input[name='formula']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (operationType) {
       ");
// For an update, duplicate checking is off when the start digit is unchanged after trimming and
// ignoring case. For example, a stored "ab" and a typed " AB" count as unchanged. The update
// payload adds ID, unquoted, from txtStatus. The old-row snapshot is read here and removed after a
// successful update, so each edit yields at most one history entry.
WriteLiteral(@"     case 1: { jsonData = ""{ 'TagStartDigit':'"" + esc(tagStartDigit) + ""','TagVerifiedLength':'"" + tagVerifiedLength + ""','ICDTagValue':'"" + tagValue + ""','Active':'"" + status + ""','TagLength':'"" + tagLength + ""' , 'FormulaApplied':'"" + formula + ""'   }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).TagStartDigit != undefined) {
                    if (JSON.parse(localStorage.item).TagStartDigit.toUpperCase().trim() == tagStartDigit.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'TagStartDigit':'"" + esc(tagStartDigit) + ""','TagVerifiedLength':'"" + tagVerifiedLength + ""','Active':'"" + status + ""','ICDTagValue':'"" + tagValue + ""','TagLength':'"" + tagLength + ""', 'FormulaApplied':'"" + formula + ""' ,'ID':"" + fasTagId + ""}"";
                oldfastagData = localStorage.getItem('FastagOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(");
// SaveUpdateData's return value is compared with "success" directly. After a successful update,
// history is posted to /Createdatahistory with the stored old row and the ID. On any success,
// every form on the page is reset, which also returns txtStatus to its default "0".
// DisplayEditData first saves the original start digit in localStorage.item for the update
// branch's duplicate test.
WriteLiteral(@"jsonData, operationType, ""/Admin/FasTag/SaveUpdateFasTag"", checkDupli, false, false);
        if (isSuccess == ""success"" && operationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldfastagData, fasTagId); localStorage.removeItem('FastagOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""TagStartDigit"": editRow.TagStartDigit });
        $(""#txtStatus"").val($.trim(editRow.ID));          //ID Is FasTagID
        $(""#txtTagStartDigit"").val($.trim(editRow.TagStartDigit));
        $(""#txtTagVerifiedLength"").val($.trim(editRow.TagVerifiedLength));
        $(""#txtIcdTagValue"").val($.trim(editRow.ICDTagValue));
        $(""#txtTagLength"").val($.trim(editRow.TagLength));
        $(""input[name='formula']"").prop(""checked"", editRow.FormulaApplied);
        $(""input[name='status'][value='"" + editRow.Acti");
// The remaining inputs are filled from the row, with text values trimmed, and the controls switch
// to update mode. The full row is written to FastagOldData last; it is the snapshot SaveFasTagData
// later sends as history.
WriteLiteral(@"ve + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit FasTag</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""FastagOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are assigned by the framework before ExecuteAsync runs,
        /// and the private setters keep other code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
