/*
 * Renders the admin page for recording a lane's hardware and software downtime. ExecuteAsync
 * writes a stylesheet, the form markup and two script blocks to the response in a fixed sequence,
 * with no model data inserted. The scripts carry the behaviour: on load they set the earliest
 * allowed down time, fill the lane and maintenance-status dropdowns and wire the Save button,
 * which validates through IsValidControl and then posts through SaveUpdateLane. The hidden
 * txtStatus field is the shared state that picks the operation: 0 means a new record (operation
 * 1), while DisplayEditData stores an existing record's LMID there so the same button sends an
 * update (operation 2). The page-level isApproved flag, set by DisplayEditData, decides whether up
 * time and up reason are editable and validated.
 */
#pragma checksum "/Areas/Admin/Views/LaneMaintenance/CreateLaneMaintenance.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "7b98c78ed1a15947711c6d82575cb9f975796898"
namespace AspNetCore
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Mvc.Razor;


#line 3 "/Areas/Admin/Views/LaneMaintenance/CreateLaneMaintenance.cshtml"
using System.Web;

#line default
#line hidden
    /// <summary>
    /// The attribute records a SHA1 checksum of the view source named in its third argument, which
    /// Razor hosting can compare against that file to tell whether this class still matches it.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7b98c78ed1a15947711c6d82575cb9f975796898", @"/Areas/Admin/Views/LaneMaintenance/CreateLaneMaintenance.cshtml")]
    public class Areas_Admin_Views_LaneMaintenance_CreateLaneMaintenance : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page as literal text and awaits nothing, which is why warning 1998
        /// (async method without await) is disabled around it. The calls' order is the output
        /// order, and a chunk boundary can fall mid-word or mid-tag, as between "width:" and "
        /// 15px" in the next two calls, so neighbouring chunks must be edited together where they
        /// split.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Disabled textareas and datetime inputs get a dark background so locked fields look
            // locked. Each datetime-local input gets a FontAwesome glyph drawn absolutely at its
            // right edge, while the native picker indicator is made transparent but kept on top
            // with z-index 1, so a click on the glyph still reaches the picker.
            WriteLiteral("\r\n\r\n<style>\r\n    textarea:disabled {\r\n        background: #555;\r\n    }\r\n\r\n    input[type=datetime-local] {\r\n        font: inherit;\r\n        margin: 0;\r\n        border-radius: 2px;\r\n        padding: 3px 5px;\r\n        background-color: transparent;\r\n        width: 220px;\r\n        color: white;\r\n    }\r\n\r\n        input[type=datetime-local]:disabled {\r\n            background: #555;\r\n        }\r\n\r\n    /*for input type date icon view*/\r\n    input[type=datetime-local] {\r\n        position: relative;\r\n        padding: 3px 5px;\r\n    }\r\n\r\n        input[type=datetime-local]::-webkit-calendar-picker-indicator {\r\n            color: transparent;\r\n            background: none;\r\n            z-index: 1;\r\n            cursor: pointer\r\n        }\r\n\r\n        input[type=datetime-local]:before {\r\n            color: transparent;\r\n            background: none;\r\n            display: block;\r\n            font-family: \'FontAwesome\';\r\n            content: \'\\f073\';\r\n            /* This is the calendar icon in FontAwesome */\r\n            width:");
            // BindDDL fills both dropdowns, then the maintenance value is forced to "1-35", whose
            // halves SaveUpdateLane later splits into Status and MTTSID, and options whose text
            // contains "Closed" or "Faulty" are disabled so a new entry cannot start in those
            // states. The Save click picks the operation from txtStatus: for "0" both loose
            // comparisons are false, giving operation 1, while an LMID such as "12" makes them
            // true and gives operation 2.
            WriteLiteral(" 15px;\r\n            height: 20px;\r\n            position: absolute;\r\n            right: 6px;\r\n            color: #999;\r\n        }\r\n</style>\r\n\r\n<script type=\"text/javascript\">\r\n    var isApproved;\r\n    $(document).ready(function () {\r\n        GetCurrentSystemDate();\r\n        BindDDL(\"ddlLane\", \"laneconfiguration\");\r\n        BindDDL(\"ddlMaintenance\", \"tollxpert\", 35, true);\r\n        $(\"#SpareConsumption\").hide();\r\n        $(\"#ddlMaintenance\").val(\"1-35\");\r\n        $(\'#ddlMaintenance\').find(\'option:contains(\"Closed\")\').attr(\"disabled\", true);\r\n        $(\'#ddlMaintenance\').find(\'option:contains(\"Faulty\")\').attr(\"disabled\", true);\r\n\r\n\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateLane(2);\r\n                } else {\r\n                    SaveUpdateLane(1);\r\n                }\r\n            }\r\n        });\r\n\r\n      ");
            // Both reason boxes filter keypresses through ValidateAddress with the allowed
            // punctuation named in its message. The layout button first saves the current
            // arrangement and then reloads it with GetUILayout under the form key
            // "LaneMaintenance". The header form that follows holds the title and the update, edit
            // and reset layout buttons; update and reset start hidden until the edit button
            // reveals them.
            WriteLiteral("  $(\"#txtDownReason\").keypress(function (event) {\r\n            ValidateAddress(\"txtDownReason\", \"Special characters not allowed except ()+-;:.,/\", event);\r\n        });\r\n        $(\"#txtUpReason\").keypress(function (event) {\r\n            ValidateAddress(\"txtUpReason\", \"Special characters not allowed except ()+-;:.,/\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveLaneMaintenanceLayout();\r\n            GetUILayout(\"LaneMaintenance\");\r\n        });\r\n\r\n\r\n    });\r\n\r\n</script>\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"LaneMaintenance\"");
            // The final argument 0 means no value parts follow, so this pair writes an empty class
            // attribute on the header form.
            BeginWriteAttribute("class", " class=\"", 3236, "\"", 3244, 0);
            EndWriteAttribute();
            // The edit button starts visible and its own click handler hides it while showing
            // update and reset. The back link returns to the lane maintenance list, and
            // showUIModal is an empty container placed before the main form.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New H/W & S/W DownTime</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/LaneMaintenance\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!---------------------");
            // divMessage with lblMessage is the alert area, closed through Hide.
            // LaneMaintenanceForm, opened here, holds every input that IsValidControl and
            // SaveUpdateLane read, and its inner HTML is what SaveHDownTimeLayout serialises.
            WriteLiteral("------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"LaneMaintenanceForm\"");
            BeginWriteAttribute("class", " class=\"", 4576, "\"", 4584, 0);
            EndWriteAttribute();
            // txtStatus starts at 0, which is what makes the first save an insert; DisplayEditData
            // overwrites it with the record's LMID and a successful save sets it back to 0. Each
            // field sits in a drophere/draghere pair, the structure the drag-and-drop layout
            // editing works on.
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n            <div class=\"w3-container\" id=\"LaneMaintenanceMaster\"></div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\" id=\"divLane\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere Lane\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"Lane\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlLane\" enabled>\r\n                                        <option>-Select-</option>\r\n                                    </select>\r\n                                </div>\r\n      ");
            // The down time input is validated on blur by ValidateDate and gets its min and
            // default value from GetCurrentSystemDate when the page loads.
            WriteLiteral("                      </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere FromDate\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Down Time</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"FromDate\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"datetime-local\" id=\"txtFromDate\"");
            BeginWriteAttribute("title", " title=\"", 6364, "\"", 6372, 0);
            EndWriteAttribute();
            // step 1.0 lets both pickers carry seconds, matching the 19-character values the date
            // helpers write. Up time starts disabled and only DisplayEditData enables it, for
            // approver rows, so on a fresh page a new record is saved with whatever up time the
            // disabled field holds, normally empty.
            WriteLiteral(" step=\"1.0\" onblur=\"ValidateDate(\'txtFromDate\',this)\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ToDate\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Up Time </label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ToDate\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"datetime-local\" id=\"txtToDate\" step=\"1.0\" onblur=\"ValidateDate(\'txtToDate\',this)\" disabled required />\r\n                                </div>\r\n                            </div>\r\n             ");
            // The maintenance select has no edit icon, unlike the other fields. Its option values
            // take the form Status-MTTSID, the same shape DisplayEditData builds from a row to
            // select an entry.
            WriteLiteral(@"           </div>
                    </div>
                </div>

            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere Incident"">
                            <div class=""draghere ToDate"">
                                <div class=""w3-col s4"">
                                    <label>Maintenance Status</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlMaintenance"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div cla");
            // Down reason is required and capped at 100 characters by maxlength; SaveUpdateLane
            // later collapses whitespace runs and trims it, so the stored text can be shorter than
            // what was typed.
            WriteLiteral(@"ss=""draghere DownReason"">
                                <div class=""w3-col s4"">
                                    <label>Down Reason</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""DownReason"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtDownReason"" maxlength=""100"" style=""resize:none;"" required></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere UpReason"">
                                <div class=""w3-col s4"">
                                    <label>Up Reason</label><span style=""color:red;"">*</span");
            // Up reason starts disabled like up time and is enabled only by DisplayEditData for
            // approver rows; IsValidControl requires it only when an up time is filled in during
            // an approver update.
            WriteLiteral(@">
                                    <span class=""editIcon  fa fa-edit"" id=""UpReason"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtUpReason"" maxlength=""100"" style=""resize:none;"" disabled required></textarea>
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
                            <div class=""draghere UpReason"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description*"" onclick=""ShowModel(this)");
            // Description carries the required attribute, but its red marker span is empty and
            // IsValidControl checks it only through RequiredValueCheckWhiteSpace, not
            // RequiredValue. formActionButton is left empty here.
            WriteLiteral(@"""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtDescription"" maxlength=""100"" style=""resize:none;"" required></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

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

    function GetCurrentSystemDate() {
        //For disabling the Previous Date from Current Date.
        $(function () {
            var date = new Date();
            var cu");
            // The min bound is now minus gpTimeDefVal days, formatted to the minute with zero
            // padding, so month 3 becomes "03" and hour 9 becomes "09". The default value uses the
            // offset shift: getTimezoneOffset is -330 for UTC+5:30, so 19,800,000 ms are added,
            // making toISOString print local wall time, and substring(0, 19) keeps
            // "YYYY-MM-DDTHH:mm:ss" for the input.
            WriteLiteral("rdate = date.setDate(date.getDate() - parseInt(gpTimeDefVal));\r\n            var dtToday = new Date(curdate);\r\n            var month = dtToday.getMonth() + 1;\r\n            var day = dtToday.getDate();\r\n            var year = dtToday.getFullYear();\r\n\r\n            var hour = dtToday.getHours();\r\n            var minute = dtToday.getMinutes();\r\n\r\n            if (month < 10)\r\n                month = \'0\' + month.toString();\r\n            if (day < 10)\r\n                day = \'0\' + day.toString();\r\n\r\n            if (hour < 10)\r\n                hour = \'0\' + hour.toString();\r\n            if (minute < 10)\r\n                minute = \'0\' + minute.toString();\r\n\r\n            var minDate = year + \'-\' + month + \'-\' + day + \'\' + \'T\' + hour + \':\' + minute;\r\n            $(\'#txtFromDate\').attr(\'min\', minDate);\r\n        });\r\n\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));\r\n    }\r\n\r\n\r\n    function G");
            // GetCurrentSystemDate1 repeats the same min and default computation for txtToDate. It
            // runs after a successful update and when an approver row is opened, so up time gets
            // the same lower bound as down time.
            WriteLiteral(@"etCurrentSystemDate1() {
        //For disabling the Previous Date from Current Date.------------------------------------------
        $(function () {
            var date = new Date();
            var curdate = date.setDate(date.getDate() - parseInt(gpTimeDefVal));
            var dtToday = new Date(curdate);
            var month = dtToday.getMonth() + 1;
            var day = dtToday.getDate();
            var year = dtToday.getFullYear();

            var hour = dtToday.getHours();
            var minute = dtToday.getMinutes();

            if (month < 10)
                month = '0' + month.toString();
            if (day < 10)
                day = '0' + day.toString();

            if (hour < 10)
                hour = '0' + hour.toString();
            if (minute < 10)
                minute = '0' + minute.toString();

            var minDate = year + '-' + month + '-' + day + '' + 'T' + hour + ':' + minute;
            $('#txtToDate').attr('min', minDate);
        });

   ");
            // Every form's reset defers GetCurrentSystemDate with setTimeout because the reset
            // event fires before the browser restores default values; run at once, the fresh down
            // time would be wiped immediately. SaveHDownTimeLayout turns the form's inner HTML
            // into a string without double quotes or angle brackets before SaveUILayout, so <div
            // class="a"> becomes (div class=~a~).
            WriteLiteral(@"     var today = new Date();
        document.getElementById(""txtToDate"").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));
    }

    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    function SaveHDownTimeLayout() {
        var HtmlData = $(""#LaneMaintenanceForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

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
        ");
            // Edit mode calls makeDraggable, hides Save and Cancel while the layout is being
            // changed, borders every drop zone, shows the parent column of each drop zone and
            // reveals every span inside drag zones plus all edit icons.
            WriteLiteral(@"});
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
        if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
        if (status == true) status = RequiredValue(""txtFromDate"", ""Down time required"");
        if (status == true) status = RequiredValue(""txtDownReason"", ""Down reason required"");
        if (status == true) status = RequiredDropdown(""ddlMaintenance"", ""Maintenance status required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDownReason"", ""Down Reason cannot contain only spaces."");
        if (status == true) status = Required");
            // Each rule runs only while status is still true, so only the first failing rule shows
            // its message. In update mode with isApproved equal to 1, down and up times are
            // compared as plain strings, which orders correctly because both use the same
            // zero-padded ISO layout, e.g. "…T09:05" sorts before "…T10:00"; up reason becomes
            // required once an up time is present.
            WriteLiteral(@"ValueCheckWhiteSpace(""txtUpReason"", ""Up Reason cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDescription"", ""Description cannot contain only spaces."");
        if (status == true) {
            if ($(""#btnSave"").text() == ""Update"" && isApproved== 1) {
                if ($(""#txtToDate"").prop('disabled', false)) {
                    if (status == true) status = RequiredValue(""txtToDate"", ""Up time required"");
                    $(""#txtToDate"").focus();
                }
                if ($(""#txtToDate"").val() != null && $(""#txtToDate"").val() != """") {
                    fDate = $(""#txtFromDate"").val();
                    tDate = $(""#txtToDate"").val();
                    if (fDate > tDate) {
                        Message(""Up time should greater than down time"", ""Alert"");
                        $(""#txtToDate"").focus();
                        status = false;
                    }
                }
                if ($(""#txtToDate"").val");
            // The future-time check builds the current local time as a zero-padded ISO string and
            // compares parsed values. Its else branch sets status to true, which leaves it
            // unchanged because the block is only entered when status is already true.
            WriteLiteral(@"() != null && $(""#txtToDate"").val() != """") {
                    if (status == true) status = RequiredValue(""txtUpReason"", ""Up reason required"");
                }
            }
        }

        if (status == true) {
            fDate = $(""#txtFromDate"").val();
            var today = new Date();
            var dateStart = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + (('0' + today.getDate()).slice(-2)) + 'T' + (('0' + today.getHours()).slice(-2)) + ':' + (('0' + today.getMinutes()).slice(-2)) + ':' + (('0' + today.getSeconds()).slice(-2));
            if (Date.parse(fDate) > Date.parse(dateStart)) {
                Message(""Down time can not be greater than current date time"", ""Alert"");
                $(""#txtFromDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if (status == true) {
            fDate = $(""#txtToDate"").val();
            var today = new Date()");
            // An empty up time parses to NaN and every comparison with NaN is false, so a record
            // with no up time passes both this future check and the ordering check that follows.
            WriteLiteral(@";
            var dateStart = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + (('0' + today.getDate()).slice(-2)) + 'T' + (('0' + today.getHours()).slice(-2)) + ':' + (('0' + today.getMinutes()).slice(-2)) + ':' + (('0' + today.getSeconds()).slice(-2));
            if (Date.parse(fDate) > Date.parse(dateStart)) {
                Message(""Up time can not be greater than current date time"", ""Alert"");
                $(""#txtToDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if (status == true) {
            fDate = $(""#txtToDate"").val();
            FromDate = $(""#txtFromDate"").val();
            if (Date.parse(FromDate) > Date.parse(fDate)) {
                Message(""Up date time can not be less than down date time"", ""Alert"");
                $(""#txtToDate"").focus();
                status = false;
            }
            else {
                status = true;
     ");
            // This rule runs only while the button reads "Save", so updates skip it. It compares
            // the date part of the down time with today minus gpTimeDefVal days; curDate is not
            // zero-padded here, so month 3 and day 7 give year-3-7.
            WriteLiteral(@"       }
        }

        if ($(""#btnSave"").text() == ""Save"") {
            if (status == true) {
                fDate = $(""#txtFromDate"").val().split(""T"");
                var date = new Date();
                var curdate = date.setDate(date.getDate() - parseInt(gpTimeDefVal));
                var dtToday = new Date(curdate);
                var month = dtToday.getMonth() + 1;
                var day = dtToday.getDate();
                var year = dtToday.getFullYear();
                var curDate = year + '-' + month + '-' + day;
                if (Date.parse(fDate[0]) < Date.parse(curDate)) {
                    Message(""Down time must not be less than current date"", ""Alert"");
                    $(""#txtToDate"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }



    function SaveUpdateLane(OperationType) {       
        var json");
            // Inputs are normalised before being spliced into a single-quoted object literal:
            // whitespace runs collapse to one space and are trimmed, then backslashes are doubled
            // before single quotes are escaped, an order that keeps the added escapes from being
            // doubled again, e.g. it's a\b becomes it\'s a\\b. The maintenance value "1-35" splits
            // into Status "1" and MTTSID "35".
            WriteLiteral(@"Data = """";
        var checkDupli = true;
        var Lmid = $(""#txtStatus"").val();
        var laneId = ($(""#ddlLane"").val() == null || """" || undefined ? 0 : $(""#ddlLane"").val());
        var equipstatus = $(""#ddlMaintenance"").val().split(""-"");
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var downReason = $(""#txtDownReason"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var upReason = ($(""#txtUpReason"").val() == """") ? """" : $(""#txtUpReason"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var Description = ($(""#txtDescription"").val() == """") ? """" : $(""#txtDescription"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','LaneID':'"" + laneId + ""','Description':'"" + Description + ""','DownTime':'"" + fromDate + ""','DownReason':'"" + downReason + ""','UpTime':'"" + toDate");
            // Operation 2 sends the same fields plus LMID from txtStatus. Both operations go to
            // the SaveUpdateLaneMan action through SaveUpdateData with the duplicate-check flag
            // on, and only a result equal to "success" clears the form.
            WriteLiteral(@" + ""','UPReason':'"" + upReason + ""' }""; break; }
            case 2: {
                jsonData = ""{'Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','LaneID':'"" + laneId + ""','Description':'"" + Description + ""','DownTime':'"" + fromDate + ""','DownReason':'"" + downReason + ""','UpTime':'"" + toDate + ""','UPReason':'"" + upReason + ""','LMID':'"" + Lmid + ""'  }""; break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/LaneMaintenance/SaveUpdateLaneMan"", checkDupli, false, false);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
            var Lmid = $(""#txtStatus"").val(0);
            var fromDate = $(""#txtFromDate"").val("""");
            var downReason = $(""#txtDownReason"").val("""");
            var upReason = $(""#txtUpReason"").val("""");
            isApproved = 0;
            if (OperationType == 1) {
                GetCurrentSystemDate();
            }
            else {
                GetCurrentSystemDa");
            // After success, the reset and explicit clearing put txtStatus back to 0 and
            // isApproved to 0, and the date helper that matches the operation re-applies its
            // bound. The "force" cookie is set to 0 with a far-future expiry, and the page reloads
            // after 6000 ms, so this cleared state lasts only until then.
            WriteLiteral(@"te1();
            }
            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
            window.setTimeout(function () {
                window.location.reload();
            }, 6000);
        }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {       
        isApproved = editRow.IsApprover;
        BindDDL(""ddlLane"", ""laneconfiguration"");
        BindDDL(""ddlMaintenance"", ""tollxpert"", 35, true);

        if (editRow.IsApprover == 1) {
            $(""#ddlLane"").val($.trim(editRow.LaneID)).attr(""disabled"", true);
            $(""#ddlMaintenance"").val(editRow.Status + ""-"" + editRow.MTTSID);
            $(""#txtUpReason"").val(editRow.UpReason).attr(""disabled"", false);
            $(""#txtToDate"").val($.trim(editRow.UpTime)).attr(""disabled"", false);
            GetCurrentSystemDate1();
        }
        else {
            $(""#ddlLane"").val($.trim(editRow.LaneID));
            $");
            // DisplayEditData takes a grid row and rebinds both dropdowns first, so the values set
            // next have options to select. Approver rows (IsApprover 1) lock the lane and open up
            // time and up reason; other rows lock the maintenance status and keep both up fields
            // disabled. In both cases down time is locked, txtStatus receives the LMID so the next
            // Save sends operation 2, and the title changes to the edit heading.
            WriteLiteral(@"(""#ddlMaintenance"").val(editRow.Status + ""-"" + editRow.MTTSID).attr(""disabled"", true);
            $(""#txtUpReason"").attr(""disabled"", true);
            $(""#txtToDate"").attr(""disabled"", true);
        }

        $(""#txtStatus"").val($.trim(editRow.LMID));
        $(""#txtDownReason"").val($.trim(editRow.DownReason));
        $(""#txtDescription"").val($.trim(editRow.Description));
        //(editRow.UpReason == ""NULL"") ? $(""#txtUpReason"").val("""").removeAttr(""disabled"") : $(""#txtUpReason"").val($.trim(editRow.UpReason)).removeAttr(""disabled"");
        $(""#txtFromDate"").val($.trim(editRow.DownTime)).attr(""disabled"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Maintenance</strong>"");       
        GetCurrentPageNameEdit();
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected when the page is activated; the private setters leave assignment to that
        /// injection. This provider supports model expressions used by tag helpers.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links from routes within this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components from this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for serialising values to JSON in page output.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to the page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
