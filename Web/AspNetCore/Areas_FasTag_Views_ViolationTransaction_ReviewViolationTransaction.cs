/*
 * Renders the Review Violation Transaction page inside the shared layout: a filter form, a result
 * grid and a details panel set on three faces of a rotating 3D carousel, plus the script that
 * drives them. ExecuteAsync writes the markup and script in order and splices in two kinds of
 * render-time values: the session's ProjectTypeID, which decides whether the plaza picker is shown
 * and required, and three fields of the ninth ViewBag.generalParameters entry. In the browser,
 * Search runs IsValidControl, then SearchViolationReview builds a filter object and
 * FindViolationReview posts it to /FasTag/ViolationTransaction/SearchViolationReview. A non-empty
 * reply goes into the AngularJS grid through reloadData and turns the carousel to the grid face.
 * Clicking a transaction number turns to the details face and hands the row to
 * ShowViolationReviewDetails, and Export saves the grid rows as an HTML table in an .xls file.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    /// <summary>
    /// Ties this page class to the view path shown, together with a SHA1 checksum of that source
    /// that the Razor hosting layer keeps with it.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"991360dc8434ca808e3cfb633fba0c5e912d0ca2", @"/Areas/FasTag/Views/ViolationTransaction/ReviewViolationTransaction.cshtml")]
    public class Areas_FasTag_Views_ViolationTransaction_ReviewViolationTransaction : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Every Write and WriteLiteral appends to the page output in call order, so the order of
        /// calls is the order of the HTML and script the browser receives. Nothing is awaited,
        /// which is why warning 1998 is turned off around the method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
    // Setting Layout makes everything written here the body of _Layout.cshtml, which Razor renders
    // after this page and wraps around its output.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // Opens the first script block. The three gpavccameraimg globals are filled further
            // down from ViewBag. On document ready the RealTime box is cleared, both dates are set
            // to today, and Search is wired so that SearchViolationReview runs only when
            // IsValidControl returns true. The chunk ends inside an if whose left operand the next
            // Write supplies.
            WriteLiteral(@"
<style>
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    //Global Variables
    var gpavccameraimgVisible;
    var gpavccameraimgdvalue;
    var gpavccameraimgid;

    $(document).ready(function () {
        debugger
        GetCurrentPageName(4);
        $('#chkRealTime').removeAttr('checked');
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchViolationReview();
                }
            }
        });

        if (");
       // ProjectTypeID is read from session at render time and written into the script as a
       // literal, or null when the session has none, so the condition always parses; a later
       // session change needs a page reload.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Completes the project-type test: for type 2 the hidden plaza block is shown.
            // BindPlaza is still called for every project type. Checking RealTime copies the
            // current clock into both time boxes as zero-padded HH:MM:SS and shows them; for
            // example, 9:05:07 becomes "09:05:07", because ('0' + 9).slice(-2) is "09". Unchecking
            // only hides the boxes and keeps their values, which SearchViolationReview ignores
            // while the box is off.
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
        }
        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);
        $(""#ddlClosetollPlazaList"").focus();

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtFromTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                document.getElementById(""txtToTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });
       // Hide Bank Status on click of pending Resp");
            // Invoke Status value 1 (Accept) shows the Bank Status block and the Pending Response
            // block. Any other value hides both, resets Bank Status to 0 (All) and unchecks
            // Pending Response, so a bank filter left over from Accept is not sent with Reject or
            // All. Pending Response and Bank Status exclude each other: checking Pending Response
            // hides the bank filter and resets it to 0, and unchecking it shows the filter again.
            WriteLiteral(@"onse

        $(""#ddlStatus"").on(""change"", function () {     
            if ($(""#ddlStatus"").val()=='1') {
                $(""#divBankStatus"").show();
                $(""#chkPendingResponses"").show();
            }
            else {
                $(""#divBankStatus"").hide();
                $(""#ddlBankStatus"").val(0);
                $(""#chkPendingResponse"").prop(""checked"", false);
                $(""#chkPendingResponses"").hide();
                            
            }
        });
        
        // Hide Bank Status on click of pending Response
        $('#chkPendingResponse').click(function () {           
            if (this.checked == true) {
                $(""#divBankStatus"").hide();
                $(""#ddlBankStatus"").val(0);
            }
            else {
                $(""#divBankStatus"").show();


            }
        });



         //----#region Profiler-avc image -------
        gpavccameraimgid =");
                     // The AVC camera image settings come from index 8 of
                     // ViewBag.generalParameters. ID, Visible and DefaultValue are each written as
                     // HTML-encoded text straight into the script, where it is read as a
                     // JavaScript expression, so each rendered value must be valid script at that
                     // spot. Rendering throws if the collection is missing or has fewer than nine
                     // entries.
                     Write(ViewBag.generalParameters[8].ID);
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
                          Write(ViewBag.generalParameters[8].Visible);
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
                          Write(ViewBag.generalParameters[8].DefaultValue);
            // Picks the second option of the plaza list (index 1, the first entry after the
            // "-Plaza List-" placeholder) as the default. This works only if the list already
            // holds plaza entries when the line runs. The markup that follows holds the message
            // box, the heading that also names the export file, the loader, and the total count,
            // which stays hidden on the filter face.
            WriteLiteral(@";
         //----#endregion Profiler-avc image------

        //For select default plaza in case of ProjectTypeID=2
        const options = $('#ddlClosetollPlazaList option').toArray().map(it => $(it).val());
        $('#ddlClosetollPlazaList').val(options[1]);

    });

</script>

<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Review Violation Transaction</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>

            <div class=""w3-col s4"">
");
            // The List link stays hidden until a search returns rows. Both header links turn the
            // carousel through the .tran-list and .tran-filter click handlers further down.
            WriteLiteral(@"                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <form method=""post""");
            // With no values, asp-controller and asp-action are written as plain attributes with
            // empty values. Search is a type=button that posts through AJAX, so the form's own
            // action does not carry the filter.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5235, "\"", 5252, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 5253, "\"", 5266, 0);
            EndWriteAttribute();
            // The checked DateStatus radio, TransactionDate or AuditDate, is sent as DateType and
            // decides which date the search filters on.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container panelGeneral\" style=\"background:#252a30;border:1px solid #1c1f22; padding:10px\">\r\n\r\n                    <div class=\"w3-row\" style=\"border: 2px gray solid !important;\">\r\n                        <div class=\"w3-col s3\" style=\"font-size:16px; margin-left: 30px;\">\r\n                            Transaction Date <input id=\"rdbTransactionDate\" type=\"radio\" name=\"DateStatus\" value=\"TransactionDate\" checked=\"checked\" style=\"width:15px;height:20px;\" />\r\n                            &nbsp;Audit Date <input id=\"rdbAuditDate\" type=\"radio\" name=\"DateStatus\" value=\"AuditDate\" style=\"width:15px;height:20px;\" />\r\n                        </div>\r\n");
            // This block starts hidden and is shown only when ProjectTypeID is 2; IsValidControl
            // requires a plaza under the same condition.
            WriteLiteral(@"                            <div class=""w3-col s3"" id=""DivPlaza"" hidden >
                                <div class=""w3-col s4"">
                                    <label>Plaza Name<span style=""color:red;"">*</span></label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClosetollPlazaList"" style=""display:none"">
                                        <option value=""0"">-Plaza List-</option>
                                    </select>
                                </div>
                            </div>
");
            // Annual Pass goes out as AnnualPass 1 when checked and 0 otherwise. The date inputs
            // below hold yyyy-MM-dd values, which GetCurrentSystemDate fills and IsValidControl
            // checks. The time blocks start hidden until RealTime is checked.
            WriteLiteral(@"                        <div id=""AnnualPass"">
                            <div class=""w3-col s4"">
                                <div class=""w3-col s4"">
                                    <label>
                                        Annual Pass
                                    </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"" style=""width:14px"">
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>From Date<span style=""color:red;"">*</span></label>
                                <span class=""editIcon  fafa-edit""></span>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtFromDate"" required />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>To Date<span style=""color:red;"">*</span></label>
                                <span class=""editIcon  fafa-edit""></span>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtToDate"" required />
                            </div>
                        </div>

                        <div class=""w3-col s3"" style=""width: 578px;margin-top: -26px;margin-left: 710px;"">
                            <div class=""w3-col s3"" style=""margin-left: -105px;width: 113px;"">
                                <div class=""w3-col s6"">
                                    <label style=""padding-top: 2px;font-size: 14px;"">RealTime</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <input id=""chkRealTime"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:2px;top:2px;"">
                                </div>
                            </div>
                            <div class=""w3-col s3"" id=""divFromTime"" style=""display: none;"">
                                <div class=""w3-col s6"">
                                    <label style=""padding-top: 3px;font-size: 13px;font-weight: bold !important;"" id=""lblFromTime"">From Time </label>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""time"" id=""txtFromTime"" maxlength=""50"" step=""1.0""");
            // Each attribute written with zero values comes out with an empty value. In HTML that
            // still makes it present, so txtFromTime carries required and autofocus.
            BeginWriteAttribute("required", " required=\"", 9712, "\"", 9723, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 9743, "\"", 9755, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width: 100px;"">
                                </div>
                            </div>

                            <div class=""w3-col s3"" id=""divToTime"" style=""margin-left: 40px;display: none;"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s6"">
                                        <label class=""lblNoStyle"" style="" padding-top: 3px;padding-left: 19px;font-size: 13px;font-weight: bold !important;"">To Time </label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtToTime"" maxlength=""50"" step=""1.0"" autocomplete=""off""");
            // txtToTime also gets autofocus as an empty attribute, but it has no required
            // attribute, unlike txtFromTime.
            BeginWriteAttribute("autofocus", " autofocus=\"", 10481, "\"", 10493, 0);
            EndWriteAttribute();
            // The Invoke Status values 0, 1 and 2 are sent as ddlStatus, and 1 is the value the
            // change handler above tests for.
            WriteLiteral(@" style=""width: 100px;margin-left: 10px;"">
                                    </div>
                                </div>
                            </div>
                        </div>
                       
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Invoke Status</label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlStatus"">
                                    <option value=""0"">All</option>
                                    <option value=""1"">Accept</option>
                                    <option value=""2"">Reject</option>
                                </select>
                            </div>
                        </div>
                        <");
            // Tag ID allows up to 24 characters and is sent as CARDID. The status handler shows
            // and hides the container with id chkPendingResponses. The checkbox inside it has name
            // PendingResponse, which is what SearchViolationReview reads.
            WriteLiteral(@"div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Tag ID</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtTagId"" maxlength=""24"" style=""width:180px;"" />
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""chkPendingResponses""hidden>
                            <div class=""w3-col s5"">
                                <label>Pending Response</label>
                            </div>
                            <div class=""w3-col s6"" style=""margin-left: 6px;"">
                                <input id=""chkPendingResponse"" name=""PendingResponse"" class=""w3-check"" type=""checkbox"">
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""divBankStatus""hidden>
                            <div class=""w3-col s3"">
 ");
            // Bank Status values 0, ACCEPTED and DECLINED are sent in the ImagePreview field of
            // the filter. The grid and the export show ImagePreview under the heading Bank Status.
            WriteLiteral(@"                               <label>Bank Status</label>
                            </div>
                            <div class=""w3-col s4"">
                                <select id=""ddlBankStatus"">
                                    <option value=""0"">All</option>
                                    <option value=""ACCEPTED"">ACCEPTED</option>
                                    <option value=""DECLINED"">DECLINED</option>
                                </select>
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Sear");
            // Reset is a native form reset, and the reset handler further down then puts back
            // today's dates. On the grid face, Export calls the export method on the
            // TransactionCtrl scope. ng-if keeps the grid in the page only while it has rows and
            // shows the watermark when it has none.
            WriteLiteral(@"ch >></button>
                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div class=""heading"">
                    <div class=""w3-row"">
                        <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                    </div>
                </div>
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
 ");
            // The third carousel face holds the transaction details.
            WriteLiteral("           </div>\r\n        </div>\r\n\r\n        <!--------TRANSACTION DETALIS AREA-------------------------------------------------------------------------------------------->\r\n        <div class=\"carousel__cell\">\r\n            ");
       // Renders the ReviewViolationDetails partial at this spot, in step with the rest of the
       // page and with this page's ViewData.
       Write(Html.Partial("ReviewViolationDetails"));

            // GetCurrentSystemDate writes today in the yyyy-MM-dd form that a date input accepts;
            // getMonth is zero-based, so month index 2 becomes "03". The reset handler defers its
            // work with setTimeout because the browser restores the form's default values after
            // the reset event fires, and those would overwrite work done at once. Each carousel
            // cell is sized to the window height minus 150 px, measured once at load.
            WriteLiteral(@"
        </div>

    </div>
</div>


<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) {
        setTimeout(function () {
            GetCurrentSystemDate(); $('#divFromTime').css(""display"", ""none"");
            $('#divToTime').css(""display"", ""none"");
            $('#chkRealTime').removeAttr('checked');

        })
    });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });


    /*****************************************************************************/
    /*change div view / flip */
