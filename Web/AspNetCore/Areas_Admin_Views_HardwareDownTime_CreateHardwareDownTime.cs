/*
 * Renders the hardware and software downtime form, used both to add a new downtime record and to
 * edit one, by writing styles, markup and script to the response. A ready handler fills the
 * dropdowns through shared helpers and shows or hides panels as the type, location, lane,
 * application and equipment choices change. DisplayEditData loads a grid row into the form and
 * switches the save button to "Update", which changes what IsValidControl checks and what
 * SaveUpdateHDownTime posts. Page-level variables autoFaultNo, addedBy, IsIssue and CurrentBal
 * carry state from the edit load and inventory lookups into validation and saving.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Areas/Admin/Views/HardwareDownTime/CreateHardwareDownTime.cshtml"

#line default
#line hidden
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Http.Features;
#line 2 "/Areas/Admin/Views/HardwareDownTime/CreateHardwareDownTime.cshtml"
using System.Security.Claims;

#line default
#line hidden
    using System.Threading.Tasks;
    /// <summary>
    /// Records the SHA1 checksum of the .cshtml source at the given path together with this page
    /// class, so the two can be matched.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7ac9bfcb8922498c68c9eb288d3d19ece577e786", @"/Areas/Admin/Views/HardwareDownTime/CreateHardwareDownTime.cshtml")]
    public class Areas_Admin_Views_HardwareDownTime_CreateHardwareDownTime : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in order as literal text: styles, the ready script, the heading
        /// form, the main form, then the helper functions. The text is split across consecutive
        /// WriteLiteral calls, sometimes in the middle of a word, so any edit must keep the joined
        /// text valid HTML and JavaScript.
        /// </summary>
        public async override Task ExecuteAsync()
        {
            // Disabled textareas and date inputs get a dark background. The browser's picker
            // indicator is made transparent and raised to z-index 1 over the absolutely placed
            // :before icon, so a click on the icon still opens the picker. The script's shared
            // variables start as empty strings. In the application combo the CASE expression
            // relabels every module outside 5, 7 and 10 as "BackOffice", and the filter keeps only
            // 1, 5, 7 and 10: module 1 shows as BackOffice, while 5, 7 and 10 keep their own
            // names.
            WriteLiteral(@"<style>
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
        BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1"");
        //BindComboData(""ddlApplicationType"", ""ModuleID"", ""ModuleName"", ""mmodules"", ""Active=1 and isApproved=1"");
        BindComboData(""ddlApplicationType"", ""ModuleID"", ""(CASE WHEN ModuleID Not In (5,7,10) THEN \""BackOffice\"" ELSE ModuleName END) AS ModuleName"", ""mmodules"", ""isApproved=1 And ModuleID in (1,5,7,10)"");
        BindTwoColumn(""ddlType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 30 and Active=1 And IsApproved=1"");
        BindTwoColumn(""ddlEquipment"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 31");
            // Accessories are first bound to non-network rows; ifnull treats a null IsNetwork as
            // 0. Equipment defaults to "1-31", and any option whose text contains "Repaired" or
            // "Faulty" is disabled for new records until DisplayEditData enables it again. Type
            // values look like "1-30", and the branches compare only the part before the dash:
            // part 1 enables the lane list and resets lane and hardware to 0, so a lane picked
            // under another type is not carried over.
            WriteLiteral(@" and Active=1 And IsApproved=1"");
        BindTwoColumn(""ddlLocation"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 38 and Active=1 And IsApproved=1"");
        BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=0"");
        $(""#SpareConsumption"").hide();
        $(""#SerialNo"").hide();
        $(""#divVendor"").hide();
        $(""#divAsset"").hide();
        $(""#VName"").hide();

        // BindTwoColumn(""ddlHardware"", ""LaneConfigID,LaneConfigDtlID,Description"", ""MLaneConfigurationDtl"", ""ConfigType='H' and Active=1 and IsDefault=1"");
        $(""#ddlEquipment"").val(""1-31"");
        $('#ddlEquipment').find('option:contains(""Repaired"")').attr(""disabled"", true);
        $('#ddlEquipment').find('option:contains(""Faulty"")').attr(""disabled"", true);
        $(""#ddlType"").on(""change"", function () {
            var id = $(""#ddlType"").val();
            if (id.split(""-"")[0] == 1) {
                $(""#ddlLane"").re");
            // Part 2 shows only the application panel and resets its choice to 0. Part 3 shows the
            // location panel and resets the location to 0. Any other value leaves the panels as
            // they were.
            WriteLiteral(@"moveAttr(""disabled"");
                $(""#divLane"").show();
                $(""#divHardware"").hide();
                $(""#divApplication"").hide();
                $(""#divLocation"").hide();
                $(""#divAccessories"").hide();
                $(""#ddlLane"").val(0);
                $(""#ddlHardware"").val(0);

            }
            else if (id.split(""-"")[0] == 2) {
                $(""#divLane"").hide();
                $(""#divHardware"").hide();
                $(""#divApplication"").show();
                $(""#divLocation"").hide();
                $(""#divAccessories"").hide();
                $(""#divAccessories"").hide();
                $(""#ddlApplicationType"").val(0);
            }

            else if (id.split(""-"")[0] == 3) {
                $(""#divLane"").hide();
                $(""#divHardware"").hide();
                $(""#divApplication"").hide();
                $(""#divLocation"").show();
                $(""#ddlLocation"").val(0);
            }
        });

        $(""#ddlLo");
            // Location parts 1 and 2 rebind accessories to non-network rows, and part 3 rebinds
            // them to rows with IsNetwork 1. A location of 0 (the -SELECT- option) changes
            // nothing. The lane handler enables hardware only when the lane id is above 0 and the
            // type value is exactly '1-30'.
            WriteLiteral(@"cation"").on(""change"", function () {
            var id = $(""#ddlLocation"").val();
            if (id.split(""-"")[0] == 1) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=0"");
                $(""#divAccessories"").show();
            }
            else if (id.split(""-"")[0] == 2) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=0"");
                $(""#divAccessories"").show();
            }

            else if (id.split(""-"")[0] == 3) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=1"");
                $(""#divAccessories"").show();
            }
        });

        $(""#ddlLane"").on(""change"", function () {
            var id = $(""#ddlLane"").val();
            if (id > 0 && $(""#ddlType"").val() == '1-");
            // Hardware rows come from mlaneconfigtype with HTypeID 2. Any other lane or type
            // disables hardware and resets it to 0. Application 7 shows the lane panel filtered to
            // LaneTypeID 1 and moves the lane panel 366px right and the application panel 732px
            // left, so the lane picker sits beside the application picker on the row.
            WriteLiteral(@"30') {
                $(""#divHardware"").show();
                $(""#ddlHardware"").removeAttr(""disabled"");
                //BindTwoColumn(""ddlHardware"", ""LaneConfigID,LaneConfigDtlID,Description"", ""MLaneConfigurationDtl"", ""ConfigType='H' and Active=1 and IsDefault=1 and TollLaneID ="" + id + """");
                BindComboData(""ddlHardware"", ""LaneConfigID"", ""Description"", ""mlaneconfigtype"", ""Active=1 And IsApproved=1 And HTypeID=2"", false, false);
            } else { $(""#ddlHardware"").attr(""disabled"", true); $(""#ddlHardware"").val(0); }
        });

        $(""#ddlApplicationType"").on(""change"", function () {
            var id = $(""#ddlApplicationType"").val();
            if (id == '7') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1 and LaneTypeID=1"");
            }
 ");
            // Application 10 does the same with lanes of LaneTypeID 5. Any other application hides
            // the lane panel and resets the application margin to 0px. On Save,
            // SaveUpdateHDownTime runs only after IsValidControl returns true, and receives an
            // operation code chosen from the hidden txtStatus field.
            WriteLiteral(@"           else if (id == '10') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1 and LaneTypeID=5"");
            }
            else {
                $(""#divLane"").hide();
                $(""#divApplication"").css(""margin-left"", ""0px"");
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

        $(""#txtDownReason"").keypress(fu");
            // ValidateAddress runs on each keypress in both reason fields with the allowed
            // character set given in its message. The update-layout button saves the current
            // arrangement and then reloads it. Choosing equipment '3-31' while the type is '1-30'
            // posts the lane id to CheckHardwareOpening. The reply is a JSON string; the spare
            // consumption panel appears only when its first element has status "success".
            WriteLiteral(@"nction (event) {
            ValidateAddress(""txtDownReason"", ""Special characters not allowed except ()+-;:.,/"", event);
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
                    url: ""/Admin/HardwareDownTime/CheckHardwareOpening"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'LaneId': $(""#ddlLane"").val() }),
                    success: function (Result) {
                        if (JSON.parse(Result)[0].status == ""success"") {
                   ");
            // Any other equipment choice hides every spare, serial and vendor panel and unticks
            // the checkbox, so a spare tick cannot stay set for a status that does not allow it.
            // Ticking the box loads the balance and the serial list for the chosen hardware only
            // while IsIssue == 0. On a new record IsIssue is still "", and "" == 0 is true in
            // JavaScript, so the lookup runs.
            WriteLiteral(@"         $(""#SpareConsumption"").show();
                        }
                        else {
                            Message(""Plaza Hardware Opening not available for this Lane"", alert);
                        }
                    },
                });
            }
            else {
                $(""#SpareConsumption"").hide();
                $(""#SerialNo"").hide();
                $(""#divVendor"").hide();
                $(""#divAsset"").hide();
                $(""#VName"").hide();
                $(""#chkSpareConsumption"")[0].checked = false;
                // $(""input[name='SpareConsumption']"").prop(""checked"", false);
            }
        });


        $(""#chkSpareConsumption"").on(""change"", function () {
            if ($(""#chkSpareConsumption"")[0].checked == true && IsIssue == 0) {
                GetCurrentBalance($(""#ddlHardware"").val(), 18, 2);
                BindTwoTableComboData(""ddlSerial"", $(""#ddlHardware"").val(), 18, 2);
                $(""#SerialNo"").show();
 ");
            // Unticking hides the serial, vendor, asset and vendor name panels again. The ready
            // handler closes here, and the heading form follows.
            WriteLiteral(@"           }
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
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""HardwareDownTimeForm2""");
            // Opens a class attribute with zero values on the heading form, so the form is written
            // with an empty class.
            BeginWriteAttribute("class", " class=\"", 9615, "\"", 9623, 0);
            // Closes the attribute opened by the call above. The two calls must stay paired.
            EndWriteAttribute();
            // DisplayEditData replaces the HeadTitle label text in edit mode. The edit button
            // starts drag mode, the update button saves the layout, and the reset button stays
            // hidden until drag mode begins and then reloads the page. showUIModal is the empty
            // container for the layout modal.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New H/W & S/W DownTime</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/HardwareDownTime"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!--------------------");
            // Hide() on the close button dismisses the message box. The inner HTML of
            // HardwareDownTimeForm is what SaveHDownTimeLayout stores as the layout.
            WriteLiteral(@"-------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""HardwareDownTimeForm""");
            // Writes an empty class attribute on the main form, in the same way as on the heading
            // form.
            BeginWriteAttribute("class", " class=\"", 10957, "\"", 10965, 0);
            // Closes the empty class attribute, paired with the call above.
            EndWriteAttribute();
            // txtStatus holds the record id. It is 0 for a new record, DisplayEditData sets it to
            // the row's TblId, and after a successful save it goes back to 0. The Type select
            // starts empty and is filled with TypeID 30 rows.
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
               ");
            // The lane select stays disabled until type part 1, or application 7 or 10, enables
            // it. The application panel is hidden until type part 2 is chosen.
            WriteLiteral("     </div>\r\n                </div>\r\n                <div class=\"w3-third\" id=\"divLane\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere Lane\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"Lane\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <select id=\"ddlLane\" disabled>\r\n                                        <option>-Select-</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\" id=\"divApplication\" style=\"disp");
            // The application select's -SELECT- option has value 0, the value the type handler
            // resets it to.
            WriteLiteral(@"lay:none"">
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
                        <div class=""drop");
            // The hardware select is bound when a lane is chosen under type '1-30'. The location
            // panel is hidden until type part 3 is chosen.
            WriteLiteral(@"here"">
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
                         ");
            // The location value's part before the dash decides which accessories are bound, and
            // it is saved as LaneID. The accessories panel is hidden until a location part is
            // chosen.
            WriteLiteral(@"       <div class=""w3-col s4"">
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
                                    <label>Access");
            // Accessories are required only when the location part is not 0. The next row holds
            // the down and up times.
            WriteLiteral(@"ories</label><span style=""color:red;"">*</span>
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
            // GetCurrentSystemDate sets this input's minimum and value to the current local time.
            WriteLiteral(@"                               <span class=""editIcon  fa fa-edit"" id=""FromDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""datetime-local"" id=""txtFromDate""");
            // Writes an empty title attribute on the down time input.
            BeginWriteAttribute("title", " title=\"", 17403, "\"", 17411, 0);
            // Closes the empty title attribute, paired with the call above.
            EndWriteAttribute();
            // step 1.0 lets the time carry seconds, which matches the 19-character value the
            // script writes. The up time input starts disabled, so a new record can be saved
            // without it; DisplayEditData enables it when editing.
            WriteLiteral(@" step=""1.0"" onblur=""ValidateDate('txtFromDate',this)"" required />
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
                                    <label>Up Time </label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ToDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""datetime-local"" id=""txtToDate"" step=""1.0"" onblur=""ValidateDate('txtToDate',this)"" disabled required />
                                </div>
                            </div>
             ");
            // Equipment options are TypeID 31 rows. The save sends the part before the dash as
            // Status and the part after it as MTTSID.
            WriteLiteral(@"           </div>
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
            // Both reason fields are capped at 100 characters. Before saving, their text has
            // whitespace collapsed and backslashes and quotes escaped.
            WriteLiteral(@"                    <div class=""w3-col s4"">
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
                                    <label>Up Reason</label><span style=""color:red;"">*</span>
                                    ");
            // The up reason is disabled until DisplayEditData enables it.
            WriteLiteral(@"<span class=""editIcon  fa fa-edit"" id=""UpReason"" onclick=""ShowModel(this)""></span>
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
                                <div class=""");
            // The description is optional: its check in IsValidControl is commented out. The spare
            // consumption panel is hidden at ready and shown only for equipment '3-31' on type
            // '1-30'.
            WriteLiteral(@"w3-col s8"">
                                    <textarea id=""txtDescription"" maxlength=""100"" style=""resize:none;"" required></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>


            </div>
            <br />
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
                              ");
            // The serial select's -SELECT- option has value 0, and the serial change handler hides
            // the vendor panels on "0".
            WriteLiteral(@"  </div>
                            </div>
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
         ");
            // The vendor name is read-only and filled from GetRecieveData when a serial is chosen.
            WriteLiteral(@"       </div>
                <div class=""w3-third"" id=""VName"">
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
                                    <la");
            // Vendor code and make are read-only. Their values go into the IssueQuantity post.
            WriteLiteral(@"bel>Vendor Code</label>
                                </div>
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
                            </di");
            // The asset number field keeps the id txtAssestno as written, and the script reads it
            // under that id.
            WriteLiteral(@"v>
                        </div>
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
                        <div clas");
            // Model is filled from the serial lookup like the other vendor fields.
            WriteLiteral(@"s=""drophere"">
                            <div class=""draghere"">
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
            </div");
            // GetCurrentSystemDate runs inside $(function) so the min is set once the DOM is
            // ready. Each part below 10 gets a leading zero: month 3, day 5, hour 9, minute 7 give
            // "03", "05", "09", "07", forming "YYYY-MM-DDTHH:MM".
            WriteLiteral(@">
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
                minute = '0' + minute.toString();

            var minDate = year + '-' + month + '-' + day + '' + 'T' + hour + ':' + minute;
            $('#txtFromDate').attr('min', minDate);
        });

        var today = new Date();
        document.getElementById(""txtFromDate""");
            // toISOString works in UTC, so the time is first shifted by the timezone offset in
            // minutes times 60000 ms. An offset of -330 adds 19,800,000 ms, and the UTC text then
            // reads as local time. substring(0,19) keeps "YYYY-MM-DDTHH:MM:SS".
            // GetCurrentSystemDate1 sets txtToDate's minimum to now minus UpParameter days;
            // setDate rolls across month ends.
            WriteLiteral(@").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));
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
                day = '0' + day.toString();

            if (hour < 10)
                hour = '0' + hour.toString();
            if (minute < 10)
                minute = '0' + minute.toString();

            var minDate = year + '-' + month + '-' + day ");
            // With the default UpParameter of 0, the minimum is the current moment. The reset
            // handler refills the date inside setTimeout so the browser's own reset finishes first
            // and does not overwrite it. SaveHDownTimeLayout swaps double quotes for ~ and angle
            // brackets for parentheses, so the stored layout text holds none of those characters.
            WriteLiteral(@"+ '' + 'T' + hour + ':' + minute;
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

    $(""#HardwareDownTimeForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide(");
            // Drag mode adds borders to the drop zones, shows the parent of every .w3-col >
            // .drophere even when the data rules hid it, and shows the spans and edit icons.
            // IsValidControl runs each check only while status is still true, so only the first
            // failure's message appears.
            WriteLiteral(@");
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
        if (status == true) status = RequiredDropdown(""ddlType"", ""Type required"");

        if (status == true) {
            if ($(""#ddlType"").val().split(""-"")[0] == 1) {
                if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
                if (status == true) status = RequiredDropdown(""ddlHardware"", ""Hardware");
            // Type part 1 requires lane and hardware. Part 2 requires the application, and also
            // the lane for 7 or 10. Part 3 requires the location, and accessories when the
            // location part is not 0. In Update mode the down reason is required only when
            // addedBy, taken from the edit row, is non-zero; new records always require it.
            WriteLiteral(" required\");\r\n            }\r\n            else if ($(\"#ddlType\").val().split(\"-\")[0] == 2) {\r\n                if (status == true) status = RequiredDropdown(\"ddlApplicationType\", \"Application type required\");\r\n                if ($(\"#ddlApplicationType\").val() == \'7\' || $(\"#ddlApplicationType\").val() == \'10\') {\r\n                    if (status == true) status = RequiredDropdown(\"ddlLane\", \"Lane required\");\r\n                }\r\n            }\r\n\r\n            else if ($(\"#ddlType\").val().split(\"-\")[0] == 3) {\r\n                if (status == true) status = RequiredDropdown(\"ddlLocation\", \"Location required\");\r\n                if ($(\"#ddlLocation\").val().split(\"-\")[0] != 0) {\r\n                    if (status == true) status = RequiredDropdown(\"ddlAccessories\", \"Accessories required\");\r\n                }\r\n            }\r\n        }\r\n\r\n        if (status == true) status = RequiredValue(\"txtFromDate\", \"From date time required\");\r\n\r\n        if ($(\"#btnSave\").text() == \"Update\") {\r\n            if (addedBy != 0) {\r\n             ");
            // The same addedBy rule applies to the up reason further down.
            WriteLiteral(@"   if (status == true) status = RequiredValue(""txtDownReason"", ""Down reason required"");
            } 
        }
        else {
            if (status == true) status = RequiredValue(""txtDownReason"", ""Down reason required"");
        }


        //if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");

        if (status == true) {
            if ($(""#btnSave"").text() == ""Update"") {
                if (!$(""#txtToDate"").prop('disabled')) {
                    if (status == true) status = RequiredValue(""txtToDate"", ""To date time required"");
                    $(""#txtToDate"").focus();
                }
              
                if ($(""#txtToDate"").val() != null && $(""#txtToDate"").val() != """") {

                    if ($(""#btnSave"").text() == ""Update"") {
                        if (addedBy != 0) {
                            if (status == true) status = RequiredValue(""txtUpReason"", ""Up reason required"");
                        }
                  ");
            // The up time is required only when its field is enabled, and the up reason only once
            // an up time is filled. "Now" is built as "YYYY-MM-DDTHH:MM:SS" with slice(-2)
            // padding: '0'+12 gives "12", '0'+7 gives "07". Neither string carries a zone, so
            // Date.parse reads both as local time, and a down time later than now is rejected.
            WriteLiteral(@"  }
                    else {
                        if (status == true) status = RequiredValue(""txtUpReason"", ""Up reason required"");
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
        }


        if (status == true) {
            fDate = $(""#txtToDate"").va");
            // An empty up time parses to NaN, and every comparison with NaN is false. Because of
            // that, an empty up time passes both this check and the up-before-down check below.
            WriteLiteral(@"l();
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
                $(""#txtToDate"").focus();
                status = false;
            }
           ");
            // In Update mode with spare ticked and IsIssue 0, a serial is required. The :checked
            // value is "on" because the checkbox has no value attribute. SaveUpdateHDownTime stops
            // with a message when that path finds CurrentBal at 0.
            WriteLiteral(@" else {
                status = true;
            }
        }

        if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && IsIssue == 0) {
            if (status == true) status = RequiredDropdown(""ddlSerial"", ""Serial no required"");
        }


        return status;
    }


    function SaveUpdateHDownTime(OperationType) {
        if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && IsIssue == 0) {
            if (CurrentBal == 0) {
                Message(""You did not have enough balance to issue"", alert);
                $(""#ddlSerial"").focus();
                return;
            }
        }

        if ($(""#btnSave"").text() == ""Update"" && $(""input[name='SpareConsumption']:checked"").val() == ""on"" && CurrentBal != 0 && IsIssue == 0) {
            var value = {
                ID: 0,
                LaneConfigAccessID: $(""#ddlHardware"").val(),
                LaneID: $(""#ddlLane"").val");
            // The issue record ties one unit of the chosen serial to autoFaultNo with the fixed
            // MTTHID and HTYPEID values. The post is synchronous, and its handlers are empty, so
            // the main save below runs whatever this request returns.
            WriteLiteral(@"().trim(),
                MTTHID: 18,
                HTYPEID: 2,
                IssueQTY: 1,
                SerialNo: $(""#ddlSerial"").val(),
                FaultNumber: autoFaultNo,
                Make: $(""#txtMake"").val().trim(),
                Model: $(""#txtModel"").val().trim(),
                AssetNo: $(""#txtAssestno"").val().trim(),
                VendorName: $(""#txtVendorName"").val().trim(),
                VendorCode: $(""#txtVendorCode"").val().trim(),
            };


            $.ajax({
                type: 'POST',
                url: ""/Inventry/IssueQuantity/CreateOrUpdate"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objissue': value, 'checkDupli': false }),
                async: false,
                success: function (data) {
                },
                error: function () {
                }
            });


            var value = {
                ID: ");
            // The faulty-received record uses the same FaultNumber as the issue above, so both
            // entries point to the same fault, and it records one unit with IsRepaired 0.
            WriteLiteral(@"0,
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
            };
            $.ajax({
                type: 'POST',
                url: ""/Inventry/FaultyReceived/CreateOrUpdate"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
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
        var hDownId = $(""#txtSta");
            // For type part 3 the location part is sent as LaneID; otherwise the lane value is
            // sent, or 0 when the lane returns null. laneConfigId comes from hardware, application
            // or accessories by type part. Backslashes are doubled before quotes are escaped,
            // because the payload uses single-quoted values. Doing it the other way round would
            // double the backslash just added before each quote. For example, "it's   down"
            // becomes "it\'s down".
            WriteLiteral(@"tus"").val();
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
        var equipstatus = $(""#ddlEquipment"").val().split(""-"");

        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var downReason = $(""#txtDownReason"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var upReason = ($(""#txtUpReason"").val() == """") ? """" : $(""#txtUpReason"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        if (fromDate != """") {
            Status = 1;
        }
        if (toDate != """") {
            Status = 2;
    ");
            // laneConfigDtlId is always 0. SpareConsumption is sent as "1" or "0". Operation 1
            // builds the record without an ID.
            WriteLiteral(@"    }
        var laneConfigDtlId = 0;
        // var SpareConsumption = $('#chkSpareConsumption').prop('checked') == true ? 1 : 0;
        var SpareConsumption = ($(""input[name='SpareConsumption']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var Description = ($(""#txtDescription"").val() == """") ? """" : $(""#txtDescription"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'LaneID':'"" + laneId + ""','TypeID':'"" + typeId[0] + ""','MTTFID':'"" + typeId[1] + ""','LaneConfigID':'"" + laneConfigId + ""','LaneConfigDtlID':'"" + laneConfigDtlId + ""','Description':'"" + Description + ""','DownReason':'"" + downReason + ""','UpReason':'"" + upReason + ""','DownTime':'"" + fromDate + ""', 'UpTime':'"" + toDate + ""','Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','SpareConsumption':'"" + SpareConsumption + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorag");
            // localStorage.item is the JSON text DisplayEditData stored. When the LaneConfigID is
            // unchanged, checkDupli is false, so the edited record is not flagged as a duplicate
            // of itself. Operation 2 adds the ID taken from txtStatus.
            WriteLiteral(@"e.item).LaneConfigID != undefined) {
                    if (JSON.parse(localStorage.item).LaneConfigID == laneConfigId) { checkDupli = false }
                }
                jsonData = ""{'LaneID':'"" + laneId + ""','TypeID':'"" + typeId[0] + ""','MTTFID':'"" + typeId[1] + ""','LaneConfigID':'"" + laneConfigId + ""','LaneConfigDtlID':'"" + laneConfigDtlId + ""','Description':'"" + Description + ""','DownReason':'"" + downReason + ""','UpReason':'"" + upReason + ""','DownTime':'"" + fromDate + ""', 'UpTime':'"" + toDate + ""','Status':'"" + equipstatus[0] + ""','MTTSID':'"" + equipstatus[1] + ""','ID':'"" + hDownId + ""','SpareConsumption':'"" + SpareConsumption + ""'}""; break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/HardwareDownTime/SaveUpdateHdDownTime"", checkDupli, false, false);
        if (isSuccess == ""success"") {
            //  $(""form"").trigger(""reset"");
            var hDownId = $(""#txtStatus"").val(0);
            var fromDate = $(""#txtFromDate"").val(""");
            // After a "success" reply, the fields are cleared, the dates are reset for the current
            // mode, the cookie "force" is set to 0 with a far-off expiry, and the page reloads
            // after 2000 ms.
            WriteLiteral(@""");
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
        addedBy = editRow.AddedBy;
        BindComboData(""ddlApplicationType"", ""ModuleID"", ""(CASE WHEN ModuleID Not In (5,7,10) THEN 'BackOffice' ELSE ModuleName END) AS ModuleName"", ""mmodules"", ""isApproved=1 And ModuleID i");
            // DisplayEditData stores AutoFaultNumber and AddedBy for validation and the inventory
            // posts. The combos are rebound before their values are set, since jQuery .val on a
            // select only picks an option that already exists. ddlType is rebuilt as
            // "TypeID-MTTFID" and equipment as "StatusID-MTTSID", the same form the save splits
            // apart.
            WriteLiteral(@"n (1,5,7,10)"");
        BindTwoColumn(""ddlType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 30 and Active=1 And IsApproved=1"");
        BindTwoColumn(""ddlEquipment"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 31 and Active=1 And IsApproved=1"");
        BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1"");
        BindComboData(""ddlHardware"", ""LaneConfigID"", ""Description"", ""mlaneconfigtype"", ""Active=1 And IsApproved=1 And HTypeID=2"", false, false);
        localStorage.item = JSON.stringify({ ""LaneConfigID"": editRow.LaneConfigID, ""LaneConfigDtlID"": editRow.LaneConfigDtlID });
        $(""#txtStatus"").val($.trim(editRow.TblId));   //ID Is LaneHDwnID
        $(""#ddlType"").val($.trim(editRow.TypeID) + ""-"" + $.trim(editRow.MTTFID));
        $(""#ddlEquipment"").val($.trim(editRow.StatusID) + ""-"" + $.trim(editRow.MTTSID));

        if (editRow.TypeID == 1) {
            $(""#ddlLane"").removeAttr(""disabled"");
            $");
            // For TypeID 1 the lane and hardware values are set here, and both are disabled again
            // further down. For TypeID 2 the application panel is shown, with the lane for 7 or
            // 10.
            WriteLiteral(@"(""#ddlHardware"").removeAttr(""disabled"");
            $(""#ddlLane"").val($.trim(editRow.LaneID));
            $(""#ddlHardware"").val($.trim(editRow.LaneConfigID));
        }
        else if (editRow.TypeID == 2) {
            $(""#divLane"").hide();
            $(""#divHardware"").hide();
            $(""#divApplication"").show();
            $(""#ddlApplicationType"").val($.trim(editRow.LaneConfigID));
            if ($(""#ddlApplicationType"").val() == '7') {
                $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                $(""#ddlLane"").removeAttr(""disabled"");
                BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1 and LaneTypeID=1"");
                $(""#ddlLane"").val($.trim(editRow.LaneID));
            }
            else if ($(""#ddlApplicationType"").val() == '10') {
                $(""#ddlLane"").removeAttr(""disabled"");
        ");
            // Application 10 rebinds the lane list to LaneTypeID 5 before setting the row's lane.
            WriteLiteral(@"        $(""#divLane"").css(""margin-left"", ""366px"");
                $(""#divApplication"").css(""margin-left"", ""-732px"");
                $(""#divLane"").show();
                BindComboData(""ddlLane"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 and isApproved=1 and LaneTypeID=5"");
                $(""#ddlLane"").val($.trim(editRow.LaneID));
            }
        }

        else if (editRow.TypeID == 3) {
            $(""#divLane"").hide();
            $(""#divHardware"").hide();
            $(""#divApplication"").hide();
            BindTwoColumn(""ddlLocation"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 38 and Active=1 And IsApproved=1"");
            BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1"");

            if (editRow.LaneID == 1) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=0"");
                $(""#divAc");
            // For TypeID 3, LaneID holds the saved location part, so the location is rebuilt as
            // LaneID + "-38". For example, a saved LaneID of 3 selects "3-38" and binds network
            // accessories.
            WriteLiteral(@"cessories"").show();
            }
            else if (editRow.LaneID == 2) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=0"");
                $(""#divAccessories"").show();
            }
            else if (editRow.LaneID == 3) {
                BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""Active=1 And IsApproved=1 and ifnull(IsNetwork,0)=1"");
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
        $");
            // Editing re-enables the Repaired and Faulty equipment options and locks the type. An
            // UpReason equal to the text "NULL" shows as empty. The down time is locked, and the
            // up time becomes editable. The spare panel shows for StatusID '3' on '1-30', the same
            // pair that the equipment handler checks.
            WriteLiteral(@"(""input[name='SpareConsumption']"").prop(""checked"", editRow.SpareConsumption);
        $(""#txtDownReason"").val($.trim(editRow.DownReason));
        $(""#txtDescription"").val($.trim(editRow.Description));
        (editRow.UpReason == ""NULL"") ? $(""#txtUpReason"").val("""").removeAttr(""disabled"") : $(""#txtUpReason"").val($.trim(editRow.UpReason)).removeAttr(""disabled"");
        $(""#txtFromDate"").val($.trim(editRow.DownTime)).attr(""disabled"", true);
        $(""#txtToDate"").val($.trim(editRow.UpTime)).removeAttr(""disabled"");

        if (editRow.StatusID == '3' && $(""#ddlType"").val() == '1-30') {
            $(""#SpareConsumption"").show();
        }
        else {
            $(""#SpareConsumption"").hide();
        }

        // $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit H/W & S/W DownTime</strong>"");
        GetCurrentSy");
            // The up time minimum is set UPTimeParameter days back. A row already "Repaired" locks
            // every field except the description.
            WriteLiteral(@"stemDate1($.trim(editRow.UPTimeParameter));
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
            $(""#txtUpReason"").attr(""disabled"", true);
            //$(""#txtDescription"").attr(""disabled"", true);
            // $("".btnSave"").attr(""disabled"", true);

        }

        $.ajax({
            type: 'POST',
            url: ""/");
            // CheckIsIssue is synchronous, so IsIssue is set before DisplayEditData returns. When
            // it is 1, the Repaired and Pending options are disabled and the spare-issue path,
            // which needs IsIssue 0, is skipped. BindTwoTableComboData posts with querytype 3 and
            // copies the result through stringify and parse.
            WriteLiteral(@"Admin/HardwareDownTime/CheckIsIssue"",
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
            type: 'POST',
            url: ""/FaultyReceived/GetComboSerialNo"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataT");
            // null, empty and undefined entries are dropped. The select is emptied, then gets
            // -SELECT- with value 0, then each remaining entry with the same text and value; both
            // length branches append the same option.
            WriteLiteral(@"ype: ""json"",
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
                        $('#' + controlId).append($('<option >').text(AllList[index]).attr('value', AllList[index]));
                    }
                }
            },
            error: ");
            // CurrentBal starts at 0. GetCurrentBalance sets it to the first row's CurrentBalance,
            // or to 0 for an empty reply. It is synchronous, so the balance is known before the
            // serial list is bound, and on error the earlier value stays.
            WriteLiteral(@"function (data, status, jqXHR) {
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
            }
        });
    }



    $(""#ddlSerial"").on('change', function () {
        if ($(""#ddlSerial"").val() == ""0"") {
            $(""#divVendor"").hide();
        ");
            // A serial of "0" hides the vendor panels. Any other serial synchronously loads its
            // trimmed vendor name, code, make, model and asset number from the first row returned.
            WriteLiteral(@"    $(""#divAsset"").hide();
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
                        $(""#txtMake"").val($.trim(data[0].Make));
                        $(""#txtModel"").val($.trim(data[0].Model));
                        $(""#txtAssestno"").val($.trim(data[0].AssetNo));
            ");
            // An empty reply hides the panels, and the read-only fields keep whatever they held
            // before.
            WriteLiteral(@"        }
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


</script>
");
        }
        #pragma warning restore 1998

        /// <summary>
        /// The Razor view activator fills these injected helpers. The private setters keep page
        /// code from replacing them.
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
        /// The typed Html helper uses dynamic because the page model is dynamic.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
