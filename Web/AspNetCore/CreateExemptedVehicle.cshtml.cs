/*
 * Renders the admin form for adding or editing an exempted-vehicle record. ExecuteAsync writes one
 * fixed block of HTML, inline script and CSS that uses no server-side model data. On page load the
 * script fills the class and exemption dropdowns, sets both dates to today and wires up the
 * handlers. On save, IsValidControl runs its checks, then SaveExemptedVehicleListData builds a
 * payload string and passes it to SaveUpdateCloseTollingData for the SaveUpdateExemptedVehicleList
 * URL. Edit mode depends on DisplayEditData, which stores the record id in txtStatus, the old
 * vehicle number in localStorage.item and project/plaza ids in the class of lblCurrentPlazaDetail,
 * all read back by the save routine.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.RazorPages;

    #line default
    #line hidden
    #line 7 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\ExemptedVehicleList\CreateExemptedVehicle.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 7 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\ExemptedVehicleList\CreateExemptedVehicle.cshtml"
    using Microsoft.AspNetCore.Localization;

    #line default
    #line hidden
    #line 8 "D:\TMS-Source_new_repo\tms-webapp\TMS.WebApp\Areas\Admin\Views\ExemptedVehicleList\CreateExemptedVehicle.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line hidden
    /// <summary>
    /// The attribute records a SHA1 checksum and the path of the view source this class renders.
    /// The class derives from RazorPage&lt;dynamic&gt;, so Model is untyped, and nothing below
    /// reads it.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f627b250cbbec7c536d752bbf36f4df2b4ccac88", @"/Areas/Admin/Views/ExemptedVehicleList/CreateExemptedVehicle.cshtml")]
    public class Areas_Admin_Views_ExemptedVehicleList_CreateExemptedVehicle : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The body has no await, which is why warning 1998 is suppressed around it. It only calls
        /// WriteLiteral and the attribute writers, so every request gets the same markup;
        /// WriteLiteral writes its text without HTML encoding, so the script and tags reach the
        /// browser as written.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
// On document ready, the saved layout is applied first, then both dropdowns are filled through
// BindDDL by key. In the class change handler, the placeholder option has no value attribute, so
// its value is its text "-Select-". That converts to NaN and fails id > 0, so the vehicle list is
// loaded only once a real class id is chosen. The save handler calls SaveExemptedVehicleListData
// only after IsValidControl returns true and passes 2 or 1 from the txtStatus test. Operation 1
// builds an insert payload and 2 an update payload carrying that id.
WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"ExemptedVehicleList\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlClassName\", \"classes\");\r\n        BindDDL(\"ddlExemptionName\", \"exemption\");\r\n\r\n        $(\"#ddlClassName\").on(\"change\", function () {\r\n            var id = $(\"#ddlClassName\").val();\r\n            if (id > 0) {\r\n                $(\"#ddlDesc\"); BindDDL(\"ddlDesc\", \"exemptionvehicle\", id, true);\r\n            } else { $(\"#ddlDesc\"); $(\"#ddlDesc\").val(0); }\r\n        });\r\n\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveExemptedVehicleListData(2);\r\n                } else {\r\n                    SaveExemptedVehicleListData(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            ValidateSpl");
// Both dates are built as yyyy-mm-dd because a date input accepts no other value format. getMonth
// is zero-based, so 1 is added, and ('0' + n).slice(-2) pads to two digits: month index 2 gives
// "03", and day 11 gives "011", sliced to "11". Clicking btnUpdateUI saves the current form layout
// and then reloads it through GetUILayout.
WriteLiteral("Char(\"txtDescription\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtVehicleNumber\").keypress(function (event) {\r\n            ValidateSplChar(\"txtVehicleNumber\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtVehicleNumber\").blur(function (event) {\r\n            ValidateVehicle(\"txtVehicleNumber\", \"First two letter is alphabet\", event);\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveExemptedVehicleListLayout();\r\n            GetUILayout(\"ExemptedVehicleList\");\r\n        });\r\n\r\n        // ----Show/hide the Label text according the Dropdown selected text.--------------\r\n  ");
// This is a second change handler on ddlClassName, and jQuery runs both handlers on each change in
// the order they were bound. This one shows the eye icon and narrows the description box for any
// value other than "0", and for "0" hides the icon and the popup. btnCancelForm hides both again.
// The Escape test continues in the next literal.
WriteLiteral(@"      $(""#ddlClassName"").on('change', function () {
            $(""#ddlDesc option[value='0']"").remove();
            var ddlValue = $(""#ddlClassName"").val();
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
        // -----------------------end----------------------------

        $('#btnCancelForm').click(function () {
            $(""#getDesc"").hide();
            $(""#divDescDtl"").hide();
        });

    });

    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == ");
// The keyup check accepts either e.key "Escape" or key code 27 and hides the description popup
// over 400 ms. The header form ExemptedVehicleListForm2 only hosts the layout-editing buttons; its
// click delegation for btnResetUI is bound further down.
WriteLiteral(@"27) {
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
            <form action=""/"" method=""post"" id=""ExemptedVehicleListForm2""");
// Zero attribute values follow the prefix, so this writes an empty class attribute, class="", on
// the header form.
BeginWriteAttribute("class", " class=\"", 3400, "\"", 3408, 0);
// Each BeginWriteAttribute must be closed by EndWriteAttribute before more literal output, or the
// attribute suffix is not written.
EndWriteAttribute();
// btnResetUI starts hidden with display:none, and the edit-layout handler slides it and
// btnUpdateUI into view. The back link returns to the list page, where the grid can reopen this
// form in edit mode.
WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Exempted Vehicle</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/ExemptedVehicleList"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-------------------");
// The message box above the data form has a close span that calls Hide(). The data form
// ExemptedVehicleListForm is the element whose inner HTML SaveExemptedVehicleListLayout
// serializes, so markup changes inside it also change what a saved layout contains.
WriteLiteral(@"--------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ExemptedVehicleListForm""");
// As on the header form, this writes an empty class attribute on ExemptedVehicleListForm.
BeginWriteAttribute("class", " class=\"", 4746, "\"", 4754, 0);
EndWriteAttribute();
// txtStatus holds the record id: its default is "0" for a new record, and DisplayEditData replaces
// it. lblCurrentPlazaDetail is read by the save routine, which takes its class name, split at "_",
// as project and plaza ids. The id of each editIcon matches the draghere class it sits in, and
// ShowModel receives the icon element itself.
WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ExemptedVehicleListMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ClassName"">
                                <div class=""w3-col s4"">
                                    <label id=""lblCurrentPlazaDetail"">Class Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ClassName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClassName"">
                                        <option>-Select-</option>
                                    ");
// The exemption dropdown starts with the same value-less placeholder and is filled at page load
// with the "exemption" key.
WriteLiteral(@"</select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ExemptionName"">
                                <div class=""w3-col s4"">
                                    <label>Exemption Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ExemptionName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlExemptionName"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                    ");
// The description allows 50 characters. The eye icon starts hidden by its hidden attribute until
// the second class change handler shows it, and clicking it opens divDescDtl.
WriteLiteral(@"    </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Vehicle Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" required />
                                    <i id=""getDesc"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected Class Vehicle list"">
                                        <span class=""fa fa-eye""></span>
                                    </i>
                ");
// ddlDesc is a three-row list box that the first class change handler fills with the vehicles of
// the chosen class. The popup that contains it is absolutely positioned by the CSS at the end.
WriteLiteral(@"                    <div id=""divDescDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>Vehicle Description</label>
                                        <select id=""ddlDesc"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
                                </div>
                            </div>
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
                                    <label>Vehicle Number");
// The uppercase text-transform changes only how the number looks. The stored value is uppercased
// separately in SaveExemptedVehicleListData, and the field allows 15 characters.
WriteLiteral(@"</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""VehicleNumber"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVehicleNumber"" maxlength=""15"" style=""text-transform:uppercase;"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere FromDate"">
                                <div class=""w3-col s4"">
                                    <label>From Date</label>
                                    <span class=""editIcon  fa fa-edit"" id=""FromDate"" onclick=""ShowModel(this)""></span>
                              ");
// Each date input calls ValidateDate on blur with its own id and element. The relative order of
// the two dates is checked only at save time, in IsValidControl.
WriteLiteral(@"  </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromDate"" onblur=""ValidateDate('txtFromDate',this)"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ToDate"">
                                <div class=""w3-col s4"">
                                    <label>To Date</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ToDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtToDate"" onblur=""ValidateDate('txtToDate',this)"" />
                                </div>
    ");
// The Is Always radios default to Yes, value "1". The save routine reads whichever is checked, and
// DisplayEditData selects one by matching editRow.IsAlways against these values.
WriteLiteral(@"                        </div>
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
                                    <label>Is Always</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""always"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""always"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
         ");
// The Status radios default to Active, value "1", and are read and set the same way as Is Always.
// The empty draghere cell below gives the layout editor a free drop target in the third column.
WriteLiteral(@"               <div class=""drophere"">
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
            </div>
            
            <br />
            <div class=""w3-row"">
               ");
// SaveExemptedVehicleListLayout turns double quotes into ~ and angle brackets into parentheses
// before handing the form HTML to SaveUILayout. For example, <div class="x"> becomes (div
// class=~x~). btnResetUI discards unsaved drag changes by reloading the page.
WriteLiteral(@" <div class=""w3-third"">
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
    function SaveExemptedVehicleListLayout() {
        var HtmlData = $(""#ExemptedVehicleListForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ExemptedVehicleListForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hi");
// Entering layout edit mode makes the controls draggable, hides Save and Cancel so no data is
// posted mid-edit, outlines every drophere cell and shows all edit icons. IsValidControl chains
// its checks so that each runs only while status is still true, so the user sees the message of
// the first failing check alone.
WriteLiteral(@"de();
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
        if (status == true) status = RequiredDropdown(""ddlClassName"", ""Class name required"");
        if (status == true) status = RequiredDropdown(""ddlExemptionName"", ""Exemption name required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Vehicle description required"");
        if (status == true) status = RequiredValue");
// Both dates are zero-padded year-month-day strings, so comparing them character by character
// orders them the same way as calendar dates. When the to-date is earlier, it gets focus and the
// save is blocked.
WriteLiteral("CheckWhiteSpace(\"txtDescription\", \"Vehicle description cannot contain only spaces.\");//added 27-08-2024\r\n        if (status == true) status = RequiredValue(\"txtVehicleNumber\", \"Vehicle number required\");\r\n        if (status == true) status = RequiredValueCheckWhiteSpace(\"txtVehicleNumber\", \"Vehicle number cannot contain only spaces.\");//added 27-08-2024\r\n\r\n        if (status == true) status = ValidateVehicle(\"txtVehicleNumber\", \"First two letter is alphabet\");\r\n        if (status == true) status = ValidateAlphaNumeric(\"txtVehicleNumber\", \"Vehicle number should be alphanumeric\");\r\n        if (status == true) status = ValidateAlphabet(\"txtVehicleNumber\", \"Vehicle number should be alphanumeric\");\r\n\r\n\r\n        if (status == true) {\r\n            fDate = $(\"#txtFromDate\").val();\r\n            tDate = $(\"#txtToDate\").val();\r\n            if (fDate > tDate) {\r\n                Message(\"To date should greater than from date\", \"Alert\");\r\n                $(\"#txtToDate\").focus();\r\n                status = false;\r\n          ");
// The description has runs of whitespace collapsed to one space and is trimmed. Backslashes are
// then doubled before single quotes are escaped, so the backslashes added for quotes are not
// doubled again: O'Neil\ becomes O\'Neil\\. This matters because the payload wraps values in
// single quotes. The vehicle number is uppercased and whitespace-collapsed but not quote-escaped.
WriteLiteral(@"  }
            else {
                status = true;
            }
        }

        return status;
    }

    function SaveExemptedVehicleListData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var exemptionRegId = $(""#txtStatus"").val();
        var classId = $(""#ddlClassName"").val();
        var ExemptionId = $(""#ddlExemptionName"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var vehicleNo = $(""#txtVehicleNumber"").val().toUpperCase().replace(/\s+/g, ' ').trim();
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var always = $(""input[name='always']:checked"").val();
        var status = $(""input[name='status']:checked"").val();
        var projectid = ($(""#lblCurrentPlazaDetail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[1] : 0;
        var plazaid = ($(""#lblCurrentPlaza");
// With a class such as plaza_5_12, split("_") gives index 1 = "5" as the project and index 2 =
// "12" as the plaza; an empty class name yields 0 for both. For an update, checkDupli is cleared
// when the trimmed, uppercased number equals the one stored by DisplayEditData, so an unchanged
// vehicle number is not checked for duplicates. Case 1 sends no ID, and ClassID and ExemptionID
// are inserted without quotes.
WriteLiteral(@"Detail"")[0].className != """") ? $(""#lblCurrentPlazaDetail"")[0].className.split(""_"")[2] : 0;

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{ 'ClassID':"" + classId + "", 'ExemptionID':"" + ExemptionId + "", 'VehicleDescription':'"" + description + ""','VehicleNumber':'"" + vehicleNo + ""', 'FromDate':'"" + fromDate + ""', 'ToDate':'"" + toDate + ""','Active':'"" + status + ""','IsAlWays':'"" + always + ""','ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).VehicleNumber != undefined) {
                    if (JSON.parse(localStorage.item).VehicleNumber.toUpperCase().trim() == vehicleNo.toUpperCase().trim()) { checkDupli = false }
                }                
                jsonData = ""{'VehicleDescription':'"" + description + ""','VehicleNumber':'"" + vehicleNo + ""','FromDate':'"" + fromDate + ""', 'ToDate':'"" + toDate + ""','Active':'"" + status + ""','IsAlWays':'"" + always + ""','C");
// The update payload adds ID from txtStatus. Only the string "success" from
// SaveUpdateCloseTollingData resets every form on the page, returning radios to Yes and Active,
// and moves focus back through TextBoxFocus. DisplayEditData reloads both dropdowns, stores the
// old vehicle number for the duplicate test above and puts the record id into txtStatus.
WriteLiteral(@"lassID':"" + classId + "", 'ExemptionID':"" + ExemptionId + "",'ProjectID':'"" + projectid + ""', 'PlazaID':'"" + plazaid + ""' ,'ID':"" + exemptionRegId + ""}""; break;
            }
        }
        var isSuccess = SaveUpdateCloseTollingData(jsonData, OperationType, ""/Admin/ExemptedVehicleList/SaveUpdateExemptedVehicleList"", checkDupli);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        BindDDL(""ddlClassName"", ""classes"");
        BindDDL(""ddlExemptionName"", ""exemption"");
        localStorage.item = JSON.stringify({ ""VehicleNumber"": editRow.VehicleNumber });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is ExemptionRegID
        $(""#ddlClassName"").val(editRow.ClassID);
        $(""#ddlExemptionName"").val(editRow.ExemptionID);
        $(""#txtDescription"").val($.trim(editRow.VehicleDescriptio");
// The radios are selected with an attribute selector built from the row value, so IsAlways and
// Active must match the markup values "1" or "0" for a radio to be checked. The label class is
// rebuilt as plaza_<ProjectID>_<PlazaID>, the exact shape the save routine splits, and the title
// and button text switch to edit wording.
WriteLiteral(@"n));
        $(""#txtVehicleNumber"").val($.trim(editRow.VehicleNumber));
        $(""#txtFromDate"").val($.trim(editRow.FromDate));
        $(""#txtToDate"").val($.trim(editRow.ToDate));
        $(""input[name='always'][value='"" + editRow.IsAlways + ""']"").prop(""checked"", true);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Exempted Vehicle</strong>"");
        $(""#lblCurrentPlazaDetail"").removeClass().addClass(""plaza"" + ""_"" + editRow.ProjectID + ""_"" + editRow.PlazaID);
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
        GetCurrentPageNameEdit();
    }

</script>

<style>

    #divDescDtl {
        margin-top: -100px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--");
// The popup is absolutely positioned with z-index 100 so it overlays the fields beside it. The
// space before ::-webkit-scrollbar styles the scrollbars of its descendants, such as the ddlDesc
// list, and those rules apply only in WebKit- and Blink-based browsers.
WriteLiteral(@"q-green);
        border-radius: 0px 20px 0px 20px;
        left: 910px;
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
    }
    
    /* Handle */
    #divDescDtl ::-webkit-scrollbar-thumb {
        background: black;
        border-radius: 8px;
    }
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are set by the page activator before ExecuteAsync runs; their
        /// setters are private, so the page cannot replace them. ExecuteAsync uses none of the
        /// five.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url would build route-aware links, but the back link and save URL above are written as
        /// fixed paths instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component would invoke view components from the page; the markup above calls none.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json would serialize server values into the script; the script above builds its payload
        /// strings in the browser instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic, matching the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
