/*
 * Renders the add/edit form for an operation shift together with its client script. When the
 * document is ready, the script loads a saved control layout, sets both time boxes to the current
 * time, and wires Save so that IsValidControl must pass before SaveShiftData runs. The hidden
 * txtStatus field carries the shift ID: "0" means a new shift. DisplayEditData, called from the
 * grid, fills the form and sets that ID, which turns Save into an update. A separate layout-edit
 * mode makes field blocks draggable and saves the form's markup through SaveShiftLayout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Localization;
    #line hidden
    /// <summary>
    /// The attribute links this class to the CreateOperationShift Razor view through a SHA1
    /// checksum of that view's text.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2d4b6168448e4cfbc9326bfc056ae2900c12f99b", @"/Areas/Admin/Views/OperationShift/CreateOperationShift.cshtml")]
    public class Areas_Admin_Views_OperationShift_CreateOperationShift : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Builds the scope manager lazily on first use with the page's writing-scope callbacks,
        /// then keeps returning the same instance.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        #line hidden
        /// <summary>
        /// These injected helpers are set before ExecuteAsync; this page's body writes only
        /// literals and attributes and reads none of them.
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
        /// <summary>
        /// Writes the whole form and its scripts as literal output; the form's behaviour lives
        /// entirely in the client script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Save chooses the operation from txtStatus using loose comparison. For "0", both "0"
            // != "0" and "0" != 0 are false, so SaveShiftData(1) inserts; any other value, such as
            // "12", calls SaveShiftData(2) to update. The time default pads each part with '0' and
            // keeps the last two characters, so 9:05:07 becomes "09:05:07". Because both boxes get
            // the same value, saving without changing one fails the equal-time check. btnUpdateUI
            // saves the layout before reloading it with GetUILayout.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"OperationShift\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveShiftData(2);\r\n                } else {\r\n                    SaveShiftData(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtShiftType\").keypress(function (event) {\r\n            ValidateSplChar(\"txtShiftType\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtShiftDescription\").keypress(function (event) {\r\n            ValidateSplChar(\"txtShiftDescription\", \"Special characters not allowed\", event);\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtShiftStartTime\").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));\r\n        document.getElementById(\"txtShiftEndTime\").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveShiftLayout();\r\n            GetUILayout(\"OperationShift\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"OperationShiftForm2\"");
            // With zero value parts, this pair writes an empty class="" attribute on the header
            // form.
            BeginWriteAttribute("class", " class=\"", 1580, "\"", 1588, 0);
            EndWriteAttribute();
            // btnResetUI starts hidden and btnEditUI visible; entering edit mode reverses this.
            // The back link reloads the list page rather than hiding the form.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Operation Shift</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/OperationShift\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!---------------------------");
            // The form with id OperationShiftForm is the element whose inner markup
            // SaveShiftLayout stores, so markup changes inside it change what saved layouts
            // contain.
            WriteLiteral("------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"OperationShiftForm\"");
            // Writes an empty class attribute on the main form, the same way as on the header
            // form.
            BeginWriteAttribute("class", " class=\"", 2915, "\"", 2923, 0);
            EndWriteAttribute();
            // txtStatus starts at "0", which the Save handler reads as a new shift. In each row,
            // only the first third holds a field; the other drophere cells are empty targets for
            // drag mode. Each edit icon's id matches its block's class, for example ShiftsType,
            // and is passed to ShowModel(this).
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n            <div class=\"w3-container\" id=\"OperationShiftMaster\"></div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ShiftsType\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Shift Type</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ShiftsType\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtShiftType\" maxlength=\"10\" required />\r\n                                </div>\r\n                            </div>\r\n          ");
            WriteLiteral("              </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ShiftsStartTime\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Shift Start Time</label><span style=\"color:red;\">*</span>\r\n                 ");
            // step="1.0" on the time inputs lets seconds be entered, so values have the HH:MM:SS
            // shape used by the default time and by the string comparison in IsValidControl.
            WriteLiteral("                   <span class=\"editIcon  fa fa-edit\" id=\"ShiftsStartTime\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"time\" id=\"txtShiftStartTime\" required step=\"1.0\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n   ");
            // The end-time block follows the same pattern: a draggable field cell and two empty
            // drop cells.
            WriteLiteral("         <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ShiftsEndTime\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Shift End Time</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ShiftsEndTime\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"time\" id=\"txtShiftEndTime\" required step=\"1.0\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n   ");
            WriteLiteral("                     </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ShiftsDescription\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Shift Description</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ShiftsDescription\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=");
            // Description input allows up to 100 characters, against 10 for the shift type; both
            // also get a special-character keypress check.
            WriteLiteral("\"text\" id=\"txtShiftDescription\" maxlength=\"100\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                   ");
            // Both radios share the name "status", so the checked one's value ("1" for Active, "0"
            // for InActive) is read as a single Active value on save; Active is checked by
            // default.
            WriteLiteral("             <div class=\"w3-col s4\">\r\n                                    <label>Status</label>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"radio\" name=\"status\" value=\"1\" checked=\"checked\" />Active\r\n                                    <input type=\"radio\" name=\"status\" value=\"0\" />InActive\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>");
            // SaveShiftLayout encodes the form markup before passing it to SaveUILayout: each
            // double quote becomes ~, each < becomes ( and each > becomes ), so <div class="a"> is
            // stored as (div class=~a~). The reset button reloads the page, which drops any
            // unsaved drag changes.
            WriteLiteral("\r\n            </div>\r\n            <br />\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-col s4\">\r\n                        &nbsp;\r\n                    </div>\r\n                    <div class=\"w3-col s8\">\r\n                        <div id=\"formActionButton\"></div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </form>\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    function SaveShiftLayout() {\r\n        var HtmlData = $(\"#OperationShiftForm\").html();\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n        var jsonData = HtmlData;\r\n        SaveUILayout(jsonData, 1);\r\n    }\r\n\r\n    $(\"#OperationShiftForm2\").on('click', '#btnResetUI', function () { location.reload() });\r\n    $(\"#btnEditUI\").on('click', function () {\r\n        makeDraggable();\r\n        $(\"#btnUpdateUI\").slideDown();\r\n        $(\"#btnResetUI\").");
            // Edit mode calls makeDraggable, shows the update and reset buttons, hides edit, save
            // and cancel, outlines the drop targets and shows the edit icons. IsValidControl runs
            // its checks as a chain: each later check runs only while status is still true, so
            // only the first missing field is reported.
            WriteLiteral(@"slideDown();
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
        if (status == true) status = RequiredValue(""txtShiftType"", ""Shift type required"");
        if (status == true) status = RequiredValue(""txtShiftStartTime"", ""Shift start time required"");
        if (status == true) status = RequiredValue(""txtShiftEndTime"", ""Shift end time");
            // The order check compares the strings, which matches time order only because both
            // values are zero-padded HH:MM:SS: "08:00:00" < "16:00:00". A shift from "22:00:00" to
            // "06:00:00" is rejected, because "22" sorts after "06". Equal times put focus on the
            // start box; a reversed order puts focus on the end box.
            WriteLiteral(@" required"");
        if (status == true) status = RequiredValue(""txtShiftDescription"", ""Shift description required"");

        if (status == true) {
            var startTime = $(""#txtShiftStartTime"").val();
            var endTime = $(""#txtShiftEndTime"").val();
            if (startTime == endTime) {
                Message(""Shift start time should not equals to shift end time"", ""Alert"");
                $(""#txtShiftStartTime"").focus();
                status = false;
            }
        }

        if (status == true) {
            var sTime = $(""#txtShiftStartTime"").val();
            var eTime = $(""#txtShiftEndTime"").val();
            if (sTime > eTime) {
                Message(""Shift end time should greater than shift start time"", ""Alert"");
                $(""#txtShiftEndTime"").focus();
                status = false;
            }
        }

        return status;
    }

    function SaveShiftData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
");
            // Type and description have runs of whitespace collapsed and are trimmed, so "  Night
            // A " becomes "Night A". For an insert, the payload is a single-quoted object text
            // with every value quoted, and checkDupli stays true, so the server check always runs.
            // For an update, the same text gets an unquoted ID read from txtStatus.
            WriteLiteral(@"        var shiftId = $(""#txtStatus"").val();
        var shiftType = $(""#txtShiftType"").val().replace(/\s+/g, ' ').trim();
        var startTime = $(""#txtShiftStartTime"").val();
        var endTime = $(""#txtShiftEndTime"").val();
        var shiftName = $(""#txtShiftDescription"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{ 'ShiftType':'"" + shiftType + ""', 'ShiftStartTime':'"" + startTime + ""', 'ShiftEndTime':'"" + endTime + ""','ShiftDescription':'"" + shiftName + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).ShiftType != undefined) {
                    if (JSON.parse(localStorage.item).ShiftType.toUpperCase().trim() == shiftType.toUpperCase().trim()) { checkDupli = false }
                }             
                jsonData = ""{ 'ShiftT");
            // On update, the server duplicate check is skipped only when the type matches the
            // loaded row, ignoring case ("night a" equals "NIGHT A"). This requires
            // DisplayEditData to have set localStorage.item first. The old-row snapshot is read
            // here and removed after a successful update, so each edit uses it once. History is
            // written only when SaveUpdateData returns exactly "success" on an update. The reset clears every form
            // on the page and leaves the time boxes blank rather than set to the current time.
            WriteLiteral(@"ype':'"" + shiftType + ""','ShiftStartTime':'"" + startTime + ""','ShiftEndTime':'"" + endTime + ""' ,'ShiftDescription':'"" + shiftName + ""' ,'Active':'"" + status + ""','ID':"" + shiftId + ""}"";
                oldOperationShiftData = localStorage.getItem('OperationShiftOldData');
break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/OperationShift/SaveUpdateShift"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldOperationShiftData, shiftId); localStorage.removeItem('OperationShiftOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""ShiftType"": editRow.ShiftType });
        $(""#txtStatus"").val($.trim(editRow.ID));  //ID ");
            // DisplayEditData puts only ShiftType into localStorage.item. It writes the trimmed
            // row ID into txtStatus, so the next Save takes the update path. It ticks the radio
            // whose value equals editRow.Active, and it stores the whole row as
            // OperationShiftOldData, which SaveShiftData passes on as the old values for history.
            // The button text and heading switch to Update and Edit.
            WriteLiteral(@"Is ShiftID
        $(""#txtShiftType"").val(editRow.ShiftType);
        $(""#txtShiftStartTime"").val(editRow.ShiftStartTime);
        $(""#txtShiftEndTime"").val($.trim(editRow.ShiftEndTime));
        $(""#txtShiftDescription"").val($.trim(editRow.ShiftDescription));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Operation Shift</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""OperationShiftOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
    }
}
#pragma warning restore 1591
