/*
 * Renders the page that creates and edits hardware and software down-time records in the fault
 * monitoring area, writing CSS, two scripts and the form markup to the response as fixed text. The
 * first script runs on document ready. It fills the dropdowns and wires cascading change handlers.
 * The Type value's prefix (1, 2 or 3) decides whether the lane/hardware, application or
 * location/accessories fields are shown. Save runs IsValidControl and then SaveUpdateHDownTime,
 * which builds a single-quoted payload, posts it to SaveUpdateHdDownTime and reloads the page on
 * success. DisplayEditData fills the form from a grid row and sets addedBy, autoFaultNo and
 * localStorage.item, which validation and the update path later read.
 */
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
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    /// <summary>
    /// Associates this page class with its view path and a SHA1 checksum of that view's content.
    /// The hash value carries no meaning by itself.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6dd7a5cccd93cc1e4180782e83e86be4aef2ba61", @"/Areas/FaultMonitoring/Views/FaultHardwareDownTime/CreateHardwareDownTime.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultHardwareDownTime_CreateHardwareDownTime : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
// The styles grey out disabled textareas and datetime inputs. autoFaultNo, addedBy and IsIssue
// stay empty until DisplayEditData sets them. On ready, the Equipment list defaults to "1-31", and
// the loop disables every option whose prefix is not 1. It starts at index 1, so the first option
// is never disabled; "3-31", for example, becomes disabled. Two ddlLane change handlers are
// registered, and both run on each change. The second enables Hardware only when Type is exactly
// '1-30' and the lane is above 0. Application types '7' and '10' shift divLane right and
// divApplication left so both fit on one row.
WriteLiteral(@"
<style>
    textarea:disabled {
        background: #555;
    }

    input[type=datetime-local] {
        font: inherit;
        margin: 0;
        border-radius: 2px;
        padding: 3px 5px;
        background-color: transparent;
        width: 220px;
        color: white;
    }

        input[type=datetime-local]:disabled {
            background: #555;
        }

    /*for input type date icon view*/
    input[type=datetime-local] {
        position: relative;
        padding: 3px 5px;
    }

        input[type=datetime-local]::-webkit-calendar-picker-indicator {
            color: transparent;
            background: none;
            z-index: 1;
            cursor: pointer
        }

        input[type=datetime-local]:before {
            color: transparent;
            background: none;
            display: block;
            font-family: 'FontAwesome';
            content: '\f073';
            /* This is the calendar icon in FontAwesome */
            width: 15px;
            height: 20px;
            position: absolute;
            right: 6px;
            color: #999;
        }
</style>

<script type=""text/javascript"">
    var autoFaultNo = """";
    var addedBy = """";
    var IsIssue = """";
    $(document).ready(function () {

        GetCurrentSystemDate();
        GetUILayout(""HardwareDownTime"");

        BindDDL(""ddlLane"", ""laneconfiguration"");
        BindDDL(""ddlApplicationType"", ""applicationtype"");
        BindDDL(""ddlType"", ""tollxpert"", 30, true);
        BindDDL(""ddlEquipment"", ""tollxpert"", 31, true);
        BindDDL(""ddlLocation"", ""tollxpert"", 38, true);
        BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);

        $(""#SpareConsumption"").hide();
        $(""#SerialNo"").hide();
        $(""#divVendor"").hide();
        $(""#divAsset"").hide();
        $(""#VName"").hide();
        $(""#ddlEquipment"").val(""1-31"");
        //$('#ddlEquipment').find('option:contains(""Repaired"")').attr(""disabled"", true);
        //$('#ddlEquipment').find('option:contains(""Faulty"")').attr(""disabled"", true);
        //$('#ddlEquipment').find('option:contains(""Rejected"")').attr(""disabled"", true);
        //$('#ddlEquipment').find('option:contains(""Replaced"")').attr(""disabled"", true);
        const options = $('#ddlEquipment option').toArray().map(it => $(it).val());
        console.log(options);

        for (var i = 1; i < options.length; i++) {
            if (options[i].split(""-"")[0] != ""1"") {
                $('#ddlEquipment option[value=' + options[i].split(""-"")[0] + '-31]').prop('disabled', 'disabled');
            }
        }

        $(""#ddlHardware"").on(""change"", function () {

            BindSubEquipmentItemColumnData(""lblSubEquipmentItem"");
            var Typeid = $(""#ddlType"").val();
            if (Typeid.split(""-"")[0] == 1) {
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").hide();
            }
            else {
                $(""#divLaneIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();
            }
        });


        $(""#ddlLane"").on(""change"", function () {
            var id = $(""#ddlLane"").val();
            var Typeid = $(""#ddlType"").val();
            if (id > 0 && Typeid.split(""-"")[0] == 2) {
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
            }
            else {
                $(""#divIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();
            }

        });

        $(""#ddlType"").on(""change"", function () {
            var id = $(""#ddlType"").val();
            if (id.split(""-"")[0] == 1) {
                $(""#ddlLane"").removeAttr(""disabled"");
                $(""#divLane"").show();
                $(""#divHardware"").hide();
                $(""#divApplication"").hide();
                $(""#divLocation"").hide();
                $(""#divAccessories"").hide();
                $(""#ddlLane"").val(0);
                $(""#ddlHardware"").val(0);
                $(""#divLane"").css(""margin-left"", ""0px"");
                $(""#divIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();
                $(""#divLaneIncidentCategory"").hide();
                BindDDL(""ddlLane"", ""laneconfiguration"",6);
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 7, true);
            }
            else if (id.split(""-"")[0] == 2) {
                $(""#divLane"").hide();
                $(""#divHardware"").hide();
                $(""#divApplication"").show();
                $(""#divLocation"").hide();
                $(""#divAccessories"").hide();
                $(""#divAccessories"").hide();
                $(""#ddlApplicationType"").val(0);

                $(""#divIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();
                $(""#divLaneIncidentCategory"").hide();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 6, true);
            }

            else if (id.split(""-"")[0] == 3) {
                $(""#divLane"").hide();
                $(""#divHardware"").hide();
                $(""#divApplication"").hide();
                $(""#divLocation"").show();
                $(""#ddlLocation"").val(0);

                $(""#divIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();
                $(""#divLaneIncidentCategory"").hide();
            }
        });

        $(""#ddlLocation"").on(""change"", function () {
            var id = $(""#ddlLocation"").val();
            if (id.split(""-"")[0] == 1) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
            }
            else if (id.split(""-"")[0] == 2) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
            }

            else if (id.split(""-"")[0] == 3) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 1);
                $(""#divAccessories"").show();
            }
        });

        $(""#ddlLane"").on(""change"", function () {
            var id = $(""#ddlLane"").val();
            if (id > 0 && $(""#ddlType"").val() == '1-30') {
                $(""#divHardware"").show();
                $(""#ddlHardware"").removeAttr(""disabled"");
                BindDDL(""ddlHardware"", ""hardwares"");
            } else { $(""#ddlHardware"").attr(""disabled"", true); $(""#ddlHardware"").val(0); }
        });

        $(""#ddlApplicationType"").on(""change"", function () {

            $(""#divlblSubEquipmentItem"").hide();
            //$(""#lblIncidentCategory"").show();

            var id = $(""#ddlApplicationType"").val();
            if (id == '7') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindDDL(""ddlLane"", ""laneconfiguration"", 0);
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true, ""1,2"");
            }
            else if (id == '10') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindDDL(""ddlLane"", ""laneconfiguration"", 5);
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 1, true);
            }
            else if (id == '1' || id == '5') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""0px"");
                $(""#ddlLane"").removeAttr(""disabled"");
                BindDDL(""ddlLane"", ""laneconfiguration"", 5);
                $(""#divLane"").hide();
                $(""#lblMaintenance"").hide();
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 6, true);
            }
            else {
                $(""#divLane"").hide();
                $(""#divApplication"").css(""margin-left"", ""0px"");
                $(""#divIncidentCategory"").hide();
                $(""#lblIncidentCategory"").hide();
                $(""#lblMaintenance"").hide();

            }
        });

        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateHDownTime(2);
                } else {
                    SaveUpdateHDownTime(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtDownReason"").keypress(function (event) {
            ValidateAddress(""txtDownReason"", ""Special characters not allowed except ()+-;:.,/"", event);
        });
        $(""#txtUpReason"").keypress(function (event) {
            ValidateAddress(""txtUpReason"", ""Special characters not allowed except ()+-;:.,/"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveHDownTimeLayout();
            GetUILayout(""HardwareDownTime"");
        });


        $(""#chkSpareConsumption"").on(""change"", function () {

        });


    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""HardwareDownTimeForm2""");
