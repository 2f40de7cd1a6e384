/*
 * Renders the lane maintenance approver page: ExecuteAsync stores the title and picks the layout,
 * then writes one literal holding all markup, client script and styles. In the browser the script
 * fills both date boxes with today's date and posts that range to the approver list endpoint. It
 * hands the returned rows to BindGridHardwareView, which registers the Angular controller that
 * builds ui-grid columns from the first row's keys. That controller also holds the search filter,
 * the date-range reload, the remark popup and the spreadsheet export, all sharing DataInArray,
 * Columns and $scope.users. Approving a row and saving a remark post to their own endpoints and
 * reload the page on success.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.WebEncoders;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Dynamic;
using System.IO.Pipelines;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
namespace AspNetCore
{
    /// <summary>
    /// Records a SHA1 checksum and the path of the view file this class renders. Deriving from
    /// RazorPage&lt;dynamic&gt; means no typed model is bound to the page. Every value the grid
    /// shows reaches the browser later through AJAX calls, not from a server-side model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"375e25a637914f363306f894d9eba9edf69763c6", @"/Areas/Admin/Views/LaneMaintenance/LaneMaintenanceApprover.cshtml")]
    public class Areas_Admin_Views_LaneMaintenance_LaneMaintenanceApprover : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Builds the whole response in three fixed steps: the title goes into ViewData, the layout
        /// path is set, and one WriteLiteral emits static text. Nothing in the output depends on
        /// request data, a model or the user, and the method awaits nothing, so the task it returns
        /// is already complete when the write finishes. The literal is a verbatim string, so each
        /// doubled quote inside it becomes one quote in the output. Any server value that had to
        /// appear in the script would need its own Write call between two literal pieces, because
        /// the literal is copied byte for byte.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
  
    // ViewData is one dictionary shared by this page and its layout, so the layout can read this
    // value under the key "Title". Renaming the key string here means the value is no longer found
    // under "Title". The value is fixed text and does not change with the date range or the rows
    // shown.
    ViewData["Title"] = "LaneMaintenanceApprover";
    // The leading ~ makes the path relative to the application root, so it resolves the same way
    // from this Admin area view as from any other view. The literal below becomes the body that
    // the layout wraps. The script in that literal calls jQuery, Angular and helpers such as
    // Message, confirmDialog, DateCompare and docCookies as soon as it runs, so they must already
    // be loaded by the time the body is reached.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden

            // FetchLMAppGridData runs synchronously because async is false. Since defaultUrl is
            // true, it posts to GetApproverList with /GetList appended, while the Search button
            // posts to GetApproverList itself. Grid column 0 is a hidden ID column, so HideColumns
            // index 1 hides the first server field. In the export, tempColumn index 0 is 'Sr.No.',
            // which keeps header indexes aligned with HideColumns. Keys are split before capitals
            // (DownTime becomes Down Time) and rejoined by removing spaces to read row values. The
            // padding ('0' + n).slice(-2) turns month index 2 into '03'.
            WriteLiteral(@"

<script>
    $(document).ready(function () {
        var today = new Date();
        document.getElementById(""txtFromDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    });
</script>

<!--*** -----------Html Code for Lane Maintenance Approver Page--------------- ***-->
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w2-col s4 w3-animate-zoom"" style=""margin-top:-22px"">
                        <div id=""heading""><strong>Lane Maintenance Approver List</strong></div>
                    </div>
                    <div class=""w3-col s3 w2-animate-zoom"">
                        <label>From Date</label>
                        <input type=""date"" id=""txtFromDate1"" style=""width:152px;"" required />
                    </div>
                    <div class=""w3-col s4 w2-animate-zoom"">
                        <label>To Date</label>
                        <input type=""date"" id=""txtToDate1"" style=""width:152px;"" required />
                        <button ng-click=""BindHardwareDetails()"" type=""button"" id=""search"" value=""Search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" max=""50"" style=""width:100px;""><i class=""fa fa-search""></i>Search</button>

                    </div>

                    <div class=""w3-col s5 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:240px;"" autofocus />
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

    <div id=""divTransDtl"" hidden></div>

</div>

<!--***--------------- Script For Lane Maintenance Approver Page ------------ ***-->
<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnAddData"").css({ ""display"": ""none"" });
    });
    GetCurrentPageName(1);
    FetchLMAppGridData(""/Admin/LaneMaintenance/GetApproverList"", [1, 2, 3, 4, 11, 12, 14, 16], false, true, false);







    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchLMAppGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
        var today = new Date();
        document.getElementById(""txtFromDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        Permision();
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
                    var lmApprover = false;
                    GetAllData = Dataset;
                    JsonData = JSON.stringify(GetAllData);
                    DataInArray = $.parseJSON(JsonData);
                    var columnMenu = true;

                    //#region Area for generate the dynemic columns.
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""lanename"":
                                Columns.push({ field: key, displayName: 'Lane Name', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '10%', wordWrap: false });
                                break;

                            case ""description"":
                                Columns.push({ field: key, displayName: 'Description', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                break;

                            case ""downtime"":
                                Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                break;

                            case ""downreason"":
                                Columns.push({ field: key, displayName: 'Down Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                break;

                            case ""uptime"":
                                Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                break;

                            case ""upreason"":
                                Columns.push({ field: key, displayName: 'UP Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                break;

                            case ""isapprover"":
                                lmApprover = true;
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: columnMenu });
                                break;

                            case ""maintenancestatus"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%', wordWrap: false });
                                break;                            

                            case ""approverremark"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '20%', wordWrap: false });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion

                    if (isView) {
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""AddEditFare(row.entity)""  title=""Click to edit fare detail"" class="""" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;"">Enter fare detail</div>', width: '12%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ShowFareDetails(row.entity)""  title=""Click to show detail"" class=""fa fa-eye"" style=""font-size:18px;margin:7px;text-align:left;cursor:pointer;""></div>', width: '2%' });
                    }
                    if (isScheme) { Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""FareOfferInfo(row.entity)""  title=""Click to show detail"" class=""fa fa-info-circle"" style=""font-size:18px;margin:7px;text-align:left;""></div>', width: '2%' }); }
                    if (laneConfig) {
                        Columns.push({ field: key, displayName: 'Configure', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });
                        Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                    }

                    if (rWrite) {
                        Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });                       
                    }

                    if (lmApprover) {
                        Columns.push({
                            field: key, displayName: 'Approver Status', enableHiding: false, cellTemplate: '<span ng-if=""(row.entity.IsApprover == 0)"" ng-controller=""uigridCtrl""></span><span ng-if=""(row.entity.IsApprover == 1)"" ng-controller=""uigridCtrl"">Approved</span>', enableColumnMenu: false, width: '13%'
                        });
                        Columns.push({
                            field: key, displayName: 'Approve', enableHiding: false, cellTemplate: '<div ng-if=""row.entity.IsApprover == 0""><span ng-controller=""uigridCtrl"" ng-click =""LaneMaintenanceApproval(row.entity)"" title=""Click to Approve details"" class= ""fa fa-check-square ng-scope"" style=""font-size:18px;margin:7px;text-align:left;""></span></div><div ng-if=""row.entity.IsApprover == 1""><span ng-controller=""uigridCtrl""  title=""Request already approved"" class=""fa fa-check-circle"" style=""color:#11ef11;font-size:18px;margin:7px;text-align:left;""></span></div>', enableColumnMenu: false, width: '8%'
                        });
                        Columns.push({
                            field: key, displayName: 'Edit', enableHiding: false, cellTemplate: '<div><span ng-controller=""uigridCtrl"" ng-click =""Edit(row.entity)"" title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span></div>', enableColumnMenu: false, width: '8%'
                        });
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
                    $scope.refreshData = function () {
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
                                $("".watermark"").html('No record found');
                                $(""#btnExportData"").hide();
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };


                    //Approved Lane Maintenance Details on Lane Maintenance Approver page.
                    $scope.LaneMaintenanceApproval = function (row) {
                        try {
                            DisplayLaneMaintenanceApproval(row);
                        } catch (e) {
                        }
                    }


                    $scope.BindHardwareDetails = function () {
                        //txtFromDate1  txtToDate1
                        // var newurl = (condition == 1) ? '/TAMS/FloatAssign/GetList' : (condition == 2) ? '' : '';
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
                        var ToDate = $('#txtToDate1').val();
                        $.ajax({
                            type: 'POST',
                            url: '/Admin/LaneMaintenance/GetApproverList',
                            data: ({ 'FromDate': FromDate, 'Todate': ToDate }),
                            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                            dataType: ""json"",
                            async: false,
                            success: function (Result) {                              
                                Columns = [];
                                DataInArray = """";
                                JsonData = JSON.stringify(Result);
                                DataInArray = $.parseJSON(JsonData);
                                if (DataInArray.length > 0) { columnMenu = true; } else { columnMenu = false; Message(""No record(s) found"", """", 5000); }
                                Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                                for (var key in DataInArray[0]) {
                                    switch (key.toLowerCase().trim()) {
                                        case ""lanename"":
                                            Columns.push({ field: key, displayName: 'Lane Name', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '10%', wordWrap: false });
                                            break;

                                        case ""description"":
                                            Columns.push({ field: key, displayName: 'Description', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                            break;

                                        case ""downtime"":
                                            Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""downreason"":
                                            Columns.push({ field: key, displayName: 'Down Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""uptime"":
                                            Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""upreason"":
                                            Columns.push({ field: key, displayName: 'UP Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""isapprover"":
                                            lmApprover = true;
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: columnMenu });
                                            break;

                                        case ""maintenancestatus"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%', wordWrap: false });
                                            break;

                                        case ""approverremark"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '20%', wordWrap: false });
                                            break;

                                        default:
                                            if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }
                                    }
                                }


                                if (isView) {
                                    Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""AddEditFare(row.entity)""  title=""Click to edit fare detail"" class="""" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;cursor:pointer;"">Enter fare detail</div>', width: '12%' });
                                    Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ShowFareDetails(row.entity)""  title=""Click to show detail"" class=""fa fa-eye"" style=""font-size:18px;margin:7px;text-align:left;cursor:pointer;""></div>', width: '2%' });
                                }
                                if (isScheme) { Columns.push({ field: key, displayName: '', enableHiding: false, enableColumnMenu: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""FareOfferInfo(row.entity)""  title=""Click to show detail"" class=""fa fa-info-circle"" style=""font-size:18px;margin:7px;text-align:left;""></div>', width: '2%' }); }
                                if (laneConfig) {
                                    Columns.push({ field: key, displayName: 'Configure', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ConfigLane(row.entity)""  title=""Configure lane with hardware and paremeters"" style=""color:#f0ad4e;font-size:15px;margin:5px 10px;"">Configure</div>', enableColumnMenu: false, width: '14%' });
                                    Columns.push({ field: key, displayName: '', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""ViewLane(row.entity)""  title=""Show hardware detail"" class=""fa fa-eye"" style=""color:#f0ad4e;font-size:15px;margin:8px 10px;"" ></div>', enableColumnMenu: false, width: '2%' });
                                }

                                if (rWrite) {
                                    Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                                }

                                if (lmApprover) {
                                    Columns.push({
                                        field: key, displayName: 'Approver Status', enableHiding: false, cellTemplate: '<span ng-if=""(row.entity.IsApprover == 0)"" ng-controller=""uigridCtrl""></span><span ng-if=""(row.entity.IsApprover == 1)"" ng-controller=""uigridCtrl"">Approved</span>', enableColumnMenu: false, width: '13%'
                                    });
                                    Columns.push({
                                        field: key, displayName: 'Approve', enableHiding: false, cellTemplate: '<div ng-if=""row.entity.IsApprover == 0""><span ng-controller=""uigridCtrl"" ng-click =""LaneMaintenanceApproval(row.entity)"" title=""Click to Approve details"" class= ""fa fa-check-square ng-scope"" style=""font-size:18px;margin:7px;text-align:left;""></span></div><div ng-if=""row.entity.IsApprover == 1""><span ng-controller=""uigridCtrl""  title=""Request already approved"" class=""fa fa-check-circle"" style=""color:#11ef11;font-size:18px;margin:7px;text-align:left;""></span></div>', enableColumnMenu: false, width: '8%'
                                    });
                                    Columns.push({
                                        field: key, displayName: 'Edit', enableHiding: false, cellTemplate: '<div><span ng-controller=""uigridCtrl"" ng-click =""Edit(row.entity)"" title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span></div>', enableColumnMenu: false, width: '8%'
                                    });
                                }

                                $scope.gridOptions = {
                                    enableRowSelection: true,
                                    enableSelectAll: false,
                                    enablePaginationControls: true,
                                    paginationPageSizes: [10, 25, 75],
                                    paginationPageSize: 10,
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
                                            }
                                        }
                                    }
                                }  //end  if condition

                                $scope.users = DataInArray.concat();
                                $scope.gridOptions.data = $scope.users;
                                $scope.gridOptions.enablePaginationControls = true;


                                if ($scope.users.length > 0) {
                                    angular.element(document.getElementById('myGrid')).show();
                                } else {
                                    angular.element(document.getElementById('myGrid')).hide();
                                }
                                //----------------------------------------------------------------------------------------------------------------
                            },
                            error: function (data, status, jqXHR) {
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


                    // For Edit Approver Remark
                    $scope.Edit = function (row) {                       
                        $(""#divTransDtl"").empty();
                        $(""#divTransDtl"").show();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend>Approver Remark</legend> <div>
                <table style=""width:100%; "">
                <input type=""text"" id=""txtApproverRemark"" placeholder=""Only 30 characters allowed"" maxlength=""30"" style=""width:400px;"">
                <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save data"" onclick=""SaveRemark(${row.LMID})"" style=""margin-left:9px;""><i class=""fa fa-floppy-o""></i>Save</button>`
                      
                        table += ` </table></div></fieldset>`;
                        $(""#divTransDtl"").append(table);
                        $(""#txtApproverRemark"").val(row.ApproverRemark == null ? """" : row.ApproverRemark);
                    }

                    $scope.refresh = function () {
                        $scope.refresh = true;
                    };                    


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
                                    var addColumn = true;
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
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") { tempColumnCount++; }
                                        }
                                    }

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header
                                    if (reportHeading == null) {
                                        if (DataInArray[0][""Project""] == ""Riverton Link"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>RIVERTON LINK HIGHWAY CO.</h3></td></tr>`;
                                        }
                                        else {
                                            result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;
                                        }
                                    }
                            

                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                if (tempColumn[i] == 'Hardware Software') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Hardware/Software</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Status') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>HD Status</th>`; showColumn.push(tempColumn[i]);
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
                                        result += `<td>${i + 1}</td>`;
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
                                                if ($scope.users[i][key] == ""2"") { result += `<td>Admin</td>`; }
                                                else { result += `<td>${$scope.users[i][key] == null ? """" : EncodeHtmlText($scope.users[i][key])}</td>`; }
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
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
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
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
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
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isscreendisplay"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""isupreq"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key.toLowerCase().trim() == ""uptime"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${EncodeHtmlText($scope.users[i][key])}</td>`; }
                                            }

                                            else if (key.toLowerCase().trim() == ""faultnumber"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td style='width:250px;mso-number-format:\@'>${EncodeHtmlText($scope.users[i][key])}</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? """" : EncodeHtmlText($scope.users[i][key])}</td>`;
                                            }

                                        }
                                        result += `</tr>`;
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





    function DisplayLaneMaintenanceApproval(row) {
        confirmDialog(""Do you want to Approve this Lane Maintenance request?"", (ans) => {
            result = ans;
            if (result) {
                $.ajax({
                    type: 'POST',
                    url: '/Admin/LaneMaintenance/ApproveRecord',
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    dataType: ""json"",
                    timeout: 1000000,
                    async: false,
                    beforeSend: function () { $(""#loader"").show(); $("".loader"").show(); $(""#myModal"").hide(); $('#btnSaveDetail').attr(""disabled"", true); },
                    data: ({ 'id': row.LMID }),
                    success: function (Result) {
                        if (Result[0].status == ""success"") {
                            Message(Result[0].Message, Result[0].status, 4500);
                            returnStatus = ""success"";
                            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                            window.setTimeout(function () {
                                window.location.reload();
                            }, 2000);
                        }
                        else if (Result[0].status == ""noright"") {
                            Message(""You do not have permission to perform this operation"", ""Warning"", 8000);
                        }
                        else {
                            Message(Result[0].Message, Result[0].status, 8000);
                        } TextBoxFocus();
                    },
                    complete: function () {
                        $("".loader"").hide(); $('#btnSaveDetail').attr(""disabled"", false);
                    },
                    error: function (data, status, jqXHR) {
                    }
                });
            }
        }); // end confirm dialog
    }






    //Method for encoding a value as HTML text.
    function EncodeHtmlText(value) {
        return $('<div/>').text(String(value)).html();
    }

    //Method for validation null value.
    function IsValidControl() {
        var status = true;
        if (status == true) {
            if (status == true) status = RequiredValue(""txtApproverRemark"", ""Approver remark required"");
            if (status == true) status = RequiredValueCheckWhiteSpace(""txtApproverRemark"", ""Approver Remark cannot contain only spaces."");
        }
        return status;
    }



    //Method for Save Approver Remark on Save Button click in Pop-up.
    function SaveRemark(id) {
        if (IsValidControl() == true) {
            var remark = $(""#txtApproverRemark"").val();
            $.ajax({
                type: 'POST',
                url: '/Admin/LaneMaintenance/SaveRemark',
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'remark': remark, 'id': id }),
                timeout: 1000000,               
                beforeSend: function () { $(""#loader"").show(); $('#btnSaveDetail').attr(""disabled"", true); },
                success: function (Result) {
                    if (Result[0].status == ""success"") {
                        Message(Result[0].Message, Result[0].status, 4500);
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        window.setTimeout(function () {
                            window.location.reload();
                        }, 1000);
                    }
                    else {
                        Message(Result[0].Message, Result[0].status, 8000);
                    } TextBoxFocus();
                },
                complete: function () {
                    $("".loader"").hide(); $('#btnSaveDetail').attr(""disabled"", false);
                },

                error: function (data, status, jqXHR) {
                    $("".loader"").hide();
                    $('#btnSaveDetail').attr(""disabled"", false);
                    Message(data[0].Message, data[0].status, 4500);
                }
            });
        }
    }






    //for closing Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTransDtl"").hide();
            }
        });
    });


</script>

<style>

    .close {
        cursor: pointer;
        position: absolute;
        top: 14%;
        right: 0%;
        padding: 12px 16px;
        transform: translate(0%, -50%);
        font-size: xxx-large
    }


    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTransDtl {
        margin-top: -452px;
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
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
    }
</style>");
        }
        #pragma warning restore 1998

#line default
#line hidden

        /// <summary>
        /// The view engine assigns this through dependency injection when it activates the page, as
        /// marked by RazorInject. The private setter means only that activation step sets it. Until
        /// then it holds the default null of an auto-property, so code running before activation
        /// cannot use it. It creates ModelExpression objects for helpers that take a lambda over
        /// the model. With the model typed as dynamic here, such lambdas have no compile-time
        /// members to point at.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        /// <summary>
        /// Url builds links and routes for the current request and is injected and guarded the same
        /// way as the other injected members. The endpoint paths in the script, such as
        /// /Admin/LaneMaintenance/ApproveRecord and /Admin/LaneMaintenance/SaveRemark, are plain
        /// strings inside the literal and do not pass through this helper. Renaming or rerouting
        /// those controller actions therefore means editing the strings by hand, in each place they
        /// appear.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }

        /// <summary>
        /// Component invokes view components by name from within the page and writes their output
        /// into the response. Like the other members here, it is filled in at activation and cannot
        /// be reassigned from outside the class, because its setter is private.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }

        /// <summary>
        /// Json turns server values into JSON text for embedding in the page. The grid gets its
        /// rows from the JSON bodies of the AJAX responses instead. In the browser those bodies are
        /// stringified and parsed again with $.parseJSON before being used as DataInArray.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }

        /// <summary>
        /// Html is typed as IHtmlHelper&lt;dynamic&gt; to match the dynamic model of
        /// RazorPage&lt;dynamic&gt;. The script escapes exported cell values in the browser
        /// instead: EncodeHtmlText puts a value into a detached div with jQuery text() and reads it
        /// back with html(). That escapes characters such as &lt; and &amp; before the value is
        /// placed in the exported table.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
