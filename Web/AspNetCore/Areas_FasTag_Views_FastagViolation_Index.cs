/*
 * Renders a page where the user picks a date range, posts it to the violation transaction search
 * endpoint, and sees the returned rows in a grid that can be exported as CSV. ExecuteAsync writes
 * the markup and inline scripts in one pass. On load, the scripts set both date inputs to today,
 * lay out a three-face rotating carousel with the filter form on face 0 and the grid on face 1,
 * and register the AngularJS grid controller with no rows. Search runs the validation chain and
 * then posts the range. A non-empty JSON result goes into the controller's reloadData, and the
 * carousel turns to the grid.
 */
#pragma warning disable 1591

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
    #line 1 "C:\MIVENIX_FEB-2024\tms_etc\tms-webapp\Areas\FasTag\Views\FastagViolation\Index.cshtml"

#line default
#line hidden
#nullable restore
    /// <summary>
    /// Records a SHA1 checksum and the app-relative path of the view source, which the Razor
    /// hosting layer uses to tie this page class to its .cshtml file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8d93ba819b4becadbc74ad84b3c761015c891e76", @"/Areas/FasTag/Views/FastagViolation/Index.cshtml")]
    public class Areas_FasTag_Views_FastagViolation_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in document order with no awaits, which is why warning 1998 (an
        /// async method without await) is silenced around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"
");
#nullable restore
#line 3 "C:\MIVENIX_FEB-2024\tms_etc\tms-webapp\Areas\FasTag\Views\FastagViolation\Index.cshtml"
  
    // Set before the body is written, so the body renders inside the shared layout.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // On document ready, the date inputs are filled and the Search click is wired.
            // SearchTrxnDtl runs only when IsValidControl returns true. The ng-app attribute names
            // the module that BindTransactionview registers further down. The loader div with id
            // loader starts hidden.
            WriteLiteral(@"
<style>
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentPageName(4);
        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchTrxnDtl();
                }
            }
        });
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
                <div id=""heading""><strong>Violation Transaction</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
         ");
            // lblTotalTrans is filled with the result length after a successful search. lblList
            // stays hidden until then, so the List link to the grid face appears only once there
            // is data. The Filter link turns back to face 0.
            WriteLiteral(@"       Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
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
            // The two numbers are positions of the attribute's prefix and suffix in the view
            // source. The zero says no value parts follow, so this pair writes the attribute with
            // empty quotes.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2268, "\"", 2285, 0);
            EndWriteAttribute();
            // Written the same way as asp-controller, giving an empty asp-action attribute on the
            // form.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2286, "\"", 2299, 0);
            EndWriteAttribute();
            // The form is never posted by the page's script, because Search is a plain button.
            // Inputs of type date return their value as yyyy-mm-dd, which is the form
            // IsValidControl and the export code parse.
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container panelGeneral\" style=\"background:#252a30;border:1px solid #1c1f22; padding:10px\">\r\n\r\n                    <div class=\"w3-row\" style=\"border:2px gray solid !important;padding:3px;margin-top:10px;\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"date\" id=\"txtFromdate\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-col s4\">\r\n                                <l");
            // Reset is a native form reset, which the form's reset handler follows by writing
            // today's date back. Search has type button, so clicking it does not submit the form;
            // the click is handled only by the ready handler.
            WriteLiteral(@"abel>To Date<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtTodate"" required />
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->
        <div ");
            // The Export span reaches the controller's scope through
            // angular.element(this).scope(), so export runs with the current $scope.users. The
            // grid element exists only while the data has rows; otherwise the watermark div is
            // shown.
            WriteLiteral(@"class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div class=""heading"">
                    <div class=""w3-row"">
                        <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-20px;"">  Export <i class=""fa fa-file-excel-o""></i> </span>
                    </div>
                </div>
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromdate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).sl");
            // Builds yyyy-mm-dd by prefixing a zero and keeping the last two characters. For
            // example, getMonth() 2 gives '0'+3 = '03', which stays '03', and day 15 gives '015',
            // which becomes '15'. The reset handler defers the refill with setTimeout so it runs
            // after the browser has cleared the fields. Each carousel cell is sized to the window
            // height minus 150, so a 900px window gives 750px cells.
            WriteLiteral(@"ice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtTodate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var");
            // The click handlers map Filter, List and Validate to faces 0, 1 and 2. rotateCarousel
            // turns the whole carousel by theta times the index, negated. With three cells, theta
            // is 120, so face 1 gives rotateY(-120deg) after pulling the carousel back by radius.
            // The transaction count is visible only when a face other than the filter is shown.
            WriteLiteral(@" rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    $('.previous-button').click(function () {
        selectedIndex--
        rotateCarousel");
            // Next jumps straight to face 2 rather than stepping. changeCarousel runs immediately
            // at script load. It sets theta to 360/3 = 120 and radius to
            // round((width/2)/tan(pi/3)); a 1200px carousel gives 600/1.732, which is about 346px.
            // Each of the first three cells is rotated to i*theta and pushed out by radius, and
            // any further cells are made transparent. The final rotateCarousel aligns the view
            // with selectedIndex.
            WriteLiteral(@"();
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
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    BindTransactionview([], []); //null for first");
            // Registers the module and controller with an empty data set, so the grid controller
            // exists before a search has run. IsValidControl runs each check only while status is
            // still true, so the first failing check shows its message and the rest are skipped.
            // The day count is floor(milliseconds apart / 86,400,000). A range 31 days apart
            // passes, while 32 days apart shows the alert, moves focus to From date and fails.
            WriteLiteral(@" time page load Grid


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromdate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtTodate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromdate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtTodate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromdate"", ""txtTodate"", ""To date should not be less than from date"");

        if (status == true) {
            var timeDiff = new Date($(""#txtTodate"").val()) - new Date($(""#txtFromdate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 31) {
                Message(""From date and To date difference between in 30 days"", ""Alert"");
                $(""#txtFro");
            // SearchTrxnDtl sends both dates as the raw yyyy-mm-dd strings. SearchTransaction
            // posts them form-urlencoded under objData, which jQuery serialises as
            // objData[StartDate] and objData[EndDate], and it expects JSON back. Before the
            // request is sent, the body is dimmed and pointer events are turned off so the page
            // cannot be clicked while the request runs.
            WriteLiteral(@"mdate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        return status;
    }

    //Function for Search Etc Transaction on search button click after filter on UI
    function SearchTrxnDtl() {
        var objData = {            
            StartDate: $(""#txtFromdate"").val(),
            EndDate: $(""#txtTodate"").val(),           
        };

        SearchTransaction(objData, ""/FasTag/FastagViolation/SearchTransaction"");
    }


    //Function for search transactions from Lane Transaction table
    function SearchTransaction(objData, url) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            //beforeSend: function () {  },
            beforeSend: function () { $("".loader"").show(); $(""body"").css({ ""opacity"": ""0.8"", ""po");
            // Result != "" uses loose comparison, so an empty array also counts as equal to "" and
            // falls into the No record found branch. A non-empty result replaces the grid data, is
            // kept in etcTransactionList, and turns the carousel to face 1 through changeCarousel.
            // It also sets the count and reveals the List link. TextBoxFocus runs after either
            // branch.
            WriteLiteral(@"interEvents"": ""none"" });},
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
                    selectedIndex = 0;
                    rotateCarousel();
                } TextBoxFocus();
            },
            //complete: function () {
            //},
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + d");
            // complete runs after both success and error; it hides #loader and restores opacity
            // and clicks. BindTransactionview creates the uigridTransaction module with the
            // ui.grid, pagination and move-columns modules, then registers TransactionCtrl. If
            // that throws, the catch at the end shows No data found for 12000 ms.
            WriteLiteral(@"ata + status);
            },
            complete: function () {
                $(""#loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            }
        });
    }


    //Function for Transaction for Grid View
    function BindTransactionview(Dataset) {
    var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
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
   ");
            // The Dataset is passed through JSON.stringify and then parsed back, giving a separate
            // plain copy of the rows. Row selection is enabled, select-all is disabled, and the
            // page size can be 10, 25 or 75.
            WriteLiteral(@"                 enableRowSelection: true,
                    enableSelectAll: false,
                    showGridFooter: false,
                    paginationPageSizes: [10, 25, 75],

                      columnDefs: [
                          { field: 'FastagTrxnNumber', displayName: 'Fastag Trxn Number', cellTemplate: '', enableColumnMenu: false, width: '16%' },                       
                          { field: 'VehicleNo', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                          { field: 'Lane', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                          { field: 'DateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '' , width: '15%' },
                          { field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '19%'");
            // The AVCClass cell template switches between the literal No Class and the bound
            // value. onRegisterApi keeps the grid API on the scope as grid1Api. users holds a
            // concat() copy of the parsed array, and gridOptions.data points at that same array.
            WriteLiteral(@" },
                          { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                          { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass == Null"" >No Class</div><div ng-if=""row.entity.AVCClass != Null"">{{row.entity.AVCClass}}</div>', width: '11%' },                         
                        ],

                    enableSorting: true,
                    onRegisterApi: function (gridApi) {
                        $scope.grid1Api = gridApi;
                    }
                };

                $scope.users = DataInArray.concat();
                $scope.gridOptions.data = $scope.users;

               $scope.reloadData = function (jsonData)");
            // reloadData is called from a jQuery AJAX callback, which runs outside Angular's
            // digest. The $apply call is what makes the grid pick up the new rows at once.
            // Pagination controls are enabled only when the row count is greater than pageSize.
            WriteLiteral(@" {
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

                //--Export button in grid view.
                $scope.export = function (elem) {
                    confirmDialog(""Do you want to export data?"", (ans) => {
                        if (ans) {
                            var CurrentDate = new Date();
                            var ColumnCount = 1;
                            var tempColumn = []; var HideColumns = [];
                            var TableHeading = $(""#heading"").html();
                            var plazaDetail = GetPlazaDeta");
            // The export runs only after confirmDialog answers yes. Its header rows take plaza
            // name, address, phone and printed-by from the first entry of GetPlazaDetailForReport.
            // The From date is turned from yyyy-mm-dd into dd-mm-yyyy and the To date into
            // dd/mm/yyyy, and the printed time is formatted with toLocaleString. Commas in the
            // template strings place each label and value in its own CSV column.
            WriteLiteral(@"ilForReport();
                            var FromDate = $(""#txtFromdate"").val();
                            var test = FromDate.split(""-"");
                            var StrtDate = test[2] + '-' + test[1]+'-' + test[0];

                            var ToDate = $(""#txtTodate"").val();
                            var test1 = ToDate.split(""-"");
                            var EndDate = test1[2] + '/' + test1[1] + '/' + test1[0];

                            var result = ``;
                            result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                            result += `` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date : , ${CurrentDate.toLocaleString(""IN"")},,Total Records : ,${$scope.users.length} \n`;
                            result += `,,From Date : ,` + StrtDate + `,,To Date : , ` + EndDate + `,,\n`;
                            result");
            // Column positions are counted over the keys of the first row in their enumeration
            // order, and positions 0 to 6 and 15 are left out. Wrapping every index in commas
            // keeps a lookup such as ",1," from matching inside ",15,". The separator is empty for
            // the first cell that gets written. The DateTime key is renamed Trxn Date Time in the
            // header, and every other key is written as it is.
            WriteLiteral(@" += `,,,\n`;
                            ColumnCount = 0;
                            HideColumns = "",0,1,2,3,4,5,6,15,"";

                            var isFirstCell = true; var cellValue = '';
                            var separator = ',';

                            for (var key in $scope.users[0]) {
                                if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                    if (isFirstCell == true)
                                        separator = '';
                                    else
                                        separator = ',';
                                    if (key == ""DateTime"") {
                                        result += separator + `Trxn Date Time`;
                                    }
                                    else {
                                        result += separator + `${key}`;
                                    }
                                    isFirstCell = false;
  ");
            // Each row is walked with the first row's keys and the same position count. This keeps
            // the body columns lined up with the header whatever order later rows hold their keys
            // in.
            WriteLiteral(@"                              }
                                ColumnCount++;
                            }
                            //body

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
                                        if (key == ""FastagTrxnNumber"") {
                                            cellValue = $scope.users[i][key];
                                  ");
            // A FastagTrxnNumber is written as the formula =TRIM("value"), so a spreadsheet reads
            // it as text; a value loosely equal to 0 gives an empty cell. A null AVCClass prints
            // No Class, matching the grid. The footer date uses padStart to give dd-mm-yyyy.
            WriteLiteral(@"          result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                        }
                                        else if (key == ""AVCClass"") {
                                            cellValue = $scope.users[i][key];
                                            if (cellValue == null) { result += separator+ `No Class`; }
                                            else { result += separator + cellValue; }
                                        }
                                        else {
                                            result += separator + `${$scope.users[i][key]}`;
                                        }
                                        isFirstCell = false;
                                    }
                                    ColCount++;
                                }
                            }
                            //footer
                            var today = new Date();
                 ");
            // The CSV is URI-encoded into a data:text/csv link on an anchor that is never added to
            // the page, and clicking it starts the download. The file name joins the heading text,
            // the date and the local time, with each colon replaced by a dot, so 10:05:07 becomes
            // 10.05.07.
            WriteLiteral(@"           today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                            //  new Date().toLocaleString();
                            let a = document.createElement('a');    // define a as anchor tag.
                            a.href = ""data:text/csv,"" + encodeURIComponent(result);
                            var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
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
        Mes");
            // Closes the catch of BindTransactionview and the script block, ending the page
            // output.
            WriteLiteral("sage(\"No data found\", \"alert\", 12000);\r\n    }\r\n}\r\n\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// Filled in by the Razor view activator before ExecuteAsync runs; default! only covers the
        /// time before injection. It serves model expressions for tag helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected URL helper for building links from routes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected helper for invoking view components.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected helper for writing values as JSON into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        #nullable disable
        #nullable restore
        /// <summary>
        /// Injected HTML helper bound to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
        #nullable disable
    }
}
#pragma warning restore 1591
