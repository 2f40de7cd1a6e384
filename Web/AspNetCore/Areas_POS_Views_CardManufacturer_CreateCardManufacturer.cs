/*
 * Renders the card manufacturer add/edit form as fixed HTML plus inline jQuery script, with no
 * model data. ExecuteAsync writes it in order across several WriteLiteral calls, some of which
 * split a tag between them. In the browser, the ready handler loads the saved layout, fills the
 * card-type dropdown and wires the save, keypress and layout buttons. Saving runs IsValidControl,
 * then SaveUpdateCard, which builds a single-quoted JSON-like string and hands it to
 * SaveUpdateData with the /POS/CardManufacturer/SaveUpdateCard URL. The hidden #txtStatus and
 * localStorage.item are the state that DisplayEditData fills when an existing row is edited.
 */
#pragma checksum "/Areas/POS/Views/CardManufacturer/CreateCardManufacturer.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "b5418db1dfff552ac061df1d94b2e3b42ab36d92"
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line 1 "/Areas/POS/Views/CardManufacturer/CreateCardManufacturer.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "/Areas/POS/Views/CardManufacturer/CreateCardManufacturer.cshtml"

#line default
#line hidden
    /// <summary>
    /// Ties this class to its .cshtml path and that file's SHA1 hash, so the hosting layer can
    /// match the page to its source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b5418db1dfff552ac061df1d94b2e3b42ab36d92", @"/Areas/POS/Views/CardManufacturer/CreateCardManufacturer.cshtml")]
    public class Areas_POS_Views_CardManufacturer_CreateCardManufacturer : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Every write is synchronous and there are no awaits, which is why warning 1998 is turned
        /// off around this method. The calls must stay in this order, because the markup is cut at
        /// arbitrary points between them.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetUILayout runs on load and again after SaveCardLayout, so the form always shows
            // the stored arrangement. The save click reaches SaveUpdateCard only when
            // IsValidControl returns true. The keypress handler passes each key event to validName
            // together with the message to display.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""CardManufacturer"");
        FormSaveMode();
        BindDDL(""ddlCardType"", ""tollxpert"", 24, true);
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateCard(2);
                } else {
                    SaveUpdateCard(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtDescription"").keypress(function (event) {
            validName(""txtDescription"", ""Only characters allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveCardLayout();
            GetUILayout(""CardManufacturer"");
        });

    });

</script>
");

            // Opens the heading form CardManufacturerForm2 without closing its start tag. The '>'
            // that closes it comes at the start of the next WriteLiteral, after the empty class
            // attribute.
            WriteLiteral("\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CardManufacturerForm2\"");

            // Writes class="" for the form. The offsets locate the prefix and suffix in the
            // source, and the zero value count means only the prefix and suffix are written.
            BeginWriteAttribute("class", " class=\"", 1051, "\"", 1059, 0);
            // Writes the closing quote. It must directly follow BeginWriteAttribute or the tag is
            // left malformed.
            EndWriteAttribute();
            // Adds the layout controls: update and reset start hidden and only edit is visible. It
            // also adds the back link, the message box and the modal host, then opens
            // CardManufacturerForm, whose tag is completed after its class attribute.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Card Manufacturer</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/POS/CardManufacturer"">< Back to List</a></span>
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
        <form method=""post"" id=""CardManufacturerForm""");

            // Same empty class attribute pattern, this time for CardManufacturerForm.
            BeginWriteAttribute("class", " class=\"", 2390, "\"", 2398, 0);
            EndWriteAttribute();
            // #txtStatus starts at "0" for a new record, and DisplayEditData replaces it with the
            // row ID. Each field sits inside a draghere cell within a drophere zone, so the layout
            // editor can move it. ShowModel receives the edit icon span, whose id names the field
            // it belongs to.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""CardManufacturerMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CardType"">
                                <div class=""w3-col s4"">
                                    <label>POS Card Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CardType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCardType"">
                                        <option>-Select-</option>
                                    </select>
                ");
            // The empty draghere cells are the free drop targets for fields moved in layout edit
            // mode.
            WriteLiteral(@"                </div>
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
                                    <label>Description</label>");
            // The browser caps the description at 50 characters, and SaveUpdateCard collapses and
            // trims its whitespace before sending.
            WriteLiteral(@"<span style=""color:red;"">*</span>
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
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-r");
            // The radio values "1" and "0" are what SaveUpdateCard sends as Active.
            // DisplayEditData checks the radio whose value equals editRow.Active, so any other
            // value matches nothing and the previous choice stays checked.
            WriteLiteral(@"ow"">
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
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
 ");
            // SaveCardLayout stores the form's inner HTML after replacing quotes with '~' and
            // angle brackets with parentheses. For example, <div class="x"> becomes (div
            // class=~x~). The reset handler is delegated through CardManufacturerForm2 and reloads
            // the page, discarding unsaved drags. Edit mode hides the save and cancel buttons,
            // borders every drop zone and shows all field spans and edit icons.
            WriteLiteral(@"           </div>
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
    function SaveCardLayout() {
        var HtmlData = $(""#CardManufacturerForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#CardManufacturerForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
   ");
            // Each check runs only if the previous one passed, so at most one message appears. In
            // SaveUpdateCard, a dropdown value of "7-24" splits into typeId[0] = "7", and "  Red
            // Card " becomes "Red Card". esc doubles backslashes before escaping single quotes, so
            // the backslashes it adds are not doubled again. For example, it's becomes it\'s. In
            // case 2, checkDupli turns false when the description matches the stored one ignoring
            // case, for example "red card" against "Red Card". That relies on localStorage.item
            // written by DisplayEditData.
            WriteLiteral(@"     if (status == true) status = RequiredDropdown(""ddlCardType"", ""POS card type required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        return status;
    }

    function SaveUpdateCard(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var cardId = $(""#txtStatus"").val();        
        var typeId = ($(""#ddlCardType"").val()).split(""-"");
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'CardTypeID':'"" + typeId[0] + ""','Description':'"" + esc(description) + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }               
     ");
            // The ID is appended without quotes, so whatever #txtStatus holds is sent as a bare
            // value. DisplayEditData saves the original description for that duplicate comparison.
            // It appends "-24" to CardTypeID so the dropdown value has the same "id-suffix" form
            // that SaveUpdateCard splits. It also relabels the save button and the heading for
            // edit mode.
            WriteLiteral(@"           jsonData = ""{'CardTypeID':'"" + typeId[0] + ""','Description':'"" + esc(description) + ""','Active':'"" + status + ""','ID':"" + cardId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/POS/CardManufacturer/SaveUpdateCard"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MPOSCMID
        $(""#ddlCardType"").val($.trim(editRow.CardTypeID) + ""-24"");
        $(""#txtDescription"").val($.trim(editRow.Description));       
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Card Manufacturer</strong>"");
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The five RazorInject properties are assigned when the page is activated, before
        /// ExecuteAsync runs. Their private setters block assignment from outside the class.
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
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
