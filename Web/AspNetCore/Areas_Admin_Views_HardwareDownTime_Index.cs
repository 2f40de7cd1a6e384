/*
 * Renders the admin page that lists hardware and software downtime records between two dates,
 * writing HTML markup and inline jQuery/AngularJS script to the response in a fixed order.
 * ExecuteAsync sets the shared layout, then writes the date pickers, search box and grid
 * container, embeds a partial view for the add/edit form, and ends with script that fetches rows
 * from the server and turns the keys of the first row into ui-grid columns. The script keeps the
 * last fetched rows in the page-level dataList, and ExportInPDF reads that list to decide whether
 * there is anything to export. Project and plaza identifiers from ViewData are written straight
 * into the PDF parameter list, so the controller has to fill both before the view runs.
 */
#pragma checksum "D:\Imp\29_07_2025\toll-plaza-working_API_latest-080725\tms-webapp\Views\Admin\HardwareDownTime\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "9b4b6778be84b6241e5d7faacb3b96897983e61b"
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
    /// <summary>
    /// Ties the page class to its .cshtml source by application-relative path and SHA1 checksum,
    /// which Razor hosting can compare to detect that the source has changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9b4b6778be84b6241e5d7faacb3b96897983e61b", @"/Areas/Admin/Views/HardwareDownTime/Index.cshtml")]
    public class Areas_Admin_Views_HardwareDownTime_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page body in sequence: the order of the WriteLiteral and Write calls
        /// below is the order of the output. The method contains no await, so it runs to completion
        /// synchronously even though it returns a Task.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
WriteLiteral("\r\n");
#nullable restore
#line 4 "D:\Imp\29_07_2025\toll-plaza-working_API_latest-080725\tms-webapp\Views\Admin\HardwareDownTime\Index.cshtml"
  
    // Puts this page inside the shared layout, so everything written below becomes the layout's
    // body content rather than a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
