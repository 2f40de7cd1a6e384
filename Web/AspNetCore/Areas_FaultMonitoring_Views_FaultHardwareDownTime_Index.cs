/*
 * Renders the fault downtime list page: it picks the shared layout and writes the markup for a
 * date-range filter, a search box, an AngularJS ui-grid and a hidden add/edit form, plus the
 * script that drives them. On load the script posts today's date range to GetList and passes the
 * rows to BindGridHardwareView. That function builds grid columns from the first row's keys and
 * registers the uigridCtrl controller, which handles searching, re-querying by date, editing,
 * inactivating and Excel export. The first request is synchronous, so the module and controller
 * exist before AngularJS starts the page at DOM ready. The script shares the global dataList and
 * reads the flags rRead, rWrite and rExport.
 */
#pragma checksum "/Areas/FaultMonitoring/Views/FaultHardwareDownTime/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9909c64db8f30f6079897a9996ae4ad3667ed91b"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    /// <summary>
    /// The page takes a dynamic model and uses none of it. All data reaches the grid through the
    /// AJAX calls in the script it writes. The attribute ties the class to the view path it names.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9909c64db8f30f6079897a9996ae4ad3667ed91b", @"/Areas/FaultMonitoring/Views/FaultHardwareDownTime/Index.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultHardwareDownTime_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in order, as literal HTML and script plus one partial, and
        /// never awaits anything. That is why warning 1998, an async method without await, is
        /// turned off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
            // Makes the shared layout wrap everything this method writes, so scripts the layout
            // loads are available to the inline script that follows.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // On DOM ready both date inputs are set to today in yyyy-MM-dd, the value format a
            // date input accepts. getMonth is zero-based, hence the +1. Prefixing '0' and taking
            // slice(-2) pads to two digits: month 3 gives '03', and day 14 gives '014', cut back
            // to '14'. The markup then opens the ng-app and the uigridCtrl controller scope that
            // the script below registers.
            WriteLiteral("<script>\r\n    $(document).ready(function () {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate1\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate1\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n    });\r\n\r\n\r\n\r\n</script>\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w2-col s4 w3-animate-zoom\" style=\"margin-top:-22px\">\r\n                        <div id=\"heading\"><strong>H/W & S/W DownTime List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s6 w2-animate-zoom\">\r\n                        <div class=\"w3-row\">\r\n                            <div class=\"w3-col s5\">\r\n                            ");
            // The Search button calls BindHardwareDetails on the controller scope. That handler
            // re-reads both date inputs and reloads the grid for the chosen range.
            WriteLiteral(@"    <label>From Date</label>
                                <input type=""date"" id=""txtFromDate1"" style=""width:132px;"" required />
                            </div>
                            <div class=""w3-col s4"">
                                <label>To Date</label>
                                <input type=""date"" id=""txtToDate1"" style=""width:132px;"" required />
                            </div>
                            <div class=""w3-col s2"">
                                <button ng-click=""BindHardwareDetails()"" type=""button"" id=""search"" value=""Search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" max=""50"" style=""width:70px;""><i class=""fa fa-search""></i>Search</button>

                            </div>
                        </div>
                    </div>

                    <div class=""w3-col s6 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autoc");
            // Typing in the search box updates searchText and calls refreshData, which filters the
            // loaded rows on the client. The grid element exists only while gridOptions.data has
            // rows, and otherwise the watermark div shows instead. The addEditData container
            // starts hidden and is revealed by EditState.
            WriteLiteral("omplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:180px;\" autofocus />\r\n                            <button type=\"button\" onclick=\"ExportInPDF()\" title=\"Click to Export to PDF\" style=\"display:none;background-color: var(--q-green)\">Pdf<i class=\"fa fa-file-pdf-o\"></i></button>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div>\r\n                <div>\r\n                    <div ng-app=\"uigridApp\" ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            // Renders the CreateHardwareDownTime partial into the hidden edit container, so the
            // form is already on the page when EditState or AddNew needs it.
            Write(Html.Partial("CreateHardwareDownTime"));
            // FetchHardwareGridData is called with async false, so its AJAX success, and with it
            // the Angular module and controller setup, runs while this script executes. The hide
            // list holds indexes into the grid's column array, where index 0 is the action column.
            // Index 12 therefore hides the field at zero-based position 11 of the first row. The
            // function itself starts by resetting both date inputs to today.
            WriteLiteral(@"
    </div>
</div>


<script type=""text/javascript"">

    var dataList = [];

    GetCurrentPageName(1);
    FetchHardwareGridData(""/FaultMonitoring/FaultHardwareDownTime"", [12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 34, 35], false);

    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchHardwareGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
        
        var today = new Date();
        document.getElementById(""txtFromDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        Permis");
            // With defaultUrl true, the URL becomes
            // '/FaultMonitoring/FaultHardwareDownTime/GetList'. The date range is sent
            // form-encoded as FromDate and Todate, and the loader shows for the length of the
            // request. Without read rights the grid and search box are hidden and the add form
            // opens, yet the data is still bound. The error handler does nothing, so a failed call
            // leaves no grid behind. BindGridHardwareView treats a JSON text shorter than 5
            // characters as empty: '[]' (2), 'null' (4) and '[{}]' (4) all show 'No record found'.
            // angular.module with a dependency array creates the uigridApp module anew each call.
            WriteLiteral(@"ion();
        SetFocusToSearchBox();
        var FromDate = $(""#txtFromDate1"").val();
        var ToDate = $(""#txtToDate1"").val();
        url = (defaultUrl == true) ? url + ""/GetList"" : url;
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'FromDate': FromDate, 'Todate': ToDate }),
            async: async,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (data) {
                dataList = data;
                if (tableWithPlazaId == true) {
                    //show HO control
                    ShowHideHoControl();
                }
                if (rRead == false) {
                    //$("".watermark"").html('You do not have access right to view the details');
                    $('#myGrid').css(""display"", ""none"");
                    $('#search').css(""display"", ""none"");
                    AddNew();
                    $('#btnBackToList').hide();
                    // return;
                }
                BindGridHardwareView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    //--->>Common method for bind the data into UI grid view <<<-------
    //#region  Common method for bind the data in UI grid view ------------>>>>.
    function BindGridHardwareView(Dataset, HideColumns, buttonName, clickButtonMessage) {
       
        var res = JSON.stringify(Dataset);
        if (res.length < 5) {
            $("".watermark"").html('No record found');
            $(""#btnExportData"").hide();
        }
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or connection availa");
            // Round-tripping Dataset through JSON.stringify and $.parseJSON yields a separate
            // copy, DataInArray, that the grid works on. Column menus are enabled only when there
            // is more than one row. Every other column comes after the first one pushed here, a
            // nameless action column named 'Delete'.
            WriteLiteral(@"ble"", """", 2000);

                } else {
                    var vm = this;
                    var DataInArray;
                    var JsonData;
                    var Columns = [];
                    var GetAllData;
                    var laneConfig = false;
                    var isScheme = false;
                    var isView = false;
                    var tamsID = false;
                    var siCode = false;
                    var qrCode = false;
                    var showStcokDtl = false;
                    GetAllData = Dataset;
                    JsonData = JSON.stringify(GetAllData);
                    DataInArray = $.parseJSON(JsonData);
                    var columnMenu = true;

                    //#region Area for generate the dynemic columns.
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if");
            // In the action cell, the cancel icon appears only when NextTAMSSourceID,
            // IsShiftTokenAssigned and IsCancel are all 0. The edit icon appears only when
            // NextTAMSSourceID is absent from the row, and the trash icon only when Active is 1.
            // Each icon carries its own ng-controller, so its click resolves on that controller's
            // scope. The loop then takes column names from the first row alone and matches them
            // lower-cased and trimmed, so 'AutoFaultNumber' hits case 'autofaultnumber'.
            WriteLiteral(@" = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHid");
            // Active renders as coloured text rather than the raw 0 or 1. The fixed widths are
            // percentages of the grid width. Keys with a case of their own keep column menus off
            // unless set otherwise here, while the default case follows columnMenu.
            WriteLiteral(@"ing: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                break;
                            case ""autofaultnumber"":
                                Columns.push({ field: key, displayName: 'Fault Number', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                break;
                            case ""type"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
                            case ""lane"":
                                Columns.push({ field: key, displayName: 'Lane/Location', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
      ");
            // Each case below only relabels and sizes a known field. The row value is shown
            // unchanged because the cellTemplate is empty.
            WriteLiteral(@"                      case ""hardwaresoftware"":
                                Columns.push({ field: key, displayName: 'Hardware/Software/Accessories', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '22%' });
                                break;
                            case ""subequipitem"":
                                Columns.push({ field: key, displayName: 'Sub Equipment Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;
                            case ""description"":
                                Columns.push({ field: key, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' });
                                break;
                            case ""downreason"":
                                Columns.push({ field: key, displayName: 'Fault Creator Remark', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '20%' });
                      ");
            // The Down Time cell swaps the first 'T' of the ISO timestamp for a space, so
            // 'yyyy-MM-ddTHH:mm:ss' displays as 'yyyy-MM-dd HH:mm:ss'. A string argument to
            // replace changes only its first match.
            WriteLiteral(@"          break;
                            case ""upreason"":
                                Columns.push({ field: key, displayName: 'Action Taken', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;

                            case ""status"":
                                Columns.push({ field: key, displayName: 'Hd Status', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '9%', wordWrap: false });
                                break;

                            case ""downtime"":
                                Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                break;

                            case ""uptime"":
                                Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTempl");
            // Up Time is formatted the same way as Down Time. Both templates call replace on the
            // field, so they expect a string there.
            WriteLiteral(@"ate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                break;

                            case ""faultcreator"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;

                            case ""faultcloser"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
                            case ""approverstatus"":
                                Columns.push({ field: key, displayName: 'Approver Status', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;
                            case ""approverremark"":
                                Columns.push({ field: key, enableHiding: false, cell");
            // Unmatched keys containing 'Date', case-sensitively, get an AngularJS date filter
            // showing dd/MM/yyyy. Any other key becomes a plain column. Extra link columns follow
            // only when the matching flag set at the top of the controller is true.
            WriteLiteral(@"Template: '', enableColumnMenu: false, width: '14%' });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isView) {
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""AddEditFare(row.entity)""  title=""Click to edit fare detail"" class="""" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;"">Enter fare detail</div>', width: '12%' });
                        Columns.push({ field: key, displayName: '', ena");
            // These columns call fare and scheme handlers by name from each cell's own controller
            // scope. They are added only under the isView and isScheme flags.
            WriteLiteral(@"bleHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ShowFareDetails(row.entity)""  title=""Click to show detail"" class=""fa fa-eye"" style=""font-size:18px;margin:7px;text-align:left;cursor:pointer;""></div>', width: '2%' });
                    }
                    if (isScheme) { Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""FareOfferInfo(row.entity)""  title=""Click to show detail"" class=""fa fa-info-circle"" style=""font-size:18px;margin:7px;text-align:left;""></div>', width: '2%' }); }
                    if (laneConfig) {
                        Columns.push({ field: key, displayName: 'Configure', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });");
            // The lane configure and view columns depend on laneConfig. The buttonName block runs
            // only for users with write rights. On the first load buttonName is null, so the
            // action column stays and no extra button column is added.
            WriteLiteral(@"
                        Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                    }

                    if (rWrite) {
                        
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ");
            // Without tamsID, a row can be cancelled whenever IsCancel is 0. Rows with IsCancel 1
            // show the text 'Cancelled' instead of an icon.
            WriteLiteral(@">  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng");
            // 'View' and 'cashup' both add the same eye icon that calls ViewTransaction.
            WriteLiteral(@"-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""return"") {
                                Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f");
            // Once any buttonName is given, the action column named 'Delete' is removed from
            // Columns. The grid starts at page 1 with 10 rows per page. columnDefs receives a
            // shallow copy of Columns, and onRegisterApi keeps the grid API on the scope as
            // grid1Api.
            WriteLiteral(@"0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""tokenverify"") {

                            }
                            for (index in Columns) {
                                if (Columns[index].name == ""Delete"") {
                                    Columns.splice(index, 1);
                                }
                            }
                        }
                    }

                    //#endregion

                    //#region Process for set the data to UI grid.
                    $scope.gridOptions = {
                        paginationPageSizes: [10, 25, 75],
                        paginationPageSize: 10,
                        paginationCurrentPage: 1,
                        columnDefs: Columns.slice(),
                        enableSorting: true,
                        //enableFiltering: true,
                        onRegisterApi: funct");
            // The grid gets its own copy of the row array through concat. Hiding is skipped when
            // the first index is 0 or the grid has 2 or fewer columns. An index at or past the
            // column count is ignored: with 20 keys there are 21 columns, so 34 and 35 change
            // nothing.
            WriteLiteral(@"ion (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };
                    //#endregion
                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;
                    $scope.gridOptions.enablePaginationControls = true;

                    if (HideColumns) {
                        if (HideColumns[0] != 0) {
                            for (var i in HideColumns) {
                                if ($scope.gridOptions.columnDefs.length > 2) {
                                    if ($scope.gridOptions.columnDefs.length > (HideColumns[i]))
                                        $scope.gridOptions.columnDefs[HideColumns[i]].visible = false;
                                }
                            }

                        }
                    }  //end  if condition


                    //#region Process for refresh data.
                    $scope.refreshData ");
            // $filter('filter') keeps the rows where any field contains searchText, working on
            // $scope.users so each search starts from the full set. Pagination controls appear
            // only when the filtered count exceeds pageSize. The export button is shown again only
            // when rows remain and rExport allows it.
            WriteLiteral(@"= function () {
                        if (DataInArray.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;

                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');
                                if (rExport)
                                    $(""#btnExportData"").show();
                            }
                            else {
                                $(""."
            + @"watermark"").html('No record found');
                                $(""#btnExportData"").hide();
                            }

                        }
                        else {
                            ");
            // BindHardwareDetails stops with 0 if either date is empty or DateCompare rejects the
            // range. DateCompare shows its own message in that case.
            WriteLiteral(@"Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };



                    $scope.BindHardwareDetails = function () {
                        
                        if ($('#txtFromDate1').val() == """" || $('#txtFromDate1').val() == null) {
                            Message(""Please select valid from date."", ""alert"", 5000, ""ddlFromDate"");
                            return 0;
                        }
                        if ($('#txtToDate1').val() == """" || $('#txtToDate1').val() == null) {
                            Message(""Please select valid to date."", ""alert"", 5000, ""ddlToDate"");
                            return 0;
                        }
                        if (!DateCompare(""txtFromDate1"", ""txtToDate1"", ""From date should be less than To date"")) {
                            return 0;
                        }
                        var FromDate = $('#txtFromDate1').val();
  ");
            // The request is synchronous and starts from inside ng-click, so its success runs
            // within the same digest. The reassigned gridOptions is therefore picked up without
            // calling $apply. Columns are rebuilt from scratch from the new first row, and an
            // empty result shows 'No record(s) found'.
            WriteLiteral(@"                      var ToDate = $('#txtToDate1').val();
                        $.ajax({
                            type: 'POST',
                            url: '/FaultMonitoring/FaultHardwareDownTime/GetList',
                            data: ({ 'FromDate': FromDate, 'Todate': ToDate  }),
                            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                            dataType: ""json"",
                            async: false,
                            success: function (Result) {
                                dataList = Result;
                                buttonName = ""cancel"";
                                Columns = [];
                                DataInArray = """";
                                JsonData = JSON.stringify(Result);
                                DataInArray = $.parseJSON(JsonData);
                                if (DataInArray.length >= 1) { columnMenu = true; } else { columnMenu = false; Message(""No record(s) fo");
            // The new action column uses the same icon conditions as on the first load. The column
            // loop again reads only the first row's keys.
            WriteLiteral(@"und"", """", 5000); }
                                Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                                for (var key in DataInArray[0]) {
                                  ");
            // This mapping repeats the first load's labels and widths, so the grid looks the same
            // after a date search.
            WriteLiteral(@"  switch (key.toLowerCase().trim()) {
                                        case ""active"":
                                            Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                            break;
                                        case ""autofaultnumber"":
                                            Columns.push({ field: key, displayName: 'Fault Number', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                            break;
                                        case ""type"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                             ");
            // Lane and equipment columns follow the same key-to-label mapping as on the first
            // load.
            WriteLiteral(@"               break;
                                        case ""lane"":
                                            Columns.push({ field: key, displayName: 'Lane/Location', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""subequipitem"":
                                            Columns.push({ field: key, displayName: 'Sub Equipment Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                            break;
                                        case ""hardwaresoftware"":
                                            Columns.push({ field: key, displayName: 'Hardware/Software/Accessories', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '22%' });
                                            break;
                                        case ""subequipitem"":
                               ");
            // Description's column menu follows columnMenu, which here is on when at least one row
            // came back.
            WriteLiteral(@"             Columns.push({ field: key, displayName: 'SubEquipItem', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '22%' });
                                            break;
                                        case ""description"":
                                            Columns.push({ field: key, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' });
                                            break;
                                        case ""downreason"":
                                            Columns.push({ field: key, displayName: 'Fault Creator Remark', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '20%' });
                                            break;
                                        case ""upreason"":
                                            Columns.push({ field: key, displayName: 'Action Taken', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
        ");
            // Both time columns swap the first 'T' in the timestamp for a space, as on the first
            // load.
            WriteLiteral(@"                                    break;
                                        case ""status"":
                                            Columns.push({ field: key, displayName: 'Hd Status', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '9%', wordWrap: false });
                                            break;
                                        case ""downtime"":
                                            Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                            break;
                                        case ""uptime"":
                                            Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                      ");
            // Creator, closer and approver columns keep the row value as it is and only set label
            // and width.
            WriteLiteral(@"                      break;
                                        case ""faultcreator"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""faultcloser"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""approverstatus"":
                                            Columns.push({ field: key, displayName: 'Approver Status', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                            break;
                                        case ""approverremark"":
                                            Columns.push({ field: key, enableHiding: false, cell");
            // The whole gridOptions object is replaced, this time with row selection enabled.
            // enableSelectAll appears twice, so the later true is the value that stands.
            WriteLiteral(@"Template: '', enableColumnMenu: false, width: '14%' });
                                            break;

                                        default:
                                            if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }
                                    }
                                }

                                $scope.gridOptions = {
                                    enableRowSelection: true,
                                    enableSelectAll: false,
                                    enablePaginationControls: true,
                                    paginationPageSizes: [10, 25, 75],
                                    paginationPageSize: 10,
                                    columnDefs: Column");
            // Unlike the first load, an index is hidden only when columnDefs has an entry at it.
            // Out-of-range indexes such as 34 are skipped by that truthiness check.
            WriteLiteral(@"s.slice(),
                                    enableSorting: true,
                                    enableRowSelection: true,
                                    enableSelectAll: true,
                                    onRegisterApi: function (gridApi) {
                                        $scope.grid1Api = gridApi;
                                    }
                                };

                                if (HideColumns) {
                                    if (HideColumns[0] != 0) {
                                        for (var i in HideColumns) {
                                            if ($scope.gridOptions.columnDefs.length > 2) {
                                                if ($scope.gridOptions.columnDefs[HideColumns[i]])
                                                    $scope.gridOptions.columnDefs[HideColumns[i]].visible = false;
                                            }
                                        }
                            ");
            // The new rows replace both $scope.users and the grid data, so refreshData and export
            // work on this date range from now on. A failed request leaves the previous grid in
            // place.
            WriteLiteral(@"        }
                                }  //end  if condition

                                $scope.users = DataInArray.concat();
                                $scope.gridOptions.data = $scope.users;
                                $scope.gridOptions.enablePaginationControls = true;


                             
                            },
                            error: function (data, status, jqXHR) {
                                // alert(jqXHR + ""    error"" + data + Status);
                            }
                        });
                    };
                    //#endregion

                    // --------------------> Refresh the grid <-------------------------------------------------
                    $scope.reloadData = function (jsonData) {
                        debugger
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationContro");
            // EditState swaps the grid for the edit form and passes the row to DisplayEditData in
            // edit mode. DeleteData strips trailing slashes from the page path, turning
            // '/FaultMonitoring/FaultHardwareDownTime/' into
            // '/FaultMonitoring/FaultHardwareDownTime', before appending '/Delete/'. Rows already
            // at Active 0 do nothing, and the rest need a yes in confirmDialog first.
            WriteLiteral(@"ls = true;
                        $scope.refresh = true;
                        //  $scope.$apply();
                    };


                    $scope.EditState = function (row) {
                        $(""#viewGridData"").hide();
                        $(""#addEditData"").show();
                        TextBoxFocus();
                        DisplayEditData(row, mode = ""edit"");
                    }

                    $scope.refresh = function () {
                        $scope.refresh = true;
                    };

                    //#region Process for record to inactive.
                    $scope.DeleteData = function (row) {
                        var currentUrl = (window.location.pathname).replace(/\/+$/, '');
                        var result;
                        if (row.Active == 0) {
                        } else {
                            confirmDialog(deleteMsg, (ans) => {
                                result = ans;
                                if");
            // The response is parsed from text, and the status of its first element picks the
            // outcome. On 'success' the row is set inactive both right away and through
            // $evalAsync, because this callback runs outside an AngularJS digest. The Status cell
            // and trash icon then refresh.
            WriteLiteral(@" (result) {
                                    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'plazaId': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID': row.LaneOptTypeID }),
                                        success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $scope.$evalAsync(function () {
                                                        row.Active = 0;
                                                    });
                                                Message(res");
            // 'noright' gets a fixed permission warning shown for 5 seconds. Other statuses show
            // the server's own message.
            WriteLiteral(@"ult[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            }
                                            else {
                                                Message(result[0].Message, result[0].status, 5000, $(this));
                                            }

                                        },
                                        error: function (data, status, jqXHR) {
                                            // alert(jqXHR + ""    error"" + data + status);
                                        }
                                    });

                                } // end if

                            }); // end confirm dialog
                        }
       ");
            // Export asks for confirmation first, then builds an HTML table that Excel can open.
            // Header names come from the first row's keys with a space before each capital:
            // 'AutoFaultNumber' becomes 'Auto Fault Number'. The list starts with 'Sr.No.', so
            // index i lines up with the grid's columnDefs, where index 0 is the action column.
            // That lets the same HideColumns indexes apply here.
            WriteLiteral(@"             }// end delete function.

                    //#endregion


                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user status report*/
                        debugger
                        if (DataInArray.length > 0) {
                            confirmDialog(""Do you want to export data?"", (ans) => {
                                if (ans) {
                                    var CurrentDate = new Date();
                                    var ColumnCount = 0, tempColumnCount = 0;
                                    var TableHeading = $(""#heading"").html();
                                    var tempColumn = [];
                                    var showColumn = [];
                                    var addColumn = true;
                                    var plazaDetail = GetPlazaDetailForReport();
                                    tempColumn.push('Sr.No.');
    ");
            // Keys are added only while ColumnCount differs from the grid's column count. Hidden
            // indexes are then left out, and tempColumnCount counts the visible ones. AngularJS
            // adds $$hashKey to tracked rows, which the splitting turns into '$$hash Key', so both
            // spellings are excluded.
            WriteLiteral(@"                                ColumnCount = 0;
                                    for (var key in DataInArray[0]) {
                                        key = key.replace(/([A-Z])/g, ' $1').trim();
                                        if (ColumnCount != (Columns.length)) { tempColumn.push(key); }
                                        ColumnCount++;
                                    }
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") { tempColumnCount++; }
                                        }
        ");
            // The inline style travels with the HTML so the file opens with borders. The title row
            // uses a fixed company banner when the first row's Project matches one value, and
            // otherwise the plaza details from GetPlazaDetailForReport.
            WriteLiteral(@"                            }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                    if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Surat Palsana"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>NORTHFIELD EXPRESSWAY COMPANY</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<d");
            // The second row splits the visible column count into two halves, one for the page
            // heading and one for who printed the report and when. The header loop below then
            // skips hidden and hash-key columns in the same way the count did.
            WriteLiteral(@"iv id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                                        }
                                    }
                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < Hi");
            // Spaced key names are mapped back to the grid's labels, for example 'Auto Fault
            // Number' becomes 'Fault Number'. showColumn records the spaced names in header order
            // so the body can rebuild the keys from them.
            WriteLiteral(@"deColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {

                                                if (tempColumn[i] == 'Auto Fault Number') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Fault Number</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Hardware Software') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Hardware/Software/Accessories</th>`; showColumn.push(tempColumn[i]);
                                                }
                          ");
            // More spaced names are mapped to the grid's labels, including 'Status' to 'HD Status'
            // and 'Lane' to 'Lane/Location'.
            WriteLiteral(@"                      else if (tempColumn[i] == 'Sub Equip Item') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Sub Equipment Item</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Status') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>HD Status</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Lane') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Lane/Location</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Down Reason') {
                  ");
            // Down Reason and Up Reason get the same remark and action labels the grid uses.
            // Unmapped names keep their spaced form.
            WriteLiteral(@"                                  result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Fault Creator Remark</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Up Reason') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Action Taken</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
                                                }
                                            }
                                        }
                                        else { // showColumn.push(false);
                                        }

     ");
            // Rows come from $scope.users, so every loaded row is exported, not just those passing
            // the search filter. Numbering starts at 1. j starts at 1 to skip 'Sr.No.', and
            // removing spaces turns 'Auto Fault Number' back into the key 'AutoFaultNumber'.
            // Active 0 exports as 'InActive' and any other value as 'Active'.
            WriteLiteral(@"                               }
                                    result += `</tr>`;
                                    //body

                                    for (var i = 0; i < $scope.users.length; i++) {
                                        ColumnCount = 1;
                                        result += `<tr>`;
                                        result += `<td>${i + 1}</td>`;
                                        for (var j = 1; j < showColumn.length; j++) {
                                            var key = showColumn[j].replace(/ /g, '');
                                            if (key.toLowerCase().trim() == ""active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
                                                else { result += `<td>Active</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""uptime"") {
     ");
            // Null values export as empty cells. Fault numbers get mso-number-format:\@ so Excel
            // keeps them as text. The footer states the total row count across all visible
            // columns, and the file date is formatted as dd-MM-yyyy with zero padding.
            WriteLiteral("                                           if ($scope.users[i][key] == null) { result += `<td></td>`; }\r\n                                                else { result += `<td>${$scope.users[i][key]}</td>`; }\r\n                                            }\r\n                                            else if (key.toLowerCase().trim() == \"autofaultnumber\") {\r\n                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }\r\n                                                else { result += `<td style=\'width:250px;mso-number-format:\\@\'>${$scope.users[i][key]}</td>`; }\r\n                                            }\r\n                                            else {\r\n                                                result += `<td>${$scope.users[i][key] == null ? \"\" : $scope.users[i][key]}</td>`;\r\n                                            }\r\n\r\n                                        }\r\n                                        result += `</tr>`;\r\n                                    }\r\n                                    //footer\r\n                                    result += `<tr style=\'height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left\'><td  colspan=\'` + (tempColumnCount) + `\' style=\'border:solid .5px black;\'>Total Records: ${$scope.users.length}</td></tr>`;\r\n                                    result += `</table> </div>`;\r\n                                    var today = new Date();\r\n                                    today = String(today.getDate()).padStart(2, \'0\') + \"-\" + String(today.getMonth() + 1).p");
            // The table is URL-encoded into a data URI on a temporary anchor and clicked to start
            // the download. The file is named from the heading, the date and the local time, with
            // colons swapped for dots because Windows file names cannot contain ':'.
            WriteLiteral(@"adStart(2, '0') + ""-"" + today.getFullYear();
                                    let a = document.createElement('a');    // define a as anchor tag.
                                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                    a.download = fileName;
                                    a.click();
                                }
                            });
                        } else {
                            Message(""No record found"", """", 2000);

                        }
                    }; // end export function.
                    //#endregion
                }
            });

            //------------------------------------------------------------------------------------------------------------------------------//
        } catch (e) {
            Mess");
            // Any exception thrown while registering the controller is caught, and the user sees
            // 'No data found' for 12 seconds.
            WriteLiteral("age(\"No data found\", \"alert\", 12000);\r\n        }\r\n    }\r\n//#endregion\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// This and the properties below are set by the Razor runtime before ExecuteAsync runs,
        /// because each is marked for injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper used by the Html.Partial call that renders the edit form.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
