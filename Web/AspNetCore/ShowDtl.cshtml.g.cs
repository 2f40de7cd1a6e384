#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5f640bf19abb10a917ffc0ad6c5bd87ba74e07a2", @"/Areas/Validation/Views/UploadSITrxn/ShowDtl.cshtml")]
    public class Areas_Validation_Views_UploadSITrxn_ShowDtl : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"
<div ng-app=""uigridApp"">
    <div id=""divController"" ng-controller=""uigridCtrl"">
        <div class=""heading"" style=""margin-top: -16px"">
            <div class=""w3-col s2 tran-count-details"">
                Total Transactions:  <label id=""lblTotalTransPayWise"" style=""color: var(--q-green) !important; margin-top: -22px; margin-right: 36px"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s3 tran-count-details"">
                Payment Means:  <label id=""lblPaymentMeans"" style=""color: var(--q-green) !important; margin-top: -22px; margin-right: 36px"" class=""q-font-green w3-large""></label>
            </div>
            <input type=""search"" id=""search"" name=""search"" placeholder=""Search..""");
            WriteLiteral(" autocomplete=\"off\"");
            WriteLiteral(@" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left:278px !important;"">
            <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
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


<script>
    BindGridView([], []);
    //Function for Search data after applying filters
    function SearchTrxnDtl(PaymentMeansId, type) {
        var fromTime = $(""#txtFromTime"").val();
        var ToTime = $(""#txtToTime"").val();
        var startDate = $(""#txtF");
            WriteLiteral(@"romDate"").val();
        var endDate = $(""#txtToDate"").val();
      /*  var isRealTime = $('#chkRealTime').prop('checked');*/
       // if ($(""#chkRealTime"").attr(""checked"", true)) {
        if (isRealsTime == true) {
            var startDate = $(""#txtFromDate"").val() + "" "" + fromTime;
            var endDate = $(""#txtToDate"").val() + "" "" + ToTime;
                  
        }
        else {
            var startDate = $(""#txtFromDate"").val();
            var endDate = $(""#txtToDate"").val();
        }
        var jsonData = {
            StartDate: startDate,
            EndDate: endDate,
            PaymentMeansID:PaymentMeansId,
            
        };
        $.ajax({
            type: 'POST',
            url: '/Validation/UploadSITrxn/GetGridList',
            data: ({ 'jsonData': jsonData, 'isRealTime': isRealsTime, 'type': type }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            beforeSend: function () { $("".loader"").sh");
            WriteLiteral(@"ow(); },
            success: function (data) {                
                $("".loader"").hide();
                if (data != """" && data.length > 0) {
                    angular.element($('#divController')).scope().reloadData(data);
                    $(""#lblTotalTransPayWise"").text(data.length);
                    $(""#lblPaymentMeans"").text(data[0].PaymentMeans);
                }
                else {
                    Message(""No record found"", ""Alert"", 2000);
                    selectedIndex = 1;
                    changeCarousel();
                }
            },
            error: function (data) {
               
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    //Function for Bind Grid
    function BindGridView(Dataset) {
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http) {");
            WriteLiteral(@"
                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    if (DataInArray.length > 1) { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '");
            WriteLiteral(@"', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: Columns.slice(),
                        columnDefs: [
                            { field: 'PlazaName', displayName: 'Plaza Name', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'TXN_NO', displayName: 'Transaction No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '22%' },
                            { field: 'trip_id', displayName: 'Trip ID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                            { field: 'LaneID', displayName: 'Lane No', enableHiding: false, ena");
            WriteLiteral(@"bleColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'TrxnDateTime', displayName: 'Trxn Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'MSIUploadDateTime', displayName: 'MSI Upload Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                            { field: 'VehicleNumber', displayName: 'Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'PaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'TCClass', displayName: 'TC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.TCClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.TCClass !=NULL"">{{row.entity.TCClass}}");
            WriteLiteral(@"</div>', width: '11%' },
                            { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.AVCClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.AVCClass !=NULL"">{{row.entity.AVCClass}}</div>', width: '11%' },
                            { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.TagClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.TagClass !=NULL"">{{row.entity.TagClass}}</div>', width: '11%' },
                            { field: 'CardID', displayName: 'Tag No/QR Code', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '35%' },
                            { field: 'ShiftsType', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
 ");
            WriteLiteral(@"                           { field: 'LaneDirection', displayName: 'Lane Direction', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                        ],
                        enableSorting: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };
                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;
                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.gridOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        $scope.$apply();
                    };



                    //Function for refresh Data
                    $scop");
            WriteLiteral(@"e.refreshData = function () {
                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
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
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate =");
            WriteLiteral(@" new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><t");
            WriteLiteral(@"able><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                                HideColumns = "",14,15,16,17,18,19,20,21,22,23,24,25,26,27"";
                               
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
               ");
            WriteLiteral(@"         if (key == ""TXN_NO"") {
                                            result += `<th>Transaction No</th>`;
                                        }
                                        else if (key == ""trip_id"") {
                                            result += `<th>Trip ID</th>`;
                                        }
                                        else if (key == ""LaneID"") {
                                            result += `<th>Lane No</th>`;
                                        }
                                        else if (key == ""VehicleNumber"") {
                                            result += `<th>Vehicle No</th>`;
                                        }
                                        else if (key == ""CardID"") {
                                            result += `<th>Tag No/QR Code</th>`;
                                        }
                    ");
            WriteLiteral(@"                    else if (key == ""ShiftsType"") {
                                            result += `<th>Shift</th>`;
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
       ");
            WriteLiteral(@"                                     if (key == ""TCClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""AVCClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""TagClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td>No CLASS</td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                      ");
            WriteLiteral(@"                      }
                                            else if (key == ""trip_id"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else {result += `<td style='width:100px'>=TRIM(${$scope.users[i][key]})</td>`;}
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? ` ` : $scope.users[i][key]}</td>`;
                                            }
                                        }
                                        ColCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-w");
            WriteLiteral(@"eight:bold; font-size:18px; text-align:left'><td  colspan='13'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                a.download = fileName;
                                a.click();
                            }
                        });
                    }; // end export function.

                    if ($scope.gridOptio");
            WriteLiteral(@"ns.data.length > pageSize * 1)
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
