/*
 * Renders a reconciliation detail page whose output is fixed: ExecuteAsync writes only literal
 * HTML, script and style text, with no model or request values, so every request gets the same
 * markup. In the browser, BindGridView registers an AngularJS module and controller that configure
 * a ui-grid. SearchReconTrxnDtl posts a start date and passes the returned rows to the
 * controller's reloadData, which replaces the grid data. Clicking a row's eye cell calls
 * BlklistDetail, which fetches tag and lane data and builds a popup table in divBlacklistDtl; the
 * last such table is kept in the global StoreTable for ExporttoExcel. The grid's own export builds
 * an HTML table from $scope.users and downloads it as an .xls file.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    /// <summary>
    /// Links this class to the view file path under Areas/FasTag/Views/FastagReconciliation,
    /// together with a SHA1 checksum of that file's content. The hosting layer can use the pair to
    /// check whether this class still matches the file. Nothing in this class reads the checksum.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4d009675566972005117a69fbf626bfdaee4ec0c", @"/Areas/FasTag/Views/FastagReconciliation/FastagReconDtl.cshtml")]
    public class Areas_FasTag_Views_FastagReconciliation_FastagReconDtl : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await and only appends literal chunks to the page output, in order. The
        /// chunks break the text at arbitrary points, even in the middle of a word, so read the
        /// markup and script across all WriteLiteral calls as one continuous string. Warning 1998
        /// is switched off around the method because it has no await.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Sets up the AngularJS app uigridApp with controller uigridCtrl on divController. The
            // search box binds searchText and calls refreshData on every change. The Export span
            // uses a plain onclick, not ng-click, so it reaches the controller's export through
            // angular.element(this).scope(). The grid div exists only while gridOptions.data has
            // rows; otherwise the watermark div takes its place.
            WriteLiteral(@"
<div ng-app=""uigridApp"">
    <div id=""divController"" ng-controller=""uigridCtrl"">
        <div class=""heading"" style=""margin-top: -20px;"">
            <div class=""w3-col s2 tran-count-details"" style=""margin-top: -21px; height: 20px;"">

                <div class=""w3-row"" style=""height: 30px;margin-top: 25px;"">
                    <div class=""w3-col s4"">
                    </div>
                </div>
            </div>
            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left:790px !important;"">
            <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>

        </div>
        <div>
            <div>
                <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions""");
            // The grid attributes turn on pagination, column moving, exporter, resizing and
            // selection. The hidden InformationWindow divs that follow are popup containers;
            // SearchReconTrxRowdtl fills divBlacklistDtl and SearchBlklistRowdtl fills
            // divBlacklisttagDtl. BindGridView runs once at load with empty arrays, so the grid
            // starts with no rows until a search reloads it.
            WriteLiteral(@" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>
    </div>

</div>

<div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div id=""divBlacklistDtl"" class=""InformationWindow"" style=""display:none;""></div>

<div id=""divTransTagDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div id=""divBlacklisttagDtl"" class=""InformationWindow"" style=""display:none;""></div>
<div ui-grid=""animalGrid"" class=""grid""></div>

<script>

    BindGridView([], []);

    //Function for Search data after applying filters
    function SearchReconTrxnDtl() {
        var startDate = $(""#txtFromdate"").val();
        var jsonData = {
            StartDate: startDate
        };
        $.ajax({
            type: 'POST',
            url: '/Fastag/FastagReconciliation/GetAllGridTrxDtl',
            ");
            // SearchReconTrxnDtl sends {jsonData:{StartDate}}, form-encoded, to GetAllGridTrxDtl
            // and expects JSON. A non-empty array goes to reloadData on the scope of
            // divController. An empty string or a zero-length array, for example [], shows "No
            // record found" for 2 seconds, sets the global selectedIndex to 1 and calls
            // changeCarousel. The .loader class is shown before the request is sent and hidden on
            // success.
            WriteLiteral(@"data: ({ 'jsonData': jsonData }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data != """" && data.length > 0) {
                    angular.element($('#divController')).scope().reloadData(data);
                }
                else {
                    Message(""No record found"", ""Alert"", 2000);
                    selectedIndex = 1;
                    changeCarousel();
                }
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }

    // Main Function for Bind Grid
    function BindGridView(Dataset) {
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveCol");
            // BindGridView creates the uigridApp module with ui.grid and its pagination and
            // column-move modules, then registers the controller. This must happen before
            // AngularJS bootstraps the ng-app element, which is why the inline script calls it
            // while the page is still loading. Inside the controller, Dataset is passed through
            // JSON.stringify and then parsed again, so the grid works on a fresh copy and not on
            // the caller's objects. ARTypes supplies the Response Code dropdown options; an id of
            // '' stands for All.
            WriteLiteral(@"umns"", ""ui.grid.pagination""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http, uiGridConstants) {
                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    var ARTypes = [
                        { value: 'All', id: '' },
                        { value: 'Accepted', id: 'A' },
                        { value: 'Rejected', id: 'R' }
                    ];
                    var RcodeTypes = [
                        { value: 'All', id: '' },
                        { value: 'INVALDTAG', id: 'INVALDTAG' },
                        { value: 'IMGEVDREQ', id: 'IMGEVDREQ' },
                        { value: 'MALTAG', id: 'MALTAG' },
                        { value: 'B");
            // RcodeTypes supplies the Reason Code dropdown options. Every id equals its label
            // except All, whose empty id leaves the filter term blank. columnMenu is true only
            // when more than one row was passed in, so with the empty array used at load every
            // column menu is off. It is computed once when the controller is created, and
            // reloadData does not recompute it.
            WriteLiteral(@"LKLISTTAG', id: 'BLKLISTTAG' },
                        { value: 'EXEMPTEDLNR', id: 'EXEMPTEDLNR' },
                        { value: 'ACCEPTED', id: 'ACCEPTED' },
                        { value: 'DISCOUNT', id: 'DISCOUNT' },
                        { value: 'VEHCLSDIFF', id: 'VEHCLSDIFF' },
                        { value: 'EXEMPTEDGNR', id: 'EXEMPTEDGNR' },
                        { value: 'DECLINED', id: 'DECLINED' },
                        { value: 'DUPLICATE', id: 'DUPLICATE' },
                        { value: 'DATADIFF', id: 'DATADIFF' }
                    ];
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter");
            // Pages can hold 10, 25 or 75 rows. Filtering is switched on for the grid, but in the
            // column list only Response Code and Reason Code accept a filter. The eye cell's span
            // calls BlklistDetail with row.entity, the row object as it came from the server, on
            // the scope created by that span's ng-controller attribute.
            WriteLiteral(@": false,
                        enableFiltering: true,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: Columns.slice(),
                        columnDefs: [
                            { field: 'View', displayName: 'Blacklist Tag Detail', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""uigridCtrl""  ng-click =""BlklistDetail(row.entity)"" title=""Click to view Blacklist Tag Details"" style=""color:yellow;font-size:24px;text-align:center;"" class=""fa fa-eye ng-scope""></span>', width: '14%', enableFiltering: false },

                            {
                                field: 'ResponseCode',
                                displayName: 'Response Code',
                                width: '14%',
                                enableFiltering: true,
                                enableSorting: false,
                                //filter: {
                                //    term: '', type: uiGridC");
            // The Response Code header uses the myCustomDropdown directive inside ui-grid's filter
            // container, once for each entry in col.filters. Choosing Accepted sets the term to
            // 'A' and Rejected sets it to 'R', because the dropdown stores the option's id and not
            // its label. The term starts as '', so no filter is active until the user chooses an
            // option.
            WriteLiteral(@"onstants.filter.SELECT,
                                //    selectOptions: [{ value: 'A', label: 'Accepted' }, { value: 'R', label: 'Rejected' }]
                                //},

                                /*  displayName: 'type',*/
                                /*  field: 'type',*/
                                /*  enableFiltering: true, width: '16%',*/
                                // template for rendering a custom dropdown box
                                filterHeaderTemplate: '<div class=""ui-grid-filter-container"" ng-repeat=""colFilter in col.filters""><div my-custom-dropdown></div></div>',
                                filter: {
                                    // initialize the filter to 'All'
                                    term: '',
                                    // the dropdown options (used in the custom directive)
                                    options: ARTypes
                                },
                            },
                  ");
            // Reason Code uses the same dropdown header with RcodeTypes, so the term becomes a
            // code such as 'DUPLICATE', or '' for All. Every other column turns filtering off.
            // Across all columns the percentage widths add up to 231%
            // (14+14+14+16+18+18+18+6+7+9+9+8+10+11+14+13+16+16), so the columns are wider than
            // the grid and do not all fit at once.
            WriteLiteral(@"          {
                                field: 'ReasonCode', displayName: 'Reason Code', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%', enableFiltering: true,
                                filterHeaderTemplate: '<div class=""ui-grid-filter-container"" ng-repeat=""colFilter in col.filters""><div my-custom-dropdown></div></div>',
                                filter: {
                                    // initialize the filter to 'All'
                                    term: '',
                                    // the dropdown options (used in the custom directive)
                                    options: RcodeTypes
                                },
                            },
                            { field: 'TransactionNumber', displayName: 'Transaction Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%', enableFiltering: false },
                            { field: 'TransactionDatetime', displayName:");
            // Each field must match a property name on the server rows exactly, including case, as
            // with TagID and TID. The grid reads row.entity[field], so a name that does not match
            // shows an empty cell and raises no error.
            WriteLiteral(@" 'Date & Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%', enableFiltering: false },
                            { field: 'TagID', displayName: 'Tag ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%', enableFiltering: false },
                            { field: 'TID', displayName: 'TID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '18%', enableFiltering: false },
                            { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%', enableFiltering: false },
                            { field: 'Lane', displayName: 'Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%', enableFiltering: false },
                            { field: 'TcClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%', enableFiltering: false },
           ");
            // The export does not use these displayName values. It writes its own header text for
            // each property name, so changing a header here leaves the exported header unchanged,
            // and the reverse is also true.
            WriteLiteral(@"                 { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '9%', enableFiltering: false },
                            { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%', enableFiltering: false },
                            { field: 'MapperClass', displayName: 'Mapper Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%', enableFiltering: false },
                            { field: 'VehicleNumber', displayName: 'Vehicle Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%', enableFiltering: false },
                            { field: 'TagStatus', displayName: 'Tag Status (TMS)', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%', enableFiltering: false },
                            { field: 'AcceptedAmount', displayName: 'Accepted Amount', e");
            // onRegisterApi stores the grid API on the scope as grid1Api. $scope.users keeps the
            // full result set as an array copy made with concat. gridOptions.data is what the grid
            // shows; the search and dropdown filters replace it, so users must stay the unfiltered
            // source that filtering and export start from.
            WriteLiteral(@"nableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%', enableFiltering: false },
                            { field: 'RequestTime', displayName: 'Request Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%', enableFiltering: false },
                            { field: 'ResponseTime', displayName: 'Response Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%', enableFiltering: false },
                        ],


                        // toolbar: ['ResponseCode'],
                        enableSorting: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }

                    };
                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonDat");
            // reloadData replaces users and the grid data with the server array, turns on
            // pagination controls and shows the export button. It ends with $scope.$apply because
            // it is called from a jQuery ajax callback, outside Angular's digest; without that
            // call the grid would not redraw until some later digest. TrxnDetail and BlklistDetail
            // both pass the clicked row object to SearchReconTrxRowdtl.
            WriteLiteral(@"a;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        $(""#btnExportData"").show();
                        $scope.$apply();
                    };



                    $scope.TrxnDetail = function (row) {
                        SearchReconTrxRowdtl(row);
                    }
                    $scope.BlklistDetail = function (row) {
                        //    SearchBlklistRowdtl(row);
                        SearchReconTrxRowdtl(row);
                        //      GetTableRecord();
                    }



                    //Function for refresh Data
                    $scope.refreshData = function () {
                        // highlighting: true -------not Working
                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
                            if ($scope.gr");
            // refreshData runs Angular's filter filter on users with searchText, which keeps rows
            // where any property contains the text, ignoring case. pageSize is a page-level value
            // that is multiplied by 1 to force a number. For example, with pageSize 10, 12 matches
            // show the pager and 10 hide it. Zero matches put "No record found" in the watermark.
            // An empty users list shows a message for 1.5 s and hides the export button.
            WriteLiteral(@"idOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;
                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');
                            }
                            else {
                                $("".watermark"").html('No record found');
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };

                    //Function for Get ACCEPTED/REJECTED Data
                    $scope.selectedData = function () {
                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('fil");
            // selectedData works like refreshData, step by step, but filters on selectedText
            // instead of searchText. export asks for confirmation first, and nothing happens
            // unless the callback receives a true answer.
            WriteLiteral(@"ter')($scope.users, $scope.selectedText)
                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;
                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');
                            }
                            else {
                                $("".watermark"").html('No record found');
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };


                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to  export data?"", (ans) => {
                    ");
            // After confirmation the export builds an HTML table as one string, with a style block
            // at the front so the table keeps its borders and left alignment when the file is
            // opened. GetPlazaDetailForReport supplies the caption fields, and only its first
            // entry is read: PlazaName, PlazaAddress, PhoneNo and PrintedBy.
            WriteLiteral(@"        if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var plazaDetail = GetPlazaDetailForReport();
                                var result = `<style type=""text/css"">#ReportData table
                                                        {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                                                        #ReportData table tr {text-align:left;}
                                                        #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                                                        #ReportData table caption{background-color:#fff;height:180px;}
                                                        </style>`;
                  ");
            // The title row copies the HTML of the page's #heading element and a print time from
            // SetCurrentDateTimeToControl. HideColumns is a string of property positions wrapped
            // in commas, and each position is tested as "," + index + ",". For example, position
            // 13 matches ",13," and is skipped, while position 1 looks for ",1," and is not found,
            // so it is not confused with 13 or 21.
            WriteLiteral(@"              //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td colspan=""2"">` + $(""#heading"").html() + `</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                                // HideColumns = ""2,3,13,14,15,16,17,18,19,20,21,22,23,24,25,"";
                                HideColumns = "",21,22,23,24,25,20,19,18,26,13,"";
                                for (v");
            // Header cells come from iterating the keys of the first row object. The positions
            // HideColumns removes therefore depend on the order of properties the server sends:
            // adding or reordering a server property shifts which columns are hidden. If users is
            // empty, users[0] is undefined, the for-in loop does not run, and no header cells are
            // written.
            WriteLiteral(@"ar key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (key == ""TransactionNumber"") {
                                            result += `<th>Transaction No</th>`;
                                        }
                                        else if (key == ""TransactionDatetime"") {
                                            result += `<th>Transaction Date & time</th>`;
                                        }
                                        else if (key == ""TagID"") {
                                            result += `<th>Tag ID</th>`;
                                        }
                                        else if (key == ""TID"") {
                                            result += `<th>T ID</th>`;
                                        }
                                        else if (key == ""AVCClass"") {
                                            re");
            // Headers and body cells stay in step only because both loops walk the same key order
            // and apply the same position test. A known key gets fixed header text, and any other
            // key is written as its raw property name.
            WriteLiteral(@"sult += `<th>AVC Class</th>`;
                                        }
                                        else if (key == ""TagClass"") {
                                            result += `<th>Tag Class</th>`;
                                        }
                                        else if (key == ""MapperClass"") {
                                            result += `<th>Mapper Class</th>`;
                                        }
                                        else if (key == ""VehicleNumber"") {
                                            result += `<th>Vehicle Number</th>`;
                                        }
                                        else if (key == ""TagStatus"") {
                                            result += `<th>Tag Status</th>`;
                                        }
                                        else if (key == ""AcceptedAmount"") {
                                            result += `<th>Accepted Amount</th>`;
        ");
            // RequestStatus has no grid column, but it has a header label here. It reaches the
            // file whenever its position is not in HideColumns, so the export can contain columns
            // the grid does not show.
            WriteLiteral(@"                                }
                                        else if (key == ""RequestStatus"") {
                                            result += `<th>Request Status</th>`;
                                        }
                                        else if (key == ""RequestTime"") {
                                            result += `<th>Request Time</th>`;
                                        }
                                        else if (key == ""ResponseCode"") {
                                            result += `<th>Response Code</th>`;
                                        }
                                        else if (key == ""ReasonCode"") {
                                            result += `<th>Reason Code</th>`;
                                        }
                                        else if (key == ""ResponseTime"") {
                                            result += `<th>Response Time</th>`;
                                        }");
            // Every body row iterates the keys of users[0], not its own keys, so all rows follow
            // the first row's columns. A property missing from a later row is undefined, which
            // equals null under ==, so it prints a blank cell. ColCount starts again at 0 for each
            // row so the hidden positions match the header.
            WriteLiteral(@"
                                        else if (key == ""TcClass"") {
                                            result += `<th>TC Class</th>`;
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
                                            if (key == ""TcClass"") {
        ");
            // A null TcClass prints "No CLASS". A TransactionNumber is written as a TRIM formula
            // over the quoted value, so the cell's result is text; long digit strings are then not
            // converted into numbers. Other null values print a single space.
            WriteLiteral(@"                                        if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""TransactionNumber"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td style='width:150px'>=TRIM(""${$scope.users[i][key]}"")</td>`; }
                                            }

                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? ` ` : $scope.users[i][key]}</td>`;
                                            }
                                        }
                                        ColCount++;
                                    }
                     ");
            // The footer spans 17 columns and counts $scope.users, not the filtered grid data, and
            // the body also comes from users, so the export always holds the full result whatever
            // search is active. getMonth is zero-based, hence the +1, and padStart makes day 5
            // "05". The file is delivered through a data URL on a temporary anchor with a download
            // name.
            WriteLiteral(@"               result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='17'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
            ");
            // In the file name, the colons of toLocaleTimeString are replaced with dots, so
            // "10:15:30" becomes "10.15.30"; the rest of the format follows the browser locale.
            // The pagination check after export runs once, when the controller is created, so with
            // the empty load data the controls start off. The dropdown directive binds
            // colFilter.term to the chosen option's id.
            WriteLiteral(@"                    a.download = fileName;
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
            app.directive('myCustomDropdown', function () {
                return {
                    template: '<select class=""form-control"" ng-model=""colFilter.term"" ng-options=""option.id as option.value for option in colFilter.options""></select>'
                };
            });



        } catch (e) {
            Message(""No data found"", ""alert"", 12000);
        }

    }

    function EncodeHtml(value) {
        return $('<div>').text(String(value)).html();
    }

    var StoreTable = [];   //Global Vari. for Store and Export PopData Into Excel

    //  Function For Show Popup Details With the help");
            // EncodeHtml puts the value into a detached div as text and reads it back as HTML, so
            // <, > and & come out escaped. String(value) turns null into "null" and undefined into
            // "undefined". StoreTable holds the last popup table built by the branch for
            // configurations other than 2.4. SearchReconTrxRowdtl sends the row's TagID and
            // LaneID.
            WriteLiteral(@" of TagID
    function SearchReconTrxRowdtl(row) {
        $.ajax({
            type: 'POST',
            url: ""/FasTag/FastagReconciliation/GetTrxRowdtl"",
            data: ({ 'TagId': row.TagID, 'laneId': row.LaneID }), // here jsonData is equal to TagID
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                var A = EncodeHtml(row.TransactionNumber);
                // var A = NA.toStrring();
                var B = EncodeHtml(row.TransactionDatetime);
                var C = EncodeHtml(row.VehicleNumber);
                var D = EncodeHtml(row.TagClass);
                console.log(A);
                var jsonData = JSON.stringify(data.GetLaneDtl);
                var DataInArray = $.parseJSON(data.GetLaneDtl);
                $("".loader"").hide();
                if (data != """") {
                    let TagDta = data.ShowblacklisttagDtl[0];
");
            // A to D are the clicked row's escaped transaction fields, shown in both layouts.
            // GetLaneDtl arrives as a JSON string inside the JSON reply, so $.parseJSON turns it
            // into the lane array. Server rows and lane rows are paired by index: lane entry i is
            // shown next to server row i. A FastagConfiguration of 2.4, after *1 turns it into a
            // number, selects the first layout.
            WriteLiteral(@"
                    //Pop-up for ICD 2.4
                    if (data.FastagConfiguration * 1 == 2.4) {
                        $(""#divBlacklistDtl"").empty();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                                                <span class=""close"" onclick=""document.getElementById('divBlacklistDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</span>
                                                <legend>Blacklist Detail</legend> <div>
                                                <table style=""width:100%;"">
                                                <tr>
                                                <th colspan=""15"" style=""background:#888;color:black"">Transaction Details</th>
                                                </tr>
                            <tr>
                            <th colspan=""2"">Transaction Number</th>
                            ");
            // Both layouts lay out their table on a 15-column grid using colspans. The transaction
            // row inserts the escaped values A to D directly into the markup.
            WriteLiteral(@"<th colspan=""2"">Transaction Date Time</th>
                            <th colspan=""2"">Vehicle Number</th>
                            <th>Tag Class</th>
                            </tr>
                            <tr>
                            <td colspan=""2"">`+ A + `</td>
                            <td colspan=""2"">`+ B + `</td>
                            <td colspan=""2"">`+ C + `</td>
                            <td>`+ D + `</td>
                            </tr>`

                        table = table + ` <tr style=""text-align:center;"">`;
                        table = table + `   <th colspan=""7"" style=""background:#888;color:black"">Server</th>
                                                <th colspan=""8"" style=""background:#888;color:black"">Lane</th>
                                                </tr>
                                                <tr>
                                                <th>Tag ID</th>
                                                <th>Status</th>
");
            // In this layout the Server header spans 7 columns: Tag ID 1 + Status 1 + File Name 1
            // + File Date Time 2 + Record Count 2. The Lane header spans 8: four cells of 2 each.
            // Together they fill the 15 columns. A Status of "A" prints "Added", and any other
            // value, including null, prints "Remove".
            WriteLiteral(@"                                                <th>File Name</th>
                                                <th colspan=""2"">File Date Time</th>
                                                <th colspan=""2"">Record Count</th>
                                                <th colspan=""2"">Effictive Date</th>
                                                <th colspan=""2"">Reason Code</th>
                                                <th colspan=""2"">Tag Status</th>
                                                <th colspan=""2"">Synch Time</th>
                                                </tr>`
                        table = table + ` <tr style=""text-align:center;"">`;
                        for (var rows = 0; rows < data.ShowblacklisttagDtl.length; rows++) {
                            table = table + ` <tr style=""text-align:center;"">`;
                            table = table + `<td >` + EncodeHtml(data.ShowblacklisttagDtl[rows][""TagID""]) + ` </td>
                                              ");
            // The lane cells are added only where the lane list (null when the reply has none) has
            // an entry for the server row.
            WriteLiteral(@"  <td >` + (data.ShowblacklisttagDtl[rows][""Status""] == ""A"" ? ""Added"" : ""Remove"") + ` </td>
                                                <td>` + EncodeHtml(data.ShowblacklisttagDtl[rows][""FileName""]) + ` </td>
                                                <td colspan=""2"">` + EncodeHtml(data.ShowblacklisttagDtl[rows][""FileDateTime""]) + ` </td>
                                                <td colspan=""2"">` + EncodeHtml(data.ShowblacklisttagDtl[rows][""RecordCount""]) + ` </td>`;
                            if (DataInArray != """" && DataInArray && DataInArray[rows] != undefined) {
                                table = table + `<td colspan=""2""> ` + EncodeHtml(DataInArray[rows][""EffectiveDate""]) + ` </td>
                                                <td colspan=""2"">` + EncodeHtml(DataInArray[rows][""ReasonCode""]) + ` </td>
                                               <td colspan=""2""> ` + EncodeHtml(DataInArray[rows][""TagStatus""]) + ` </td>
                                               <td colspan=""2"">` + EncodeHtml(DataInArray[rows][""SynchTime""]) + ` </td>`;
                            }
                            `</tr> `;
                        }
                        `</tr> `;
                        $(""#divBlacklistDtl"").animate({
                            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                        });
                        table + ` </table></div></fieldset>`;
                        $(""#divBlacklistDtl"").append(table);
                    }
                    //Pop-up for ICD 2.5
                    // (data.FastagConfiguration == 2.5)
                    else {
                        $(""#divBlacklistDtl"").empty();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>

                         <span><button onclick=""ExporttoExcel();"">Export to Excel</button></span>
                            <span class=""close"" onclick=""document.getElementById('divBlacklistDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</sp");
            // This branch handles every configuration other than 2.4, including a missing one:
            // undefined*1 is NaN, which never equals 2.4. Only this layout has an Export to Excel
            // button, and that button calls ExporttoExcel, which reads StoreTable.
            WriteLiteral(@"an>
                            <legend>Blacklist Detail</legend> <div>
                            <table style=""width:100%;"">
                                                <tr>
                                                <th colspan=""15"" style=""background:#888;color:black"">Transaction Details</th>
                                                </tr>
                            <tr>
                            <th colspan=""2"">Transaction Number</th>
                            <th colspan=""2"">Transaction Date Time</th>
                            <th colspan=""2"">Vehicle Number</th>
                            <th>Tag Class</th>
                            </tr>
                            <tr>
                            <td colspan=""2"">`+ A + `</td>
                            <td colspan=""2"">`+ B + `</td>
                            <td colspan=""2"">`+ C + `</td>
                            <td>`+ D + `</td>
                            </tr>`
                        if (data.Showbla");
            // The test length != "" uses loose comparison, so a length of 0 equals "" and an empty
            // server list skips both the Server/Lane headers and the rows. Here Server spans 3
            // columns (Tag ID, Status, Updated Time) and Lane spans 4.
            WriteLiteral(@"cklisttagDtl.length != """") {
                            table = table + ` <tr style = ""text-align:center;"" > `;
                            table = table + `  <th colspan=""3"" style=""background:#888;color:black"">Server</th>
                            <th colspan=""4"" style=""background:#888;color:black"">Lane</th>
                            </tr>
                            <tr>
                            <th>Tag ID</th>
                            <th>Status</th>
                            <th>Updated Time</th>
                            <th>Tag Status</th>
                             <th>Synch Time</th>
                            <th>Effictive Date</th>
                            <th>Reason Code</th>
                            </tr>`
                            table = table + ` <tr style=""text-align:center;"">`;
                            for (var rows = 0; rows < data.ShowblacklisttagDtl.length; rows++) {
                                table = table + ` <tr style=""text-align:center;");
            // If DataInArray is the empty string, the lane cells are left out of every row. If
            // DataInArray is null, or has no entry for this row, the else branch writes four empty
            // cells so the row stays aligned with the Lane header. For example, with 3 server rows
            // and 2 lane entries, row 3 gets four blanks.
            WriteLiteral(@""">`;
                                table = table + `<td>` + EncodeHtml(data.ShowblacklisttagDtl[rows][""TagID""]) + ` </td>
                                        <td>` + (data.ShowblacklisttagDtl[rows][""Status""] == ""A"" ? ""Added"" : ""Remove"") + ` </td>
                                        <td>` + EncodeHtml(data.ShowblacklisttagDtl[rows][""UpdatedTime""]) + ` </td>`
                                if (DataInArray != """") {
                                    if (DataInArray && DataInArray[rows] != undefined) {
                                        table = table + ` <td> ` + EncodeHtml(DataInArray[rows][""TagStatus""]) + ` </td>
                                         <td>` + EncodeHtml(DataInArray[rows][""SynchTime""]) + ` </td>
                                    <td> ` + EncodeHtml(DataInArray[rows][""EffectiveDate""]) + ` </td>
                                        <td>` + EncodeHtml(DataInArray[rows][""ReasonCode""]) + ` </td>`;
                                    }
                                    else {
                                        table = table + ` <td> </td>
    ");
            // Each replace call changes only the first match. The Esc hint, the close × and the
            // button label are each removed once before the markup is stored in StoreTable for
            // ExporttoExcel. The animate call toggles the popup, so it opens when hidden; the
            // close span and the Esc key hide it again.
            WriteLiteral(@"                                     <td></td>
                                    <td> </td>
                                        <td></td>`;
                                    }
                                }
                                `</tr> `;
                            }
                        }
                        `</tr> `;
                        $(""#divBlacklistDtl"").animate({
                            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                        });
                        table + ` </table></div></fieldset>`;
                        $(""#divBlacklistDtl"").append(table);

                        var StoreTable1 = table.replace('* Press Esc to close', "" "");
                        var StoreTable2 = StoreTable1.replace('&times;', "" "");
                        var StoreTable3 = StoreTable2.replace('Export to Excel', "" "");
                        StoreTable = StoreTable3;
          ");
            // An empty reply hides #loader and shows "No record found". SearchBlklistRowdtl sends
            // laneId and TagId, taken from the row's LaneID and TagId properties, to
            // GetBlklistRowdtl. Its reply is expected to be a plain array.
            WriteLiteral(@"          }
                    // ExporttoExcel(table);
                }
                else {
                    $(""#loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }

    function SearchBlklistRowdtl(row) {
        $.ajax({
            type: 'POST',
            url: ""/FasTag/FastagReconciliation/GetBlklistRowdtl"",
            data: ({ 'laneId': row.LaneID, 'TagId': row.TagId }), // here jsonData is equal to TagID
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                // GetTableRecord();
                $("".loader"").hide();
                if (data.length != 0) {
                    $(""#divBlacklisttagDtl"").empty();
                    var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bol");
            // The history popup writes one row per record with TagID, Status and UpdatedTime, each
            // escaped through EncodeHtml. Unlike the other popup, Status is shown as received and
            // not mapped to Added or Remove. A reply of length 0 shows the "No record found"
            // message instead.
            WriteLiteral(@"der;"">* Press Esc to close</span>
                                            <span class=""close"" onclick=""document.getElementById('divBlacklisttagDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</span>
                                            <legend>Blacklist History Detail</legend> <div >
                                            <table style=""width:100%; "">
                                            <tr>
                                            <th>Tag ID</th>
                                            <th>Status</th>
                                            <th>Update Time</th>
                                            </tr>`
                    for (var rows = 0; rows < data.length; rows++) {
                        table = table + ` <tr style=""text-align:center;"">
                                        <td>` + EncodeHtml(data[rows][""TagID""]) + ` </td>
                                        <td>` + EncodeHtml(data[rows][""Status""]) + ` </td>
                                        ");
            // The popup is toggled open in the same way as divBlacklistDtl. Each Escape handler
            // below is bound to document. It checks e.key and also the older e.which code 27, so
            // it works in browsers that report only one of them. Both handlers run on every Esc
            // press, so both popups hide together.
            WriteLiteral(@"<td>` + EncodeHtml(data[rows][""UpdatedTime""]) + ` </td>
                                        </tr> `;
                    }
                    $(""#divBlacklisttagDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table + ` </table></div></fieldset>`;
                    $(""#divBlacklisttagDtl"").append(table);
                }
                else {
                    $(""#loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }

    //for closing ShowBlaklist tag Details Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divBlacklistDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });

    //for closing ShowBl");
            // Hides the history popup over 400 ms. GetTableRecord sends DataSource and Database to
            // FetchTableDetails and asks for HTML, not JSON. The reply is appended as-is after the
            // legend; the script does not parse or escape it.
            WriteLiteral(@"aklist Tag Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divBlacklisttagDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });

    // Function For Fetch LaneDB Details
    function GetTableRecord(DataSource, Database) {
        $.ajax({
            type: 'POST',
            url: ""/FasTag/FastagReconciliation/FetchTableDetails"",
            data: ({ 'DataSource': DataSource, 'Database': Database }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""html"",
            async: true,
            success: function (data) {
                if (data.length != 0) {
                    $(""#divTableRecord"").empty();
                    var table = `<style>b{color: var(--q-green);} tr { background-color: #1f1f1e;}
                            </style>
                 ");
            // The close icon calls CloseTable, while Esc is handled by the document handlers
            // above. An empty HTML reply shows "No record found" instead of opening the panel. The
            // panel is toggled with the same animate settings as the other popups.
            WriteLiteral(@"           <i class=""fa fa-window-close-o"" onclick=""CloseTable()"" title=""Close"" style=""cursor: pointer;float:left;margin-top:-13px;font-size: initial;"" aria-hidden=""true""></i><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                            <legend>`+ + ` Detail</legend> <div > `
                    table = table + data;
                    $(""#divTableRecord"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table + ` </table></div></fieldset>`;
                    $(""#divTableRecord"").append(table);
                }
                else {
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }

    // Function For Export Data into Excel
    function ExporttoExcel() {
        confirmDialog(""Do you want to export report to Excel?"", (ans) => {
      ");
            // Runs only after confirmation. format replaces every {word} in the table text with
            // ctx[word], so a stray "{x}" in the data becomes "undefined". The encodeURIComponent,
            // unescape and btoa chain turns the text into UTF-8 bytes that btoa can accept, so
            // characters outside Latin-1 do not make it throw. The file is always named "Blacklist
            // Tag Details.xls".
            WriteLiteral(@"      if (ans) {
                console.log(StoreTable);
                var header = StoreTable;
                var data = header;
                var uri = 'data:application/vnd.ms-excel;base64,',
                    base64 = function (s) {
                        return window.btoa(unescape(encodeURIComponent(s)))
                    },
                    format = function (s, c) {
                        return s.replace(/{(\w+)}/g, function (m, p) {
                            return c[p];
                        })
                    }
                var ctx = {
                    worksheet: name || '',
                    table: data
                };

                var link = document.createElement(""a"");
                link.download = ""Blacklist Tag Details.xls"";
                link.href = uri + base64(format(data, ctx))
                link.click();
            }
        })
    }

</script>

<style>

    .close {
        cursor: pointer;
        position: ab");
            // The close control is positioned absolutely at the top right of its popup and shifted
            // up by half its height. Table headers and the hover shadow use the page's --q-green
            // variable, and rows get a dark background.
            WriteLiteral(@"solute;
        top: 8%;
        right: 0%;
        padding: 12px 16px;
        transform: translate(0%, -50%);
        font-size: xx-large;
        /*  font-size: xxx-large*/
    }

        .close :hover {
            color: yellow;
            box-shadow: 1px 1px 1px 1px var(--q-green)
        }

    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTransDtl {
        margin-top: -436px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
    }

    #divTransDtl {
        animation-direction: reverse;
    }

    #divTransDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 200px;
        MARGIN-LEFT: -200px;
        width: 50%;
        posit");
            // All four popups use position absolute with z-index 100 so they sit above the grid,
            // and negative top margins pull them up over the page. divBlacklistDtl is 85% wide and
            // 60% high, with vertical scrolling so long tag lists stay inside it.
            WriteLiteral(@"ion: absolute;
        z-index: 100;
    }

    #divBlacklistDtl {
        margin-top: -436px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 3px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 10px 10px 10px 10px;
        left: 275px;
        border-width: 3px;
        overflow-y: scroll;
        height: 60%;
    }

    #divBlacklistDtl {
        animation-direction: reverse;
    }

    #divBlacklistDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        width: 85%;
        MARGIN-LEFT: -200px;
        position: absolute;
        z-index: 100;
    }

    .carousel__cell table td {
        text-align: center;
    }

    #divTransTagDtl {
        margin-top: -477px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-gr");
            // divTransTagDtl and divBlacklisttagDtl reuse the same dark gradient and absolute
            // placement. divBlacklisttagDtl is 60% wide and scrolls vertically at 60% height, like
            // the blacklist popup.
            WriteLiteral(@"een);
        border-radius: 0px 20px 0px 20px;
        left: 275px;
        border-width: 3px;
    }

    #divTransTagDtl {
        animation-direction: reverse;
    }

    #divTransTagDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
    }

    #divBlacklisttagDtl {
        margin-top: -436px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 275px;
        border-width: 3px;
        overflow-y: scroll;
        height: 60%;
    }

    #divBlacklisttagDtl {
        animation-direction: reverse;
    }

    #divBlacklisttagDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        width: 60%;
     ");
            // Hides ui-grid's built-in filter select icons and angle-down arrows, so only the
            // myCustomDropdown select shows in the filter headers. The pager container is moved
            // down 14 px.
            WriteLiteral(@"   position: absolute;
        z-index: 100;
    }

    .ui-grid-filter-container .ui-grid-filter-button-select [class^=""ui-grid-icon""] {
        display: none;
    }

    .select.ui-grid-filter-select {
    }

    .ui-grid-icon-angle-down {
        display: none;
    }

    .ui-grid-pager-container {
        margin-top: 14px;
    }
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are set from the request's services before
        /// ExecuteAsync runs. The default! initializer only silences nullable warnings until then.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        /// <summary>
        /// Injected the same way, this helper builds URLs for the current request's routes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        /// <summary>
        /// Injected before rendering, this helper invokes view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        /// <summary>
        /// Injected before rendering, this helper serializes values to JSON for the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// The HTML helper is typed to dynamic to match this page's RazorPage&lt;dynamic&gt; model
        /// type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
