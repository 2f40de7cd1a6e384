/*
 * Renders the Fault Schedule Detail page by setting the shared layout, writing markup for an
 * AngularJS ui-grid with a search box, placing the CreateFaultScheduleDetail partial in a hidden
 * add/edit panel, and emitting a script. When the page loads, the script posts to
 * /FaultMonitoring/FaultScheduleDetail/GetList and passes the JSON rows to
 * BindGridFaultScheduleView. That function registers the uigridApp module and uigridCtrl
 * controller, which build columns from the first row's keys, bind the data, and define search,
 * edit and export handlers. The script reads the globals rRead, rWrite, rExport and pageSize to
 * decide what the user sees.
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
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    #line default
    #line hidden
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Ties this page class to the Index.cshtml path named in the attribute, together with a SHA1
    /// checksum of that view.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c873041ff5d341ca27d2da816d61ae373dd1a480", @"/Areas/FaultMonitoring/Views/FaultScheduleDetail/Index.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultScheduleDetail_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one pass, with literals and the partial emitted in document
        /// order. The method is async but awaits nothing, which is why warning 1998 is switched off
        /// around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
WriteLiteral("\r\n\r\n");
            // Wraps everything written below in the shared _Layout.cshtml page.
            Layout = "~/Views/Shared/_Layout.cshtml";
// The ng-app name uigridApp and the ng-controller name uigridCtrl must match the names the script
// registers later, or Angular never binds the grid. The search box binds to searchText and calls
// refreshData on each change, and both are defined on the controller scope. The grid div renders
// only while gridOptions.data has rows; otherwise the watermark div takes its place.
WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Fault Schedule Detail</strong></div>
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
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-siz");
// Continues the style attribute cut off by the previous literal, so the output reads
// font-size:10px. The addEditData panel starts hidden and becomes visible only when EditState
// hides the grid.
WriteLiteral(@"e:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>
        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#nullable restore
#line 46 "/Areas/FaultMonitoring/Views/FaultScheduleDetail/Index.cshtml"
   // Renders the CreateFaultScheduleDetail partial into the hidden edit panel, so its form markup
   // is already in the page when the script below runs and AddNew or DisplayEditData fill it.
   Write(Html.Partial("CreateFaultScheduleDetail"));

#line default
#line hidden
#nullable disable
// FetchFaultScheduleGridData is called before it appears in the script, which works because
// JavaScript hoists function declarations. With defaultUrl left true, the url becomes
// /FaultMonitoring/FaultScheduleDetail/GetList. Passing async as false makes the request
// synchronous, so the grid is bound before the rest of the script continues. The list [5..13]
// holds indexes into the grid's columnDefs that start hidden. tableWithPlazaId keeps its default
// false here, so ShowHideHoControl is skipped.
WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    GetCurrentPageName(1);
    FetchFaultScheduleGridData(""/FaultMonitoring/FaultScheduleDetail"", [5, 6, 7, 8, 9, 10, 11, 12, 13], false);


    // FetchGridData :: Fetch data from database and display on angular grid.
    //-To use customise url then set defaultUrl to false.
    function FetchFaultScheduleGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {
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
      ");
// When rRead is false, the grid and search box are hidden and AddNew opens the form, but the
// returned data is still bound to the grid. BindGridFaultScheduleView treats a short JSON text as
// empty: an empty array stringifies to [] with length 2, which is below 5 and shows No record
// found. The angular.module call with a dependency list creates the module named by ng-app, and
// the controller is registered inside a try block so that a failure shows a message instead.
WriteLiteral(@"          }
                if (rRead == false) {
                    //$("".watermark"").html('You do not have access right to view the details');
                    $('#myGrid').css(""display"", ""none"");
                    $('#search').css(""display"", ""none"");
                    AddNew();
                    $('#btnBackToList').hide();
                    // return;
                }
                BindGridFaultScheduleView(data, hideColumns, buttonName, clickButtonMessage);
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    function BindGridFaultScheduleView(Dataset, HideColumns, buttonName, clickButtonMessage) {
        //debugger;
        var res = JSON.stringify(Dataset);
        if (res.length < 5) {
            $("".watermark"").html('No record found');
            $(""#btnExportData"").hide();
        }
        var app = angular.module(""uigridApp"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""uigridCtrl"", function ($scope, $filter, $http) {

    ");
// Columns is filled in order, starting with a hidden ID column at index 0. columnMenu is true only
// when there is more than one row, so a single-row result gets no column menus on its plain
// columns.
WriteLiteral(@"            if (false) {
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
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemp");
// Column definitions come from the keys of the first row only, in their enumeration order. Because
// ID sits at index 0, the first data key becomes index 1, so hide index 5 refers to the fifth key.
// The description and scheduleday cases are matched case-insensitively. The Date test is
// case-sensitive on the raw key: AddedDate gets the dd/MM/yyyy HH:mm:ss filter, but a key written
// adddate does not.
WriteLiteral(@"late: '', enableColumnMenu: false, width: '-10%', visible: false });
                    for (var key in DataInArray[0]) {
                        switch (key.toLowerCase().trim()) {
                            case ""description"":
                                Columns.push({
                                    field: key, displayName: 'Description', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '30%'
                                });
                                break;

                            case ""scheduleday"":
                                Columns.push({ field: key, displayName: 'Schedule Day', enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%' });
                                break;

                            default:
                                if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy HH:mm:ss\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }

                        }
                    }
                    //#en");
// The edit column is added only when rWrite is truthy and sits after all data columns. Its icon
// calls EditState with the row's entity and is shown only for rows without NextTAMSSourceID. The
// grid pages at 10 rows by default, with 25 and 75 as other choices. slice copies the array, but
// the column objects stay shared, so visible flags set later on columnDefs also show through
// Columns. onRegisterApi keeps the grid API on scope as grid1Api.
WriteLiteral("dregion\r\n\r\n                    if (rWrite) {\r\n                        Columns.push({ name: \'Delete\', field: \'\', displayName: \'\', sort: \'none\', cellTemplate: \'<span ng-if=\"(row.entity.NextTAMSSourceID == undefined)\"  ng-controller=\"uigridCtrl\" ng-click =\"EditState(row.entity)\"  title=\"Edit this item\" class=\"fa fa-edit\" style=\"color:#f0ad4e;font-size:15px;margin:10px;\"></span>\', enableColumnMenu: false });\r\n\r\n                    }\r\n                    //#endregion\r\n\r\n                    //#region Process for set the data to UI grid.\r\n                    $scope.gridOptions = {\r\n                        paginationPageSizes: [10, 25, 75],\r\n                        paginationPageSize: 10,\r\n                        paginationCurrentPage: 1,\r\n                        columnDefs: Columns.slice(),\r\n                        enableSorting: true,\r\n                        //enableFiltering: true,\r\n                        onRegisterApi: function (gridApi) {\r\n                            $scope.grid1Api = gridApi;\r\n                        }\r\n                    };");
// users holds a copy of the row array and stays as the unfiltered source for search and export.
// The pageSize*1 step turns pageSize into a number, so a pageSize of 10 shows pager controls only
// from 11 rows up. Hiding is skipped when the first index is 0 or there are only two or fewer
// columns, and out-of-range indexes are ignored. For example, with eight columnDefs and [5..13],
// only indexes 5, 6 and 7 are hidden.
WriteLiteral(@"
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
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.search");
// Angular's filter keeps each row in users that has any property matching searchText, so clearing
// the box restores every row. Pager visibility, the watermark and the export button are then
// recomputed from the filtered count, and the button shows only when rExport is truthy. With no
// loaded rows at all, a No record found message appears instead.
WriteLiteral(@"Text);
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

                    // --------------------> Refresh the grid <--------------------------");
// reloadData replaces both the source list and the displayed rows and always turns pager controls
// on, whatever the row count. EditState switches from the grid to the edit panel, focuses its text
// box, and passes the clicked row entity to DisplayEditData to fill the form.
WriteLiteral(@"-----------------------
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

                    //#region Export data from grid view to excel sheet. //1
                    $scope.export = function (elem, reportHeading = null) { /*user status report*/
                        //debugger;
                        if (DataInArray.length > 0) {
   ");
// Export runs only after the user confirms in the dialog. Headings come from the first row's keys,
// with a space put before each capital letter, so ScheduleDay becomes Schedule Day. Sr.No. is
// pushed first so that heading positions line up with the grid's columnDefs, where index 0 is ID,
// which lets the same HideColumns indexes drop the same columns from the report.
WriteLiteral(@"                         confirmDialog(""Do you want to export data?"", (ans) => {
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
                                        key = key.replace(/([A-Z])/g, ' $1').trim(");
// tempColumnCount counts the headings that will appear and is used for the colspan of full-width
// rows. Angular's $$hashKey property becomes $$hash Key after the capital-letter split, so both
// spellings are excluded.
WriteLiteral(@");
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

                                    var result = `<style type=""text/css"">#ReportData table  { border-collapsed:collapsed; font-size:12px; border:solid .5px black;}  #ReportData table tr {text-align:left;}     #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportD");
// The title row spans every visible column and shows plaza name, address and phone taken from the
// first entry that GetPlazaDetailForReport returns. The second row gives half the colspan to the
// page heading and half to the printed-by name and time.
WriteLiteral(@"ata table tr th{text-align:left; border:solid .5px black;}    #ReportData table caption{background-color:#00C0A3;height:180px;} </style>`;
                                    //header

                                    result += `<div id=""ReportData""><table><tr><td colspan='` + tempColumnCount + `' style='background-color:#3DCAB5;text-align:center;'><h3>` + plazaDetail[0].PlazaName + `<br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</h3></td></tr>`;

                                    result += `<tr style='font-size:12px;height:5px;'><td colspan='` + ((tempColumnCount) / 2) + `'><h3>${TableHeading}</h3></td><td style='text-align:right;' colspan='` + ((tempColumnCount) / 2) + `'> Printed By : ` + plazaDetail[0].PrintedBy + `<br/> Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3) /* CurrentDate.toLocaleString(""IN"")*/}</td > </tr>`;
                                    result += `<tr style='height:30px;'>`;
                                    for ");
// This loop repeats the hide test and the $$hashKey test from the counting loop, so the header
// cells match tempColumnCount. showColumn records each written heading in order, with Sr.No.
// first.
WriteLiteral(@"(var i = 0; i < tempColumn.length; i++) {
                                        addColumn = true;
                                        for (var j = 0; j < HideColumns.length; j++) {
                                            if (i == HideColumns[j]) { addColumn = false; }
                                        }
                                        if (addColumn == true) {
                                            if (tempColumn[i] != ""$$hashKey"" && tempColumn[i] != ""$$hash Key"") {
                                                result += `<th style='border:solid .5px;background-color:#9C9C9C;'>${tempColumn[i]}</th>`; showColumn.push(tempColumn[i]);
                                            }
                                        }
                                        else { // showColumn.push(false);
                                        }

                                    }
                                    result += `</tr>`;
                                    //body

                                    for ");
// Rows come from users, the full list, not from the search-filtered grid data. The serial number
// is i+1, and j starts at 1 to skip Sr.No. Each heading gets its spaces removed to recover the
// property key, so Schedule Day is read as ScheduleDay. For addeddate, the T between date and time
// becomes a space, and null values print as empty cells.
WriteLiteral(@"(var i = 0; i < $scope.users.length; i++) {
                                        ColumnCount = 1;
                                        result += `<tr>`;
                                        result += `<td>${i + 1}</td>`;
                                        for (var j = 1; j < showColumn.length; j++) {
                                            var key = showColumn[j].replace(/ /g, '');
                                            if (key.toLowerCase().trim() == ""addeddate"") {
                                                result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key].replace(""T"", "" "")}</td>`;
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`;
                                            }

                                        }
                                        result += `</tr>`;
                                    }
                                    //footer
  ");
// The footer spans every visible column and reports the full row count. The file name joins the
// heading text, the day as dd-MM-yyyy, and the local time with colons turned into dots, then adds
// .xls. The HTML is URL-encoded into an octet-stream data link, and clicking it makes the browser
// download the table.
WriteLiteral(@"                                  result += `<tr style='height:40px;background-color:#fff;  font-weight:bold; font-size:12px; text-align:left'><td  colspan='` + (tempColumnCount) + `' style='border:solid .5px black;'>Total Records: ${$scope.users.length}</td></tr>`;
                                    result += `</table> </div>`;
                                    var today = new Date();
                                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                    let a = document.createElement('a');    // define a as anchor tag.
                                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                                    a.download = fileName;
                                    a.click();
          ");
// When there are no loaded rows, export shows a message and never opens the confirm dialog. An
// error thrown while registering the controller is caught and shown as No data found for 12
// seconds.
WriteLiteral(@"                      }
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
        /// These properties are filled by injection, as marked by RazorInject, before ExecuteAsync
        /// uses them.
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
        /// Html is the helper that renders the CreateFaultScheduleDetail partial inside the edit
        /// panel.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
