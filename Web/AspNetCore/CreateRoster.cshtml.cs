/*
 * Renders the TAMS roster page for creating or editing a roster. The page has a header, a form
 * with roster date, shift, shift times, plaza controller, designation and role pickers, a checkbox
 * table of users, and a per-role table of required resources, followed by the page's script. The
 * script loads users and role quotas from the Roster and FloatAssign endpoints. It keeps each
 * role's remaining-count badge in step as boxes are ticked, rejects ticks beyond a role's quota,
 * and posts the header with the ticked users to SaveUpdateRoster. A hidden txtStatus value decides
 * whether Save creates (0) or updates (a roster ID). The previous-day and edit flows reuse the
 * same loaders, then tick the users of an existing roster.
 */
#pragma checksum "/Areas/TAMS/Views/Roster/CreateRoster.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "ffba3feedbd08bc34fc80a07a4044a2de18cd2a2"
#pragma warning disable 1591
namespace AspNetCore
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Html;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Razor;
    using global::Microsoft.AspNetCore.Mvc.RazorPages;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Areas/TAMS/Views/_ViewImports.cshtml"
using System.Runtime.CompilerServices;

#line default
#line hidden
#line 2 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 4 "/Areas/TAMS/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 5 "/Areas/TAMS/Views/_ViewImports.cshtml"
using System;

#line default
#line hidden
#line 6 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 7 "/Areas/TAMS/Views/_ViewImports.cshtml"
using System.Threading.Tasks;

#line default
#line hidden
#line 8 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 9 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 10 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 11 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 12 "/Areas/TAMS/Views/_ViewImports.cshtml"
using System.Collections.Generic;

#line default
#line hidden
#line 13 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 14 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 15 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 16 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 17 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 18 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 19 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 20 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 21 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 22 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 23 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 24 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 25 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 26 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 27 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 28 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 29 "/Areas/TAMS/Views/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// The SHA1 attribute pairs this class with the view path it names. Deriving from
    /// RazorPage&lt;dynamic&gt; leaves the model untyped, and the page reads its only server-side
    /// value from ViewBag.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ffba3feedbd08bc34fc80a07a4044a2de18cd2a2", @"/Areas/TAMS/Views/Roster/CreateRoster.cshtml")]
    public class Areas_TAMS_Views_Roster_CreateRoster : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// ExecuteAsync contains no await and writes the whole page to the output in one pass,
        /// markup first and script blocks last. Every element the scripts look up by id therefore
        /// already exists when each inline script block runs.
        /// </summary>
        public override async Task ExecuteAsync()
        {
// The header form holds the title label, which DisplayEditData later rewrites through the
// HeadTitle class, and three icon labels with ids btnUpdateUI, btnEditUI and btnResetUI. The back
// link returns to /TAMS/Roster, and divMessage is the alert box whose close span calls Hide().
WriteLiteral(@"<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""RosterForm2""");
// With zero value parts, BeginWriteAttribute writes only the prefix and EndWriteAttribute the
// closing quote, so the header form gets an empty class="" attribute.
BeginWriteAttribute("class", " class=\"", 141, "\"", 149, 0);
EndWriteAttribute();
WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Create Roster</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/TAMS/Roster"">< Back to List</a></span>
        </div>
    </div>
</div>
<div id=""divMessage"" class=""alert"">
    <span class=""closebtn"" onclick=""Hide()"">&times;</span>
    <label id=""lblMessage"" />
</div>


<form method=""post""");
// asp-controller and asp-action are written the same way, as plain empty attributes rather than
// processed values. RosterForm therefore posts nowhere useful by itself; saving goes through the
// script's AJAX calls, the Save button is type button, and Enter is cancelled document-wide.
BeginWriteAttribute("asp-controller", " asp-controller=\"", 1140, "\"", 1157, 0);
EndWriteAttribute();
BeginWriteAttribute("asp-action", " asp-action=\"", 1158, "\"", 1171, 0);
EndWriteAttribute();
WriteLiteral(" id=\"RosterForm\"");
BeginWriteAttribute("class", " class=\"", 1188, "\"", 1196, 0);
EndWriteAttribute();
// txtStatus starts at 0, meaning a new roster. DisplayEditData stores a roster's ID here,
// prvsrostershiftdtl sets it back to 0, and the Save click chooses operation type 1 or 2 from it.
// The date input is required and autofocused, and the ready handler fills it with today's date.
WriteLiteral(@">
    <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
    <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <label>Roster Date<span style=""color:red;"">*</span></label>
                    </div>
                    <div class=""w3-col s3"">
                        <input type=""date"" id=""txtOperationDay"" style=""width:140px;"" required autocomplete=""off"" autofocus />
                    </div>
                </div>
            </div>
            <div class=""w3-col s4"">
                <div class=""w3-row"">
                    <div class=""w3-col s3"">
                        <label>Shift<span style=""color:red;"">*</span></label>
                    </div>
                    <div class=""w3-col s6"">
                        <select id=""ddlShiftType"">
                   ");
// The shift select starts with one -SELECT- option whose value renders empty. BindDDL is later
// called with this select's id, and the shift handlers treat value 0 as no shift chosen.
WriteLiteral("         <option");
BeginWriteAttribute("value", " value=\"", 2249, "\"", 2257, 0);
EndWriteAttribute();
// Both time inputs are disabled by the ready handler and are only filled from code:
// setTimeForShift or setTimeForEditShift set them from the chosen shift, GetCurrentSystemDate sets
// the current time, and the date and reset handlers clear them.
WriteLiteral(@">-SELECT-</option>
                        </select>
                    </div>
                </div>
            </div>
            <div class=""w3-col s4"">
                <div class=""w3-col s4"">
                    <label>Shift Time<span style=""color:red;"">*</span></label>
                </div>

                <div class=""w3-col s4"">

                    <input type=""time"" id=""txtOperationTime"" maxlength=""50"" style=""width:120px;"">
                </div>

                <div class=""w3-col s4"">

                    <input type=""time"" id=""txtOperationtoTime"" maxlength=""50"" style=""width:120px;"">
                </div>
            </div>


        </div>
        <br />
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div class=""w3-row"">
                    <div class=""w3-col s3"">
                        <label>Plaza Controller<span style=""color:red;"">*</span></label>
                    </div>
                    <div class=""w3-col s6"">
        ");
// The plaza controller select's value is matched against the class of each user row's first cell,
// which holds OperationUserID. Choosing a controller therefore ticks that user's row through
// onChangeShiftIncharge.
WriteLiteral(@"                <select id=""ddlShiftIncharge"">
                            <option value=""0"">-SELECT-</option>
                        </select>
                    </div>
                </div>
            </div>
            <div class=""w3-col s4"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <label>Designation<span style=""color:red;"">*</span></label>
                    </div>
                    <div class=""w3-col s8"">
                        <select id=""ddlDesignation"">
                            <option value=""0"">-SELECT-</option>
                        </select>
                    </div>
                </div>
            </div>
            <div class=""w3-col s4"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <label>User Role<span style=""color:red;"">*</span></label>
                    </div>
                    <div class=""w3-col s8"">
                        ");
// The role select, like the designation select, stays disabled from the ready handler. It is
// refilled with a single fixed filter whenever a nonzero controller is chosen and reset to its
// placeholder when the controller or shift returns to 0.
WriteLiteral(@"<select id=""ddlRole"">
                            <option value=""0"">-SELECT-</option>
                        </select>

                    </div>
                </div>
            </div>
        </div>
        <br />
    </div>
    <div class=""w3-twothird"">
        <fieldset>
            <legend>Roster List</legend>
            <div id=""divSearchUser"">
                <input type=""search"" id=""txtSearch"" style=""min-width:200px"" name=""name"" placeholder=""Search""");
