/*
 * Renders the pass issue list screen as a Razor page: it sets the layout, writes a static HTML
 * shell bound to an AngularJS ui-grid, places the CreatePassIssue partial in a hidden panel, and
 * emits an inline script. On load the script posts to the list endpoint. It then builds the grid's
 * column definitions from the keys of the first returned row and registers the uigridCtrl
 * controller that owns the grid data. That controller scope also handles search filtering,
 * switching to the edit panel, deactivating rows through a Delete post, and exporting the loaded
 * rows as an .xls download. The script reads page-level values such as rRead, rWrite, rExport and
 * pageSize that it does not declare itself.
 */
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    
    #line default
    #line hidden
    /// <summary>
    /// Links this class to its .cshtml source path by a SHA1 checksum of that file, so the Razor
    /// host can tell whether the class matches the current view content.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9451abbed62c8f4cfce2afe43db2e6065792ce9b", @"/Areas/POS/Views/PassIssue/Index.cshtml")]
    public class Areas_POS_Views_PassIssue_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page body strictly in sequence: literals and the single partial go straight
        /// to the output, so the order of calls here is the markup order the browser receives. The
        /// method is async but awaits nothing, which is why warning 1998 is switched off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
  
    // Makes the shared layout wrap everything written below. The script calls functions it never
    // declares, such as Message, confirmDialog, Permision and GetPlazaDetailForReport, so these
    // must already be loaded on the page this view renders into.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ng-app and ng-controller attributes tie this markup to the uigridApp module and
            // uigridCtrl controller that the script registers later. The search box's ng-model
            // searchText and ng-change refreshData() feed the controller's filter on every edit.
            // The grid div exists only while gridOptions.data has rows; otherwise the watermark
            // div is shown, and the script writes "No record found" into it.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Pass Issue List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""m");
            // The ids myGrid and search are used by the script to hide these elements when the
            // user lacks read rights, so they must not be renamed. The addEditData panel starts
            // hidden and is revealed by EditState.
            WriteLiteral(@"yGrid"" id=""myGrid"" style=""font-size:10px; "">

                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
   // Renders the CreatePassIssue partial through the injected Html helper into the hidden
   // addEditData panel, so the edit form is already in the DOM when EditState swaps the panels.
   Write(Html.Partial("CreatePassIssue"));

#line default
#line hidden
            // FetchIssueGridData receives the base "/POS/PassIssue" with defaultUrl left true, so
            // it requests "/POS/PassIssue/GetList". The hidden-column list indexes grid column
            // definitions, where index 0 is the hidden ID column, so 1 is the first data field.
            // Passing false for async blocks while the inline script runs, so the module and
            // controller are registered before AngularJS bootstraps ng-app on document ready. The
            // ready handler hides the add button and empties #divPOSOpBegin when localStorage
            // isStart holds "1".
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    GetCurrentPageName(1);\r\n   \r\n    FetchIssueGridData(\"/POS/PassIssue\", [1, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19,21,24], false);\r\n\r\n    $(document).ready(function () {\r\n        $(\"#btnAddData\").css({ \"display\": \"none\" });\r\n        var showDiv = localStorage.getItem(\"isStart\");\r\n        if (showDiv == \"1\") {\r\n            $(\"#divPOSOpBegin\").empty();\r\n        }\r\n    });\r\n\r\n\r\n\r\n    // FetchGridData :: Fetch data from database and display on angular grid.\r\n    //-To use customise url then set defaultUrl to false.\r\n    function FetchIssueGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {\r\n        Permision();\r\n        SetFocusToSearchBox();\r\n        url = (defaultUrl == true) ? url + \"/GetList\" : url;\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: url,\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            dataTyp");
            // On success, a true tableWithPlazaId first calls ShowHideHoControl. When rRead is
            // false, the grid and search box are hidden, AddNew opens the entry form and the back
            // button is hidden. Execution still falls through to BindGridIssueView, so the
            // controller is registered either way. On a failed request the error callback does
            // nothing: BindGridIssueView is not called, and complete only hides the loader.
            WriteLiteral(@"e: ""json"",
            async: async,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (data) {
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
                BindGridIssueView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }





    //--->>Common method for bind the data into UI grid view <<<-------
    //#region  Common method f");
            // BindGridIssueView treats a serialized result shorter than 5 characters as empty:
            // "[]" is 2 characters, so the watermark reads "No record found" and the export button
            // is hidden, yet the module and controller are still set up. Calling angular.module
            // with a dependency array creates the uigridApp module on each call, and the
            // controller is registered on it. Anything thrown during registration is caught by the
            // outer try and reported through Message.
            WriteLiteral("or bind the data in UI grid view ------------>>>>.\r\n    function BindGridIssueView(Dataset, HideColumns, buttonName, clickButtonMessage) {\r\n        var res = JSON.stringify(Dataset);\r\n        if (res.length < 5) {\r\n            $(\".watermark\").html(\'No record found\');\r\n            $(\"#btnExportData\").hide();\r\n        }\r\n        var app = angular.module(\"uigridApp\", [\"ui.grid\", \"ui.grid.pagination\", \"ui.grid.moveColumns\"]);\r\n        try {\r\n            app.controller(\"uigridCtrl\", function ($scope, $filter, $http) {\r\n\r\n                if (false) {\r\n                    Message(\"No data or connection available\", \"\", 2000);\r\n\r\n                } else {\r\n                    var vm = this;\r\n                    var DataInArray;\r\n                    var JsonData;\r\n                    var Columns = [];\r\n                    var GetAllData;\r\n                    var laneConfig = false;\r\n                    var isScheme = false;\r\n                    var isView = false;\r\n                    var tamsID = false;\r\n              ");
            // Round-tripping through stringify and parseJSON gives DataInArray its own copy of the
            // response. The column menu is enabled only when there is more than one row. Columns
            // starts with a hidden ID entry, so column positions run one ahead of the key order:
            // for keys CardID, UserName, IssueDate, CardID lands at index 1. Only the first row's
            // keys decide the columns. The switch compares lowercased, trimmed keys, so "Active"
            // hits the Status case.
            WriteLiteral(@"      var isIssue = false;
                    GetAllData = Dataset;
                    JsonData = JSON.stringify(GetAllData);
                    DataInArray = $.parseJSON(JsonData);
                    var columnMenu = true;

                    //#region Area for generate the dynemic columns.
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active");
            // Most named cases fix a percentage width and turn off hiding and the column menu. The
            // active template prints a red InActive for 0 and a green Active for 1; any other
            // value shows neither.
            WriteLiteral(@"</div>', width: '10%' });
                                break;

                            case ""username"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '9%' });
                                break;

                            case ""accounttype"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '11%' });
                                break;

                            case ""groupname"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '10%' });
                                break;

                            case ""vehicleno"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '9%' });
                                break;

                            case ""ad");
            // cardid gets the header "Card ID". issuedate and userid set isIssue, which later
            // appends the Status column; issuedate is shown with a dd/MM/yyyy HH:mm:ss date
            // filter.
            WriteLiteral(@"dress"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '8%' });
                                break;

                            case ""accountstatus"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '12%' });
                                break;

                            case ""cardid"":
                                Columns.push({ field: key, displayName: 'Card ID', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '9%' });
                                break;

                            case ""issuedate"":
                                isIssue = true;
                                Columns.push({ field: key, displayName: 'Issued Date', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '13%', cellFilter: 'date:\'dd/MM/yyyy HH:mm:ss\'' });
                                break;
");
            // In the default branch, includes('Date') is case-sensitive: a key like "ValidDate"
            // gets a date-only dd/MM/yyyy filter, while all other keys become plain columns that
            // follow the columnMenu setting.
            WriteLiteral(@"
                            case ""userid"":
                                isIssue = true;
                                Columns.push({ field: key, displayName: 'Issued By', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '9%' });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isIssue) {
                        Columns.push({ field: key, displayName: 'Status', enableHiding: false, cellTemplate: '<div ng-if= ""(row.entity.IssueDate == null)"" ng-controller=""uigridCtrl"" title=""Issue Pending"" style = ""color:#");
            // The Status column is appended whenever an IssueDate or UserID key was seen: rows
            // with a null IssueDate show a red "Issue Pending", all others a green "Issued". With
            // rWrite, an edit column named Delete is added; its pencil shows only when
            // NextTAMSSourceID is undefined and IssueDate is null, so only pending rows open for
            // editing.
            WriteLiteral(@"d9534f;font-size:15px;margin:5px 5px;"" >Issue Pending</div> <div ng-if= ""(row.entity.IssueDate != null)"" title=""Issued"" ng-controller=""uigridCtrl""  style = ""color:#5cb85c;font-size:15px;margin:5px 5px;"" >Issued</div >', enableColumnMenu: false, width: '8%' });
                    }

                    if (rWrite) {
                        Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined && row.entity.IssueDate == null)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""(row.entity.IssueDate != null)""  ng-controller=""uigridCtrl""></span>', enableColumnMenu: false });
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push({ name: 'Cancel', f");
            // A non-null buttonName adds one action column chosen by its value. "cancel" adds
            // Process Cancel: rows with IsCancel 0 get a close icon calling CancelAnyTransaction,
            // and rows with IsCancel 1 show "Cancelled". When tamsID is set, the icon additionally
            // requires NextTAMSSourceID and IsShiftTokenAssigned to be 0.
            WriteLiteral(@"ield: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)");
            // "View" and "cashup" produce the same eye-icon column, which calls ViewTransaction on
            // the clicked row.
            WriteLiteral(@""" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
            ");
            // "return" adds a reply icon that opens EditState for rows without NextTAMSSourceID;
            // "tokenverify" adds nothing. After any buttonName, the loop drops the column named
            // Delete, so the chosen action replaces the edit icon. This page calls
            // FetchIssueGridData without a buttonName, so the branch is skipped and the edit
            // column stays.
            WriteLiteral(@"                }
                            else if ((buttonName) == ""return"") {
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

                    //#region Process for set the data to UI gr");
            // The grid gets a slice copy of Columns, pages of 10 by default with choices of 10, 25
            // and 75, and the grid API kept as grid1Api. $scope.users holds the full row set used
            // by search and export, while gridOptions.data holds what is displayed. Pagination
            // controls appear only when rows exceed pageSize: with pageSize 10, 12 rows show them
            // and 10 rows do not. Multiplying by 1 turns a string pageSize into a number.
            WriteLiteral(@"id.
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
                    $scope.gridOptions.data = $scope.users;
                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;


                    if (HideColumns) {
                        if (HideColumns[0] != 0");
            // Hiding is skipped when the list's first entry is 0 or the grid has two or fewer
            // columns. Each index hides the column definition at that position if it exists: with
            // 20 definitions, 8 is hidden and 24 is ignored. refreshData runs AngularJS's filter
            // filter over $scope.users with searchText, which keeps rows where any property
            // contains the text, ignoring case.
            WriteLiteral(@") {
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
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePa");
            // When filtered rows remain, the watermark is cleared and the export button is shown
            // if rExport allows it; otherwise "No record found" appears and export is hidden. If
            // the original load had no rows, a Message toast is shown instead and the grid is left
            // untouched.
            WriteLiteral(@"ginationControls = false;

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

                    //#endregion

                    // --------------------> Refresh the grid <-------------------------------------------------
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                    ");
            // reloadData swaps both users and the displayed data wholesale, without reapplying
            // searchText, and turns pagination controls on regardless of row count. EditState
            // hides the grid, shows the form panel and passes the row to DisplayEditData in edit
            // mode. For CPlazaID above 0 it reveals divHO and ticks the mulinput checkbox whose
            // integer value equals row.PlazaID, e.g. PlazaID 3 ticks value "3"; other checkboxes
            // are left as they were.
            WriteLiteral(@"    $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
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
       ");
            // DeleteData strips trailing slashes from the current path, turning "/POS/PassIssue/"
            // into "/POS/PassIssue", so the post goes to "/POS/PassIssue/Delete/". A row whose
            // Active is already 0 is skipped. Otherwise confirmDialog shows deleteMsg, and the
            // post is made only after a yes.
            WriteLiteral(@"                 }
                        else
                            $(""#divHO"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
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
                                        data: ({ 'plaza");
            // The post sends the plaza, row, project, BA, type and lane-operation ids taken from
            // the row. The response text is parsed as JSON and its first element's status decides
            // the outcome: on "success", Active is set to 0 inside $scope.$apply, so AngularJS
            // re-renders the Status cell even though the change comes from a jQuery callback.
            WriteLiteral(@"Id': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID': row.LaneOptTypeID }),
                                        success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $scope.$apply(function () {
                                                        row.Active = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Messa");
            // "noright" shows a fixed permission warning. Any other status shows the server's own
            // Message and status unchanged. Transport failures reach the empty error callback and
            // are not reported.
            WriteLiteral(@"ge(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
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
                    }// end delete function.

                    //#endregion


                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user ");
            // Export runs only when DataInArray has rows, and only after the user confirms. The
            // header list starts with 'Sr.No.', then each first-row key with a space inserted
            // before every capital: "IssueDate" becomes "Issue Date" and "CardID" becomes "Card I
            // D". A key is skipped when the running ColumnCount equals Columns.length at that
            // point.
            WriteLiteral(@"status report*/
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
                                    ColumnCount = 0;
                                    for (var key in DataInArray[0]) {
                                        key = key.replace(/([A-Z])/g, ' $1').trim();
                                        if (ColumnCount != (Columns");
            // Because tempColumn[0] is Sr.No., position i lines up with columnDefs[i] in the grid,
            // so the same HideColumns list hides the same fields in the export. "$$hashKey", which
            // AngularJS adds to tracked rows, is excluded in both its raw and split forms.
            // tempColumnCount, the number of headers left, sets the colspans below.
            WriteLiteral(@".length)) { tempColumn.push(key); }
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
                                    }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-ali");
            // The style block scopes table borders and alignment to #ReportData. With no
            // reportHeading, a title row is added: if the first row's Project equals one fixed
            // project name, a fixed company title spans 12 columns; otherwise the plaza name,
            // address and phone from the first GetPlazaDetailForReport entry span every counted
            // column.
            WriteLiteral(@"gn:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                    if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Surat Palsana"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>NORTHFIELD ROADS COMPANY</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                     ");
            // The second row splits the width in two, each half spanning tempColumnCount / 2 (10
            // columns give 5 and 5). The left half holds the #heading HTML; the right half holds
            // PrintedBy and the time from SetCurrentDateTimeToControl(["NoControl"], 3).
            WriteLiteral(@"                   }
                                    }
                                    //if (reportHeading != null) {
                                    //    result += `<div id=""ReportData""><table><tr><td style=""background-color:#3DCAB5;text-align:center;font-family:Calibri;font-size:18px;height:35px;"" colspan = '` + (tempColumnCount) + `'><h2>` + reportHeading + `</h2></td></tr>`;
                                    //} else {
                                    //    result += `<div id=""ReportData""><table><tr><td style=""background-color:#3DCAB5;text-align:center;"" colspan = '` + (tempColumnCount) + `'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `<h3></td></tr>`;
                                    //}

                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) ");
            // The header row repeats the same hide and $$hashKey tests, so showColumn ends up
            // listing exactly the headers counted in tempColumnCount, in order. Three split names
            // get the grid's labels: "Card I D" becomes Card ID, "User I D" becomes Issued By, and
            // "Issue Date" becomes Issued Date.
            WriteLiteral(@"/ 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                if (tempColumn[i] == 'Card I D') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Card ID</th>`");
            // showColumn keeps the split form, e.g. "Card I D", rather than the printed label,
            // because the body rebuilds each property name from it.
            WriteLiteral(@"; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'User I D') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Issued By</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Issue Date') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Issued Date</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
                                                }

                               ");
            // The body writes one row per entry in $scope.users, the full loaded set rather than
            // the current search result, starting with serial i + 1. j starts at 1 to skip the
            // Sr.No. entry in showColumn[0]. Spaces are removed from each header to rebuild the
            // key, so "Card I D" reads row.CardID and "Issue Date" reads row.IssueDate.
            WriteLiteral(@"             }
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
                                            if (key.toLowerCase().trim() == ""active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
                                                e");
            // Loose == lets 0 and "0" match alike. An active value of "0" prints InActive and
            // anything else Active. isapproved "0" prints No, otherwise Yes. addedby "2" prints
            // Admin; otherwise the raw value, or an empty cell for null.
            WriteLiteral(@"lse { result += `<td>Active</td>`; }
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
                                            }
     ");
            // From allowedmultiple onward, flags are loosely compared to 1: 1 or "1" prints Yes,
            // and anything else, including null, prints No.
            WriteLiteral(@"                                       else if (key.toLowerCase().trim() == ""allowedmultiple"") {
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
                                            }
             ");
            // iswallet, isonline and formulaapplied follow the same 1-means-Yes rule; matching is
            // on lowercased, trimmed names, so key casing does not matter.
            WriteLiteral(@"                               else if (key.toLowerCase().trim() == ""iswallet"") {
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
                                            }
                       ");
            // isfareapproved, locked and isscreendisplay use the same Yes/No mapping.
            WriteLiteral(@"                     else if (key.toLowerCase().trim() == ""isfareapproved"") {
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
                                            }
                            ");
            // isupreq uses the Yes/No rule, and uptime prints an empty cell for null. Every other
            // key prints its value, with == null also catching undefined, so a missing property
            // becomes an empty cell.
            WriteLiteral(@"                else if (key.toLowerCase().trim() == ""isupreq"") {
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
                                        result += `</tr>`;
                         ");
            // The footer spans every counted column and reports users.length as Total Records. The
            // date stamp is built as dd-MM-yyyy with padStart, so day 5 and month index 2 give
            // "05-03-". The HTML is percent-encoded into an octet-stream data: URI on a temporary
            // anchor.
            WriteLiteral(@"           }
                                    //footer
                                    result += `<tr style='height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left'><td  colspan='` + (tempColumnCount) + `' style='border:solid .5px black;'>Total Records: ${$scope.users.length}</td></tr>`;
                                    result += `</table> </div>`;
                                    // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));
                                    var today = new Date();
                                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                    //  new Date().toLocaleString();
                                    let a = document.createElement('a');    // define a as anchor tag.
                                    a.href = ""data:application/octet-stream,"" + encode");
            // The file name joins the heading text, the date stamp and the local time with colons
            // turned into dots, since Windows forbids colons in file names. The .xls extension
            // lets spreadsheet programs open the HTML table. The anchor is never attached to the
            // page; click() alone starts the download. With no rows, only a "No record found"
            // message is shown.
            WriteLiteral(@"URIComponent(result);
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
            Message(""No data found"", ""alert"", 12000);
        }
    }
//#endregion





</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the Razor runtime before the page runs, as are the other RazorInject properties
        /// below; private setters keep them read-only to page code. This provider turns lambda
        /// expressions into model expressions for helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Builds URLs for the current request's routes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Invokes view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Serializes values to JSON for writing into markup.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper behind the Html.Partial call above, typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
