#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9ef86a4082aff9f789dc09db9a5f64919a436693", @"/Areas/Reporting/Views/ReportViewer/WimAxleDetail.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_WimAxleDetail : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
  
    ViewData["Title"] = "Report";
    Layout = "~/Views/Shared/_Layout.cshtml";

            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
    .q-container .heading span {
        float: right !important;
    }
</style>

<script type=""text/javascript"">
    // for Gernal Parameter NH2
    var IsGerParam = """";
    $(document).ready(function () {
        GetCurrentPageName(3);
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlShift"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlDestinationPlaza"", ""plaza"", 0, false, false, false);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GenerateExcelReport('WimAxleDetailExcel');
                }
                else {
                    WimAxleDetail();
                }
            }
        });
        $('#divDataContainter').css(""display"", ""none"");

        GetCurrentSystemDate();
        GetCurrentPageName(3);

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
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s4 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div id=""divTr");
            WriteLiteral("ansDtl\" class=\"InformationWindow\" style=\"display:none;\">this is information </div>\r\n\r\n            <div class=\"w3-col s4\">\r\n                <div class=\"validate_btnHeader tran-validate\">\r\n                    <label id=\"lblEtcValidate\" hidden>Transaction </label>\r\n                </div>\r\n                <span id=\"btnExportData\" onclick=\"GenerateExcelReport(\'WimAxleDetailExcel\')\" style=\'display: none;\' title=\"Export data\"> Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n                <div class=\"validate_btnHeader tran-list\"><label id=\"lblList\" hidden>List    |</label></div>\r\n                <div class=\"validate_btnHeader tran-filter\">Filter    |</div>\r\n                <div class=\"validate_btnHeader w3-text-gray\"></div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n\r\n    <div class=\"w3-padding\"></div>\r\n    <div class=\"carousel\">\r\n\r\n        <!--------FILTER OPTIONS AREA---------------------------------->\r\n        <div class=\"carousel__cell\">\r\n\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3126, "\"", 3143, 0);
            EndWriteAttribute();
            WriteLiteral(@" enctype=""multipart/form-data""");
            BeginWriteAttribute("asp-action", " asp-action=\"", 3174, "\"", 3187, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\"");
            WriteLiteral(@">
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>From Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                 ");
            WriteLiteral(@"                   <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Lane</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
    ");
            WriteLiteral(@"                </div>

                    <div class=""w3-row space"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Shift</label>
                                </div>
                                <div class=""w3-col s6"">
                                    <select id=""ddlShift"" name=""basic[]"" style=""width:170px"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>User</label>
                                </div>
                              ");
            WriteLiteral(@"  <div class=""w3-col s6"">
                                    <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""width:179px;"">-SELECT-</select>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-col s5 w3-right"">
                        <div class=""download_r");
            WriteLiteral(@"eport"">
                            <div class=""download_report"" style=""margin-top:-0px"">
                                Download
                                <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA-------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div>
                    <div>
                        <input type=""search"" id");
            WriteLiteral(@"=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left: 673px !important;"">
                    </div>
                    <div class=""heading"" style=""padding-top: 0px;margin-top: -0px"">
                        <div>                            
                        </div>
                    </div>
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

<div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>

<script>
    f");
            WriteLiteral(@"unction GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set fr");
            WriteLiteral(@"om cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var transactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
        $('#btnExportData').css(""display"", ""none"");
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCarousel();
        $('#btnExportData').css(""display"", ""block"");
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
        carousel.style.transform");
            WriteLiteral(@" = 'translateZ(' + -radius + 'px) ' +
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
    });

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) tra");
            WriteLiteral(@"nslateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    BindTransactionView([], []); //null for first time page load Grid


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValid");
            WriteLiteral("ate(\"txtFromDate\", \"txtToDate\");\r\n        return status;\r\n    }\r\n    function GetParam() {\r\n         parameter = [];\r\n\r\n        var ProjectID = ");
   Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value");
            WriteLiteral(@": fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: user, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n\r\n    function WimAxleDetail() {\r\n        parameter = GetParam();\r\n        var reportName;\r\n        if (");
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral("== 1)\r\n             {\r\n             parameter.push({ Param: \"PlazaID\", Value:  ");
                                                                    Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""string"" });
            reportName = 'WimAxleDetail';
             //GenerateReport('WimAxleDetail', parameter);
             }


        $.ajax({
            type: 'POST',
            url: ""/Reporting/CancelPayment/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
            success: function (Result) {
                if (Result != """") {
                    var newData = $.parseJSON(Result);
                    if (newData.length == 0) {
                        $("".loader"").hide();
                        Message(""No record found"", ""Alert"");
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        $('#");
            WriteLiteral(@"btnExportData').css(""display"", ""none"");
                        selectedIndex = 0;
                    }
                    else {
                        angular.element($('#divController')).scope().reloadData(newData);
                        selectedIndex = 1;
                        changeCarousel();
                        $(""#lblList"").removeAttr(""hidden"");
                        $(""#lblTotalTrans"").text((newData.length));
                        $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        $('#btnExportData').css(""display"", ""block"");
                        $("".loader"").hide();
                    }
                }
                else {
                    $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                    $('#btnExportData').css(""display"", ""none"");
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
");
            WriteLiteral(@"                    TextBoxFocus();
                }
            },
            complete: function () {
            $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
            // alert(jqXHR + ""    error"" + data + status);
            $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            }
        });
    }

    //Function for Transaction for Grid View
    function BindTransactionView(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
 ");
            WriteLiteral(@"                   var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: [
                            { field: 'TransactionNumber', displayName: 'Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '14%' },
                            { field: 'DateTime', displayName: 'Date & Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '15%' },
                            { field: 'LaneNo', displayName: 'Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'Shift', displayName: '");
            WriteLiteral(@"Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'TcUserID', displayName: 'Tc UserID', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'TcClass', displayName: 'Tc Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'AuditorClass', displayName: 'Audit Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'AxleCount', displayName: 'Axle Count', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""GetAxleDtl(row.entity)"" title=""Click to view axle detail"" class="""" style=""color:var(--q-green)");
            WriteLiteral(@";font-size:14px;margin:0px;border-bottom:solid 0.3px;"">{{row.entity.AxleCount}}</span>', width: '11%' },
                            { field: 'WIMWeight', displayName: 'WIM Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'PermissibleWeight', displayName: 'Permissible Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '14%' },
                            { field: 'VehicleNumber', displayName: 'Vehicle Number', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'PaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'OverWight', displayName: 'Over Weight', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'WimStatus', displayName: 'Wim Stat");
            WriteLiteral(@"us', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },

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
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.refresh = true;
                        $scope.$apply();
                        $scope.refresh = true;
                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
         ");
            WriteLiteral(@"                   $scope.gridOptions.enablePaginationControls = false;
                    };

                    $scope.refreshData = function () {

                        if ($scope.users.length > 0) {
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
                                $");
            WriteLiteral(@"(""#btnExportData"").hide();
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                            $(""#btnExportData"").hide();
                        }
                    };



                    //Function for GetAxleDtl
                    $scope.GetAxleDtl = function (row) {
                        ShowAxleDtl(row);
                    }


                    //--Export button in grid view.
                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                               
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                     ");
            WriteLiteral(@"           var plazaDetail = GetPlazaDetailForReport();

                                    var FromDate = $(""#txtFromDate"").val();
                                    var ToDate = $(""#txtToDate"").val();


                                var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
                                var LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
                                var JourneyType = $(""#ddlMop :selected"").text() == """" ? ""All"" : $(""#ddlMop :selected"").text();
                                var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
                                var LaneDirection = $(""#ddlLaneDirection option:selected"").text();


                                var result = ``;

                         ");
            WriteLiteral(@"       result += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                                result += `Report : ,` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time: , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")},,Total Records : ,${$scope.users.length} \n`;
                                result += `From Date: ,` + FromDate + `,To Date: ,` + ToDate + `,Operation Type: ,` + `,Shift: ,` + ShiftTypeText + `,Journey Type: ,` + JourneyType + `,Lane Name:,` + LaneNo + `User: ,` + userId + `,Lane Direction: ,` + LaneDirection + `\n`;


                                result += `,,,\n`;
                                ColumnCount = 0;
                                HideColumns = "",13,""");
            WriteLiteral(@";
                                var isFirstCell = true; var cellValue = '';
                                var separator = ',';
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (isFirstCell == true)
                                            separator = '';
                                        else
                                            separator = ',';
                                        if (key == ""TransactionNumber"") {
                                            result += separator + `Transaction Number`;
                                        }
                                        else if (key == ""DateTime"") {
                                            result += separator + `Date Time`;
                                        }
                                        else if (key == ""LaneNo"") {
                                            result += separator + `Lane No.`;
                                        }
                                        else if (key == ""Shift"") {
             ");
            WriteLiteral(@"                               result += separator + `Shift`;
                                        }
                                        else if (key == ""TcUserID"") {
                                            result += separator + `Tc UserID`;
                                        }
                                        else if (key == ""TcClass"") {
                                            result += separator + `Tc Class`;
                                        }
                                        else if (key == ""AuditorClass"") {
                                            result += separator + `Auditor Class`;
                                        }
                                        else if (key == ""VehicleNumber"") {
                                            result += separator + `Vehicle Number`;
                                        }
                                        else if (key == ""PaymentMeans"") {
                                            result ");
            WriteLiteral(@"+= separator + `Payment Means`;
                                        }
                                        else if (key == ""OverWight"") {
                                            result += separator + `Over Wight`;
                                        }
                                        else if (key == ""WimStatus"") {
                                            result += separator + `Wim Status`;
                                        }
                                        else if (key == ""AxleCount"") {
                                            result += separator + `Axle Count`;
                                        }
                                        else if (key == ""AxleCount"") {
                                            result += separator + `Axle Count`;
                                        }

                                        else {
                                            result += separator + `${key}`;
                                     ");
            WriteLiteral(@"   }
                                        isFirstCell = false;
                                    }
                                    ColumnCount++;
                                }
                                //body

                                for (var i = 0; i < $scope.users.length; i++) {
                                    var ColCount = 0;
                                    result += `\n`;
                                    isFirstCell = true;
                                    for (var key in $scope.users[0]) {
                                        if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                            if (isFirstCell == true)
                                                separator = '';
                                            else
                                                separator = ',';
                                            if (key == ""TransactionNumber"") {
                                            ");
            WriteLiteral(@"    cellValue = $scope.users[i][key];
                                                result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                            }
                                            else {
                                                cellValue = $scope.users[i][key];
                                                result += separator + (cellValue == null ? '' : `""` + cellValue + `""`);
                                            }
                                            isFirstCell = false;
                                        }
                                        ColCount++;
                                    }
                                }
                                //footer
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
          ");
            WriteLiteral(@"                      let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:text/csv,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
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


    function ShowAxleDtl(data) {
        debugger
        var txnNo = data.TransactionNumb");
            WriteLiteral(@"er
        $.ajax({
            type: 'POST',
            url: ""/Reporting/CancelPayment/GetWimAxleDetail"",
            data: ({ 'txnNo': txnNo }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data.length != 0) {
                    $(""#divTransDtl"").empty();
                    var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;background-color: transparent;width: 117px;margin-top: -20px"">* Press Esc to close</span>
                <legend> Transaction Detail</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>HTransaction Number</th>
                         <th>WIM Sequence No</th>
                         <th>Axle Count</th>
                   ");
            WriteLiteral(@"      <th>Axle Weight</th>
                         </tr>`

                    for (var rows = 0; rows < data.length; rows++) {
                        table = table + ` <tr style=""text-align:center;"">
                                            <td>` + data[rows][""HTransactionNumber""] + ` </td>
                                            <td>` + (data[rows][""WIMSequenceNo""]) + ` </td>
                                            <td>` + data[rows][""AxleNo""] + ` </td>
                                            <td>` + data[rows][""AxleWeight""] + ` </td>
                                            </tr> `;
                    }
                    $(""#divTransDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table = table + ` </table></div></fieldset>`;
                    $(""#divTransDtl"").append(table);
                }
                else {
                ");
            WriteLiteral(@"    $(""#loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }


    //for closing ShowTransactionDetails Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTransDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });

    var reportName;
    function GenerateExcelReport(reportName, asyncronous = true) {
        parameter = GetParam();
        parameter.push({ Param: ""PlazaID"", Value:  ");
                                                                Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""string"" });

                $.ajax({
                    type: 'POST',
                    url: ""/Reporting/CancelPayment/GenerateExcelReport"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    data: ({ 'reportName': reportName, 'spParam': parameter }),
                    async: asyncronous,
                    beforeSend: function () { $("".loader"").show(); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
                    success: function (Result) {
                        if (Result != """") {
                            $("".loader"").hide();
                            ExporttoExcel(Result, reportName);
                        }
                        else {
                            $("".loader"").hide();
                            Message(""No record found"", ""Alert"");
                        }
                    },
                    complete: function () {");
            WriteLiteral(@"
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    },
                    error: function (data, status, jqXHR) {
                    // alert(jqXHR + ""    error"" + data + status);
                     $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                    }
                });

    }



    



    function ExporttoExcel(data, reportName) {

        var CurrentDate = new Date();
        var newData = $.parseJSON(data);
        var table1 = newData.Table;
        var table2 = newData.Table2;

        var plazaDetail = GetPlazaDetailForReport();
        var path = window.location.origin;
        var header = ``;
        //header
        header += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
        header += `Report : ,` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time: ");
            WriteLiteral(@", ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")},,Total Records : ,${table1.length} \n`;
        header += `From Date: , ` + table2[0].Fromdatepar + `,To Date: , ` + table2[0].ToDatepar + `,Lane ID:, ` + table2[0].LaneIDpar + `
                   ,Shift: ,` + table2[0].Shiftpar + `,User: ,` + table2[0].UserIDpar + `,Lane Direction:, ` + table2[0].DirectionName + `\n`;


        header += `,,,\n`;
        var DataByTransactionNumber;
        var j = 0;
        var k = 0;

        var separator = ','; var isFirstCell = true;

        for (var key in table1[0]) {
            if (isFirstCell == true)
                separator = '';
            else
                separator = ',';

            if (key == ""TransactionNumber"") {
                header += separator + `Transaction Number`;
            }
            else if (key == ""DateTime"") {
                header += separator + `Date Time`;
            }
            else if (key == ""LaneNo"") {
                header += separator + ");
            WriteLiteral(@"`Lane No`;
            }
            else if (key == ""Shift"") {
                header += separator + `Shift`;
            }
            else if (key == ""TcUserID"") {
                header += separator + `TCUser ID`;
            }
            else if (key == ""AVCClass"") {
                header += separator + `AVC Class`;
            }
            else if (key == ""TcClass"") {
                header += separator + `TCClass`;
            }
            else if (key == ""AuditorClass"") {
                header += separator + `Auditor Class`;
            }
            else if (key == ""AxleWeight1"") {
                header += separator + `Axle1`;
            }
            else if (key == ""AxleWeight2"") {
                header += separator + `Axle2`;
            }
            else if (key == ""AxleWeight3"") {
                header += separator + `Axle3`;
            }
            else if (key == ""AxleWeight4"") {
                header += separator + `Axle4`;
            }
            e");
            WriteLiteral(@"lse if (key == ""AxleWeight5"") {
                header += separator + `Axle5`;
            }
            else if (key == ""AxleWeight6"") {
                header += separator + `Axle6`;
            }
            else if (key == ""AxleWeight7"") {
                header += separator + `Axle7`;
            }
            else if (key == ""AxleWeight8"") {
                header += separator + `Axle8`;
            }
            else if (key == ""AxleWeight9"") {
                header += separator + `Axle9`;
            }
            else if (key == ""AxleWeight10"") {
                header += separator + `Axle10`;
            }
            else if (key == ""WIMWeight"") {
                header += separator + `WIM Weight`;
            }
            else if (key == ""PermissibleWeight"") {
                header += separator + `Permissible Weight`;
            }
            else if (key == ""VehicleNumber"") {
                header += separator + `Vehicle Number`;
            }
            else if (");
            WriteLiteral(@"key == ""PaymentMeans"") {
                header += separator + `PaymentMeans`;
            }
            else if (key == ""OverWight"") {
                header += separator + `Over Weight`;
            }
            else if (key == ""WimStatus"") {
                header += separator + `Wim Status`;
            }
            isFirstCell = false;

        }

        for (var i = 0; i < table1.length; i++) {
            header += `\n`;
            isFirstCell = true;
            for (var key in table1[i]) {
                if (isFirstCell == true)
                    separator = '';
                else
                    separator = ',';

                header += separator + table1[i][key];
                isFirstCell = false;
            }
        }

        var today = new Date();
        today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
        let a = document.createElement('a');    // define a as ");
            WriteLiteral(@"anchor tag.
        a.href = ""data:text/csv,"" + encodeURIComponent(header);
        var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
        a.download = fileName;
        a.click();

    }





</script>



<style>

    .close {
        cursor: pointer;
        position: absolute;
        top: 8%;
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
        margin-top: -10px;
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
        animation-direction: reverse;
    }

    #di");
            WriteLiteral("vTransDtl {\r\n        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);\r\n        min-height: 100px;\r\n        width: 50%;\r\n        position: absolute;\r\n        z-index: 100;\r\n    }\r\n</style>");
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