");
            // Holds the carousel state. cellCount is fixed at 3, one per face, and selectedIndex
            // picks the face: 0 for the filter, 1 for the grid, 2 for the details.
            // etcTransactionList keeps the last search result so the details view can be handed
            // the whole list.
            WriteLiteral(@"    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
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
    function rotateCarousel(");
            // rotateCarousel turns the ring by -theta × selectedIndex degrees and pushes it back
            // by radius, which brings the chosen face to the front; with theta 120, index 2 gives
            // -240 degrees. It needs theta and radius from changeCarousel, which is why
            // changeCarousel runs right after these handlers. next-button always goes to face 2.
            // In changeCarousel, radius = round((width / 2) / tan(π / 3)); a 1200 px carousel
            // gives round(600 / 1.732) = 346 px.
            WriteLiteral(@") {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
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
                ce");
            // Each of the three cells is turned to theta × i degrees and pushed out by radius, so
            // the faces form a triangular prism. Any cell past cellCount is hidden and left
            // untransformed. BindTransactionview is then called with an empty list while the page
            // is still loading, so the uigridTransaction module and TransactionCtrl already exist
            // when AngularJS bootstraps the ng-app element.
            WriteLiteral(@"ll.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status ");
            // In IsValidControl each check runs only while status is still true, so the first
            // failing check's message is the only one shown in the chain.
            WriteLiteral("= DateCompare(\"txtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n\r\n         if (status == true) {\r\n            if (");
           // Reads the same session ProjectTypeID again, so a plaza becomes required in validation
           // only for project type 2.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The two checks after the chain run whatever status is. yyyy-MM-dd strings compare in
            // the same order as the dates they hold. The span is the millisecond difference
            // divided by 86,400,000 and floored; a 33-day span fails, while exactly 31 days still
            // passes because the test is > 31. Both dates parse the same way, so the difference is
            // in whole days.
            WriteLiteral(@"== 2) {
                status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
             }

        }
        if ($(""#txtToDate"").val() < $(""#txtFromDate"").val()) {
            Message(""From date should be less then To date."", ""Alert"", 4000);
            status = false;
            return status;
        }
        var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
        daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
        if (daysDiff > 31) {
            Message(""From date and To date difference between in 30 days"", ""Alert"", 4000);
            $(""#txtFromDate"").focus();
            status = false;
            isCheck = 1;
            return status;
        }

        return status;
    }

    //Function for Search Violation Review Transaction on search button click after filter on UI
    function SearchViolationReview() {
        var fromTime = $(""#txtFromTime"").val();
        var ToTime = $(""#txtToTime"").val();
 ");
            // With RealTime checked, " HH:MM:SS" from the time boxes is added to each date, for
            // example the From date followed by " 09:05:07". Otherwise the bare dates are sent.
            WriteLiteral(@"       var startDate;
        var endDate;
        var isRealTime = $('#chkRealTime').prop('checked');
        if ($(""#chkRealTime"").prop(""checked"") == true)
        {
            startDate = $(""#txtFromDate"").val() + "" "" + fromTime;
            endDate = $(""#txtToDate"").val() + "" "" + ToTime;
        }
        else {
            startDate = $(""#txtFromDate"").val();
            endDate = $(""#txtToDate"").val();
        }
        var DateType = $(""input[name='DateStatus']:checked"").val();
        var AnnualPasstxt = $('#chkAnnualPass').prop('checked');
        var objData = {
            PlazaID: $(""#ddlClosetollPlazaList"").val(),
            StartDate: startDate,
            EndDate: endDate,
            CARDID: $(""#txtTagId"").val(),
            ImagePreview: $(""#ddlBankStatus"").val(),
            AnnualPass: (AnnualPasstxt == true ? 1 : 0),
            PendingResponse: ($(""input[name='PendingResponse']:checked"").val() == ""on"") ? ""1"" : ""0""
        };
        ddlStatus = $(""#ddlStatus"").va");
            // jQuery form-encodes the nested objData as bracketed keys such as objData[PlazaID],
            // which ASP.NET Core model binding reads into a parameter named objData. beforeSend
            // dims the page and blocks pointer input until a callback puts them back.
            WriteLiteral(@"l();
        FindViolationReview(ddlStatus, objData, ""/FasTag/ViolationTransaction/SearchViolationReview"", isRealTime, DateType);
    }


    //Function for search Violation transactions
    function FindViolationReview(ddlStatus, objData, url, isRealTime, DateType) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData, 'ddlStatus': ddlStatus, 'isRealTime': isRealTime, 'DateType': DateType }),
            beforeSend: function () { $("".loader"").show();$(""body"").css({ ""opacity"": ""0.8"", ""pointerEvents"": ""none"" });},
            success: function (Result) {
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                if (Result != """") {
                    angular.element($('#divController')).scope().reloadData(Result);
                    etcTransactionList = Result;
 ");
            // An empty JSON array compares loosely equal to "" because [] turns into an empty
            // string, so a reply with no rows takes the "No record found" branch and turns back to
            // the filter face. Rows are pushed through reloadData, kept in etcTransactionList and
            // counted into the total label, and the List link is revealed. TextBoxFocus runs in
            // both branches. complete runs after either success or error and restores the page's
            // opacity and pointer input.
            WriteLiteral(@"                   selectedIndex = 1;
                    changeCarousel();
                    $(""#lblTotalTrans"").text((Result.length));
                    $(""#lblList"").removeAttr(""hidden"");
                }
                else {
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();
            },
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            },
            complete: function () {
                $(""#loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            }
        });
    }


    //Function for ETC Transaction for Grid View
    function BindTransactionview(Dataset) {
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveC");
            // BindTransactionview registers the uigridTransaction module with ui.grid, pagination
            // and column moving, and registers TransactionCtrl on it. Dataset is turned into JSON
            // and parsed back, so the grid starts from a copy of the data it was given.
            WriteLiteral(@"olumns""]);
    try {
        app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

            if (false) {
                Message(""No data or connection available"", """", 2000);

            } else {
                var jsonData = JSON.stringify(Dataset);
                var DataInArray =$.parseJSON(jsonData);
                var Columns = [];
                var columnMenu = true;
                Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                $scope.gridOptions = {
                    enableRowSelection: true,
                    enableSelectAll: false,
                    showGridFooter: false,
                    paginationPageSizes: [10, 25, 75],

                      columnDefs: [
                          { field: 'FastagTransactionNumber', displayName: 'Fastag Trxn Number', cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""ViolationReviewDetails");
            // The transaction-number cell is a clickable span that calls ViolationReviewDetails
            // with the row's entity. Column widths are percentages of the grid width.
            WriteLiteral(@"(row.entity)"" title=""Click to view transaction detail"" class="""" style=""color:var(--q-green);font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.FastagTransactionNumber}}</span>', enableColumnMenu: false, width: '15%' },
                          { field: 'CARDID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                          { field: 'TrxnDateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                          { field: 'AdDateTime', displayName: 'Audit Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                          { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', w");
            // Null is not defined on the scope, so in these templates it evaluates to undefined.
            // The loose == matches both null and undefined, so a null or missing class shows "No
            // Class".
            WriteLiteral(@"idth: '9%' },
                          { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '10%' },
                          { field: 'ViolationAuditedAVCClass', displayName: 'Violation Audited AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%' },
                          { field: 'MapperClass', displayName: 'Mapper Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.MapperClass == Null"" >No Class</div><div ng-if=""row.entity.MapperClass != Null"">{{row.entity.MapperClass}}</div>', width: '10%' },
                          { field: 'UpdatedMapperClass', displayName: 'Updated Mapper Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.UpdatedMapperClass == Null"" >No Class</div><div ");
            // Audit Status shows Accepted for 1 and Rejected for 0, and a cell with any other
            // value stays empty.
            WriteLiteral(@"ng-if=""row.entity.UpdatedMapperClass != Null"">{{row.entity.UpdatedMapperClass}}</div>', width: '15%' },
                          { field: 'AuditClass', displayName: 'Audit Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AuditClass == Null"" >No Class</div><div ng-if=""row.entity.AuditClass != Null"">{{row.entity.AuditClass}}</div>', width: '10%' },
                          { field: 'LaneID', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                          { field: 'PLATENUMBER', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'IsVIOLATION', displayName: 'Audit Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.IsVIOLATION == 1"" >Accepted</div><div ng-if=""row.entity.IsVIOLATION ==0"">Rejected</div>', width: '10%' },
                          { field: '");
            // The remaining columns show the bank status held in ImagePreview and the four amount
            // fields as they arrive.
            WriteLiteral(@"AuditUserID', displayName: 'Auditor User', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                          { field: 'ImagePreview', displayName: 'Bank Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                          { field: 'AvcAmount', displayName: 'Avc Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                          { field: 'AcceptedAmount', displayName: 'Accepted Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'ViolationAmount', displayName: 'Violation Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },       
                          { field: 'DifferenceAmount', displayName: 'Difference Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                        ],

              ");
            // reloadData is called from jQuery's AJAX callback, outside AngularJS's digest, so it
            // calls $apply itself; without it the grid would not redraw until some later digest.
            // Pagination controls are turned on only when the row count exceeds the global
            // pageSize.
            WriteLiteral(@"      enableSorting: true,
                    //enableFiltering: true,
                    onRegisterApi: function (gridApi) {
                        $scope.grid1Api = gridApi;
                    }
                };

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
                $scope.Violation");
            // Turns the carousel to the details face, then passes the full result list and the
            // clicked row to ShowViolationReviewDetails. Exceptions are caught here, so the face
            // may already have turned when one occurs. export asks for confirmation and builds the
            // report only when the answer is yes.
            WriteLiteral(@"ReviewDetails = function (row) {
                    try {
                        selectedIndex = 2;
                        changeCarousel();
                        $(""#lblEtcValidate"").removeAttr(""hidden"");
                        ShowViolationReviewDetails(etcTransactionList, row);
                    } catch (e) {
                    }
                }



                //--Export button in grid view.
                $scope.export = function (elem) {

                    confirmDialog(""Do you want to export data?"", (ans) => {
                        if (ans) {
                            var CurrentDate = new Date();
                            var ColumnCount = 1;
                            var tempColumn = []; var HideColumns = [];
                            var TableHeading = $(""#heading"").html();
                            var plazaDetail = GetPlazaDetailForReport();
                            var result = `<style type=""text/css"">#ReportData table
                       ");
            // The report caption reads the first entry returned by GetPlazaDetailForReport for
            // plaza name, address and phone, so that call has to return at least one entry.
            WriteLiteral(@"     {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                            //header
                            result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                            result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Dat");
            // Columns are numbered by the order of the keys of the first row. An index is hidden
            // when ",index," occurs in HideColumns; the leading comma keeps 1 from matching 10 or
            // 13, so index 4 is written as a header and index 3 is skipped. Which fields appear
            // therefore depends on the property order in the server's JSON.
            WriteLiteral(@"e : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                            result += `<tr>`;
                            result += `</tr>`;
                            ColumnCount = 0;
                            HideColumns = "",0,1,2,3,6,8,10,13,22,23,24,25,26,27,28,29,31,32,33,34,35,37,41,42,43,45,46,47,48"";
                         

                            for (var key in $scope.users[0]) {
                                if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                    //result += `<th>${key}</th>`;
                                    if (key == ""FastagTransactionNumber"") {
                                        result += `<th>Fastag Trxn Number</th>`;
                                    }
                                    else if (key == ""CARDID"") {
                                        result += `<th>Tag ID</th>`;
                                    }
                                    else if (key == ""TrxnDateTime"") {
     ");
            // Known keys get the same headings the grid uses, and any other shown key is printed
            // under its raw property name.
            WriteLiteral(@"                                   result += `<th>Trxn Date Time</th>`;
                                    }
                                    else if (key == ""AdDateTime"") {
                                        result += `<th>Audit Date Time</th>`;
                                    }
                                    else if (key == ""LaneID"") {
                                        result += `<th>Lane</th>`;
                                    }
                                    else if (key == ""PLATENUMBER"") {
                                        result += `<th>Vehicle No</th>`;
                                    }
                                    else if (key == ""IsVIOLATION"") {
                                        result += `<th>Audit Status</th>`;
                                    }
                                    else if (key == ""AuditUserID"") {
                                        result += `<th>Auditor User</th>`;
                                    }
");
            // $$hashKey, which AngularJS adds to rows it tracks, is skipped with continue, which
            // also skips the counter increment for that pass.
            WriteLiteral(@"                                    else if (key == ""ImagePreview"") {
                                        result += `<th>Bank Status</th>`;
                                    }
                                    else if (key == ""$$hashKey"") {
                                        continue;
                                    }
                                    else {
                                        result += `<th>${key}</th>`;
                                    }
                                }
                                ColumnCount++;
                            }
                            //body

                            for (var i = 0; i < $scope.users.length; i++) {
                                var ColCount = 0;
                                result += `<tr>`;
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                     ");
            // The body walks the first row's keys for every row, so each row is read with the
            // first row's field set. The transaction number is written as a =TRIM("…") formula so
            // the spreadsheet shows it as text, and IsVIOLATION is turned into Accepted or
            // Rejected, with "1" meaning Accepted.
            WriteLiteral(@"   // not in array.
                                        if (key == ""FastagTransactionNumber"") {
                                            result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`;
                                        }
                                        else if (key == ""IsVIOLATION"") {
                                            if ($scope.users[i][key] == ""1"") { result += `<td>Accepted</td>`; }
                                            else { result += `<td>Rejected</td>`; }
                                        }
                                        else if (key == ""MapperClass"") {
                                            if ($scope.users[i][key] == null) { result += `<td>No Class</td>`; }
                                            else { result += `<td>${$scope.users[i][key]}</td>`; }
                                        }
                                        else if (key == ""$$hashKey"") {
                                            continue;
      ");
            // A null value gives an empty cell. The footer row spans 15 columns and shows the row
            // count.
            WriteLiteral(@"                                  }
                                        else {
                                            result += $scope.users[i][key] == null ? `<td></td>` : `<td>${$scope.users[i][key]}</td>`;
                                        }
                                    }
                                    // result += `<td>${$scope.users[i][key]}</td>`;
                                    ColCount++;
                                }
                                result += `</tr>`;
                            }
                            //footer
                            result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='15'>Total Records: ${$scope.users.length}</td></tr>`;
                            result += `</table> </div>`;
                            // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponen");
            // The file name is the heading text, the date as dd-MM-yyyy and the local time with
            // colons replaced by dots, ending in .xls. The application/octet-stream data URL
            // together with the download attribute makes the browser save the file instead of
            // opening it.
            WriteLiteral(@"t(result));

                            var today = new Date();
                            today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                            //  new Date().toLocaleString();
                            let a = document.createElement('a');    // define a as anchor tag.
                            a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                            var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                            a.download = fileName;
                            a.click();
                        }
                    });
                }; // end export function.



                if ($scope.gridOptions.data.length > pageSize * 1)
                    $scope.gridOptions.enablePaginationControls = true;
                else
                    $scope.grid");
            // The same pagination test runs once when the controller is created, so the empty
            // first load starts without paging controls. An exception while registering the
            // controller shows "No data found" for 12 seconds.
            WriteLiteral(@"Options.enablePaginationControls = false;
            }
        });
    } catch (e) {
        Message(""No data found"", ""alert"", 12000);
    }
}

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is set by the framework when the page is activated, before
        /// ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the helper that renders the ReviewViolationDetails partial in ExecuteAsync.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
