/*
 * Renders the admin page for creating and editing lane configuration types by writing one fixed
 * block of CSS, HTML and client script to the response, chunk by chunk. The markup holds a
 * drag-and-drop form whose layout can be saved, a config-type dropdown whose value shows or hides
 * groups of extra controls, and the status, hardware and down-time inputs. On save the script
 * checks two required fields, packs every input into one single-quoted object string and posts it
 * to /Admin/LaneConfigType/SaveUpdateConfig. DisplayEditData fills the same controls from a grid
 * row and stores that row's description in localStorage, so a later update can skip the duplicate
 * check when the description is unchanged. The hidden txtStatus input carries the current record
 * ID between these functions and is reset to 0 after a successful save.
 */
#pragma checksum "/Areas/Admin/Views/LaneConfigType/CreateLaneConfig.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "0a95c8756c309c56d5678b8bd1ad5ce953ad27fe"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 5 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 6 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 8 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 10 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 12 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// The checksum attribute pairs this class with the view path and its SHA1 hash. The base type
    /// is RazorPage&lt;dynamic&gt;, so no typed model is bound and the whole page is emitted as
    /// literal text.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0a95c8756c309c56d5678b8bd1ad5ce953ad27fe", @"/Areas/Admin/Views/LaneConfigType/CreateLaneConfig.cshtml")]
    public class Areas_Admin_Views_LaneConfigType_CreateLaneConfig : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Every piece of output is written synchronously through WriteLiteral and through
        /// Begin/EndWriteAttribute pairs, with no await anywhere. That is why warning 1998 is
        /// disabled around the method. The calls run in document order, so reordering them reorders
        /// the page.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // This first chunk emits the fieldset style and the document-ready script. On load it
            // fetches the saved layout, hides every .divShowControls group, fills ddlConfigType
            // and puts the form into save mode. The save click handler runs IsValidControl first
            // and only then calls SaveUpdateConfig, passing an operation code chosen from the
            // txtStatus value. The keypress handlers route the description through validName and
            // the down time through validNumber.
            WriteLiteral(@"
<style type=""text/css"">
    fieldset {
        width: 100%;
        margin-top: 10px;
        border-right: none;
        border-left: none;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        GetUILayout(""LaneConfigType"");
        $("".divShowControls"").hide();
        BindDDL(""ddlConfigType"", ""tollxpert"", 18, true);
        FormSaveMode();

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateConfig(2);
                } else {
                    SaveUpdateConfig(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtLaneConfig"").keypress(function (event) {
            validName(""txtLaneConfig"", ""Only characters allowed"", event);
        });

        $(""#txtDownTime"").keypress(function (event) {
            validNumber(""#txtDo");
            // The selector passed to validNumber is split between this call and the previous one,
            // and the browser receives it joined as "#txtDownTime". The ddlConfigType change
            // handler has three outcomes. "2-18" shows all .divShowControls rows. "3-18" shows
            // them but hides hardware type, default status, permissible down time and the hardware
            // down-time fieldset, which leaves only Is UP Required visible. Any other value hides
            // them all.
            WriteLiteral(@"wnTime"", ""Only numeric allowed"", event);
        });
        $(""#btnUpdateUI"").click(function () {
            SaveConfigLayout();
            GetUILayout(""LaneConfigType"");
        });
        $(""#ddlConfigType"").on(""change"", function (e) {
            // if ($(this).val() == ""3-18"") { Message(""Lane request is not selectable type."", """"); $(this).val(0); }
            if ($(this).val() == ""2-18"") { $('.divShowControls').show(); }
            else if ($(this).val() == ""3-18"") {
                $('.divShowControls').show();

                $('#divHardwareType').hide();
                $('#divDefaultStatus').hide();
                $('#divShowControlsPermissible').hide();
                $('#divShowControlsHardware').hide();


            }
            else { $('.divShowControls').hide(); }
        });
    });

