/*
 * Renders the Add New Modules Page screen as one HTML response, written by ExecuteAsync in this
 * order: a script block, a header form, the entry form, a second script block and a stylesheet. In
 * the browser, choosing a module loads its groups, and choosing a group loads the existing page
 * names and orders for that module and group. Save validates the fields and posts them to
 * /Configuration/ModulesPage/SaveUpdateModulesPage. The hidden #txtStatus field and
 * localStorage.item carry state from DisplayEditData, which fills the form for editing, into that
 * save path. The layout of the fields can be dragged, saved through SaveUILayout and reloaded
 * through GetUILayout.
 */
#pragma checksum "/Areas/Configuration/Views/ModulesPage/CreatePage.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "afc9a6b1037bd12bdf2ab32f1fad7160e9c65357"
namespace AspNetCore
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 1 "/Areas/Configuration/Views/ModulesPage/CreatePage.cshtml"

    #line default
    #line hidden

    #line 2 "/Areas/Configuration/Views/ModulesPage/CreatePage.cshtml"

    #line default
    #line hidden

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"afc9a6b1037bd12bdf2ab32f1fad7160e9c65357", @"/Areas/Configuration/Views/ModulesPage/CreatePage.cshtml")]
    public class Areas_Configuration_Views_ModulesPage_CreatePage : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page by appending literal chunks to the response in document order. It
        /// awaits nothing, which is why warning 1998 (an async method without await) is switched
        /// off around it. Reordering the chunks moves markup within the page, and the scripts
        /// depend on that order; see the second script block.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Both the ready callback and the $(function) Escape handler wait until the document
            // is parsed, so this script can come before the form markup and still find
            // #ddlModuleName and the rest. Choosing module 3 enables #ddlGroupName and loads
            // groups with the filter "moduleId = 3". A value of 0, or any non-numeric value, fails
            // id > 0, so the group box is disabled and set back to 0. #ddlGroupName gets four
            // change handlers, which jQuery runs in binding order: page names, page orders, then
            // the two eye icons. Save runs IsValidControl first, then lets the #txtStatus value
            // choose operation type 2 or 1.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""ModulesPage"");
        FormSaveMode();

        $(""#ddlModuleName"").on(""change"", function () { var id = $(""#ddlModuleName"").val(); if (id > 0) { $(""#ddlGroupName"").removeAttr(""disabled""); BindComboData(""ddlGroupName"", ""groupId"", ""Description"", ""mmodulesgroups"", ""moduleId = "" + id); } else { $(""#ddlGroupName"").attr(""disabled"", true); $(""#ddlGroupName"").val(0); } });
        //BindComboData(""ddlModuleName"", ""moduleId"", ""modulename"", ""mmodules"", ""Active=1 and isApproved=1"");
        BindDDL(""ddlModuleName"", ""module"");
        BindDDL(""ddlGroupName"", ""modulegroups"");
        //BindComboData(""ddlGroupName"", ""groupId"", ""description"", ""mmodulesgroups"", ""Active=1 and isApproved=1"");

        $(""#ddlGroupName"").on(""change"", function () {
            var idm = $(""#ddlModuleName"").val();
            var idg = $(""#ddlGroupName"").val();
            if (idg > 0) {
                $(""#ddlPage""); BindComboData(""ddlPage"", ""pageId"", ""description"", ""mmodulespage"", ""ModuleID="" + idm + "" And GroupID="" + idg + "" "");
            } else { $(""#ddlPage""); $(""#ddlPage"").val(0); }
        });

        $(""#ddlGroupName"").on(""change"", function () {
            var idm = $(""#ddlModuleName"").val();
            var idg = $(""#ddlGroupName"").val();
            if (idg > 0) {
                $(""#ddlPageOrder""); BindComboData(""ddlPageOrder"", ""pageId"", ""PageOrder"", ""mmodulespage"", ""ModuleID="" + idm + "" And GroupID="" + idg + "" "");
            } else { $(""#ddlPageOrder""); $(""#ddlPageOrder"").val(0); }
        });

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateModulePage(2);
                } else {
                    SaveUpdateModulePage(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtPageUrl"").keypress(function (event) {
            ValidateAddress(""txtPageUrl"", ""Special characters not allowed except ()+-;:.,/"", event);
        });
        $(""#txtDescription"").keypress(function (event) {
            validName(""txtDescription"", ""Only characters allowed"", event);
        });
        $(""#txtPageOrder"").keypress(function (event) {
            validNumber(""txtPageOrder"", ""Only numeric values are allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveModulePageLayout();
            GetUILayout(""ModulesPage"");
        });

        //$(""#formActionButton"").click(function () {
        //    $(""#divPageDtl"").hide();
        //    $(""#getPage"").hide();
        //    $(""#divOrderDtl"").hide();
        //    $(""#getOrder"").hide();
        //});

        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlGroupName"").on('change', function () {
            $(""#ddlPage option[value='0']"").remove();
            var ddlValue = $(""#ddlGroupName"").val();
            if (ddlValue != ""0"") {
                $(""#txtDescription"").css(""width"", ""212px"");
                $(""#getPage"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getPage"").hide();
                $(""#divPageDtl"").hide();
                $(""#txtDescription"").css(""width"", ""220px"");
            }
        });

        $(""#getPage"").click(function () {
            $(""#divPageDtl"").show();
        });
        // -----------------------end----------------------------


        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlGroupName"").on('change', function () {
            $(""#ddlPageOrder option[value='0']"").remove();
            var ddlValue = $(""#ddlGroupName"").val();
            if (ddlValue != ""0"") {
                $(""#txtPageOrder"").css(""width"", ""212px"");
                $(""#getOrder"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getOrder"").hide();
                $(""#divOrderDtl"").hide();
                $(""#txtPageOrder"").css(""width"", ""220px"");
            }
        });

        $(""#getOrder"").click(function () {
            $(""#divOrderDtl"").show();
        });
        // -----------------------end----------------------------

    });


    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divPageDtl"").hide(400).animate({
                    duration: 1200
                });
                $(""#divOrderDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ModulesPageForm2""");
            // Emits a class attribute on the header form with no value parts (the final 0), so it
            // renders as an empty class="".
            BeginWriteAttribute("class", @" class=""", 5059, @"""", 5067, 0);
            // Closes that attribute; each BeginWriteAttribute is paired with an EndWriteAttribute
            // before further output is written.
            EndWriteAttribute();
            // Ends the header form tag and writes its title and layout icons. #btnEditUI starts
            // visible and #btnResetUI starts hidden; the edit handler in the second script reveals
            // the reset and update icons. The title label has class HeadTitle, whose text
            // DisplayEditData replaces with Edit Modules Page. The back link is a fixed path.
            // #showUIModal is written empty, and #divMessage holds #lblMessage with a close span
            // that calls Hide(). The entry form #ModulesPageForm opens last; its inner HTML is
            // what SaveModulePageLayout stores.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Modules Page</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/ModulesPage"">< Back to List</a></span>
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
        <form method=""post"" id=""ModulesPageForm""");
            // The same empty class attribute as on the header form, here on #ModulesPageForm.
            BeginWriteAttribute("class", @" class=""", 6393, @"""", 6401, 0);
            // Ends that attribute before the form body is written.
            EndWriteAttribute();
            // Every row has three .w3-third cells, and each cell holds a .drophere containing a
            // .draghere. Only the first cell holds a field; the empty ones are free slots for
            // drag-and-drop. Each filled .draghere has a class equal to the id of its edit icon,
            // such as ModuleName, and ShowModel receives that icon. #txtStatus starts at 0 and
            // holds the page ID after DisplayEditData runs. #ddlGroupName stays disabled until a
            // module is picked. #txtPageOrder accepts two characters, so orders go up to 99, and
            // the zero check rejects both 0 and 00. The Active radio (value 1) is checked by
            // default, and its value is sent as Active.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ModulesPageMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ModuleName"">
                                <div class=""w3-col s4"">
                                    <label>Module Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ModuleName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlModuleName"">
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
                            <div class=""draghere GroupName"">
                                <div class=""w3-col s4"">
                                    <label>Group Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""GroupName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlGroupName"" disabled>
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
                            <div class=""draghere PageUrl"">
                                <div class=""w3-col s4"">
                                    <label>Page URL</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""PageUrl"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPageUrl"" maxlength=""100"" required />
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
                                    <label>Page Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""100"" required />
                                    <i id=""getPage"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view page name list"">
                                        <span class=""fa fa-eye""></span>
                                    </i>
                                    <div id=""divPageDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>Page Name</label>
                                        <select id=""ddlPage"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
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
                            <div class=""draghere PageOrder"">
                                <div class=""w3-col s4"">
                                    <label>Page Order</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PageOrder"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPageOrder"" maxlength=""2"" required />
                                    <i id=""getOrder"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view page order list"">
                                        <span class=""fa fa-eye ng-scope""></span>
                                    </i>
                                    <div id=""divOrderDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>Page Order</label>
                                        <select id=""ddlPageOrder"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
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

");
            // Unlike the first block, these bindings run as soon as the script is parsed. That
            // works only because the header form and #btnEditUI are already written above; moving
            // this block earlier would leave them unbound. SaveModulePageLayout turns <label
            // class="x"> into (label class=~x~) before calling SaveUILayout. IsValidControl stops
            // at the first failing check, so only one message shows at a time.
            // SaveUpdateModulePage collapses whitespace ("  Home   Page " becomes "Home Page") and
            // backslash-escapes \ and ' because the payload is single-quoted. Type 2 reads
            // localStorage.item, so DisplayEditData must run first; an unchanged PageName skips
            // the duplicate check.
            WriteLiteral(@"<script type=""text/javascript"">
    function SaveModulePageLayout() {
        var HtmlData = $(""#ModulesPageForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ModulesPageForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        if (status == true) status = RequiredDropdown(""ddlModuleName"", ""Module name required"");
        if (status == true) status = RequiredDropdown(""ddlGroupName"", ""Group name required"");
        // if (status == true) status = RequiredValue(""txtPageUrl"", ""Page url required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Page name required"");
        if (status == true) status = RequiredValue(""txtPageOrder"", ""Page order required"");

        if (status == true) {
            var order = $(""#txtPageOrder"").val();
            if ($(""#txtPageOrder"").val() != """") {
                if (order == 0) {
                    Message(""Page order can not be 0"", ""Alert"");
                    $(""#txtPageOrder"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveUpdateModulePage(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var pageId = $(""#txtStatus"").val();
        var moduleId = $(""#ddlModuleName"").val();
        var groupId = $(""#ddlGroupName"").val();
        var pageUrl = $(""#txtPageUrl"").val().replace(/\s+/g, ' ').trim();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var pageOrder = $(""#txtPageOrder"").val();
        var status = $(""input[name='status']:checked"").val();
        var pageUrlJson = pageUrl.replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"");
        var descriptionJson = description.replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"");

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ModuleID':'"" + moduleId + ""','GroupID':'"" + groupId + ""','Active':'"" + status + ""','PageUrl':'"" + pageUrlJson + ""','PageName':'"" + descriptionJson + ""', 'PageOrder':'"" + pageOrder + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).PageName != undefined) {
                    if (JSON.parse(localStorage.item).PageName.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'PageUrl':'"" + pageUrlJson + ""','PageName':'"" + descriptionJson + ""','PageOrder':'"" + pageOrder + ""','Active':'"" + status + ""','ModuleID':'"" + moduleId + ""','GroupID':'"" + groupId + ""','ID':"" + pageId + ""}""; break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/ModulesPage/SaveUpdateModulesPage"", checkDupli, false, false);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        
        localStorage.item = JSON.stringify({ ""PageName"": editRow.PageName });
        BindComboData(""ddlGroupName"", ""groupId"", ""Description"", ""mmodulesgroups"", ""moduleId = "" + editRow.ModuleID);
        BindComboData(""ddlModuleName"", ""moduleId"", ""modulename"", ""mmodules"");
     //   BindComboData(""ddlGroupName"", ""groupId"", ""description"", ""mmodulesgroups"");
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is PageID
        $(""#ddlModuleName"").val($.trim(editRow.ModuleID));
        $(""#ddlGroupName"").val($.trim(editRow.GroupID));
        $(""#txtPageUrl"").val($.trim(editRow.PageUrl));
        $(""#txtDescription"").val($.trim(editRow.PageName));
        $(""#txtPageOrder"").val($.trim(editRow.PageOrder));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Modules Page</strong>"");
        GetCurrentPageNameEdit();
    }
</script>

");
            // Styles the two pop-up lists, #divPageDtl and #divOrderDtl, with the same rules
            // repeated under each id, so a change to one must be copied to the other. Each pop-up
            // is absolutely positioned with z-index 100 so it sits above the form. It is pulled
            // upward by margin-top -145px, placed 600px from the left of its positioned ancestor,
            // 20% wide and at least 120px tall, with a dark gradient background. The
            // ::-webkit-scrollbar rules take effect only in WebKit and Blink browsers; other
            // browsers keep their default scrollbar.
            WriteLiteral(@"<style>

    #divPageDtl {
        margin-top: -145px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 600px;
        border-width: 3px;
    }

    #divPageDtl {
        animation-direction: reverse;
    }

    #divPageDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 100;
    }

        /* width */
        #divPageDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divPageDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
        }

        /* Handle */
        #divPageDtl ::-webkit-scrollbar-thumb {
            background: black;
            border-radius: 8px;
        }


    #divOrderDtl {
        margin-top: -145px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 600px;
        border-width: 3px;
    }

    #divOrderDtl {
        animation-direction: reverse;
    }

    #divOrderDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 100;
    }

        /* width */
        #divOrderDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divOrderDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
        }

        /* Handle */
        #divOrderDtl ::-webkit-scrollbar-thumb {
            background: black;
            border-radius: 8px;
        }
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the Razor view activator through property injection before the page runs;
        /// nothing in this class sets it, because the setter is private. It provides model
        /// expressions for tag helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected the same way. The markup and scripts here write their links and the
        /// save endpoint as fixed paths, so a route change means editing those strings directly.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper, injected alongside the others, used for invoking view components
        /// from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper, injected with the rest. The payloads sent by the scripts here are built by
        /// string concatenation in the browser.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the dynamic model, matching RazorPage&lt;dynamic&gt;; like the
        /// other injected properties, it is assigned before ExecuteAsync writes any output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
