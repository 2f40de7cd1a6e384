/*
 * Renders a three-panel screen for reviewing manually audited transactions: a filter form, a
 * results grid and a detail panel, laid out as faces of a rotating 3D carousel. ExecuteAsync
 * streams fixed HTML, CSS and script, and inserts only ViewBag.autoAuditactive into the start-up
 * script and a partial view into the third panel. In the browser, Search runs IsValidControl, then
 * SearchManualTransaction builds a filter object and ManualTransaction POSTs it. The JSON reply
 * goes to the Angular controller's reloadData and into etcTransactionList, and the carousel turns
 * to the grid. Clicking a transaction number turns to the detail panel with that stored list, and
 * Export builds a CSV from $scope.users. The globals selectedIndex, theta, radius and
 * etcTransactionList tie these steps together, and changeCarousel must run before rotateCarousel
 * because it sets theta and radius.
 */
#pragma checksum "/Areas/FasTag/Views/ReviewManualTransaction/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "cbfc96e82eacf03d00d36e17d95d072b1fab2c67"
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
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    /// <summary>
    /// Ties this page class to its view path and a SHA1 checksum of that view's text.
    /// RazorPage&lt;dynamic&gt; leaves the model untyped, so members used on it are resolved only
    /// at run time.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cbfc96e82eacf03d00d36e17d95d072b1fab2c67", @"/Areas/FasTag/Views/ReviewManualTransaction/Index.cshtml")]
    public class Areas_FasTag_Views_ReviewManualTransaction_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the response strictly in order. Everything except the ViewBag value and the
        /// partial view is literal text, so markup or script changes mean editing these string
        /// literals.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The leading line break is written before Layout is assigned, but that is harmless:
            // the layout is applied only after the whole body has been rendered.
            WriteLiteral("\r\n");
            // The body produced below is placed inside the shared layout page, which is where
            // jQuery, Angular and helpers such as BindComboData, Message and RequiredValue have to
            // be available by the time the ready handler runs.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // On document ready, four multi-select lists are filled through BindComboData. Each
            // call passes the target select id, a value column, a text column, a source and a
            // filter condition, all as fixed strings. The date boxes are then set to today. The
            // Search click handler is attached here; its body continues in the next literal.
            WriteLiteral(@"<style>
    .q-container .heading span {
        float: right !important;
    }
</style>


<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentPageName(4);
        BindComboData(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"");
        BindComboData(""ddlTagClass"", ""mcs.SubClassID"", ""mcs.ShortDescription"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order:mcs.Active=1 and mcs.isApproved=1 Order By SubClassOrder"");
        BindComboData(""ddlShiftType"", ""ShiftID"", ""ShiftsType"", ""MOperationShift"", ""Active=1 And IsApproved=1"");
        BindComboData(""ddlSIAuditor"", ""UserID"", ""UserID"", ""muserinfo"", ""Active=1 And IsApproved=1 and UserRoleID=18"");
        // BindDDL(""ddlTransactionType"", ""master"", 25);
        //BindComboData(""ddlCchStatus"", ""Description"", ""Description"", ""mlaneincidents"", ""Active=1 And IsApproved=1 and MIAFRTypedID=6 and IsScreenDisplay=1"");
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                 ");
            // The search runs only when IsValidControl returns exactly true, so any failed check
            // stops the request before any data is read from the form.
            WriteLiteral(@"   SearchManualTransaction();
                }
            }
        });

        if (");
#nullable restore
#line 31 "/Areas/FasTag/Views/ReviewManualTransaction/Index.cshtml"
       // The ViewBag value is written as bare text inside a JavaScript if condition, so it has to
       // render as something the script can compare with 1. When it equals 1, the Auto Audited
       // status option and the accuracy block are shown; otherwise both are hidden.
       Write(ViewBag.autoAuditactive);

#line default
#line hidden
#nullable disable
            // When SI Audit Status changes to "1" (Manually Audited), the Accepted/Rejected filter
            // appears. Any other choice hides it and resets ddlManually to "0". This keeps an old
            // Accepted or Rejected choice from being sent as ManualAudited once the filter is out
            // of view.
            WriteLiteral(@" == 1) {
            $(""#ddlSIStatus option[value='2']"").show();
            $(""#divAccuracy"").show();
        }
        else {
            $(""#ddlSIStatus option[value='2']"").hide();
            $(""#divAccuracy"").hide();
        };
            

        $(""#ddlSIStatus"").on(""change"", function () {
            if ($(this).val() === ""1"") {
                $(""#divManually"").show();
            } else {
                $(""#divManually"").hide();
                $(""#ddlManually"").val(""0""); 
            }
        });

    });

</script>


<div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Review SOLRIVIO M");
            // The #heading text is reused by the export as the first CSV title line and as the
            // start of the file name, so editing it changes exported files. lblTotalTrans receives
            // the result count. lblList and lblEtcValidate stay hidden until a search succeeds or
            // a detail is opened. The tran-filter, tran-list and tran-validate blocks select
            // carousel panels 0, 1 and 2.
            WriteLiteral(@"anual Transactions</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>

            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-validate""><label id=""lblEtcValidate"" hidden>SOLRIVIO Manual Transaction </label></div>
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
");
            // The three .carousel__cell children are positioned by index in changeCarousel, and
            // selectedIndex refers to them in this order: 0 filter form, 1 grid, 2 detail panel.
            // Adding or reordering cells changes which panel each index shows.
            WriteLiteral("    <div class=\"w3-padding\"></div>\r\n    <div class=\"carousel\">\r\n\r\n        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            <form method=\"post\"");
            // With a value count of zero, this writes the attribute as an empty asp-controller=""
            // into the markup. The form is never posted the normal way, because Search is a plain
            // button that sends its data with ajax.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4504, "\"", 4521, 0);
            EndWriteAttribute();
            // Written as an empty asp-action="" in the same way as asp-controller; nothing in the
            // page's script reads either attribute.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4522, "\"", 4535, 0);
            EndWriteAttribute();
            // The plaza select sits inside a hidden row and holds only the placeholder option, yet
            // its value is still read into PlazaID on every search, which gives "0" while only
            // that option exists. The date row that follows is the only required part of the form.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container panelGeneral\" style=\"background:#252a30;border:1px solid #1c1f22; padding:10px\">\r\n\r\n                    <div id=\"DivPlaza\" hidden class=\"w3-row\" style=\"border:2px gray solid !important;padding:3px;\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>Plaza Name<span style=\"color:red;\">*</span></label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlClosetollPlazaList\" style=\"display:none\">\r\n                                    <option value=\"0\">-Plaza List-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\" style=\"border:2px gray solid !important;padding:3px;margin-top:10px;\">\r\n                        <div class=\"w3-col s3\">\r");
            // Both date inputs are filled with today's date on load and after a reset.
            // IsValidControl checks that they are present, not in the future, in order, and no
            // more than 31 days apart.
            WriteLiteral(@"
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromdate"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>To Date<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtTodate"" required />
                            </div>
                        </div>
                        <");
            // The uppercase style changes only how the vehicle number looks. The value sent as
            // VehicleNo is exactly what was typed, lower-case letters included.
            WriteLiteral(@"div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Vehicle Number</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtVehicleNo"" maxlength=""15"" style=""text-transform:uppercase;"" />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Tag ID</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtTagNo"" maxlength=""30"" style=""width: 184px;"" />
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w");
            // The transaction-number box feeds FastagTransactionNumber. The SI Audit Status select
            // that starts here drives the visibility of the Manually Audited filter through the
            // change handler set up on ready.
            WriteLiteral(@"3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>FasTag Trxn No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTransactionNo"" maxlength=""30"" style=""width: 184px;"" />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>SI Audit Status</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""width:12px;"">
                                    <select id=""ddlSIStatus"">
                                ");
            // Option "2" starts hidden and is shown only when ViewBag.autoAuditactive equals 1.
            // The divManually block starts hidden and appears only while status "1" is selected.
            WriteLiteral(@"        <option value=""0"">All</option>
                                        <option value=""1"">Manually Audited</option>
                                        <option value=""2"" hidden>Auto Audited</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""divManually"" hidden>
                            <div class=""w3-row"">
                                <div class=""w3-col s5"">
                                    <label>Manually Audited</label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"" style=""width:12px;"">
                                    <select id=""ddlManually"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Accepted</option>
");
            // The Annual Pass checkbox is sent as AnnualPass, 1 when checked and 0 otherwise.
            WriteLiteral(@"                                        <option value=""2"">Rejected</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div id=""AnnualPass"">
                            <div class=""w3-col s3"">
                                <div class=""w3-col s4"">
                                    <label>
                                        Annual Pass
                                    </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"">
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-c");
            // Lane, Class, Shift and SI Auditor are multi-select lists, filled on ready by
            // BindComboData. On search their selections are joined into one string by
            // GetComboItems or GetComboItemsText.
            WriteLiteral("ol s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>Lane Name</label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlLaneName\"");
            // Writes an empty multiple="" attribute; its presence alone makes the lane list a
            // multi-select.
            BeginWriteAttribute("multiple", " multiple=\"", 10945, "\"", 10956, 0);
            EndWriteAttribute();
            // The "-Select-" option has no value attribute, so its value is its own text until
            // BindComboData fills the list. The Class list follows with the same empty multiple
            // attribute.
            WriteLiteral(" style=\"height:174px;\">\r\n                                    <option>-Select-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>Class</label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlTagClass\"");
            // Empty multiple attribute, making the class list a multi-select.
            BeginWriteAttribute("multiple", " multiple=\"", 11457, "\"", 11468, 0);
            EndWriteAttribute();
            // Shift list, written the same way as the lane and class lists but with a shorter
            // fixed height.
            WriteLiteral(" style=\"height:174px;\">\r\n                                    <option>-Select-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>Shift</label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlShiftType\"");
            // Empty multiple attribute, making the shift list a multi-select.
            BeginWriteAttribute("multiple", " multiple=\"", 11970, "\"", 11981, 0);
            EndWriteAttribute();
            // SI Auditor list. BindComboData gives it the same column as both value and text, so
            // reading its text on search yields the same ids its values would.
            WriteLiteral(" style=\"height:80px;\">\r\n                                    <option>-Select-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>SI Auditor</label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlSIAuditor\"");
            // Empty multiple attribute, making the auditor list a multi-select.
            BeginWriteAttribute("multiple", " multiple=\"", 12487, "\"", 12498, 0);
            EndWriteAttribute();
            // Reset is a real form reset; the form's reset handler then restores today's dates.
            // The grid panel's container id, divController, is what ManualTransaction uses to find
            // the Angular scope and call reloadData.
            WriteLiteral(" style=\"height:174px;\">\r\n                                    <option>-Select-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                </div>\r\n\r\n                <div class=\"w3-padding\"></div>\r\n                <div class=\"w3-row  w3-right\">\r\n                    <div class=\"w3-col s12\">\r\n                        <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                        <button type=\"button\" id=\"btnSearch\" title=\"Search transaction details\"><i class=\"fa fa-search\"></i>Search >></button>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n        </div>\r\n\r\n        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            <div id=\"divController\" ng-controller=\"TransactionCtrl\"");
            // Export reaches the controller through angular.element(this).scope(). The grid is
            // created only while gridOptions.data has rows, because ng-if removes it otherwise,
            // and the watermark shows in its place when the data is empty.
            WriteLiteral(">\r\n                <div class=\"heading\">\r\n                    <div class=\"w3-row\">\r\n                        <span id=\"btnExportData\" onclick=\"angular.element(this).scope().export(this)\" title=\"Export data\" style=\"margin-top:-20px;\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n                    </div>\r\n                </div>\r\n                <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                </div>\r\n                <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n            </div>\r\n        </div>\r\n\r\n\r\n");
            // Opens the third carousel cell, which holds the transaction detail view reached from
            // the grid.
            WriteLiteral("        <div class=\"carousel__cell\">\r\n            ");
#nullable restore
#line 229 "/Areas/FasTag/Views/ReviewManualTransaction/Index.cshtml"
       // Renders the named partial view synchronously into the third panel. Html is one of the
       // injected properties, so it has to be set before ExecuteAsync runs.
       Write(Html.Partial("SOLRIVIOManualDetails"));

#line default
#line hidden
#nullable disable
            // GetCurrentSystemDate builds the yyyy-mm-dd text that date inputs require: ('0' +
            // 3).slice(-2) gives "03", and ('0' + 15).slice(-2) gives "15". The reset event fires
            // before the form clears its fields, so the call is deferred with setTimeout to refill
            // the dates after the reset. Each carousel cell is sized to the window height minus
            // 150 pixels, measured once at load.
            WriteLiteral(@"
        </div>

    </div>
</div>




<script>

        function GetCurrentSystemDate() {
            var today = new Date();
            document.getElementById(""txtFromdate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
            document.getElementById(""txtTodate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });


    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells ");
            // cellCount is fixed at 3 to match the three panels. cellWidth is read from the
            // carousel's width at load, and isHorizontal picks rotateY. etcTransactionList holds
            // the last search result for the detail view. rotateCarousel turns the whole ring by
            // -theta × selectedIndex; with theta 120, index 2 gives -240deg.
            WriteLiteral(@"= carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translate");
            // The ring is pushed back by radius, so the selected face sits in the same plane the
            // cells were moved out to. The transaction count is visible only on the grid and
            // detail panels. changeCarousel is called before its declaration, which works because
            // function declarations are hoisted.
            WriteLiteral(@"Z(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    $('.previous-button').click(function () {
        selectedIndex--
        rotateCarousel();
    });

    $('.next-button').click(function () {
        //selectedIndex++
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + r");
            // changeCarousel sets theta = 360 / 3 = 120 and radius = round((width / 2) / tan(π /
            // 3)); a 1200px carousel gives round(600 / 1.732) = 346. Cell i is turned by 120·i
            // degrees and moved out by radius, and any cell past cellCount is hidden and left
            // untransformed.
            WriteLiteral(@"adius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

   BindTransactionview([], []); //null for first time page load Grid



        //Function for client side validation
        function IsValidControl() {
            var status = true;
            if (status == true) status = RequiredValue(""txtFromdate"", ""From date required"");
            if (status == true) status = RequiredValue(""txtTodate"", ""To date required"");
            if (status == true) status = DateVerification(""txtFromdate"", ""From date should not be greater than current date"");
            if (status == true) status = DateVerification(""txtTodate"", ""To date should not be greater than current date"");
            if (status == true) status = DateCompare(""txtFromdate"", ""txtTodate"", ""To date should not be less than from date"");

            if (status == true) {
        ");
            // Dates are only range-checked after the earlier checks pass, and the status chain
            // stops at the first failure. daysDiff is the floor of the millisecond gap in days:
            // from the 1st to the 31st gives 30 and passes, while a 32-day gap fails, focuses From
            // date and returns false.
            WriteLiteral(@"        var timeDiff = new Date($(""#txtTodate"").val()) - new Date($(""#txtFromdate"").val());
                daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
                if (daysDiff > 31) {
                    Message(""From date and To date difference between in 30 days"", ""Alert"");
                    $(""#txtFromdate"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }

        return status;

        }

        //Function for Search Manual Transaction
    function SearchManualTransaction() {
        var SIStatus = $(""#ddlSIStatus"").val();
        var ManualStatus = $(""#ddlManually"").val();
        var AnnualPasstxt = $('#chkAnnualPass').prop('checked');
            var objData = {
                PlazaID: $(""#ddlClosetollPlazaList"").val(),
                FastagTransactionNumber: $(""#txtTransactionNo"").val(),
                StartDate: $(""#txtFromdate"").val(),
           ");
            // For each multi-select, a trailing comma and any spaces after it are cut off by
            // /,\s*$/. A result of exactly "'0'" is sent as the plain string "0"; anything else is
            // sent as the trimmed list. The auditor list is read by item text rather than by
            // value.
            WriteLiteral(@"     EndDate: $(""#txtTodate"").val(),
                LaneID: GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """"),
                TCSubClassID: GetComboItems(""ddlTagClass"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlTagClass"").replace(/,\s*$/, """"),
                VehicleNo: $(""#txtVehicleNo"").val(),
                TagID: $(""#txtTagNo"").val(),
                ShiftID: GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """"),
                SIAuditor: GetComboItemsText(""ddlSIAuditor"").replace(/,\s*$/, """") == ""'0'"" ? ""0"" : GetComboItemsText(""ddlSIAuditor"").replace(/,\s*$/, """"),
                SIAuditStatus: SIStatus,
                AnnualPass: (AnnualPasstxt == true ? 1 : 0),
                ManualAudited: ManualStatus

            };

            ManualTransaction(objData, ""/FasTag/ReviewManualTransaction/ManualTransaction"");
        }


    function M");
            // The filter object is nested under the key objData. jQuery form-encodes nested
            // objects as objData[Field]=value pairs, which the server side can bind to a parameter
            // named objData.
            WriteLiteral(@"anualTransaction(objData, url) {
            $.ajax({
                type: 'POST',
                url: url,
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': objData }),
                //beforeSend: function () {  },
                beforeSend: function () { $("".loader"").show(); },
                success: function (Result) {                     
                    $("".loader"").hide();
                    if (Result != """") {
                        angular.element($('#divController')).scope().reloadData(Result);
                        etcTransactionList = Result;
                        selectedIndex = 1;
                        changeCarousel();
                        $(""#lblTotalTrans"").text((Result.length));
                        $(""#lblList"").removeAttr(""hidden"");
                    }
                    else {
                        Message(""No record found"", ""Alert"");
     ");
            // Result != "" is false for an empty JSON array, because [] compares equal to "" in
            // JavaScript, so an empty reply shows "No record found" and turns back to the filter
            // panel. Any other reply reloads the grid, is stored for the detail view, and turns to
            // panel 1. TextBoxFocus runs in both cases.
            WriteLiteral(@"                   selectedIndex = 0;
                        rotateCarousel();
                    } TextBoxFocus();
                },
                //complete: function () {
                //},
                error: function (data, status, jqXHR) {
                    // alert(jqXHR + ""    error"" + data + status);
                },
                complete: function () { $(""#loader"").hide(); }
            });
        }


        //Function for ETC Transaction for Grid View
        function BindTransactionview(Dataset) {
            var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
            try {
                app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                    if (false) {
                        Message(""No data or connection available"", """", 2000);

                    } else {
                        var jsonData = JSON.stringify(Dataset);
                        var DataInArra");
            // BindTransactionview registers the module and controller that ng-app and
            // ng-controller name. It is called once at load with an empty set, and later searches
            // replace the data through reloadData. The JSON round trip gives the controller its
            // own copy of the plain Dataset.
            WriteLiteral(@"y = $.parseJSON(jsonData);
                        var Columns = [];
                        var columnMenu = true;
                        Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                        $scope.gridOptions = {
                            enableRowSelection: true,
                            enableSelectAll: false,
                            showGridFooter: false,
                            paginationPageSizes: [10, 25, 75],

                            columnDefs: [
                                { field: 'FastagTransactionNumber', displayName: 'Fastag Trxn Number', cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""SOLRIVIOManualDetails(row.entity)"" title=""Click to view transaction detail"" class="""" style=""color:var(--q-green);font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.FastagTransactionNumber}}</span>', enableColumnMenu: false, width: '14%' },
   ");
            // Each column's field must match a property name on the objects the search returns;
            // unmatched fields simply show blank cells. The transaction-number cell calls the
            // scope's detail function with its row.
            WriteLiteral(@"                             //  { field: 'HTrxnNumber', displayName: 'Trxn Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                                { field: 'VehicleNo', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                                { field: 'AnprNumber', displayName: 'OCR ANPR No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                                { field: 'Lane', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                                // { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%' },
                                { field: 'DateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                                { ");
            // Null is not a keyword in Angular expressions, so it resolves to an undefined scope
            // value, and == undefined matches both null and a missing AVCClass, which then shows
            // "No Class".
            WriteLiteral(@"field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                                { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                                { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                                { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '10%' },
                                { field: 'CCHStatus', displayName: 'CCH Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                                { field: 'ProcessMode', displayName: 'Process Mode', enableHiding: false, enableCo");
            // The grid shows text only for ProcessMode codes 0 to 4 and 6. Any other code leaves
            // the cell empty, while the export writes "Lane" for such codes. IsReprocessed 0 shows
            // No and 1 shows Yes.
            WriteLiteral(@"lumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.ProcessMode == 0"" >Lane</div><div ng-if=""row.entity.ProcessMode == 1"">Handheld</div><div ng-if=""row.entity.ProcessMode == 2"">SolteMex</div><div ng-if=""row.entity.ProcessMode == 3"">CRIMS</div><div ng-if=""row.entity.ProcessMode == 4"">Manual Transaction</div><div ng-if=""row.entity.ProcessMode == 6"">Lane</div>', width: '11%' },
                                { field: 'AcceptedAmount', displayName: 'Accepted Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                                { field: 'ViolationAcceptedAmount', displayName: 'Fastag Violation Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                                { field: 'IsReprocessed', displayName: 'Reprocessed', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.IsReprocessed == 0"" >No</div><div ng-if=""row.entity.IsReprocessed == 1"">Yes</div>', width: '1");
            // The remaining columns show their fields as they are. onRegisterApi keeps the grid's
            // API on the scope as grid1Api for later use.
            WriteLiteral(@"1%' },
                                { field: 'IsAuditorAccepted', displayName: 'Auditor Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                                { field: 'IsSI', displayName: 'SI Audit Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                                { field: 'SIAuditUserID', displayName: 'SI Audit UserID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                                { field: 'SIAuditDateTime', displayName: 'SI Audit DateTime', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            ],

                            enableSorting: true,
                            //enableFiltering: true,
                            onRegisterApi: function (gridApi) {
                                $scope.grid1Api = gridApi;
                            }
                    ");
            // reloadData is called from the jQuery ajax callback, which runs outside Angular's
            // digest, so $apply is needed to update the grid. Calling it from inside a digest
            // would throw. Pagination controls are turned on only when the row count exceeds
            // pageSize.
            WriteLiteral(@"    };

                        $scope.users = DataInArray.concat();
                        $scope.gridOptions.data = $scope.users;

                        $scope.reloadData = function (jsonData) {
                            $scope.users = jsonData;
                            $scope.gridOptions.data = $scope.users;
                            $scope.refresh = true;
                            $scope.$apply();
                            $scope.refresh = true;
                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;
                        };

                        //Function for get transaction details from Grid from selected row
                        $scope.SOLRIVIOManualDetails = function (row) {
                            try {
                                s");
            // Opening a detail turns the carousel to panel 2, reveals its header label, and passes
            // the whole stored result list plus the clicked row to ShowTransactionDetails. Errors
            // in these handlers are caught and ignored, so a failing detail view leaves the panel
            // as it was.
            WriteLiteral(@"electedIndex = 2;
                                changeCarousel();
                                $(""#lblEtcValidate"").removeAttr(""hidden"");
                                ShowTransactionDetails(etcTransactionList, row);
                            } catch (e) {
                            }
                        }


                        //Function for get transaction details from Grid from selected row
                        $scope.TransDetails = function (row) {
                            try {
                                ShowTransDetails(etcTransactionList, row);
                            } catch (e) {
                            }
                        }



                        //--Export button in grid view.
                        $scope.export = function (elem) {

                            confirmDialog(""Do you want to export data?"", (ans) => {
                                if (ans) {
                                    var CurrentDate = new Date();
   ");
            // The export runs only after the user confirms. The From date yyyy-mm-dd is rewritten
            // as dd-mm-yyyy, while the To date becomes dd/mm/yyyy. plazaDetail[0] is read
            // directly, so GetPlazaDetailForReport must return at least one element.
            WriteLiteral(@"                                 var ColumnCount = 1;
                                    var tempColumn = []; var HideColumns = [];
                                    var TableHeading = $(""#heading"").html();
                                    var plazaDetail = GetPlazaDetailForReport();
                                    var FromDate = $(""#txtFromdate"").val();
                                    var test = FromDate.split(""-"");
                                    var StrtDate = test[2] + '-' + test[1] + '-' + test[0];

                                    var ToDate = $(""#txtTodate"").val();
                                    var test1 = ToDate.split(""-"");
                                    var EndDate = test1[2] + '/' + test1[1] + '/' + test1[0];

                                    var result = ``;
                                    result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
             ");
            // The header holds plaza lines, the heading text, the printer, the time and the record
            // count. HideColumns lists key positions wrapped in commas, so indexOf(",3,") matches
            // only position 3 and never the 3 inside 13 or 23.
            WriteLiteral(@"                       result += `` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date : , ${CurrentDate.toLocaleString(""IN"")},,Total Records : ,${$scope.users.length} \n`;
                                    result += `,,From Date : ,` + StrtDate + `,,To Date : , ` + EndDate + `,,\n`;
                                    result += `,,,\n`;
                                    ColumnCount = 0;
                                     HideColumns = "",0,1,3,4,5,8,10,11,12,13,16,17,19,21,23,24,26,28,29,30,31,32,33,37,38,39,42,43,45,47,48,49,50,51,52"";
                                   // HideColumns = "",0,1,3,4,5,7,9,10,12,13,15,16,18,20,22,23,25,27,28,29,30,31,32,36,37,38,,41,42,44,46,47,48"";
                                    var isFirstCell = true; var cellValue = '';
                                    var separator = ',';

                                    for (var key in $scope.users[0]) {
                                        if (HideColumns.indexOf("","" + Co");
            // Column positions follow the property order of the first row object. ColumnCount
            // advances for each key whether or not the key is written. The separator is left empty
            // for the first written cell, so no line starts with a comma.
            WriteLiteral(@"lumnCount + "","") == -1) {
                                            if (isFirstCell == true)
                                                separator = '';
                                            else
                                                separator = ',';
                                            if (key == ""FastagTransactionNumber"") {
                                                result += separator + `Fastag Trxn Number`;
                                            }
                                            else if (key == ""HTrxnNumber"") {
                                                result += separator + `Trxn Number`;
                                            }
                                            else if (key == ""DateTime"") {
                                                result += separator + `Trxn Date Time`;
                                            }
                                            else if (key == ""IsReprocessed"") {
                   ");
            // Known keys get readable titles that match the grid's column names; any other visible
            // key is written under its own property name.
            WriteLiteral(@"                             result += separator + `Reprocessed`;
                                            }
                                            else if (key == ""ViolationAcceptedAmount"") {
                                                result += separator + `Fastag Violation Amount`;
                                            }
                                            else if (key == ""IsAuditorAccepted"")
                                            {
                                                result += separator + `Auditor Status`;
                                            }
                                            else if (key == ""IsSI"") {
                                                result += separator + `SI Audit Status`;
                                            }
                                            else if (key == ""SIAuditDateTime"") {
                                                result += separator + `SI Audit DateTime`;
                            ");
            // Angular's $$hashKey tracking property is left out of the header row.
            WriteLiteral(@"                } 
                                            else if (key == ""SIAuditUserID"") {
                                                result += separator + `SI AuditUserID`;
                                            }
                                            else if (key == ""AnprNumber"") {
                                                result += separator + `OCR ANPR No`;
                                            }
                                            else if (key == ""$$hashKey"") {
                                                continue;
                                            }
                                            else {
                                                result += separator + `${key}`;
                                            }
                                            isFirstCell = false;
                                        }
                                        ColumnCount++;
                                    }
            ");
            // Each data row walks the keys of the first row object, not its own, so every row is
            // expected to carry the same properties. ColCount restarts at 0 for each row so that
            // it lines up with the header positions.
            WriteLiteral(@"                        //body

                                    for (var i = 0; i < $scope.users.length; i++) {
                                        var ColCount = 0;
                                        result += `\n`;
                                        isFirstCell = true;
                                        for (var key in $scope.users[0]) {
                                            if (HideColumns.indexOf("","" + ColCount + "","") == -1) {

                                                if (isFirstCell == true)
                                                    separator = '';
                                                else
                                                    separator = ',';

                                                // not in array.
                                                if (key == ""FastagTransactionNumber"") {
                                                    cellValue = $scope.users[i][key];
                                       ");
            // The transaction number is written as a =TRIM("…") formula, so a spreadsheet that
            // opens the CSV evaluates it to the text value; a value that compares equal to 0 gives
            // an empty cell. ProcessMode codes 1 to 4 get their labels and every other code
            // becomes Lane. IsReprocessed 0 becomes No and anything else Yes.
            WriteLiteral(@"             result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                                }
                                                else if (key == ""ProcessMode"") {
                                                    cellValue = $scope.users[i][key];
                                                    result += separator + (cellValue == 0 ? 'Lane' : cellValue == 1 ? 'Handheld' : cellValue == 2 ? 'SolteMex' : cellValue == 3 ? 'CRIMS' : cellValue == 4 ? 'Manual Transaction' : `Lane`);
                                                }
                                                else if (key == ""IsReprocessed"") {
                                                    cellValue = $scope.users[i][key];
                                                    result += separator + (cellValue == 0 ? 'No' : `Yes`);
                                                }
                                                else if (key == ""CCHStatus"") {
                 ");
            // CCHStatus is wrapped in double quotes so a comma inside it stays in one cell, and
            // null or undefined gives an empty cell. A null AVCClass becomes "No Class", matching
            // the grid.
            WriteLiteral(@"                                   cellValue = $scope.users[i][key];
                                                    result += separator + (cellValue == null ? '' : `""` + cellValue + `""`);
                                                }
                                                else if (key == ""AVCClass"") {
                                                    cellValue = $scope.users[i][key];
                                                    if (cellValue == null) { result += separator + `No Class`; }
                                                    else { result += separator + cellValue; }
                                                }
                                                else if (key == ""$$hashKey"") {
                                                    continue;
                                                }
                                                else {
                                                    result += separator + `${$scope.users[i][key]}`;
");
            // Every other visible value goes through a template literal, so null and undefined
            // appear as the words "null" and "undefined". The footer date is built as dd-mm-yyyy
            // with padStart.
            WriteLiteral(@"                                                }
                                                isFirstCell = false;
                                            }
                                            ColCount++;
                                        }
                                    }
                                    //footer
                                    var today = new Date();
                                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                    //  new Date().toLocaleString();
                                    let a = document.createElement('a');    // define a as anchor tag.
                                    a.href = ""data:text/csv,"" + encodeURIComponent(result);
                                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                  ");
            // The CSV is percent-encoded into a data: URI on a temporary anchor, and clicking that
            // anchor starts the download. Colons in the time part of the file name become dots,
            // since Windows does not allow colons in file names. The pagination check at the end
            // covers the initial data set, and any exception while setting up the controller shows
            // "No data found".
            WriteLiteral(@"                  a.download = fileName;
                                    a.click();
                                }
                            });
                        }; // end export function.



                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
                            $scope.gridOptions.enablePaginationControls = false;
                    }
                });
            } catch (e) {
                Message(""No data found"", ""alert"", 12000);
            }
    }








</script>




");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is filled from dependency injection before ExecuteAsync runs;
        /// private set leaves that assignment to the page activator.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper supplied by injection for building links; the markup here uses fixed URL
        /// strings instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper supplied by injection; this page renders no view components.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper supplied by injection; the script here serializes with its own
        /// JSON.stringify calls instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The only injected helper this page uses: ExecuteAsync calls Html.Partial with it to
        /// render the detail panel.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
