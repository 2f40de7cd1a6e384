/*
 * Renders the add/edit form for a card model, with the scripts that fill, validate and submit it
 * and that let the user rearrange its fields. On load, the script fetches the saved layout, fills
 * the card manufacturer dropdown and wires up the buttons. Save runs IsValidControl;
 * SaveUpdateCardModels then builds a request string from the fields and hands it to
 * SaveUpdateData. The hidden txtStatus and localStorage.item carry the edited record's ID and
 * original description from DisplayEditData to the save step. In layout-edit mode, fields can be
 * dragged between drophere cells, and SaveCardModelsLayout posts the form markup in escaped form.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 2 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\CreateCardModels.cshtml"
using Microsoft.AspNetCore.Mvc.Localization;

#line default
#line hidden
#line 3 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\CreateCardModels.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#line 1 "tms-webapp\src\tms-webapp\Areas\POS\Views\CardModels\CreateCardModels.cshtml"

#line default
#line hidden
    /// <summary>
    /// Checksum and path of this form's view source, used the same way as on the list page.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4786d1e0a60bac184197c711cc1abb492f9b85e3", @"/Areas/POS/Views/CardModels/CreateCardModels.cshtml")]
    public class Areas_POS_Views_CardModels_CreateCardModels : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// Injected by the view activator before ExecuteAsync runs; this body writes only literal
        /// markup and does not use any of them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // The ready handler loads the stored "CardModels" layout, puts the form in save mode
            // and binds ddlCardManufacturer to the cardmanufacturer list before any click can
            // fire. Save continues only when IsValidControl returns true; it then reads txtStatus
            // and calls SaveUpdateCardModels with an operation type. Keypresses in the two text
            // boxes are filtered by validName with the shown message. Update-layout saves the
            // current arrangement and then reloads it with GetUILayout, so the form shows what was
            // stored.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"CardModels\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlCardManufacturer\", \"cardmanufacturer\");\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateCardModels(2);\r\n                } else {\r\n                    SaveUpdateCardModels(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtManufacturer\").keypress(function (event) {\r\n            validName(\"txtManufacturer\", \"Only characters allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveCardModelsLayout();\r\n            GetUILayout(\"CardModels\");\r\n       ");
            // Closes the ready script and opens the header form CardModelsForm2, which holds the
            // layout buttons; the reset handler later delegates its click from this id.
            WriteLiteral(@" });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""CardModelsForm2""");
            // Writes an empty class attribute on CardModelsForm2: with zero values, only the
            // prefix and the closing quote are written, giving class="".
            BeginWriteAttribute("class", " class=\"", 1205, "\"", 1213, 0);
            EndWriteAttribute();
            // Header buttons: btnUpdateUI saves the layout and btnEditUI turns on drag mode.
            // btnResetUI starts hidden and appears only after edit mode is switched on. The back
            // link returns to /POS/CardModels.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Card Models</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/POS/CardModels"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""CardModelsForm""");
            // The same empty class attribute, here on CardModelsForm, the form whose inner HTML
            // SaveCardModelsLayout stores.
            BeginWriteAttribute("class", " class=\"", 2526, "\"", 2534, 0);
            EndWriteAttribute();
            // txtStatus starts at "0" for a new record; DisplayEditData overwrites it with the
            // row's ID, and SaveUpdateCardModels sends it as ID on update. Each labelled cell
            // pairs a draghere class with an editIcon whose id names the field, and the icon
            // passes itself to ShowModel. The dropdown starts with only -Select-; BindDDL fills in
            // the rest on load.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""CardModelsMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CardManufacturer"">
                                <div class=""w3-col s4"">
                                    <label>Card Manufacturer</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CardManufacturer"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCardManufacturer"">
                                        <option>-Select-</option>
                                    </select");
            // Empty drophere/draghere cells pad each row to three columns and act as drop targets
            // when fields are rearranged.
            WriteLiteral(@">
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
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <lab");
            // Description input: the browser caps it at 50 characters, validName filters typed
            // keys, and IsValidControl requires a value.
            WriteLiteral(@"el>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" required />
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
                    </");
            // The Manufacturer row follows the same pattern as Description, with its own validName
            // filter and required check.
            WriteLiteral(@"div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Manufacturer"">
                                <div class=""w3-col s4"">
                                    <label>Manufacturer</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Manufacturer"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtManufacturer"" maxlength=""50"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""");
            // The status radios share name="status". Active (value 1) is checked by default, and
            // SaveUpdateCardModels sends whichever is checked as the Active value.
            WriteLiteral(@"drophere"">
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
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio");
            // formActionButton is written empty; the btnSave and btnCancelForm ids that the
            // scripts refer to do not appear in this markup.
            WriteLiteral(@""" name=""status"" value=""0"" />InActive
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
            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4"">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButto");
            // SaveCardModelsLayout escapes the form's inner HTML before passing it to SaveUILayout
            // with 1: double quotes become ~, < becomes ( and > becomes ), so <div class="x"> is
            // sent as (div class=~x~). Reset reloads the page, which drops any unsaved drag
            // changes. Edit mode enables dragging, shows update and reset, hides edit, save and
            // cancel, outlines every drophere cell and unhides their containers.
            WriteLiteral(@"n""></div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveCardModelsLayout() {
        var HtmlData = $(""#CardModelsForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#CardModelsForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        $("".drophere > .draghere"").each(f");
            // Edit mode ends by showing every span inside the draghere cells and every editIcon,
            // so labels stay editable while fields are rearranged. IsValidControl checks the
            // dropdown, Description and Manufacturer in that order; each check runs only while
            // status is still true, so only the first failing field reports a message.
            // SaveUpdateCardModels reads the record ID from txtStatus and the manufacturer ID from
            // the dropdown before cleaning the text fields.
            WriteLiteral(@"unction () {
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
        if (status == true) status = RequiredDropdown(""ddlCardManufacturer"", ""Card manufacturer required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = RequiredValue(""txtManufacturer"", ""Manufacturer required"");
        return status;
    }

    function SaveUpdateCardModels(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var modelId = $(""#txtStatus"").val();
        var cardId = $(""#ddlCardManufacturer"").val();
        var description = $(""#txtDescription"").val().r");
            // The text fields have runs of whitespace collapsed to one space and are then trimmed,
            // so "  Blue   Card " becomes "Blue Card". Type 1 builds the object without an ID.
            // Type 2 adds the ID, unquoted, from txtStatus and compares the description with
            // localStorage.item, which DisplayEditData must have set beforehand. If the two match
            // ignoring case, for example "Gold" against "gold", checkDupli is set to false.
            WriteLiteral("eplace(/\\s+/g, \' \').trim();\r\n        var manufacturer = $(\"#txtManufacturer\").val().replace(/\\s+/g, \' \').trim();\r\n        var status = $(\"input[name=\'status\']:checked\").val();\r\n\r\n        // when changes make on ui then check for duplicate in database.\r\n        switch (OperationType) {\r\n            case 1: { jsonData = \"{\'MPOSCMID\':\'\" + cardId + \"\',\'Description\':\'\" + description + \"\',\'Manufacturer\':\'\" + manufacturer + \"\',\'Active\':\'\" + status + \"\' }\"; break; }\r\n            case 2: {\r\n                if (JSON.parse(localStorage.item).Description != undefined) {\r\n                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }\r\n                }               \r\n                jsonData = \"{\'MPOSCMID\':\'\" + cardId + \"\',\'Description\':\'\" + description + \"\',\'Manufacturer\':\'\" + manufacturer + \"\',\'Active\':\'\" + status + \"\',\'ID\':\" + modelId + \"}\"; break;\r\n            }\r\n        }\r\n        SaveUpdateData(jsonData, OperationType, \"/POS/CardMod");
            // SaveUpdateData receives the built string, the operation type, the save URL and the
            // checkDupli flag. DisplayEditData stores only the row's Description in
            // localStorage.item for that later comparison. It copies the trimmed row values into
            // the form, checks the radio whose value equals editRow.Active, and switches the
            // heading and button text to edit mode.
            WriteLiteral(@"els/SaveUpdateCardModels"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MPOSCMoID
        $(""#ddlCardManufacturer"").val($.trim(editRow.MPOSCMID));
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtManufacturer"").val($.trim(editRow.Manufacturer));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Card Models</strong>"");
    }
</script>
");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
