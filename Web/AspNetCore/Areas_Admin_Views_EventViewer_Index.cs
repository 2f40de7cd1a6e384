#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"15322d92971bbe88b8b91ab8eae1ff8c948a30f2", @"/Areas/Admin/Views/EventViewer/Index.cshtml")]
    public class Areas_Admin_Views_EventViewer_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(@"
<style>
    textarea:disabled {
        background: #555;
    }

    input[type=datetime-local] {
        font: inherit;
        margin: 0;
        border-radius: 2px;
        padding: 3px 5px;
        background-color: transparent;
        width: 220px;
        color: white;
    }

        input[type=datetime-local]:disabled {
            background: #555;
        }

    /*for input type date icon view*/
    input[type=datetime-local] {
        position: relative;
        padding: 3px 5px;
    }

        input[type=datetime-local]::-webkit-calendar-picker-indicator {
            color: transparent;
            background: none;
            z-index: 1;
            cursor: pointer
        }

        input[type=datetime-local]:before {
            color: transparent;
            background: none;
            display: block;
            font-family: 'FontAwesome';
            content: '\f073';
            /* This is the calendar icon in FontAwesome */
            width: 1");
            WriteLiteral(@"5px;
            height: 20px;
            position: absolute;
            right: 6px;
            color: #999;
        }
</style>

<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentPageName(4);
        BindComboData(""ddlModuleName"", ""ModuleID"", ""ModuleName"", ""MModules"", ""Active=1 and isApproved=1"");
        GetCurrentSystemDate();
        $(""#divSetScrollBar"").css(""height"", screen.height / 2 + ""px"");
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchLog();
                }
            }
        });

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtFromTime"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtToTime"").value = (('0' + today.getHours()).slice(");
            WriteLiteral(@"-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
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
                <div id=""heading""><strong>Event Viewer</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
        </div>
    </div>
    <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
        <div class=""q-container-scroll"">
           ");
            WriteLiteral(" <!--------FILTER OPTIONS AREA---------------------------------->\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3850, "\"", 3867, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 3898, "\"", 3911, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container panelGeneral\" style=\"background:#252a30;border:1px solid #1c1f22; padding:10px\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s3\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\" style=\"margin-left:22px;\">\r\n                                    <input type=\"date\" id=\"txtFromDate\" onblur=\"ValidateDate(\'txtFromDate\', this)\" style=\"width:140px;\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s3\">\r\n                            <div ");
            WriteLiteral(@"class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtToDate"" onblur=""ValidateDate('txtToDate', this)"" style=""width: 140px;"" required />
                                </div>
                            </div>
                        </div>


                        <div class=""w3-col s3"" style=""width:578px;margin-top:-26px;margin-left:750px;"">
                            <div class=""w3-col s3"" style=""margin-left:-190px;width: 113px;"">
                                <div class=""w3-col s6"">
                                    <label style=""padding-top: 2px;font-size: 14px;"">RealTime</label>
                  ");
            WriteLiteral("              </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height:14px;width:15px;margin-left:2px;top:2px;\">\r\n                                </div>\r\n\r\n                            </div>\r\n                            <div class=\"w3-col s3\" id=\"divFromTime\" style=\"display:none;margin-left:-90px;\">\r\n                                <div class=\"w3-col s6\">\r\n                                    <label>From Time </label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <input type=\"time\" id=\"txtFromTime\" maxlength=\"50\" style=\"width:100px;\">\r\n                                </div>\r\n                            </div>\r\n\r\n                            <div class=\"w3-col s3\" id=\"divToTime\" style=\"margin-left:40px;display:none;\">\r\n                                <div class=\"w3-row\">\r\n                      ");
            WriteLiteral(@"              <div class=""w3-col s6"">
                                        <label>To Time </label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input type=""time"" id=""txtToTime"" maxlength=""50"" style=""width:100px;margin-left:-13px;"">
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <br />
                    <div class=""w3-col s3"">
                        <div class=""w3-col s4"">
                            <label>Module Name<span style=""color:red;"">*</span></label>
                        </div>
                        <div class=""w3-col s8"">
                            <select id=""ddlModuleName"" style=""width: 147px;"">
                                <option>-Select-</option>
                            </select>
                        </div>
                    </div>

  ");
            WriteLiteral(@"              </div>

                <div class=""w3-padding""></div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s12"">
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" style=""margin-right:4px;"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnSearch"" style=""margin-right:10px;"" title=""Search log details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </form>

            <!--------GRID AREA-------------------------------------------->
            <div id=""divController"" ng-controller=""TransactionCtrl"" style=""padding-top:50px;"">
                <div>
                    <div style=""text-align: right;"">
                        <button ng-if=""gridOptions.data.length > 0"" id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" ng-model=""export"" ng-keydown=""onKeyDown($event)"" title=""Export data"" tabindex=""0"">
                      ");
            WriteLiteral("      Export <i c");
            WriteLiteral(@"lass=""fa fa-file-excel-o""></i>
                        </button>
                        <button ng-if=""gridOptions.data.length > 0"" id=""btnExportPDF"" onclick=""ExportPDF()"" ng-model=""export"" ng-keydown=""onKeyDown($event)"" title=""Export data"" tabindex=""0"">
                            Export  <i class=""fa fa-file-pdf-o""></i>
                        </button>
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


<script>

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"")");
            WriteLiteral(@".value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        $('#divFromTime').css(""display"", ""none"");
        $('#divToTime').css(""display"", ""none"");
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    BindLogview([], []); //null for first time page load Grid

    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date time required"");
        if (status == true) status = RequiredDropdown(""ddlModuleName"", ""Module Name required"");
        var dtToday = new Date();
        var month = dtToday.getMonth() + 1");
            WriteLiteral(@";
        var day = dtToday.getDate() + 1;
        var year = dtToday.getFullYear();
        var curDate = year + '-' + month + '-' + day;

        if (status == true) {
            fDate = $(""#txtFromDate"").val().split(""T"");
            if (Date.parse(fDate[0]) > Date.parse(curDate)) {
                Message(""From date must not be greater than current date"", ""Alert"");
                $(""#txtFromDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if (status == true) {
            tDate = $(""#txtToDate"").val().split(""T"");
            if (Date.parse(tDate[0]) > Date.parse(curDate)) {
                Message(""To date must not be greater than current date"", ""Alert"");
                $(""#txtToDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if (status == true) {
            fDate = $(""#txtFromDate""");
            WriteLiteral(@").val();
            tDate = $(""#txtToDate"").val();
            if (fDate > tDate) {
                Message(""To date should greater than from date"", ""Alert"");
                $(""#txtToDate"").focus();
                status = false;
            }
        }

        return status;
    }

    //Function for Search Log on search button click after filter on UI
    function SearchLog() {
        var fromTime = $(""#txtFromTime"").val();
        var toTime = $(""#txtToTime"").val();
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();

        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            var fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            var toDate = $(""#txtToDate"").val() + "" "" + toTime + "":00"";
        }
        else {
            var fromDate = $(""#txtFromDate"").val();
            var toDate = $(""#txtToDate"").val();
        }

        var timeDiff = Date.parse(toDate) - D");
            WriteLiteral(@"ate.parse(fromDate);
        daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));

        var startdate = fromDate;
        var enddate = toDate;
        var objData = {
            FromDate: startdate,
            ToDate: enddate,
            Datediff: daysDiff,
            ModuleID: $(""#ddlModuleName"").val(),
        };

        GetLog(objData, ""/Admin/EventViewer/GetLogDetails"", isRealTime);
    }
  

    var parameter = [];
    function ExportPDF() {
         parameter = [];
         var ProjectID = ");
            Write(Microsoft.AspNetCore.Http.SessionExtensions.GetInt32(Context.Session, "ProjectID"));
            WriteLiteral(@";
        var fromTime = $(""#txtFromTime"").val();
        var toTime = $(""#txtToTime"").val();
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();

        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            var fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            var toDate = $(""#txtToDate"").val() + "" "" + toTime + "":00"";
        }
        else {
            var fromDate = $(""#txtFromDate"").val();
            var toDate = $(""#txtToDate"").val();
        }
        var ModuleID = $(""#ddlModuleName"").val();
        parameter.push({ Param: ""PlazaID"", Value:  ");
            Write(ViewData["PlazaiD"]);
            WriteLiteral(@", DbType: ""string"" });
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""datetime"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""datetime"" });
        parameter.push({ Param: ""ModuleID"", Value: ModuleID, DbType: ""int32"" });
        parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
        var repName = """";
        repName = 'EventViewer';


            $.ajax({
                type: 'POST',
                url: ""/Reporting/ReportViewer/GenerateReport"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                data: ({ 'reportName': repName, 'spParam': parameter, 'Report': $(""#heading"").text(), 'viewInGrid': false }),
                async: true,
                beforeSend: function () { $("".loader"").show(); $(""#btnExportPDF"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""bod");
            WriteLiteral(@"y"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");},
                success: function (Result) {
                    if (Result != ""error"" && Result != """") {
                        DownloadPDFReport(window.location.origin + ""/report-viewer/web/report/"" + Result, $(""#heading"").text());
                        $(""#btnExportPDF"").removeAttr(""disabled"");
                            $("".loader"").hide();
                            status = ""success"";
                    }
                    else {
                        try {
                            Message(""No record found"", ""Alert"");
                            $(""#btnExportPDF"").removeAttr(""disabled"");
                            $("".loader"").hide();
                            selectedIndex = 0;
                            changeCarousel();
                            status = ""error"";
                        } catch (e) {
                        }
                    }
                    TextBoxFocus();
          ");
            WriteLiteral(@"      },
                complete: function () {
                    $("".loader"").hide();
                    $(""#btnExportPDF"").removeAttr(""disabled"");
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                },
                error: function (data, status, jqXHR) {   // alert(jqXHR + ""    error"" + data + status);
                    status = ""error"";
                    $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                }
            });

    }









    //Function for search Log from Log table
    function GetLog(objData, url, isRealTime) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData, 'isRealTime': isRealTime }),
            beforeSend: function () { },
            success: function (Result) {
            ");
            WriteLiteral(@"    if (Result != """") {
                    if (Result.length == 0) {
                       // Message(Result[0].Message, ""Alert"");
                        Message(""No record found"", ""Alert"");
                    }
                    else {
                        angular.element($('#divController')).scope().reloadData(Result);
                    }
                }
                else {
                    Message(""No record found"", ""Alert"");
                    angular.element($('#divController')).scope().reloadData(Result);
                } TextBoxFocus();
            },
            complete: function () {
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


    //Function for Grid View
    function BindLogview(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.con");
            WriteLiteral(@"troller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],

                        columnDefs: [
                            { field: 'ModuleName', displayName: 'Module Name', cellTemplate: '', enableColumnMenu: false, width: '18%' },
                            ");
            WriteLiteral(@"{ field: 'Description', displayName: 'Log Description', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '40%' },
                            { field: 'UserInfo', displayName: 'User', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '22%' },
                            { field: 'LogDate', displayName: 'Date Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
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
                        $scope.gridO");
            WriteLiteral(@"ptions.data = $scope.users;
                        $scope.refresh = true;
                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
                            $scope.gridOptions.enablePaginationControls = false;
                        $scope.$apply();
                    };
                    //--Export button in grid view. //4
                    $scope.export = function () {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                let CurrentDate = new Date();
                                let ColumnCount = 1;
                                let TableHeading = $(""#heading"").html();
                                let plazaDetail = GetPlazaDetailForReport();

                                let result = `<style type=""text/css"">
                #ReportData table { backg");
            WriteLiteral(@"round-color:#FFF; border-collapse: collapse; font-size:12px; border: solid .5px black; }
                #ReportData table tr { text-align:left; }
                #ReportData table tr td, #ReportData table tr th { text-align:left; border: solid .5px black; padding: 5px; }
                #ReportData table caption { background-color:#fff; height:180px; }
            </style>`;

                                // Header
                                result += `<div id=""ReportData"">
                <table>
                    <caption>
                        <b>${plazaDetail[0].PlazaName}</b><br />${plazaDetail[0].PlazaAddress}<br />${plazaDetail[0].PhoneNo}
                    </caption>
                    <tr>
                        <td>${TableHeading}</td>

                        <td style='text-align:right;' colspan='1'>Printed By: ${plazaDetail[0].PrintedBy}</td>
                        <td style='text-align:right;' colspan='2'>Printed Date & Time: ${SetCurrentDateTimeToControl([""NoCon");
            WriteLiteral(@"trol""], 3)}</td>
                    </tr>
                </table>`;

                                result += `<table><tr>`;

                                // Dynamically Fetch Column Names from Grid
                                let columnDefs = $scope.gridOptions.columnDefs;
                                columnDefs.forEach((col) => {
                                    result += `<th style=""background-color:gray;"">${col.displayName}</th>`;
                                });

                                result += `</tr>`;

                                // Populate Grid Data Dynamically
                                $scope.users.forEach((row) => {
                                    result += `<tr>`;
                                    columnDefs.forEach((col) => {
                                        let fieldName = col.field;
                                        let cellValue = row[fieldName] || """";

                                        // Custom formatting fo");
            WriteLiteral(@"r specific fields
                                        if (fieldName === ""Active"") {
                                            cellValue = row[fieldName] === ""0"" ? ""Inactive"" : ""Active"";
                                        } else if (fieldName === ""IsApproved"") {
                                            cellValue = row[fieldName] === ""0"" ? ""No"" : ""Yes"";
                                        } else if (fieldName === ""AddedBy"") {
                                            cellValue = row[fieldName] === ""1"" ? ""Admin"" : cellValue;
                                        }

                                        result += `<td>${cellValue}</td>`;
                                    });
                                    result += `</tr>`;
                                });

                                // Footer (Total Records)
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bo");
            WriteLiteral(@"ld; font-size:18px; text-align:left'>
                <td colspan='${columnDefs.length}'>Total Records: ${$scope.users.length}</td>
            </tr>`;

                                result += `</table> </div>`;

                                // Export Data
                                let today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');
                                a.href = ""data:application/vnd.ms-excel;charset=utf-8,"" + encodeURIComponent(result);
                                let fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                a.download = fileName;
                                a.click();
                            }
                        });
                    };
        ");
            WriteLiteral(@"            if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
                }
            });
        } catch (e) {
            Message(""No data found"", ""alert"", 12000);
        }
    }

</script>
");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
