/*
 * Renders the add/edit form for a TAMS source, which the list page includes as a hidden partial.
 * The hidden txtStatus field carries the record ID, with 0 meaning a new record; the save button
 * validates the fields, then sends an insert (operation 1) or an update (operation 2) through
 * SaveUpdateTamsSource. DisplayEditData loads a grid row into the fields and keeps the row's
 * original name in localStorage.item, which the update path reads to decide whether a duplicate
 * check is needed. A second set of header buttons lets the user drag fields between cells and save
 * or reset that layout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"85ca4ea48318e4142b06741dd11fef7f99ea1e4b", @"/Areas/TAMS/Views/TamsSource/CreateTamsSource.cshtml")]
    public class Areas_TAMS_Views_TamsSource_CreateTamsSource : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // On ready, the saved layout for "TamsSource" is loaded before the save handler is
            // bound. In the Status test a value of "0" fails both comparisons and gives operation
            // 1; any other value, including an empty string, gives operation 2. For example, after
            // DisplayEditData sets txtStatus to 7, a save sends an update.
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageNameEdit();
        GetUILayout(""TamsSource"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateTamsSource(2);
                } else {
                    SaveUpdateTamsSource(1);
                }
            }
            //DefaultStatus();
        });");

            // validName is run on every keypress in either name field, so each key is checked as
            // it is typed.
            WriteLiteral(@"

        $(""#txtSourceDesc"").keypress(function (event) {
            validName(""txtSourceDesc"", ""Only characters allowed"", event);
        });
        $(""#txtShortDesc"").keypress(function (event) {
            validName(""txtShortDesc"", ""Only characters allowed"", event);
        });");

            // After the layout is saved, GetUILayout reloads it, so the form shows the arrangement
            // as stored.
            WriteLiteral(@"

        $(""#btnUpdateUI"").click(function () {
            SaveTamsSourceLayout();
            GetUILayout(""TamsSource"");
        });

    });

</script>



");
            WriteLiteral("<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"TamsSourceForm2\"");
            // The attribute has no value parts, so it renders as an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 1169, "\"", 1177, 0);
            EndWriteAttribute();
            // The update and reset buttons start hidden; only the edit button is visible until
            // layout editing begins.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New TAMS Source</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/TAMS/TamsSource"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!--------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""TamsSourceForm""");
            BeginWriteAttribute("class", " class=\"", 2491, "\"", 2499, 0);
            EndWriteAttribute();
            // txtStatus starts at 0 so that a fresh form saves as a new record. Each field sits in
            // a draghere cell named after it, which is what the layout editor moves; the name
            // inputs allow at most 100 and 50 characters.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""TamsSourceMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere SourceDesc"">
                                <div class=""w3-col s4"">
                                    <label>Source Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""SourceDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtSourceDesc"" maxlength=""100"" required />
                                </div>
                            </div>
                     ");
            // Empty draghere cells are the free drop targets that fields can be moved into during
            // layout editing.
            WriteLiteral(@"   </div>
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
                            <div class=""draghere ShortDesc"">
                                <div class=""w3-col s4"">
                                    <label>Short Name</label><span style=""color:red;"">*</span>
                                    <span clas");
            WriteLiteral(@"s=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortDesc"" maxlength=""50"" required />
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
                <div ");
            // The Active radio (value 1) is checked by default; SaveUpdateTamsSource reads
            // whichever radio in the status group is checked.
            WriteLiteral(@"class=""w3-third"">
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
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-th");
            // SaveTamsSourceLayout stores the form's current inner HTML after swapping double
            // quotes for ~, < for ( and > for ), so <div class="x"> is sent as (div class=~x~).
            WriteLiteral(@"ird"">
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
    function SaveTamsSourceLayout() {
        var HtmlData = $(""#TamsSourceForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#TamsS");
            // The reset handler is delegated from TamsSourceForm2 and reloads the page, which
            // drops any moves not yet saved. Entering edit mode makes fields draggable, swaps the
            // edit button for update and reset, hides the save and cancel buttons so no record is
            // saved mid-edit, borders every drop target and shows the edit icons.
            WriteLiteral(@"ourceForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        if (status == true) status = RequiredValue(""txtSourceDesc");
            // Each check runs only if every earlier one passed, so the user sees just the first
            // failing message, in this order: source name required, short name required, short
            // name no longer than source name, then neither name only spaces. In
            // SaveUpdateTamsSource, runs of whitespace collapse to one space before trimming, so "
            // Foo   Bar " becomes "Foo Bar". The request text is built with single-quoted values,
            // so backslashes are doubled first and single quotes escaped after, making O'Neil into
            // O\'Neil without doubling the added backslash.
            WriteLiteral(@""", ""Source name required"");
        if (status == true) status = RequiredValue(""txtShortDesc"", ""Short name required"");
        if (status == true) status = ShortNameValidate(""txtSourceDesc"", ""txtShortDesc"", ""Short name should be less than or equal to source name"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtSourceDesc"", ""Source name cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortDesc"", ""Short name cannot contain only spaces."");
        return status;
    }

    function SaveUpdateTamsSource(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var sourceId = $(""#txtStatus"").val();
        var description = $(""#txtSourceDesc"").val().replace(/\s+/g,' ').trim();
        var shortDesc = $(""#txtShortDesc"").val().replace(/\s+/g,' ').trim();
        var descEsc = description.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var shortEsc = shortDesc.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        swi");
            // Operation 1 sends no ID, while operation 2 appends the ID from txtStatus unquoted.
            // For an update, checkDupli becomes false when the new name equals the stored original
            // ignoring case and outer spaces, so saving a row under its own name skips the
            // duplicate check, while a rename such as "Foo" to "Bar" keeps it.
            WriteLiteral(@"tch (OperationType) {
            case 1: { jsonData = ""{'SourceDescp':'"" + descEsc + ""','SourceShortDescp':'"" + shortEsc + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).SourceDescp != undefined) {
                    if (JSON.parse(localStorage.item).SourceDescp.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'SourceDescp':'"" + descEsc + ""','SourceShortDescp':'"" + shortEsc + ""','Active':'"" + status + ""','ID':"" + sourceId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/TAMS/TamsSource/SaveUpdateTamsSource"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""SourceDescp"": editRow.SourceDescp });
        $(""#txtStatus"").val($.trim(editRow.I");
            // Writing the row's ID into txtStatus is what turns the next save into an update. The
            // Active value picks the matching radio, the save button is relabelled Update, and the
            // back button replaces cancel.
            WriteLiteral("D));   //ID Is SourceID\r\n        $(\"#txtSourceDesc\").val($.trim(editRow.SourceDescp));\r\n        $(\"#txtShortDesc\").val($.trim(editRow.SourceShortDescp));\r\n        $(\"input[name=\'status\'][value=\'\" + editRow.Active + \"\']\").prop(\"checked\", true);\r\n        $(\".btnSave\").text(\"Update\");\r\n        $(\"#btnBack\").show();\r\n        $(\"#btnCancelForm\").hide();\r\n        GetCurrentPageNameEdit();\r\n    }\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are set by the framework's view activation before ExecuteAsync runs;
        /// this view writes only literal markup and does not use them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
