/*
 * Renders the Lane Login Mode create and edit page as one fixed block of HTML, jQuery script and
 * CSS, with no model data. ExecuteAsync writes that block in order: the document-ready handlers,
 * the header with its layout-editing icons, the drag-and-drop form, the save and edit functions,
 * and the popup styles. The browser script depends on shared helpers defined elsewhere on the
 * site, such as GetUILayout, BindComboData, SaveUpdateData and SaveUILayout. DisplayEditData and
 * SaveUpdateLaneLogin pass state to each other through the hidden txtStatus field and two
 * localStorage entries. Edit mode works only if DisplayEditData runs before Save is clicked.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\_ViewImports.cshtml"

#line default
#line hidden
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;

#line 1 "C:\mydoc\git\IXTARO-UAT\tms-webapp\Areas\Configuration\Views\LaneLogin\CreateLaneLogin.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
    /// <summary>
    /// Ties this class to its view source by a SHA1 checksum, so the runtime can tell when the view
    /// no longer matches.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"15f1d3aeaf1f121027ac29f1a1520144ec02b126", @"/Areas/Configuration/Views/LaneLogin/CreateLaneLogin.cshtml")]
    public class Areas_Configuration_Views_LaneLogin_CreateLaneLogin : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Each WriteLiteral call appends its text to the response in the order shown, so the
        /// page's markup order is exactly this sequence. The method awaits nothing, which is why
        /// warning 1998 is turned off around it, and it completes synchronously.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // On ready, the page loads the saved control layout for "LaneLogin" before any handler
            // is bound. Choosing a lane operation type above 0 refills ddlDesc with descriptions
            // from mlaneloginmode filtered by that type. Choosing type 2, for example, sends the
            // filter "LaneOptTypeID = 2". Save runs IsValidControl first and picks the operation
            // from the hidden txtStatus value. The Description text box is checked on every key
            // press.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"LaneLogin\");\r\n        FormSaveMode();\r\n\r\n        $(\"#ddlLaneOptType\").on(\"change\", function () {\r\n            var id = $(\"#ddlLaneOptType\").val();\r\n            if (id > 0) {\r\n                $(\"#ddlDesc\"); BindComboData(\"ddlDesc\", \"LaneOptModeID\", \"Description\", \"mlaneloginmode\", \"LaneOptTypeID = \" + id);\r\n            } else { $(\"#ddlDesc\"); $(\"#ddlDesc\").val(0); }\r\n        });\r\n\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateLaneLogin(2);\r\n                } else {\r\n                    SaveUpdateLaneLogin(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        });\r\n");
            // Update UI saves the current arrangement and then reads it back, so the form shows
            // the stored layout at once. This second change handler on ddlLaneOptType runs after
            // the first one on every change. It drops the "0" option from ddlDesc, shows the eye
            // icon and narrows the text box when a real type is chosen, and hides both again for
            // the placeholder.
            WriteLiteral(@"        $(""#txtShortDesc"").keypress(function (event) {
            validName(""txtShortDesc"", ""Only characters allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveLaneLoginLayout();
            GetUILayout(""LaneLogin"");
        });

        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlLaneOptType"").on('change', function () {
            $(""#ddlDesc option[value='0']"").remove();
            var ddlValue = $(""#ddlLaneOptType"").val();
            if (ddlValue != ""0"") {
                $(""#txtDescription"").css(""width"", ""212px"");
                $(""#getDesc"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getDesc"").hide();
                $(""#divDescDtl"").hide();
                $(""#txtDescription"").css(""width"", ""220px"");
            }
        });

        $(""#getDesc"").click(function () {
            $(""#divDescDtl"").show();
        });
        // ------------------");
            // Clicking anywhere in the form action area closes the description popup and hides its
            // eye icon. A handler on the whole document closes the popup with a 400 ms hide when
            // Escape is pressed, whichever control has focus. LaneLoginForm2 is the header form
            // that holds the layout icons, and the reset handler below is delegated through it.
            WriteLiteral(@"-----end----------------------------

        $(""#formActionButton"").click(function () {
            $(""#divDescDtl"").hide();
            $(""#getDesc"").hide();
        });

    });

    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divDescDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneLoginForm2""");
            // The value count of 0 means no value parts are written, so the attribute renders as
            // an empty class="".
            BeginWriteAttribute("class", " class=\"", 2749, "\"", 2757, 0);
            EndWriteAttribute();
            // btnUpdateUI and btnResetUI start hidden and appear only after btnEditUI switches the
            // page into layout-editing mode. The back link returns to the Lane Login list.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Lane Login Mode</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LaneLogin"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!----------------------");
            // divMessage and lblMessage are where the shared save helpers show results.
            // LaneLoginForm is the form whose inner HTML SaveLaneLoginLayout stores as the layout.
            WriteLiteral("------------------------------------>\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"LaneLoginForm\"");
            BeginWriteAttribute("class", " class=\"", 4082, "\"", 4090, 0);
            EndWriteAttribute();
            // txtStatus starts at "0" and DisplayEditData overwrites it with the record ID of the
            // row being edited. Each drophere/draghere cell is a slot that makeDraggable lets the
            // user move fields between. The class names such as LaneOptType identify which field a
            // slot holds, and the edit icon passes its own id to ShowModel.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneLoginMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere LaneOptType"">
                                <div class=""w3-col s4"">
                                    <label>Lane Operation Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""LaneOptType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLaneOptType"">
                                        <option value=""0"">-SELECT-</option>
                                        <option ");
            // Values 1 and 2 are sent as LaneOptTypeID and also used as the filter for the
            // description list.
            WriteLiteral(@"value=""1"">Open</option>
                                        <option value=""2"">Close</option>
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
                  ");
            // Description allows at most 50 characters. The eye icon stays hidden until a type
            // other than 0 is selected. divDescDtl is the popup list that lets the user view the
            // descriptions already stored for the chosen type.
            WriteLiteral(@"          <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" />
                                    <i id=""getDesc"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected operation type description list"">
                                        <span class=""fa fa-eye""></span>
                                    </i>
                                    <div id=""divDescDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                  ");
            // ddlDesc shows three rows at a time and stays empty until BindComboData fills it
            // after a type is chosen.
            WriteLiteral(@"      <label>Description</label>
                                        <select id=""ddlDesc"" style="" overflow-y:scroll;"" size=""3"">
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
                    <div ");
            // Short Description allows at most 5 characters and is checked on each key press like
            // Description.
            WriteLiteral(@"class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ShortDesc"">
                                <div class=""w3-col s4"">
                                    <label>Short Description</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortDesc"" maxlength=""5"" />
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
    ");
            // The status radios share the name "status", so only one can be checked. Active (value
            // 1) is the default, and the checked value is sent as Active.
            WriteLiteral(@"                <div>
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
");
            // formActionButton is left empty here and is filled by the page's shared form scripts.
            WriteLiteral(@"                <div class=""w3-third"">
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

<script type=""text/javascript"">
    function SaveLaneLoginLayout() {
   ");
            // The layout HTML is stored with every double quote turned into "~", "<" into "(" and
            // ">" into ")". For example, <div class="x"> becomes (div class=~x~). Reset reloads
            // the page, which drops any unsaved drag changes. Edit mode makes the slots draggable,
            // swaps the edit icon for update and reset, hides Save and Cancel, outlines every slot
            // and shows every edit icon.
            WriteLiteral(@"     var HtmlData = $(""#LaneLoginForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LaneLoginForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
");
            // Only the lane operation type is required, so a record can be saved with empty
            // descriptions. SaveUpdateLaneLogin collapses runs of whitespace in both text boxes
            // and trims them, so "  Gate   A " becomes "Gate A". esc puts a backslash before each
            // backslash and single quote, because the payload is built with single-quoted values.
            // For example, it's becomes it\'s.
            WriteLiteral(@"        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlLaneOptType"", ""Lane operation type required"");
        return status;
    }

    function SaveUpdateLaneLogin(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var incidentTypeId = $(""#txtStatus"").val();
        var laneOptId = $(""#ddlLaneOptType"").val();
        var laneOptDesc = $(""#ddlLaneOptType option:selected"").text();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var shortDesc = $(""#txtShortDesc"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Lan");
            // Operation 1 builds an insert payload with no ID. Operation 2 adds the record ID from
            // txtStatus, unquoted. The duplicate check is turned off when the new description
            // matches the one DisplayEditData stored, ignoring case and outer spaces, so an
            // unchanged name does not clash with itself. The pre-edit row is read from
            // LaneLoginOldData for the history entry.
            WriteLiteral(@"eOptTypeID':'"" + laneOptId + ""','LaneOperationType':'"" + esc(laneOptDesc) + ""','Description':'"" + esc(description) + ""','ShortDescription':'"" + esc(shortDesc) + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'LaneOptTypeID':'"" + laneOptId + ""','LaneOperationType':'"" + esc(laneOptDesc) + ""','Description':'"" + esc(description) + ""','ShortDescription':'"" + esc(shortDesc) + ""','Active':'"" + status + ""','ID':"" + incidentTypeId + ""}"";
                oldLaneLoginData = localStorage.getItem('LaneLoginOldData');
break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/LaneLogin/SaveUpdateLaneLogin"", checkDupli, false, false);");
            // The change history is written only after a successful update, using the old row and
            // the record ID, and LaneLoginOldData is then removed. Any success resets every form
            // on the page. DisplayEditData is called from the grid with the chosen row. It saves
            // that row's description for the duplicate comparison and then copies each field into
            // its control.
            WriteLiteral(@"
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneLoginData, incidentTypeId); localStorage.removeItem('LaneLoginOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is LaneOptModeID
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtShortDesc"").val($.trim(editRow.ShortDescription));
        $(""#ddlLaneOptType"").val($.trim(editRow.LaneOptTypeID));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Login Mode</strong>"");
        GetCurrent");
            // The full row is stored as LaneLoginOldData so a later successful update can record
            // what changed. The styles place divDescDtl as an absolute, layered popup, 20% wide
            // and at least 120px tall, over the form.
            WriteLiteral("PageNameEdit();\r\n        localStorage.setItem(\"LaneLoginOldData\", JSON.stringify(editRow));\r\n    }\r\n</script>\r\n\r\n<style>\r\n\r\n    #divDescDtl {\r\n        margin-top: -94px;\r\n        padding: 15px;\r\n        padding-top: 18px;\r\n        padding-right: 10px;\r\n        border: 0px groove #3c6f82;\r\n        box-shadow: 0px 0px 0px 0px var(--q-green);\r\n        border-radius: 0px 20px 0px 20px;\r\n        left: 630px;\r\n        border-width: 3px;\r\n    }\r\n\r\n    #divDescDtl {\r\n        animation-direction: reverse;\r\n    }\r\n\r\n    #divDescDtl {\r\n        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);\r\n        min-height: 120px;\r\n        width: 20%;\r\n        position: absolute;\r\n        z-index: 100;\r\n    }\r\n\r\n    /* width */\r\n    #divDescDtl ::-webkit-scrollbar {\r\n        width: 15px;\r\n    }\r\n   \r\n    /* Track */\r\n    #divDescDtl ::-webkit-scrollbar-track {\r\n        box-shadow: inset 0 0 5px #e0d011;\r\n        border-radius: 8px;\r\n    }\r\n   \r\n    /* Handle */\r\n    #divDescDtl ::-webkit-s");
            // These rules style the scrollbar of the description list inside the popup.
            WriteLiteral("crollbar-thumb {\r\n        background: black;\r\n        border-radius: 8px;\r\n    }\r\n</style>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set by the view activator before ExecuteAsync runs.
        /// The setters are private, so page code cannot replace them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed on dynamic to match RazorPage&lt;dynamic&gt;, because this page has no
        /// model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
