#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
#nullable restore
#line 4 "D:\tms_project_net core_6.0 master\Tollhubwebapp1\Areas\Configuration\Views\DataSynchOnLane\Index.cshtml"

#nullable disable
#nullable restore
#line 5 "D:\tms_project_net core_6.0 master\Tollhubwebapp1\Areas\Configuration\Views\DataSynchOnLane\Index.cshtml"

#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f4c16c6a1725f132d538fe6a22c41a1e953ee924", @"/Areas/Configuration/Views/DataSynchOnLane/Index.cshtml")]
    public class Areas_Configuration_Views_DataSynchOnLane_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 6 "D:\tms_project_net core_6.0 master\Tollhubwebapp1\Areas\Configuration\Views\DataSynchOnLane\Index.cshtml"
   
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""divTableDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
    <div id=""divTableRecord"" class=""InformationWindow"" style=""display:none;"">this is information </div>
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:30%;top:100px; display:block;"">
                    <select ng-controller=""uigridCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
                </div>
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Data Synch On Lane</strong></div><div id='loader' style='display:none;background-color:red;position:absolute;z-i");
            WriteLiteral("ndex:10000;'><h1>Wait .................</h1></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div");
            BeginWriteAttribute("id", " id=\"", 1676, "\"", 1681, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                </div>
            </div>
        </div>
    </div>

</div>

<script type=""text/javascript"">
    FetchGridData1(""/Configuration/DataS");
            WriteLiteral(@"ynchOnLane"", [1, 2, 3, 5, 8], false, true, true);
    GetCurrentPageName(4);

    $(document).ready(function () {
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
            angular.element(document.getElementById('myGrid')).hide();
        }
        else {
            $('select[id=""divSelectCloseTollPlaza""]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);
        }
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {

            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/Configuration/DataSynchOnLane/GetList"", [1, 2, 3, 5], [""default""]);
                    angular.element(document.getElementById('myGrid')).show();
                } else {
               ");
            WriteLiteral(@"     angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }

        });

        $(""#divSelectCloseTollPlaza"").on('keydown', function (event) {
            if (event.key == ""Escape"") {
                angular.element(document.getElementById('myGrid')).hide();
            }
        });
    });


    var dataSource = """";
    var database = """";


    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchGridData1(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
        Permision();
        SetFocusToSearchBox();
        url = (defaultUrl == true) ? url + ""/GetList"" : url;
        $.ajax({
            type: 'POST',
            url: url,
       ");
            WriteLiteral(@"     contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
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
                // else
                BindGridview1(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    //-----------------------------------------------------");
            WriteLiteral(@"----->> common method for all grid view.
    function BindGridview1(Dataset, HideColumns, buttonName, clickButtonMessage) {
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
                    var dataSynch = false;
                    GetAllData = Dataset;
                    JsonData = JSON.stringify(GetAllData);
                    DataInArray = $.parseJSON(JsonData);
              ");
            WriteLiteral("      var columnMenu = true;\r\n                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }\r\n                    Columns.push({ name: \'ID\', field: \'\', enableHiding: true, displayName: \'\', cellTemplate: \'\', enableColumnMenu: false, width: \'-10%\', visible: false });\r\n                    for (var key in DataInArray[0]) {\r\n                        switch (key.toLowerCase().trim()) {\r\n                            case \"active\":\r\n                                Columns.push({ field: key, displayName: \'Status\', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: \'<div ng-if=\"row.entity.Active == 0\" style=\"color:#d9534f;\" >InActive</div><div ng-if=\"row.entity.Active == 1\" style=\"color:#5cb85c;\">Active</div>\', width: \'10%\' });\r\n                                break;\r\n\r\n                            case \"lanename\":\r\n                                dataSynch = true;\r\n                                Columns.push({ field: key, enableHiding: false, cellTemp");
            WriteLiteral(@"late: '', enableColumnMenu: columnMenu });
                                break;

                            default:
                                Columns.push({
                                    field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu
                                });
                        }
                    }
                    if (dataSynch) {
                        Columns.push({ field: key, displayName: 'Transfer Status', enableHiding: false, cellTemplate: '<div ng-controller=""uigridCtrl"" ng-click =""TransferStatus(row.entity)""  title=""Click to view details"" class=""fa fa-info-circle ng-scope"" style=""font-size:23px;margin:5px 10px;""></div>', enableColumnMenu: false, width: '17%' });
                        Columns.push({ field: key, displayName: 'Synch Data On Lane', enableHiding: false, cellTemplate: '<div ng-if=""row.entity.IsSend == 0"" ><span ng-controller=""uigridCtrl"" ng-click =""SendData(row.entity)"" title=""Click to s");
            WriteLiteral(@"ynch data on lane"" class=""fa fa-check-circle ng-scope"" style=""font-size:23px;margin:5px 10px;"" </span></div><div ng-if=""row.entity.IsSend == 1""><span ng-controller=""uigridCtrl""  title=""Data sent"" class=""fa fa-check-circle"" style=""color:#11ef11;font-size:23px;margin:5px 10px;""></span></div>', width: '16%' });  //row.entity.IsSend == 0 (Data to be send) and row.entity.IsSend == 1 (Data sent)
                    }

                    $scope.gridOptions = {
                        enableRowSelection: false,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],                    
                        columnDefs: Columns.slice(),
                        enableSorting: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };

                    if (HideColumns) {
                        i");
            WriteLiteral(@"f (HideColumns[0] != 0) {
                            for (var i in HideColumns) {
                                if ($scope.gridOptions.columnDefs.length > 2) {
                                    $scope.gridOptions.columnDefs[HideColumns[i]].visible = false;
                                }
                            }

                        }
                    }  //end  if condition

                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;

                    $scope.refreshData = function () {
                        if (DataInArray.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);

                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                                $scope.gridOptions.enablePaginationControls =");
            WriteLiteral(@" false;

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

                    // --------------------> Refresh the grid <-------------------------------------------------
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
         ");
            WriteLiteral(@"               $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        $scope.$apply();
                    };

                    $scope.TransferStatus = function (row) {
                        try {
                            DisplayTransferData(row);
                        } catch (e) {
                        }
                    }

                    $scope.SendData = function (row) {
                        try {
                            confirmDialog(""Do you want to send all data on Lane?"", (ans) => {
                                if (ans) {
                                    $.ajax({
                                        type: 'POST',
                                        url: ""/Configuration/DataSynchOnLane/SendAllData"",
                                        data: ({ 'laneId': row.ID, 'all': 1 }), //all=1 (Data sent for whole lane)
                                        contentType: ""application/");
            WriteLiteral(@"x-www-form-urlencoded; charset=utf-8"",
                                        dataType: ""json"",
                                        async: true,
                                        beforeSend: function () { $("".loader"").show(); },
                                        success: function (data) {
                                            if (data[0].status == ""success"") {
                                                $("".loader"").hide();
                                                row.IsSend = 1;
                                                $scope.$applyAsync(function () {
                                                        row.IsSend = 1;
                                                    });
                                                Message(data[0].Message, data[0].status, 2000, $(this));                                                
                                            }
                       ");
            WriteLiteral(@"                     else {
                                                Message(data[0].Message, data[0].status, 5000, $(this));
                                                $("".loader"").hide();
                                            }
                                        },
                                    });
                                }
                            });
                        } catch (e) {
                        }
                    }



                    $scope.EditState = function (row) {
                        $(""#viewGridData"").hide();
                        $(""#addEditData"").show();
                        TextBoxFocus();
                        DisplayEditData(row, mode = ""edit"");

                        if (row.CPlazaID > 0) {
                            $(""#divHO"").css({ ""display"": ""block"", ""transition"": ""width 2s ease-in-out"" });
                            $(""input:checkbox[class=mulinput]"").each(function () {
                  ");
            WriteLiteral(@"              var chkVal = parseInt($(this).val());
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

                    $scope.DeleteData = function (row) {
                        var currentUrl = (window.location.pathname).replace(/\/+$/, '');
                        var result;
                        if (row.Active == 0) {
                        } else {
                            confirmDialog(deleteMsg, (ans) => {
                                result = ans;
                                if (result) {
                                ");
            WriteLiteral(@"    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'plazaId': row.PlazaID, 'id': row.ID, 'projectTypeId': row.ProjectTypeID, 'BATypeID': row.BATypeID, 'TypeID': row.TypeID, 'LaneOptTypeID': row.LaneOptTypeID }),
                                        success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Active = 0;
                                                $scope.$applyAsync(function () {
                                                        row.Active = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(thi");
            WriteLiteral(@"s));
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



      ");
            WriteLiteral(@"              //*************************************************************** fetch record from plaza at closetoll process.
                    $scope.ShowCloseTollPlaza = function (plazaID, methodName = null, hideColumns = [0], showButtons = [""buttonName""]) {

                        var currentUrl = (window.location.pathname).replace(/\/+$/, '');
                        var sendURL = """";
                        if (methodName != null) {
                            sendURL = methodName + '/?plazaID=' + plazaID;
                        } else {
                            sendURL = currentUrl + '/GetList/?plazaID=' + plazaID;
                        }

                        $http.post(sendURL)
                            .then(function (response) {
                                $scope.gridOptions.data = null;

                                if (response.data != """" && response.data != null) {
                                    $scope.gridOptions.enablePaginationControls = true;
       ");
            WriteLiteral(@"                             Columns = [];
                                    DataInArray = """";
                                    JsonData = """";
                                    JsonData = JSON.stringify(response.data);
                                    DataInArray = $.parseJSON(JsonData);

                                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%', visible: false });
                                    for (var key in DataInArray[0]) {
                                        switch (key.toLowerCase().trim()) {
                                            case ""active"":
                                                Columns.push({ field: key, displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Active == 0"" style=");
            WriteLiteral(@"""color:#d9534f;"" >InActive</div><div ng-if=""row.entity.Active == 1"" style=""color:#5cb85c;"">Active</div>', width: '10%' });
                                                break;
                                            case ""lanename"":
                                                dataSynch = true;
                                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: columnMenu });
                                                break;
                                            default:
                                                Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu });
                                        }
                                    }

                                    if (dataSynch) {
                                        Columns.push({ field: key, displayName: 'Transfer Status', enableHiding: false, cellTemplate: '<div ng-controller=");
            WriteLiteral(@"""uigridCtrl"" ng-click =""TransferStatus(row.entity)""  title=""Click to view details"" class=""fa fa-info-circle ng-scope"" style=""font-size:23px;margin:5px 10px;""></div>', enableColumnMenu: false, width: '17%' });
                                    }
                                    $scope.gridOptions = {
                                        paginationPageSizes: [10, 25, 75],
                                        paginationPageSize: 10,
                                        columnDefs: Columns.slice(),
                                        onRegisterApi: function (gridApi) {
                                            $scope.grid1Api = gridApi;
                                            $scope.gridApi = gridApi;
                                        }
                                    };

                                   
                                    if (hideColumns) {
                                        if (hideColumns[0] != 0) {
                                      ");
            WriteLiteral(@"      for (var i in hideColumns) {
                                                if ($scope.gridOptions.columnDefs.length > 2) {
                                                    $scope.gridOptions.columnDefs[hideColumns[i]].visible = false;
                                                }
                                            }
                                        }

                                    }  //end  if condition

                                    (function () {
                                        $scope.users = DataInArray.concat();
                                        $scope.gridOptions.data = $scope.users;
                                        $scope.gridOptions.data = $scope.users;
                                        $scope.gridOptions.enablePaginationControls = true;
                                        $scope.refresh = true;
                                        // $scope.$apply();
                                    })();

                ");
            WriteLiteral(@"                    if ($scope.users[0].ProjectID == null) {
                                        angular.element(document.getElementById('myGrid')).hide();
                                        Message(""No records found"", ""alert"", 4000);
                                    } else {
                                        angular.element(document.getElementById('myGrid')).show();
                                    }

                                } else {
                                    Message(""No records found"", ""alert"", 4000);
                                    angular.element(document.getElementById('myGrid')).hide();
                                }

                            }, function (response) {
                                // Message(""Failed to send request"", ""alert"", 4000);
                                // failed
                            });
                    };





                    //--Export button in grid view.
                    $scope.expo");
            WriteLiteral(@"rt = function (elem) {
                        if (DataInArray.length > 0) {
                            confirmDialog(""Do you want to export data?"", (ans) => {
                                if (ans) {
                                    var CurrentDate = new Date();
                                    var ColumnCount = 0;
                                    var TableHeading = $(""#heading"").html();
                                    var tempColumn = [];
                                    var showColumn = [];
                                    var addColumn = true;
                                    var plazaDetail = GetPlazaDetailForReport();
                                    var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; bor");
            WriteLiteral(@"der:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                    //header
                                    result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                    result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:5px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                    result += `<tr>`;
                                    result += `<tr style='height:30px;'>`;
                                ");
            WriteLiteral(@"    tempColumn.push(' ');
                                    for (var key in DataInArray[0]) {
                                        if (ColumnCount != (Columns.length)) { tempColumn.push(key); }
                                        ColumnCount++;
                                    }

                                    for (var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) {
                                                addColumn = false;

                                            }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"") {
                                                result += `<th style='border:solid .5px;'>${tempColumn[i]}</th>`; sh");
            WriteLiteral(@"owColumn.push(tempColumn[i]);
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
                                            var key = showColumn[j];
                                            if (key.toLowerCase().trim() == ""active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
");
            WriteLiteral(@"                                                else { result += `<td>Active</td>`; }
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
            WriteLiteral(@"                                          }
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
            WriteLiteral(@"                                  }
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
            WriteLiteral(@"                        }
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
            WriteLiteral(@"                   }
                                            else if (key.toLowerCase().trim() == ""isupreq"") {
                                                if ($scope.users[i][key] == 1) { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else {

                                                result += `<td>${$scope.users[i][key]}</td>`;
                                            }

                                        }
                                        result += `</tr>`;
                                    }
                                    //footer
                                    result += `<tr style='height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left'><td  colspan='8' style='border:solid .5px black;'>Total Records: ${$scope.users.length}</td></tr>`;
                                   ");
            WriteLiteral(@" result += `</table> </div>`;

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
        ");
            WriteLiteral(@"                } else {
                            Message(""No record found"", """", 2000);

                        }
                    }; // end export function.

                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
                }
            });

            //------------------------------------------------------------------------------------------------------------------------------//
        } catch (e) {
            Message(""No data found"", ""alert"", 12000);
        }
    }



    //----------------for getting Dtsl table records------------------------------
    function DisplayTransferData(row) {
        var plaza = row.PlazaID;
        var lane = row.ID;
        dataSource = row.LaneIP;
        database = row.LaneDatabaseName;
        $.ajax({
            type: 'POST',
       ");
            WriteLiteral(@"     url: ""/Configuration/DataSynchOnLane/GetDtslTable"",
            data: ({ 'Lane': lane, 'PlazaId': plaza }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            success: function (data) {
                if (data.length != 0) {
                    $(""#divTableDtl"").empty();
                    var table = `<i class=""fa fa-window-close-o"" onclick=""Close()"" title=""Close"" style=""cursor: pointer;float:right;margin-top:-13px;font-size: initial;"" aria-hidden=""true""></i><fieldset>
                <legend>DTSL Table Detail</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Lane No</th>
                         <th>Table Value</th>
                         <th>Table Name</th>
                         <th>TFD Status</th>
                         <th>Synch Data On Lane</th>
                         <th>Transfer Status</th>
                 ");
            WriteLiteral(@"        </tr>`
                    for (var rows = 0; rows < data.length; rows++) {
                        table = table + ` <tr style=""text-align:center;"">
                                            <td>` + escapeHtml(data[rows].LaneNo) + ` </td>
                                            <td>` + escapeHtml(data[rows].TableValue) + ` </td>
                                            <td>` + escapeHtml(data[rows].TablesName) + ` </td>
                                            <td>` + escapeHtml(data[rows].TFDStatus) + ` </td>
                                            <td>` + (data[rows].TFDStatus == ""1"" ? `<div style=""cursor: pointer;"" onclick =""SendSingleData(` + escapeHtml(JSON.stringify(data[rows].LaneNo)) + `,` + escapeHtml(JSON.stringify(data[rows].TablesName)) + `)"" title=""Click to synch data on lane""><input type=""checkbox"" id=""chk_` + escapeHtml(data[rows].LaneNo) + `_'` + escapeHtml(data[rows].TablesName) + `'"" ></div>` : `<div class=""fa fa-check-circle ng-scope"" style=""color:#11ef11;cursor: pointer;"" onclick =""StopDataSent(` + escapeHtml(JSON.stringify(data[rows].LaneNo)) + `,` + escapeHtml(JSON.stringify(data[rows].TablesName)) + `)"" title=""Data sent""></div>`) +");
            WriteLiteral(@" ` </td>
                                            <td>` + (data[rows].TFDStatus == ""0"" ? `<div title=""Transfered"" style=""color: #9dd233;"">Transfered</div>` : `<div title=""Transfer Pending on Lane"">Transfer Pending</div>`) + ` </td>
                                            </tr> `;
                    }
                    $(""#divTableDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table + ` </table></div></fieldset>`;
                    $(""#divTableDtl"").append(table);
                }
                else {
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }



    //----------------for getting Dtsl table records------------------------------
    function GetTableRecord(tableName, DataSource, Database) {
        $.ajax({
            type: 'POST',
            url: ""/Configuration/Data");
            WriteLiteral("SynchOnLane/GetTableDetails\",\r\n            data: ({ \'tableName\': tableName, \'DataSource\': DataSource, \'Database\': Database }),\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            dataType: \"html\",\r\n            async: true,\r\n            success: function (data) {\r\n                if (data.length != 0) {\r\n                    $(\"#divTableRecord\").empty();\r\n                    var table = `<style>b{color: var(--q-green);} tr { background-color: #1f1f1e;}\r\n                                 </style>\r\n<i class=\"fa fa-window-close-o\" onclick=\"CloseTable()\" title=\"Close\" style=\"cursor: pointer;float:left;margin-top:-13px;font-size: initial;\" aria-hidden=\"true\"></i><fieldset><span style=\"float:right; color:red; font-weight:bolder;\">* Press Esc to close</span>\r\n                <legend>`+ tableName + ` Detail</legend> <div > `\r\n");
            WriteLiteral(@"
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







    //----------------for getting Dtsl table records------------------------------
    function SendSingleData(laneId, tableName) {
        $.ajax({
            type: 'POST',
            url: ""/Configuration/DataSynchOnLane/SendAllData"",
            data: ({ 'laneId': laneId, 'tableName': tableName, 'all': 0 }),//all=0 (Data sent for single table)
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                if (data[0].status == ""success"") {");
            WriteLiteral(@"
                    $("".loader"").hide();
                    Message(data[0].Message, data[0].status, 2000, $(this));
                }
                else {
                    Message(data[0].Message, data[0].status, 5000, $(this));
                    $("".loader"").hide();
                }
            }
        });
    }







    //----------------for getting Dtsl table records------------------------------
    function StopDataSent(laneId, tableName) {
        $.ajax({
            type: 'POST',
            url: ""/Configuration/DataSynchOnLane/SendAllData"",
            data: ({ 'laneId': laneId, 'tableName': tableName, 'all': 2 }),//all=2 (Data stop sending for single table)
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                if (data[0].status == ""success"") {
                    $("".");
            WriteLiteral(@"loader"").hide();
                    Message(data[0].Message, data[0].status, 2000, $(this));
                }
                else {
                    Message(data[0].Message, data[0].status, 5000, $(this));
                    $("".loader"").hide();
                }
            }
        });
    }






    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTableRecord"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });


    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTableDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });");
            WriteLiteral(@"


    function Close() {
        $(""#divTableDtl"").hide(400).animate({
            duration: 1200
        });
    }

    function CloseTable() {
        $(""#divTableRecord"").hide(400).animate({
            duration: 1200
        });
    }

    function escapeHtml(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

</script>


<style>
    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTableDtl {
        margin-top: 53px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
    }

    #divTableDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
        overflow-y: scroll !important;
        max-height: 400px;
        animation-direction");
            WriteLiteral(@": reverse;
    }

    #divTableRecord {
        margin-top: 53px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
    }

    #divTableRecord {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
        overflow-y: scroll !important;
        max-height: 400px;
        animation-direction: reverse;
    }
</style>");
        }
        #pragma warning restore 1998
#nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
#nullable disable
#nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
#nullable disable
#nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
#nullable disable
#nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
#nullable disable
#nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
#nullable disable
    }
}
#pragma warning restore 1591
