/*
 * Renders the received-material list page. It sets the shared layout and writes an AngularJS
 * container that holds a search box and a ui-grid. It embeds the CreateReceivedMaterial partial in
 * a hidden add/edit panel, then emits a browser script that drives the page. On load the script
 * posts to /Inventry/ReceivingQuantity/GetList, and BindGridReceivedView registers the uigridCtrl
 * controller, builds grid columns from the keys of the first returned row, hides the requested
 * column indexes and attaches search, edit, inactivate and export handlers to the scope. The
 * script reads rRead, rWrite, rExport, pageSize and deleteMsg and calls helpers such as Message
 * and confirmDialog as page-level globals.
 */
#pragma checksum "/Areas/Inventry/Views/ReceivingQuantity/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "2d38dae694cdb48ca4180e76c6a1187edb7234d2"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Abstractions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 2 "/Areas/Inventry/Views/ReceivingQuantity/Index.cshtml"

    #line default
    #line hidden
    /// <summary>
    /// The checksum attribute records the SHA1 hash of the source view, which lets the Razor
    /// hosting layer match this class to that file. The model type is object, so nothing in the
    /// page reads a typed model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2d38dae694cdb48ca4180e76c6a1187edb7234d2", @"/Areas/Inventry/Views/ReceivingQuantity/Index.cshtml")]
    public class Areas_Inventry_Views_ReceivingQuantity_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response in one fixed order: layout choice, grid markup, the partial
        /// form, then the script. The method contains no await, so it finishes synchronously once
        /// the last WriteLiteral returns.
        /// </summary>
        public override async Task ExecuteAsync()
        {
// The layout is assigned before any output so the view body renders inside it. The search input is
// bound to searchText and calls refreshData on every change. The grid element carries ng-if on the
// data length, so it only exists once rows are bound.
Layout = "~/Views/Shared/_Layout.cshtml"; WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Received Material List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection c");
// The watermark div shows only while the grid has no rows, and its text is filled in by the
// script. The addEditData panel starts with display:none and is swapped in for the grid by
// EditState.
WriteLiteral(@"lass=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            // The partial is written into the hidden panel at render time, so its form controls
            // exist in the page before the script below runs and before EditState fills them.
            Write(Html.Partial("CreateReceivedMaterial"));
            // The first call posts with async false, so the request blocks until the rows are
            // bound. With defaultUrl left true, "/Inventry/ReceivingQuantity" becomes
            // "/Inventry/ReceivingQuantity/GetList". The hide list holds grid column indexes, and
            // index 0 is the action column pushed before any data key, so 1 hides the first data
            // field. The loader is shown in beforeSend and hidden in complete, which runs after
            // both success and error.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n    FetchReceivedGridData(\"/Inventry/ReceivingQuantity\", [1, 2, 3, 5, 12, 13, 14, 15, 16, 18, 19, 20, 22, 24, 25], false);\r\n\r\n\r\n    // FetchGridData :: Fetch data from database and display on angular grid.\r\n    //-To use customise url then set defaultUrl to false.\r\n    function FetchReceivedGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {\r\n        Permision();\r\n        SetFocusToSearchBox();\r\n        url = (defaultUrl == true) ? url + \"/GetList\" : url;\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: url,\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            dataType: \"json\",\r\n            async: async,\r\n            beforeSend: function () { $(\"#loader\").show(); },\r\n            success: function (data) {\r\n                if (tableWithPlazaId == true) {\r\n                    //show HO contro");
            WriteLiteral(@"l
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
                BindGridReceivedView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }








    //--->>Common method for bind the data into UI grid view <<<-------
    //#region  Common method for bind the data in UI grid view ------------>>>>.
    function BindGridReceivedView(Dataset, HideColumns, buttonName, clickButtonMessage) {
        var res = JSON.stringify(Dataset);
        if (res.length < 5) {
      ");
            // A serialised result shorter than five characters, such as "[]" with length 2, is
            // treated as no rows: the watermark shows "No record found" and the export button is
            // hidden. Because the fetch runs synchronously, the module and controller are
            // registered while the page is still parsing, before AngularJS bootstraps the ng-app
            // element. A throw during registration is caught at the end of the script.
            WriteLiteral(@"      $("".watermark"").html('No record found');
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
   ");
            // Round-tripping the data through JSON.stringify and parseJSON gives DataInArray its
            // own copy of the rows. Column menus are enabled only when there is more than one row.
            // The first column, named Delete, holds three icons, each shown by its own ng-if:
            // cancel when NextTAMSSourceID, IsShiftTokenAssigned and IsCancel are all 0; edit when
            // NextTAMSSourceID is undefined; trash when Active is 1.
            WriteLiteral(@"                 DataInArray = $.parseJSON(JsonData);
                    var columnMenu = true;

                    //#region Area for generate the dynemic columns.
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""I");
            // Columns come only from the keys of the first row, in that row's property order, so a
            // field that appears only in later rows gets no column. Keys are matched in lower case
            // after trimming. Active is shown as a red InActive or green Active label rather than
            // the raw 0 or 1.
            WriteLiteral(@"nActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                break;

                            case ""equipmenttype"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '12%' });
                                break;

                            case ""hardwareaccessories"":
                                Columns.push({ field: key, displayName: 'hardwar");
            // Known fields get fixed percentage widths and friendlier captions, for example
            // hardwareaccessories at 16% and subequipitem at 14%. Vendor code keeps its column
            // menu whenever columnMenu is true, unlike the other fixed columns.
            WriteLiteral(@"e/Plaza Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '16%' });
                                break;
                            case ""subequipitem"":
                                Columns.push({ field: key, displayName: 'Sub Equipment Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;
                            case ""vendorname"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;

                            case ""vendorcode"":
                                Columns.push({ field: key, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' });
                                break;

                            case ""make"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMe");
            // Make, model and scope each take 7%. Purchase date goes through the AngularJS date
            // filter, so an ISO date-time value is shown as day/month/year only.
            WriteLiteral(@"nu: false, width: '7%' });
                                break;

                            case ""model"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '7%' });
                                break;
                            case ""scope"":
                                Columns.push({ field: key, displayName: 'Scope', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '7%' });
                                break;

                            case ""purchasedate"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '12%', cellFilter: 'date:\'dd/MM/yyyy\'', wordWrap: false });
                                break;

                            case ""receivedquantity"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: ");
            // Added date is captioned Received Date and keeps its time as HH:mm:ss. Any other key
            // whose name contains "Date" gets a day/month/year filter; the test is case-sensitive,
            // so "InvoiceDate" matches and "invoicedate" does not. Every other key falls through
            // to a plain column that follows columnMenu.
            WriteLiteral(@"false });
                                break;

                            case ""addeddate"":
                                Columns.push({ field: key, displayName: 'Received Date', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', cellFilter: 'date:\'dd/MM/yyyy HH:mm:ss\'', wordWrap: false });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isView) {
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""ui");
            // These extra action columns are appended after the data columns only when their flag
            // is set. Each cell template calls a scope handler with the clicked row entity.
            WriteLiteral(@"gridCtrl"" ng-click =""AddEditFare(row.entity)""  title=""Click to edit fare detail"" class="""" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;"">Enter fare detail</div>', width: '12%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ShowFareDetails(row.entity)""  title=""Click to show detail"" class=""fa fa-eye"" style=""font-size:18px;margin:7px;text-align:left;cursor:pointer;""></div>', width: '2%' });
                    }
                    if (isScheme) { Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""FareOfferInfo(row.entity)""  title=""Click to show detail"" class=""fa fa-info-circle"" style=""font-size:18px;margin:7px;text-align:left;""></div>', width: '2%' }); }
                    if (laneConfig) {
                        Columns.push({ field: key, displayName: 'Configu");
            // The lane configuration pair adds a Configure link and an eye icon. The block that
            // follows adds per-page action columns only when rWrite is true and a buttonName was
            // passed.
            WriteLiteral(@"re', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                    }

                    if (rWrite) {
                        
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && ");
            // For "cancel", tamsID decides whether the cancel icon also requires NextTAMSSourceID
            // and IsShiftTokenAssigned to be 0 or only IsCancel to be 0. Rows already cancelled
            // show the text "Cancelled" instead of an icon.
            WriteLiteral(@"row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableC");
            // "View" and "cashup" both add the same eye icon, which calls ViewTransaction with the
            // row.
            WriteLiteral(@"olumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""return"") {
                            ");
            // "return" adds a Return link that reuses EditState, and "tokenverify" adds nothing.
            // When any buttonName is given, the loop then drops the column named Delete so the
            // page-specific button replaces the standard icons. This page passes no buttonName, so
            // the Delete column stays at index 0.
            WriteLiteral(@"     Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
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
                      ");
            // Rows are paged 10 at a time by default, with 10, 25 and 75 offered, starting on page
            // 1. columnDefs gets a copied array of the built columns, and onRegisterApi keeps the
            // grid API on scope.grid1Api. Pagination controls appear only when the row count
            // exceeds pageSize, which is coerced to a number by the multiply; with pageSize 10, 12
            // rows show them and 10 rows do not.
            WriteLiteral(@"  paginationPageSize: 10,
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
                    $scope.gridOptions.data = $scope.users;
                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;


                    if (HideColumns) {
                        if (HideColumns[0] != 0) {
                            for (var i in HideColumns) {
                                if ($scope.gridOptions.columnDefs.le");
            // Hiding is skipped entirely when the first hide index is 0 or when the grid has two
            // or fewer columns. An index at or beyond the column count is ignored; with 20
            // columns, the entries 22, 24 and 25 in this page's list do nothing. The for-in loop
            // yields array positions, and the value at each position is the column to hide.
            WriteLiteral(@"ngth > 2) {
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
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls = false;

                            if ($scope.gridOptions.data.length > 0) {
                               ");
            // refreshData runs the AngularJS filter over the full users list, matching searchText
            // against every field, and then recomputes pagination. An empty match shows the
            // watermark and hides export, while a non-empty match clears it and shows export only
            // when rExport is set. If no rows were loaded at all, it only shows a transient
            // message. reloadData replaces the rows and always turns pagination controls on.
            WriteLiteral(@" $("".watermark"").html('');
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

                    //#endregion

                    // --------------------> Refresh the grid <-------------------------------------------------
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
         ");
            // EditState swaps the grid for the add/edit panel, focuses the form and passes the row
            // to DisplayEditData in edit mode. When the row has a CPlazaID above 0, the divHO
            // block is shown and the checkbox whose parsed integer value equals row.PlazaID is
            // ticked.
            WriteLiteral(@"               $scope.refresh = true;
                        //  $scope.$apply();
                    };


                    $scope.EditState = function (row) {
                        $(""#viewGridData"").hide();
                        $(""#addEditData"").show();
                        TextBoxFocus();
                        DisplayEditData(row, mode = ""edit"");
                        if (row.CPlazaID > 0) {
                            $(""#divHO"").css({ ""display"": ""block"", ""transition"": ""width 2s ease-in-out"" });
                            $(""input:checkbox[class=mulinput]"").each(function () {
                                var chkVal = parseInt($(this).val());
                                if (chkVal == row.PlazaID) {
                                    $(this).prop(""checked"", true);
                                }
                            });
                        }
                        else
                            $(""#divHO"").css({ ""display"": ""none"", ""transition"": ""w");
            // When CPlazaID is 0 or missing, divHO is hidden. DeleteData strips trailing slashes
            // from the current path, so "/Inventry/ReceivingQuantity/" becomes
            // "/Inventry/ReceivingQuantity", and posts to that path plus "/Delete/". Rows already
            // inactive return without a request, and active rows are posted only after the user
            // confirms deleteMsg.
            WriteLiteral(@"idth 2s ease-in-out"" });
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
                                if (result) {
                                    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'plazaId': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID'");
            // The response text is parsed as a JSON array and only its first element's status is
            // read. On "success", Active is set to 0 and again inside $applyAsync so the grid
            // redraws the Status label and hides the trash icon. "noright" shows a permission
            // warning for five seconds, any other status shows the server message for five
            // seconds, and request errors are ignored.
            WriteLiteral(@": row.LaneOptTypeID }),
                                        success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $scope.$applyAsync(function () {
                                                        row.Active = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            ");
            // Export runs only when rows were loaded and the user confirms. reportHeading defaults
            // to null, which selects the plaza-style title block below.
            WriteLiteral(@"}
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
                    }// end delete function.

                    //#endregion


                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user status report*/
                        if (DataInArray.length > 0) {
                            confirmDialog(""Do you want to e");
            // Header names start with 'Sr.No.' at position 0, followed by each key of the first
            // row split before every capital letter; "ReceivedQuantity" becomes "Received
            // Quantity". Because 'Sr.No.' takes position 0, just as the action column does in the
            // grid, each position lines up with the grid column index, so the same hide list
            // applies. Keys stop being added once the count reaches the number of grid columns.
            WriteLiteral(@"xport data?"", (ans) => {
                                if (ans) {
                                    var CurrentDate = new Date();
                                    var ColumnCount = 0, tempColumnCount = 0;
                                    var TableHeading = $(""#heading"").html();
                                    var tempColumn = [];
                                    var showColumn = [];
                                    var addColumn = true;
                                    var plazaDetail = GetPlazaDetailForReport();
                                    tempColumn.push('Sr.No.');
                                    ColumnCount = 0;
                                    for (var key in DataInArray[0]) {
                                        key = key.replace(/([A-Z])/g, ' $1').trim();
                                        if (ColumnCount != (Columns.length)) { tempColumn.push(key); }
                                        ColumnCount++;
                                    }
");
            // tempColumnCount counts the headers that survive the hide list, and it sizes the
            // colspans below. AngularJS adds a $$hashKey property to the objects it tracks, and
            // the capital split turns it into "$$hash Key", so both spellings are excluded.
            WriteLiteral(@"                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") { tempColumnCount++; }
                                        }
                                    }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{");
            // With no reportHeading, a first row whose Project equals one specific name gets a
            // fixed 12-column title. Any other project gets the plaza name, address and phone from
            // GetPlazaDetailForReport, spanning all counted columns.
            WriteLiteral(@"background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                    if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Surat Palsana"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>NORTHWIND EXPRESSWAY COMPANY</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                                        }
                                    }

                                    result += `<tr style='font-size:");
            // The second row splits the width into two halves, each of tempColumnCount / 2; 8
            // columns give 4 and 4. The left half shows the page heading text and the right half
            // shows the printer's name and the current date-time. The header loop repeats the same
            // hide and $$hashKey checks and records each emitted header in showColumn.
            WriteLiteral(@"12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                if (tempColum");
            // Some headers are renamed for display, but showColumn keeps the split key name so the
            // body can map it back to the data property.
            WriteLiteral(@"n[i] == 'Hardware Accessories') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Hardware/Plaza Item</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Sub Equip Item') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Sub Equipment Item</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Status') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>HD Status</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Added Date') {
                                     ");
            // The body writes one row for every entry in scope.users, the full loaded list. A
            // search filter applied to the grid does not narrow the export.
            WriteLiteral(@"               result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Received Date</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
                                                }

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
");
            // Each row starts with its 1-based serial number. The inner loop starts at 1 to skip
            // 'Sr.No.' in showColumn. Removing spaces rebuilds the property name, so "Received
            // Quantity" reads the ReceivedQuantity field.
            WriteLiteral(@"                                        result += `<td>${i + 1}</td>`;
                                        for (var j = 1; j < showColumn.length; j++) {
                                            var key = showColumn[j].replace(/ /g, '');
                                            if (key.toLowerCase().trim() == ""active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
                                                else { result += `<td>Active</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isapproved"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>No</td>`; }
                                                else { result += `<td>Yes</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""addedby"") {
 ");
            // An addedby value of "2" is printed as Admin, and any other null value becomes an
            // empty cell. The comparisons use loose equality, so a flag of 0 or "0" prints No for
            // editable.
            WriteLiteral(@"                                               if ($scope.users[i][key] == ""2"") { result += `<td>Admin</td>`; }
                                                else { result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""editable"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>No</td>`; }
                                                else { result += `<td>Yes</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""allowedmultiple"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""posactive"") {
                                                if ($scope.users[i][key] == 1) { resul");
            // Each of these flags prints Yes when it loosely equals 1, which covers 1, "1" and
            // true, and prints No for anything else, including null.
            WriteLiteral(@"t += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isalways"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""iswallet"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isonline"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</t");
            // The remaining flag fields use the same 1-means-Yes rule.
            WriteLiteral(@"d>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""formulaapplied"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isfareapproved"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""locked"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }");
            // Purchase date drops a trailing "T00:00:00", so a midnight date-time value exports as
            // its date part. This calls replace on the value, so it expects a string.
            WriteLiteral(@"
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""purchasedate"") {
                                                result += `<td>${$scope.users[i][key].replace(""T00:00:00"", """")}</td>`;
                                            }
                                            else if (key.toLowerCase().trim() == ""isupreq"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""uptime"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i");
            // Any other field prints its value, or an empty cell for null. The footer spans all
            // counted columns and reports the total number of exported rows.
            WriteLiteral(@"][key]}</td>`; }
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
                                    // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));
                                    var today = new Date();
  ");
            // The date part is built as dd-MM-yyyy with zero padding, and the month adds 1 because
            // getMonth is zero-based; day 5 of month index 2 gives "05-03-". The file name joins
            // the heading text, that date and the local time with colons replaced by dots. The
            // HTML table is URI-encoded into an octet-stream data link, and clicking the detached
            // anchor downloads it as a .xls file.
            WriteLiteral(@"                                  today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                    //  new Date().toLocaleString();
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
           ");
            // This closes the controller registration. If registering it throws, the catch shows
            // "No data found" for 12 seconds instead of leaving the page blank.
            WriteLiteral(" });\r\n\r\n            //------------------------------------------------------------------------------------------------------------------------------//\r\n        } catch (e) {\r\n            Message(\"No data found\", \"alert\", 12000);\r\n        }\r\n    }\r\n//#endregion\r\n\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor runtime assigns these RazorInject properties before ExecuteAsync runs, and the
        /// private setters keep page code from replacing them.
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
        /// Html is the helper that renders the CreateReceivedMaterial partial into the hidden
        /// panel. Its dynamic model type matches the untyped page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