// Writes an empty class attribute on HardwareDownTimeForm2. With zero attribute values, only the
// prefix ` class="` and the closing quote are emitted.
BeginWriteAttribute("class", " class=\"", 10218, "\"", 10226, 0);
// Closes the empty class attribute opened on the line above.
EndWriteAttribute();
// Finishes the heading form. It holds the title label, whose text DisplayEditData replaces in edit
// mode, and the three layout icons. Edit starts drag mode, Update saves the layout, and Reset,
// hidden at first, reloads the page. Below these sit the Back to List link and the
// divMessage/lblMessage alert block.
WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New H/W & S/W DownTime</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/FaultMonitoring/FaultHardwareDownTime"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""HardwareDownTimeForm""");
// Writes an empty class attribute on HardwareDownTimeForm, the form whose inner HTML
// SaveHDownTimeLayout serialises as the saved layout.
BeginWriteAttribute("class", " class=\"", 11575, "\"", 11583, 0);
// Closes the empty class attribute on HardwareDownTimeForm.
EndWriteAttribute();
// The hidden txtStatus holds the record id. It starts at "0" for a new record, DisplayEditData
// sets it from TblId, and a successful save resets it to 0. Each field sits in a drophere/draghere
// pair so the layout editor can move it. Lane starts disabled, and the Application, Location and
// Accessories blocks start hidden until a Type is chosen. Their select ids match the handlers in
// the ready script.
WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""HardwareDownTimeMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Type"">
                                <div class=""w3-col s4"">
                                    <label>Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Type"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlType"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divLane"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Lane"">
                                <div class=""w3-col s4"">
                                    <label>Lane</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Lane"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLane"" disabled>
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divApplication"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Lane"">
                                <div class=""w3-col s4"">
                                    <label>Application Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Lane"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlApplicationType"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divHardware"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Hardware"">
                                <div class=""w3-col s4"">
                                    <label>Hardware</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Hardware"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlHardware"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divLocation"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Lane"">
                                <div class=""w3-col s4"">
                                    <label>Location</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Location"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlLocation"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divAccessories"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Lane"">
                                <div class=""w3-col s4"">
                                    <label>Accessories</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Accessories"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlAccessories"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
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
                            <div class=""draghere FromDate"">
                                <div class=""w3-col s4"">
                                    <label>Down Time</label><span style=""color:red;"">*</span>
                          ");