</script>
<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneConfigTypeForm2""");
            // With zero attribute values, this pair writes an empty class="" on the header form.
            // The integer arguments are source offsets and do not change the text that is written.
            BeginWriteAttribute("class", " class=\"", 2028, "\"", 2036, 0);
            // Writes the closing quote that matches the BeginWriteAttribute call above. Each Begin
            // call must be followed by its End call before any further literal is written.
            EndWriteAttribute();
            // Emits the page header: the title, the three layout icons (update, edit and reset)
            // and the Back to List link. The reset icon starts hidden and is revealed when layout
            // editing begins.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Create Lane Config Type</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/LaneConfigType"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-------------------------");
            // Finishes the decorative HTML comment started in the previous chunk, then opens the
            // message box used by the helper validators and the main LaneConfigTypeForm.
            WriteLiteral(@"--------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""LaneConfigTypeForm""");
            // Gives the main form an empty class attribute, in the same way as on the header form.
            BeginWriteAttribute("class", " class=\"", 3363, "\"", 3371, 0);
            EndWriteAttribute();
            // The hidden txtStatus starts at "0", which the save path treats as the new-record ID,
            // and DisplayEditData overwrites it with the row ID. Each field sits inside
            // drophere/draghere wrappers so the layout editor can move it, and the empty draghere
            // cells act as spare drop targets. The description is limited to 30 characters and the
            // down time to 2 digits. The Active radio starts checked, so status always has a
            // value.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneConfigTypeMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ConfigType"">
                                <div class=""w3-col s4"">
                                    <label>Config Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ConfigType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlConfigType"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""LaneConfig"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtLaneConfig"" maxlength=""30"" required />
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

            <div class=""w3-row divShowControls"">
                <div class=""w3-third"" id=""divShowControlsPermissible"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Permissible Down Time</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""LaneConfig"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDownTime"" onkeypress=""SetMaxLength(0,99,this)"" maxlength=""2"" width=""5"" max=""24"" />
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
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />&nbsp;Active
                                    <input type=""radio"" name=""status"" value=""0"" />&nbsp;InActive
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

            <div class=""w3-row divShowControls"" id=""divShowControlsHardware"">
                <div class=""w3-third"">
                    <fieldset>
                        <legend>Hardware Down Time</legend>
                        <div class=""w3-row"">
                            <div class=""w3-col s6"">
                                <input type=""checkbox"" id=""chkMultiSelect"" />&nbsp;
                                <label>Is Multiple Selection</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            // The edit icons inside the hardware fieldset receive an empty id through these pairs.
            // ShowModel(this) therefore gets an element whose id is "".
            BeginWriteAttribute("id", " id=\"", 9019, "\"", 9024, 0);
            EndWriteAttribute();
            // Each checkbox in the Hardware Down Time fieldset is read in SaveUpdateConfig as 1
            // when checked and 0 otherwise.
            WriteLiteral(@" onclick=""ShowModel(this)""></span>

                            </div>
                            <div class=""w3-col s6"">
                                <input type=""checkbox"" id=""chkIsSLA""");
            // Writes an empty class attribute on chkIsSLA, in the same way as the empty attributes
            // on the forms.
            BeginWriteAttribute("class", " class=\"", 9220, "\"", 9228, 0);
            EndWriteAttribute();
            WriteLiteral(@" />&nbsp;
                                <label>Is SLA</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            BeginWriteAttribute("id", " id=\"", 9393, "\"", 9398, 0);
            EndWriteAttribute();
            WriteLiteral(@" onclick=""ShowModel(this)""></span>

                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-col s6"">
                                <input type=""checkbox"" id=""chkLaneConfig"" />&nbsp;
                                <label>Is Lane Config</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            // This pair writes another empty id, here on the edit icon for Is Lane Config.
            BeginWriteAttribute("id", " id=\"", 9849, "\"", 9854, 0);
            EndWriteAttribute();
            WriteLiteral(@" onclick=""ShowModel(this)""></span>

                            </div>
                            <div class=""w3-col s6"">
                                <input type=""checkbox"" id=""chkIsCritical"" />&nbsp;
                                <label>Is Critical</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            BeginWriteAttribute("id", " id=\"", 10224, "\"", 10229, 0);
            EndWriteAttribute();
            WriteLiteral(@" onclick=""ShowModel(this)""></span>

                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-col s6"">
                                <input type=""checkbox"" id=""chkIsPenalty"" />&nbsp;
                                <label>Is Penalty</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            // This pair writes the empty id on the Is Penalty edit icon. It is the last checkbox
            // in the hardware fieldset.
            BeginWriteAttribute("id", " id=\"", 10675, "\"", 10680, 0);
            EndWriteAttribute();
            WriteLiteral(@" onclick=""ShowModel(this)""></span>

                            </div>
                        </div>
                    </fieldset>
                </div>
            </div>

            <div class=""w3-row divShowControls"" id=""divShowControlsHardwareType"">
                <div class=""w3-third"">
                    <fieldset>
                        <legend></legend>
                        <div class=""w3-row"" id=""divHardwareType"">
                            <div class=""w3-col s4"">
                                <label>Hardware Type</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            // The hardware-type and default-status rows have ids because the "3-18" branch hides
            // them one by one, instead of hiding their whole .divShowControls row.
            BeginWriteAttribute("id", " id=\"", 11344, "\"", 11349, 0);
            EndWriteAttribute();
            // Every radio group starts with one option checked: hardware type I, default status 1,
            // and UP required 0 ("No"). Because of this, SaveUpdateConfig's :checked lookups
            // always return a value on a new record.
            WriteLiteral(@" onclick=""ShowModel(this)""></span>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""radio"" name=""hardwareType"" value=""I"" checked=""checked"" />&nbsp;Input
                                <input type=""radio"" name=""hardwareType"" value=""O"" />&nbsp;Output
                            </div>

                        </div>
                        <div class=""w3-row"" id=""divDefaultStatus"">
                            <div class=""w3-col s4"">
                                <label>Default Status</label><span style=""color:red;""></span>
                                <span class=""editIcon  fa fa-edit""");
            BeginWriteAttribute("id", " id=\"", 12040, "\"", 12045, 0);
            EndWriteAttribute();
            WriteLiteral(@" onclick=""ShowModel(this)""></span>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""radio"" name=""defaultSt"" value=""1"" checked=""checked"" />&nbsp;Input
                                <input type=""radio"" name=""defaultSt"" value=""2"" />&nbsp;Output
                            </div>
                        </div>
                        <div class=""w3-row"" id=""divUprequired"">
                            <div class=""w3-col s4"">
                                <label>Is UP Required</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""radio"" name=""upRequired"" value=""1"" />&nbsp;Yes&nbsp;
                                <input type=""radio"" name=""upRequired"" value=""0"" checked=""checked"" />&nbsp;No
                            </div>
                        </div>

                    </fieldset>
                </div>
            </div>
");
            // Closes the form with the formActionButton placeholder and opens the second script.
            // SaveConfigLayout rewrites the form markup so it carries no double quotes or angle
            // brackets before it is passed to SaveUILayout with 1. For example, <div class="a">
            // becomes (div class=~a~).
            WriteLiteral(@"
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
    function SaveConfigLayout() {
        var HtmlData = $(""#LaneConfigTypeForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LaneConfigTypeForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
       ");
            // In layout-edit mode the script hides edit, save and cancel so nothing is saved
            // mid-drag, outlines every drop zone and shows the edit icons. The reset icon reloads
            // the page, which drops any moves that were not saved. IsValidControl chains its
            // checks, so once one fails the later ones are skipped and only the first message
            // appears.
            WriteLiteral(@" $(""#btnEditUI"").hide();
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
        if (status == true) status = RequiredDropdown(""ddlConfigType"", ""Config type required"");
        if (status == true) status = RequiredValue(""txtLaneConfig"", ""Description required"");
        return status;
    }

    function SaveUpdateConfig(OperationType) {
        var jsonData = """";
 ");
            // The dropdown value has the form "H-M". For example, "2-18" gives hTypeId "2" and
            // mtthtid "18". The description has its whitespace runs collapsed and is trimmed, so "
            // Lane   A " becomes "Lane A". An empty down time becomes 0. esc doubles backslashes
            // before escaping quotes, so the backslash it adds in front of a quote is not doubled
            // again: a'b becomes a\'b and c\d becomes c\\d.
            WriteLiteral(@"       var checkDupli = true;
        var configId = $(""#txtStatus"").val();
        var hTypeId = $(""#ddlConfigType"").val().split(""-"")[0];
        var mtthtid = $(""#ddlConfigType"").val().split(""-"")[1];
        var laneConfig = $(""#txtLaneConfig"").val().replace(/\s+/g, ' ').trim();
        var multiSelect = ($(""#chkMultiSelect"")[0].checked == true) ? 1 : 0;
        var isSLA = ($(""#chkIsSLA"")[0].checked == true) ? 1 : 0;
        var isLaneConfig = ($(""#chkLaneConfig"")[0].checked == true) ? 1 : 0;
        var isCritical = ($(""#chkIsCritical"")[0].checked == true) ? 1 : 0;
        var isPenalty = ($(""#chkIsPenalty"")[0].checked == true) ? 1 : 0;
        var isUp = $(""input[name='upRequired']:checked"").val();
        var status = $(""input[name='status']:checked"").val();
        var defaultStatus = $(""input[name='defaultSt']:checked"").val();
        var hType = $(""input[name='hardwareType']:checked"").val();
        var downTime = ($(""#txtDownTime"").val() == """") ? 0 : $(""#txtDownTime"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        /");
            // Both cases build the same string: every field is single-quoted except ID, which is
            // written as a bare number. Case 2 reads localStorage.item, which DisplayEditData
            // writes, so an update depends on a row having been loaded first. When the stored and
            // typed descriptions match after trimming and upper-casing, as with "Lane A" and "lane
            // a", checkDupli becomes false and the duplicate check is skipped.
            WriteLiteral(@"/ when changes make on ui then check for duplicate in database.

        switch (OperationType) {
            case 1: { jsonData = ""{'MTTHTID':'"" + mtthtid + ""','HTypeID':'"" + hTypeId + ""', 'Description':'"" + esc(laneConfig) + ""','IsUPReq':'"" + isUp + ""','IsMSelection':'"" + multiSelect + ""','IsSLA':'"" + isSLA + ""','IsLaneConfig':'"" + isLaneConfig + ""','HType':'"" + hType + ""','IsCritical':'"" + isCritical + ""','IsPenalty':'"" + isPenalty + ""','PermissibleDownTime':'"" + downTime + ""','DefaultStatus':'"" + defaultStatus + ""','Active':'"" + status + ""','ID':"" + configId + ""}""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == laneConfig.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'MTTHTID':'"" + mtthtid + ""','HTypeID':'"" + hTypeId + ""', 'Description':'"" + esc(laneConfig) + ""','IsUPReq':'"" + isUp + ""','IsMSelection':'"" + multiS");
            // SaveUpdateData's return value is compared directly with "success". On success the
            // page goes back to create mode: the optional groups are hidden, the dropdown is
            // rebound, save mode is restored and txtStatus returns to 0, so the next save carries
            // ID 0.
            WriteLiteral(@"elect + ""','IsSLA':'"" + isSLA + ""','IsLaneConfig':'"" + isLaneConfig + ""','HType':'"" + hType + ""','IsCritical':'"" + isCritical + ""','IsPenalty':'"" + isPenalty + ""','PermissibleDownTime':'"" + downTime + ""','DefaultStatus':'"" + defaultStatus + ""','Active':'"" + status + ""','ID':"" + configId + ""}""; break;
            }
        }
        var result = SaveUpdateData(jsonData, OperationType, ""/Admin/LaneConfigType/SaveUpdateConfig"", checkDupli);
        if (result == ""success"") {
            $("".divShowControls"").hide();
            BindDDL(""ddlConfigType"", ""tollxpert"", 18, true);
            FormSaveMode(); $(""#txtStatus"").val(0);
        }
    }

    /// displayEditData To bind ui controls with data.
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        if ($.trim(editRow.HTypeID + ""-"" + editRow.MTTHTID) == ""2-18"") {
            $('.divShowControls').show();
        } else if ($.trim(editRow.HTypeID + ""-"" + editRow.MTTHTID) == ""3-18"") {
            $('.divShowControl");
            // Setting the dropdown with .val() below does not fire its change handler, so this
            // function repeats the same "2-18" / "3-18" / other visibility logic itself. It then
            // records the row's description in localStorage.item, which the duplicate test in
            // SaveUpdateConfig uses. It also puts the row ID into txtStatus and copies each
            // checkbox flag from the row as is.
            WriteLiteral(@"s').show();
            $('#divHardwareType').hide();
            $('#divDefaultStatus').hide();
            $('#divShowControlsPermissible').hide();
            $('#divShowControlsHardware').hide();
        }
        else {
            $('.divShowControls').hide();
        }
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is LaneConfigID
        $(""#ddlConfigType"").val($.trim(editRow.HTypeID + ""-"" + editRow.MTTHTID));
        $(""#txtLaneConfig"").val($.trim(editRow.Description));
        $(""#chkMultiSelect"")[0].checked = editRow.IsMSelection;
        $(""#chkIsSLA"")[0].checked = editRow.IsSLA;
        $(""#chkLaneConfig"")[0].checked = editRow.IsLaneConfig;
        $(""#chkIsCritical"")[0].checked = editRow.IsCritical;
        $(""#chkIsPenalty"")[0].checked = editRow.IsPenalty;
        $(""input[name='upRequired'][value='"" + editRow.IsUPReq + ""']"").prop(""checked"", true);
        $(""input[name='defaultSt'][v");
            // Each radio group is set by matching its value attribute to the row field. If no
            // radio has that value, the selector matches nothing and the earlier choice stays
            // checked. Afterwards the save button is relabelled "Update", the back button is shown
            // and cancel is hidden.
            WriteLiteral(@"alue='"" + editRow.DefaultStatus + ""']"").prop(""checked"", true);
        $(""input[name='hardwareType'][value='"" + editRow.HType + ""']"").prop(""checked"", true);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $(""#txtDownTime"").val(editRow.PermissibleDownTime);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        GetCurrentPageNameEdit();
        //$("".HeadTitle"").html(""<strong>Edit Lane Config Type</strong>"");
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are filled by the view activation step before ExecuteAsync
        /// runs. Their private setters keep page code from replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url provides the URL helper for the page. None of the literal output above uses it.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component is the view component helper, which can render view components from the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json is the JSON helper, which can serialise values into the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic, which matches the page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
