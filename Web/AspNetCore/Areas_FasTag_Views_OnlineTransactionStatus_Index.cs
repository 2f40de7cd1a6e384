/*
 * Renders a page for searching toll tag transactions by date range and tag ID. ExecuteAsync sets
 * the shared layout and then writes one fixed block of HTML, script and style that holds no
 * server-side values. In the browser, the ready handler fills both date inputs with today's date.
 * The Search button runs client checks and posts the filters to the server, whose JSON rows are
 * counted, summed and pushed into an AngularJS ui-grid. The grid controller is registered at load
 * with an empty data set and exposes reloadData, export and TrxnDetails, which the page's jQuery
 * code reaches through angular.element(...).scope().
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#line 17 "D:\Project\Source\Working\Portal\Code\tms-webapp\Areas\FasTag\Views\OnlineTransactionStatus\Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// Ties this class to its Razor source by app-relative path and SHA1 checksum, so Razor hosting
    /// can tell whether the source view still matches this class.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"8782062fd78a25cfec0be3832dda52dee9c6a69b", @"/Areas/FasTag/Views/OnlineTransactionStatus/Index.cshtml")]
    public class Areas_FasTag_Views_OnlineTransactionStatus_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Awaits nothing and finishes synchronously, which is why warning 1998 (async method
        /// without await) is turned off around it. The literal chunks are written in order and
        /// concatenated unchanged into one document, so a chunk boundary that falls inside a script
        /// string or tag does no harm.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 2 "D:\Project\Source\Working\Portal\Code\tms-webapp\Areas\FasTag\Views\OnlineTransactionStatus\Index.cshtml"
  
    // Set before any output so the page body renders inside the shared layout. The scripts below
    // call Message, RequiredValue, GetCurrentPageName, TextBoxFocus, confirmDialog and
    // GetPlazaDetailForReport, and also use jQuery and angular; this page defines none of these,
    // so they must already exist globally when the page runs.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The ready handler does not search on load, so the grid stays empty until the first
            // valid search, and a click searches only when IsValidControl returns true. The ng-app
            // attribute names the module that BindTransactionview registers in the inline script
            // further down. AngularJS auto-bootstraps on DOM ready, after that script has run, so
            // the module exists when it is needed. The hidden divTransDtl is the popup that
            // ShowTransDetails fills.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentSystemDate();
        ///SearchOnlineTransaction();
        GetCurrentPageName(1);
        $(""#btnSearch"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    SearchOnlineTransaction();
                }
            }
        });

    });

</script>

<div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Online Transaction Status</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
          ");
            // These four labels start empty. The search success handler fills them, the no-result
            // branch clears them, and export reads their text back, so an exported report shows
            // the totals from the most recent search.
            WriteLiteral(@"  <div class=""w3-col s2 tran-count-details"" style=""margin-left:-140px;"">
                Total Trxns:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s2 tran-count-details"" style=""margin-left:30px;"">
                Total Accepted Trxns:  <label id=""lblTotalAcceptedTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s2 tran-count-details"" style=""margin-left:30px;"">
                Total Inprocess Trxns:  <label id=""lblTotalInprocessTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s2 tran-count-details"" style=""margin-left:30px;"">
                Total Amount:  <label id=""lblTotalAmount"" class=""q-font-green w3-large""></label>
            </div>
        </div>
    </div>
    <div class=""w3-padding""></div>

    <div id=""divController"" ng-controller=""TransactionCtrl"">
        <div class=""heading""  style=""padding-top: 0px;margin-top: -14px""> ");
            // The ng-controller element carries the id divController, and the AJAX code finds the
            // grid scope through that id. Date inputs hold yyyy-mm-dd strings, which is why
            // GetCurrentSystemDate writes zero-padded values and why IsValidControl can compare
            // the two dates as plain strings.
            WriteLiteral(@"          

            <div class=""w3-row"">

                <div class=""w3-col s1"" style=""width: 5.33333%;"">
                    <label>From Date</label>
                </div>
                <div class=""w3-col s9"" style=""width: 15.99999%;"">
                    <input type=""date"" id=""txtFromDate"" style=""width: 132px;"" />
                </div>

                <div class=""w3-col s1"" style=""width: 5.33333%;"">
                    <label>To Date</label>
                </div>
                <div class=""w3-col s9"" style=""width: 15.99999%;"">
                    <input type=""date"" id=""txtToDate"" style=""width: 132px;"" />
                </div>

                <div class=""w3-col s1"" style=""width: 5.33333%;"">
                    <label>Tag ID</label>
                </div>
                <div class=""w3-col s9"" style=""width: 16.99999%;"">
                    <input type=""text"" id=""txtTagID"" style=""width:180px;"" />
                </div>

                <button type=""button"" id=""btnSearch""");
            // Because of ng-if, the grid exists only while data is non-empty and the watermark
            // shows otherwise. GetCurrentSystemDate pads month and day with ('0' + n).slice(-2)
            // and uses local time. For example, month index 2 becomes 3, then '03'; day 15 becomes
            // '015', then '15'.
            WriteLiteral(@" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>

                <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>

        <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
        </div>
        <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>

    </div>
</div>

<script>

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.g");
            // The reset handler defers through setTimeout so the dates are refilled after the
            // browser has restored the form's default values. BindTransactionview runs as soon as
            // this script is parsed, and it reads only its first argument. In IsValidControl, if a
            // date is empty, status is already false; the checks that follow then compare empty
            // strings or get NaN, neither one triggers, and false is returned.
            WriteLiteral(@"etDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    BindTransactionview([], []); //null for first time page load Grid


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if ($(""#txtToDate"").val() < $(""#txtFromDate"").val()) {
            Message(""From date should be less then To date."", ""Alert"", 4000);
            status = false;
            return status;
        }
        var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
        daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
        if (daysDiff > 31) {
            Message(""From date and To date difference between in 30 days"", ""Alert"", 4000);
            $(""#txtFromDate"").focus();
      ");
            // The day count is the millisecond difference divided by 86,400,000 and floored, and
            // only a value above 31 is rejected. For example, the 1st to the 31st of a month gives
            // 30 and passes. SearchOnlineTransaction sends TagID even when it is an empty string,
            // leaving the server to treat that as no tag filter.
            WriteLiteral(@"      status = false;
            isCheck = 1;
            return status;
        }
        return status;
    }

    //Function for Search Etc Transaction on search button click after filter on UI
    function SearchOnlineTransaction() {
        var objData = {
            StartDate: $(""#txtFromDate"").val(),
            EndDate: $(""#txtToDate"").val(),
            TagID: $(""#txtTagID"").val(),
        };

        SearchTransaction(objData, ""/FasTag/OnlineTransactionStatus/SearchTransaction"");
    }


    //Function for search transactions from Lane Transaction table
    function SearchTransaction(objData, url) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            beforeSend: function () { $("".loader"").show();$(""body"").css({ ""opacity"": ""0.8"", ""pointerEvents"": ""none"" });},
            success: function (Result) ");
            // jQuery serialises the nested object as objData[StartDate]=… and so on, which MVC
            // binding can map to an action parameter named objData. beforeSend dims the body and
            // blocks pointer events until the request settles. In the loop, booleans add as 0 or
            // 1. For example, three rows with Result ACCEPTED, SUCCESS and null (with ResponseTime
            // null), and fares 100, 50 and 0, give a total of 3, accepted 2, in process 1 and
            // amount 150.
            WriteLiteral(@"{
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                if (Result != """") {
                   var totalAmt = 0,                       
                        i;
                    var responseTrxn = 0;
                    var inprocessTrxn = 0;
                    for (i = 0; i < Result.length; i++) {  //loop through the array
                        totalAmt += Result[i].TollFare;
                        responseTrxn += Result[i].Result == ""ACCEPTED"";
                        responseTrxn += Result[i].Result == ""SUCCESS"";
                        inprocessTrxn += Result[i].ResponseTime == null && Result[i].Result == null;
                    }
                    angular.element($('#divController')).scope().reloadData(Result);
                    $(""#lblTotalTrans"").text((Result.length));
                    $(""#lblTotalAcceptedTrans"").text(responseTrxn);
                    $(""#lblTotalInprocessTrans"").text(inproces");
            // An empty-string response clears both the grid and all four labels, so nothing from
            // an earlier search is left on screen. TextBoxFocus runs after either branch. complete
            // runs after both success and error, so the body's opacity and pointer events are
            // restored whatever the outcome.
            WriteLiteral(@"sTrxn);
                    $(""#lblTotalAmount"").text(totalAmt);
                }
                else {
                    Message(""No record found"", ""Alert"");                    
                    angular.element($('#divController')).scope().reloadData([]);
                    $(""#lblTotalTrans, #lblTotalAcceptedTrans, #lblTotalInprocessTrans, #lblTotalAmount"").text("""");
                } TextBoxFocus();
            },
            error: function (data, status, jqXHR) {
                Message(""Search failed. Please try again."", ""Alert"", 4000);
                // alert(jqXHR + ""    error"" + data + status);
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            },
            complete: function () {
                $(""#loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
            }
        });
    }


    //Function for ETC Transaction for Grid View
    function BindTransactionview(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or conne");
            // Passing a dependency array to angular.module creates the module under that name. The
            // controller function runs when AngularJS instantiates ng-controller, not when
            // BindTransactionview is called, so Dataset reaches it through the closure. The JSON
            // stringify/parse round trip turns Dataset into a fresh copy of plain data.
            WriteLiteral(@"ction available"", """", 2000);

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
                            { field: 'Txnid', displayName: 'Fastag Trxn Number', cellTemplate: '', enableColumnMenu: false, width: '15%' },
                            { field: 'TagID', displayName: 'Tag ID', cellTemplate: '', enableColumnMenu: false, width: '17%' },
                            { field: '");
            // Each field must match a property name in the server's JSON rows, or its column shows
            // blank. The widths are percentages of the grid width, and the column menu is switched
            // off on most columns.
            WriteLiteral(@"TransDateTime', displayName: 'Trxn Date Time', cellTemplate: '', enableColumnMenu: false, width: '12%' },
                            { field: 'LaneID', displayName: 'Lane', cellTemplate: '', enableColumnMenu: false, width: '6%' },
                            { field: 'TMDTagVRN', displayName: 'Vehicle No', cellTemplate: '', enableColumnMenu: false, width: '9%' },
                            { field: 'TagClass', displayName: 'Tag Class', cellTemplate: '', enableColumnMenu: false, width: '9%' },
                            { field: 'AVCClass', displayName: 'AVC Class', cellTemplate: '<div ng-if=""row.entity.AVCClass ==NULL"" >No CLASS</div><div ng-if=""row.entity.AVCClass !=NULL"">{{row.entity.AVCClass}}</div>', enableColumnMenu: false, width: '11%' },
                            { field: 'MapperClass', displayName: 'Mapper Class', cellTemplate: '', enableColumnMenu: false, width: '11%' },
                            { field: 'RequestTime', displayName: 'Request Time', cellTemplate: '', enableColumnMenu: fal");
            // The Violation column shows No for rows whose value equals 0 and Yes for rows whose
            // value equals 1; any other value leaves the cell empty, because neither ng-if
            // matches. Unlike the other columns, it takes its menu setting from the columnMenu
            // variable.
            WriteLiteral(@"se, width: '13%' },
                            { field: 'ResponseTime', displayName: 'Response Time', cellTemplate: '', enableColumnMenu: false, width: '13%' },
                            { field: 'IsViolation', displayName: 'Violation', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.IsViolation == 0"" >No</div><div ng-if=""row.entity.IsViolation == 1"">Yes</div>', width: '9%' },
                            { field: 'TollFare', displayName: 'Amount', cellTemplate: '', enableColumnMenu: false, width: '8%' },
                            { field: 'Result', displayName: 'Result', cellTemplate: '', enableColumnMenu: false, width: '9%' },
                            //{ field: 'Get Detail', displayName: 'Get Trxn Status', cellTemplate: '<div ng-if=""row.entity.Result == null"" ><span ng-controller=""TransactionCtrl""  ng-click =""TrxnDetails(row.entity)"" title=""Click to view detail"" class="""" style=""color:var(--q-green);font-size:14px;margin:0px;border-bottom:solid 0.3px;"">Ge");
            // reloadData is called from a jQuery AJAX callback, outside AngularJS's digest cycle,
            // so it calls $scope.$apply to make the grid pick up the new rows. Calling it from
            // inside a digest would throw. Pagination controls turn on only when the row count is
            // above the global pageSize.
            WriteLiteral(@"t Detail</span></div>', enableColumnMenu: false, width: '12%' },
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
                            $scope.gri");
            // TrxnDetails passes a grid row to ShowTransDetails and swallows any exception it
            // throws. export does nothing unless the confirmDialog callback receives a truthy
            // answer. It takes the report heading from #heading, plaza details from the first
            // element returned by GetPlazaDetailForReport, and the totals from the summary labels.
            WriteLiteral(@"dOptions.enablePaginationControls = false;
                    };

                    //Function for get transaction details from Grid from selected row
                    $scope.TrxnDetails = function (row) {
                        try {
                            ShowTransDetails(row);
                        } catch (e) {
                        }
                    }


                    //--Export button in grid view.
                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var totalTrxn = $(""#lblTo");
            // The report is HTML that the spreadsheet application opens as a table. The inline
            // style block formats it, and the caption stacks the plaza name, address and phone
            // number. The printed-date cell uses toLocaleString with the "IN" locale.
            WriteLiteral(@"talTrans"").text();
                                var acceptTrxn = $(""#lblTotalAcceptedTrans"").text();
                                var inprTrxn = $(""#lblTotalInprocessTrans"").text();
                                var amnt = $(""#lblTotalAmount"").text();
                                var result = `<style type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0]");
            // The totals row copies the label text as it stands, so if the last search found
            // nothing, these cells show empty values.
            WriteLiteral(@".PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                result += `<tr> <td style='text-align:left;' colspan='2'>Total Transaction : ` + totalTrxn + `</td> <td style='text-align:left;' colspan='4'>Total Accepted Transaction : ` + acceptTrxn + `</td> <td style='text-align:left;' colspan='4'>Total Inprocess Transaction : ` + inprTrxn + `</td> <td style='text-align:left;' colspan='4'>Total Amount : ` + amnt + `</td> </tr>`;

                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                         ");
            // Hidden positions are stored in a comma-wrapped string, and each index is wrapped in
            // commas before lookup, so ",1," cannot match inside ",11,". For example, index 1 is
            // found and hidden, while index 2 is not found and is shown. Columns follow the
            // property order of the first row as sent by the server. If there are no rows, for-in
            // over undefined runs zero times, and the report holds only the header block and a
            // total of 0.
            WriteLiteral(@"       HideColumns = "",0,1,4,5,9,11,16,20,21,22,"";

                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (key == ""Txnid"") {
                                            result += `<th>Fastag Trxn Number</th>`;
                                        }
                                        else if (key == ""TransDateTime"") {
                                            result += `<th>Trxn Date Time</th>`;
                                        }
                                        else if (key == ""LaneID"") {
                                            result += `<th>Lane</th>`;
                                        }
                                        else if (key == ""TMDTagVRN"") {
                                            result += `<th>Vehicle No</th>`;
                                        }
                                     ");
            // ColumnCount goes up for every key, hidden or not, so each index stays tied to the
            // property's position rather than to how many columns have been shown.
            WriteLiteral(@"   else if (key == ""IsViolation"") {
                                            result += `<th>Violation</th>`;
                                        }
                                        else if (key == ""TollFare"") {
                                            result += `<th>Amount</th>`;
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
                                        if (HideColumns.indexOf("","" + ColCount + "","")");
            // Body cells use the first row's keys for every row, so each row's values line up
            // under the same headers. Txnid is written as a =TRIM("…") formula so the spreadsheet
            // keeps the value as text rather than converting it to a number. IsViolation uses
            // loose comparison, so both 1 and "1" print Yes.
            WriteLiteral(@" == -1) {
                                            // not in array.
                                            if (key == ""Txnid"") {
                                                result += `<td>=TRIM(""${$scope.users[i][key]}"")</td>`;
                                            }
                                            else if (key == ""IsViolation"") {
                                                if ($scope.users[i][key] == ""1"") { result += `<td>Yes</td>`; }
                                                else { result += `<td>No</td>`; }
                                            }
                                            else if (key == ""MapperClass"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }                                                
                                            }
                          ");
            // A template literal would print a null value as the text "null", so these branches
            // and the general fallback write an empty cell for null instead.
            WriteLiteral(@"                  else if (key == ""ResponseTime"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else if (key == ""Result"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }
                                            else {
                                                //result += `<td>${$scope.users[i][key]}</td>`;
                                                result += $scope.users[i][key] == null ? `<td></td>` : `<td>${$scope.users[i][key]}</td>`;
                                            }
                                        ");
            // The footer spans 13 columns and counts every row in $scope.users. The date for the
            // file name is built as dd-mm-yyyy, with padStart adding the leading zeros.
            WriteLiteral(@"}
                                        ColCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='13'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                // window.open('data:application/vnd.ms-excel;filename=filename.xls;' + encodeURIComponent(result));

                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                //  new Date().toLocaleString();
                                let a = document.cr");
            // The anchor is never attached to the document. Setting its download attribute and
            // calling click starts a download of the data-URI content. Colons in the time are
            // replaced with dots because colons are not allowed in Windows file names, giving a
            // name such as the heading text followed by dd-mm-yyyy and 10.15.30 AM.xls. The
            // try/catch only covers synchronous errors during module and controller registration,
            // not the controller body, which runs later.
            WriteLiteral(@"eateElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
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



    function ShowTransDetails(row) {

        var txnNo = row.Txnid;
        $.ajax({
            type: 'POST',");
            // Posts the clicked row's Txnid as TransactionNumber. A first element whose status is
            // "alert" is treated as no record. Any other response rebuilds the popup contents from
            // scratch with empty() before appending the new ones.
            WriteLiteral(@"
            url: ""/FasTag/OnlineTransactionStatus/FindOnlineTransactionResult"",
            data: ({ 'TransactionNumber': txnNo }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                if (data[0].status != ""alert"") {
                    $("".loader"").hide();
                    $(""#divTransDtl"").empty();
                    $(""#divTransDtl"").append(`</div><fieldset>
                <legend> Requested Data</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Lane ID</th>
                         <th>Result</th>
                         <th>Txn Date</th>
                         <th>Txn Status</th>
                         <th>TollZone Id</th>
                         <th>Settle Date</th>
                         <th>Txn Type</th>
");
            // Labels are filled only after the append, because those elements exist only once the
            // new markup is in the popup. Lane is filled from LaneID.
            WriteLiteral(@"                         </tr>
                         <tr>
                             <td><label id=""lblLane"">Lane </label></td>
                             <td><label id=""lblResult""></label></td>
                             <td><label id=""lblTxnDate""></label></td>
                             <td><label id=""lblTxnStatus""></label></td>
                             <td><label id=""lblTollzoneId""></label></td>
                             <td><label id=""lblSettleDate""></label></td>
                             <td><label id=""lblTxnType""></label></td>
                         </tr>
                </table>
                 </div> </fieldset>
                <br/>
                <span style=""float:right; color:red;"">* Press Esc to close</span>
                 `);
                    $(""#lblTransactionNo"").text(data[0].FastagTransactionNumber);
                    $(""#lblLane"").text(data[0].LaneID);
                    //$(""#lblDateTime"").text((data[0].TDateTime).replace(""T"", "" ""));
     ");
            // jQuery's 'toggle' values make animate show the popup if it is hidden and hide it if
            // it is shown. The Escape handler is bound on the document, so it closes the popup
            // whatever element has focus.
            WriteLiteral(@"               $(""#lblTagId"").text(data[0].CardID);
                    $(""#lblVehicleNumber"").text(data[0].VehicleNumber);
                    $(""#divTransDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    }
                    );
                }
                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });

    }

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


</script>


<style>
    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTransDtl {
        margin-top: 104");
            // The three rules for #divTransDtl merge. Absolute positioning with z-index 100 lifts
            // the popup above the grid, and left and margin-top place it below the header area.
            WriteLiteral(@"px;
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

    #divTransDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;
    }
</style>






");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by Razor through property injection before ExecuteAsync runs. The private setter
        /// means only the framework assigns it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected by Razor before rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for invoking view components, injected by Razor before rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON serialisation helper injected by Razor before rendering.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to dynamic, matching the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
