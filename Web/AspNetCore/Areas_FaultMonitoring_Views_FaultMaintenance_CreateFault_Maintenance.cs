/*
 * Renders the Add New Fault Maintenance page as a fixed block of HTML and jQuery script. No model
 * data is used. The visible text fields are disabled and are only filled when DisplayEditData is
 * given a row object, so the user can change just the Maintenance select and the Activity Remark.
 * On save, the script checks that a Maintenance option is chosen, splits that option's
 * 'Status-MTTSID' value and posts it with txtId and the remark to SaveUpdateData. A second, header
 * form switches the fields into drag-and-drop mode and stores the resulting layout through
 * SaveUILayout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line 2 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 3 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    #line 4 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
    
    #line default
    #line hidden
    #line 5 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
    using System.Threading.Tasks;
    
    #line default
    #line hidden
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    #line 16 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
    #line 17 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
    #line 15 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
    #line 18 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using Microsoft.AspNetCore.Razor.TagHelpers;

#line default
#line hidden
    #line 19 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using Microsoft.AspNetCore.Razor;

#line default
#line hidden
    #line 20 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"

#line default
#line hidden
#line 1 "Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
    
    /// <summary>
    /// Ties the class to its .cshtml source by path and a SHA1 checksum of that source, so the host
    /// can compare the checksum with the current file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"09949d5326b54cb7b6b451f36ae789da62c95f46", @"/Areas/FaultMonitoring/Views/FaultMaintenance/CreateFault_Maintenance.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultMaintenance_CreateFault_Maintenance : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in the order of the calls below. Nothing is awaited, so the returned
        /// task is already complete when the method returns.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // On document ready, this fills ddlMaintenance through BindTwoColumn, which gets the
            // select's id, a column list, a table name and the filter clause shown. It then loads
            // the stored layout under the key 'Fault_Maintenance' and wires two buttons. btnSave
            // calls SaveFaultMaintenanceData only after IsValidControl returns true. btnUpdateUI
            // first saves the current layout and then reloads it with the same key. The script
            // comes before the markup, so it relies on the ready event to find these elements.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        BindTwoColumn(""ddlMaintenance"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 45 and Active=1 And IsApproved=1"");

        GetUILayout(""Fault_Maintenance"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveFaultMaintenanceData();
            }
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayout(""Fault_Maintenance"");
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""Fault_MaintenanceForm2""");
            // Writes an empty class attribute on Fault_MaintenanceForm2. The final 0 means no
            // value parts follow, so the output is class="" before the closing '>' of the next
            // literal.
            BeginWriteAttribute("class", " class=\"", 770, "\"", 778, 0);
            // Closes the attribute begun above; it must run before the next literal so the tag is
            // written in order.
            EndWriteAttribute();
            // Writes the header: the title label, three layout buttons and a link back to the
            // list. btnUpdateUI saves positions, btnEditUI turns on drag mode, and btnResetUI
            // starts hidden and reloads the page. The scripts bind to these ids, so renaming one
            // here means renaming it in the script blocks as well.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fault Maintenance</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/FaultMonitoring/FaultMaintenance"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-----------");
            // Opens the data form. divMessage is a closable alert area whose close span calls
            // Hide(). SaveFasTagLayout serialises the inner HTML of Fault_MaintenanceForm as the
            // layout, so anything placed inside this form becomes part of a stored layout.
            WriteLiteral(@"----------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""Fault_MaintenanceForm""");
            // Writes an empty class attribute on Fault_MaintenanceForm, the same way as on the
            // header form.
            BeginWriteAttribute("class", " class=\"", 2122, "\"", 2130, 0);
            EndWriteAttribute();
            // txtStatus and txtId both start at 0. txtId is sent as FSMID on save, so it stays 0
            // unless DisplayEditData fills it from a row. Each field sits in a drophere/draghere
            // pair that edit mode outlines. The first three fields also carry an editIcon span
            // whose id matches the draghere's extra class and which calls ShowModel(this).
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""Fault_MaintenanceMaster""></div>
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtId"" id=""txtId"" value=""0"" />
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Incident Category</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIncidentCategor");
            // Finishes the txtIncidentCategory input. The id is split across two literals that are
            // written back to back, so the browser sees one id, but a rename must touch both
            // pieces. These fields are disabled yet marked required; browsers skip disabled
            // controls during form validation.
            WriteLiteral(@"y"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere ShortDescription"">
                                <div class=""w3-col s4"">
                                    <label>Incident</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDescription"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIncident"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
    ");
            // The Alert Date box is txtAlterDateTime, which DisplayEditData fills from
            // AlertGeneratedDate. Its draghere class and edit icon use the name
            // PermissibleDownTime.
            WriteLiteral(@"            <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere PermissibleDownTime"">
                                <div class=""w3-col s4"">
                                    <label>Alert Date</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PermissibleDownTime"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAlterDateTime"" disabled=""disabled"" maxlength=""100"" required />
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
                       ");
            // From this row on, the draghere blocks have no extra class and no editIcon, so
            // ShowModel can be opened only for the first three fields. txtScheduleDate is filled
            // from ScheduleDate.
            WriteLiteral(@"     <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Scheduled Date</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtScheduleDate"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved By </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input type=""text"" id=""txtApprovedBy"" disabled=""disabled"" maxlength");
            // txtApprovedDate receives ApprovedDate with its fractional seconds cut off and the T
            // replaced by a space.
            WriteLiteral(@"=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved Date</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtApprovedDate"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class");
            // Approved Remark and Approved Status only display values. txtApprovedStatus gets the
            // text 'Pending' or 'Approved' from DisplayEditData instead of the raw flag.
            WriteLiteral(@"=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtApprovedRemark"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved Status</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=");
            // ddlMaintenance is written empty and filled by BindTwoColumn. Its option values are
            // read as 'Status-MTTSID' pairs: '1-45' is saved as Status 1 and MTTSID 45. It is the
            // only field that IsValidControl checks.
            WriteLiteral(@"""txtApprovedStatus"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Maintenance</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlMaintenance"">
                                    </select>
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-ro");
            // Activity Remark is the only free-text value sent on save, and maxlength caps it at
            // 45 characters.
            WriteLiteral(@"w"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Activity Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtActivityRemark"" maxlength=""45"" style=""resize: none; width: 588px""");
            // Writes required="" with no value parts. As a boolean attribute, its presence alone
            // makes the textarea required.
            BeginWriteAttribute("required", " required=\"", 9744, "\"", 9755, 0);
            EndWriteAttribute();
            WriteLiteral(@"></textarea>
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
                        <button type=""button"" id=""btnSave"" class=""btnSave""");
            // Writes an empty title attribute on btnSave.
            BeginWriteAttribute("title", " title=\"", 10272, "\"", 10280, 0);
            EndWriteAttribute();
            // btnSave is type=button, so clicking it never submits the form natively; saving
            // happens only through the click handler bound on ready. SaveFasTagLayout swaps
            // characters in the form's inner HTML before passing it to SaveUILayout with 1: each
            // double quote becomes '~', '<' becomes '(' and '>' becomes ')'. So <div class="x"> is
            // sent as (div class=~x~). The reset button is bound by delegation on
            // Fault_MaintenanceForm2 and reloads the page, dropping any unsaved drag changes.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveFasTagLayout() {
        var HtmlData = $(""#Fault_MaintenanceForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#Fault_MaintenanceForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
            // Edit mode also shows every editIcon and every span inside a draghere. IsValidControl
            // chains its checks through status, so a later check runs only while the earlier ones
            // pass; only the Maintenance dropdown is checked, with the message 'Maintenance
            // required'. SaveFaultMaintenanceData validates again and then splits the dropdown
            // value at '-'. A value without a dash leaves MTTSID undefined.
            WriteLiteral(@"   });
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
        if (status == true) status = RequiredDropdown(""ddlMaintenance"", ""Maintenance required"");
        return status;
    }


    function SaveFaultMaintenanceData() {
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {
            var checkDupli = true;
            var equipstatus = $(""#ddlMaintenance"").val().split(""-"");
            var value = {
                FSMID: $(""#txtId"").val(),
                Status: equipstatus[0],
                MTTSID: equipstatus[1],
                ActivityRemark:");
            // Posts synchronously to SaveUpdateData. jQuery form-encodes the nested object as
            // objData[FSMID], objData[Status] and so on, next to checkDupli=true. The response
            // must be an array whose first item has Message and status, and that message is shown
            // for 1500 ms in every case. Only on status 'success' does the code reset every form
            // on the page, set isSerialReq to 0, set the 'force' cookie to 0 with a far-off expiry
            // and reload the page 5 seconds later. A failed request shows nothing.
            WriteLiteral(@" $(""#txtActivityRemark"").val(),
            };
            $.ajax({
                type: 'POST',
                url: ""/FaultMonitoring/FaultMaintenance/SaveUpdateData"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'checkDupli': checkDupli }),
                async: false,
                success: function (data) {
                    Message(data[0].Message, data[0].status, 1500);
                    if (data[0].status == ""success"") {
                        isSerialReq = 0;
                        $(""form"").trigger(""reset"");
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        window.setTimeout(function () {
                            window.location.reload();
                        }, 5000);
                    }
                },
                error: function () {
                }
            });
        }");
            // DisplayEditData rebinds the dropdown, preselects '1-45', disables any option whose
            // text contains 'Closed' and then copies the row's fields into the inputs. Dates are
            // cut with a string replace, which acts on the first match only. An AlertGeneratedDate
            // or ScheduleDate ending in T00:00:00 keeps just its date part, while one with another
            // time keeps both its T and its time. An ApprovedDate in the form
            // yyyy-MM-ddTHH:mm:ss.fff becomes yyyy-MM-dd HH:mm:ss.
            WriteLiteral(@"
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindTwoColumn(""ddlMaintenance"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 45 and Active=1 And IsApproved=1"");
        $(""#ddlMaintenance"").val(""1-45"");
        $('#ddlMaintenance').find('option:contains(""Closed"")').attr(""disabled"", true);
        $(""#txtId"").val($.trim(editRow.FSMID));
        $(""#txtIncidentCategory"").val($.trim(editRow.FIncidentCat));
        $(""#txtIncident"").val(editRow.LIncident);
        $(""#txtAlterDateTime"").val($.trim(editRow.AlertGeneratedDate).replace(""T00:00:00"", """"));
        $(""#txtApprovedBy"").val(editRow.ApprovedByName);
        $(""#txtApprovedDate"").val($.trim(editRow.ApprovedDate).split(""."")[0].replace(""T"", "" ""));
        $(""#txtScheduleDate"").val($.trim(editRow.ScheduleDate).replace(""T00:00:00"", """"));
        $(""#txtApprovedRemark"").val(editRow.ApproverRemark);
        $(""#txtApprovedSt");
            // When isApproved is 1, the dropdown, the 'Closed' and 'Work in Progress' options
            // (matched by text substring through :contains) and the save button are enabled. Any
            // other value disables those options and the save button. After that, Status 0 forces
            // the selection back to '1-45', and any other Status selects 'Status-MTTSID': Status 2
            // with MTTSID 47 selects '2-47'.
            WriteLiteral(@"atus"").val(editRow.isApproved == 0 ? 'Pending' : 'Approved');
        if (editRow.isApproved == 1) {
            $(""#ddlMaintenance"").val(editRow.Status + ""-"" + editRow.MTTSID).attr(""disabled"", false);
            $('#ddlMaintenance').find('option:contains(""Closed"")').attr(""disabled"", false);
            $('#ddlMaintenance').find('option:contains(""Work in Progress"")').attr(""disabled"", false);
            $("".btnSave"").attr(""disabled"", false);
        }
        else {
            $('#ddlMaintenance').find('option:contains(""Closed"")').attr(""disabled"", true);
            $('#ddlMaintenance').find('option:contains(""Work in Progress"")').attr(""disabled"", true);
            $("".btnSave"").attr(""disabled"", true);
        }
        if (editRow.Status == 0) {
            $(""#ddlMaintenance"").val(1 + ""-"" + 45).attr(""disabled"", false);
        }
        else {
            $(""#ddlMaintenance"").val(editRow.Status + ""-"" + editRow.MTTSID);
        }
        $("".btnSave"").text(""Update"");
        $(""#btnBack"")");
            // Switches the page to edit look. Setting the save button's text to 'Update' through
            // .text also removes its icon. btnBack is shown, btnCancelForm is hidden and the
            // heading is retitled, and then GetCurrentPageNameEdit runs.
            WriteLiteral(".show();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\".HeadTitle\").html(\"<strong>Edit FaultSchedule Maintenance</strong>\");\r\n        GetCurrentPageNameEdit();\r\n    }\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set from dependency injection before ExecuteAsync runs; the private setter stops page
        /// code from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper; the markup here uses fixed paths such as
        /// /FaultMonitoring/FaultMaintenance.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper, set the same way as the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper, set the same way as the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
