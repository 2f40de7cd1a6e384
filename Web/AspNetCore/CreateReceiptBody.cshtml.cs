/*
 * Renders an add-and-edit page for lane receipt body records: a fixed HTML form plus two script
 * blocks, written to the response in one pass by ExecuteAsync. The first script binds its handlers
 * on document ready, so it can use elements and functions that come later in the output. The
 * second script defines the layout, validation, save and edit-binding functions those handlers
 * call. DisplayEditData fills the form from a row object and leaves state for
 * SaveUpdateReceiptBody to read back when it builds its payload: the record ID in the hidden
 * txtStatus field, the old sequence number and the whole old row in localStorage, and the project
 * and plaza IDs in a label's class.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line hidden
    /// <summary>
    /// Names the view file this page class renders and carries a SHA1 checksum of that file's
    /// content.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7f36ec528adac194ea9f54a81cdcb5d622c89e80", @"/Areas/Configuration/Views/LaneReceiptBody/CreateReceiptBody.cshtml")]
    public class Areas_Configuration_Views_LaneReceiptBody_CreateReceiptBody : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing in this method is awaited, which is why warning 1998 is turned off around it. It
        /// writes every literal and attribute in document order, so the order of the calls below is
        /// the order of the page.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            // The ready handler first calls GetUILayout with the "ReceiptBody" key and then
            // FormSaveMode. Save runs only when IsValidControl returns true. It then passes an
            // operation type to SaveUpdateReceiptBody, where 1 builds a create payload and 2
            // builds an update payload that carries the ID held in txtStatus. Each text field gets
            // a keypress validator with its own message; the sequence number accepts digits only.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"ReceiptBody\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateReceiptBody(2);\r\n                } else {\r\n                    SaveUpdateReceiptBody(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtBodyTypeDesc\").keypress(function (event) {\r\n            ValidateDesc(\"txtBodyTypeDesc\", \"Only characters allowed except &-:;/.,\", event);\r\n        });\r\n        $(\"#txtBodyLabel\").keypress(function (event) {\r\n            ValidateDesc(\"txtBodyLabel\", \"Only characters allowed except &-:;/.,\", event);\r\n        });\r\n        $(\"#txtSequenceNo\").keypress(function (event) {\r\n            validNum(\"txtSequenceNo\", \"Only numeric values are allowed\", event);\r\n        });\r\n       ");
            // The update-layout button saves the current arrangement and then reloads it through
            // GetUILayout, so the screen shows what was stored. When the body label loses focus,
            // non-empty text shows the UOM dropdown and its label, and empty text hides those two
            // and the UOM text box as well. For example, typing "Weight" and tabbing away reveals
            // the dropdown, and clearing the field hides all three again.
            WriteLiteral(@" $(""#txtReceiptUom"").keypress(function (event) {
            ValidateUom(""txtReceiptUom"", ""Only characters allowed except $ ₹"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveReceiptBodyLayout();
            GetUILayout(""ReceiptBody"");
        });

        // ----Show/hide Dropdown on textbox value.--------------
        $(""#txtBodyLabel"").blur(function () {
            var txtValue = $(""#txtBodyLabel"").val();
            if (txtValue != """") {
                $(""#ddlReceiptUom"").show();
                $(""#lblReceipt"").show();
            }
            else {
                $(""#ddlReceiptUom"").hide();
                $(""#lblReceipt"").hide();
                $(""#txtReceiptUom"").hide();
            }
            if (event.key == ""Escape"") {
                $(""#ddlReceiptUom"").hide();
                $(""#lblReceipt"").hide();
            }
        });

        // ----Show/hide textbox on Dropdown value.--------------
        $(""#ddlReceiptUom"").on('");
            // The UOM text box is shown only while the dropdown holds LS or RS, and is hidden
            // again when it returns to the "0" entry. After the ready block closes, the heading
            // starts a second form, ReceiptBodyForm2, which holds only the layout buttons, so the
            // delegated reset handler below can find them.
            WriteLiteral(@"change', function () {
            var ddlValue = $(""#ddlReceiptUom"").val();
            if (ddlValue != ""0"") {
                $(""#txtReceiptUom"").show();
            }
            if (ddlValue == ""0"") {
                $(""#txtReceiptUom"").hide();
            }
        });
    });


</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ReceiptBodyForm2""");
            // Writes a class attribute with its prefix and suffix and zero value parts, so the
            // layout form ends up with an empty class.
            BeginWriteAttribute("class", " class=\"", 2508, "\"", 2516, 0);
            // Closes the attribute opened just above; the two calls must stay paired.
            EndWriteAttribute();
            // Only the edit button is visible at first; its click handler slides in the update and
            // reset buttons. DisplayEditData later replaces the "Add New" title through the
            // HeadTitle class.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Lane Receipt Body</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>");
            // showUIModal is the container the ShowModel edit icons work with. divMessage holds
            // the alert text, and its close mark calls Hide(). The main ReceiptBodyForm opens
            // next; its inner HTML is what SaveReceiptBodyLayout stores.
            WriteLiteral(@"
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LaneReceiptBody"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------------>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ReceiptBodyForm""");
            // Same empty class attribute, this time for the data form.
            BeginWriteAttribute("class", " class=\"", 3851, "\"", 3859, 0);
            // Pairs with the BeginWriteAttribute call above.
            EndWriteAttribute();
            // txtStatus starts at 0 for a new record, and DisplayEditData overwrites it with the
            // record ID. Every cell is a drophere/draghere pair used for drag-and-drop layout. A
            // filled cell carries a class that matches the id of its edit icon, which
            // ShowModel(this) receives. lblCurrentPlazaDetail has no class here, so a fresh save
            // sends 0 for both project and plaza ID.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ReceiptBodyMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ReceiptBodyType"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCurrentPlazaDetail"">Receipt Body Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ReceiptBodyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlReceiptBodyType"">
                                        <option>-SELECT-</option>
                            ");
            // The option values N, O, L and E are the codes that get saved. DisplayEditData maps a
            // row's display text back to them. The -SELECT- entry has no value attribute, so its
            // value is its own text, which RequiredDropdown has to reject.
            WriteLiteral(@"            <option value=""N"">Lane Receipt Normal</option>
                                        <option value=""O"">Lane Receipt Overload</option>
                                        <option value=""L"">Login Receipt</option>
                                        <option value=""E"">Logout Receipt</option>
                                    </select>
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
            ");
            // The empty draghere cells are free drop targets for the layout editor. The
            // description input allows up to 50 characters and is checked by ValidateDesc on each
            // keypress.
            WriteLiteral(@"    </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere BodyTypeDesc"">
                                <div class=""w3-col s4"">
                                    <label>Receipt Body Type Desc</label>
                                    <span class=""editIcon  fa fa-edit"" id=""BodyTypeDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtBodyTypeDesc"" maxlength=""50"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            ");
            // The Receipt Body Label row starts here. The blur handler on its input decides
            // whether the UOM controls appear.
            WriteLiteral(@"<div class=""draghere""></div>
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
                            <div class=""draghere BodyLabel"">
                                <div class=""w3-col s4"">
                                    <label>Receipt Body Label</label>
                                    <span class=""editIcon  fa fa-edit"" id=""BodyLabel"" onclick=""ShowModel(this)""></span>
                      ");
            // The label input allows 20 characters. In the UOM cell, the label and the dropdown
            // start hidden and appear only through the body label blur handler or through
            // DisplayEditData.
            WriteLiteral(@"          </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtBodyLabel"" maxlength=""20"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ReceiptUom"">
                                <div class=""w3-col s4"">
                                    <label id=""lblReceipt"" hidden>Receipt UOM</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ReceiptUom"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select hidden id=""ddlReceiptUom"" style=""width: 80px; height:30px;"">
                                        <optio");
            // The dropdown value "0" is the marker for "no UOM" that both the change handler and
            // SaveUpdateReceiptBody test. LS and RS become the prefix of the saved value. The
            // sequence number allows at most 4 characters and must be filled in, both here and in
            // IsValidControl.
            WriteLiteral(@"n value=""0"">-SELECT-</option>
                                        <option value=""LS"">LS</option>
                                        <option value=""RS"">RS</option>
                                    </select>
                                    <input type=""text"" id=""txtReceiptUom"" maxlength=""20"" hidden style=""width:80px; height:30px;"" />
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
                            <div class=""draghere SequenceNo"">
                                <div class=""w3-col s4"">
                                    <label>Sequence No</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""SequenceNo"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtSequenceNo"" maxlength=""4"" required />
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
            ");
            // The status radios send 1 for Active, the default, and 0 for InActive.
            // SaveUpdateReceiptBody reads the checked one, and DisplayEditData selects the radio
            // whose value equals the row's Active field.
            WriteLiteral(@"            </div>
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
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>");
            // The last filler cells follow, then an empty formActionButton container under the
            // status row.
            WriteLiteral(@"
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
        ");
            // SaveReceiptBodyLayout turns the form's inner HTML into text with no double quotes or
            // angle brackets before handing it to SaveUILayout with 1. For example, <div
            // class="x"> becomes (div class=~x~). Reset is a delegated handler on ReceiptBodyForm2
            // and simply reloads the page, dropping unsaved moves. Edit mode calls makeDraggable,
            // swaps the visible buttons so save is hidden while the layout is being edited, and
            // borders every drop target.
            WriteLiteral("</form>\r\n    </div>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    function SaveReceiptBodyLayout() {\r\n        var HtmlData = $(\"#ReceiptBodyForm\").html();\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n        var jsonData = HtmlData;\r\n        SaveUILayout(jsonData, 1);\r\n    }\r\n\r\n    $(\"#ReceiptBodyForm2\").on('click', '#btnResetUI', function () { location.reload() });\r\n    $(\"#btnEditUI\").on('click', function () {\r\n        makeDraggable();\r\n        $(\"#btnUpdateUI\").slideDown();\r\n        $(\"#btnResetUI\").slideDown();\r\n        $(\"#btnEditUI\").hide();\r\n        $(\"#btnSave\").hide();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\".drophere\").css({ \"border\": \"1px solid #888\" });\r\n        $('.w3-col > .drophere').each(function () {\r\n            $(this).parent().show();\r\n        });\r\n        $(\".drophere > .draghere\").each(function () {\r\n            if ($(this).html() == '') {\r\n                $(this).parent().parent().css(\"display\");\r\n        ");
            // IsValidControl runs its checks in a fixed order: body type, sequence number,
            // description, label. Each later check runs only while status is still true, so only
            // the first failure is reported; a missing body type means the sequence number is
            // never checked. In SaveUpdateReceiptBody, the description collapses runs of
            // whitespace, trims, then escapes backslashes before single quotes, because the
            // payload uses single-quoted strings. Doing backslashes first keeps the added escapes
            // from being doubled; "  Tom's   desc " becomes "Tom\'s desc".
            WriteLiteral(@"        //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlReceiptBodyType"", ""Receipt body type required"");
        if (status == true) status = RequiredValue(""txtSequenceNo"", ""Sequence no required"");
        if (status == true) status = ValidateNotOnlySplChar(""txtBodyTypeDesc"", ""Body type desc should be alphanumeric except &-:;/.,"");
        if (status == true) status = ValidateNotOnlySplChar(""txtBodyLabel"", ""Body label should be alphanumeric except &-:;/.,"");
        return status;
    }

    function SaveUpdateReceiptBody(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var receiptId = $(""#txtStatus"").val();
        var bodyType = $(""#ddlReceiptBodyType"").val();
        var bodyTypeDesc = $(""#txtBodyTypeDesc"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
     ");
            // The label gets the same cleanup. An empty label forces an empty UOM whatever the
            // dropdown shows. Otherwise the UOM is the dropdown code, a hyphen and the escaped
            // text, so LS with "kg" gives "LS-kg", and "0" gives "". These var declarations sit
            // inside blocks but are function-scoped, so they remain readable further down. Project
            // and plaza IDs come from the label class split on underscores: "plaza_3_7" gives 3
            // and 7.
            WriteLiteral(@"   var bodyLabel = $(""#txtBodyLabel"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        if ($(""#txtBodyLabel"").val() == """") {
            var ddlValue = """";
            var txtValue = """";
            var receiptUom = """";
        }
        else {
            var ddlValue = $(""#ddlReceiptUom"").val();
            var txtValue = $(""#txtReceiptUom"").val();
            if (ddlValue!=""0"") {
                var receiptUom = ddlValue + '-' + txtValue.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
            }
            else {
                var receiptUom = """";
            }           
        }
        var sequenceNo = $(""#txtSequenceNo"").val();
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;

        // when changes make on ui then check for duplicate in d");
            // Case 1 builds a single-quoted object text with no ID. Case 2 adds the ID unquoted
            // and compares the sequence number with the one DisplayEditData stored in
            // localStorage.item. If the number is unchanged, for example 5 kept as 5, checkDupli
            // becomes false and the duplicate check is skipped. The old-row snapshot is read here,
            // before the save, for the history call that follows.
            WriteLiteral(@"atabase.
        switch (OperationType) {
            case 1: { jsonData = ""{'ReceiptBodyType':'"" + bodyType + ""','Active':'"" + status + ""','ReceiptBodyTypeDesc':'"" + bodyTypeDesc + ""','ReceiptBodyLabel':'"" + bodyLabel + ""', 'SequenceNo':'"" + sequenceNo + ""','ReceiptUOM':'"" + receiptUom + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).SequenceNo != undefined) {
                    if (JSON.parse(localStorage.item).SequenceNo == sequenceNo) { checkDupli = false }
                }               
                jsonData = ""{'ReceiptBodyType':'"" + bodyType + ""','ReceiptBodyTypeDesc':'"" + bodyTypeDesc + ""','ReceiptBodyLabel':'"" + bodyLabel + ""', 'SequenceNo':'"" + sequenceNo + ""','ReceiptUOM':'"" + receiptUom + ""' ,'Active':'"" + status + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""','ID':"" + receiptId + ""}"";
                oldLaneReceiptBodyData = localStorage.getItem('LaneReceiptBodyOldData');
      ");
            // The old-row snapshot is kept until an update succeeds. History
            // is written only after a successful update. Success resets every form on the page and
            // hides the UOM controls again.
            WriteLiteral(@"          break;
            }
        }
        var isSuccess = SaveUpdateCloseTollingData(jsonData, OperationType, ""/Configuration/LaneReceiptBody/SaveUpdateReceiptBody"", checkDupli, true, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneReceiptBodyData, receiptId); localStorage.removeItem('LaneReceiptBodyOldData'); }
        if (isSuccess == ""success"") {
            $(""#ddlReceiptUom"").hide();
            $(""#lblReceipt"").hide();
            $(""#txtReceiptUom"").hide();
            $(""form"").trigger(""reset"");
        }

    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {    
        localStorage.item = JSON.stringify({ ""SequenceNo"": editRow.SequenceNo });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is ReceiptBodyLabelID
        ((editRow.ReceiptBodyType == ""Lane Receipt Normal"")) ? $(""#ddlReceiptBodyType"").val(""N"") : ((editRow.ReceiptBodyType == ""Lane Receipt O");
            // DisplayEditData first stores the row's sequence number for that duplicate test and
            // puts its ID into txtStatus. The chained ternary maps the display names to N, O, L or
            // E, and any other text sets the value 0. The text fields are then filled with trimmed
            // values.
            WriteLiteral(@"verload"")) ? $(""#ddlReceiptBodyType"").val(""O"") : ((editRow.ReceiptBodyType == ""Login Receipt"")) ? $(""#ddlReceiptBodyType"").val(""L"") : ((editRow.ReceiptBodyType == ""Logout Receipt"")) ? $(""#ddlReceiptBodyType"").val(""E"") : $(""#ddlReceiptBodyType"").val(0);
        // $(""#ddlReceiptBodyType"").val($.trim(editRow.ReceiptBodyType));
        $(""#txtBodyTypeDesc"").val($.trim(editRow.ReceiptBodyTypeDesc));
        $(""#txtBodyLabel"").val($.trim(editRow.ReceiptBodyLabel));
        $(""#txtSequenceNo"").val($.trim(editRow.SequenceNo));
        if ((editRow.ReceiptUOM == null || editRow.ReceiptUOM == """")) {
            $(""#lblReceipt"").hide();
            $(""#ddlReceiptUom"").hide();
            $(""#txtReceiptUom"").hide();
        }
        else if ((editRow.ReceiptUOM != null && editRow.ReceiptUOM != """")) {
            $(""#lblReceipt"").show();
            $(""#ddlReceiptUom"").show();
            $(""#txtReceiptUom"").show();
            (editRow.ReceiptUOM.split(""-""));
         ");
            // A stored UOM such as "RS-10" selects RS and puts "10" in the text box; any first
            // part other than LS selects RS. The label class is rebuilt as plaza_ProjectID_PlazaID
            // so the next save reads the IDs back. The whole row is then saved as
            // LaneReceiptBodyOldData for the history record.
            WriteLiteral(@"   (editRow.ReceiptUOM.split(""-"")[0] == ""LS"") ? $(""#ddlReceiptUom"").val(""LS"") : $(""#ddlReceiptUom"").val(""RS"");
            $(""#txtReceiptUom"").val($.trim(editRow.ReceiptUOM.split(""-"")[1]));
        }
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Receipt Body</strong>"");
        $(""#lblCurrentPlazaDetail"").removeClass().addClass(""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
        GetCurrentPageNameEdit();
        localStorage.setItem(""LaneReceiptBodyOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks this for property injection by the view activator before rendering;
        /// the private setter keeps outside code from replacing it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected the same way; provides URL generation for the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected the same way; used to invoke view components.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected the same way; serializes values to JSON for output.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected the same way; the HTML helper typed to this page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
