/*
 * Renders the FasTag violation transaction search page inside the shared layout, writing out both
 * the HTML and the client script that drives it. ExecuteAsync emits the markup as literal chunks
 * and splices in three values: the session's ProjectTypeID (twice), three properties of the ninth
 * ViewBag.generalParameters entry, and the ViolationTransactionDetails partial for the last panel.
 * In the browser, IsValidControl checks the filter form and SearchViolationTransaction builds the
 * query object. FindViolationTransaction posts that query and hands the JSON result to the Angular
 * ui-grid controller registered by BindTransactionview. The filter, grid and details panels form a
 * 3D carousel, and the shared selectedIndex decides which panel faces the user.
 */
#pragma checksum "D3F9DC34C3518AB1CAF0F105915D42F7E04F692D" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "034876c50757f1fdfdcd15652f7412096a729e1e"
namespace AspNetCore
{
    #line hidden
    using System = global::System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "D:\TMS_Core_APP\tms-webapp\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// Ties this page class to the Index.cshtml path in the FasTag area together with a SHA1
    /// checksum; the Razor hosting infrastructure reads this metadata, and the class itself does
    /// not use it.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"034876c50757f1fdfdcd15652f7412096a729e1e", @"/Areas/FasTag/Views/ViolationTransaction/Index.cshtml")]
    public class Areas_FasTag_Views_ViolationTransaction_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response body in one pass from top to bottom. Output order is exactly
        /// the call order, so each dynamic Write lands between the two literal pieces around it.
        /// Nothing is awaited, so the method finishes synchronously.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Emits the leading line break before the code block that chooses the layout.
            WriteLiteral("\r\n");
#line 2 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
  
