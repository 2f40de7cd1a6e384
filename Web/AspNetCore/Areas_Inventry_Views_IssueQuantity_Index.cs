/*
 * Renders the inventory issue-quantity list page. It writes static markup for a searchable
 * AngularJS ui-grid, a hidden add/edit panel filled from a partial view, and an inline script that
 * loads the rows and builds the grid. On load the script posts synchronously to the list endpoint
 * and hands the JSON rows to BindGridIssueView. That function registers the uigridCtrl controller,
 * which builds columns from the first row's keys, hides columns by index, and wires search, edit,
 * deactivate and spreadsheet export. The script reads page-level globals rRead, rWrite, rExport,
 * pageSize and deleteMsg, and calls helpers such as Message, confirmDialog and DisplayEditData, so
 * the page must provide them before this script runs.
 */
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    /// <summary>
    /// Records the SHA1 checksum and the path of the Razor source this class renders, letting the
    /// runtime match the class to that view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"bdd65575f9070dea14c372ebc82c442248d1b8c1", @"/Areas/Inventry/Views/IssueQuantity/Index.cshtml")]
    public class Areas_Inventry_Views_IssueQuantity_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in order: layout choice, literal markup, the partial view, then
        /// the inline script. It is declared async but awaits nothing, so it finishes
        /// synchronously.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Set before any output so the shared layout wraps everything written below as the
            // page body.
            Layout = "~/Views/Shared/_Layout.cshtml";

