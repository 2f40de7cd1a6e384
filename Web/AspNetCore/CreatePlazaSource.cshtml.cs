/*
 * Renders the add and edit form for a plaza source, together with the client script that drives
 * it. On load, the script fetches the saved layout and switches the form to save mode. It then
 * wires the save button through IsValidControl to SaveUpdatePlazaSource, which builds a
 * single-quoted payload and sends it to SaveUpdateData. The hidden txtStatus field carries the
 * shared state: it stays "0" for a new record, and DisplayEditData sets it to the row ID when a
 * grid row is edited, so its value picks create or update. A separate edit mode makes the drophere
 * and draghere cells draggable. SavePlazaSourceLayout then stores the rearranged form HTML.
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
    #line 1 "D:\TIPLDOTNETCORE\BriviLin\tms-netcore-migration\tms-webapp\Areas\Configuration\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The SHA1 checksum and path link this class to the CreatePlazaSource.cshtml view source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"311ea32e6c5ffd0e9302bdc938d98a7b14388634", @"/Areas/Configuration/Views/PlazaSource/CreatePlazaSource.cshtml")]
    public class Areas_Configuration_Views_PlazaSource_CreatePlazaSource : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // The ready handler fetches the layout before anything else. The save click only
            // proceeds when IsValidControl returns true. Because the comparison on txtStatus is
            // loose, "0" fails both tests and selects create (1). A value such as "5" passes the
            // first test and selects update (2). The keypress handlers run validName on each key
            // for the two text fields. The layout button saves first and then reloads the layout,
            // so the reload reflects what was just stored.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""PlazaSource"");
        FormSaveMode();        
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdatePlazaSource(2);
                } else {
                    SaveUpdatePlazaSource(1);
                }
            }
            //DefaultStatus();
        });
       
        $(""#txtDescription"").keypress(function (event) {
            validName(""txtDescription"", ""Only characters allowed"", event);
        });
        $(""#txtShortDesc"").keypress(function (event) {
            validName(""txtShortDesc"", ""Only characters allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SavePlazaSourceLayout();
            GetUILayout(""PlazaSource"");
        });

    });

</script>



<div class=");
            // PlazaSourceForm2 wraps only the heading and layout buttons. The delegated reset
            // handler further down attaches to this form.
            WriteLiteral("\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"PlazaSourceForm2\"");
            // The attribute is opened with zero value parts, so EndWriteAttribute closes it at
            // once and the form gets an empty class.
            BeginWriteAttribute("class", " class=\"", 1159, "\"", 1167, 0);
            EndWriteAttribute();
            // btnResetUI starts hidden and btnEditUI visible. Entering edit mode swaps them, and
            // reset reloads the page to undo unsaved moves.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Plaza Source</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/PlazaSource"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-----------------------");
            // divMessage and lblMessage form the alert area, and the Hide handler closes it.
            // PlazaSourceForm is the form whose inner HTML SavePlazaSourceLayout serializes.
            WriteLiteral(@"----------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""PlazaSourceForm""");
            BeginWriteAttribute("class", " class=\"", 2493, "\"", 2501, 0);
            EndWriteAttribute();
            // txtStatus starts at "0", which makes a fresh form save as a new record. Description
            // is required and capped at 50 characters by maxlength. Its draghere cell carries the
            // class Description, and the edit icon's id matches it for ShowModel.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""PlazaSourceMaster""></div>        

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" required />
                                </div>
                            </div>
          ");
            // These empty draghere cells are drop targets that edit mode exposes for moving
            // fields.
            WriteLiteral(@"              </div>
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
                                    <label>Short Description</label><span style=""color:red;"">*</span>
                            ");
            // The Short Description input has the same 50 character cap. IsValidControl also
            // requires it to be no longer than the description.
            WriteLiteral(@"        <span class=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this)""></span>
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
   ");
            // Active (value 1) is checked by default. The checked radio's value is sent as Active
            // in the save payload.
            WriteLiteral(@"             <div class=""w3-third"">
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
               ");
            // SavePlazaSourceLayout stores the form's inner HTML after swapping double quotes for
            // ~, < for ( and > for ). For example, <div class="x"> becomes (div class=~x~).
            // SaveUILayout receives that text with the argument 1.
            WriteLiteral(@" <div class=""w3-third"">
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
    function SavePlazaSourceLayout() {
        var HtmlData = $(""#PlazaSourceForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
  ");
            // Edit mode calls makeDraggable and hides the save and cancel buttons, so no record
            // can be saved while fields are being moved. It also outlines every drop zone and
            // shows every edit icon. IsValidControl runs its checks in sequence, and each runs
            // only while status is still true. Only the first failing rule reports, for instance a
            // missing description stops before the short description is checked.
            WriteLiteral(@"  }

    $(""#PlazaSourceForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        if (status == true) status = R");
            // SaveUpdatePlazaSource collapses runs of whitespace and trims both texts, so "  North
            // Gate " becomes "North Gate". It then doubles backslashes and escapes single quotes,
            // so O'Hare becomes O\'Hare inside the single-quoted payload. checkDupli starts true,
            // so a create always asks SaveUpdateData for a duplicate check.
            WriteLiteral(@"equiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = RequiredValue(""txtShortDesc"", ""Short description required"");
        if (status == true) status = ShortNameValidate(""txtDescription"", ""txtShortDesc"", ""Short description should be less than or equal to description"");
        return status;
    }

    function SaveUpdatePlazaSource(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var sourceId = $(""#txtStatus"").val();        
        var description = $(""#txtDescription"").val().replace(/\s+/g,' ').trim();
        var shortDesc = $(""#txtShortDesc"").val().replace(/\s+/g,' ').trim();       
        var status = $(""input[name='status']:checked"").val();
        var descJson = description.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var shortDescJson = shortDesc.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Description':'"" + descJson + ""','ShortDescription':'"" + shortDescJson + ""','Active':'"" + status + ""' }""; break; }
            case 2: {");
            // For an update, the stored original description is compared with the new one,
            // ignoring case and surrounding spaces. If they match, checkDupli turns false and the
            // duplicate check is skipped for an unchanged name. ID is placed unquoted from
            // txtStatus. DisplayEditData stores the row's description in localStorage.item for
            // that comparison, and loads the row's values into the fields.
            WriteLiteral(@"
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }             
                jsonData = ""{'Description':'"" + descJson + ""','ShortDescription':'"" + shortDescJson + ""','Active':'"" + status + ""','ID':"" + sourceId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/Configuration/PlazaSource/SaveUpdatePlazaSource"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is SourceID
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtShortDesc"").val($.trim(editRow.ShortDescription));        
        $(""input[name");
            // The radio whose value equals editRow.Active is checked. The form then switches to
            // update appearance: the save button reads Update, the back button shows, cancel hides
            // and the title changes to Edit Plaza Source.
            WriteLiteral(@"='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Plaza Source</strong>"");
        GetCurrentPageNameEdit();
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject properties are assigned by dependency injection when the page is
        /// activated.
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
    }
}
#pragma warning restore 1591
