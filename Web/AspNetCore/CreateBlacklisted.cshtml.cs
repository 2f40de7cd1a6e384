/*
 * Renders the admin page for adding or editing a blacklisted vehicle as a Razor page whose
 * ExecuteAsync writes, in order, a jQuery setup script, the form markup, a script of validation,
 * save, layout and edit-binding functions, and a style block. Input flows from the dropdowns and
 * text boxes through IsValidControl into SaveBlacklistedVehicleListData, which builds a
 * single-quoted object string and passes it with an operation type to SaveUpdateCloseTollingData.
 * DisplayEditData and the save path share three pieces of state: the hidden txtStatus value, the
 * class of lblCurrentPlazaDetail and localStorage.item. DisplayEditData writes them for an edit,
 * and the save reads them back.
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
    #line 3 "C:\GALRILOR_Jenkins_Folder\MultilaneMigrationJenkins\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The Razor host uses this SHA1 hash of the view source to tell whether this class still
    /// matches the current view file; the hash is tied to that file's exact contents.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cb55bd89f3d7d173987b5a8754fc049b647d0391", @"/Areas/Admin/Views/BlacklistedVehicleList/CreateBlacklisted.cshtml")]
    public class Areas_Admin_Views_BlacklistedVehicleList_CreateBlacklisted : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes every chunk of markup through WriteLiteral in a fixed order and never awaits, so
        /// it finishes synchronously; the disabled warning 1998 covers an async method with no
        /// await. The first script can refer to elements written later only because its body runs
        /// inside document.ready. The second script runs where it stands, after the form, so the
        /// elements it binds directly already exist.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // On ready, the page loads the saved layout, puts the form in save mode and fills the
            // project, class and blacklist dropdowns. When the blacklist changes, a value above
            // zero is joined with the class value to key the description list; for example, class
            // 3 and blacklist 7 give "3,7". The default "-Select-" option has no value attribute,
            // so val() returns its text, and "-Select-" > 0 is false, which resets ddlDesc to 0
            // instead.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"BlacklistedVehicleList\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlProjectName\", \"project\");\r\n        BindDDL(\"ddlClassName\", \"subclasses\");\r\n        BindDDL(\"ddlBlacklistName\", \"master\", 10);\r\n\r\n        $(\"#ddlBlacklistName\").on(\"change\", function () {\r\n            var id = $(\"#ddlClassName\").val();\r\n            var idb = $(\"#ddlBlacklistName\").val();\r\n            if (idb > 0) {\r\n                var _id = id + ',' + idb;\r\n                $(\"#ddlDesc\"); BindDDL(\"ddlDesc\", \"plazablacklistvehicle\", 0, true, _id);\r\n            } else { $(\"#ddlDesc\"); $(\"#ddlDesc\").val(0); }\r\n        });\r\n");
            // A save is attempted only after IsValidControl returns true, and the hidden txtStatus
            // value then picks operation type 2 or 1 for SaveBlacklistedVehicleListData. Keypress
            // handlers run the special-character check on description, vehicle number and tag ID
            // as the user types. A blur handler checks that the vehicle number starts with two
            // letters.
            WriteLiteral(@"
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveBlacklistedVehicleListData(2);
                } else {
                    SaveBlacklistedVehicleListData(1);
                }
            }
           
        });

        $(""#txtDescription"").keypress(function (event) {
            ValidateSplChar(""txtDescription"", ""Special characters not allowed"", event);
        });
        $(""#txtVehicleNumber"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNumber"", ""Special characters not allowed"", event);
        });
        $(""#txtVehicleNumber"").blur(function (event) {
            ValidateVehicle(""txtVehicleNumber"", ""First two letter should be alphabet"", event);
        });
        $(""#txtTagId"").keypress(function (event) {
            ValidateSplChar(""txtTagId"", ""Special char");
            // Update UI saves the current form layout and then requests the layout again. A second
            // change handler on ddlBlacklistName runs after the first on every change: it drops
            // the value-0 option from ddlDesc, shows the eye icon for any nonzero choice, and
            // hides both the icon and the popup when the choice returns to 0. Cancel hides the
            // icon and the popup as well, so a reset form does not leave them showing.
            WriteLiteral(@"acters not allowed"", event);
        });


        $(""#btnUpdateUI"").click(function () {
            SaveBlacklistedVehicleListLayout();
            GetUILayout(""BlacklistedVehicleList"");
        });

        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlBlacklistName"").on('change', function () {
            $(""#ddlDesc option[value='0']"").remove();
            var ddlValue = $(""#ddlBlacklistName"").val();
            if (ddlValue != ""0"") {
                $(""#getDesc"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getDesc"").hide();
                $(""#divDescDtl"").hide();
            }
        });

        $(""#getDesc"").click(function () {
            $(""#divDescDtl"").show();
        });
        // -----------------------end----------------------------

        $('#btnCancelForm').click(function () {
            $(""#getDesc"").hide();
            $(""#divDescDtl"").hide();
        });

    });

    //----------------for close the Pop-up---------------");
            // Escape anywhere on the page hides the description popup. The check tests both e.key
            // and e.which 27, so the popup also closes in browsers that report only the numeric
            // key code.
            WriteLiteral(@"---------------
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
");
            // BlacklistedVehicleForm2 holds only the layout buttons, not record data. Edit is
            // shown first, and reset stays hidden until edit mode reveals it. The wording of the
            // header label is swapped to the edit title by DisplayEditData through its
            // w3-margin-right class.
            WriteLiteral(@"


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""BlacklistedVehicleForm2""");
            // The attribute is opened and then closed with zero values, so the form gets an empty
            // class attribute.
            BeginWriteAttribute("class", " class=\"", 3232, "\"", 3240, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""w3-margin-right""><strong>Add New Blacklist Registered</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/BlacklistedVehicleList"">< Back to List</a></span>
        </div>
    </div>
</div");
            // divMessage and lblMessage are the message area, and the close button calls Hide().
            // BlacklistedVehicleForm is the data form, and its inner HTML is what
            // SaveBlacklistedVehicleListLayout serializes.
            WriteLiteral(">\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!----------------------------------------------------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"BlacklistedVehicleForm\"");
            BeginWriteAttribute("class", " class=\"", 4574, "\"", 4582, 0);
            EndWriteAttribute();
            // The hidden txtStatus starts at "0" on a new entry, and DisplayEditData overwrites it
            // with the record ID on edit. Each field sits in a drophere/draghere cell so edit mode
            // can drag it to another cell; the empty draghere cells are free drop targets. Each
            // editIcon span passes itself to ShowModel, and its id names the field.
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n            <div class=\"w3-container\" id=\"BlacklistedVehicleMaster\"></div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ClassName\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label id=\"lb");
            // DisplayEditData sets the class of lblCurrentPlazaDetail to
            // "plaza_{ProjectID}_{PlazaID}", and the save reads segments [1] and [2] back out of it. Any
            // other class on this label would shift those segments.
            WriteLiteral(@"lCurrentPlazaDetail"">Class Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ClassName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClassName"">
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
                     ");
            // Like the class dropdown, this list starts with a "-Select-" option that has no
            // value, and RequiredDropdown in IsValidControl must reject it before a save can run.
            WriteLiteral(@"   </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere BlacklistName"">
                                <div class=""w3-col s4"">
                                    <label>Blacklist Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""BlacklistName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlBlacklistName"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
 ");
            // The description box allows at most 100 characters. Before sending, the save step
            // collapses its whitespace and escapes quotes, so the stored text can differ from what
            // was typed.
            WriteLiteral(@"                   <div>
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
                                    <label>Vehicle Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
            ");
            // The eye icon starts hidden and appears only after a nonzero blacklist choice.
            // Clicking it opens divDescDtl, a positioned popup that lists descriptions for the
            // chosen class and blacklist.
            WriteLiteral(@"                    </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <i id=""getDesc"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected Class Vehicle list"">
                                    <span class=""fa fa-eye""></span>
                                </i>
                                <div id=""divDescDtl"" class=""InformationWindow"" style=""display:none"">
                                    <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                    <label>Vehicle Descriptio");
            // ddlDesc shows three rows at a time and is filled by BindDDL with the
            // "class,blacklist" key from the change handler. The vehicle number field starts in
            // this chunk.
            WriteLiteral(@"n</label>
                                    <select id=""ddlDesc"" style="" overflow-y:scroll;"" size=""3"">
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
                            <div class=""draghere VehicleNumber"">
                                <div class=""w3-col s4"">
                                    <label>Vehicle Number</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""VehicleNumber");
            // The uppercase text-transform only changes how the text looks. The save step calls
            // toUpperCase itself, so the stored vehicle number is uppercase even though the box
            // holds the original case.
            WriteLiteral(@""" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVehicleNumber"" maxlength=""20"" style=""text-transform:uppercase"" required />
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
            // Tag ID carries no required marker, and its box takes up to 25 characters, but
            // IsValidControl always runs validateTagId, whose pattern accepts only 20 to 24
            // letters and digits.
            WriteLiteral(@"       <div class=""draghere TagId"">
                                <div class=""w3-col s4"">
                                    <label>Tag ID</label>
                                    <span class=""editIcon  fa fa-edit"" id=""TagId"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTagId"" maxlength=""25"" style=""text-transform:uppercase"" />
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
            // The radios use "1" for Active, which is checked by default, and "0" for InActive.
            // The save reads whichever is checked, and DisplayEditData checks the radio whose
            // value equals editRow.Active.
            WriteLiteral(@"                   </div>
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
    ");
            // SaveBlacklistedVehicleListLayout serializes the data form's inner HTML and replaces
            // double quotes with ~, < with ( and > with ). For example, <div class="x"> becomes
            // (div class=~x~). The result goes to SaveUILayout with 1. Edit mode calls
            // makeDraggable, shows update and reset, hides edit, save and cancel, outlines every
            // drop cell and shows the edit icons.
            WriteLiteral(@"            </div>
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
    function SaveBlacklistedVehicleListLayout() {
        var HtmlData = $(""#BlacklistedVehicleForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        v");
            // The reset handler is delegated through BlacklistedVehicleForm2 and simply reloads
            // the page, which drops any unsaved drag changes.
            WriteLiteral(@"ar jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#BlacklistedVehicleForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        v");
            // Each check runs only while status is still true, so the first failure stops the
            // chain and only its message appears. The order is class, blacklist, description
            // (present and not just spaces), then vehicle number (present, not blank, two leading
            // letters, alphanumeric), then tag ID.
            WriteLiteral(@"ar status = true;
        if (status == true) status = RequiredDropdown(""ddlClassName"", ""Class name required"");
        if (status == true) status = RequiredDropdown(""ddlBlacklistName"", ""Blacklist name required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Vehicle description required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDescription"", ""Vehicle description cannot contain only spaces.""); 
        if (status == true) status = RequiredValue(""txtVehicleNumber"", ""Vehicle number required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtVehicleNumber"", ""Vehicle number cannot contain only spaces.""); 
        if (status == true) status = ValidateVehicle(""txtVehicleNumber"", ""First two letter should be alphabet"");
        if (status == true) status = ValidateAlphaNumeric(""txtVehicleNumber"", ""Vehicle number should be alphanumeric"");
        if (status == true) status =");
            // The tag pattern needs 20 to 24 characters made only of letters and digits, with at
            // least one letter and at least one digit. For example, "ABCD1234567890123456" (20
            // characters) passes, while 24 digits fail. An empty value also fails the pattern.
            WriteLiteral(@" ValidateAlphabet(""txtVehicleNumber"", ""Vehicle number should be alphanumeric"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTagId"", ""TagId cannot contain only spaces.""); 
        if (status == true) {
            var txtTagIdValue = document.getElementById(""txtTagId"").value;
            status = validateTagId(txtTagIdValue, ""TagId should be 20-24 digits alphanumeric values"");
        }

        return status;
    }
    function validateTagId(input, errMessage) {
        const regex = /^(?=.*[A-Za-z])(?=.*\d)[A-Za-z\d]{20,24}$/;

        if (regex.test(input)) {
            return true;
        } else {
            Message(errMessage, '', 2000); $(""#"" + input).focus(); return false;
        }
    }



    function SaveBlacklistedVehicleListData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var blacklistVehicleId = $(""#txtStatus"").val();
        var classId = $(""#ddlClassName"").val();
     ");
            // The description has its runs of whitespace collapsed and is trimmed; then
            // backslashes are doubled and single quotes escaped, because the value is placed
            // inside a single-quoted string. For example, "Red  O'Car" becomes Red O\'Car. The
            // project and plaza IDs come from segments 1 and 2 of the label class, so "plaza_5_12"
            // gives 5 and 12; an empty class gives 0 for both.
            WriteLiteral(@"   var blacklistId = $(""#ddlBlacklistName"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var vehicleNo = $(""#txtVehicleNumber"").val().toUpperCase().replace(/\s+/g, ' ').trim();
        var tagId = $(""#txtTagId"").val().toUpperCase().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ClassID':"" + classId + "",'BlacKlistId':"" + blacklistId + "", 'VehicleDescription':'"" + description + ""','VehicleNumber':'"" + vehicleNo + ""','TagID':'"" + tagId + ""', 'Active':'"" + status + ""','ProjectID':");
            // Operation 2 compares the vehicle number saved in localStorage.item by
            // DisplayEditData with the current one. If they match, checkDupli turns false and the
            // duplicate check is skipped, because the record keeps its own number. Operation 2
            // also adds ID from txtStatus. A "success" result resets every form on the page and
            // refocuses the first input.
            WriteLiteral(@"'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).VehicleNumber != undefined) {
                    if (JSON.parse(localStorage.item).VehicleNumber.toUpperCase().trim() == vehicleNo.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'VehicleDescription':'"" + description + ""','VehicleNumber':'"" + vehicleNo + ""', 'TagID':'"" + tagId + ""','Active':"" + status + "", 'ClassID':"" + classId + "",'BlacKlistId':"" + blacklistId + "",'ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""', 'ID':"" + blacklistVehicleId + ""}""; break;
            }
        }
        var isSuccess = SaveUpdateCloseTollingData(jsonData, OperationType, ""/Admin/BlacklistedVehicleList/SaveUpdateBlacklistedVehicleList"", checkDupli, true, false);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        BindDDL(""ddlClassName"", ""subclasses"");
        localStorage.item = JSON.stringify({ ""VehicleNumber"": editRow.VehicleNumber });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is PBVLID
        $(""#ddlClassName"").val(editRow.ClassID);
        $(""#ddlBlacklistName"").val(editRow.BlacKlistId);
        $(""#txtDescription"").val($.trim(editRow.VehicleDescription));
        $(""#txtVehicleNumber"").val($.trim(editRow.VehicleNumber));
        $(""#txtTagId"").val($.trim(editRow.TagID));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".w3-margin-right"").html(""<strong>Edit Blacklist Registered</strong>"");
        $(""#lblCurrentPlazaDetail"").attr(""class"", ""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
        GetCurrentPageNameEdit();
    }

</script>

<style>

    #divDescDtl {
        margin-top: -94px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 630px;
        border-width: 3px;
    }

    #divDescDtl {
        animation-direction: reverse;
    }

    #divDescDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 100;
    }

        /* width */
        #divDescDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divDescDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
  ");
            // The scrollbar rules style the track and handle of ddlDesc inside the popup. Earlier
            // rules make the popup absolutely positioned with z-index 100 so it floats over the
            // form.
            WriteLiteral("      }\r\n\r\n        /* Handle */\r\n        #divDescDtl ::-webkit-scrollbar-thumb {\r\n            background: black;\r\n            border-radius: 8px;\r\n        }\r\n</style>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework's page activator fills each property marked RazorInject before
        /// ExecuteAsync runs. The private setters keep other code from replacing these helpers.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The Html helper is typed to dynamic to match the RazorPage&lt;dynamic&gt; model type of
        /// this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