    // Makes the shared layout wrap this page's output. The layout is applied after the body has
    // been written, so where this assignment sits in the method does not change the result.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ready handler sets the start-up order: it clears the RealTime box, fills both
            // date fields with today, and wires Search so that a search runs only when
            // IsValidControl returns true. The keypress handlers pass each event to
            // ValidateSplChar for the vehicle and tag boxes. The literal stops mid-statement at
            // 'if (' so that the session value written next becomes the left side of the
            // comparison.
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
        GetCurrentPageName(4);
        $('#chkRealTime').removeAttr('checked');
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchViolationTransaction();
                }
            }
        });

        $(""#txtVehicleNo"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNo"", ""Special characters not allowed"", event);
        });
        $(""#txtTagId"").keypress(function (event) {
            ValidateSplChar(""txtTagId"", ""Special characters not allowed"", event);
        });

        if (");
#line 32 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
       // Writes the session's ProjectTypeID as an integer, or the word null when the key is
       // absent. In the script this gives either 'if (2== 2)', which shows the plaza row, or 'if
       // (null== 2)', which is false and leaves the row hidden.
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Checking RealTime stamps both time inputs with the current clock time, padded by
            // prefixing '0' and keeping the last two characters, so 7 becomes '07' and 12 stays
            // '12'. Unchecking hides the time boxes but keeps their values;
            // SearchViolationTransaction reads those values only while the box is checked.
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

        //----#region Profiler-avc image -------
        gpavccameraimgid =");
#line 58 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
                     // Each of these three writes places a property of
                     // ViewBag.generalParameters[8] directly into a JavaScript assignment. The
                     // list therefore needs at least nine entries, and each value is emitted as
                     // plain text rather than as a quoted JavaScript string.
                     Write(ViewBag.generalParameters[8].ID);

#line default
#line hidden
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
#line 59 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
                          Write(ViewBag.generalParameters[8].Visible);

#line default
#line hidden
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
#line 60 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
                      // The literal that follows supplies the closing semicolon, so the value
                      // written here must form a complete JavaScript expression on its own.
                      Write(ViewBag.generalParameters[8].DefaultValue);

#line default
#line hidden
            // Selects options[1], the first entry after the '-Plaza List-' placeholder whose value
            // is 0. The header's Total Transaction label stays empty until
            // FindViolationTransaction writes the result count into it, and the List link stays
            // hidden until a search returns rows.
            WriteLiteral(";\r\n         //----#endregion Profiler-avc image------\r\n\r\n        //For select default plaza in case of ProjectTypeID=2\r\n        const options = $(\'#ddlClosetollPlazaList option\').toArray().map(it => $(it).val());\r\n        $(\'#ddlClosetollPlazaList\').val(options[1]);\r\n\r\n    });\r\n\r\n\r\n</script>\r\n\r\n<div class=\"q-container\" ng-app=\"uigridTransaction\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>FasTag Violation Transaction</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s4 tran-count-details\">\r\n\r\n                <div class=\"validate_btnHeader\">  Audit Transaction:  <label id=\"lblValidateTrans\" class=\"q-font-green w3-large\">0</label> </div>\r\n                ");
            // The List and Filter labels carry the tran-list and tran-filter classes, which the
            // carousel script binds to turn to panel 1 or panel 0.
            WriteLiteral(@"<div class=""validate_btnHeader"">  Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label> </div>
            </div>

            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <form method=""post""");
            // With zero attribute values, each Begin/End pair emits the attribute name with an
            // empty value, so the form gets asp-controller="" and asp-action="" as plain text. The
            // form has no submit button, and results come only from the AJAX call started by
            // Search.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4774, "\"", 4791, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 4792, "\"", 4805, 0);
            EndWriteAttribute();
            // The hidden attribute keeps the plaza row out of view unless the ready handler's
            // ProjectTypeID test calls show on it. ddlClosetollPlazaList starts with only the
            // value-0 placeholder until BindPlaza fills it.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container panelGeneral\" style=\"background:#252a30;border:1px solid #1c1f22; padding:10px\">\r\n\r\n                    <div id=\"DivPlaza\" hidden class=\"w3-row\" style=\"border:2px gray solid !important;padding:3px;\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <label>Plaza Name<span style=\"color:red;\">*</span></label>\r\n                            </div>\r\n                            <div class=\"w3-col s8\">\r\n                                <select id=\"ddlClosetollPlazaList\" style=\"display:none\">\r\n                                    <option value=\"0\">-Plaza List-</option>\r\n                                </select>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"w3-row\" style=\"border:2px gray solid !important;padding:3px;margin-top:10px;\">\r\n                        <div class=\"w3-col s3\">\r");
            // Date inputs hold their value as yyyy-mm-dd. GetCurrentSystemDate writes that format,
            // and IsValidControl relies on it when it compares the two dates as strings.
            WriteLiteral(@"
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


                        <div class=""w3-col s3"" style=""width:");
            // The RealTime checkbox and the two time blocks share one row; both time blocks start
            // with display none, and the checkbox handler toggles them together.
            WriteLiteral(@" 578px;margin-top: -26px;margin-left: 710px;"">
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
");
            // step 1.0 lets the time inputs hold seconds, matching the hh:mm:ss value the RealTime
            // handler writes; with the default step of 60 the browser offers whole minutes only.
            WriteLiteral("                                    <input type=\"time\" id=\"txtFromTime\" maxlength=\"50\" step=\"1.0\"");
            // An empty required or autofocus attribute still takes effect, because both are
            // boolean HTML attributes and their presence alone counts.
            BeginWriteAttribute("required", " required=\"", 7976, "\"", 7987, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 8007, "\"", 8019, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                </div>\r\n                            </div>\r\n\r\n                            <div class=\"w3-col s3\" id=\"divToTime\" style=\"margin-left: 40px;display: none;\">\r\n                                <div class=\"w3-row\">\r\n                                    <div class=\"w3-col s6\">\r\n                                        <label class=\"lblNoStyle\" style=\" padding-top: 3px;padding-left: 19px;font-size: 13px;font-weight: bold !important;\">To Time </label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input type=\"time\" id=\"txtToTime\" maxlength=\"50\" step=\"1.0\" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 8745, "\"", 8757, 0);
            EndWriteAttribute();
            // text-transform only changes how the vehicle number looks. SearchViolationTransaction
            // sends the value in whatever case it was typed, limited to 15 characters by
            // maxlength.
            WriteLiteral(@" style=""width: 100px;margin-left: 10px;"">
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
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
                            <div class=""w3-");
            // The Annual Pass checkbox is read as a boolean in SearchViolationTransaction and sent
            // as 1 when checked and 0 otherwise; the tag ID box allows up to 24 characters.
            WriteLiteral(@"col s8"">
                                <input type=""text"" id=""txtTagId"" maxlength=""24"" style=""width:180px;"" />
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
                                    <input id=""chkAnnualPass"" class=""w3-check"" type=""checkbox"" style=""width:14px"">
                                </div>
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                      ");
            // The Reset button fires the form's reset event handled further down; Search is type
            // button, so it only runs its click handler and never submits the form.
            WriteLiteral(@"  <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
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
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-");
            // ng-if removes the grid element entirely while the data is empty and shows the
            // watermark div instead, so the grid is rebuilt once reloadData puts rows into
            // gridOptions.data.
            WriteLiteral(@"grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>

        <!--------TRANSACTION DETALIS AREA-------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            ");
#line 211 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
       // Renders the ViolationTransactionDetails view synchronously into the third carousel cell,
       // the panel a grid row click turns to. The call goes through the injected Html helper,
       // which is set before ExecuteAsync runs.
       Write(Html.Partial("ViolationTransactionDetails"));

#line default
#line hidden
            // getMonth is zero-based, hence the +1, and slice(-2) pads the values, so month index
            // 2 and day 5 give '03' and '05'. The reset handler defers its work with setTimeout
            // because the reset event fires before the browser restores default values; dates set
            // synchronously would be cleared straight afterwards. Cell height is set once at load
            // to the window height minus 150 pixels.
            WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n</div>\r\n\r\n\r\n<script>\r\n    function GetCurrentSystemDate() {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    }\r\n    $(\'form\').on(\'reset\', function (e) {\r\n        setTimeout(function () {\r\n            GetCurrentSystemDate(); $(\'#divFromTime\').css(\"display\", \"none\");\r\n            $(\'#divToTime\').css(\"display\", \"none\");\r\n            $(\'#chkRealTime\').removeAttr(\'checked\'); }) });\r\n    var windHeight = $(window).height();\r\n    $(\".carousel__cell\").css({ \"height\": windHeight - 150 + \"px\", \"transition\": \"height 1s ease-in-out\" });\r\n\r\n\r\n    /*****************************************************************************/\r\n    /*change div view / flip */\r\n    /****");
            // cellCount is fixed at 3 to match the filter, grid and details cells. selectedIndex
            // is shared state that every handler sets before it calls rotateCarousel or
            // changeCarousel, and etcTransactionList keeps the last search result for the details
            // view.
            WriteLiteral(@"*************************************************************************/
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
    function rotateCarousel() {
        rot");
            // Pushes the ring back by radius, then turns it by -theta times selectedIndex. With
            // theta at 120, index 1 gives rotateY(-120deg) and brings the cell placed at +120
            // degrees to the front. theta and radius are set only in changeCarousel, so
            // changeCarousel must run before the first rotation. previous-button decrements with
            // no lower bound, and next-button jumps straight to index 2.
            WriteLiteral(@"ateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
                cell.style.opacity");
            // Places each of the first cellCount cells at theta*i degrees and pushes it out by
            // radius, the apothem of a regular polygon whose side is the cell size. For a carousel
            // 1200 px wide, radius = round(600 / tan(60°)) = round(346.4) = 346. Sizes are read
            // once at load, so resizing does not recompute them. BindTransactionview runs inline
            // here, which defines the Angular module before ng-app is bootstrapped on page load.
            WriteLiteral(@" = 1;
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
        if (status == true) status = DateCompare(""t");
            // Each rule runs only while status is still true, so the first failing rule shows its
            // message and the rules after it are skipped. The plaza check is reached only when
            // every date rule has passed.
            WriteLiteral("xtFromDate\", \"txtToDate\", \"To date should not be less than from date\");\r\n          if (status == true) {\r\n            if (");
#line 364 "D:\TMS_Core_APP\tms-webapp\Areas\FasTag\Views\ViolationTransaction\Index.cshtml"
           // Uses the same session value as the ready handler, so a plaza is required exactly when
           // the plaza row was shown.
           Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // Dates in yyyy-mm-dd form compare correctly as strings, because year, month and day
            // are fixed-width and run from largest to smallest unit. The span check converts the
            // millisecond difference to whole days: a 32-day span gives 32 × 86,400,000 ms, and
            // floor gives 32, which is over 31 and rejected, while 31 days passes. These two
            // checks run even when status is already false, and that false status is still
            // returned.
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

    //Function for Search Violation Transaction on search button click after filter on UI
    function SearchViolationTransaction() {
        var fromTime = $(""#txtFromTime"").val();
        var ToTime = $(""#txtToTime"").val();
        ");
            // With RealTime checked, a space and the hh:mm:ss time are appended to each date.
            // Without it, only the dates are sent, and isRealTime goes to the server as false.
            WriteLiteral(@"var startDate;
        var endDate;
        var isRealTime = $('#chkRealTime').prop('checked');
        if ($(""#chkRealTime"").prop(""checked"") == true) {
            startDate = $(""#txtFromDate"").val() + "" "" + fromTime;
            endDate = $(""#txtToDate"").val() + "" "" + ToTime;
        }
        else {
            startDate = $(""#txtFromDate"").val();
            endDate = $(""#txtToDate"").val();
        }
        var AnnualPasstxt = $('#chkAnnualPass').prop('checked');
        var objData = {
            PlazaID: $(""#ddlClosetollPlazaList"").val(),
            StartDate: startDate,
            EndDate: endDate,
            VRN: $(""#txtVehicleNo"").val(),
            TagID: $(""#txtTagId"").val(),
            AnnualPass: (AnnualPasstxt == true ? 1 : 0)
        };

        FindViolationTransaction(objData, ""/FasTag/ViolationTransaction/SearchViolationTransaction"", isRealTime);
    }


    //Function for search Violation transactions
    function FindViolationTransaction(objData, url, isReal");
            // jQuery encodes the nested objData as bracketed form keys such as objData[PlazaID],
            // which ASP.NET Core model binding can map onto a parameter named objData. beforeSend
            // dims the page and turns off pointer events, so no second search can be clicked while
            // the request is open; error and complete restore both settings.
            WriteLiteral(@"Time) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData, 'isRealTime': isRealTime }),
            beforeSend: function () { $("".loader"").show(); $(""body"").css({ ""opacity"": ""0.8"", ""pointerEvents"": ""none"" });},
            success: function (Result) {
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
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
            // An empty JSON array also lands in this else branch, because [] != "" is false under
            // JavaScript's loose comparison, and the carousel turns back to the filter panel. A
            // non-empty result is stored in etcTransactionList before the turn to panel 1.
            // TextBoxFocus runs after either branch.
            WriteLiteral(@"        selectedIndex = 0;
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
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
    try {
        app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

            if (false) {
                Message(""No data or connection available"", """", 2000);

            } else {
                var jsonData = JSON.stringify(Dataset);
                var DataInArra");
            // Registers the uigridTransaction module and its TransactionCtrl; ng-app on the page
            // container then creates the controller, which closes over the Dataset passed in.
            // Later searches reach the grid through the controller's reloadData instead of calling
            // this again. The stringify and parse round trip gives DataInArray its own copy of
            // Dataset.
            WriteLiteral(@"y =$.parseJSON(jsonData);
                var Columns = [];
                var columnMenu = true;
                Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                $scope.gridOptions = {
                    enableRowSelection: true,
                    enableSelectAll: false,
                    showGridFooter: false,
                    paginationPageSizes: [10, 25, 75],

                      columnDefs: [
                          { field: 'FastagTransactionNumber', displayName: 'Fastag Trxn Number', cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""ViolationTransactionDetails(row.entity)"" title=""Click to view transaction detail"" class="""" style=""color:var(--q-green);font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.FastagTransactionNumber}}</span>', enableColumnMenu: false, width: '15%' },
                          { field: 'TransDateTime', displayName: 'Trxn ");
            // Each columnDefs field must match a property name in the JSON rows for its cell to
            // show data. The first column's template makes the transaction number clickable and
            // passes that row's object to ViolationTransactionDetails.
            WriteLiteral(@"Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '' , width: '14%' },
                          { field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                          { field: 'TID', displayName: 'TID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                          { field: 'TagClass' , displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                          { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '10%' },
                          { field: 'TcClassName', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.TcClassName == ");
            WriteLiteral(@"Null"" >No Class</div><div ng-if=""row.entity.TcClassName != Null"">{{row.entity.TcClassName}}</div>', width: '10%' },
                          { field: 'MapperClass', displayName: 'Mapper Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.MapperClass == Null"" >No Class</div><div ng-if=""row.entity.MapperClass != Null"">{{row.entity.MapperClass}}</div>', width: '10%' },
                          { field: 'AuditClass', displayName: 'Audit Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AuditClass == Null"" >No Class</div><div ng-if=""row.entity.AuditClass != Null"">{{row.entity.AuditClass}}</div>', width: '10%' },                         
                          { field: 'LaneID', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                          { field: 'VRN', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: ''");
            // enableSorting lets users sort by clicking a header, and onRegisterApi stores the
            // grid API on the scope as grid1Api.
            WriteLiteral(@", width: '9%' },
                         // { field: 'AVCTransactionNumber' , displayName: 'AVC Trans No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                         // { field: 'NoOfAxle' , displayName: 'AVCAxleCount', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                        ],

                    enableSorting: true,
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
                    $scope.refre");
            // $scope.$apply is needed because reloadData is called from the jQuery AJAX callback,
            // outside Angular's digest; without it the grid would not show the new rows until some
            // other Angular event ran. ViolationTransactionDetails turns to panel 2 and passes the
            // whole last result along with the clicked row. Any exception it raises is swallowed,
            // leaving the carousel on the details panel.
            WriteLiteral(@"sh = true;
                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
                };

                //Function for get transaction details from Grid from selected row
                $scope.ViolationTransactionDetails = function (row) {
                    try {
                        selectedIndex = 2;
                        changeCarousel();
                        $(""#lblEtcValidate"").removeAttr(""hidden"");
                        ShowViolationTransactionDetails(etcTransactionList, row);
                    } catch (e) {
                    }
                }


                //--Export button in grid view.
                $scope.export = function (elem) {
                    confirmDialog(""Do you want to export data?"", (ans) => {
                        if (ans) {
                       ");
            // After the user confirms, builds an HTML table string that a spreadsheet program
            // opens as an .xls file. plazaDetail[0] from GetPlazaDetailForReport supplies the
            // caption and the Printed By text, so that call must return at least one entry.
            WriteLiteral(@"     var CurrentDate = new Date();
                            var ColumnCount = 1;
                            var tempColumn = []; var HideColumns = [];
                            var TableHeading = $(""#heading"").html();
                            var plazaDetail = GetPlazaDetailForReport();
                            var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                            //header
                            result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</");
            // Columns are chosen by position, not by name. ColumnCount counts the keys of the
            // first row in their enumeration order, and a key is shown only when ',n,' is not
            // found in HideColumns: position 6 is shown because ',6,' is absent, while position 5
            // is hidden. The commas around the number keep ',1,' from matching inside ',11,'.
            // Changing the number or order of properties the server returns changes which columns
            // appear.
            WriteLiteral(@"b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                            result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                            result += `<tr>`;
                            result += `</tr>`;
                            ColumnCount = 0;
                            HideColumns = "",0,1,2,3,4,5,7,8,11,12,13,14,15,16,17,18,20,21,22,23,24,25,26,27,28,29,30,31,32,33,35,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57"";

                            for (var key in $scope.users[0]) {
                                if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                    //result += `<th>${key}</th>`;
              ");
            // A few keys get readable header text; every other shown key uses its raw property
            // name as the header.
            WriteLiteral(@"                      if (key == ""FastagTransactionNumber"") {
                                        result += `<th>Fastag Trxn Number</th>`;
                                    }
                                    else if (key == ""TransDateTime"") {
                                        result += `<th>Trxn Date Time</th>`;
                                    }
                                    else if (key == ""LaneID"") {
                                        result += `<th>Lane</th>`;
                                    }
                                    else if (key == ""VRN"") {
                                        result += `<th>Vehicle No</th>`;
                                    }
                                    else if (key == ""TcClassName"") {
                                        result += `<th>TC Class</th>`;
                                    }
                                    else {
                                        result += `<th>${key}</th>`;
         ");
            // Every row is read with the first row's keys, so all rows are expected to share the
            // same properties. The transaction number is written as =TRIM("...") so that a
            // spreadsheet evaluating the cell shows it as text instead of turning a long digit
            // string into a number. Null values become empty cells.
            WriteLiteral(@"                           }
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
                                        if (key == ""FastagTransactionNumber"") {
                                            result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`;
                                        }
                                        else {
                                            result += $scope.users[i][key] == null ? `<td></td>` : `<td>${$scope.users[i][key]}</td>`;
                                     ");
            // The footer counts every row in $scope.users, which is the full search result, not
            // just the grid page on screen.
            WriteLiteral(@"   }
                                    }
                                    // result += `<td>${$scope.users[i][key]}</td>`;
                                    ColCount++;
                                }
                                result += `</tr>`;
                            }
                            //footer
                            result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='10'>Total Records: ${$scope.users.length}</td></tr>`;
                            result += `</table> </div>`;
                            // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));

                            var today = new Date();
                            today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                            /");
            // An anchor with a data URI and a download attribute makes the browser save the string
            // as a file without a server round trip. The file name joins the heading text, the day
            // as dd-mm-yyyy and the local time with colons turned into dots, so '10:05:30' becomes
            // '10.05.30', because colons are not allowed in Windows file names. The outer catch
            // only covers errors thrown while registering the controller, not errors thrown later
            // when Angular runs it.
            WriteLiteral(@"/  new Date().toLocaleString();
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
        /// The Razor view activator fills these RazorInject properties before ExecuteAsync runs.
        /// Html is the helper that the partial call above goes through.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
