/*
 * Renders the add/edit form for a TAMS cashup process: process name, short name, a scrollable list
 * of TAMS pages, verification and plaza-balance flags, an authorization role shown only when
 * verification is ticked, and an active/inactive status. On ready, the script rebuilds the page
 * checkboxes from /TAMS/CashupProcess/GetTamsPageList, requests the stored layout and fills the
 * role list. DisplayEditData loads a row into the fields and keeps its description in
 * localStorage. SaveUpdateCashup validates, builds a single-quoted payload string and posts it,
 * using that stored description to decide the duplicate flag. The form can also be rearranged by
 * drag and drop and its HTML saved as a layout.
 */
#pragma checksum "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\CreateCashup.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "c33240319af6d8839f04112e201024dbd82da868"
namespace AspNetCore {
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "c:\GarteTiaV2.3\tms-webapp\Areas\TAMS\Views\CashupProcess\CreateCashup.cshtml"
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    /// <summary>
    /// Ties this class to the view path /Areas/TAMS/Views/CashupProcess/CreateCashup.cshtml
    /// together with a SHA1 checksum of that view.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c33240319af6d8839f04112e201024dbd82da868", @"/Areas/TAMS/Views/CashupProcess/CreateCashup.cshtml")]
    public class Areas_TAMS_Views_CashupProcess_CreateCashup : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// These properties are marked for injection by the Razor view activator before
        /// ExecuteAsync runs; the private setters keep other code from replacing them.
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
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page's style, scripts and markup in order with no await and no server values,
        /// which is why warning 1998 is switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetPageList runs before the checkbox click binding, so the handler attaches to the
            // rebuilt checkboxes rather than the static ones written further down; the handler
            // itself only parses the id. GetUILayout receives the key CashupProcess, the same key
            // the Update UI button reloads after saving. BindComboData fills ddlAuthoRole from
            // MUserRole using the filter string given.
            WriteLiteral("\r\n<style type=\"text/css\">\r\n    #divTamsPageSelection div{margin-top:6px;padding-left:5px;}\r\n</style>\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetPageList();\r\n        $(\"#divTamsPageSelection input[type='checkbox']\").on(\"click\", function () {\r\n            var checkboxID = parseInt(this.id);\r\n            if (this.checked == true) {\r\n                //$(\"#divTamsPageSelection input[type='checkbox']\").each(function () {\r\n                //    if (parseInt(this.id) < checkboxID) {\r\n                //        this.checked = true;                       \r\n                //    }\r\n                //});\r\n                //alert(this.name);\r\n            }\r\n            //$(\"#divTamsPageSelection input[type='checkbox']\").each(function () {\r\n            //    if (parseInt(this.id) > checkboxID) {\r\n            //        this.checked = false;\r\n            //    }\r\n            //});\r\n        });\r\n        GetUILayout(\"CashupProcess\");\r\n        FormSaveMode();\r\n        BindComboData(\"ddlAu");
            // Save runs IsValidControl and, if it passes, SaveUpdateCashup(2) in both branches, so
            // each save sends the operation-2 payload with ID and ProcessPage. txtStatus keeps its
            // default 0 unless DisplayEditData has set it. keypress on both name boxes calls
            // validName with the box id and its message. Update UI saves the current form HTML and
            // then reloads the layout under the same key.
            WriteLiteral("thoRole\", \"UserRoleID\", \"Description\", \"MUserRole\", \"Active=1 and isApproved=1 and IsApprover=1\");\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateCashup(2);\r\n                } else {\r\n                    SaveUpdateCashup(2);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtShortDesc\").keypress(function (event) {\r\n            validName(\"txtShortDesc\", \"Only characters allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveCashupLayout();\r\n            GetUILayout(\"CashupProcess\");\r\n        });\r\n\r\n\r\n        //$(\"#formActionButton\").on(\"click\", function () {\r\n        //     $(\"#divAuth\").hide();\r\n   ");
            // The verification handler is delegated from document, so it keeps working if the
            // form's HTML is replaced. It shows divAuth when the clicked box is ticked and hides
            // it otherwise.
            WriteLiteral("     // });\r\n\r\n        // ----Show/hide Dropdown according to checkbox.----------\r\n        $(document).on('click', 'input[name=verification]', function (event) {\r\n            var checkbox = $(\"input[name='verification']:checked\").val();\r\n            if (event.currentTarget.checked == false) {\r\n                $(\"#divAuth\").hide();\r\n            }\r\n            else {\r\n                $(\"#divAuth\").show();\r\n            }\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CashupProcessForm2\"");
            // This attribute pair writes an empty class attribute on the header form.
            BeginWriteAttribute("class", " class=\"", 2656, "\"", 2664, 0);
            EndWriteAttribute();
            // btnResetUI starts hidden. The edit handler makes the fields draggable, slides down
            // btnUpdateUI and btnResetUI, and hides btnEditUI, btnSave and btnCancelForm. It also
            // borders every .drophere, shows hidden columns and shows the edit icons. Reset is
            // delegated from CashupProcessForm2 and reloads the page.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Cashup Process</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/TAMS/CashupProcess\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!----------------------------");
            // SaveCashupLayout saves only the inner HTML of CashupProcessForm, so the header form
            // above is never part of the stored layout.
            WriteLiteral(@"------------------------------>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""CashupProcessForm""");
            BeginWriteAttribute("class", " class=\"", 3987, "\"", 3995, 0);
            EndWriteAttribute();
            // txtStatus holds the ID of the record being edited and txtPageID its page id; both
            // start at 0 and DisplayEditData overwrites them. Each field sits in a .draghere
            // inside a .drophere so it can be moved. ShowModel receives the edit icon element,
            // whose id names the field.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
                <input type=""hidden"" class=""txtPageID"" id=""txtPageID"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""CashupProcessMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Process Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>");
            // Both name inputs render disabled, with limits of 30 and 10 characters;
            // ShortNameValidate later compares the two.
            WriteLiteral("\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtDescription\" maxlength=\"30\" required disabled />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ShortDesc\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Short Name</label>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ShortDesc\" onclick=\"ShowModel(this)\"></span>");
            // These six static checkboxes (ids 1 to 6, names 10 to 15) remain only when GetData
            // returns null, because GetPageList otherwise empties divTamsPageSelection and
            // rebuilds it. On save, the name attributes of the ticked boxes, not their ids, become
            // ProcessPage.
            WriteLiteral("\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtShortDesc\" maxlength=\"10\"  disabled/>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third w3-right\" style=\"position:relative;\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div id=\"divTamsPageSelection\" class=\"w3-padding-16\" style=\"max-height:400px;overflow:scroll;\">\r\n                                    <span>TAMS Process Execute Till :</span>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"1\"  name=\"10\"/> &emsp;page one </div>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"2\" name=\"11\"/> &emsp;page two</div>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"3\" name=\"12\"/> &emsp;page three</div>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"4\" name=\"13\"/> &emsp;page four</div>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"5\" name=\"14\"/> &emsp;page five</div>\r\n                                    <div><input type=\"checkbox\" class=\"page\" id=\"6\" name=\"15\"/> &emsp;page six</div>\r\n                                </div>                               \r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                              \r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                            \r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Is Verification Req</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"checkbox\" name=\"verification\" />&nbsp; \r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\" id=\"divAuth\" hidden>\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere AuthoRole\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Authorization Role</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"AuthoRole\" onclick=\"ShowModel(this)\"></span>");
            // ddlAuthoRole has no options here; BindComboData fills it on ready. IsValidControl
            // treats a value of 0 as no role chosen.
            WriteLiteral(@"
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlAuthoRole"">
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
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    ");
            // The Plaza checkbox has no value attribute, so jQuery's val() returns on when it is
            // ticked. SaveUpdateCashup maps that to 1 and anything else, including undefined when
            // unticked, to 0.
            WriteLiteral(@"<label>Is Plaza Balance</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""Plaza"" />&nbsp;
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
            ");
            // Active (value 1) is preselected. DisplayEditData later ticks whichever radio's value
            // equals the row's Active.
            WriteLiteral(@"            <div class=""drophere"">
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
               ");
            // GetPageList requests every row with the filter 1=1. Each row becomes a checkbox with
            // id ID and name PageID, ticked when Active is 1 and labelled with ID and Description
            // between em spaces. For example, {ID:2, PageID:11, Description:Count, Active:1} gives
            // a ticked box id 2, name 11, text 2. Count. SaveCashupLayout replaces quotes with ~
            // and angle brackets with parentheses, so <div class="x"> is stored as (div
            // class=~x~), then calls SaveUILayout with 1.
            WriteLiteral(@"     </div>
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
    function GetPageList() {
        var result = GetData(""/TAMS/CashupProcess/GetTamsPageList"", ""1=1"", false);
        if (result != null) {
            $(""#divTamsPageSelection"").empty();
            $(""#divTamsPageSelection"").append(` <span>TAMS Process Execute Till :</span>`);
            $(result).each(function () {
                var pageItem = $(""<div></div>"");
                var pageCheckbox = $(""<input type='checkbox' class='page' />"").attr(""id"", this.ID).attr(""name"", this.PageID);
                if (this.Active == 1)
                    pageCheckbox.attr(""checked"", this.Active);
                pageItem.append(pageCheckbox).append(document.createTextNode("" \u2003"" + this.ID + "". \u2003"" + this.Description + "" ""));
                $(""#divTamsPageSelection"").append(pageItem);
            });
        }
    }
    function SaveCashupLayout() {
        var HtmlData = $(""#CashupProcessForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#CashupProcessForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
            // Each check runs only while status is still true, so the first failure's message is
            // the one shown. With verification ticked (val() is on), a role value of 0 fails and
            // focuses the dropdown; unticked, no role is needed. SaveUpdateCashup then collapses
            // whitespace runs and trims, so "  Cash   Up " becomes "Cash Up".
            WriteLiteral(@"if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = ShortNameValidate(""txtDescription"", ""txtShortDesc"", ""Short description should be less than or equal to description"");

        if (status == true) {
            if ($(""input[name='verification']:checked"").val() == ""on"") {
                if ($(""#ddlAuthoRole"").val() == 0) {
                    Message(""Authorization role required"", ""Alert"");
                    $(""#ddlAuthoRole"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
            else {
                status = true;
            }
        }

        return status;
    }

    function SaveUpdateCashup(OperationType) {        
        var jsonData = """";
        var checkDupli = true;
        var cashupId = $(""#txtStatus"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').t");
            // An empty short name is sent as the text NULL, which DisplayEditData recognises when
            // loading a row. verification and Plaza become "1" or "0". When verification is off,
            // the dropdown is set to 0 before roleId is read again. updatePageID joins each ticked
            // box's name with commas and then drops the last character: names 10 and 12 give
            // "10,12," and then "10,12"; with nothing ticked it stays empty.
            WriteLiteral(@"rim();
        var shortDesc = ($(""#txtShortDesc"").val() == """") ? ""NULL"" : $(""#txtShortDesc"").val().replace(/\s+/g, ' ').trim();
        var verification = ($(""input[name='verification']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var Plaza = ($(""input[name='Plaza']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var pageID = $(""#txtPageID"").val();
        if (verification == 1) {
            var roleId = $(""#ddlAuthoRole"").val();
        }
        else {
            var roleId = $(""#ddlAuthoRole"").val(0);
        }
        var roleId = $(""#ddlAuthoRole"").val();
        var status = $(""input[name='status']:checked"").val();
    //---------------------
        var updatePageID = """";
        $(""#divTamsPageSelection input[type='checkbox']"").each(function () {
            if (this.checked == true) {
                updatePageID += (this.name + "","");
            }
        });

        updatePageID = updatePageID.slice(0, -1);
        
        // when changes make on ui then check for duplica");
            // Operation 1 builds a payload without MPageID, ID and ProcessPage, while operation 2
            // includes them. For operation 2, localStorage.item || 0 makes JSON.parse return 0
            // when nothing is stored, so Description is undefined and checkDupli stays true. When
            // the stored description equals the current one, ignoring case and outer spaces,
            // checkDupli is passed to SaveUpdateData as false.
            WriteLiteral(@"te in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Description':'"" + description + ""','ShortDescription':'"" + shortDesc + ""','Active':'"" + status + ""','IsVerificationReq':'"" + verification + ""','IsPlazaBalanceUpdate':'"" + Plaza + ""','AuthoRoleID':'"" + roleId + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item||0).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'Description':'"" + description + ""','ShortDescription':'"" + shortDesc + ""','Active':'"" + status + ""','IsVerificationReq':'"" + verification + ""','IsPlazaBalanceUpdate':'"" + Plaza + ""','AuthoRoleID':'"" + roleId + ""','MPageID':'"" + pageID + ""','ID':"" + cashupId + "",'ProcessPage': '"" + updatePageID + ""'}""; break;
            }
        }       
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/TAMS/CashupProcess/SaveUpdateCashup""");
            // Only a success result resets every form on the page, calls TextBoxFocus and hides
            // divAuth; any other result leaves the entered values in place. DisplayEditData first
            // checks whether ddlAuthoRole has an option matching the row's AuthoRoleID. It then
            // stores the row's Description in localStorage.item for the duplicate test in
            // SaveUpdateCashup.
            WriteLiteral(@", checkDupli, false, false);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
            $(""#divAuth"").hide();
        }

    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        var exists = false;
        $('#ddlAuthoRole option').each(function () {
            if (this.value == editRow.AuthoRoleID) {
                exists = true;
                return false;
            }
        });
        $()
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MTAMSCPID
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtPageID"").val($.trim(editRow.PageID));
        (editRow.ShortDescription == ""NULL"") ? $(""#txtShortDesc"").val() : $(""#txtShortDesc"").val($.trim(editRow.ShortDescription));
        $(""input[name=");
            // IsVerificationReq and IsPlazaBalanceUpdate go straight to prop("checked"), so 1/0
            // and true/false both work. The role is set only when verification is 1, falling back
            // to 0 when the row's role is not in the list. The Active value selects the matching
            // status radio, and the save button text and heading switch to edit wording.
            WriteLiteral(@"'verification']"").prop(""checked"", editRow.IsVerificationReq);
        $(""input[name='Plaza']"").prop(""checked"", editRow.IsPlazaBalanceUpdate);
        if ((editRow.IsVerificationReq == 1)) {
            $(""#divAuth"").show();
            if (exists == true) { $(""#ddlAuthoRole"").val($.trim(editRow.AuthoRoleID)); } else { $(""#ddlAuthoRole"").val($.trim(0))}
        }
        else { $(""#divAuth"").hide(); }
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Cashup Process</strong>"");
       
    }
</script>
");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
