#pragma checksum "/Areas/FasTag/Views/ReconciliationReport/Index.cshtml" "da8b959d90b1157823d68fb9f7862a95a7d17894"
namespace AspNetCore
{

#line default
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Areas/FasTag/Views/_ViewImports.cshtml"

#line default

#line 2 "/Areas/FasTag/Views/_ViewImports.cshtml"

#line default
using Microsoft.AspNetCore.Razor.Hosting;
[global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"da8b959d90b1157823d68fb9f7862a95a7d17894", @"/Areas/FasTag/Views/ReconciliationReport/Index.cshtml")]
    public class Areas_FasTag_Views_ReconciliationReport_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
WriteLiteral("\r\n");
#line 2 "/Areas/FasTag/Views/ReconciliationReport/Index.cshtml"
  
    ViewData["Title"] = "reconciliationReport";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
WriteLiteral(@"
<style>
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    // General Parameter for enable NH2 configuration
    var isNh2Config = """";

    $(document).ready(function () {
         // Session for NH2.
        isNh2Config = ");
#line 17 "/Areas/FasTag/Views/ReconciliationReport/Index.cshtml"
                  Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
WriteLiteral(@";

        GetCurrentSystemDate();
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchReprocessTrans();
                }
            }
        });
    });

</script>
<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Reconciliation Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>

            <div class=""w3-col s4"">
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHe");
WriteLiteral(@"ader tran-filter"">Filter    |</div>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>
    <div class=""carousel"">

        <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <form method=""post""");
BeginWriteAttribute("asp-controller", " asp-controller=\"", 2565, "\"", 2582, 0);
EndWriteAttribute();
BeginWriteAttribute("asp-action", " asp-action=\"", 2583, "\"", 2596, 0);
EndWriteAttribute();
WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">
                    <div class=""w3-row"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromdate"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <lab");