// Starts the Down Time input. GetCurrentSystemDate gives it a minimum of the current minute and a
// default value of the current local time.
WriteLiteral("          <span class=\"editIcon  fa fa-edit\" id=\"FromDate\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"datetime-local\" id=\"txtFromDate\"");
// Writes an empty title attribute on txtFromDate.
BeginWriteAttribute("title", " title=\"", 18021, "\"", 18029, 0);
// Closes the empty title attribute on txtFromDate.
EndWriteAttribute();
// step="1.0" lets both datetime inputs hold seconds, which matches the 19-character values the
// date helpers write. Up Time starts disabled and only becomes editable in edit mode, where
// DisplayEditData removes the disabled flag. Both inputs call ValidateDate when they lose focus.
WriteLiteral(" step=\"1.0\" onblur=\"ValidateDate(\'txtFromDate\',this)\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ToDate\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Up Time </label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ToDate\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"datetime-local\" id=\"txtToDate\" step=\"1.0\" onblur=\"ValidateDate(\'txtToDate\',this)\" disabled required />\r\n                                </div>\r\n                            </div>\r\n               ");
// The Equipment Status select is filled with options whose values look like "status-31".
// SaveUpdateHDownTime splits a value such as "1-31" into Status 1 and MTTSID 31.
WriteLiteral(@"         </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere Incident"">
                            <div class=""draghere ToDate"">
                                <div class=""w3-col s4"">
                                    <label>Equipment Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlEquipment"">
                                    </select>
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
                            <div class=""draghere DownReason"">
              ");
// Fault Creator Remark allows 100 characters. Keypresses in it are filtered by ValidateAddress,
// and the value is locked once a record is opened for edit.
WriteLiteral(@"                  <div class=""w3-col s4"">
                                    <label>Fault Creator Remark</label><span style=""color:red;"">*</span>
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
                                    <label>Action Taken</label><span style=""color:red;"">*</span>
                        ");
// Action Taken starts disabled. DisplayEditData enables it, and validation only requires it when
// an Up Time is present in Update mode and addedBy is not 1.
WriteLiteral(@"            <span class=""editIcon  fa fa-edit"" id=""UpReason"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtUpReason"" maxlength=""100"" style=""resize:none;"" disabled required></textarea>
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
                                    <label>Description</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description*"" onclick=""ShowModel(this)""></span>
                                </div>
                                ");
// Description is the only remark that stays editable in edit mode, and it is the only remark whose
// backslashes and single quotes are escaped before saving.
WriteLiteral(@"<div class=""w3-col s8"">
                                    <textarea id=""txtDescription"" maxlength=""100"" style=""resize:none;"" required></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>


            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"" id=""SpareConsumption"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Spare Consumption</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input id=""chkSpareConsumption"" name=""SpareConsumption"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:5px;"">
                                </div>
           ");
// The Spare Consumption row and the Serial No select are hidden on load. DisplayEditData shows
// Spare Consumption only for StatusID '3' on Type '1-30'.
WriteLiteral(@"                 </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"" id=""SerialNo"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Serial No</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <select id=""ddlSerial"">
                                            <option value=""0"">-SELECT-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
        ");
// Vendor Name is a read-only text box whose block, VName, is hidden on load. The divVendor row
// that follows is also hidden on load.
WriteLiteral(@"        <div class=""w3-third"" id=""VName"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Vendor Name</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVendorName"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""divVendor"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Vendor Code</label>
");
// Vendor Code and Make are disabled display fields. Nothing in the page's scripts writes to them.
WriteLiteral(@"                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVendorCode"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Make</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtMake"" disabled />
                                    </div>
                                </div>
                            </div>
                     ");
// Asset No closes the divVendor row. The divAsset row that follows is hidden on load by the ready
// script.
WriteLiteral(@"   </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Asset No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtAssestno"" disabled />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""divAsset"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
          ");
// Model is a disabled display field inside the hidden divAsset row.
WriteLiteral(@"                  <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Model</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtModel"" disabled />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

");
// The Incident Category row and its inner lblIncidentCategory block start hidden. The scripts show
// both when a type or application type needs a category. IsValidControl requires a selection only
// when a hardware id above 0, or application type 7 or 10, is chosen.
WriteLiteral("\r\n            <div class=\"w3-row\" id=\"divIncidentCategory\" style=\"display:none\">\r\n                <div class=\"w3-third\" id=\"lblIncidentCategory\" style=\"display:none\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Incident Category</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"IncidentCategory\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlIncidentCategory\">\r\n                                        <option value=\"0\">-SELECT-</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>");
// The Maintenance checkbox has no value attribute, so when checked its value is the HTML default
// "on". That is what the save code compares against to produce "1" or "0". The Sub Equipment Item
// block is hidden when an application type is chosen.
WriteLiteral(@"
                </div>
                <div class=""w3-third"" id=""lblMaintenance"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Maintenance</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""Maintenance"" />&nbsp;
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divlblSubEquipmentItem"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Sub Equipment Item</");
// The select with id lblSubEquipmentItem is rebuilt by BindSubEquipmentItemColumnData from the
// chosen hardware. The Approver Status and Remark row is shown only by DisplayEditData, for
// StatusID 2, 4 or 5.
WriteLiteral(@"label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""lblSubEquipmentItem"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""divApprovedStatusRemark"" style=""display:none"">
                <div class=""w3-third"" id=""divApprovedStatus"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approver Status</label>
                                </div>
                                <div class=""w3-col s8"">
                               ");
// The two status radios carry 1 for Closed and 2 for Rejected. DisplayEditData checks 2 when
// ApproverStatus is "Rejected" and 1 otherwise, and the payload sends the checked value.
WriteLiteral(@"     <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Closed
                                    <input type=""radio"" name=""status"" value=""2"" />Rejected
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divApproverRemark"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ApproverRemark"">
                                <div class=""w3-col s4"">
                                    <label>Approver Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtApproverRemark"" maxlength=""100"" style=""resize:none;""></textarea>
                                </div>
                            </div>
                        </div>
                    </div>");
// The Fault Number row is shown only in edit mode, where DisplayEditData fills the disabled box
// from AutoFaultNumber.
WriteLiteral(@"
                </div>
            </div>

            <div class=""w3-row"" id=""divFaultNo"" style=""display:none"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Fault Number</label>
                                    <span class=""editIcon  fa fa-edit"" id=""FaultNumber"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFaultNumber"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                 ");
// The scripts reach btnSave, btnCancelForm and btnBack by id or class, and formActionButton is the
// only button container in this markup. GetCurrentSystemDate pads each date part below 10 with a
// leading zero, so month 3 becomes "03" and minute 7 becomes "07".
WriteLiteral(@"   <div class=""w3-col s4"">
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
            var dtToday = new Date();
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
                minute = '0' +");
// The min string stops at minutes, while the value keeps seconds. To get local wall-clock time in
// ISO form, the timezone offset is added back before toISOString. At UTC+5:30 the offset is -330,
// so 330 × 60000 = 19,800,000 ms is added. substring(0, 19) keeps "YYYY-MM-DDTHH:mm:ss".
// GetCurrentSystemDate1 moves the minimum back UpParameter days, and setDate handles month
// rollover.
WriteLiteral(@" minute.toString();

            var minDate = year + '-' + month + '-' + day + '' + 'T' + hour + ':' + minute;
            $('#txtFromDate').attr('min', minDate);
        });

        var today = new Date();
        document.getElementById(""txtFromDate"").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));
    }


    function GetCurrentSystemDate1(UpParameter = 0) {
        //For disabling the Previous Date from Current Date.
        $(function () {
            var date = new Date();
            var curdate = date.setDate(date.getDate() - parseInt(UpParameter));
            var dtToday = new Date(curdate);
            var month = dtToday.getMonth() + 1;
            var day = dtToday.getDate();
            var year = dtToday.getFullYear();

            var hour = dtToday.getHours();
            var minute = dtToday.getMinutes();

            if (month < 10)
                month = '0' + month.toString();
            if (day < 10)
 ");
// The To Date value is always set to now, no matter how far back its minimum was moved. The reset
// handler defers GetCurrentSystemDate with setTimeout because the browser clears the fields only
// after the reset event fires. An immediate call would be wiped out. SaveHDownTimeLayout turns
// `<div id="x">` into `(div id=~x~)` before passing the form's inner HTML to SaveUILayout with 1.
WriteLiteral(@"               day = '0' + day.toString();

            if (hour < 10)
                hour = '0' + hour.toString();
            if (minute < 10)
                minute = '0' + minute.toString();

            var minDate = year + '-' + month + '-' + day + '' + 'T' + hour + ':' + minute;
            $('#txtToDate').attr('min', minDate);
        });

        var today = new Date();
        document.getElementById(""txtToDate"").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));
    }

    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    function SaveHDownTimeLayout() {
        var HtmlData = $(""#HardwareDownTimeForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#HardwareDownTimeForm2"").on('click', '#b");
// The Reset handler is delegated through HardwareDownTimeForm2. Edit mode hides Save and Cancel
// while fields are being dragged, outlines every drop zone, and un-hides every field column and
// edit icon so hidden fields can be placed too. IsValidControl chains checks through status, so
// each check runs only while all earlier ones passed, and only the first failing message is shown.
WriteLiteral(@"tnResetUI', function () { location.reload() });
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
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {

        var status = true;
        if (status == true) status = RequiredDropdown(""ddlType"", ""Type required"");

        if (status == true) {
            if ($(""#ddlType"").val().split(""-"")[");
// Type prefix 1 requires Lane and Hardware. Prefix 2 requires Application Type, plus Lane for
// types '7' and '10'. Prefix 3 requires Location, plus Accessories whenever the location prefix is
// not 0.
WriteLiteral(@"0] == 1) {
                if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
                if (status == true) status = RequiredDropdown(""ddlHardware"", ""Hardware required"");
            }
            else if ($(""#ddlType"").val().split(""-"")[0] == 2) {
                if (status == true) status = RequiredDropdown(""ddlApplicationType"", ""Application type required"");
                if ($(""#ddlApplicationType"").val() == '7' || $(""#ddlApplicationType"").val() == '10') {
                    if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
                }
            }

            else if ($(""#ddlType"").val().split(""-"")[0] == 3) {
                if (status == true) status = RequiredDropdown(""ddlLocation"", ""Location required"");
                if ($(""#ddlLocation"").val().split(""-"")[0] != 0) {
                    if (status == true) status = RequiredDropdown(""ddlAccessories"", ""Accessories required"");
                }
            }
        }

  ");
// The remark rules depend on the Save button text. A new record always needs a Fault Creator
// Remark. In Update mode it is skipped when addedBy, taken from the row's IsAuto, equals 1. When
// the Up Time box is enabled it becomes required, and a filled Up Time then requires Action Taken
// under the same addedBy rule.
WriteLiteral(@"      if (status == true) status = RequiredValue(""txtFromDate"", ""From date time required"");

        if ($(""#btnSave"").text() == ""Update"") {
            if (addedBy != 1) {
                if (status == true) status = RequiredValue(""txtDownReason"", ""Fault creator remark required"");
            }
        }
        else {
            if (status == true) status = RequiredValue(""txtDownReason"", ""Fault creator remark required"");
        }

        if (status == true) {
            if ($(""#btnSave"").text() == ""Update"") {
                if (!$(""#txtToDate"").prop('disabled')) {
                    if (status == true) status = RequiredValue(""txtToDate"", ""To date time required"");
                    $(""#txtToDate"").focus();
                }
                if ($(""#txtToDate"").val() != null && $(""#txtToDate"").val() != """") {

                    if ($(""#btnSave"").text() == ""Update"") {
                        if (addedBy != 1) {
                            if (status == true) status = RequiredValue");
// The "now" string is built in the same local format as the input. Each part is zero-padded with
// slice(-2), so 7 gives "07" and 12 gives "012".slice(-2) = "12". Both strings lack a zone, so
// Date.parse reads them as local time, and a Down Time even one second ahead is rejected.
WriteLiteral(@"(""txtUpReason"", ""Action taken required"");
                        }
                    }
                    else {
                        if (status == true) status = RequiredValue(""txtUpReason"", ""Action taken required"");
                    }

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
        ");
// The Up Time check repeats the same comparison. When txtToDate is empty, Date.parse("") is NaN,
// and NaN > x is false, so an empty Up Time passes this step.
WriteLiteral(@"}


        if (status == true) {
            fDate = $(""#txtToDate"").val();
            var today = new Date();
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
                $(""#txtTo");
// An empty Up Time also passes the order check through NaN. The incident category check runs after
// the date checks and is still gated by status. SaveUpdateHDownTime splits Type, for example
// "2-30" into ["2","30"], and sends both parts as TypeID and MTTFID. For Type 3, the location
// prefix takes the place of the lane id. laneConfigId comes from Hardware, Application Type or
// Accessories according to the Type prefix.
WriteLiteral(@"Date"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if ($(""#ddlHardware"").val() > 0 || $(""#ddlApplicationType"").val() == 7 || $(""#ddlApplicationType"").val() == 10) {
            if (status == true) status = RequiredDropdown(""ddlIncidentCategory"", ""Incident Category required"");
        }

        return status;
    }


    function SaveUpdateHDownTime(OperationType) {
        var jsonData = """";
        var checkDupli = true;

        var hDownId = $(""#txtStatus"").val();
        var typeId = $(""#ddlType"").val().split(""-"");
        var laneId = typeId[0] == 3 ? $(""#ddlLocation"").val().split(""-"")[0] : ($(""#ddlLane"").val() == null || """" || undefined ? 0 : $(""#ddlLane"").val());

        if (typeId[0] == 1) {
            var laneConfigId = $(""#ddlHardware"").val();
        }
        else if (typeId[0] == 2) {
            var laneConfigId = $(""#ddlApplicationType"").val();
        }
        else if");
// Both reasons collapse every whitespace run to one space and trim, so "a  \n b " becomes "a b".
// SpareConsumption is "1" when the checkbox reports its default "on" value. Description also
// doubles backslashes and escapes single quotes, turning it's into it\'s, so it cannot end a
// single-quoted field in the payload.
WriteLiteral(@" (typeId[0] == 3) {
            var laneConfigId = $(""#ddlAccessories"").val();
        }
        var equipstatus = $(""#ddlEquipment"").val().split(""-"");

        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var downReason = $(""#txtDownReason"").val().replace(/\s+/g, ' ').trim();
        var upReason = ($(""#txtUpReason"").val() == """") ? """" : $(""#txtUpReason"").val().replace(/\s+/g, ' ').trim();
        if (fromDate != """") {
            Status = 1;
        }
        if (toDate != """") {
            Status = 2;
        }
        var laneConfigDtlId = 0;
        // var SpareConsumption = $('#chkSpareConsumption').prop('checked') == true ? 1 : 0;
        var SpareConsumption = ($(""input[name='SpareConsumption']:checked"").val() == ""on"") ? ""1"" : ""0"";

        var Description = ($(""#txtDescription"").val() == """") ? """" : $(""#txtDescription"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");

        var IsMaintenance = ($(""input[name='Maintenance']:checked"").val() == ""on""");
// Approvedstatus is forced to 0 when the element with class btnSave reads 'Save'. Case 1 sends the
// create payload, a single-quoted object literal written as a string rather than JSON, with no ID
// field.
WriteLiteral(") ? \"1\" : \"0\";\r\n\r\n        var IncidentCategory = $(\"#ddlIncidentCategory\").val();\r\n        var SubEquipmentItem = $(\"#lblSubEquipmentItem\").val();\r\n        //var IncidentCategory = $(\"#ddlIncidentCategory\").val().split(\"-\");\r\n        var ApproverRemark = $(\"#txtApproverRemark\").val();// ($(\"#txtApproverRemark\").val() == \"\") ? \"\" : $(\"#txtApproverRemark\").val().replace(/\\s+/g, \' \').trim();\r\n        var Approvedstatus = $(\"input[name=\'status\']:checked\").val();\r\n\r\n        if ($(\".btnSave\").text() == \'Save\') {\r\n            Approvedstatus = 0;\r\n        }\r\n\r\n        // when changes make on ui then check for duplicate in database.\r\n        switch (OperationType) {\r\n            case 1: { jsonData = \"{\'LaneID\':\'\" + laneId + \"\',\'TypeID\':\'\" + typeId[0] + \"\',\'MTTFID\':\'\" + typeId[1] + \"\',\'LaneConfigID\':\'\" + laneConfigId + \"\',\'LaneConfigDtlID\':\'\" + laneConfigDtlId + \"\',\'Description\':\'\" + Description + \"\',\'DownReason\':\'\" + downReason + \"\',\'UpReason\':\'\" + upReason + \"\',\'DownTime\':\'\" + fromDate + \"\', \'UpTime\':\'\" + toDate + \"\'");
// Case 2 escapes ApproverRemark the same way Description is escaped. It reads localStorage.item,
// so DisplayEditData must have stored that item first, or JSON.parse cannot supply LaneConfigID.
// When the stored and current lane configuration match, checkDupli is cleared and passed on to
// SaveUpdateData. The update payload adds ID, taken from txtStatus, and IsAuto, taken from
// addedBy.
WriteLiteral(@",'Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','SpareConsumption':'"" + SpareConsumption + ""' ,'IsMaintenance':'"" + IsMaintenance + ""' ,'LIncidentID':'"" + IncidentCategory + ""','ApproverStatus':'"" + Approvedstatus + ""' ,'ApproverRemark':'"" + ApproverRemark + ""','SubEquipID':'"" + SubEquipmentItem + ""' }""; break; }
            case 2: {
                ApproverRemark = ApproverRemark.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
                if (JSON.parse(localStorage.item).LaneConfigID != undefined) {
                    if (JSON.parse(localStorage.item).LaneConfigID == laneConfigId[0]) { checkDupli = false }
                }
                jsonData = ""{'LaneID':'"" + laneId + ""','TypeID':'"" + typeId[0] + ""','MTTFID':'"" + typeId[1] + ""','LaneConfigID':'"" + laneConfigId + ""','LaneConfigDtlID':'"" + laneConfigDtlId + ""','Description':'"" + Description + ""','DownReason':'"" + downReason + ""','UpReason':'"" + upReason + ""','DownTime':'"" + fromDate + ""', 'UpTime':'"" + toDate + ""','Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','ID':'"" + hDownId + ""','SpareConsu");
// SaveUpdateData receives the operation type and the controller URL, and only the string "success"
// counts as a saved result. On success, the id, dates, remarks and spare checkbox are cleared. The
// date minimum is reset through GetCurrentSystemDate after a create, or through
// GetCurrentSystemDate1 with 0 days after an update.
WriteLiteral("mption\':\'\" + SpareConsumption + \"\',\'IsMaintenance\':\'\" + IsMaintenance + \"\',\'LIncidentID\':\'\" + IncidentCategory + \"\',\'ApproverStatus\':\'\" + Approvedstatus + \"\',\'ApproverRemark\':\'\" + ApproverRemark + \"\',\'SubEquipID\':\'\" + SubEquipmentItem + \"\',\'IsAuto\':\'\" + addedBy + \"\' }\"; break;\r\n            }\r\n        }\r\n        var isSuccess = SaveUpdateData(jsonData, OperationType, \"/FaultMonitoring/FaultHardwareDownTime/SaveUpdateHdDownTime\", checkDupli, false, false);\r\n        if (isSuccess == \"success\") {\r\n            //  $(\"form\").trigger(\"reset\");\r\n            var hDownId = $(\"#txtStatus\").val(0);\r\n            var fromDate = $(\"#txtFromDate\").val(\"\");\r\n            var downReason = $(\"#txtDownReason\").val(\"\");\r\n            var upReason = $(\"#txtUpReason\").val(\"\");\r\n            $(\"#txtDescription\").val(\"\");\r\n            $(\"#txtApproverRemark\").val(\"\");\r\n            $(\"input[name=\'SpareConsumption\']\").prop(\"checked\", false);\r\n            if (OperationType == 1) {\r\n                GetCurrentSystemDate();\r\n            }\r\n   ");
// The "force" cookie is set to 0 with a far-future expiry, and the page reloads 2000 ms later, so
// the cleared form is visible for two seconds. DisplayEditData fills the form from a grid row,
// stores autoFaultNo and addedBy for later calls, rebinds the base lists and saves the row's lane
// configuration ids to localStorage for the update duplicate check.
WriteLiteral(@"         else {
                GetCurrentSystemDate1();
            }
            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
            window.setTimeout(function () {
                window.location.reload();
            }, 2000);
        }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        if (editRow.StatusID == 2 || editRow.StatusID == 4 || editRow.StatusID == 5) {
            $(""#divApprovedStatusRemark"").show();
        }

        $(""#divFaultNo"").show();
        autoFaultNo = editRow.AutoFaultNumber;
        addedBy = editRow.IsAuto;
        BindDDL(""ddlApplicationType"", ""applicationtype"");
        BindDDL(""ddlType"", ""tollxpert"", 30, true);
        BindDDL(""ddlEquipment"", ""tollxpert"", 31, true);
        BindDDL(""ddlLane"", ""laneconfiguration"");
        BindDDL(""ddlHardware"", ""hardwares"");
        localStorage.item = JSON.stringify({ ""LaneConfigID"": editRo");
// txtStatus gets TblId, which makes a later save use the update payload. Type and Equipment values
// are composed to match the option format, so TypeID 1 with MTTFID 30 selects "1-30". For Type 1
// the incident category is selected and then locked. Each .val right after a BindDDL call only
// selects an option that already exists in the list at that moment.
WriteLiteral(@"w.LaneConfigID, ""LaneConfigDtlID"": editRow.LaneConfigDtlID });

        $(""#txtStatus"").val($.trim(editRow.TblId));   //ID Is LaneHDwnID
        $(""#ddlType"").val($.trim(editRow.TypeID) + ""-"" + $.trim(editRow.MTTFID));
        $(""#ddlEquipment"").val($.trim(editRow.StatusID) + ""-"" + $.trim(editRow.MTTSID)).attr(""disabled"", true);
        $(""#txtFaultNumber"").val($.trim(editRow.AutoFaultNumber));

        if (editRow.TypeID == 1) {
            $(""#ddlLane"").removeAttr(""disabled"");
            $(""#ddlHardware"").removeAttr(""disabled"");
            $(""#ddlLane"").val($.trim(editRow.LaneID));
            $(""#ddlHardware"").val($.trim(editRow.LaneConfigID));
            BindDDL(""ddlIncidentCategory"", ""laneincidents"", 7, true);
            $(""#divIncidentCategory"").show();
            $(""#lblIncidentCategory"").show();
            $(""#lblMaintenance"").hide();
            $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", true);
        }
        else if (editRow.TypeID == 2) {");
// Application type 2 shows the application block and hides sub equipment. Type '7' repeats the
// layout shift from the change handler, shows the lane, restores the Maintenance flag from the row
// and locks the selected incident category.
WriteLiteral(@"
            $(""#divLane"").hide();
            $(""#divHardware"").hide();
            $(""#divApplication"").show();
            $(""#ddlApplicationType"").val($.trim(editRow.LaneConfigID));
            $(""#divlblSubEquipmentItem"").hide();
            if ($(""#ddlApplicationType"").val() == '7') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindDDL(""ddlLane"", ""laneconfiguration"", 0);
                $(""#ddlLane"").val($.trim(editRow.LaneID));
                $(""#divIncidentCategory"").show();
                $(""input[name='Maintenance']"").prop(""checked"", editRow.IsMaintenance);
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true, ""1,2"");
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                $(""#ddlIncidentCategory"").val($.trim(editRow.LInc");
// Type '10' follows the same steps with lane list 5. Type '1' only shows and locks the incident
// category, without the lane or Maintenance blocks.
WriteLiteral(@"identID)).attr(""disabled"", true);
            }
            else if ($(""#ddlApplicationType"").val() == '10') {
                $(""#ddlLane"").removeAttr(""disabled"");
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                BindDDL(""ddlLane"", ""laneconfiguration"", 5);
                $(""#ddlLane"").val($.trim(editRow.LaneID));
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true, ""1,2"");
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                $(""input[name='Maintenance']"").prop(""checked"", editRow.IsMaintenance);
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", true);
            }
            else if ($(""#ddlApplicationType"").val() == '1') {
                $(""#divIncidentCategory"").show();
                Bind");
// Type '5' matches type '1'. For Type 3, Location and Accessories are rebound here because the
// form may not have populated them yet in this session.
WriteLiteral(@"DDL(""ddlIncidentCategory"", ""laneincidents"", 6, true);
                $(""#lblIncidentCategory"").show();
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", true);
                $(""#lblMaintenance"").hide();
            }
            else if ($(""#ddlApplicationType"").val() == '5') {
                $(""#divIncidentCategory"").show();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 6, true);
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").hide();
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", true);
            }
        }

        else if (editRow.TypeID == 3) {
            $(""#divLane"").hide();
            $(""#divHardware"").hide();
            $(""#divApplication"").hide();
            BindDDL(""ddlLocation"", ""tollxpert"", 38, true);
            BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);

            if (editRow.LaneID == 1) {
                BindD");
// The accessories list is chosen by LaneID, which stores the location here. Locations 1 and 2 use
// list 0, and 3 uses list 1, the same mapping as the ddlLocation change handler. Location is then
// selected as LaneID plus "-38", so 2 becomes "2-38". Type and Down Reason are locked, and an
// UpReason stored as the text "NULL" is shown as empty.
WriteLiteral(@"DL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
            }
            else if (editRow.LaneID == 2) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
            }
            else if (editRow.LaneID == 3) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 1);
                $(""#divAccessories"").show();
            }

            $(""#divLocation"").show();
            $(""#divAccessories"").show();
            $(""#ddlLocation"").val($.trim(editRow.LaneID) + """" + ""-38"");
            $(""#ddlAccessories"").val($.trim(editRow.LaneConfigID));
        }

        $(""#ddlType"").attr(""disabled"", true);
        $(""input[name='SpareConsumption']"").prop(""checked"", editRow.SpareConsumption);
        $(""#txtDownReason"").val($.trim(editRow.DownReason)).attr(""disabled"", true);
        $(""#txtDescription"").val($.trim(editRow.Description));
        (editRow.UpReason == ""NULL"") ? $(""#txtUpR");
// Down Time is locked while Up Time is unlocked. When the row has an Up Time, Update stays enabled
// unless ApproverStatus is "Closed". Without one, Update is disabled and the Up Time minimum is
// set UPTimeParameter days back, so a value of 2 allows times from two days before now.
WriteLiteral(@"eason"").val("""").removeAttr(""disabled"") : $(""#txtUpReason"").val($.trim(editRow.UpReason)).removeAttr(""disabled"");
        $(""#txtFromDate"").val($.trim(editRow.DownTime)).attr(""disabled"", true);
        $(""#txtToDate"").val($.trim(editRow.UpTime)).removeAttr(""disabled"");

        if (editRow.StatusID == '3' && $(""#ddlType"").val() == '1-30') {
            $(""#SpareConsumption"").show();
        }
        else {
            $(""#SpareConsumption"").hide();
        }
        $(""#txtApproverRemark"").val($.trim(editRow.ApproverRemark));
        var isApproved = editRow.ApproverStatus == ""Rejected"" ? 2 : 1;
        $(""input[name='status'][value='"" + isApproved + ""']"").prop(""checked"", true);

        if (editRow.UpTime != null) {
            if (editRow.ApproverStatus == ""Closed"") {
                $("".btnSave"").text(""Update"").attr(""disabled"", true);
            }
            else {
                $("".btnSave"").text(""Update"").attr(""disabled"", false);
            }
        }
        else {
         ");
// Edit mode shows Back, hides Cancel, retitles the heading, and always locks Lane and Hardware. A
// row whose Status text is "Repaired" also locks Type, Location, Application, Accessories, both
// dates, Equipment and both remarks.
WriteLiteral(@"   $("".btnSave"").text(""Update"").attr(""disabled"", true);
            GetCurrentSystemDate1($.trim(editRow.UPTimeParameter));
        }


        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit H/W & S/W DownTime</strong>"");

        GetCurrentPageNameEdit();
        $(""#ddlLane"").attr(""disabled"", true);
        $(""#ddlHardware"").attr(""disabled"", true);
        if (editRow.Status == ""Repaired"") {
            $(""#ddlType"").attr(""disabled"", true);
            $(""#ddlLane"").attr(""disabled"", true);
            $(""#ddlLocation"").attr(""disabled"", true);
            $(""#ddlApplicationType"").attr(""disabled"", true);
            $(""#ddlAccessories"").attr(""disabled"", true);
            $(""#ddlHardware"").attr(""disabled"", true);
            $(""#txtFromDate"").attr(""disabled"", true);
            $(""#txtToDate"").attr(""disabled"", true);
            $(""#ddlEquipment"").attr(""disabled"", true);
            $(""#txtDownReason"").attr(""disabled"", true);
       ");
// The sub equipment list is rebuilt from the current Hardware value before the row's SubEquipID is
// selected. CheckIsIssue runs with async:false, so DisplayEditData returns only after the
// response. IsIssue is read from the first element of the returned array.
// BindSubEquipmentItemColumnData posts the Hardware value as SubEquipID and also blocks until the
// reply.
WriteLiteral(@"     $(""#txtUpReason"").attr(""disabled"", true);
        }
        BindSubEquipmentItemColumnData(""lblSubEquipmentItem"");
        $(""#lblSubEquipmentItem"").val($.trim(editRow.SubEquipID));
        var Typeid = $(""#ddlType"").val();

        $.ajax({
            type: 'POST',
            url: ""/FaultMonitoring/FaultHardwareDownTime/CheckIsIssue"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'FaultNo': autoFaultNo }),
            async: false,
            success: function (data) {
                IsIssue = parseInt(data[0].IsIssue);
                if (IsIssue == 1) {
                }
            },
            error: function () {
            }
        });
    }



    var CurrentBal = 0;
    function BindSubEquipmentItemColumnData(controlId) {

        var data;
        var SubEquipID = $(""#ddlHardware"").val();
        $.ajax({
            type: 'POST',
            url: ""/GetSubEquipmentItem"",
         ");
// Each result row is read as a pair, with [0] as the option value and [1] as its text, so [5,
// "Fan"] adds an option with value 5 and text Fan. The list is emptied only on success, so a
// failed request leaves the previous options in place.
WriteLiteral(@"   contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'SubEquipID': SubEquipID }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + controlId).empty();
                $('#' + controlId).append($('<option>').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    $('#' + controlId).append($('<option>').text(AllList[index][1]).attr('value', (AllList[index][0])));
                }
            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Marked for injection, so the framework assigns this property when the page is activated.
        /// The private setter keeps page code from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper, assigned by the framework when the page is activated.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper, assigned through the same RazorInject mechanism.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper, assigned by the framework along with the other injected helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to dynamic, matching the page's RazorPage&lt;dynamic&gt;
        /// model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