// The search box value renders empty. Its key handlers pass the table id tblTokenUserDetail to
// enterpressalert on key press and to Search_Gridview on key up.
BeginWriteAttribute("value", " value=\"", 4786, "\"", 4794, 0);
EndWriteAttribute();
// The table heads four columns, but each row built by Roster() carries eight cells, four of them
// hidden. SaveRosterData reads those cells by position, so the header, the row template and the
// nth-child reads must change together. Userlist is the tbody that Roster() empties and refills.
WriteLiteral(@" onKeyPress=""enterpressalert(event,'tblTokenUserDetail')"" onkeyup=""Search_Gridview(this, 'tblTokenUserDetail')"" />
            </div>
            <div id=""divTokenUserDetail"" style=""max-height:294px;overflow-y:scroll;overflow-x: hidden;"">
                <table id=""tblTokenUserDetail"" class=""table"" style=""width: 100%; border-collapse: collapse;"">
                    <thead>
                        <tr>
                            <th>Select</th>
                            <th>User ID</th>
                            <th>User Role</th>
                            <th>Designation</th>
                        </tr>
                    </thead>
                    <tbody id=""Userlist""></tbody>
                </table>
            </div>
        </fieldset>

    </div>
    <div class=""w3-quarter w3-right"">
        <button id=""btnRoasterprvsDtl"" style=""background-color:gray"" title=""Get Previous Day Roster Details"">Previous Day Roster Details</button>
        <fieldset>
            <legend>Requ");
// divConfigDetail receives one row per role from GetRosterOperationConfigDetail. The first cell's
// id is the UserRoleID and the badge holds the remaining count, and Getdetail and the edit helpers
// find rows by that first-cell id. Reset is a real form reset caught by the form reset handler;
// Save is a plain button wired in the ready handler.
WriteLiteral(@"ired Resource at Plaza</legend>
            <table id=""divConfigDetail""> </table>
        </fieldset>
        <div class=""w3-padding""></div>
        <div class=""w3-row"" style=""display:flex"">
            <div class=""w3-col s3 w3-right"" style=""display:flex"">
                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" style=""margin-right:4px;"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                <button type=""button"" id=""btnSave"" class=""btnSave"" style=""margin-right:10px;"">Save</button>
            </div>
        </div>
    </div>

</form>

");
// divController is an AngularJS ui-grid area bound to gridOptions on TransactionCtrl. It shows the
// grid with paging, column moving, export, resizing and selection only when gridOptions.data has
// rows, and a watermark when it is empty.
WriteLiteral("<div id=\"divController\" ng-controller=\"TransactionCtrl\" style=\"padding-top:50px;\">\r\n    <div>\r\n        <div>\r\n            <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n            </div>\r\n            <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n<script>\r\n\r\n\r\n    var BufferTimeUser;\r\n    BufferTimeUser=");
#nullable restore
#line 203 "/Areas/TAMS/Views/Roster/CreateRoster.cshtml"
              // Write HTML-encodes the ViewBag value and emits it right after "BufferTimeUser=".
              // Whatever the server places in mgeneralparameters must therefore still read as a
              // JavaScript expression once encoded.
              Write(ViewBag.mgeneralparameters);

#line default
#line hidden
#nullable disable
// Enter is cancelled on every keydown in the document, so no form is submitted implicitly and
// saving happens only through the Save button. DisplayRoasterprvsDtl posts the chosen roster date
// to GetprvsdateList and lists the returned rosters in a modal; an empty array shows an alert
// instead and builds no modal.
WriteLiteral(@";
    document.addEventListener(""keydown"", function (event) {
        if (event.key === ""Enter"") {
            event.preventDefault();
        }
    });



    $(""#btnRoasterprvsDtl"").on(""click"", function () {
        DisplayRoasterprvsDtl();
    });
    function DisplayRoasterprvsDtl() {

        $(""#divOfferDetailTable"").html("""");
        let opdate = $(""#txtOperationDay"").val();
        var message = ""Previous Day Roster Details"";

        $.ajax({
            type: 'POST',
            url: '/TAMS/Roster/GetprvsdateList',
            data: { 'opdate': opdate },
            success: function (response) {
                var data = JSON.parse(response);

                if (data.length === 0) {
                    Message(""Pervious day roster details not found."", ""Alert"", 1500);
                    return;
                }
                $(""#StockDetailModel"").remove();

                $(`<div class=""w3-modal fade"" id=""StockDetailModel"" style=""z-index:400;"">
               ");
// Any earlier StockDetailModel is removed before this template is appended. Repeated clicks
// therefore leave exactly one modal and one divOfferDetailTable to fill. The heading text comes
// from the message variable through template interpolation.
WriteLiteral(@" <div class=""w3-modal-content w3-animate-zoom w3-card-8 w3-round"" style=""width:50%;"">
                    <div class=""w3-container w3-center w3-transparent w3-round-large w3-padding"">
                        <div class=""modal-body w3-border-color"">
                            <h1 class=""w3-text-black"" style=""font-family: Oswald; font-size: 18px; letter-spacing: .5px; margin-bottom:20px; background-color:#AAA;"">
                                ${message}
                            </h1>
                            <div id=""divOfferDetailTable"" class=""w3-text-black w3-text-left"" style=""max-height:400px; overflow:auto; overflow-x:hidden; background-color:white;""></div>
                            <div class=""w3-center"" style=""margin-top: 20px;"">
                                <button onclick=""$('#StockDetailModel').hide()"" class=""w3-button w3-gray w3-round w3-small"">Close</button>
                            </div>
                        </div>
                    </div>
                </div>
  ");
// Each row keeps the roster, shift and operation user IDs in hidden cells. The Assign button
// carries the whole item as JSON inside its onclick attribute, and that object is what
// prvsrostershiftdtl receives as EditRow.
WriteLiteral(@"          </div>`).appendTo('body');

                // Generate table content
                var table = `<table id=""tblOfferDetail"" style=""padding: 5px; margin: 5px; width: 100%; text-align: left; border-collapse: collapse;"">
                <thead>
                    <tr style=""background-color: rgb(170, 170, 170);"">
                        <th hidden>Roster ID</th>
                        <th>Roster Date</th>
                        <th hidden>Shift ID</th>
                        <th>Created By</th>
                        <th>Shift Type</th>
                        <th>Designation</th>
                        <th>User Role</th>
                        <th hidden>Operation User ID</th>
                        <th>Action</th>
                    </tr>
                </thead>
                <tbody>`;

                data.forEach(item => {
                    table += `<tr>
                        <td hidden>${item.ID || ''}</td>
                        <td>${(new Date(item.Roste");
// RosterDate is shown through toLocaleDateString with the en-GB locale, giving day/month/year.
// Missing fields fall back to empty text through the || '' guards. Once the table is inserted the
// modal is shown; a failed request only raises a plain alert.
WriteLiteral(@"rDate)).toLocaleDateString('en-GB')}</td>
                        <td hidden>${item.OperationShiftID || ''}</td>
                        <td>${item.RosterFor || ''}</td>
                        <td>${item.ShiftType || ''}</td>
                        <td>${item.Designation || ''}</td>
                        <td>${item.UserRole || ''}</td>
                        <td hidden>${item.OperationUserID || ''}</td>
                        <td><button onclick='prvsrostershiftdtl(${JSON.stringify(item)})'>Assign</button></td>

                    </tr>`;
                });

                table += `</tbody></table>`;

                // Insert table into modal
                $(""#divOfferDetailTable"").html(table);
                // Show modal
                $(""#StockDetailModel"").show();
            },
            error: function () {
                alert(""Error fetching data."");
            }
        });
    }

    function prvsrostershiftdtl(EditRow) {
        $('#StockDetailModel').hi");
// prvsrostershiftdtl copies a past roster into a new one. It hides the modal, sets txtStatus to 0
// so Save creates rather than updates, reloads the user list synchronously and the per-shift
// quotas, then rebinds and selects the past roster's controller. The current date and shift are
// left as they are, and the times come from the shift already selected.
WriteLiteral(@"de();
        $(""#txtStatus"").val(0);
        Roster();
        GetRosterOperationConfigDetail(0, true);
        document.getElementById(""ddlShiftIncharge"").disabled = false;
        BindComboData(""ddlShiftIncharge"", ""UserInfoID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (3) and m.Active=1 and m.isApproved=1"", false, true);
        let rosterDate = new Date(EditRow.RosterDate);
        rosterDate.setMinutes(rosterDate.getMinutes() - rosterDate.getTimezoneOffset());
        let formattedDate = rosterDate.toISOString().split(""T"")[0];
        $(""#ddlShiftIncharge"").val(EditRow.OperationUserID);
        var selectedShift = $(""#ddlShiftType"").val();
        setTimeForEditShift(selectedShift);
        $(""#btnCancelForm"").hide();
        $(""#btnBack"").show();
        BindComboDataReporting(""ddlDesignation"", ""UserDesigID"", ""Description"", ""MUserDesig"", ""UserDesigID=13 and Active=1 and isApproved=1"", true, true);
        BindComboDataReporti");
// Because Roster() ran with async:false, the user rows exist when GetRosteruser answers. Every box
// is cleared, then each returned user's box is found by its "OperationUserID-UserRoleID" cell id
// and ticked, and GetEditdetail lowers that role's badge once per returned user, whether or not a
// box was found. Setting checked directly fires no change event, so the quota and last-login
// checks do not run here.
WriteLiteral(@"ng(""ddlRole"", ""UserRoleID"", ""Description"", ""MUserRole"", ""UserRoleID=3 and Active=1 and isApproved=1"", true, true);
        $.ajax({
            type: 'POST',
            url: '/TAMS/Roster/GetRosteruser',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: { 'RosterID': EditRow.ID },
            success: function (response) {
                var data = JSON.parse(response);
                document.querySelectorAll(""#Userlist input[type='checkbox']"").forEach(cb => cb.checked = false);

                data.forEach(item => {
                    let checkbox = document.querySelector(`#Userlist td[id='${item.OperationUserID + '-' + item.UserRoleID}'] input[type='checkbox']`);
                    if (checkbox) checkbox.checked = true;
                    var id = item.OperationUserID + '-' + item.UserRoleID
                    GetEditdetail(id);
                });

            },

            error: function () {
                alert(""Error fetching");
// The DOMContentLoaded handler sets the date input's min to today's date taken from toISOString,
// which is the UTC calendar date, so the picker offers no earlier day.
WriteLiteral(@" data."");
            }
        });

    }
</script>



<script>



    document.addEventListener(""DOMContentLoaded"", function () {
        var dateInput = document.getElementById(""txtOperationDay"");

        var today = new Date().toISOString().split('T')[0];
        dateInput.setAttribute(""min"", today);

        dateInput.addEventListener(""change"", function () {
            var selectedDate = new Date(this.value);
            var currentDate = new Date();
            currentDate.setHours(0, 0, 0, 0);

            if (selectedDate < currentDate) {
              
                return false;
            }
        });
    });

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtOperationDay"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtOperationTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + tod");
// GetCurrentSystemDate writes the local date as yyyy-mm-dd and both times as the current hh:mm.
// ('0' + n).slice(-2) pads to two digits: month index 2 gives '0' + 3 = '03', and day 14 gives
// '014'.slice(-2) = '14'. The reset handler defers its work with setTimeout because the reset
// event fires before the browser restores defaults. Running afterwards, it sets today's date and
// then clears both times.
WriteLiteral(@"ay.getMinutes()).slice(-2));
        document.getElementById(""txtOperationtoTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
    }
    $('form').on('reset', function (e) {
        setTimeout(function () {
            GetCurrentSystemDate(); $('#txtOperationTime').val(null);$('#txtOperationtoTime').val(null); }) });





    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOperationDay"", ""Operation date required"");
        if (status == true) {
            var dateInput = document.getElementById(""txtOperationDay"");
            var dateValue = dateInput.value;

            var selectedDate = new Date(dateValue);
            var currentDate = new Date();
            currentDate.setHours(0, 0, 0, 0);

            if (selectedDate < currentDate) {
                Message(""Roster Date cannot be a past date."", ""Alert"", 1500, ""txtOperationDay"");
                status = false;
       ");
// IsValidControl stops at the first failing check, in this order: date present, date not before
// today's local midnight, shift, controller, designation and role chosen, then at least one ticked
// user. Each failure shows its own message. The past-date and user checks return false at once,
// while the others leave status false so every later check is skipped.
WriteLiteral(@"         return false;
            }
        }
        if (status == true) status = RequiredDropdown(""ddlShiftType"", ""Shift  required"");
        if (status == true) status = RequiredDropdown(""ddlShiftIncharge"", ""Plaza Controller required"");
        if (status == true) status = RequiredDropdown(""ddlDesignation"", ""Designation required"");
        if (status == true) status = RequiredDropdown(""ddlRole"", ""Role required"");
        if (status == true) {
            let checkedCheckboxes = $(""#Userlist input[type='checkbox']:checked"");

            if (checkedCheckboxes.length === 0) {
                Message(""Select at least one user into Roster List"", ""Alert"", 4500);
                return false;
            } else {
                return true;
            }

        }
        return status;
    }


    var reportName = '';
    function Roster() {
        let opdatedefault = $(""#txtOperationDay"").val();
        $.ajax({
            type: 'POST',
            url: ""/TAMS/Roster/UserList"",
            ");
// Roster() posts the roster date to UserList with async:false, so callers can use the rows as soon
// as it returns. Each user's first cell gets id "OperationUserID-UserRoleID" (e.g. "45-3") and
// class OperationUserID, and the box is disabled only when isdisable equals the string 'true'.
// Visible text passes through $('<div>').text(...).html(), which escapes markup in IDs and labels.
WriteLiteral(@"contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: { 'opdate': opdatedefault },
            async: false,
            beforeSend: function () { },
            success: function (Result) {
                $("".loader"").hide();
                var newData = $.parseJSON(Result);
                var table1 = newData;
                $('#Userlist').empty();
                table1.forEach(function (user) {
                    $('#Userlist').append(`
                <tr>
                        <td id=""${user.OperationUserID + ""-"" + user.UserRoleID}"" class=""${user.OperationUserID}"">
                <input type=""checkbox"" style=""width: 10px; height: 10px;"" ${user.isdisable == 'true' ? 'disabled' : ''}>

                        <td>${$('<div>').text(String(user.UserID)).html()}</td>
                      <td>${$('<div>').text(user.Description || '').html()}</td>
                        <td hidden>${user.LoginStatus}</td>
                        <td >${$('<div>').text(user.Designation || '').html()}</td>
                        <td hidden>${user.UserDesigID}</td");
// The hidden cells keep LoginStatus, UserDesigID, UserRoleID and FloatStatus at positions 4, 6, 7
// and 8, the positions SaveRosterData reads with nth-child. Both success and complete hide
// .loader, and errors are only logged to the console.
WriteLiteral(@">
                        <td hidden>${user.UserRoleID}</td>
                        <td hidden>${user.FloatStatus}</td>
                    </tr>
                `);
                });


            },
            complete: function () {
                $("".loader"").hide();
            },
            error: function (data, status, jqXHR) {
                console.log('Error:', data, status, jqXHR);
            }
        });
    }

    var ResourceatPlaza = [];

    function GetRosterOperationConfigDetail(plazaID = 0, isShiftChange = false) {
        $.ajax({
            type: 'POST',
            url: ""/TAMS/FloatAssign/GetOperationConfigDetail"",
            data: ({ 'plazaID': plazaID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            async: false,
            success: function (result) {
                var data = JSON.parse(result);
                ResourceatPlaza = [];
                if (data.length > 0) {
                    $(""#d");
// GetRosterOperationConfigDetail, also synchronous, rebuilds ResourceatPlaza and the quota table.
// With isShiftChange true each DayTotal is divided by 3 and rounded, so 10 and 8 both show 3;
// otherwise the full day total is shown. Badge ids join ID, role and the Description without
// spaces: ID 4, role 3, 'Shift Lead' gives lbl_4_3-ShiftLead_3. A non-empty result also clears
// every user box, since the badges restart at full quota. An empty result leaves ResourceatPlaza
// empty and the old rows on screen.
WriteLiteral(@"ivConfigDetail"").empty();
                    $(""#tblTokenUserDetail input[type=checkbox]"").each(function () { this.checked = false; });
                    $(data).each(function () {
                        var id = this.ID + ""_"" + this.UserRoleID + ""-"" + this.Description.replace(/ +/g, """") + ""_"" + this.UserRoleID;
                        var displayValue = isShiftChange ? Math.round(this.DayTotal / 3) : this.DayTotal;
                        ResourceatPlaza.push(displayValue);
                        $(""#divConfigDetail"").append('<tr><td id=' + this.UserRoleID + '>' + this.Description + ' </td><td><span class=""w3-badge w3-red"" id=""lbl_' + id + '"">' + displayValue + ' </span></td></tr>');
                    });
                }
            },
            error: function (data, status, jqXHR) {
            }
        });
    }

    $('#Userlist').on('change', 'input[type=""checkbox""]', async function () {
        let shiftd = $('#ddlShiftType').val();
        if (shiftd == 0) {
            M");
// On every tick or untick, the handler first requires a chosen shift; with value 0 it warns and
// unticks. Only a tick awaits checkuserlastlogin before the quota checks. Each role suffix maps to
// a fixed slot of ResourceatPlaza: -2 to [0], -3 to [1], -7 to [2], -5 to [3], -6 to [4], -9 to
// [5], -11 to [6] and -12 to [7]. The quota rows must therefore arrive in that role order.
WriteLiteral(@"essage(""Shift selection is required to select user."", ""Alert"", 4500);
            $(this).prop(""checked"", false);
            return;
        }
        let parentTdId = $(this).closest(""td"").attr(""id"");
        let lastuserstatus;
        if ($(this).prop(""checked"")) { lastuserstatus = await checkuserlastlogin(parentTdId); }
       
        if (parentTdId && parentTdId.endsWith(""-2"")) {
            let checkedBoxes = $(""#Userlist td[id$='-2'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[0]) {
                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);
                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-3"")) {
            let checkedBoxes = $(""#Userlist td[id$='-3'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[1]) {
                Message(""The required resource for this ");
// The count includes the box just ticked. With a quota of 3, a fourth tick gives length 4 > 3 and
// is undone, while an untick only lowers the count and never trips the check. If a slot is
// undefined, length > undefined is false and the tick is allowed.
WriteLiteral(@"role has already been selected."", ""Alert"", 4500);
                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-7"")) {
            let checkedBoxes = $(""#Userlist td[id$='-7'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[2]) {
                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);
                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-5"")) {
            let checkedBoxes = $(""#Userlist td[id$='-5'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[3]) {

                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);

                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.");
// The -6 and -9 checks follow the same pattern against slots 4 and 5. Returning right after an
// undo also skips the Getdetail call at the end, so a rejected tick leaves the badge unchanged.
WriteLiteral(@"endsWith(""-6"")) {
            let checkedBoxes = $(""#Userlist td[id$='-6'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[4]) {

                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);

                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-9"")) {
            let checkedBoxes = $(""#Userlist td[id$='-9'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[5]) {

                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);


                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-11"")) {
            let checkedBoxes = $(""#Userlist td[id$='-11'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[6]) {

      ");
// The -11 and -12 checks compare against slots 6 and 7. When the last-login check for a ticked
// user came back false, confirmDialog asks whether to go on. A "no" answer unticks the box and
// calls Getdetail on it, which adds one to that role's badge because the box now reads unchecked.
WriteLiteral(@"          Message(""The required resource for this role has already been selected."", ""Alert"", 4500);

                $(this).prop(""checked"", false);
                return;
            }
        }
        if (parentTdId && parentTdId.endsWith(""-12"")) {
            let checkedBoxes = $(""#Userlist td[id$='-12'] input[type='checkbox']:checked"");
            if (checkedBoxes.length > ResourceatPlaza[7]) {
                Message(""The required resource for this role has already been selected."", ""Alert"", 4500);

                $(this).prop(""checked"", false);
                return;
            }
        }
        if ($(this).prop(""checked"") && !lastuserstatus) {
            confirmDialog(""The user was not logged in during the previous roster. Would you like to proceed?"", (ans) => {
                if (!ans) {
                    $(this).prop(""checked"", false);
                    // return;
                    var userRoleId = $(this).closest('td').attr('id');
                    Getdetail(thi");
// The final Getdetail runs for every change that passed the checks and reads the box's current
// state. Getdetail takes the role id after the dash ("45-11" gives "11") and finds the quota row
// whose first cell has that id. It lowers the badge by one when the box is ticked and raises it by
// one when unticked; the badge text is read back with parseInt, so the on-screen number is the
// only running count.
WriteLiteral(@"s, userRoleId);
                }
            });
        }


        var userRoleId = $(this).closest('td').attr('id');
        Getdetail(this, userRoleId);
    });
    function Getdetail(checkbox, ids) {

        var id = ids.split('-')[1];
        if ($(checkbox).prop('checked')) {
            $('#divConfigDetail tr').each(function () {
                var rowId = $(this).find('td:first').attr('id');
                if (rowId == id) {

                    var span = $(this).find('span');
                    var currentValue = parseInt(span.text());
                    var newValue = currentValue - 1;
                    span.text(newValue);

                }
            });
        } else {
            console.log(id);

            $('#divConfigDetail tr').each(function () {
                var rowId = $(this).find('td:first').attr('id');
                if (rowId == id) {
                    var span = $(this).find('span');
                    var currentValue = parseInt(sp");
// checkuserlastlogin wraps the GetRosteruserstatus call in a Promise so the change handler can
// await it. It resolves true only when the response body is exactly "1". A failed request resolves
// false, which leads to the confirmation prompt rather than an error.
WriteLiteral(@"an.text());
                    var newValue = currentValue + 1;
                    span.text(newValue);

                }
            });
        }

    }

    function checkuserlastlogin(parentTdId) {
        return new Promise((resolve, reject) => {
            $.ajax({
                type: 'POST',
                url: '/TAMS/Roster/GetRosteruserstatus',
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                data: { 'ParentID': parentTdId },
                success: function (response) {
                    resolve(response === ""1""); // Return `true` if user was present, `false` otherwise
                },
                error: function () {
                    resolve(false); // Default to false if there's an error
                }
            });
        });
    }
    function GetEditdetailplus(ids) {
        var id = ids.split('-')[1];
        $('#divConfigDetail tr').each(function () {
            var rowId = $(this).find('td:");
// GetEditdetailplus and GetEditdetail adjust a role's badge by +1 and -1 from a cell id without
// looking at any checkbox. The controller logic and the edit and previous-day loaders use them
// because boxes set from code fire no change event.
WriteLiteral(@"first').attr('id');
            if (rowId == id) {

                var span = $(this).find('span');
                var currentValue = parseInt(span.text());
                var newValue = currentValue + 1;
                span.text(newValue);

            }
        });

    }

    function GetEditdetail(ids) {

        var id = ids.split('-')[1];
        $('#divConfigDetail tr').each(function () {
            var rowId = $(this).find('td:first').attr('id');
            if (rowId == id) {

                var span = $(this).find('span');
                var currentValue = parseInt(span.text());
                var newValue = currentValue - 1;
                span.text(newValue);

            }
        });

    }


    function SaveRosterData(operationType) {

        var jsonData = """";
        var checkDupli = true;
        var RosterID = $(""#txtStatus"").val();
        var OperationDate = $(""#txtOperationDay"").val();
        var RosterTime = $(""#txtOperationTime"").val();
");
// SaveRosterData takes both the value and the visible text of each select, so the roster is sent
// with IDs and labels side by side. RosterID is whatever txtStatus holds: 0 for a new roster, the
// loaded ID when editing.
WriteLiteral(@"        var OperationShiftID = $(""#ddlShiftType"").val();
        var ShiftType = $(""#ddlShiftType :selected"").text();
        var OperationUserID = $(""#ddlShiftIncharge"").val();
        var RosterFor = $(""#ddlShiftIncharge :selected"").text();
        var DesignationID = $(""#ddlDesignation"").val();
        var Designation = $(""#ddlDesignation :selected"").text();
        var UserRoleID = $(""#ddlRole"").val();
        var UserRole = $(""#ddlRole :selected"").text();

        var userList = [];
        $(""#tblTokenUserDetail tbody tr"").each(function () {
            var checkbox = $(this).find(""td:first-child input[type='checkbox']"");


            if (checkbox.prop('checked')) {
                var userId = $(this).find(""td:nth-child(2)"").text();
                var userRole = $(this).find(""td:nth-child(3)"").text();
                var userRoleID = $(this).find(""td:nth-child(7)"").text();
                var loginStatus = $(this).find(""td:nth-child(4)"").text();
                var designation = $");
// For each ticked row the cells are read by position: 2 UserID, 3 role text, 4 LoginStatus, 5
// designation, 6 UserDesigID, 7 UserRoleID and 8 FloatStatus. OperationUserID is the part of the
// first cell's id before the dash, so "45-3" gives "45".
WriteLiteral(@"(this).find(""td:nth-child(5)"").text();
                var userDesigID = $(this).find(""td:nth-child(6)"").text();
                var OperationUserID = $(this).find(""td:first-child"").attr('id').split('-')[0];
                var FloatStatus = $(this).find(""td:nth-child(8)"").text();


                userList.push({
                    'UserId': userId,
                    'UserRole': userRole,
                    'UserRoleID': userRoleID,
                    'LoginStatus': loginStatus,
                    'Designation': designation,
                    'UserDesigID': userDesigID,
                    'OperationUserID': OperationUserID,
                    'FloatStatus': FloatStatus,
                    'IsChecked': true
                });
            }
        });






        console.log(userList);
        switch (operationType) {
            case 1: { jsonData = ""{'RosterID':"" + RosterID + "",'OperationDate':'"" + OperationDate + ""','OperationShiftID':'"" + OperationShiftID + ""','S");
// Operation 1 sends the header with key RosterID, operation 2 with key ID. jsonData is assembled
// by string concatenation with single-quoted keys and values, not by JSON.stringify, and the
// roster ID and UserRoleID go in unquoted. For operation 2, checkDupli turns false when the
// Plazacontroller stored in localStorage.item matches Plazacontroller, ignoring case and
// surrounding spaces.
WriteLiteral(@"hiftType':'"" + ShiftType + ""','DesignationID':'"" + DesignationID + ""','Designation':'"" + Designation + ""','RosterFor':'"" + RosterFor + ""','OperationUserID':'"" + OperationUserID + ""','UserRole':'"" + UserRole + ""','UserRoleID':"" + UserRoleID + "" }""; break; }


            case 2: {
                if (JSON.parse(localStorage.item).Plazacontroller != undefined) {
                    if (JSON.parse(localStorage.item).Plazacontroller.toUpperCase().trim() == Plazacontroller.toUpperCase().trim()) { checkDupli = false }
                }

                jsonData = ""{'ID':"" + RosterID + "",'OperationDate':'"" + OperationDate + ""','OperationShiftID':'"" + OperationShiftID + ""','ShiftType':'"" + ShiftType + ""','DesignationID':'"" + DesignationID + ""','Designation':'"" + Designation + ""','RosterFor':'"" + RosterFor + ""','OperationUserID':'"" + OperationUserID + ""','UserRole':'"" + UserRole + ""','UserRoleID':"" + UserRoleID + "" }""; break;
            }

        }
        var isSuccess = SaveRosterDataupdate(""/TAMS/Rost");
// SaveRosterDataupdate posts operationType, jsonData, userList and checkDupli form-encoded, and
// jQuery serializes userList as indexed keys such as userList[0][UserId]. With dataType json the
// reply is read as an array whose first element carries status and Message. On "success" the
// message is shown and the page reloads; otherwise the message is shown and the form keeps its
// entries.
WriteLiteral(@"er/SaveUpdateRoster"", operationType, jsonData, userList, checkDupli);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
        }

    }



    function SaveRosterDataupdate(url, operationType, jsonData, userList, checkDupli) {
        $.ajax({
            type: 'POST',
            url: url,
            data: ({ 'operationType': operationType, 'jsonData': jsonData, 'userList': userList, 'checkDupli': checkDupli }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            beforeSend: function () { },
            dataType: ""json"",
            async: true,
            success: function (data) {
                if (data[0].status == ""success"") {
                    Message(data[0].Message, data[0].status, 4500);
                    window.location.reload();
                } else {
                    Message(data[0].Message, data[0].status, 4500);
                   
                }


            },
       ");
// complete hides #loader whatever the outcome. DisplayEditData prepares an existing roster for
// editing: it rebuilds the user list synchronously, hides the previous-day button and binds the
// shift list as "shift" along with the controller, designation and role lists. It then stores the
// roster ID in txtStatus so that Save chooses operation 2.
WriteLiteral(@"     error: function (data) {
                Message(data[0].Message, data[0].status, 4500);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    function DisplayEditData(EditRow) {
        Roster();
        $('#btnRoasterprvsDtl').hide();
        BindDDL(""ddlShiftType"", ""shift"", 0, false, true, true);
        document.getElementById(""ddlShiftIncharge"").disabled = false;
        BindComboData(""ddlShiftIncharge"", ""UserInfoID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (3) and m.Active=1 and m.isApproved=1"", false, true);
        BindComboDataReporting(""ddlDesignation"", ""UserDesigID"", ""Description"", ""MUserDesig"", ""UserDesigID=13 and Active=1 and isApproved=1"", true, true);
        BindComboDataReporting(""ddlRole"", ""UserRoleID"", ""Description"", ""MUserRole"", ""UserRoleID=3 and Active=1 and isApproved=1"", true, true);
        $(""#txtStatus"").val($.trim(EditRow.ID));
        let rosterDate = n");
// The date is shifted by the timezone offset so that toISOString yields the local calendar day. At
// UTC+5:30 a local midnight is 18:30 UTC on the previous day; getTimezoneOffset returns -330,
// subtracting it adds 330 minutes, and the ISO string then starts with the intended day. The Save
// button is relabelled Update, the title changes, and per-shift quotas are loaded.
WriteLiteral(@"ew Date(EditRow.RosterDate);
        rosterDate.setMinutes(rosterDate.getMinutes() - rosterDate.getTimezoneOffset());
        let formattedDate = rosterDate.toISOString().split(""T"")[0];
        //let rosterDate2 = EditRow.Rosterdate;
        //let parts = rosterDate2.split(""/"");

        ////  ""05/03/2025""
        //let year = parts[2];
        //let month = parts[1]
        //let day = parts[0]

      //  formattedDate = `${year}-${month}-${day}`;
        $(""#txtOperationDay"").val(formattedDate);
        $(""#ddlShiftIncharge"").val(EditRow.OperationUserID);
        $(""#ddlShiftType"").val(EditRow.OperationShiftID);
        var selectedShift = $(""#ddlShiftType"").val();
        setTimeForEditShift(selectedShift);
        $("".btnSave"").text(""Update"");
        $(""#btnCancelForm"").hide();
        $(""#btnBack"").show();
        $("".HeadTitle"").html(""<strong>Edit Roster Details</strong>"");
        GetRosterOperationConfigDetail(0, true);
      
        $.ajax({
            type: 'POST',
      ");
// As in prvsrostershiftdtl, the roster's users come from GetRosteruser. Each box is ticked by its
// "OperationUserID-UserRoleID" cell id and its role badge lowered once. This request is
// asynchronous, but the rows it needs were built by the synchronous Roster() call at the top.
WriteLiteral(@"      url: '/TAMS/Roster/GetRosteruser',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: { 'RosterID': EditRow.ID },
            success: function (response) {
                var data = JSON.parse(response);
                document.querySelectorAll(""#Userlist input[type='checkbox']"").forEach(cb => cb.checked = false);

                data.forEach(item => {
                    let checkbox = document.querySelector(`#Userlist td[id='${item.OperationUserID + '-' + item.UserRoleID}'] input[type='checkbox']`);
                    if (checkbox) checkbox.checked = true;
                    var id = item.OperationUserID + '-' + item.UserRoleID
                    GetEditdetail(id);
                });

            },

            error: function () {
                alert(""Error fetching data."");
            }
        });


    }



    function setTimeForEditShift(shift) {
        var currentTime = new Date();
        var currentHours = cu");
// setTimeForEditShift maps shift "1" to 00:00:00–07:59, "2" to 08:00:00–15:59 and "3" to
// 16:00:00–23:59. It compares with ===, so the argument must be the string returned by .val(), and
// any other value clears both times.
WriteLiteral(@"rrentTime.getHours();
        var currentMinutes = currentTime.getMinutes();
        var currentSeconds = currentTime.getSeconds();


        var formattedTime = (currentHours < 10 ? '0' : '') + currentHours + ':' +
            (currentMinutes < 10 ? '0' : '') + currentMinutes + ':' +
            (currentSeconds < 10 ? '0' : '') + currentSeconds;

        if (shift === ""1"") {
            $('#txtOperationTime').val('00:00:00');
            $('#txtOperationtoTime').val('07:59');
        } else if (shift === ""2"") {
            $('#txtOperationTime').val('08:00:00');
            $('#txtOperationtoTime').val('15:59');
        } else if (shift === ""3"") {
            $('#txtOperationTime').val('16:00:00');
            $('#txtOperationtoTime').val('23:59');
        } else {
            $('#txtOperationTime').val(null);
            $('#txtOperationtoTime').val(null);
        }
    }








</script>

<script type=""text/javascript"">

    $(document).ready(function () {
        documen");
// On ready the previous-day button starts disabled and the shift list is bound as "rostershift".
// Designation, role and both time inputs are disabled. The date is set to today, then the full-day
// quotas and the user list load, both synchronously, before any handler below is attached.
WriteLiteral(@"t.getElementById(""btnRoasterprvsDtl"").disabled = true;
        BindDDL(""ddlShiftType"", ""rostershift"", 0, true);
        BindComboData(""ddlShiftIncharge"", ""UserInfoID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (3) and m.Active=1 and m.isApproved=1"", false, true);
        document.getElementById(""ddlShiftIncharge"").disabled = false;
        document.getElementById(""ddlDesignation"").disabled = true;
        document.getElementById(""txtOperationTime"").disabled = true;
        document.getElementById(""txtOperationtoTime"").disabled = true;
        document.getElementById(""ddlRole"").disabled = true;
        GetCurrentSystemDate();
        GetRosterOperationConfigDetail();
        Roster();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var id = $(""#txtStatus"").val();
                if (id != ""0"" || id != 0) {
                    SaveRosterData(2);
                }
          ");
// Save validates first, then reads txtStatus: "0" gives operation 1 (create) and an ID such as
// "12" gives operation 2 (update). The controller select is disabled again here, so it stays off
// until a nonzero shift is chosen. oldShiftInchargeClass and oldShiftInchargeId remember, across
// changes, the row last ticked for the controller.
WriteLiteral(@"      else {
                    SaveRosterData(1);
                }
            }
        });


        document.getElementById(""ddlShiftIncharge"").disabled = true;
        let oldShiftInchargeClass = 0;
        let oldShiftInchargeId = 0;

        function onChangeShiftIncharge(selectedDesignationValue) {
            if (!$('#ddlShiftIncharge').length || !$('#Userlist').length) {
                console.log(""Dropdown or Userlist table not found."");
                return;
            }

            let idValue = $('#ddlShiftIncharge').val();
            if (!idValue) {
                console.log(""No designation selected."");
                return;
            }

            if (oldShiftInchargeClass != 0) {
                let checkbox2 = $(`#Userlist td[class='${oldShiftInchargeClass}'] input[type='checkbox']`);
                if (checkbox2.length) {
                    checkbox2.prop('checked', false);
                    GetEditdetailplus(oldShiftInchargeId);
              ");
// onChangeShiftIncharge first unticks the previously chosen controller's row, matched by cell
// class, and adds one back to that role's badge, then clears what it remembered. It then looks up
// the row whose first cell class equals the selected value. If that box is disabled, nothing is
// ticked and nothing is remembered.
WriteLiteral(@"  }
                oldShiftInchargeClass = 0;
                oldShiftInchargeId = 0;
            }

            oldShiftInchargeClass = idValue;
            let checkbox1 = $(`#Userlist td[class='${idValue}'] input[type='checkbox']`);
            if (checkbox1.prop('disabled')) {
                oldShiftInchargeClass = 0;
                oldShiftInchargeId = 0;
                return; // Do nothing if the checkbox is disabled
            } else {

                if (checkbox1.length) {
                    let checkedBoxes = $(""#Userlist td[id$='-3'] input[type='checkbox']:checked"");
                    if (checkedBoxes.length >= ResourceatPlaza[1]) {
                        $(""#Userlist td[id$='-3'] input[type='checkbox']"").prop(""checked"", false);
                        //  checkbox1.closest('td').attr('id');
                        GetEditdetailplus(checkbox1.closest('td').attr('id'));

                    }
                    if (checkbox1.prop('checked')) { return; }
            ");
// For an enabled row, if role -3 is already at or above its quota in slot 1, every role -3 box is
// unticked and GetEditdetailplus adds one to the role -3 badge. If the box is still ticked the
// function stops; otherwise it ticks the box, remembers its cell id and lowers the badge. Ticking
// through prop fires no change event, so the last-login prompt and the quota handler do not run.
WriteLiteral(@"        checkbox1.prop('checked', true);
                    let selectedCheckboxId = checkbox1.closest('td').attr('id');
                    if (selectedCheckboxId) {
                        oldShiftInchargeId = selectedCheckboxId;
                        GetEditdetail(selectedCheckboxId);
                    }
                }
            }

        }







        $('#ddlShiftIncharge').change(function () {
            var siftinc = $('#ddlShiftIncharge').val();
            if (siftinc != 0) {
                BindComboDataReporting(""ddlDesignation"", ""UserDesigID"", ""Description"", ""MUserDesig"", ""UserDesigID=13 and Active=1 and isApproved=1"", true, true);
                BindComboDataReporting(""ddlRole"", ""UserRoleID"", ""Description"", ""MUserRole"", ""UserRoleID=3 and Active=1 and isApproved=1"", true, true);
            } else {
                $('#ddlDesignation').empty().append('<option value=""0"">-SELECT-</option>');
                $('#ddlRole').empty().append('<option value=""0"">-SELECT-");
// The controller change handler refills designation (filtered to designation 13) and role
// (filtered to role 3) when a controller is chosen, and resets both to the placeholder when it
// goes back to 0. Either way it then calls onChangeShiftIncharge, which returns early on an empty
// value.
WriteLiteral(@"</option>');
            }

            //var selectedDesignation = $(this).val() + '-' + 3;
            var selectedDesignation = $(this).val();
            onChangeShiftIncharge(selectedDesignation);
        });
        function setTimeForShift(shift) {
            var currentTime = new Date();
            var currentHours = currentTime.getHours();
            var currentMinutes = currentTime.getMinutes();
            var currentSeconds = currentTime.getSeconds();

            // Format the current time as HH:MM:SS
            var formattedTime = (currentHours < 10 ? '0' : '') + currentHours + ':' +
                (currentMinutes < 10 ? '0' : '') + currentMinutes + ':' +
                (currentSeconds < 10 ? '0' : '') + currentSeconds;

            if (shift === ""1"") {
                $('#txtOperationTime').val('00:00:00');
                $('#txtOperationtoTime').val('07:59');
            } else if (shift === ""2"") {
                $('#txtOperationTime').val('08:00:00');
          ");
// setTimeForShift uses the same shift-to-time mapping as setTimeForEditShift and is called once at
// load with the shift select's initial value.
WriteLiteral(@"      $('#txtOperationtoTime').val('15:59');
            } else if (shift === ""3"") {
                $('#txtOperationTime').val('16:00:00');
                $('#txtOperationtoTime').val('23:59');
            } else {
                $('#txtOperationTime').val(null);
                $('#txtOperationtoTime').val(null);
            }
        }


        setTimeForShift($('#ddlShiftType').val());


        // Handle shift change event
        $('#ddlShiftType').change(function () {
            var selectedShift = $(this).val();
            var dateInput = document.getElementById(""txtOperationDay"");
            var dateValue = dateInput.value;

            var selectedDate = new Date(dateValue);
            var currentDate = new Date();
            currentDate.setHours(0, 0, 0, 0);

            if (selectedDate < currentDate) {
                //document.getElementById(""ddlShiftIncharge"").disabled = true;
                Message(""Roster Date cannot be a past date."", ""Alert"", 1500, ""txtOpe");
// The shift change handler first rejects a past roster date by warning and forcing the shift back
// to 0. Shift 0 loads full-day quotas and disables the controller select and previous-day button;
// any other shift loads per-shift quotas and enables both. Finally every user box is cleared,
// designation and role return to the placeholder, and the controller list is rebound. The badges
// need no adjustment because the quota reload has just redrawn them when it returned rows.
WriteLiteral(@"rationDay"");
                $(this).val(0);
                selectedShift = $(this).val();

                //  return;
            }
            setTimeForShift(selectedShift);
            if (selectedShift == 0) {
                GetRosterOperationConfigDetail();
                document.getElementById(""ddlShiftIncharge"").disabled = true;
                document.getElementById(""btnRoasterprvsDtl"").disabled = true;
            }
            else {
                GetRosterOperationConfigDetail(0, true);
                document.getElementById(""ddlShiftIncharge"").disabled = false;
                document.getElementById(""btnRoasterprvsDtl"").disabled = false;
            }

            document.querySelectorAll(""#Userlist input[type='checkbox']"").forEach(cb => cb.checked = false);
            $('#ddlDesignation').empty().append('<option value=""0"">-SELECT-</option>');
            $('#ddlRole').empty().append('<option value=""0"">-SELECT-</option>');
            BindComboData(""ddlShiftInchar");
// The date change listener is attached while this script is parsed rather than on ready, which
// works because the date input already exists in the markup above. Changing the date reloads
// full-day quotas and the user list and clears both times. Both dates are set to local midnight
// before getTime comparison: today binds the shift list as "rostershift", and any other day binds
// "shift" and disables the previous-day button.
WriteLiteral(@"ge"", ""UserInfoID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (3) and m.Active=1 and m.isApproved=1"", false, true);
        });


    });



    document.getElementById(""txtOperationDay"").addEventListener(""change"", function () {
        var selectedDate = new Date(this.value);
        var today = new Date();
        GetRosterOperationConfigDetail();
        Roster();
        $('#txtOperationTime').val(null);
        $('#txtOperationtoTime').val(null);
        // Normalize today's date to remove time part
        today.setHours(0, 0, 0, 0);
        selectedDate.setHours(0, 0, 0, 0);

        if (selectedDate.getTime() === today.getTime()) {
            BindDDL(""ddlShiftType"", ""rostershift"", 0, true);
        } else {
            BindDDL(""ddlShiftType"", ""shift"", 0, true);
            document.getElementById(""btnRoasterprvsDtl"").disabled = true;


        }

    });




</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers carry RazorInject and have private setters, so they are filled by the
        /// Razor runtime when the page is activated, before ExecuteAsync runs: the model expression
        /// provider, URL helper, view component helper, JSON helper and an HTML helper typed to
        /// dynamic.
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
    }
}
#pragma warning restore 1591
