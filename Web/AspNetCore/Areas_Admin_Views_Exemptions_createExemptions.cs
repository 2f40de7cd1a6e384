/*
 * Renders the add/edit exemption form and its page script. On load, GetUILayout("Exemptions")
 * fetches the saved layout and FormSaveMode prepares the form. The Save button runs IsValidControl
 * and then SaveUpdateExemptions, which builds a payload string from the fields and posts it to
 * /Admin/Exemptions/SaveUpdateExemptions. Editing starts when the grid scope calls
 * DisplayEditData: it fills the fields and stores the row's ExemptionOrder and the full row in
 * localStorage. SaveUpdateExemptions later reads these to skip the duplicate-order check and to
 * record change history. Fields sit in drag-and-drop cells, and the resulting form HTML is saved
 * as the layout.
 */
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9fedb2cdd9af57a6981c5f5b0a70a62888d7a0da", @"/Areas/Admin/Views/Exemptions/createExemptions.cshtml")]
    public class Areas_Admin_Views_Exemptions_createExemptions : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the first script, the heading, the form and the second script, in that order. The
        /// first script's handlers run only on document ready. By then the functions declared in
        /// the second script block, such as IsValidControl and SaveUpdateExemptions, are defined.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // txtStatus holds "0" until DisplayEditData puts the record's ID in it, and its value
            // is checked here to pick the OperationType passed to SaveUpdateExemptions. Saving is
            // attempted only after IsValidControl returns true. The keypress handlers filter each
            // key as it is typed: validName for both name fields and validNumber for the order.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"Exemptions\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateExemptions(2);\r\n                } else {\r\n                    SaveUpdateExemptions(1);\r\n                }\r\n            }\r\n           \r\n        });\r\n\r\n        $(\"#txtExemptionsName\").keypress(function (event) {\r\n            validName(\"txtExemptionsName\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtShortName\").keypress(function (event) {\r\n            validName(\"txtShortName\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtExemptionOrder\").keypress(function (event) {\r\n            validNumber(\"txtExemptionOrder\", \"Only numeric values are allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n   ");
            // After saving the layout, GetUILayout("Exemptions") is called again, the same call
            // made on page load.
            WriteLiteral(@"         SaveExemptionsLayout();
            GetUILayout(""Exemptions"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ExemptionForm2""");
            // Writes class="" on ExemptionForm2; the final argument 0 means no value parts follow,
            // so EndWriteAttribute closes it empty.
            BeginWriteAttribute("class", " class=\"", 1287, "\"", 1295, 0);
            EndWriteAttribute();
            // Edit (btnEditUI) switches the form into drag mode, and Update (btnUpdateUI) saves
            // the arrangement through SaveExemptionsLayout. Reset (btnResetUI) starts hidden and
            // reloads the page, dropping unsaved moves. Reset's click is delegated through
            // ExemptionForm2, so that handler is bound to the form rather than to the label
            // itself.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Exemption</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-co");
            // Each edit icon below calls ShowModel with itself, and its id (ExemptionsName,
            // ShortName, ExemptionOrder) matches the class on its surrounding draghere cell.
            // showUIModal is an empty target element. divMessage holds lblMessage and a close
            // button that calls Hide.
            WriteLiteral(@"l s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/Exemptions"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ExemptionForm""");
            // The same empty class attribute, here on the main ExemptionForm.
            BeginWriteAttribute("class", " class=\"", 2607, "\"", 2615, 0);
            EndWriteAttribute();
            // txtStatus is hidden, starts at "0" and receives the record ID from DisplayEditData;
            // SaveUpdateExemptions sends it as ID on update. Every row has three w3-third cells,
            // each a drophere holding one draghere. Only the first cell carries a field, and the
            // empty ones give dragged fields somewhere to land. SaveExemptionsLayout stores this
            // whole form's HTML, so renaming ids or classes here also changes what saved layouts
            // contain. Exemption Name allows at most 50 characters.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ExemptionMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ExemptionsName"">
                               " +
              " <div class=\"w3-col s4\">\r\n                                    <label>Exemption Name</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ExemptionsName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtExemptionsName\" maxlength=\"50\" required />\r\n                                </div>\r\n                            </div>\r\n       ");
            // Short Name allows at most 20 characters, and IsValidControl also passes it with the
            // exemption name to ShortNameValidate. Exemption Order allows at most two characters
            // and has no required attribute, so its presence is checked by IsValidControl rather
            // than by the browser.
            WriteLiteral(@"                 </div>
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
                            <div class=""draghere ShortName"">
                   " +
              "             <div class=\"w3-col s4\">\r\n                                    <label>Short Name</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ShortName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtShortName\" maxlength=\"20\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n              " +
              "      <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ExemptionOrder\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Exemption Order</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ExemptionOrder\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtExemptionOrder\" maxlength=\"2\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        ");
            // The Allowed Multiple radios share the name multiple and carry 1 for Yes (checked by
            // default) and 0 for No. SaveUpdateExemptions reads the checked value, and
            // DisplayEditData selects a radio by value.
            WriteLiteral(@"</div>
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
                                    <label>Allowed Multiple</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""multiple"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""multiple"" value=""0"" />No
                                </div>
            ");
            // The Status radios use 1 for Active (checked by default) and 0 for InActive. The
            // CRIMS checkbox is read as 1 or 0 on save and set from editRow.IsCRIMSRequest on
            // edit.
            WriteLiteral(@"                </div>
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
                                    <label>Status</label>
                          " +
              "      </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"radio\" name=\"status\" value=\"1\" checked=\"checked\" />Active\r\n                                    <input type=\"radio\" name=\"status\" value=\"0\" />InActive\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n             " +
              "       <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s6\">\r\n                                    <label>Is CRIMS Request</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input id=\"chkIsCrimsRequest\" class=\"w3-check\" type=\"checkbox\" style=\"height: 21px; width: 15px; margin-left: -55px; margin-top: -7px;\">\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s5\">\r\n                                    <label>Is DC Captured</label>\r\n                ");
            // The DC checkbox works like the CRIMS one, through ISDCCaptured. SaveExemptionsLayout
            // takes the form's HTML and replaces every double quote with ~, every < with ( and
            // every > with ). For example, <div class="x"> becomes (div class=~x~). It passes that
            // string to SaveUILayout with 1, so whatever reads the layout back must undo the same
            // three swaps. jQuery .html() returns markup and attributes, not values typed since
            // load.
            WriteLiteral(@"                </div>
                                <div class=""w3-col s7"">
                                    <input id=""chkIsDcCaptured"" class=""w3-check"" type=""checkbox"" style=""height: 21px; width: 15px; margin-left: -55px; margin-top: -7px;"">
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


            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4"">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
               " +
              @" </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveExemptionsLayout() {
        var HtmlData = $(""#ExemptionForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ExemptionForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
            if ($(this).html() == ");
            // Entering drag mode calls makeDraggable, reveals Update and Reset, hides Edit, Save
            // and Cancel, and draws a border round every drop cell so empty targets can be seen.
            // Hidden columns holding a drop cell are shown again, as are the spans and edit icons
            // inside the cells. IsValidControl runs its checks in a fixed order, and each runs
            // only while status is still true. The first failure therefore stops the rest, and
            // only its message is raised.
            WriteLiteral(@"'') {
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
        if (status == true) status = RequiredValue(""txtExemptionsName"", ""Exemption name required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtExemptionsName"", ""Exemption name cannot contain only spaces."");//added 27-08-2024
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");
        if (status == true) status = ShortNameValidate(""txtExemptionsName"", ""txtShortName"", ""Short name should be less than or equal to exemption name"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortName"", ""Short name cannot contain only spaces."");//added 27-08-2024
  ");
            // The checks run in this order: name present, name not just spaces, short name
            // present, short name against name, short name not just spaces, order present, order
            // not just spaces. In SaveUpdateExemptions every run of whitespace in the names
            // collapses to one space and the ends are trimmed, so "  Army   Trucks " is sent as
            // "Army Trucks". An empty order becomes 0, each checkbox becomes 1 or 0, and the
            // radios supply their value attributes as strings.
            WriteLiteral(@"      if (status == true) status = RequiredValue(""txtExemptionOrder"", ""Exemption Order required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtExemptionOrder"", ""Exemption Order cannot contain only spaces."");//added 27-08-2024


        return status;
    }


    function SaveUpdateExemptions(OperationType) {
        var jsonData = """";
        var oldData = """";
        var checkDupli = true;
        var exemptionId = $(""#txtStatus"").val();
        var exemptionsName = $(""#txtExemptionsName"").val().replace(/\s+/g, ' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g, ' ').trim();
        var order = ($(""#txtExemptionOrder"").val() == """") ? 0 : $(""#txtExemptionOrder"").val();
        var multiple = $(""input[name='multiple']:checked"").val();
        var status = $(""input[name='status']:checked"").val();
        var IsCRIMSRequest = $('#chkIsCrimsRequest').prop('checked') == true ? 1 : 0;
        var ISDCCaptured = $('#chkIsDcCaptured').prop('checked'"
            );
            // The payload is a string with single-quoted keys built by concatenation, not by
            // JSON.stringify, and SaveUpdateData receives it as is. Case 2 relies on
            // DisplayEditData having set localStorage.item. When the stored ExemptionOrder equals
            // the submitted one, checkDupli is cleared, so a record is not checked as a duplicate
            // of itself. Editing a row with order 5 and saving 5 skips the check, while saving 6
            // runs it. Loose == lets the stored number match the field's string. ID is inserted
            // without quotes, unlike the other values.
            WriteLiteral(@") == true ? 1 : 0;
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ExemptionName':'"" + esc(exemptionsName) + ""','Active':'"" + status + ""','ShortName':'"" + esc(shortName) + ""','AllowedMultiple':'"" + multiple + ""','ExemptionOrder':'"" + order + ""','IsCRIMSRequest':'"" + IsCRIMSRequest + ""' ,'ISDCCaptured':'"" + ISDCCaptured + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).ExemptionOrder != undefined) {
                    if (JSON.parse(localStorage.item).ExemptionOrder == order) { checkDupli = false }
                }
                jsonData = ""{'ExemptionName':'"" + esc(exemptionsName) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""','AllowedMultiple':'"" + multiple + ""','ExemptionOrder':'"" + order + ""','ID':"" + exemptionId + "",'IsCRIMSRequest':'"" + IsCRIMSRequest + ""' ,'ISDCCaptured':'"" + ISDCCaptured + ""'}"";
                oldData = localStorage.getItem('ExemptionOld");
            // The old row snapshot is read here and removed after a successful update. Change
            // history is posted to /Createdatahistory with that snapshot and the ID only when
            // SaveUpdateData returns "success" for an update; inserts record no history.
            // DisplayEditData first keeps the row's ExemptionOrder in localStorage.item for the
            // duplicate check and trims each value into its field. Radios are chosen by matching
            // their value attribute to the row's AllowedMultiple and Active.
            WriteLiteral(@"Data');
                break;
            }
        }
        var status = SaveUpdateData(jsonData, OperationType, ""/Admin/Exemptions/SaveUpdateExemptions"", checkDupli);
        if (status == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldData, exemptionId); localStorage.removeItem('ExemptionOldData'); }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""ExemptionOrder"": editRow.ExemptionOrder });
        $(""#txtStatus"").val($.trim(editRow.ID));     //ID Is ExemptionID
        $(""#txtExemptionsName"").val($.trim(editRow.ExemptionName));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""#txtExemptionOrder"").val($.trim(editRow.ExemptionOrder));
        $(""input[name='multiple'][value='"" + editRow.AllowedMultiple + ""']"").prop(""checked"", true);
        $(""input[name='status'][value='"" + edi");
            // The checkboxes are set directly from IsCRIMSRequest and ISDCCaptured, so any truthy
            // value ticks them. The Save button is relabelled Update, Back is shown, Cancel is
            // hidden and the heading switches to Edit Exemption. The full row is stored last as
            // ExemptionOldData, which SaveUpdateExemptions later sends as the old data for the
            // history record.
            WriteLiteral(@"tRow.Active + ""']"").prop(""checked"", true);
        $(""#chkIsCrimsRequest"").prop(""checked"", editRow.IsCRIMSRequest);
        $(""#chkIsDcCaptured"").prop(""checked"", editRow.ISDCCaptured);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Exemption</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""ExemptionOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor view engine fills these properties before ExecuteAsync runs; this page writes
        /// only literal markup and uses none of them.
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
