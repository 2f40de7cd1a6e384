/*
 * Renders the page for adding or editing a hardware or software downtime record by writing its
 * styles, two script blocks and the form markup as literal text, in a fixed order. The first
 * script wires change handlers that show or hide the lane, hardware, application, location and
 * accessory fields according to the selected type. It also binds the save button to IsValidControl
 * followed by SaveUpdateHDownTime. The second script defines the date helpers, validation, saving,
 * edit population and lookup functions that the first script calls. Three page globals,
 * autoFaultNo, addedBy and IsIssue, carry state from DisplayEditData into validation and saving.
 * All but one of the posts made here are synchronous, so the calling code sees their results
 * before it continues.
 */
#pragma checksum "/Areas/FaultMonitoring/Views/FaultRectificationHardwareDowntime/CreateRectificationHardwareDowntime.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "d9bc695a3641fd2c38eed6ecd6cdb17d8f4943dc"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Records the SHA1 checksum and path of the view this class renders, which the Razor hosting
    /// layer can compare against the view file at that path.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d9bc695a3641fd2c38eed6ecd6cdb17d8f4943dc", @"/Areas/FaultMonitoring/Views/FaultRectificationHardwareDowntime/CreateRectificationHardwareDowntime.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultRectificationHardwareDowntime_CreateRectificationHardwareDowntime : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Produces the whole response by calling WriteLiteral and the attribute writers one after
        /// another, so the page text is exactly these chunks joined in call order. Chunks often
        /// break in the middle of a word or a jQuery call, so an edit must keep the joined text
        /// valid rather than each piece. The method contains no await, which is why warning 1998 is
        /// switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Gives disabled textareas and datetime-local inputs a dark background, and lays an
            // icon glyph over the date inputs. The native picker indicator is made transparent but
            // kept at z-index 1, so clicks on the icon area still open the browser's own picker
            // underneath.
            WriteLiteral("<style>\r\n    textarea:disabled {\r\n        background: #555;\r\n    }\r\n\r\n    input[type=datetime-local] {\r\n        font: inherit;\r\n        margin: 0;\r\n        border-radius: 2px;\r\n        padding: 3px 5px;\r\n        background-color: transparent;\r\n        width: 220px;\r\n        color: white;\r\n    }\r\n\r\n        input[type=datetime-local]:disabled {\r\n            background: #555;\r\n        }\r\n\r\n    /*for input type date icon view*/\r\n    input[type=datetime-local] {\r\n        position: relative;\r\n        padding: 3px 5px;\r\n    }\r\n\r\n        input[type=datetime-local]::-webkit-calendar-picker-indicator {\r\n            color: transparent;\r\n            background: none;\r\n            z-index: 1;\r\n            cursor: pointer\r\n        }\r\n\r\n        input[type=datetime-local]:before {\r\n            color: transparent;\r\n            background: none;\r\n            display: block;\r\n            font-family: \'FontAwesome\';\r\n            content: \'\\f073\';\r\n            /* This is the calendar icon in FontAwesome */\r\n            width: 15p");
            // Ends the icon rule: the glyph is absolutely positioned 6px from the right edge,
            // which depends on the input's position: relative set above. The script then declares
            // three globals that start as empty strings; DisplayEditData and the CheckIsIssue post
            // replace them when a row is edited. On DOM ready it fills the From date, loads the
            // saved layout and fills each dropdown through BindDDL, passing the numeric arguments
            // through unchanged.
            WriteLiteral(@"x;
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
        BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true);


        $(""#btnAddData"").css(""display"", ""none"")");
            // Hides the spare-consumption, serial, vendor, asset and vendor-name sections and
            // preselects equipment status "1-31". Option values in the type, equipment and
            // location lists are "first-second" pairs that later code splits on "-". The Repaired
            // and Faulty options are disabled for a new record; DisplayEditData enables them
            // again. The find call only reaches options already in the list when this line runs.
            // Changing the hardware reloads the sub-equipment list and then decides on the
            // incident-category blocks from the type prefix.
            WriteLiteral(";\r\n        $(\"#SpareConsumption\").hide();\r\n        $(\"#SerialNo\").hide();\r\n        $(\"#divVendor\").hide();\r\n        $(\"#divAsset\").hide();\r\n        $(\"#VName\").hide();\r\n        $(\"#ddlEquipment\").val(\"1-31\");\r\n        $(\'#ddlEquipment\').find(\'option:contains(\"Repaired\")\').attr(\"disabled\", true);\r\n        $(\'#ddlEquipment\').find(\'option:contains(\"Faulty\")\').attr(\"disabled\", true);\r\n        \r\n        $(\"#ddlHardware\").on(\"change\", function () {\r\n            BindSubEquipmentItemColumnData(\"lblSubEquipmentItem\");\r\n            var Typeid = $(\"#ddlType\").val();\r\n            if (Typeid.split(\"-\")[0] == 1) {\r\n                $(\"#divIncidentCategory\").show();\r\n                $(\"#lblIncidentCategory\").show();\r\n                $(\"#lblMaintenance\").hide();\r\n            }\r\n            else {\r\n                $(\"#divLaneIncidentCategory\").hide();\r\n                $(\"#lblIncidentCategory\").hide();\r\n                $(\"#lblMaintenance\").hide();\r\n            }\r\n\r\n            // $(\"#divLaneIncidentCategory\").show();\r\n        })");
            // First of two change handlers on ddlLane; jQuery runs both, in the order they were
            // bound. This one shows the incident category and maintenance blocks only when the
            // lane value is above 0 and the type prefix is 2. For type prefix 1 the type handler
            // enables the lane list, shows its block and resets lane and hardware to 0. Example: a
            // type value of "1-30" splits into ["1","30"], and "1" == 1 holds under loose
            // equality.
            WriteLiteral(";\r\n\r\n        //$(\"#ddlApplicationType\").on(\"change\", function () {\r\n        //    $(\"#divLaneIncidentCategory\").show();\r\n        //    $(\"#divIncidentCategory\").show();\r\n        //    $(\"#lblIncidentCategory\").show();\r\n        //});\r\n\r\n        $(\"#ddlLane\").on(\"change\", function () {\r\n            var id = $(\"#ddlLane\").val();\r\n            var Typeid = $(\"#ddlType\").val();\r\n            if (id > 0 && Typeid.split(\"-\")[0] == 2) {\r\n                $(\"#divIncidentCategory\").show();\r\n                $(\"#lblIncidentCategory\").show();\r\n                $(\"#lblMaintenance\").show();\r\n            }\r\n            else {\r\n                $(\"#divIncidentCategory\").hide();\r\n                $(\"#lblIncidentCategory\").hide();\r\n                $(\"#lblMaintenance\").hide();\r\n            }\r\n\r\n        });\r\n\r\n        $(\"#ddlType\").on(\"change\", function () {\r\n            var id = $(\"#ddlType\").val();\r\n            if (id.split(\"-\")[0] == 1) {\r\n                $(\"#ddlLane\").removeAttr(\"disabled\");\r\n                $(\"#divLane\").show();\r\n        ");
            // Continues the type 1 branch: every other selector block is hidden, the lane block's
            // left margin is restored to 0 after any shift made by the application handler, and
            // both the lane list and the incident list are rebound. Type prefix 2 swaps in the
            // application block and resets its selection to 0 so no earlier choice is carried
            // over.
            WriteLiteral(@"        $(""#divHardware"").hide();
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
                BindDDL(""ddlLane"", ""laneconfiguration"");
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
                $(""#lblIncidentCategory"").hide()");
            // Type prefix 2 then rebinds the incident list with filter 6; type prefix 3 shows only
            // the location block with its value reset to 0, while incident blocks stay hidden. A
            // type outside 1 to 3 leaves visibility unchanged. When the location changes, prefixes
            // 1 and 2 rebind accessories with filter 0 and prefix 3 with filter 1, and each shows
            // the accessories block.
            WriteLiteral(";\r\n                $(\"#lblMaintenance\").hide();\r\n                $(\"#divLaneIncidentCategory\").hide();\r\n                BindDDL(\"ddlIncidentCategory\", \"laneincidents\", 6, true);\r\n            }\r\n\r\n            else if (id.split(\"-\")[0] == 3) {\r\n                $(\"#divLane\").hide();\r\n                $(\"#divHardware\").hide();\r\n                $(\"#divApplication\").hide();\r\n                $(\"#divLocation\").show();\r\n                $(\"#ddlLocation\").val(0);\r\n\r\n                $(\"#divIncidentCategory\").hide();\r\n                $(\"#lblIncidentCategory\").hide();\r\n                $(\"#lblMaintenance\").hide();\r\n                $(\"#divLaneIncidentCategory\").hide();\r\n            }\r\n        });\r\n\r\n        $(\"#ddlLocation\").on(\"change\", function () {\r\n            var id = $(\"#ddlLocation\").val();\r\n            if (id.split(\"-\")[0] == 1) {\r\n                BindDDL(\"ddlAccessories\", \"plazaaccessories\", 0);\r\n                $(\"#divAccessories\").show();\r\n            }\r\n            else if (id.split(\"-\")[0] == 2) {\r\n                BindDDL(\"ddlAccessories\", \"plazaaccessories\", 0);\r\n                $(\"#divA");
            // Second ddlLane change handler. Hardware is enabled and rebound only when the lane
            // value is above 0 and the type equals exactly "1-30"; anything else disables it and
            // resets it to 0. The placeholder option has no value attribute, so its value is its
            // text "-Select-", and "-Select-" > 0 is false, so choosing it disables hardware.
            // Application types 7 and 10 move the lane block beside the application block using
            // the 366px and -732px margins.
            WriteLiteral(@"ccessories"").show();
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

            //$(""#divIncidentCategory"").show();
            //$(""#lblIncidentCategory"").show();

            var id = $(""#ddlApplicationType"").val();
            if (id == '7') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disab");
            // Application type 10 repeats the type 7 layout but binds the lane list with filter 5.
            // Both of them show the incident category and maintenance blocks and bind incidents
            // with filter 1. Types 1 and 5 bind the lane list with filter 5 but then hide the lane
            // block, so the lane stays out of view and IsValidControl does not ask for one.
            WriteLiteral(@"led"");
                BindDDL(""ddlLane"", ""laneconfiguration"", 0);
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 1, true);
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
                BindDDL(""ddlLane"", ""laneconfigurat");
            // Any other application type hides the lane and incident blocks and restores the
            // application margin to 0. FormSaveMode runs before the save handler is bound. On a
            // save click, SaveUpdateHDownTime is called only after IsValidControl returns true,
            // and the operation type it receives (2 or 1, chosen from the record id in txtStatus)
            // selects which payload it builds. Each keypress in the fault creator remark goes
            // through ValidateAddress with the allowed-character message.
            WriteLiteral(@"ion"", 5);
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
            ValidateAddress(");
            // Action taken gets the same keypress filter. The layout button saves the current
            // layout and then reloads it. Equipment status "3-31" on type "1-30" posts the chosen
            // lane to CheckHardwareOpening. This post is asynchronous, so the handler returns
            // before the answer arrives. The response is passed to JSON.parse, so the server is
            // expected to send a JSON string, and only the first row's status is read.
            WriteLiteral(@"""txtDownReason"", ""Special characters not allowed except ()+-;:.,/"", event);
        });
        $(""#txtUpReason"").keypress(function (event) {
            ValidateAddress(""txtUpReason"", ""Special characters not allowed except ()+-;:.,/"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveHDownTimeLayout();
            GetUILayout(""HardwareDownTime"");
        });

        $(""#ddlEquipment"").on(""change"", function () {
            if ($(""#ddlEquipment"").val() == '3-31' && $(""#ddlType"").val() == '1-30') {
                $.ajax({
                    type: 'POST',
                    url: ""/FaultMonitoring/FaultRectificationHardwareDowntime/CheckHardwareOpening"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'LaneId': $(""#ddlLane"").val() }),
                    success: function (Result) {
                        if (JSON.pars");
            // Any other equipment or type hides the spare-consumption block. Checking spare
            // consumption asks GetCurrentBalance for hardware with 18 and 2 only while IsIssue ==
            // 0. On a new record IsIssue is still "", and "" == 0 is true under loose equality, so
            // the check passes. Unchecking hides the serial and vendor blocks.
            WriteLiteral(@"e(Result)[0].status == ""success"") {
                            $(""#SpareConsumption"").show();
                        }
                        else {
                            Message(""Plaza Hardware Opening not available for this Lane"", alert);
                        }
                    },
                });
            }
            else {
                $(""#SpareConsumption"").hide();
            }
        });


        $(""#chkSpareConsumption"").on(""change"", function () {
            if ($(""#chkSpareConsumption"")[0].checked == true && IsIssue == 0) {
                GetCurrentBalance($(""#ddlHardware"").val(), 18, 2);
                // BindTwoTableComboData(""ddlSerial"", $(""#ddlHardware"").val(), 18, 2);
                // $(""#SerialNo"").show();
            }
            else {
                $(""#SerialNo"").hide();
                $(""#divVendor"").hide();
                $(""#divAsset"").hide();
                $(""#VName"").hide();
            }
        });


    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <d");
            // Header form HardwareDownTimeForm2 holds the page title and the three layout icons;
            // the reset icon's click is delegated through this form further down.
            WriteLiteral(@"iv class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""HardwareDownTimeForm2""");
            // Starts a class attribute with its prefix and suffix offsets; the final 0 is the
            // count of value parts, so nothing is written between the quotes.
            BeginWriteAttribute("class", " class=\"", 11564, "\"", 11572, 0);
            // Closes the empty class attribute opened above.
            EndWriteAttribute();
            // Title label, which DisplayEditData replaces with the edit heading, then the layout
            // icons: update, edit (visible at first) and reset (hidden until edit mode). The back
            // link returns to the list page; showUIModal is the empty target for the layout popup.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New H/W & S/W DownTime</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/FaultMonitoring/FaultRectificationHardwareDownTime\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------");
            // Message box closed through Hide(), followed by the start of the main form whose
            // inner HTML SaveHDownTimeLayout serialises, so every field and wrapper inside it is
            // part of the stored layout.
            WriteLiteral(@"------------------------------>
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""HardwareDownTimeForm""");
            // Empty class attribute on the main form, written the same way as on the header form.
            BeginWriteAttribute("class", " class=\"", 12934, "\"", 12942, 0);
            // Closes the main form's class attribute.
            EndWriteAttribute();
            // txtStatus holds the record id: 0 on a new record, and the row's TblId once
            // DisplayEditData runs; SaveUpdateHDownTime sends it as ID and resets it to 0 after a
            // successful save. Each field sits in a drophere/draghere pair, which edit mode
            // outlines and shows, so these class names must stay. ddlType starts empty and is
            // filled by BindDDL.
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
                                    <label>Type</label><span style=""color:r");
            // Each editIcon passes itself to ShowModel; its id names the control being edited.
            WriteLiteral(@"ed;"">*</span>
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
                 ");
            // ddlLane starts disabled with a placeholder that has no value attribute, so it only
            // becomes usable through the type or application handlers or DisplayEditData. The
            // application block starts hidden, and its edit icon shares the id "Lane" with the
            // lane block's icon, so ShowModel gets the same id from both.
            WriteLiteral(@"                   <select id=""ddlLane"" disabled>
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
                                    <select id=""ddlApplicationType"">");
            // Application placeholder has value 0, the value that every reset in the handlers
            // sets. The hardware select has a text-only placeholder, which gives the "-Select-"
            // value used in the second ddlLane handler.
            WriteLiteral(@"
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
              ");
            // Location block, hidden until type prefix 3 is chosen or DisplayEditData shows it;
            // its placeholder value 0 is the reset value.
            WriteLiteral(@"                      </select>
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
                        ");
            // Accessories block, shown by the location handler after it has rebound the list for
            // the chosen location prefix.
            WriteLiteral(@"            </select>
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
               ");
            // Second row: down time, up time and equipment status.
            WriteLiteral(@"                 </div>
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
                                    <span class=""editIcon  fa fa-edit"" id=""FromDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""datetime-local"" id=""txtFromDate""");
            // Empty title attribute on txtFromDate, written with no value parts.
            BeginWriteAttribute("title", " title=\"", 19380, "\"", 19388, 0);
            // Closes the empty title attribute.
            EndWriteAttribute();
            // step="1.0" lets both date inputs take whole seconds, which matches the 19-character
            // values the date helpers write. Both call ValidateDate on blur. txtToDate starts
            // disabled and is only enabled by DisplayEditData, so an up time can be entered only
            // when editing.
            WriteLiteral(" step=\"1.0\" onblur=\"ValidateDate(\'txtFromDate\',this)\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ToDate\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Up Time </label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ToDate\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"datetime-local\" id=\"txtToDate\" step=\"1.0\" onblur=\"ValidateDate(\'txtToDate\',this)\" disabled required />\r\n                               ");
            // Equipment status has no placeholder, so it always has a selected "status-group"
            // value once filled; IsValidControl does not check it, and SaveUpdateHDownTime splits
            // it into Status and MTTSID.
            WriteLiteral(@" </div>
                            </div>
                        </div>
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
                                <div class=""w3-col s4"">
                 ");
            // Fault creator remark: limited to 100 characters and filtered by ValidateAddress on
            // keypress; DisplayEditData fills it and disables it.
            WriteLiteral(@"                   <label>Fault Creator Remark</label><span style=""color:red;"">*</span>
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
                                    <span class=""editIcon  fa fa-edit"" id=""UpReason"" onclick=""ShowModel(this)""></span>
                ");
            // Action taken starts disabled; DisplayEditData enables it, and IsValidControl
            // requires it only in Update mode once an up time is present.
            WriteLiteral(@"                </div>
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
                                <div class=""w3-col s8"">
                                    <textarea id=""txtDescription"" maxlength=""100"" style=""resize:none;"" required></textarea>
                               ");
            // Description has no required marker and IsValidControl never checks it. Spare
            // consumption stays hidden until the equipment handler or DisplayEditData shows it.
            // The checkbox has no value attribute, so its checked value reads as "on", which is
            // what SaveUpdateHDownTime tests for.
            WriteLiteral(@" </div>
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
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
     ");
            // Serial list whose change handler below looks up vendor and asset details for the
            // chosen serial; value 0 means nothing chosen.
            WriteLiteral(@"                   <div class=""drophere"" id=""SerialNo"">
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
                <div class=""w3-third"" id=""VName"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
         ");
            // Vendor name is read-only and filled from the serial lookup. The divVendor row is
            // hidden on page load and shown only when that lookup returns rows.
            WriteLiteral(@"                   <div class=""draghere"">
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
            // Vendor code and make, both read-only and filled from the serial lookup.
            WriteLiteral(@"                              </div>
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
            // Asset number, read-only; SaveUpdateHDownTime sends its trimmed value as AssetNo when
            // it posts the faulty-received record.
            WriteLiteral(@" </div>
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
            // Model, read-only, in the divAsset row that the serial lookup shows or hides. The
            // incident row and its label start hidden; the type, lane, hardware and application
            // handlers show them.
            WriteLiteral(@"                <div class=""draghere"">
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

            <div class=""w3-row"" id=""divIncidentCategory"" style=""display:none"">
                <div class=""w3-third"" id=""lblIncidentCategory"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                  ");
            // Incident list with placeholder value 0, rebound with different filters by the
            // handlers and by DisplayEditData. IsValidControl requires it when hardware is above 0
            // or the application type is 7 or 10. The Maintenance checkbox has no value attribute,
            // so SaveUpdateHDownTime sees "on" when it is checked and sends "1".
            WriteLiteral(@"  <label>Incident Category</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""IncidentCategory"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlIncidentCategory"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""lblMaintenance"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Maintenance</label>
                                </div>
            ");
            // Sub-equipment list, rebuilt by BindSubEquipmentItemColumnData whenever the hardware
            // changes and when a row is loaded for editing; its value goes into SubEquipID.
            WriteLiteral(@"                    <div class=""w3-col s8"">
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
                                    <label>Sub Equipment Item</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""lblSubEquipmentItem"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        <");
            // Fault number is read-only and is only filled by DisplayEditData from
            // AutoFaultNumber.
            WriteLiteral(@"/div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""divFaultNo"">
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
            // Empty container for the form's action buttons. GetCurrentSystemDate sets the
            // earliest allowed From date to the current minute and fills the field with the
            // current local time. The padding turns month 5 into "05" and hour 9 into "09", so min
            // reads "YYYY-MM-DDTHH:MM". The min is set inside $(function), which runs at once if
            // the DOM is already ready and otherwise waits for it.
            WriteLiteral(@"               <div class=""w3-col s4"">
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
                mi");
            // toISOString reports UTC, so subtracting the offset in minutes times 60000 ms first
            // shifts the instant so that the UTC text shows local wall-clock time. For example,
            // with an offset of -330 the time moves forward 330 minutes. substring(0, 19) then
            // keeps "YYYY-MM-DDTHH:MM:SS" and drops milliseconds and the Z.
            WriteLiteral(@"nute = '0' + minute.toString();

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
            if ");
            // GetCurrentSystemDate1 does the same for txtToDate, but moves the minimum back by
            // UpParameter days. setDate with a negative or out-of-range day rolls over into
            // earlier months, and it returns a millisecond timestamp that new Date takes back.
            // With the default 0 the minimum is now; with "3" it is three days earlier. The
            // field's value is still set to the current time.
            WriteLiteral(@"(day < 10)
                day = '0' + day.toString();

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

    $(""#HardwareDownTimeForm2"").on(");
            // Resetting any form restores the browser defaults first; the zero-delay setTimeout
            // runs GetCurrentSystemDate only after that, so the From date is refilled instead of
            // cleared. SaveHDownTimeLayout stores the main form's HTML with every double quote
            // turned into ~ and every < and > into ( and ), and passes it to SaveUILayout with 1.
            // The reset icon's click reloads the page, dropping unsaved layout changes.
            WriteLiteral(@"'click', '#btnResetUI', function () { location.reload() });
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
            if ($(""#ddlType"").val()");
            // Edit mode makes the wrappers draggable, outlines every drop zone, shows each hidden
            // drop-zone parent and every edit icon, and hides save and cancel until the page
            // reloads. IsValidControl threads one status flag through every check, so once a check
            // fails the later ones are skipped and only the first message is shown. Type prefix 1
            // requires lane and hardware; prefix 2 requires an application type, and a lane as
            // well for types 7 and 10.
            WriteLiteral(@".split(""-"")[0] == 1) {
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
   ");
            // Prefix 3 requires a location, and requires accessories too unless the location
            // prefix is 0. The From date is always required. In Update mode the remark is required
            // only when addedBy is not 1 under loose equality, so an IsAuto of "1" or 1 skips it;
            // on a new record it is always required.
            WriteLiteral(@"         }
        }

        if (status == true) status = RequiredValue(""txtFromDate"", ""From date time required"");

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
                            if (status == true) statu");
            // In Update mode an enabled To date is required, and any non-empty To date makes
            // action taken required unless addedBy is 1; the inner else can only be reached
            // outside Update mode, which the outer test excludes. Neither field is checked on a
            // new record, where txtToDate is disabled.
            WriteLiteral(@"s = RequiredValue(""txtUpReason"", ""Action taken required"");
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
           ");
            // dateStart rebuilds the current local time as "YYYY-MM-DDTHH:MM:SS". Date.parse reads
            // a date-time string with no offset as local time, so it can be compared with the
            // input value on the same basis. A down time later than now fails. Setting status true
            // in the else branch is harmless here, because this block only runs when status is
            // already true.
            WriteLiteral(@" }
        }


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
             ");
            // An empty To date parses to NaN, and every comparison with NaN is false, so these two
            // checks pass when no up time was entered. Otherwise an up time later than now, or
            // earlier than the down time, stops the save with a message and puts focus on
            // txtToDate. fDate and FromDate are assigned without var, so they become page globals.
            WriteLiteral(@"   $(""#txtToDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
        //if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && IsIssue == 0) {
        //    if (status == true) status = RequiredDropdown(""ddlSerial"", ""Serial no required"");
        //}


        if ($(""#ddlHardware"").val() > 0 || $(""#ddlApplicationType"").val() == 7 || $(""#ddlApplicationType"").val() == 10) {
            if (status == true) status = RequiredDropdown(""ddlIncidentCategory"", ""Incident Category required"");
        }

        return status;
    }


    function SaveUpdateHDownTime(OperationType) {
        
        //if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && IsIssue == 0) {
        //    Message(""You did not have enough balance to mark Spare Consumption"", alert);
        //    $(""#ddlSerial"").focus();
        //    return;");
            // The incident requirement sits outside the status chain's first test but still only
            // runs while status is true. It applies when hardware is above 0 or the application
            // type is 7 or 10. In SaveUpdateHDownTime, && binds tighter than ||, so the
            // faulty-received post happens either in Update mode with spare consumption checked
            // and IsIssue == 0, or whenever the equipment prefix is "6", in either mode.
            WriteLiteral(@"
        //}

        if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && IsIssue == 0 || $(""#ddlEquipment"").val().split(""-"")[0] == ""6"") {

            //var value = {
            //    ID: 0,
            //    LaneConfigAccessID: $(""#ddlHardware"").val(),
            //    LaneID: $(""#ddlLane"").val().trim(),
            //    MTTHID: 18,
            //    HTYPEID: 2,
            //    IssueQTY: 1,
            //    SerialNo: $(""#ddlSerial"").val(),
            //    FaultNumber: autoFaultNo,
            //    Make: $(""#txtMake"").val().trim(),
            //    Model: $(""#txtModel"").val().trim(),
            //    AssetNo: $(""#txtAssestno"").val().trim(),
            //    VendorName: $(""#txtVendorName"").val().trim(),
            //    VendorCode: $(""#txtVendorCode"").val().trim(),
            //};


            //$.ajax({
            //    type: 'POST',
            //    url: ""/Inventry/IssueQuantity/CreateOrUpdate"",
            //    conte");
            // The posted record fixes MTTHID at 18, HTYPEID at 2 and ReceivedQTY at 1, and leaves
            // SerialNo and ItemSource blank. It takes the hardware, lane, asset number and
            // sub-equipment from the form and the fault number from autoFaultNo, which is only set
            // by DisplayEditData.
            WriteLiteral(@"ntType: ""application/x-www-form-urlencoded; charset=utf-8"",
            //    dataType: ""json"",
            //    data: ({ 'objissue': value, 'checkDupli': false }),
            //    async: false,
            //    success: function (data) {
            //    },
            //    error: function () {
            //    }
            //});


            var value = {
                ID: 0,
                LaneConfigAccessID: $(""#ddlHardware"").val(),
                LaneID: $(""#ddlLane"").val().trim(),
                MTTHID: 18,
                HTYPEID: 2,
                ReceivedQTY: 1,
                SerialNo: """",
                AssetNo: $(""#txtAssestno"").val().trim(),
                ItemSource: """",
                IsRepaired: 0,
                FaultNumber: autoFaultNo,
                SubEquipID: $(""#lblSubEquipmentItem"").val(),
            };
            $.ajax({
                type: 'POST',
                url: ""/Inventry/FaultyReceived/CreateOrUpdate"",
                cont");
            // The post runs synchronously and both of its callbacks are empty, so the downtime
            // save below goes ahead whatever it returns. laneId takes the location prefix for type
            // 3 and the lane value for other types. laneConfigId comes from hardware, application
            // type or accessories according to the type prefix, and stays undefined for any other
            // prefix.
            WriteLiteral(@"entType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'checkDupli': checkDupli, 'isNotify': 1 }),
                async: false,
                success: function (data) {

                },
                error: function () {
                }
            });
        }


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
        else if (typeId[0] == 3) {
            var laneConfigId = $(""#ddlAccessories"").val();
        }
        var equipst");
            // Remarks have runs of whitespace collapsed to single spaces and are trimmed; an empty
            // action taken is sent as "". Both booleans are sent as the strings "1" or "0".
            // Description also has backslashes doubled and single quotes escaped, because the
            // payload below is a single-quoted string built by concatenation.
            WriteLiteral(@"atus = $(""#ddlEquipment"").val().split(""-"");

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

        var IsMaintenance = ($(""input[name='Maintenance']:checked"").val() == ""on"") ? ""1"" : ""0"";

        var IncidentCategory = $(""#ddlIncidentCategory"").val();
        //var IncidentCatego");
            // SubEquipmentItem is an array after the split, and concatenation joins its parts with
            // commas, so "12" is sent as "12". Operation 1 builds the new-record payload with no
            // ID. Status and MTTSID come from the equipment value's two halves, and MTTFID from
            // the type value's second half.
            WriteLiteral(@"ry = $(""#ddlIncidentCategory"").val().split(""-"");
        var SubEquipmentItem = $(""#lblSubEquipmentItem"").val().split(""-"");
        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'LaneID':'"" + laneId + ""','TypeID':'"" + typeId[0] + ""','MTTFID':'"" + typeId[1] + ""','LaneConfigID':'"" + laneConfigId + ""','LaneConfigDtlID':'"" + laneConfigDtlId + ""','Description':'"" + Description + ""','DownReason':'"" + downReason + ""','UpReason':'"" + upReason + ""','DownTime':'"" + fromDate + ""', 'UpTime':'"" + toDate + ""','Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','SpareConsumption':'"" + SpareConsumption + ""' ,'IsMaintenance':'"" + IsMaintenance + ""' ,'LIncidentID':'"" + IncidentCategory + ""','SubEquipID':'"" + SubEquipmentItem + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).LaneConfigID != undefined) {
                    if (JSON.parse(localStorage.item).LaneConfigID == laneConf");
            // Operation 2 first compares the LaneConfigID that DisplayEditData saved in
            // localStorage.item with the current selection, and turns duplicate checking off on a
            // match. The update payload adds ID from txtStatus and IsAuto from addedBy.
            // SaveUpdateData gets the payload, the operation and the endpoint, and its result is
            // treated as saved only when it equals "success"; for any other operation type
            // jsonData stays "".
            WriteLiteral(@"igId[0]) { checkDupli = false }
                }
                jsonData = ""{'LaneID':'"" + laneId + ""','TypeID':'"" + typeId[0] + ""','MTTFID':'"" + typeId[1] + ""','LaneConfigID':'"" + laneConfigId + ""','LaneConfigDtlID':'"" + laneConfigDtlId + ""','Description':'"" + Description + ""','DownReason':'"" + downReason + ""','UpReason':'"" + upReason + ""','DownTime':'"" + fromDate + ""', 'UpTime':'"" + toDate + ""','Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','ID':'"" + hDownId + ""','SpareConsumption':'"" + SpareConsumption + ""','IsMaintenance':'"" + IsMaintenance + ""','LIncidentID':'"" + IncidentCategory + ""','SubEquipID':'"" + SubEquipmentItem + ""','IsAuto':'"" + addedBy + ""' }""; break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/FaultMonitoring/FaultRectificationHardwareDowntime/SaveUpdateHdDownTime"", checkDupli, false, false);
        if (isSuccess == ""success"") {
            //  $(""form"").trigger(""reset"");
            var hDownId = $(""#txtStatus"").val");
            // After a successful save the id is reset to 0, the text fields and spare-consumption
            // box are cleared, and the matching date field is refilled. The "force" cookie is then
            // set to 0 with a far-future expiry, and the page reloads after 2000 ms, which
            // discards the whole form state.
            WriteLiteral(@"(0);
            var fromDate = $(""#txtFromDate"").val("""");
            var downReason = $(""#txtDownReason"").val("""");
            var upReason = $(""#txtUpReason"").val("""");
            $(""#txtDescription"").val("""");
            $(""input[name='SpareConsumption']"").prop(""checked"", false);
            if (OperationType == 1) {
                GetCurrentSystemDate();
            }
            else {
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
        
        autoFaultNo = editRow.AutoFaultNumber;
        addedBy = editRow.IsAuto;
        
        BindDDL(""ddlApplicationType"", ""applicationtype"");
        BindDDL(""ddlType"", ""tollxpert"", 30, true)");
            // DisplayEditData fills the form from a grid row. It keeps the row's AutoFaultNumber
            // and IsAuto in the globals that validation and saving read. It rebinds the lists
            // before assigning values, because val only selects an option that already exists. It
            // also saves the row's LaneConfigID and LaneConfigDtlID in localStorage.item for the
            // duplicate test in SaveUpdateHDownTime. The type and equipment values are rebuilt as
            // "id-group" pairs.
            WriteLiteral(@";
        BindDDL(""ddlEquipment"", ""tollxpert"", 31, true);
        BindDDL(""ddlLane"", ""laneconfiguration"");
        BindDDL(""ddlHardware"", ""hardwares"");

        localStorage.item = JSON.stringify({ ""LaneConfigID"": editRow.LaneConfigID, ""LaneConfigDtlID"": editRow.LaneConfigDtlID });
        $(""#txtStatus"").val($.trim(editRow.TblId));   //ID Is LaneHDwnID
        $(""#ddlType"").val($.trim(editRow.TypeID) + ""-"" + $.trim(editRow.MTTFID));
        $(""#ddlEquipment"").val($.trim(editRow.StatusID) + ""-"" + $.trim(editRow.MTTSID));
        $(""#txtFaultNumber"").val($.trim(editRow.AutoFaultNumber));

        if (editRow.TypeID == 1) {
            $(""#ddlLane"").removeAttr(""disabled"");
            $(""#ddlHardware"").removeAttr(""disabled"");
            $(""#ddlLane"").val($.trim(editRow.LaneID));
            $(""#ddlHardware"").val($.trim(editRow.LaneConfigID));

            BindDDL(""ddlIncidentCategory"", ""laneincidents"", 7, true);
            $(""#divIncidentCategory"").show();
            $(""#lblIncidentCategor");
            // Type 1 rows show the incident category row without the maintenance box and leave the
            // incident list enabled. Type 2 rows hide the lane, hardware and sub-equipment blocks,
            // show the application block and select the row's LaneConfigID there. The application
            // value just set decides the rest of the layout.
            WriteLiteral(@"y"").show();
            $(""#lblMaintenance"").hide();
            // $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID) + ""-"" + $.trim(editRow.FIncidentID));
            $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", false);
        }
        else if (editRow.TypeID == 2) {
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
                $");
            // Application type 7 sets Maintenance from IsMaintenance, binds incidents with filter
            // 0 and the extra "1,2" argument, then shows and at once hides the maintenance block.
            // The row's incident is selected with the list disabled, so it cannot be changed here.
            WriteLiteral(@"(""input[name='Maintenance']"").prop(""checked"", editRow.IsMaintenance);

                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true, ""1,2"");
                // BindTwoColumn(""ddlIncidentCategory"", ""LIncidentID,FIncidentID,Description"", ""mlaneincidents"", ""Active=1 And IsApproved=1 AND FIncidentID=6"");
                // $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                $(""#lblMaintenance"").hide();
                // $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID) + ""-"" + $.trim(editRow.FIncidentID));
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", true);
            }
            else if ($(""#ddlApplicationType"").val() == '10') {
                $(""#ddlLane"").removeAttr(""disabled"");
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").sh");
            // Application type 10 uses lane filter 5 and the same incident binding as type 7, but
            // leaves the incident list enabled. Maintenance is set from IsMaintenance before the
            // block is hidden, so the hidden checkbox still reaches the saved IsMaintenance value.
            WriteLiteral(@"ow();
                BindDDL(""ddlLane"", ""laneconfiguration"", 5);
                $(""#ddlLane"").val($.trim(editRow.LaneID));


                BindDDL(""ddlIncidentCategory"", ""laneincidents"", 0, true, ""1,2"");
                //BindTwoColumn(""ddlIncidentCategory"", ""LIncidentID,FIncidentID,Description"", ""mlaneincidents"", ""Active=1 And IsApproved=1 AND FIncidentID=6"");
                $(""#divIncidentCategory"").show();
                $(""#lblIncidentCategory"").show();
                $(""#lblMaintenance"").show();
                $(""input[name='Maintenance']"").prop(""checked"", editRow.IsMaintenance);
                $(""#lblMaintenance"").hide();
                // $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID) + ""-"" + $.trim(editRow.FIncidentID));
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", false);
            }

            else if ($(""#ddlApplicationType"").val() == '1' || $(""#ddlApplicationType"").val() == '5') {
                $(""#divIncide");
            // Types 1 and 5 fill the incident list through BindComboData with a filter clause on
            // mlaneincidents instead of BindDDL, then select the row's incident and leave the list
            // enabled. Application types not handled here leave the incident row as it was.
            WriteLiteral(@"ntCategory"").show();
                BindComboData(""ddlIncidentCategory"", ""LIncidentID"", ""Description"", ""mlaneincidents"", "" Active = 1 AND isApproved = 1 AND FIncidentID=6"");
                $(""#lblIncidentCategory"").show();
                $(""#ddlIncidentCategory"").val($.trim(editRow.LIncidentID)).attr(""disabled"", false);
                $(""#lblMaintenance"").hide();
            }


        }

        else if (editRow.TypeID == 3) {
            $(""#divLane"").hide();
            $(""#divHardware"").hide();
            $(""#divApplication"").hide();
            BindDDL(""ddlLocation"", ""tollxpert"", 38, true);
            BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);

            if (editRow.LaneID == 1) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
            }
            else if (editRow.LaneID == 2) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0);
                $(""#divAccessories"").show();
         ");
            // Type 3 rows hide the lane, hardware and application blocks, bind the location list
            // and then rebind accessories according to the row's LaneID, in the same way as the
            // location change handler. The location value is rebuilt as LaneID followed by "-38",
            // so LaneID 2 selects "2-38".
            WriteLiteral(@"   }
            else if (editRow.LaneID == 3) {
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 1);
                $(""#divAccessories"").show();
            }

            $(""#divLocation"").show();
            $(""#divAccessories"").show();
            $(""#ddlLocation"").val($.trim(editRow.LaneID) + """" + ""-38"");
            $(""#ddlAccessories"").val($.trim(editRow.LaneConfigID));
        }

        $('#ddlEquipment').find('option:contains(""Repaired"")').attr(""disabled"", false);
        $('#ddlEquipment').find('option:contains(""Faulty"")').attr(""disabled"", false);
        $(""#ddlType"").attr(""disabled"", true);
        $(""input[name='SpareConsumption']"").prop(""checked"", editRow.SpareConsumption);
        $(""#txtDownReason"").val($.trim(editRow.DownReason)).attr(""disabled"", true);
        $(""#txtDescription"").val($.trim(editRow.Description));
        (editRow.UpReason == ""NULL"") ? $(""#txtUpReason"").val("""").removeAttr(""disabled"") : $(""#txtUpReason"").val($.trim(editRow.UpReason)).removeAtt");
            // Repaired and Faulty become selectable for editing; the type, down time and remark
            // are locked. An UpReason of the string "NULL" is shown as empty. Spare consumption is
            // shown only for StatusID 3 on type "1-30". The save button is relabelled "Update",
            // the label IsValidControl and SaveUpdateHDownTime test for. GetCurrentSystemDate1
            // also writes the current time into txtToDate, replacing the UpTime set just above.
            WriteLiteral(@"r(""disabled"");
        $(""#txtFromDate"").val($.trim(editRow.DownTime)).attr(""disabled"", true);
        $(""#txtToDate"").val($.trim(editRow.UpTime)).removeAttr(""disabled"");

        if (editRow.StatusID == '3' && $(""#ddlType"").val() == '1-30') {
            $(""#SpareConsumption"").show();
        }
        else {
            $(""#SpareConsumption"").hide();
        }

        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit H/W & S/W DownTime</strong>"");
        GetCurrentSystemDate1($.trim(editRow.UPTimeParameter));
        GetCurrentPageNameEdit();
        $(""#ddlLane"").attr(""disabled"", true);
        $(""#ddlHardware"").attr(""disabled"", false);
        if (editRow.Status == ""Repaired"") {
            $(""#ddlType"").attr(""disabled"", true);
            $(""#ddlLane"").attr(""disabled"", true);
            $(""#ddlLocation"").attr(""disabled"", true);
            $(""#ddlApplicationType"").attr(""disabled"", true);
  ");
            // The lane list is locked and hardware unlocked for every edited row. A row whose
            // Status is "Repaired" has every selector, both dates, both remarks and the save
            // button disabled. Equipment "6-31" disables the Pending, Repaired, Faulty and
            // Rejected options, each matched by text through :contains.
            WriteLiteral(@"          $(""#ddlAccessories"").attr(""disabled"", true);
            $(""#ddlHardware"").attr(""disabled"", true);
            $(""#txtFromDate"").attr(""disabled"", true);
            $(""#txtToDate"").attr(""disabled"", true);
            $(""#ddlEquipment"").attr(""disabled"", true);
            $(""#txtDownReason"").attr(""disabled"", true);
            $(""#txtUpReason"").attr(""disabled"", true);
            $("".btnSave"").attr(""disabled"", true);
        }

        if ($(""#ddlEquipment"").val() == ""6-31"") {
            $('#ddlEquipment').find('option:contains(""Pending"")').attr(""disabled"", true);
            $('#ddlEquipment').find('option:contains(""Repaired"")').attr(""disabled"", true);
            $('#ddlEquipment').find('option:contains(""Faulty"")').attr(""disabled"", true);
            $('#ddlEquipment').find('option:contains(""Rejected"")').attr(""disabled"", true);
        }

        BindSubEquipmentItemColumnData(""lblSubEquipmentItem"");
        $(""#lblSubEquipmentItem"").val($.trim(editRow.SubEquipID));

        va");
            // The sub-equipment list is rebuilt for the selected hardware before the row's
            // SubEquipID is chosen, so the option exists when val runs.
            WriteLiteral(@"r Typeid = $(""#ddlType"").val();

        //if (Typeid.split(""-"")[0] == 1) {

        //    //if
        //    BindComboData(""ddlIncidentCategory"", ""FIncidentID"", ""Description"", ""mlaneincidents"", "" Active = 1 AND isApproved = 1 AND FIncidentID=7"");
        //    $(""#divIncidentCategory"").show();
        //    $(""#lblIncidentCategory"").show();
        //    $(""#lblMaintenance"").hide();
        //    $(""#ddlIncidentCategory"").val($.trim(editRow.FIncidentID));

        //}
        //else if (id.split(""-"")[0] == 2) {
        //    BindComboData(""ddlIncidentCategory"", ""FIncidentID"", ""Description"", ""mlaneincidents"", "" Active = 1 AND isApproved = 1 AND FIncidentID=6"");
        //    $(""#divIncidentCategory"").show();
        //    $(""#lblIncidentCategory"").show();
        //    $(""#lblMaintenance"").hide();
        //    $(""#ddlIncidentCategory"").val($.trim(editRow.FIncidentID));

        //}


        //else {
        //    $(""#divIncidentCategory"").hide();
        //    $(""#lblIncidentCategory");
            // The CheckIsIssue post is synchronous, so IsIssue holds the parsed integer from the
            // first returned row before DisplayEditData returns. The spare-consumption handler and
            // SaveUpdateHDownTime read it from then on. When it is 1, Repaired and Pending are
            // disabled. BindTwoTableComboData posts the id, mttId, TypeId and query type 3 and
            // rebuilds the given select from the reply.
            WriteLiteral(@""").hide();
        //    $(""#lblMaintenance"").hide();
        //}




        $.ajax({
            type: 'POST',
            url: ""/FaultMonitoring/FaultRectificationHardwareDowntime/CheckIsIssue"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'FaultNo': autoFaultNo }),
            async: false,
            success: function (data) {
                IsIssue = parseInt(data[0].IsIssue);
                if (IsIssue == 1) {
                    $('#ddlEquipment').find('option:contains(""Repaired"")').attr(""disabled"", true);
                    $('#ddlEquipment').find('option:contains(""Pending"")').attr(""disabled"", true);
                }
            },
            error: function () {
            }
        });
    }


    //function for Dropdown
    // parameters ( id, value, filter, tableName )
    function BindTwoTableComboData(controlId, id, mttId, TypeId) {
        var data;
        $.ajax({
       ");
            // The reply is turned into a string and parsed back, then null, empty and undefined
            // entries are dropped. The list is emptied, a "-SELECT-" option with value 0 is added
            // first, and then one option per remaining entry, with the entry as both its text and
            // its value.
            WriteLiteral(@"     type: 'POST',
            url: ""/FaultyReceived/GetComboSerialNo"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'Id': id, 'mttId': mttId, 'TypeId': TypeId, 'querytype': 3 }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var filterList = JSON.parse(data);
                const AllList = filterList.filter(el => {
                    return el != null && el != '' && el != undefined;
                });
                $('#' + controlId).empty();
                $('#' + controlId).append($('<option >').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    if (AllList[index].length > 2) {
                        $('#' + controlId).append($('<option >').text(AllList[index]).attr('value', AllList[index]));
                    }
                    else {
                        $('");
            // GetCurrentBalance posts the item id, type and MTT id synchronously and stores the
            // first row's CurrentBalance in the page global CurrentBal, or 0 when the reply is
            // empty. An error leaves CurrentBal at its previous value.
            WriteLiteral(@"#' + controlId).append($('<option >').text(AllList[index]).attr('value', AllList[index]));
                    }
                }
            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }


    var CurrentBal = 0;
    function GetCurrentBalance(id, mttid, typeid) {
        $.ajax({
            type: 'POST',
            url: '/Inventry/IssueQuantity/GetCurrentBalance/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'ID': id, 'TypeID': typeid, 'MTTID': mttid }),
            async: false,
            success: function (data) {
                if (data.length == 0) {
                    CurrentBal = 0;
                }
                else {
                    CurrentBal = data[0].CurrentBalance;
                }


            },
            error: function () {
          ");
            // A serial of "0" hides the vendor, asset and vendor-name blocks. Any other serial is
            // looked up synchronously, and the first returned row fills the vendor, make, model
            // and asset fields.
            WriteLiteral(@"  }
        });
    }



    $(""#ddlSerial"").on('change', function () {
        if ($(""#ddlSerial"").val() == ""0"") {
            $(""#divVendor"").hide();
            $(""#divAsset"").hide();
            $(""#VName"").hide();
        }
        else {
            $.ajax({
                type: 'POST',
                url: '/Inventry/IssueQuantity/GetRecieveData/',
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'SerialNo': $(""#ddlSerial"").val() }),
                async: false,
                success: function (data) {
                    if (data.length != 0) {
                        $(""#divVendor"").show();
                        $(""#divAsset"").show();
                        $(""#VName"").show();
                        $(""#txtVendorName"").val($.trim(data[0].VendorName));
                        $(""#txtVendorCode"").val($.trim(data[0].VendorCode));
                        $(""#txtMake"").val($.trim(d");
            // An empty reply hides the three blocks again, so stale details from a previous serial
            // are not shown. BindSubEquipmentItemColumnData posts the current hardware value and
            // rebuilds the given select, starting with a "-SELECT-" option with value 0.
            WriteLiteral(@"ata[0].Make));
                        $(""#txtModel"").val($.trim(data[0].Model));
                        $(""#txtAssestno"").val($.trim(data[0].AssetNo));
                    }
                    else {
                        $(""#divVendor"").hide();
                        $(""#divAsset"").hide();
                        $(""#VName"").hide();
                    }
                },
                error: function () {
                }
            });
        }

    });

    function BindSubEquipmentItemColumnData(controlId) {
        
        var data;
        var SubEquipID = $(""#ddlHardware"").val();
        $.ajax({
            type: 'POST',
            url: ""/GetSubEquipmentItem"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'SubEquipID': SubEquipID }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = J");
            // Each row of the reply is a pair read by position: element 1 is the option text and
            // element 0 its value. for...in walks the array's index keys in order.
            WriteLiteral(@"SON.parse(data);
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
        /// Set when the page is activated through the RazorInject attribute; the private setter
        /// leaves assignment to that injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected the same way, with a private setter.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper injected the same way, with a private setter.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper injected the same way, with a private setter.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model, injected the same way, with a private
        /// setter.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