WriteLiteral("\r\n");
// The search box is bound to searchText and calls refreshData on every change, so filtering runs
// in the browser over rows already loaded. The grid div exists only while gridOptions.data has
// rows. When the array is empty the watermark div takes its place, and the scripts below write 'No
// record found' into it.
WriteLiteral(@"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Issue Quantity List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search..""");
            // The list lives in viewGridData and the form in addEditData, which starts hidden with
            // display:none. EditState below swaps the two by hiding one and showing the other, so
            // editing never leaves the page.
            WriteLiteral(@" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
   // Html.Partial renders the CreateIssueQuantity view synchronously and returns HTML content,
   // which Write emits without further encoding inside the hidden add/edit panel.
   Write(Html.Partial("CreateIssueQuantity"));

            // FetchIssueGridData is called before its declaration, which JavaScript function
            // hoisting allows. Passing false as async makes the request synchronous, so the
            // controller is registered while the page is still parsing, before ng-app is
            // bootstrapped. With defaultUrl left true the post goes to
            // /Inventry/IssueQuantity/GetList. The array lists grid column indexes to hide; index
            // 0 is the action column, so 4 hides the fourth field of the first row.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchIssueGridData(""/Inventry/IssueQuantity"", [4, 10, 12, 13, 14, 15, 16, 17, 18, 20, 21], false);



    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchIssueGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
        Permision();
        SetFocusToSearchBox();
        url = (defaultUrl == true) ? url + ""/GetList"" : url;
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: async,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (data) {
                if (tableWithPlazaId == true) {
                    //show HO control
                    ShowHideHoControl()");
            // tableWithPlazaId defaults to false on this page, so ShowHideHoControl is not
            // reached. When rRead is false the grid and search box are hidden and AddNew opens the
            // entry form with its back button hidden. BindGridIssueView still runs in that case,
            // so the controller exists. Request errors are ignored, and the complete handler hides
            // the loader after either outcome.
            WriteLiteral(@";
                }
                if (rRead == false) {
                    //$("".watermark"").html('You do not have access right to view the details');
                    $('#myGrid').css(""display"", ""none"");
                    $('#search').css(""display"", ""none"");
                    AddNew();
                    $('#btnBackToList').hide();
                    // return;
                }
                BindGridIssueView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }






    //--->>Common method for bind the data into UI grid view <<<-------
    //#region  Common method for bind the data in UI grid view ------------>>>>.
    function BindGridIssueView(Dataset, HideColumns, buttonName, clickButtonMessage) {
        var res = JSON.stringify(Dataset);
        if (res.leng");
            // The length test on the serialized data treats anything shorter than five characters
            // as empty. An empty array serializes to [] (2 characters) and null to null (4), so
            // both show 'No record found' and hide the export button. Calling angular.module with
            // a dependency array defines uigridApp anew. The controller is registered inside try
            // so that a failure reaches the catch at the end.
            WriteLiteral(@"th < 5) {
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
                    DataInArray = $.parseJ");
            // A stringify/parse round trip gives DataInArray fresh objects detached from Dataset.
            // columnMenu is true only when more than one row arrived. For example, a single-row
            // result turns off the column menu on every column that follows this flag.
            WriteLiteral(@"SON(JsonData);
                    var columnMenu = true;

                    //#region Area for generate the dynemic columns.
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""Del");
            // The action column just closed is named Delete and pushed first, so it is index 0 in
            // columnDefs and every data column shifts by one. Its icons are chosen per row by
            // ng-if: cancel when NextTAMSSourceID, IsShiftTokenAssigned and IsCancel are all 0,
            // edit when NextTAMSSourceID is undefined, and deactivate when Active is 1. The loop
            // adds one column per key of the first row only, matched lowercased and trimmed, e.g.
            // 'LaneID' hits 'laneid'.
            WriteLiteral(@"eteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                break;

                            case ""equipmenttype"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '12%' });
                                break;

                            case ""hardwareaccessories"":
                              ");
            // Known keys get fixed widths and some get display names: HardwareAccessories shows as
            // 'hardware/Plaza Item', SubEquipItem as 'Sub Equipment Item' and LaneID as 'Lane'.
            // Columns given no displayName fall back to ui-grid's default label for the field.
            WriteLiteral(@"  Columns.push({ field: key, displayName: 'hardware/Plaza Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%' });
                                break;

                            case ""subequipitem"":
                                Columns.push({ field: key, displayName: 'Sub Equipment Item', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;

                            case ""laneid"":
                                Columns.push({ field: key, displayName: 'Lane', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '7%' });
                                break;

                            case ""vendorname"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;

                            case ""vendorcode"":
                                Columns.push({ field: key, enableHiding: fal");
            // Among the named cases only active and vendorcode follow columnMenu. The other fixed
            // cases switch their column menu off, while purchasedate, purchaseno and issuequantity
            // always switch it on.
            WriteLiteral(@"se, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' });
                                break;

                            case ""make"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '7%' });
                                break;

                            case ""model"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '7%' });
                                break;

                            case ""serialno"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '10%' });
                                break;

                            case ""purchasedate"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '12%', cellFilter: 'date:\'dd/MM/yyyy\'', wordWrap: false });
                                break;
");
            // Unlisted keys reach the default case, where a case-sensitive test for 'Date' in the
            // key adds a dd/MM/yyyy date filter. For example, 'IssueDate' gets the filter but
            // 'issuedate' does not.
            WriteLiteral(@"
                            case ""purchaseno"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '12%', wordWrap: false });
                                break;

                            case ""issuequantity"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '12%', wordWrap: false });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isView) {
                       " +
                " Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=\"uigridCtrl\" ng-click =\"AddEditFare(row.entity)\"  title=\"Click to edit fare detail\" class=\"\" style=\"color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;\">Enter fare detail</div>', width: '12%' });\r\n                        Columns.push({ field: key, displayName: \'\', enableHiding: false, enableColumnMenu: false, cellTemplate: \'<div ng-controller=\"uigridCtrl\" ng-click =\"ShowFareDetails(row.entity)\"  title=\"Click to show detail\" class=\"fa fa-eye\" style=\"font-size:18px;margin:7px;text-align:left;cursor:pointer;\"></div>\', width: \'2%\' });\r\n                    }\r\n                    if (isScheme) { Columns.push({ field: key, displayName: \'\', enableHiding: false, enableColumnMenu: false, cellTemplate: \'<div ng-controller=\"uigridCtrl\" ng-click =\"FareOfferInfo(row.entity)\"  title=\"Click to show detail\" class=\"fa fa-info-circle\" style=\"font-size:18px;margin:7px;text-align:left;\"></div>'");
            // The rWrite block adds nothing on this page, because FetchIssueGridData is called
            // without a buttonName, which defaults to null. When a buttonName is given and rWrite
            // is truthy, a column matching that name is appended and the Delete action column is
            // then spliced out.
            WriteLiteral(@", width: '2%' }); }
                    if (laneConfig) {
                        Columns.push({ field: key, displayName: 'Configure', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                    }

                    if (rWrite) {
                        
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push");
            // The 'cancel' option adds a Process Cancel column that calls CancelAnyTransaction.
            // With tamsID set, the icon also needs NextTAMSSourceID and IsShiftTokenAssigned at 0;
            // otherwise IsCancel alone decides. Rows already cancelled show a 'Cancelled' label
            // instead of the icon.
            WriteLiteral(@"({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsC");
            // 'View' and 'cashup' produce the same eye-icon column, which calls ViewTransaction
            // with the row.
            WriteLiteral(@"ancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                          ");
            // 'return' adds a Return link that opens the row in EditState, while 'tokenverify' and
            // any unlisted name add no column. The for-in loop yields string indexes, which splice
            // accepts. Only one Delete column is ever pushed, so a single splice removes it.
            WriteLiteral(@"  else if ((buttonName) == ""return"") {
                                Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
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
                        paginationP");
            // Paging starts on page 1 with 10 rows and offers 10, 25 or 75 per page, and the grid
            // API is kept as grid1Api. columnDefs gets a copy of Columns, and $scope.users is a
            // shallow copy of DataInArray that search and export read later. Controls appear only
            // when the row count exceeds pageSize, which multiplying by 1 turns into a number. For
            // example, with pageSize 10, 12 rows show the controls and 10 rows hide them.
            WriteLiteral(@"ageSizes: [10, 25, 75],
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
                    $scope.gridOptions.data = $scope.users;
                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;


                    if (HideColumns) {
                        if (HideColumns[0] != 0) {
                            for (var i in HideColumns) {
               ");
            // An index is applied only when the grid has more than two columns and the index lies
            // inside columnDefs, so out-of-range entries are skipped. A list starting with 0 turns
            // hiding off entirely. With the page's list, index 4 hides columnDefs[4], the fourth
            // data field, because the action column sits at 0.
            WriteLiteral(@"                 if ($scope.gridOptions.columnDefs.length > 2) {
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
            // refreshData runs Angular's filter filter over $scope.users, matching searchText
            // against every field, and leaves $scope.users untouched so clearing the box restores
            // all rows. The pagination threshold is checked again on the filtered set. The
            // watermark and export button follow whether any row matched, and export is shown only
            // when rExport is set. With no rows loaded at all it only shows a message and hides
            // export.
            WriteLiteral(@"                            $("".watermark"").html('');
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
            // reloadData swaps in a new row set and switches pagination controls on whatever the
            // count. EditState hides the list, shows the add/edit panel and passes the row to
            // DisplayEditData for editing. For rows with CPlazaID above 0 it shows the head-office
            // section and ticks the mulinput checkbox whose value equals PlazaID, e.g. PlazaID 3
            // checks the box with value '3'. Otherwise it hides that section.
            WriteLiteral(@"           $scope.refresh = true;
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
                            $(""#divHO"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
                    }

            ");
            // DeleteData deactivates rather than removes: rows already inactive are ignored, and
            // active ones need the user to confirm deleteMsg first. The target comes from the
            // current path with trailing slashes stripped, so '/Inventry/IssueQuantity/' becomes
            // '/Inventry/IssueQuantity/Delete/'. The post carries the row's plaza, id and several
            // type identifiers.
            WriteLiteral(@"        $scope.refresh = function () {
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
                                        data: ({ 'plazaId': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID': row.LaneOptTypeID }),
                                      ");
            // The response arrives as JSON text and is parsed, and only its first element's status
            // is read. On success Active is set to 0 inside $scope.$apply, because this jQuery
            // callback runs outside Angular's digest. That re-renders the Status cell as InActive
            // and hides the deactivate icon. 'noright' shows a fixed permission warning for 5
            // seconds.
            WriteLiteral(@"  success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $scope.$apply(function () {
                                                        row.Active = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            }
                                            else {");
            // Any other status shows the server's own message for 5 seconds, and the error handler
            // gives the user no feedback.
            WriteLiteral(@"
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
                            confirmDialog(""Do you want to export data?"",");
            // Export runs only when rows were loaded and the user confirms. The header list starts
            // with 'Sr.No.' and then holds each key of the first row split before capitals, e.g.
            // 'SerialNo' becomes 'Serial No' and 'LaneID' becomes 'Lane I D'. 'Sr.No.' sits at
            // index 0 like the grid's action column, so the same HideColumns indexes select the
            // same fields here.
            WriteLiteral(@" (ans) => {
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
                                    for ");
            // tempColumnCount counts the headers that survive hiding, leaving out Angular's
            // $$hashKey in either its raw or split spelling. It sets the colspans, so the title
            // rows span the table. This loop reads HideColumns as an array directly, so export
            // needs a real array even when hiding is off.
            WriteLiteral(@"(var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") { tempColumnCount++; }
                                        }
                                    }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                  ");
            // When no reportHeading is passed, a first row whose Project equals one particular
            // name gets a fixed title spanning 12 columns. Any other project gets the plaza name,
            // address and phone from the first entry returned by GetPlazaDetailForReport.
            WriteLiteral(@"  if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Dranoto Prinovan"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>DRANOTO SOLLEVIO NH-6 TOLLWAY PVT. LTD.</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                                        }
                                    }
                                    //if (reportHeading != null) {
                                    //    result += `<div id=");
            // The second title row splits the width in half between the page heading text and the
            // printed-by details; with 10 visible columns, each half spans 5.
            WriteLiteral(@"""ReportData""><table><tr><td style=""background-color:#3DCAB5;text-align:center;font-family:Calibri;font-size:18px;height:35px;"" colspan = '` + (tempColumnCount) + `'><h2>` + reportHeading + `</h2></td></tr>`;
                                    //} else {
                                    //    result += `<div id=""ReportData""><table><tr><td style=""background-color:#3DCAB5;text-align:center;"" colspan = '` + (tempColumnCount) + `'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `<h3></td></tr>`;
                                    //}

                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToCon");
            // The printed date and time come from SetCurrentDateTimeToControl, not from
            // CurrentDate. Header cells are written only for visible, non-$$hashKey columns. Each
            // written name is also pushed to showColumn, which drives the body so header and cells
            // stay aligned.
            WriteLiteral(@"trol([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                if (tempColumn[i] == 'Hardware Accessories') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Hardware/Plaza Item</th>`; showColumn.push(tempColumn[i]);
                         ");
            // Three split names are relabelled to match the grid headings: 'Hardware Accessories',
            // 'Sub Equip Item' and 'Lane I D'. showColumn keeps the split name, not the label,
            // because the body rebuilds the property name from it.
            WriteLiteral(@"                       }
                                                else if (tempColumn[i] == 'Sub Equip Item') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Sub Equipment Item</th>`; showColumn.push(tempColumn[i]);
                                                }

                                                else if (tempColumn[i] == 'Lane I D') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Lane</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
                                                }

                                            }
                                        }
            ");
            // Each body row starts with its serial number i + 1, then walks showColumn from index
            // 1 to skip the 'Sr.No.' header. Removing the spaces turns a split header back into
            // the property name, e.g. 'Serial No' into 'SerialNo'. Rows come from $scope.users,
            // not the filtered grid data, so the file holds every loaded row whatever the search
            // box contains.
            WriteLiteral(@"                            else { // showColumn.push(false);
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
                                            if (key.toLowerCase().trim() == ""active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
                                                else { result += `<td>");
            // Flag fields become words through loose == tests, so a number and a numeric string
            // compare alike. Active 0 prints InActive and anything else Active, IsApproved 0
            // prints No, and AddedBy 2 prints Admin. Other AddedBy values print as they are, with
            // null shown blank.
            WriteLiteral(@"Active</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isapproved"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>No</td>`; }
                                                else { result += `<td>Yes</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""addedby"") {
                                                if ($scope.users[i][key] == ""2"") { result += `<td>Admin</td>`; }
                                                else { result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""editable"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>No</td>`; }
                                                else { result += `<td>Yes</td>`; }
                                  ");
            // Editable follows the 0-is-No rule. AllowedMultiple, PosActive and IsAlways instead
            // print Yes only for 1 and No for anything else, including null.
            WriteLiteral(@"          }
                                            else if (key.toLowerCase().trim() == ""allowedmultiple"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""posactive"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isalways"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                          ");
            // IsWallet, IsOnline and FormulaApplied use the same rule, printing Yes only for 1.
            WriteLiteral(@"                  }
                                            else if (key.toLowerCase().trim() == ""iswallet"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isonline"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""formulaapplied"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
");
            // IsFareApproved, Locked and IsScreenDisplay also print Yes only for 1 and No
            // otherwise.
            WriteLiteral(@"                                            }
                                            else if (key.toLowerCase().trim() == ""isfareapproved"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""locked"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isscreendisplay"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                             ");
            // IsUpReq prints Yes only for 1. UpTime and every unlisted field print a blank cell
            // for null or undefined, since both equal null under ==, and the raw value otherwise.
            WriteLiteral(@"               }
                                            else if (key.toLowerCase().trim() == ""isupreq"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""uptime"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }

                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`;
                                            }

                                        }
                                    ");
            // The footer spans all visible columns and gives the count of loaded rows. The date
            // part of the file name is dd-MM-yyyy with zero padding, so day 5 of month 3 starts
            // '05-03-'. The HTML table goes to a temporary anchor as an octet-stream data URL, so
            // the browser downloads it instead of displaying it.
            WriteLiteral(@"    result += `</tr>`;
                                    }
                                    //footer
                                    result += `<tr style='height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left'><td  colspan='` + (tempColumnCount) + `' style='border:solid .5px black;'>Total Records: ${$scope.users.length}</td></tr>`;
                                    result += `</table> </div>`;
                                    // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));
                                    var today = new Date();
                                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                    //  new Date().toLocaleString();
                                    let a = document.createElement('a');    // define a as anchor tag.
                                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
     ");
            // The file name joins the heading text, that date and the local time with colons
            // turned into dots, since Windows forbids colons in file names. The .xls ending makes
            // spreadsheet programs open the HTML table. The catch below shows 'No data found' for
            // 12 seconds if registering the controller throws.
            WriteLiteral(@"                               var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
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
            Message(""No data found"", ""alert"", 12000);
        }
    }
//#endregion






</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these injected properties when the page is activated. Of them, only
        /// Html is used above, to render the partial view.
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
        /// Typed as dynamic because the page declares no model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