WriteLiteral(@"el>To Date<span style=""color:red;"">*</span></label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""date"" id=""txtTodate"" required />
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-col s6"">
                                <label>FasTag Trxn Number</label>
                            </div>
                            <div class=""w3-col s5"">
                                <input type=""text"" id=""txtFasTagTrxnNo"" style=""width:180px;"" maxlength=""25"" />
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"" style=""border:2px gray solid !important;padding:3px;margin-top:10px;"">
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Vehicle ");
WriteLiteral(@"Number</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtVehicleNo"" maxlength=""15"" style=""text-transform:uppercase;"" />
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-col s4"">
                                <label>Tag ID</label>
                            </div>
                            <div class=""w3-col s8"">
                                <input type=""text"" id=""txtTagId"" maxlength=""24"" style=""width:187px;"" />
                            </div>
                        </div>
                    </div>

                </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i clas");
WriteLiteral(@"s=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA----------------------------------------------------------------------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div class=""heading"">
                    <div class=""w3-row"" style=""margin-top:-19px;"">
                        <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width: 310px; margin-left: 778px"">
                        <div>
                            <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-29px;"">  E");
WriteLiteral(@"xport <i class=""fa fa-file-excel-o""></i> </span>
                        </div>
                    </div>
                </div>
                
                <div>
                    <div>
                        <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                        </div>
                        <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                    </div>
                </div>
            </div>
        </div>


    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromdate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtTodate"").value = today.getFullYear() + '-' + ('0' + (today.ge");
WriteLiteral(@"tMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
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

    $('.tran-filter').click(function (");
WriteLiteral(@") {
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
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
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
    });");
WriteLiteral("\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n                cell.style.transform = rotateFn + \'(\' + cellAngle + \'deg) translateZ(\' + radius + \'px)\';\r\n            } else {\r\n                // hidden cell\r\n                cell.style.opacity = 0;\r\n                cell.style.transform = \'none\';\r\n            }\r\n        }\r\n\r\n        rotateCarousel();\r\n    }\r\n\r\n    BindTransactionview([], []); //null for first time page load Grid\r\n\r\n\r\n    //Function for client side validation\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status ");
WriteLiteral(@"== true) status = RequiredValue(""txtFromdate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtTodate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromdate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtTodate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromdate"", ""txtTodate"", ""To date should not be less than from date"");

        if (status == true) {
            var timeDiff = new Date($(""#txtTodate"").val()) - new Date($(""#txtFromdate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > 31) {
                Message(""From date and To date difference between in 30 days"", ""Alert"");
                $(""#txtFromdate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
     ");
WriteLiteral(@"   return status;
    }

    //Function for Search Etc Transaction on search button click after filter on UI
    function SearchReprocessTrans() {
        var objData = {
            StartDate: $(""#txtFromdate"").val(),
            EndDate: $(""#txtTodate"").val(),
            Txnid: $(""#txtFasTagTrxnNo"").val(),
            VehicleNo: $(""#txtVehicleNo"").val(),
            TagID: $(""#txtTagId"").val(),
        };

        SearchTrxn(objData, ""/FasTag/ReconciliationReport/GetTransaction"");
    }


    //Function for search transactions from Lane Transaction table
    function SearchTrxn(objData, url) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            beforeSend: function () { $("".loader"").show(); $(""body"").css({ ""opacity"": ""0.8"", ""pointerEvents"": ""none"" });},
            success: function (Result) {
             ");
WriteLiteral(@"   $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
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
            error: function (data, status, jqXHR) {
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            },
            complete: function () {
                $(""#loader"").hide();
                $(""body"").css({ """);
WriteLiteral(@"opacity"": ""1"", ""pointerEvents"": ""auto"" });
            }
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
                    var dataInGrid;
                    var Columns = [];
                    var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                    $scope.gridOptions = {
                        enableRowSelection: true,
  ");
WriteLiteral(@"                      enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],

                        columnDefs: [
                            { field: 'FastagTransactionNumber', displayName: 'Old Transaction Number', enableCellEdit: false, cellTemplate: '', enableColumnMenu: false, width: '16%' },
                            { field: 'Txnid', displayName: 'New Transaction Number', enableCellEdit: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
                            { field: 'TxnDateTime', displayName: 'Old Transaction DateTime', enableCellEdit: true, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '16%' },
                            { field: 'NewTrxnDateTime', displayName: 'New Transaction DateTime', enableCellEdit: true, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'Repr");
WriteLiteral(@"ocessTxnDateTime', displayName: 'Reprocess DateTime', enableCellEdit: true, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                            { field: 'OldTagId', displayName: 'Old Tag Id', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'OldTId', displayName: 'Old TId', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'NewTagId', displayName: 'New Tag Id', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'NewTId', displayName: 'New TId', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '17%' },
                            { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableCellEdit: true, enableColumnMenu: ");
WriteLiteral(@"columnMenu, cellTemplate: '', width: '9%' },
                            { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'LaneID', displayName: 'Lane No', enableHiding: false, enableCellEdit: true, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                            { field: 'VehicleNo', displayName: 'Vehicle No', enableCellEdit: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'PaymentMeansID', displayName: 'Payment Means', enableCellEdit: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.PaymentMeansID == 10"" >FasTag</div><div ng-if=""row.entity.PaymentMeansID == 14"">Violation</div><div ng-if=""row.entity.PaymentMeansID == 6"">Exemption</div>', width: '11%' },
                            { field: 'ReprocessType', displa");
WriteLiteral(@"yName: 'Reprocess Type', visible: false, enableCellEdit: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                            //{ field: 'EntryType', displayName: 'Entry Type', enableCellEdit: false, enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '19%' },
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

                        //For show/hide column in grid on General Parameter
                        if (isNh2Config == 1) {
                            $scope.gridOptions.columnDefs[14].visible = true;");
WriteLiteral(@"
                        }
                        else {
                            $scope.gridOptions.columnDefs[14].visible = false;
                        }

                        $scope.users = jsonData;
                        dataInGrid = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.refresh = true;
                        $scope.$apply();
                        $scope.refresh = true;
                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
                            $scope.gridOptions.enablePaginationControls = false;
                    };


                    //#region Process for refresh data.
                    $scope.refreshData = function () {
                        if (dataInGrid.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $sco");
WriteLiteral(@"pe.searchText);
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
                        }
                    };

                    //#endregion


                    //--Export button in grid view.
                    $scope.export = function (elem) {

                        confirmDialog(""Do you want to export data?"", (ans) => {
            ");
WriteLiteral(@"                if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var FromDate = $(""#txtFromdate"").val();
                                var StrtDate = FromDate.split(""-"")[2] + '/' + FromDate.split(""-"")[1] + '/' + FromDate.split(""-"")[0];
                                var ToDate = $(""#txtTodate"").val();
                                var EndDate = ToDate.split(""-"")[2] + '/' + ToDate.split(""-"")[1] + '/' + ToDate.split(""-"")[0];

                                var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #Report");
WriteLiteral(@"Data table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${TableHeading}</td><td></td><td style='text-align:left;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                result += `<td style='text-align:left;");
WriteLiteral(@"' colspan='4'>From Date : ` + StrtDate + `</td><td style='text-align:left;' colspan='4'>To Date : ` + EndDate + `</td > </tr>`;

                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;

                                if (isNh2Config == 1) {
                                    HideColumns = "",0,1,4,7,13,14,20,21,22,24,"";
                                }
                                else {
                                    HideColumns = "",0,1,4,7,13,14,20,21,22,23,24,"";
                                }
                                

                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        //result += `<th>${key}</th>`;
                                        if (key == ""FastagTransactionNumber"") {
                                            result +");
WriteLiteral(@"= `<th>Old Transaction Number</th>`;
                                        }
                                        else if (key == ""Txnid"") {
                                            result += `<th>New Transaction Number</th>`;
                                        }
                                        else if (key == ""TxnDateTime"") {
                                            result += `<th>Old Transaction DateTime</th>`;
                                        }
                                        else if (key == ""NewTrxnDateTime"") {
                                            result += `<th>New Transaction DateTime</th>`;
                                        }
                                        else if (key == ""ReprocessTxnDateTime"") {
                                            result += `<th>Reprocess DateTime</th>`;
                                        }
                                        else if (key == ""PaymentMeansID"") {
                               ");
WriteLiteral(@"             result += `<th>Payment Means</th>`;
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
                                            if (key == ""FastagTransactionNumber"") {
                                                result += `<td>=TRIM(""${$scope.users[i][key]}""");
WriteLiteral(@")</td>`;
                                            }
                                            else if (key == ""Txnid"") {
                                                result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`;
                                            }
                                            else if (key == ""PaymentMeansID"") {
                                                var cellValue = $scope.users[i][key];
                                                if (cellValue == ""10"") { result += `<td>FasTag</td>`; }
                                                else if (cellValue == ""14"") { result += `<td>Violation</td>`; }
                                                else if (cellValue == ""6"") { result += `<td>Exemption</td>`; }
                                                else { result += ''; }
                                            }
                                            else if (key == ""AVCClass"") {
                                                if (");
WriteLiteral(@"$scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key]}</td>`;
                                            }
                                        }
                                        // result += `<td>${$scope.users[i][key]}</td>`;
                                        ColCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                var colSpan = 0;
                                if (isNh2Config == 1) {
                                    colSpan = 15;
                                }
                                else {
                              ");
WriteLiteral(@"      colSpan = 14;
                                }
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='` + colSpan +`'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));

                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                //  new Date().toLocaleString();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
      ");
WriteLiteral(@"                          var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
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

</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
