/*
 * Renders the add/edit form for a lane direction, together with the scripts that drive it; the
 * list page embeds this form in a hidden panel. When the document is ready, the script calls
 * GetUILayout and FormSaveMode and wires the Save button. On save, IsValidControl checks both
 * dropdowns and the description, then SaveUpdateDirection inserts when the hidden txtStatus holds
 * 0 and updates otherwise. DisplayEditData starts an edit: it fills the controls, puts the row ID
 * into txtStatus, encodes the project and plaza IDs in the class of lblCurrentPlazaDetail, and
 * stores snapshots in localStorage that the update path reads later. A separate edit mode lets the
 * user drag fields between drophere slots and save the resulting markup as the form layout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    //compiled cshtml file
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7793f5f412d7784b0280fc20e8d570d7aaee0540", @"/Areas/Admin/Views/LaneDirection/CreateDirection.cshtml")]
    public class Areas_Admin_Views_LaneDirection_CreateDirection : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the form markup and its two script blocks in document order. Nothing is awaited,
        /// so warning 1998 is suppressed.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Save branches on txtStatus. With "0", both comparisons are false, because loose !=
            // treats "0" and 0 as equal, so it inserts with operation 1. Any other value, such as
            // a row ID 14 set by DisplayEditData, updates with operation 2. After a layout is
            // saved, GetUILayout is called again so the saved arrangement is loaded. Description
            // keystrokes pass through validateEmpCode, whose message allows only - and / as
            // special characters.
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        GetUILayout(""LaneDirection"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateDirection(2);
                } else {
                    SaveUpdateDirection(1);
                }
            }
           
        });

        $(""#txtDescription"").keypress(function (event) {
            validateEmpCode(""txtDescription"", ""Special character not allowed except -/"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveDirectionLayout();
            GetUILayout(""LaneDirection"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneDirectionForm2""");
            // Emits an empty class attribute on LaneDirectionForm2. With zero attribute values,
            // only the prefix is written here, and EndWriteAttribute adds the closing quote.
            BeginWriteAttribute("class", " class=\"", 1002, "\"", 1010, 0);
            EndWriteAttribute();
            // In the layout toolbar, btnEditUI starts visible and btnResetUI starts hidden; the
            // edit-mode handler below swaps them. Back to List is a plain link that loads
            // /Admin/LaneDirection.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Lane Direction</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/LaneDirection"">< Back to List</a></span>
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
        <form method=""post"" id=""LaneDirectionForm""");
            // The same empty class attribute, here on LaneDirectionForm, whose inner markup
            // SaveDirectionLayout stores.
            BeginWriteAttribute("class", " class=\"", 2334, "\"", 2342, 0);
            EndWriteAttribute();
            // txtStatus starts at 0, which marks a new record. DisplayEditData overwrites it with
            // the row ID, and SaveUpdateDirection sends that value as ID on update. Each field
            // sits in a draghere block inside a drophere slot, and the empty slots serve as drop
            // targets in edit mode.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneDirectionMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere DirectionType"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCurrentPlazaDetail"">Direction Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""DirectionType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlDirectionType"">
                                        <option value=""0"">-SELECT-</option>
                ");
            // Value 1 is saved as I; 2, or any other value, is saved as O.
            WriteLiteral(@"                        <option value=""1"">In</option>
                                        <option value=""2"">Out</option>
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
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""dr");
            // Lane direction 1 is saved as N and any other value as S. On edit, a row whose
            // LDirection is not "North" selects option 2.
            WriteLiteral(@"ophere"">
                            <div class=""draghere LaneDirection"">
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""LaneDirection"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneDirection"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""1"">North</option>
                                        <option value=""2"">South</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
  ");
            // The remaining two thirds of each row are empty drop targets.
            WriteLiteral(@"                      <div class=""drophere"">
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
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
            ");
            // maxlength caps the description at 50 characters in the browser. Runs of whitespace
            // are collapsed and the text is trimmed before saving, so the stored text can be
            // shorter than what was typed.
            WriteLiteral(@"                    <div class=""w3-col s8"">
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
                    <div class=""w3-row"">
                        <div class=""drophere"">
                ");
            // Active is checked by default. The checked radio's value, 1 or 0, is sent as Active,
            // and DisplayEditData checks the radio whose value equals the row's Active field.
            WriteLiteral(@"            <div class=""draghere"">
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
                            <div class=""dra");
            // SaveDirectionLayout takes the form's inner markup and replaces every double quote
            // with ~, < with ( and > with ), so <div class="x"> becomes (div class=~x~). It passes
            // that text to SaveUILayout with 1. Reset is delegated from LaneDirectionForm2 and
            // reloads the page, which discards any unsaved dragging.
            WriteLiteral(@"ghere""></div>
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
    function SaveDirectionLayout() {
        var HtmlData = $(""#LaneDirectionForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LaneDirectionForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function ()");
            // In edit mode, makeDraggable is called, the layout buttons slide in, and Save and
            // Cancel are hidden. Every slot gets a visible border, and all spans inside draggable
            // blocks, such as the asterisks and edit icons, are shown.
            WriteLiteral(@" {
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
        if (status == true) status = RequiredDropdown(""ddlDirectionType"", ""Direction type required"");
        if (status == true) status = RequiredDropdown(""ddlLaneDirection"", ""Lane Di");
            // Checks run in order and stop at the first failure: direction type, then lane
            // direction, then description. In SaveUpdateDirection, a description of "  East   gate
            // " becomes "East gate". A class of plaza_7_12 on lblCurrentPlazaDetail splits into
            // ProjectID 7 and PlazaID 12, and an empty class gives 0 for both. esc doubles
            // backslashes and escapes single quotes, because the payload is built as single-quoted
            // text.
            WriteLiteral(@"rection required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        return status;
    }

    function SaveUpdateDirection(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var directionId = $(""#txtStatus"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var directionType = ($(""#ddlDirectionType"").val() == ""1"") ? ""I"" : ""O"";
        var lDirection = ($(""#ddlLaneDirection"").val() == ""1"") ? ""N"" : ""S"";
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.

        switch (OperationType) {
            case 1: { jsonDat");
            // On update, an unchanged description (same text ignoring case and outer spaces) sets
            // checkDupli to false, so renaming is the only case that is checked for duplicates.
            // This depends on DisplayEditData having stored localStorage.item first. The old-row
            // snapshot is read here and removed only after a successful update.
            WriteLiteral(@"a = ""{'Description':'"" + esc(description) + ""','DirectionType':'"" + directionType + ""','LDirection':'"" + lDirection + ""','Active':'"" + status + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""'}""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'Description':'"" + esc(description) + ""', 'DirectionType':'"" + directionType + ""', 'LDirection':'"" + lDirection + ""','Active':'"" + status + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""','ID':"" + directionId + ""}"";
                oldLaneDirectionData = localStorage.getItem('LaneDirectionOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateCloseTollingData(jsonData, Oper");
            // Only the exact string "success" counts as success. After a successful update, the
            // pre-edit row stored by DisplayEditData is posted to /Createdatahistory with the ID,
            // and that snapshot is then removed; a failed update keeps it. On any success, every
            // form element on the page is reset.
            WriteLiteral(@"ationType, ""/Admin/LaneDirection/SaveUpdateDirection"", checkDupli);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneDirectionData, directionId); localStorage.removeItem('LaneDirectionOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data.
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {      
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is LaneDirectionID
        $(""#txtDescription"").val($.trim(editRow.Description));
        (editRow.DirectionType == ""In"") ? $(""#ddlDirectionType"").val(1) : $(""#ddlDirectionType"").val(2);
        (editRow.LDirection == ""North"") ? $(""#ddlLaneDirection"").val(1) : $(""#ddlLaneDirection"").val(2);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
    ");
            // The class on lblCurrentPlazaDetail is rebuilt as plaza_<ProjectID>_<PlazaID>, for
            // example plaza_3_8, which SaveUpdateDirection splits back into 3 and 8. Two snapshots
            // go to localStorage: item holds only the description for the duplicate check, and
            // LaneDirectionOldData holds the whole row for change history. A DirectionType other
            // than "In" selects Out.
            WriteLiteral(@"    $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        GetCurrentPageNameEdit();
        $(""#lblCurrentPlazaDetail"").removeClass().addClass(""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
        GetCurrentPageNameEdit();
        localStorage.setItem(""LaneDirectionOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the Razor view activator when the page is activated, before ExecuteAsync
        /// runs.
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
    }
}
#pragma warning restore 1591
