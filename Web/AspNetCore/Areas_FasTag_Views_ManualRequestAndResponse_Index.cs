/*
 * Renders the Manual Request And Response page. ExecuteAsync writes the page's markup and embedded
 * script, in a fixed order, into the shared layout. In the browser, the script sets both date
 * fields to today and runs the client checks. If they pass, it posts the dates, vehicle number and
 * tag ID to /FasTag/ManualRequestAndResponse/ManualRequestResponse. Returned JSON rows go into an
 * AngularJS ui-grid controller and their count goes into the header, and a three-face CSS carousel
 * turns from the filter form to the grid. The grid's export builds a CSV with a plaza header and
 * downloads it.
 */
#pragma checksum "/Areas/FasTag/Views/ManualRequestAndResponse/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "409fd7d11565f36a0e1d37fc9495b2a164e6d473"
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
namespace AspNetCore
{
    #line hidden
    #line 2 "/Areas/FasTag/Views/ManualRequestAndResponse/Index.cshtml"
    using Microsoft.AspNetCore.Http.Extensions;
    

#line default
#line hidden
    /// <summary>
    /// Records a SHA1 hash and the path of the .cshtml source, so the Razor runtime can tell
    /// whether this class still matches that file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"409fd7d11565f36a0e1d37fc9495b2a164e6d473", @"/Areas/FasTag/Views/ManualRequestAndResponse/Index.cshtml")]
    public class Areas_FasTag_Views_ManualRequestAndResponse_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<global::System.Object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await, which is why warning 1998 is switched off around it. The response is
        /// the concatenation of the writes in call order, so a string split across two calls (such
        /// as "&lt;label" then "&gt;To Date") is harmless as long as the order stays intact.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
            // Setting Layout makes everything written below the body of the shared layout page
            // rather than a standalone document.
            Layout = "~/Views/Shared/_Layout.cshtml";

