/*
 * Renders the Fault Penalty Configuration list page inside the shared layout. The page holds an
 * AngularJS ui-grid with a search box and a hidden add/edit area containing the
 * CreateFaultPenaltyConfiguration partial. On load, the script fetches rows from GetList
 * synchronously and builds the grid columns from the keys of the first row. Known keys get labels,
 * widths and cell templates, and the column positions passed in are hidden. When rWrite is truthy,
 * row actions open a row for editing in the add/edit area or mark an active row inactive through
 * Delete. An export action writes all loaded rows into an HTML table and downloads it as an .xls
 * file.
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
#line 1 "D:\Projects\TicketManagementSystem\TMS~2.0\tms-webapp\Areas\FaultMonitoring\Views\FaultPenaltyConfiguration\Index.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
    /// <summary>
    /// Ties the class to its .cshtml source by path and a SHA1 checksum of that source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d05d16bf753512051b1ea79cefb0cb5f2c0ccbf0", @"/Areas/FaultMonitoring/Views/FaultPenaltyConfiguration/Index.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultPenaltyConfiguration_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes, in order, two blank lines, the Layout setting, the grid markup, the partial and
        /// the script. Nothing is awaited.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
#line 1 "D:\Projects\TicketManagementSystem\TMS~2.0\tms-webapp\Areas\FaultMonitoring\Views\FaultPenaltyConfiguration\Index.cshtml"
  
    // Layout is assigned inside ExecuteAsync, but the layout page is rendered after this body
    // finishes, so all output below is still wrapped in _Layout.cshtml.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ng-app and ng-controller names must match the module and controller that the
            // script registers. The search box binds to searchText and calls refreshData on each
            // change. The grid is rendered only while gridOptions.data has rows, and the watermark
            // shows otherwise. addEditData starts hidden and is revealed by EditState.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Fault Penalty Configuration List</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
            // Renders the partial into the hidden add/edit div. Html.Partial returns HTML content,
            // so Write emits it without encoding it again.
            Write(Html.Partial("CreateFaultPenaltyConfiguration"));

            // On load, the script calls GetCurrentPageName(1) and then FetchFaultPenaltyGridData
            // with async false. The call is synchronous so that the module and controller are
            // registered while the page is still loading, before AngularJS bootstraps ng-app. The
            // hide list counts grid column positions, where the hidden ID column is 0. So 1 is the
            // first key of a row, and positions 1, 2, 3, 5 and 15 to 23 are hidden.
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchFaultPenaltyGridData(""/FaultMonitoring/FaultPenaltyConfiguration"", [1, 2, 3, 5, 15, 16, 17, 18, 19, 20, 21, 22, 23], false);


    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchFaultPenaltyGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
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
                BindGridFaultPenaltyView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }

    function BindGridFaultPenaltyView(Dataset, HideColumns, buttonName, clickButtonMessage) {
        //debugger;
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
                            case ""description"":
                                Columns.push({
                                    field: key, displayName: 'Incident Category', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '13%'
                                });
                                break;

                            case ""penaltytype"":
                                Columns.push({ field: key, displayName: 'Penalty Type', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;

                            case ""penaltydescription"":
                                Columns.push({ field: key, displayName: 'Penalty Description', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '14%' });
                                break;

                            case ""penaltytypeid"":
                                Columns.push({ field: key, displayName: 'Penalty Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.PenaltyTypeID == 1"" style="""" >Fixed</div><div ng-if=""row.entity.PenaltyTypeID == 2"" style="""">Percentage</div><div ng-if=""row.entity.PenaltyTypeID == 3"" style="""">Variable</div>', width: '11%' });
                                break;

                            case ""fromvalue"":
                                Columns.push({ field: key, displayName: 'From', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '6%' });
                                break;

                            case ""tovalue"":
                                Columns.push({ field: key, displayName: 'To', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '5%' });
                                break;

                            case ""noofpendingfault"":
                                Columns.push({ field: key, displayName: 'No Of Pending Fault', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '13%' });
                                break;

                            case ""nooflane"":
                                Columns.push({ field: key, displayName: 'No Of Lane', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' });
                                break;
                            case ""deductionperincident"":
                                Columns.push({ field: key, displayName: 'Deduction Per Incident', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' });
                                break;
                            case ""plazamonthlypayment"":
                                Columns.push({ field: key, displayName: 'Plaza Monthly Payment', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' });
                                break;


                            case ""active"":
                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '9%' });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#endregion



                    if (rWrite) {
                        Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0 && row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelPlazaTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div ><span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:8px;""></span><span ng-if=""row.entity.Active == 1"" ng-controller=""uigridCtrl"" ng-click =""DeleteData(row.entity)"" title=""InActive this item"" class=""confirm fa fa-trash""  style=""color:#d9534f;font-size:15px;margin:8px;""></span>', enableColumnMenu: false });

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
                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;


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

                    //#endregion

                    // --------------------> Refresh the grid <----------------------------------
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

                    }

                    $scope.refresh = function () {
                        $scope.refresh = true;
                    };

                    //#region Process for record to inactive.
                    $scope.DeleteData = function (row) {
                        //debugger;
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
                    }// end delete function.

                    //#endregion


                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user status report*/
                        //debugger;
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

                                    result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;




                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                if (tempColumn[i] == 'From Value') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>From</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'To Value') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>To</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Active') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Status</th>`; showColumn.push(tempColumn[i]);
                                                }
                                                else if (tempColumn[i] == 'Penalty Type I D') {
                                                    result += `<th style='border:solid .5px;background-color:#9C9C9C;'>Penalty Type</th>`; showColumn.push(tempColumn[i]);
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
                                            else if (key.toLowerCase().trim() == ""penaltytypeid"") {
                                                if ($scope.users[i][key] == ""1"") { result += `<td>Fixed</td>`; }
                                                else if ($scope.users[i][key] == ""2"") { result += `<td>Percentage</td>`; }
                                                else if ($scope.users[i][key] == ""3"") { result += `<td>Variable</td>`; }
                                                else { result += `<td></td>`; }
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

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set from dependency injection before ExecuteAsync runs; the private setter stops page
        /// code from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper; the markup and script use fixed paths.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper, set the same way as the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper, set the same way as the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper; ExecuteAsync uses it to render the CreateFaultPenaltyConfiguration
        /// partial.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
