/*
 * Renders a page for listing and exporting transactions: it sets the shared layout and writes one
 * fixed block of HTML and script, using no model data and no server-side branching. The markup
 * holds a carousel with a filter form cell and an AngularJS ui-grid cell bound to the controller
 * uigridCtrl. On Search the script validates the filters, posts them to
 * /FasTag/OSITransactionList/GetGridList, loads the returned JSON rows through the controller's
 * reloadData, and rotates the carousel to the grid. BindGridView registers the Angular module and
 * controller while the page loads, so reloadData and export exist only once Angular has created
 * that controller. Export turns the loaded rows into an HTML table and downloads it as an .xls
 * file.
 */
#pragma checksum "/Areas/FasTag/Views/OSITransactionList/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "97d9a2047a062eb8c7b0a9f7a147d6795c249e96"
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Mvc.Razor;

namespace AspNetCore
{
    #line hidden
    /// <summary>
    /// Records the SHA1 checksum and the path of the view source this class renders, so the Razor
    /// hosting layer can match the class to that view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"97d9a2047a062eb8c7b0a9f7a147d6795c249e96", @"/Areas/FasTag/Views/OSITransactionList/Index.cshtml")]
    public class Areas_FasTag_Views_OSITransactionList_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response through WriteLiteral and the
        /// BeginWriteAttribute/EndWriteAttribute pairs in source order. Nothing is awaited, which
        /// is why warning 1998 is switched off around the method. The order of the writes is the
        /// order of the markup, so a split literal must keep its neighbours intact.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Assigning Layout before any output makes everything written below become the body of
            // the shared _Layout view rather than a standalone document.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // ng-app="uigridApp" marks the region Angular compiles with the module that
            // BindGridView registers. lblTotalTrans gets the row count after a search that returns
            // rows. Its wrapper .tran-count-details is hidden by rotateCarousel whenever
            // selectedIndex is 0. The three .validate_btnHeader divs are click targets:
            // .tran-validate sets selectedIndex 2, .tran-list sets 1 and .tran-filter sets 0. The
            // ajax complete handler hides #loader again. The first .carousel__cell opens the
            // filter form.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Other SI Transaction</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transactions:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-validate""><label id=""lblEtcValidate"" hidden>Fastag Transaction </label></div>
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <form method=""post""");
            // The asp-controller and asp-action attributes are each written with no value parts,
            // so they reach the browser as empty attributes. Searching never posts this form:
            // #btnSearch is type="button" and its click handler sends the filters by ajax.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1912, "\"", 1929, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 1930, "\"", 1943, 0);
            EndWriteAttribute();
            // #DivPlaza carries the hidden attribute, and ddlClosetollPlazaList holds only a
            // placeholder option with value 0. The plaza check in IsValidControl is commented out
            // and SearchTrxn does not read the dropdown, so no plaza value goes into the request.
            // From Date begins the date row.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">
                    <div id=""DivPlaza"" hidden class=""w3-row"" style=""border:2px gray solid !important;padding:3px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Plaza Name<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <select id=""ddlClosetollPlazaList"" style=""width:142px"">
                                    <option value=""0"">-Plaza List-</option>
                                </select>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s6"" style=""margin-left: -84px;"">
                            <div class=""w3-row"">
                                <div class=""w3-col s6"" style=""width:710px;"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <div class=""w3-col s6"">
                                                <label style=""padding-top: 3px;font-size: 13px;font-weight: bold !important;"" id=""lblFromDate"">From Date <span style=""color:red;"">*</span></label>
                                            </div>
                                            <div class=""w3-col s3"" style=""margin-left: 1px;"">
                                                <input type=""date"" id=""txtFromDate"" name=""date"" maxlength=""50""");
            // required and autofocus are written as empty attributes; HTML treats a boolean
            // attribute as set when it is present, whatever its value. Because the form is never
            // submitted, required does not block a search; the check that counts is RequiredValue
            // in IsValidControl.
            BeginWriteAttribute("required", " required=\"", 3767, "\"", 3778, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 3798, "\"", 3810, 0);
            EndWriteAttribute();
            // The To Date input has no required attribute. IsValidControl still demands both dates
            // before SearchTrxn runs.
            WriteLiteral(@">
                                            </div>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <div class=""w3-row"">
                                                <div class=""w3-col s6"">
                                                    <label class=""lblNoStyle"" style="" padding-left: 19px;font-size: 13px;font-weight: bold !important; "">To Date <span style=""color:red;"">*</span></label>
                                                </div>
                                                <div class=""w3-col s3"">
                                                    <input type=""date"" id=""txtToDate"" name=""date"" maxlength=""50"" autocomplete=""off""");
            BeginWriteAttribute("autofocus", " autofocus=\"", 4582, "\"", 4594, 0);
            EndWriteAttribute();
            // While #chkRealTime is checked, its click handler shows divFromTime and divToTime.
            // SearchTrxn then appends those times to the dates it sends, so the search window
            // narrows from whole days to exact times.
            WriteLiteral(@">
                                                </div>
                                            </div>
                                        </div>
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
                    ");
            // step="1.0" makes the time input take seconds, which matches the HH:mm:ss values
            // GetCurrentSystemDate and the RealTime handler write into it. The block starts with
            // display:none and shows only while RealTime is checked.
            WriteLiteral(@"                <div class=""w3-col s3"" id=""divFromTime"" style=""display: none;"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;font-size: 13px;font-weight: bold !important;"" id=""lblFromTime"">From Time </label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""time"" id=""txtFromTime"" maxlength=""50"" step=""1.0""");
            BeginWriteAttribute("required", " required=\"", 6142, "\"", 6153, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 6173, "\"", 6185, 0);
            EndWriteAttribute();
            // The To Time block also starts hidden and is shown together with From Time by the
            // RealTime handler.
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
            BeginWriteAttribute("autofocus", " autofocus=\"", 6983, "\"", 6995, 0);
            EndWriteAttribute();
            // The second bordered row holds the optional free-text filters. SearchTrxn copies each
            // value into jsonData unchanged, including empty strings.
            WriteLiteral(@" style=""width: 100px;margin-left: 10px;"">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""padding-left: 2px;"">
                        <div class=""w3-col s6 w3-border"" style=""width:100%;border: 2px gray solid !important;padding: 3px;"">
                            <div class=""w3-col s3"">
                                <div class=""w3-col s3"" style=""width:150px;"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;"">Trxn No</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                     ");
            // The keypress handler of txtTrxnNo calls validNumber with a message for non-numeric
            // input. The vehicle number field is passed to RequiredFourchar by IsValidControl, and
            // a false result there stops the search.
            WriteLiteral(@"       <input type=""text"" id=""txtTrxnNo"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" autocomplete=""off"" maxlength=""30"" style=""width:173px;"">
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s3"">
                                <div class=""w3-col s3"" style=""width:150px;margin-left:-33px;"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;"">Vehicle No</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""text"" id=""txtVehicleNo"" autocomplete=""off"" maxlength=""30"">
                                        </div>
                                    </div>
    ");
            // txtQrCode has no maxlength. Its value is sent as daily_pass_id, the same field the
            // grid shows in its QR Code column.
            WriteLiteral(@"                            </div>
                            </div>

                            <div class=""w3-col s3"">
                                <div class=""w3-col s3"" style=""width:150px;margin-left:-99px;"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;"">QR Code</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""text"" id=""txtQrCode"" autocomplete=""off"" style=""width:220px;"">
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-col s3"">
                                <div class=""w3-col s3"" style=""width:150px;margin-left:-99px;"">
                                ");
            // txtTagId is sent as tag_id and shown in the grid's Tag No column.
            WriteLiteral(@"    <div class=""w3-row"">
                                        <div class=""w3-col s6"">
                                            <label style=""padding-top: 3px;"">Tag ID</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""text"" id=""txtTagId"" autocomplete=""off"" maxlength=""30"" style=""width:220px;"">
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                </div>
                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelFormAudit"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""butt");
            // The Reset button is type="reset", so it sets each field back to its markup default.
            // The date and time inputs carry no value attribute, so they come back empty rather
            // than showing today. Search is type="button" and only runs through the click handler
            // bound on document ready.
            WriteLiteral(@"on"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>
        </div>


        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""uigridCtrl"">

                <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left:750px !important;"">
                <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""background-color: var(--q-green); color: #000; padding: 4px; margin-left: 5px; cursor: pointer; border-radius: 3px; text-align: center; width: 100px; float: right;"">  Export <i class=""fa fa-file-excel-o""></i> </span>

                <div ng-if=""gri");
            // The #search box calls refreshData on every change to filter the rows already loaded.
            // The Export span reaches the controller scope through angular.element(this).scope().
            // The grid renders only while gridOptions.data has rows; otherwise the .watermark div
            // shows. GetCurrentSystemDate writes today's date as yyyy-MM-dd and the time as
            // HH:mm:ss. getMonth is zero-based, hence +1. Each part is zero-padded with ('0' +
            // n).slice(-2), so 5 gives "05" and 12 gives "12".
            WriteLiteral("dOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                </div>\r\n                <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtFromTime\").value = ((\'0\' + today.getHours()).slice(-2) + \':\' + (\'0\' + today.getMinutes()).slice(-2) + \':\' + (\'0\' + today.getSeconds()).slice(-2));\r\n        document.getElementById(\"txtToTime\").value = ((\'0\' +");
            // The ready handler clears RealTime, fills the defaults, and binds Search so that
            // SearchTrxn runs only when IsValidControl returns true. When RealTime is checked, the
            // handler stamps the current time into both time fields; the time fields are not
            // filled when it is cleared.
            WriteLiteral(@" today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
        $(function () { $(""#txtFromDate"").val(today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2)); });
    }

     //document ready function
    $(document).ready(function () {
        $('#chkRealTime').removeAttr('checked');
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchTrxn();
                }
            }
        });

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtFromTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                document.getElementById(""txtToTime"").valu");
            // The carousel cells are sized once to the window height less 150px; a 900px window
            // gives 750px cells. The height is not recomputed on resize. The carousel state that
            // follows is kept in page-level variables shared by rotateCarousel and changeCarousel.
            WriteLiteral(@"e = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2) + ':' + ('0' + today.getSeconds()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });
    });

     var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var "); WriteLiteral(@"cellWidth = carousel.offsetWidth;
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
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" :");
            // rotateCarousel turns the ring by theta * selectedIndex * -1 degrees behind
            // translateZ(-radius). With theta 120, index 1 turns -120deg and index 2 turns
            // -240deg. changeCarousel sets theta = 360 / cellCount and radius = round((cellSize /
            // 2) / tan(PI / cellCount)). A 1200px-wide carousel gives round(600 / 1.732) = 346px.
            // cellCount is fixed at 3, so the ring is laid out in thirds whatever number of cells
            // the markup holds. Cells past cellCount get opacity 0 and no transform.
            WriteLiteral(@" ""hidden""));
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
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none");
            // changeCarousel ends by calling rotateCarousel, so a layout change always faces
            // selectedIndex. BindGridView runs once at load with an empty array; later rows arrive
            // through reloadData, not through another BindGridView call. In IsValidControl the
            // order check runs even after a failed required check. It compares the zero-padded
            // yyyy-MM-dd strings directly, which orders them the same way as the dates they spell.
            WriteLiteral(@"';
            }
        }
        rotateCarousel();
    }

    BindGridView([], []);

    /*****************************************************************************/
    /* end flip */
    /*****************************************************************************/


     //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if ($(""#txtToDate"").val() < $(""#txtFromDate"").val()) {
            Message(""From date should be less then To date."", ""Alert"", 4000);
            status = false;
        }
        if (status==true) {
            var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 31) {
                Message(""From date and To");
            // The span is the millisecond difference divided by 86,400,000 and floored. Dates 31
            // days apart give 31 and pass; 32 days apart fail and focus From Date. The vehicle
            // check runs only while status is still true. In SearchTrxn, a checked RealTime makes
            // each bound "date time", such as the From date followed by " 09:05:00". An unchecked
            // RealTime sends the bare dates, and isRealTime is also posted on its own.
            WriteLiteral(@" date difference between in 30 days"", ""Alert"");
                $(""#txtFromDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
         //if (status == true) status = RequiredDropdown(""ddlClosetollPlazaList"", ""Plaza name required"");
        if (status == true) status = RequiredFourchar(""txtVehicleNo"", ""Type atleast 4 character."");
        return status;
    }
   
    //Function for Search data after applying filters
    function SearchTrxn() {
        var fromTime = $(""#txtFromTime"").val();
        var ToTime = $(""#txtToTime"").val();
        var startDate = $(""#txtFromDate"").val();
        var endDate = $(""#txtToDate"").val();
        var isRealTime = $('#chkRealTime').prop('checked');
       // if ($(""#chkRealTime"").attr(""checked"", true))
        if ($('#chkRealTime').is(':checked'))
        {
            var startDate = $(""#txtFromDate"").val() + "" "" + fromTime;
            var endDate = $(""#txtToDate");
            // The jsonData property names are the ones the request carries. jQuery serializes the
            // nested object as form fields such as jsonData[StartDate], sent as
            // application/x-www-form-urlencoded. A response counts as rows only when it is not ""
            // and has a positive length; anything else shows "No record found" and returns to the
            // filter cell.
            WriteLiteral(@""").val() + "" "" + ToTime;
        }
        else
        {
            var startDate = $(""#txtFromDate"").val();
            var endDate = $(""#txtToDate"").val();
        }
        var jsonData = {
            StartDate: startDate,
            EndDate: endDate,
            Txn_no: $(""#txtTrxnNo"").val(),
            veh_reg_no: $(""#txtVehicleNo"").val(),
            daily_pass_id: $(""#txtQrCode"").val(),
            tag_id: $(""#txtTagId"").val(),
        };
        $.ajax({
            type: 'POST',
            url: '/FasTag/OSITransactionList/GetGridList',
            data: ({ 'jsonData': jsonData, 'isRealTime': isRealTime }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data != """" && data.length > 0) {
                    angular.element($('#divController')).scope().reloadDat");
            // The success callback runs outside Angular's digest, which is why reloadData ends
            // with $apply. TransactionList keeps the rows at page level for TransactionValidate.
            // Setting selectedIndex to 1 and calling changeCarousel brings the grid forward. The
            // error handler does nothing, and complete hides #loader whether the call succeeds or
            // fails. angular.module with a dependency array creates uigridApp with the ui.grid,
            // pagination and moveColumns modules.
            WriteLiteral(@"a(data);
                    TransactionList = data;
                    selectedIndex = 1;
                    changeCarousel();
                    $(""#lblTotalTrans"").text(data.length);
                }
                else {
                    Message(""No record found"", ""Alert"", 2000);
                    selectedIndex = 0;
                    rotateCarousel();
                }
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


     //Function for Bind Grid
    function BindGridView(Dataset)
    {
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http)
            {
                if (false)
                {
                    Message(""No data or connection available"", """", 2000");
            // The controller's try/catch covers only the app.controller registration. The
            // controller body runs later, when Angular creates it, so its errors are not caught
            // here. Dataset goes through JSON.stringify and $.parseJSON, which yields a fresh
            // plain copy. columnMenu is true only for more than one row. At load Dataset is empty,
            // so the column definitions are built with menus off, and reloadData does not rebuild
            // them. The second columnDefs key in the object literal replaces the first, so the
            // Columns array with its ID entry is not used.
            WriteLiteral(@");
                } else
                {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: Columns.slice(),
                        columnDefs: [
                            { field: 'SI', displayName: 'SI Name', cellTemplate: '', enableColumnMenu: false, width: '10%' },
                            { field: 'Plaza");
            // Each field names a property of the returned rows. The Txn_dt template replaces the
            // first "T" with a space and drops everything from the first "." onward, so
            // "…T10:15:30.123" is shown as "… 10:15:30".
            WriteLiteral(@"Name', displayName: 'Plaza Name', cellTemplate: '', enableColumnMenu: false, width: '13%' },
                            { field: 'Txn_no', displayName: 'Trxn No', cellTemplate: '', enableColumnMenu: false, width: '18%' },
                            { field: 'Txn_dt', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div>{{row.entity.Txn_dt.replace(""T"","" "").split(""."")[0]}}</div>', width: '14%' },
                            { field: 'veh_reg_no', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'tag_id', displayName: 'Tag No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
                            { field: 'lane_id', displayName: 'Lane No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                            { field: 'OtherTCClass', displayName: 'TC Class', enableHiding: fal");
            // The AVC and Tag class cells pick between a "No CLASS" label and the value with two
            // ng-if tests. This matches the export, which writes "No CLASS" for null class values.
            WriteLiteral(@"se, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'OtherAVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.OtherAVCClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.OtherAVCClass !=NULL"">{{row.entity.OtherAVCClass}}</div>', width: '10%' },
                            { field: 'OtherTagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.OtherTagClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.OtherTagClass !=NULL"">{{row.entity.OtherTagClass}}</div>', width: '10%' },
                            { field: 'OtherPaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },                           
                            { field: 'OtherShift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', wi");
            // $scope.users holds the full row set and gridOptions.data the displayed subset;
            // refreshData filters from users, so it must keep every row. reloadData replaces both,
            // turns pagination controls on and calls $apply. It must therefore be called from
            // outside a digest, as the ajax callback does, since AngularJS throws when $apply runs
            // during one.
            WriteLiteral(@"dth: '7%' },
                            { field: 'amt_paid', displayName: 'Paid Amount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'daily_pass_id', displayName: 'QR Code', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                        ],
                        enableSorting: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };
                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                   ");
            // TransactionValidate hands the page-level TransactionList and the chosen row to
            // GetvalidateData and then rotates to index 2. refreshData applies Angular's filter
            // filter with searchText, which matches the text against every property of each row.
            // It shows pagination controls only when the filtered count exceeds pageSize, and sets
            // the watermark text to "No record found" when nothing matches.
            WriteLiteral(@"     $scope.$apply();
                    };

                    $scope.TransactionValidate = function (row) {
                        GetvalidateData(TransactionList, row);
                        selectedIndex = 2;
                        changeCarousel();
                    }



                    //Function for refresh Data
                    $scope.refreshData = function () {
                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;
                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');
                            }
              ");
            // If no rows were loaded, refreshData shows a message and hides the Export button;
            // nothing in this page shows it again. export runs only when confirmDialog passes a
            // truthy answer. It reads plazaDetail[0], so GetPlazaDetailForReport must return at
            // least one entry with PlazaName, PlazaAddress, PhoneNo and PrintedBy.
            WriteLiteral(@"              else {
                                $("".watermark"").html('No record found');
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };


                    //Function for export Data
                    $scope.export = function (elem)
                    {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns=[];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var result = `<style type=""text/css"">#R");
            // The report is one HTML string: a style block scoped to #ReportData, then a table
            // whose caption holds the plaza name, address and phone number.
            WriteLiteral(@"eportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td colspan='4' style='text-align:left;'>${TableHeading}</td><td style='text-align:left;' colspan='3'>Printed By : ` + plazaDe");
            // The info row repeats the page heading markup, the print time from
            // SetCurrentDateTimeToControl and the total row count. HideColumns is a comma-wrapped
            // list of key positions. Position n is skipped when ",n," occurs in it, so 13 is
            // hidden and 12 kept, and ",3," never matches inside ",13,". Positions follow the
            // for-in key order of the first row, so which fields drop out depends on the order of
            // properties in the response.
            WriteLiteral(@"tail[0].PrintedBy + `</td><td style='text-align:left;' colspan='3'>Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td> <td style='text-align:left;' colspan='3'>Total Transactions : ${$scope.users.length}</td> </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                                HideColumns = "",13,14,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,"";
                               // HideColumns = "",0,"";
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (key == ""Txn_no"") {
                                            result += `<th>Trxn No</th>`;
                                        }
                                        else if (key == ""Txn_dt"") {
                                   ");
            // Header cells map known keys to the same captions the grid uses. Any other key that
            // is not hidden is written under its raw property name.
            WriteLiteral(@"         result += `<th>Trxn Date Time</th>`;
                                        }
                                        else if (key == ""SI"") {
                                            result += `<th>SI Name</th>`;
                                        }
                                        else if (key == ""veh_reg_no"") {
                                            result += `<th>Vehicle No</th>`;
                                        }
                                        else if (key == ""tag_id"") {
                                            result += `<th>Tag No</th>`;
                                        }
                                        else if (key == ""lane_id"") {
                                            result += `<th>Lane No</th>`;
                                        }
                                        else if (key == ""OtherTCClass"") {
                                            result += `<th>TC Class</th>`;
                                ");
            WriteLiteral(@"        }
                                        else if (key == ""OtherAVCClass"") {
                                            result += `<th>AVC Class</th>`;
                                        }
                                        else if (key == ""OtherTagClass"") {
                                            result += `<th>Tag Class</th>`;
                                        }
                                        else if (key == ""OtherPaymentMeans"") {
                                            result += `<th>Payment Means</th>`;
                                        }
                                        else if (key == ""daily_pass_id"") {
                                            result += `<th>QR Code</th>`;
                                        }
                                        else if (key == ""OtherShift"") {
                                            result += `<th>Shift</th>`;
                                        }
                                  ");
            // The body walks the keys of the first row for every row, so each row follows the same
            // column order and positions as the header. ColCount restarts at 0 for each row so the
            // HideColumns test lines up.
            WriteLiteral(@"      else if (key == ""amt_paid"") {
                                            result += `<th>Paid Amount</th>`;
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
                                            // not in array.
                                            if (key == ""Txn_no"") {
                                           ");
            // The transaction number is written as =TRIM("…"). A spreadsheet evaluates that cell
            // as a formula with a text result, so a long digit string is not turned into a number.
            // Class columns write "No CLASS" for null, as the grid does.
            WriteLiteral(@"     if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`; }
                                            }
                                            else if (key == ""OtherTCClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""OtherAVCClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""OtherTagClass"") {
                    ");
            // Txn_dt uses the same trimming as the grid cell: "T" becomes a space and the fraction
            // after "." is dropped. Other null values become empty cells rather than the text
            // "null".
            WriteLiteral(@"                            if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""Txn_dt"") {
                                                if ($scope.users[i][key] == null) { result += `<td> </td>`; }
                                                else { result += `<td>${$scope.users[i][key].replace(""T"", "" "").split(""."")[0]}</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`;
                                            }
                                        }
                                        ColCount++;
                                    }
                                    result ");
            // The footer spans 13 columns with the row total. The date in the file name is
            // dd-MM-yyyy, zero-padded with padStart, so day 7 becomes "07". The data URL with
            // application/octet-stream and encodeURIComponent makes the browser download the
            // string rather than show it. Colons in the locale time are replaced by dots, so
            // "10:05:30" becomes "10.05.30" in the file name.
            WriteLiteral(@"+= `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='13'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                a.");
            // Setting download and calling click on the detached anchor starts the save under
            // fileName; the anchor is never added to the document. The pagination check after
            // export runs once, when the controller is created.
            WriteLiteral(@"download = fileName;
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
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The properties below are filled by the Razor view activation through RazorInject; their
        /// private setters leave that to the framework. ExecuteAsync reads none of them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url is the URL helper; the request URL in the script is written as a literal instead of
        /// through it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic, matching the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