            // The ready handler fills both dates with today before calling IsValidControl, so the
            // date checks normally pass and today's records are requested as soon as the page
            // opens. The #heading text written here is reused later as the CSV title and file
            // name. lblTotalTrans receives the row count and lblList stays hidden until a
            // non-empty result arrives. The Filter and List header labels turn the carousel to
            // faces 0 and 1.
            WriteLiteral("\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n       // alert(\'hello\');\r\n        GetCurrentSystemDate();\r\n            if (IsValidControl() == true) {\r\n                {\r\n                    ManualRequestResp();\r\n                }\r\n            }\r\n     \r\n        $(\"#txtVehicleNo\").keypress(function (event) {\r\n            ValidateSplChar(\"txtVehicleNo\", \"Special characters not allowed\", event);\r\n        });\r\n\r\n     \r\n    });\r\n\r\n</script>\r\n\r\n<div id=\"divTransDtl\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n<div class=\"q-container\" ng-app=\"uigridTransaction\"  style=\"margin-left:2px\">\r\n    <div class=\"q-container\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <div class=\"heading\">\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-col s4\">\r\n                    <div" +
                " id=\"heading\"><strong>Manual Request And Response</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n                </div>\r\n                <div class=\"w3-col s4 tran-count-details\">\r\n                    Total Transaction:  <label id=\"lblTotalTrans\" class=\"q-font-green w3-large\"></label>\r\n                </div>\r\n                <div class=\"w3-col s4\">\r\n                    <div class=\"validate_btnHeader tran-list\"><label id=\"lblList\" hidden>List    |</label></div>\r\n                    <div class=\"validate_btnHeader tran-filter\">Filter    |</div>\r\n                </div>\r\n\r\n            </div>\r\n        </div>\r\n        <div class=\"w3-padding\"></div>\r\n        <div class=\"carousel\">\r\n            <div class=\"carousel__cell\">\r\n\r\n                <form method=\"post\"");
            // Zero attribute values are passed, so this writes the literal text asp-controller=""
            // with no URL resolved. The data request does not depend on the form's target, because
            // the script sends it with AJAX.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2401, "\"", 2418, 0);
            // Writes the closing quote that BeginWriteAttribute left open.
            EndWriteAttribute();
            // The AJAX call later sends a url-encoded body, so this enctype does not shape that
            // request.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // Like asp-controller above, this is written with an empty value and resolves no
            // action.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2449, "\"", 2462, 0);
            EndWriteAttribute();
            // A date input's value is always in yyyy-MM-dd form, which is the form
            // GetCurrentSystemDate writes and the export later splits on "-".
            WriteLiteral(@" id=""frmValidateTransaction"">
                    <div class=""w3-container"">
                        <div class=""w3-row"">
                            <div class=""w3-col s3"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label>From Date<span style=""color:red;"">*</span></label>
                                        <span class=""editIcon  fafa-edit""></span>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-col s3"">
                                <div class=""w3-row"">
                                    <div class=""w3-col s4"">
                                        <label");
            // The Tag ID box allows 30 characters and is posted as TagID, and a blank box is sent
            // as an empty string.
            WriteLiteral(@">To Date<span style=""color:red;"">*</span></label>
                                        <span class=""editIcon  fafa-edit""></span>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                    </div>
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
                        <br />
                        <div class=""w3-co");
            // text-transform only changes how the vehicle number is displayed. The value read by
            // ManualRequestResp, and posted as REGNUMBER, keeps the case the user typed.
            WriteLiteral(@"ntainer"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-col s4"">
                                        <label>Vehicle No.</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtVehicleNo"" maxlength=""30"" style=""text-transform: uppercase; width: 170px"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s5 w3-right"">
                            <div class=""download_report"">
                            </div>
                            <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                            <button type=""button"" id=""btnGenerateRepo");
            // The Generate button is type "button", so clicking it never submits the form. The
            // grid face holds the TransactionCtrl scope that the Export span and the AJAX success
            // handler both reach through angular.element(...).scope(). The ui-grid renders only
            // while the data has rows, and the watermark shows when it has none.
            WriteLiteral(@"rt"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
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
");
            // GetCurrentSystemDate pads month and day by prefixing "0" and keeping the last two
            // characters. For example, month index 2 gives "03", and day 12 gives "012", which
            // becomes "12". The browser fires the reset event before it clears the fields, so the
            // setTimeout defers refilling the dates until after the reset. Each carousel cell is
            // sized to the window height minus 150; a 900 px window gives 750 px.
            WriteLiteral(@"                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>


        </div>
    </div>
</div>




    <script>


    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /***********");
            // The carousel's shared state is as follows. selectedIndex is the face turned to the
            // front, cellCount fixes the ring at three faces, and theta and radius stay undefined
            // until changeCarousel computes them. etcTransactionList keeps the last non-empty
            // result. The Filter, List and validate selectors map to faces 0, 1 and 2.
            WriteLiteral(@"******************************************************************/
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
        rota");
            // rotateCarousel turns the ring by minus theta per face; with theta 120, face 1 gives
            // -120deg. The translateZ(-radius) pulls the ring back so the front face sits in the
            // screen plane. The transaction count is visible only on faces past the filter form.
            // changeCarousel runs at once here, because radius and theta must exist before any
            // rotation is applied.
            WriteLiteral(@"teFn = isHorizontal ? 'rotateY' : 'rotateX';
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
                cell.style.opacity ");
            // Each visible cell is turned to its own angle and pushed out by radius. A 1200 px
            // wide carousel gives radius round(600 / tan(60°)) = 346, so cell 0 gets rotateY(0deg)
            // translateZ(346px) and cell 1 gets rotateY(120deg). BindTransactionview runs inline
            // during page load, which registers the uigridTransaction module before AngularJS
            // bootstraps the ng-app element. In IsValidControl, status stays true only while each
            // check returns true, and the first failing check skips every later one.
            WriteLiteral(@"= 1;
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
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFro");
            // ManualRequestResp reads the four fields as strings, so blank vehicle or tag boxes
            // are posted as empty strings. jQuery serialises the nested object as
            // objData[StartDate]=..., which MVC model binding can map to a parameter named
            // objData. Because dataType is json, Result arrives already parsed.
            WriteLiteral(@"mDate"", ""txtTodate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtTodate"", ""To date should not be less than from date"");
        //if (status == true) status = RequiredValue(""txtTagNo"", ""Tag Id required"");
    
        return status;
    }



    //Function for Request and Response
    function ManualRequestResp() {
        var objData = {
            StartDate: $(""#txtFromDate"").val(),
            EndDate: $(""#txtToDate"").val(),
            REGNUMBER: $(""#txtVehicleNo"").val(),
            TagID: $(""#txtTagNo"").val(),


        };

        ManualRequestResponse(objData, ""/FasTag/ManualRequestAndResponse/ManualRequestResponse"");
    }


    function ManualRequestResponse(objData, url) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            /");
            // An empty array fails Result != "", because [] compares equal to "". So zero rows
            // shows "No record found" and returns to the form. A non-empty array replaces the grid
            // data, rebuilds the carousel geometry, turns to the grid face and shows the count.
            // TextBoxFocus runs in both branches. The error handler does nothing, so a failed
            // request leaves the grid as it was.
            WriteLiteral(@"/beforeSend: function () {  },
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
                console.log(Result);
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
                // alert(jqXHR + ""    error"" + data + status);
            },
            compl");
            // complete runs after success or error, so the #loader element is hidden either way.
            // BindTransactionview round-trips Dataset through JSON.stringify and parseJSON, which
            // gives the controller a copy made only of plain JSON data. Row selection is enabled,
            // but select-all is turned off.
            WriteLiteral(@"ete: function () { $(""#loader"").hide(); }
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
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
    ");
            // Each field name must match a property of the returned rows exactly, including case,
            // such as TAGID, RequestNumber or NewREQUESTTIME. A row without that property shows a
            // blank cell. The page-size choices are 10, 25 and 75.
            WriteLiteral(@"                    showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],

                        columnDefs: [                       
                            { field: 'TAGID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'RequestNumber', displayName: 'Request Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'LANEID', displayName: 'Lane Id', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                            { field: 'VEHICLECLASS', displayName: 'Vehicle Class', enableHiding: false,enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'REGNUMBER', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'TAGST");
            WriteLiteral(@"ATUS', displayName: 'Tag Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                            { field: 'EXCCODE', displayName: 'EXC Code', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },
                            { field: 'TID', displayName: 'TID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'COMVEHICLE', displayName: 'COM Vehicle', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                           // { field: 'REQUESTTIME', displayName: 'Request Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                            { field: 'NewREQUESTTIME', displayName: 'Request Date Time', enableCellEdit: true, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                           //{ field: 'IsTfd', displayName: 'IsTfd");
            // The grid API is kept on the scope as grid1Api once ui-grid registers it. reloadData
            // is called from the jQuery AJAX callback, which runs outside Angular's digest. That
            // is why it calls $scope.$apply() to make the grid redraw, and calling it while a
            // digest is already running would throw. Pagination controls show only when the row
            // count exceeds pageSize.
            WriteLiteral(@"', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%' },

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
                        $scope.refresh = true;
                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
              ");
            // Export builds the file only after confirmDialog reports a yes. The From Date value
            // is split on "-" and reversed, so a yyyy-MM-dd value is written as dd-MM-yyyy.
            WriteLiteral(@"              $scope.gridOptions.enablePaginationControls = false;
                    };
                    //--Export button in grid view.
                    $scope.export = function (elem) {

                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var FromDate = $(""#txtFromDate"").val();
                                var test = FromDate.split(""-"");
                                var StrtDate = test[2] + '-' + test[1] + '-' + test[0];

                                var ToDate = $(""#txtToD");
            // The To Date is reversed the same way but joined with "/", giving dd/MM/yyyy. The
            // first CSV lines carry the plaza name, address and phone from the first plaza detail
            // entry, then the heading, printer, print time and the row count from $scope.users.
            // HideColumns is wrapped in commas so that looking up ",1," cannot match inside
            // ",11,".
            WriteLiteral(@"ate"").val();
                                var test1 = ToDate.split(""-"");
                                var EndDate = test1[2] + '/' + test1[1] + '/' + test1[0];

                                var result = ``;
                                result += `Plaza : ,` + plazaDetail[0].PlazaName + `\nAddress : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                                result += `` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date : , ${CurrentDate.toLocaleString(""IN"")},,Total Records : ,${$scope.users.length} \n`;
                                result += `,,From Date : ,` + StrtDate + `,,To Date : , ` + EndDate + `,,\n`;
                                result += `,,,\n`;
                                ColumnCount = 0;
                               HideColumns = "",9,11,12,"";

                                var isFirstCell = true; var cellValue = '';
                                var separator = ',';

                                for (var key in $scope.users[0]) {
");
            // Column positions are counted in for...in order over the first row's keys, so every
            // row must share that key order. With no rows, users[0] is undefined, the loop runs
            // zero times and the file has only the header lines. The first visible column gets no
            // leading separator.
            WriteLiteral(@"                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (isFirstCell == true)
                                            separator = '';
                                        else
                                            separator = ',';
                                        if (key == ""LANEID"") {
                                            result += separator + `Lane Id`;
                                        }
                                        else if (key == ""RequestNumber"") {
                                            result += separator + `Request Number`;
                                        }
                                        else if (key == ""VEHICLECLASS"") {
                                            result += separator + `Vehicle Class`;
                                        }
                                        else if (key == ""REGNUMBER"") {
                               ");
            // Known property names get readable headings, and any other key is written under its
            // own property name.
            WriteLiteral(@"             result += separator + `Vehicle No`;
                                        }
                                        else if (key == ""TAGSTATUS"") {
                                            result += separator + `Tag Status`;
                                        }
                                        else if (key == ""EXCCODE"") {
                                            result += separator + `EXC Code`;
                                        }
                                        else if (key == ""TAGID"") {
                                            result += separator + `TAG ID`;
                                        }
                                        else if (key == ""COMVEHICLE"") {
                                            result += separator + `COM Vehicle`;
                                        }
                                        else if (key == ""NewREQUESTTIME"") {                                ");
            // The header label for NewREQUESTTIME continues on the next write.
            WriteLiteral("\r\n                                            resu");
            // ColumnCount advances for every key, hidden ones included, so the numbers in
            // HideColumns refer to positions among all of the row's keys. isFirstCell turns false
            // only after a column is actually written.
            WriteLiteral(@"lt += separator + `Request Date Time`;
                                        }                                      
                                        else {
                                            result += separator + `${key}`;
                                        }

                                        isFirstCell = false;
                                    }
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
                   ");
            // Each data row starts with a newline and restarts the column count at zero. A
            // RequestNumber is written as the formula =TRIM("value"), so a spreadsheet shows the
            // text result rather than converting the value to a number. A value that compares
            // equal to 0, such as 0, "0" or "", becomes an empty cell.
            WriteLiteral(@"                             separator = '';
                                            else
                                                separator = ',';
       
                                            if (key == ""RequestNumber"") {
                                                cellValue = $scope.users[i][key];
                                                result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                            }
                                                                                     
                                           //else if (key == ""AVCClass"") {
                                            //    cellValue = $scope.users[i][key];
                                            //    if (cellValue == null) { result += separator + `No Class`; }
                                            //    else { result += separator + cellValue; }
                                            //}
                     ");
            // Other values go through a template literal, so null is written as the text "null"
            // and undefined as "undefined". The footer date is padded to dd-MM-yyyy with padStart;
            // a day of 7 becomes "07".
            WriteLiteral(@"                       else {
                                                result += separator + `${$scope.users[i][key]}`;
                                            }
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
                                var fileName = $(""#heading""");
            // Colons in the time are replaced with dots, because colons are not allowed in file
            // names on some systems. Clicking the temporary anchor makes the browser download the
            // data URI under that name. If registering the controller throws, the catch block
            // reports "No data found" for 12 seconds.
            WriteLiteral(@").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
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




    </script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets this property and the ones below before ExecuteAsync runs, because
        /// each carries RazorInject. Their private setters keep the page itself from replacing
        /// them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed with a dynamic model to match the page's System.Object model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