// On document ready both date inputs are set to today as yyyy-MM-dd, the format a native date
// input expects. Month and day are left-padded by prefixing '0' and keeping the last two
// characters: month index 2 gives '0'+3 = '03', and day 12 gives '012', which slice(-2) cuts to
// '12'. The markup that follows depends on the uigridApp module and the uigridCtrl controller that
// BindGridHardwareView registers further down.
WriteLiteral(@"<script>
    $(document).ready(function () {
        var today = new Date();
        document.getElementById(""txtFromDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    });



</script>
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w2-col s4 w3-animate-zoom"" style=""margin-top:-22px"">
                        <div id=""heading""><strong>H/W & S/W DownTime List</strong></div>
                    </div>
                    <div class=""w3-col s6 w2-animate-zoom"">
                        <div class=""w3-row"">
                            <div class=""w3-col s5"">
                                ");
// The From and To inputs hold the date range. The Search button calls BindHardwareDetails on the
// controller scope, which checks both values and reloads the grid for the chosen range.
WriteLiteral(@"<label>From Date</label>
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
// Typing in the search box updates searchText on the scope, and ng-change calls refreshData to
// filter the rows already loaded without contacting the server. The PDF button calls the global
// ExportInPDF function. The grid element is rendered only while gridOptions.data has rows;
// otherwise the watermark div takes its place and shows the 'No record found' text.
WriteLiteral(@"omplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:180px;"" autofocus />
                            <button type=""button"" onclick=""ExportInPDF()"" title=""Click to Export to PDF"" style=""background-color: var(--q-green)"">Pdf<i class=""fa fa-file-pdf-o""></i></button>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-app=""uigridApp"" ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>

    <div id=""add");
// This hidden panel holds the add/edit form; EditState shows it and hides viewGridData, so only
// one of the two panels is visible at a time.
WriteLiteral("EditData\" style=\"display:none;\">\r\n        ");
#nullable restore
#line 42 "D:\Imp\29_07_2025\toll-plaza-working_API_latest-080725\tms-webapp\Views\Admin\HardwareDownTime\Index.cshtml"
   // Renders the CreateHardwareDownTime partial view synchronously into the hidden panel, using
   // the same view data as this page.
   Write(Html.Partial("CreateHardwareDownTime"));

#line default
#line hidden
#nullable disable
// dataList holds the last fetched rows for the whole page and is what ExportInPDF checks. The
// initial load runs with async false, so the request blocks until the grid is built. The hide list
// holds columnDefs positions: position 0 is the hidden ID column, so 11 refers to the eleventh key
// of the first data row. FetchHardwareGridData resets both dates to today before reading them, so
// the first load always covers the current day, then adds '/GetList' to the URL unless defaultUrl
// is false.
WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    var dataList = [];\r\n\r\n    GetCurrentPageName(1);\r\n    FetchHardwareGridData(\"/Admin/HardwareDownTime\", [11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22,23,24,25,26,27], false);\r\n\r\n    // FetchGridData :: Fetch data from database and display on angular grid.\r\n    //-To use customise url then set defaultUrl to false.\r\n    function FetchHardwareGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate1\").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate1\").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);\r\n        Permision();\r\n        SetFocusToSearchBox();\r\n        var FromDate = $(\"#txtFromDate1\").val();\r\n        va");
// The range is posted form-encoded under the keys 'FromDate' and 'Todate', so the server side has
// to bind those exact names. On success the rows are kept in dataList before the grid is bound.
// When the global rRead flag is false, the list and the search box are hidden and AddNew opens the
// form instead, but the grid is still bound afterwards.
WriteLiteral(@"r ToDate = $(""#txtToDate1"").val();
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
                    $('#myGrid').css(""display"", ""none"");
                    $('#search').css(""display"", ""none"");
                    AddNew();
                    $('#btnBackToList').hide();
                }
                BindGridHardwareView(data, hideColumns, buttonName, clickButtonMessage);
            },
           ");
// The error handler does nothing, while complete hides the loader after both success and failure.
// BindGridHardwareView treats a serialized result shorter than five characters as empty: '[]' has
// 2 characters and '[{}]' has 4, so both show the watermark, while any row with a property is
// longer. Because a second argument is passed to angular.module, the call defines uigridApp again
// with its dependencies, and the controller is then registered on that new module inside a try
// block.
WriteLiteral(@" error: function (data) {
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
                    Message(""No data or connection available"", """", 2000);
                } else {
                    var vm = this;
                    var DataInArray;
                    var JsonData;
                    var Col");
// Serializing the rows and parsing them back gives DataInArray a separate copy of plain objects,
// so changes the grid makes to its rows do not reach Dataset or dataList. The column menu is
// turned on only when more than one row came back. The first column pushed is an invisible ID
// placeholder with no field, so data columns start at position 1 and the HideColumns numbers count
// from there.
WriteLiteral(@"umns = [];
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
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
           ");
// Columns follow the key order of the first row, and each key is matched in lower case after
// trimming, so 'Active' and ' ACTIVE ' both hit the first case. The Active column shows 0 as red
// InActive and 1 as green Active; any other value renders an empty cell.
WriteLiteral(@"                 case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                break;
                            case ""autofaultnumber"":
                                Columns.push({ field: key, displayName: 'Fault Number', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                break;
                            case ""type"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
                            case ""lane"":
                                Columns.push({ field: key, displayName: 'Lane/Location', enab");
// Percentage widths are fixed per known key, so the listed columns keep their share of the grid
// width however many extra keys the server returns.
WriteLiteral(@"leHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
                            case ""hardwaresoftware"":
                                Columns.push({ field: key, displayName: 'Hardware/Software/Accessories', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '22%' });
                                break;
                            case ""description"":
                                Columns.push({ field: key, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' });
                                break;
                            case ""downreason"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;
                            case ""upreason"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu:");
// The Down Time and Up Time templates replace the first 'T' of the ISO timestamp with a space, so
// a value in yyyy-MM-ddTHH:mm:ss form shows as yyyy-MM-dd HH:mm:ss. A string pattern in replace
// changes only its first occurrence.
WriteLiteral(@" false, width: '11%' });
                                break;

                            case ""status"":
                                Columns.push({ field: key, displayName: 'Hd Status', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '9%', wordWrap: false });
                                break;

                            case ""downtime"":
                                Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                break;

                            case ""uptime"":
                                Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                break;

                            default:
          ");
// Any other key that contains 'Date' is shown through Angular's date filter as dd/MM/yyyy. The
// test is case-sensitive, so 'FromDate' matches but a key spelled 'fromdate' or 'updated' becomes
// a plain text column.
WriteLiteral(@"                      if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isView) {
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""AddEditFare(row.entity)""  title=""Click to edit fare detail"" class="""" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;"">Enter fare detail</div>', width: '12%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ShowFareDetails(row.entity)""  title=""Click to ");
WriteLiteral(@"show detail"" class=""fa fa-eye"" style=""font-size:18px;margin:7px;text-align:left;cursor:pointer;""></div>', width: '2%' });
                    }
                    if (isScheme) { Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""FareOfferInfo(row.entity)""  title=""Click to show detail"" class=""fa fa-info-circle"" style=""font-size:18px;margin:7px;text-align:left;""></div>', width: '2%' }); }
                    if (laneConfig) {
                        Columns.push({ field: key, displayName: 'Configure', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click ");
// With write rights an action column named 'Delete' is added. Its cancel icon shows only when
// NextTAMSSourceID, IsShiftTokenAssigned and IsCancel are all 0, its edit icon only when the row
// has no NextTAMSSourceID property, and its trash icon only for rows where Active is 1. The name
// 'Delete' is what the removal loop further down searches for.
WriteLiteral(@"=""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                    }

                    if (rWrite) {
                        Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""co");
// buttonName picks an alternative action column. For 'cancel' a Process Cancel column is added
// that shows a cancel icon while IsCancel is 0 and the text Cancelled once it is 1.
WriteLiteral(@"nfirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', display");
// The 'View' option adds an eye icon that passes the row to ViewTransaction.
WriteLiteral(@"Name: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                   ");
// 'cashup' adds the same View column as 'View'. 'return' adds a Return link that opens the row
// through EditState, like the edit icon does.
WriteLiteral(@"             Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""return"") {
                                Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""tokenverify"") {

                            }
                            for (index in Columns) {
                                i");
// Whenever a buttonName is given, the column named 'Delete' is taken out again, so the chosen
// action column takes its place. The grid starts on page 1 showing 10 rows, with 25 and 75 as the
// other page sizes. slice gives gridOptions its own array of column objects, and onRegisterApi
// keeps the grid API on the scope as grid1Api.
WriteLiteral(@"f (Columns[index].name == ""Delete"") {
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
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };
                    //#endregion
                    $scope.users = DataInArray.concat();
                    $scope.");
// Hiding is skipped when the first entry of the list is 0, when the grid has two or fewer columns,
// and for any position past the end. Example: with the list 11 to 27 and 14 columnDefs (ID plus 13
// keys), positions 11, 12 and 13 are hidden and 14 to 27 are ignored.
WriteLiteral(@"gridOptions.data = $scope.users;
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
                    $scope.refreshData = function () {
                        if (DataInArray.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOption");
// refreshData filters the full row set with Angular's filter on searchText, which matches against
// every property of a row, and leaves $scope.users as is, so clearing the search brings back every
// row. The export button is shown only when rows remain and the rExport flag is set; with no rows
// the watermark shows 'No record found'.
WriteLiteral(@"s.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;

                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');
                                if (rExport)
                                    $(""#btnExportData"").show();
                            }
                            else {
                                $("".watermark"").html('No record found');
                                $(""#btnExportData"").hide();
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };


                    $scope.BindHardwareDetails = function () {
                        if ($('#txtFromDate1').val() == """" || $('#txtFromDate1').val() == ");
// BindHardwareDetails returns early, showing a message, when either date is empty or DateCompare
// rejects the range, so no request goes out for an invalid range.
WriteLiteral(@"null) {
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
                        var ToDate = $('#txtToDate1').val();
                        $.ajax({
                            type: 'POST',
                            url: '/Admin/HardwareDownTime/GetList',
                            data: ({ 'FromDate': FromDate, 'Todate': ToDate  }),
                            contentType: ""applicat");
// The request is synchronous and always goes to the fixed GetList URL. On success the rows replace
// dataList, buttonName is set to 'cancel', and the columns are rebuilt from scratch from the new
// first row. When fewer than two rows come back, the column menu is switched off and the 'No
// record(s) found' message is shown, including when exactly one row is returned.
WriteLiteral(@"ion/x-www-form-urlencoded; charset=utf-8"",
                            dataType: ""json"",
                            async: false,
                            success: function (Result) {
                                dataList = Result;
                                buttonName = ""cancel"";
                                Columns = [];
                                DataInArray = """";
                                JsonData = JSON.stringify(Result);
                                DataInArray = $.parseJSON(JsonData);
                                if (DataInArray.length > 1) { columnMenu = true; } else { columnMenu = false; Message(""No record(s) found"", """", 5000); }
                                Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                                for (var key in DataInArray[0]) {
                                    switch (key.toLowerCase().trim()) {
         ");
// This switch repeats the key-to-column mapping of the first build; the two have to change
// together, or a search would show columns that look different from those of the first load.
WriteLiteral(@"                               case ""active"":
                                            Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                            break;
                                        case ""autofaultnumber"":
                                            Columns.push({ field: key, displayName: 'Fault Number', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                            break;
                                        case ""type"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                         ");
// Lane and HardwareSoftware get the same display names and widths as in the first build.
WriteLiteral(@"               case ""lane"":
                                            Columns.push({ field: key, displayName: 'Lane/Location', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""hardwaresoftware"":
                                            Columns.push({ field: key, displayName: 'Hardware/Software/Accessories', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '22%' });
                                            break;
                                        case ""description"":
                                            Columns.push({ field: key, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' });
                                            break;
                                        case ""downreason"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', en");
// DownReason and UpReason keep their key as header text and get no column menu.
WriteLiteral(@"ableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""upreason"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                            break;
                                        case ""status"":
                                            Columns.push({ field: key, displayName: 'Hd Status', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '9%', wordWrap: false });
                                            break;
                                        case ""downtime"":
                                            Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                            break;
         ");
// Date keys here use the same dd/MM/yyyy filter as the first build, so dates look the same after a
// search as on the first load.
WriteLiteral(@"                               case ""uptime"":
                                            Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: false, width: '12%', wordWrap: false });
                                            break;
                                        default:
                                            if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }
                                    }
                                }

                                Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned ==");
// A new gridOptions object replaces the old one rather than updating it, so the previous page size
// and row selection are lost on each search. Row selection is on, and because the object literal
// sets enableSelectAll twice, the later value, true, takes effect.
WriteLiteral(@" 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });

                                $scope.gridOptions = {
                                    enableRowSelection: true,
                                    enableSelectAll: false,
                                    enablePaginationControls: true,
                                    paginationPageSizes: [10, 25, 75],
   ");
// Here a hide position is used only if columnDefs has an entry at it; a position past the end
// reads undefined and is skipped, which gives the same result as the length check of the first
// build.
WriteLiteral(@"                                 paginationPageSize: 10,
                                    columnDefs: Columns.slice(),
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
      ");
// The grid element is shown only when the first returned row has a non-null ProjectID; otherwise
// it is hidden, even though its rows are already assigned.
WriteLiteral(@"                                      }
                                        }
                                    }
                                }  //end  if condition

                                $scope.users = DataInArray.concat();
                                $scope.gridOptions.data = $scope.users;
                                $scope.gridOptions.enablePaginationControls = true;


                                if ($scope.users.length > 0 && $scope.users[0].ProjectID != null) {
                                    angular.element(document.getElementById('myGrid')).show();
                                } else {
                                    angular.element(document.getElementById('myGrid')).hide();
                                }
                                //----------------------------------------------------------------------------------------------------------------
                            },
                            error: f");
// The error handler does nothing, so a failed search leaves the previous rows on screen.
// reloadData swaps in new rows without rebuilding the columns, so it needs data with the same keys
// as the current grid.
WriteLiteral(@"unction (data, status, jqXHR) {
                                // alert(jqXHR + ""    error"" + data + Status);
                            }
                        });
                    };
                    //#endregion

                    // --------------------> Refresh the grid <-------------------------------------------------
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        //  $scope.$apply();
                    };


                    $scope.EditState = function (row) {
                        $(""#viewGridData"").hide();
                        $(""#addEditData"").show();
                        TextBoxFocus();
                        DisplayEditData(row, mode = ""edit"");
                        if (row.CPlaz");
// For a row with CPlazaID above 0, the divHO block is shown and every checkbox of class mulinput
// whose numeric value equals the row's PlazaID is ticked; otherwise the block is hidden.
// DeleteData, defined below, works out its endpoint from the current address.
WriteLiteral(@"aID > 0) {
                            $(""#divHO"").css({ ""display"": ""block"", ""transition"": ""width 2s ease-in-out"" });
                            $(""input:checkbox[class=mulinput]"").each(function () {
                                var chkVal = parseInt($(this).val());
                                if (chkVal == row.PlazaID) {
                                    $(this).prop(""checked"", true);
                                }
                            });
                        }
                        else
                            $(""#divHO"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
                    }

                    $scope.refresh = function () {
                        $scope.refresh = true;
                    };

                    //#region Process for record to inactive.
                    $scope.DeleteData = function (row) {
                        var currentUrl = (window.location.pathname).replace(/\/+$/, '');
                        v");
// Trailing slashes are stripped before '/Delete/' is added, so both '/Admin/HardwareDownTime' and
// '/Admin/HardwareDownTime/' post to '/Admin/HardwareDownTime/Delete/'. A row whose Active is
// already 0 is ignored. The request goes out only after the user confirms, and the reply is parsed
// as a JSON string whose first element carries status and Message.
WriteLiteral(@"ar result;
                        if (row.Active == 0) {
                        } else {
                            confirmDialog(deleteMsg, (ans) => {
                                result = ans;
                                if (result) {
                                    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'plazaId': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID': row.LaneOptTypeID }),
                                        success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $http.post()
                              ");
// Setting Active to 0 on success switches the Status cell to InActive and removes the trash icon,
// because both templates depend on that field. A 'noright' status shows a permission warning, and
// any other status shows the server's own message for five seconds.
WriteLiteral(@"                      .then(function (response) {
                                                        row.Active = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));
                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            }
                                            else {
                                                Message(result[0].Message, result[0].status, 5000, $(this));
                                            }
                                        },
                                        error: function (data, status, jqXHR) {
                                            // alert(jqXHR + ""    error"" + dat");
// The export builds an HTML table and downloads it as an .xls file. It runs only when rows are
// loaded and the user agrees in the confirm dialog; with no rows a short 'No record found' message
// is shown.
WriteLiteral(@"a + status);
                                        }
                                    });

                                } // end if

                            }); // end confirm dialog
                        }
                    }// end delete function.

                    //#endregion


                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user status report*/
                        if (DataInArray.length > 0) {
                            confirmDialog(""Do you want to export data?"", (ans) => {
                                if (ans) {
                                    var CurrentDate = new Date();
                                    var ColumnCount = 0, tempColumnCount = 0;
                                    var TableHeading = $(""#heading"").html();
                                    var tempColumn = [];
                                    var showColumn = [];
       ");
// Headers start with 'Sr.No.' followed by each key of the first row, split before capital letters:
// 'AutoFaultNumber' becomes 'Auto Fault Number'. Because 'Sr.No.' sits at position 0 where the
// grid has its ID column, the HideColumns positions select the same fields in both. Keys stop
// being added once as many have been counted as there are grid columns.
WriteLiteral(@"                             var addColumn = true;
                                    var plazaDetail = GetPlazaDetailForReport();
                                    tempColumn.push('Sr.No.');
                                    ColumnCount = 0;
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
                                        if (addCol");
// tempColumnCount counts the headers that will be written, leaving out hidden positions and
// Angular's '$$hashKey'; after the capital-letter split that key reads '$$hash Key', so both
// spellings are tested. The count sets the colspan of the title rows and the footer.
WriteLiteral(@"umn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") { tempColumnCount++; }
                                        }
                                    }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                    if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Surat Palsana"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>");
// For one specific Project value a fixed company heading spanning 12 columns is written; otherwise
// the heading uses the plaza name, address and phone from GetPlazaDetailForReport across every
// visible column. The next row splits the width in two halves, page heading on the left and
// printer and time on the right: 10 columns give two cells of 5.
WriteLiteral(@"EXAMPLE ROAD CONCESSIONS COMPANY</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                                        }
                                    }
                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
  ");
// This loop applies the same hide and '$$hashKey' tests as the count above, so the number of
// header cells matches tempColumnCount.
WriteLiteral(@"                                  for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {

                                                if (tempColumn[i] == 'Auto Fault Number') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Fault Number</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Hardware Software') {
                                                    result += `<");
// Headers are renamed to match the grid's display names. showColumn keeps the split name, not the
// displayed one, because the body rows rebuild the property name from it.
WriteLiteral(@"th style='border:solid .5px;background-color:#9C9C9C;'>Hardware/Software/Accessories</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Status') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>HD Status</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Lane') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Lane/Location</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
");
// Each body row starts with a running number from 1. The loop over showColumn starts at 1 to skip
// 'Sr.No.', and removing the spaces turns a header back into its property name: 'Down Time'
// becomes 'DownTime'.
WriteLiteral(@"                                                }
                                            }
                                        }
                                        else { // showColumn.push(false);
                                        }

                                    }
                                    result += `</tr>`;
                                    //body

                                    for (var i = 0; i < $scope.users.length; i++) {
                                        ColumnCount = 1;
                                        result += `<tr>`;
                                        result += `<td>${i + 1}</td>`;
                                        for (var j = 1; j < showColumn.length; j++) {
                                            var key = showColumn[j].replace(/ /g, '');
                                            if (key.toLowerCase().trim() == ""uptime"") {
                                                if ($scope.users[i][key] == null) { ");
// Null Up Time and Down Time values give empty cells; otherwise the 'T' between date and time is
// replaced by a space, as in the grid.
WriteLiteral(@"result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key].replace(""T"","" "")}</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""downtime"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key].replace(""T"", "" "")}</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""autofaultnumber"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td style='width:250px;mso-number-format:\");
// The mso-number-format '@' style makes Excel read Fault Number as text, which stops it from
// reformatting values that look numeric. Other null values become empty cells rather than the word
// 'null'.
WriteLiteral(@"@'>${$scope.users[i][key]}</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`;
                                            }

                                        }
                                        result += `</tr>`;
                                    }
                                    //footer
                                    result += `<tr style='height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left'><td  colspan='` + (tempColumnCount) + `' style='border:solid .5px black;'>Total Records: ${$scope.users.length}</td></tr>`;
                                    result += `</table> </div>`;
                                    var today = new Date();
                                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).p");
// The footer spans every visible column and shows the row count. The table is offered as a data
// URI through a temporary anchor; the file name joins the heading text, the date as dd-MM-yyyy and
// the local time with colons turned into dots, since colons are not allowed in Windows file names.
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
// An exception while registering the controller shows a 'No data found' alert. ExportInPDF exports
// only when dataList, filled by the most recent fetch through FetchHardwareGridData, is not empty,
// and reads the heading and both dates at click time.
WriteLiteral(@"age(""No data found"", ""alert"", 12000);
        }
    }
//#endregion

     function ExportInPDF() {
       var parameter = [];
        if (dataList.length != 0) {
            var reportName = $('#heading').text();
            fromDate = $(""#txtFromDate1"").val();
            toDate = $(""#txtToDate1"").val();
            parameter.push({ Param: ""ProjectID"", Value: ");
#nullable restore
#line 718 "D:\Imp\29_07_2025\toll-plaza-working_API_latest-080725\tms-webapp\Views\Admin\HardwareDownTime\Index.cshtml"
                                                    // Write HTML-encodes the ViewData value and places
                                                    // it unquoted, so the script receives it as a number
                                                    // literal for the int32 parameter.
                                                    Write(ViewData["ProjectID"]);

#line default
#line hidden
#nullable disable
// The dates go to the report as yyyy-MM-dd strings straight from the inputs, typed as date
// parameters.
WriteLiteral(", DbType: \"int32\" });\r\n            parameter.push({ Param: \"FromDate\", Value: fromDate, DbType: \"date\" });\r\n            parameter.push({ Param: \"ToDate\", Value: toDate, DbType: \"date\" });\r\n            parameter.push({ Param: \"PlazaID\", Value: ");
#nullable restore
#line 721 "D:\Imp\29_07_2025\toll-plaza-working_API_latest-080725\tms-webapp\Views\Admin\HardwareDownTime\Index.cshtml"
                                                   // PlazaID is written the same way as ProjectID, as
                                                   // an unquoted int32 value.
                                                   Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
// After confirmation the parameter array is posted form-encoded; jQuery sends nested arrays in
// bracket form such as spParam[0][Param]. The loader shows and the PDF button is disabled while
// the request runs. A reply other than 'error' with a non-empty Table is added to the
// report-viewer path under the site origin and passed to DownloadPDFReport along with the report
// name.
WriteLiteral(@", DbType: ""int32"" });
            //  ExportPdf('HardwareDownTime', $('#heading').text(), parameter);

            confirmDialog(""Do you want to export Pdf?"", (ans) => {
                if (ans) {
                    $.ajax({
                        type: 'POST',
                        url: ""/Reporting/CancelPayment/DownloadPdfReport"",
                        contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                        data: ({ 'reportName': 'HardwareDownTime', 'Report': reportName, 'spParam': parameter }),
                        beforeSend: function () { $("".loader"").show(); $(""#btnExportPdf"").attr(""disabled"", true); },
                        success: function (Result) {
                            if (Result != ""error"" && Result.Table != """") {
                                var rptLocation = window.location.origin + ""/report-viewer/web/report/"" + Result;
                                DownloadPDFReport(rptLocation, reportName);
                                ");
// A failed generation shows 'Failed to generate pdf', re-enables the button and hides the loader.
// TextBoxFocus runs after both outcomes.
WriteLiteral(@"if (status == ""success"") {
                                    $(""#btnExportPdf"").removeAttr(""style"");
                                    $("".loader"").hide();
                                    status = ""success"";
                                }
                            }
                            else {
                                try {
                                    Message(""Failed to generate pdf"", ""Alert"");
                                    $(""#btnExportPdf"").removeAttr(""disabled"");
                                    $("".loader"").hide();
                                    status = ""error"";
                                } catch (e) {
                                }
                            } TextBoxFocus();
                        },
                        complete: function () {
                            $("".loader"").hide();
                            $(""#btnExportPdf"").removeAttr(""disabled"");
                        },
                        error: fu");
// complete hides the loader and re-enables the button whether the request succeeded or failed.
// When dataList is empty, no request is made and a short alert is shown instead.
WriteLiteral("nction (data, status, jqXHR) {   // alert(jqXHR + \"    error\" + data + status);\r\n                            status = \"error\";\r\n                        }\r\n                    });\r\n                }\r\n            });\r\n        } else {\r\n Message(\"No data found\", \"alert\", 2000);\r\n        }\r\n    }\r\n\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The RazorInject properties are set by the view activator before ExecuteAsync runs; the
        /// default! initializers only silence nullable warnings until then.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        /// <summary>
        /// Url helper for building links and routes within this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        /// <summary>
        /// Component helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        /// <summary>
        /// Json helper for serializing values into the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Html helper through which the CreateHardwareDownTime partial is rendered into the edit
        /// panel.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
