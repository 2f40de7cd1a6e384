/*
 * Renders the lane maintenance list page. The page has a date-range filter, a text search box, an
 * Angular ui-grid that switches with a watermark when there are no rows, and a hidden create/edit
 * form drawn from a partial view, all driven by one script block. On load the script sets both
 * dates to today and posts them synchronously to the GetList action. It then hands the rows to
 * BindGridLaneDtlView, which registers uigridCtrl with column definitions built from the first
 * row's keys. The closure variables DataInArray and Columns, plus $scope.users, are shared by the
 * search filter, date-range rebind, edit and export handlers.
 */
#pragma checksum "/Areas/Admin/Views/LaneMaintenance/Index.cshtml" "{644822f2-46a6-49af-835d-c0c3a1ecc8dd}" "4f3b5ade0fe868d7887e14310f1376785f30ea18"
namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc.Rendering;
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4f3b5ade0fe868d7887e14310f1376785f30ea18", @"/Areas/Admin/Views/LaneMaintenance/Index.cshtml")]
    public class Areas_Admin_Views_LaneMaintenance_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom with no await. The order matters because the script reads
        /// elements such as txtFromDate1, txtToDate1 and myGrid by id, so it has to be written
        /// after them.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 1 "/Areas/Admin/Views/LaneMaintenance/Index.cshtml"

    // Places this page inside the shared layout. The script below uses $, angular, ui-grid,
    // helpers such as Message, DateCompare, confirmDialog and Permision, and the rights flags
    // rRead, rWrite and rExport. This view defines none of them, so they must already be on the
    // page when the script runs.
    Layout = "~/Views/Shared/_Layout.cshtml";
#line default
#line hidden
#nullable disable
            // Fills both date inputs with today's local date once the document is ready. Each part
            // is padded to two digits by prefixing '0' and keeping the last two characters.
            // getMonth() is zero-based, so March gives 2+1=3, then '03'; November gives 10+1=11,
            // then '011', kept as '11'. The yyyy-MM-dd result is the form a date input takes as
            // its value. FetchLaneMenGridData has already set the same values while the page
            // script ran.
            WriteLiteral(@"
<script>
    $(document).ready(function () {
        var today = new Date();
        document.getElementById(""txtFromDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate1"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    });
</script>

<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w2-col s4 w3-animate-zoom"" style=""margin-top:-22px"">
                        <div id=""heading""><strong>Lane Maintenance List</strong></div>
                    </div>
                    <div class=""w3-col s3 w2-animate-zoom"">
                        <label>From Date</label>
                        <input type=""date"" id=""txtFromDate1"" style=""width:152px;"" required />
                    </div>
                    <div class=""w3-col s4 w2-animate-zoom"">
                   ");
            // The To Date input and Search button sit beside the grid search box. The button calls
            // BindLaneMenDetails on the uigridCtrl scope and reloads rows for the chosen range.
            // The text box only filters rows already loaded, through refreshData on every change,
            // with no request. The button is of type button and submits no form, so the required
            // attribute is not what blocks empty dates; BindLaneMenDetails checks them itself.
            WriteLiteral(@"     <label>To Date</label>
                        <input type=""date"" id=""txtToDate1"" style=""width:152px;"" required />
                        <button ng-click=""BindLaneMenDetails()"" type=""button"" id=""search"" value=""Search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" max=""50"" style=""width:100px;""><i class=""fa fa-search""></i>Search</button>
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
                    <div ng-if=""gr");
            // ng-if adds the grid element only while gridOptions.data has rows, and adds the
            // watermark only while it has none, so the two are not shown at once.
            // BindGridLaneDtlView and refreshData write 'No record found' or nothing into the
            // watermark. Both elements read gridOptions.data on the controller scope, so replacing
            // gridOptions after a date search switches between them.
            WriteLiteral("idOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#nullable restore
#line 36 "/Areas/Admin/Views/LaneMaintenance/Index.cshtml"
   // The create and edit form comes from the CreateLaneMaintenance partial inside addEditData,
   // which starts hidden. EditState hides viewGridData and shows this container, so both ids must
   // stay in step with the script.
   Write(Html.Partial("CreateLaneMaintenance"));

#line default
#line hidden
#nullable disable
            // Opens the page script. FetchLaneMenGridData is called here before its definition
            // further down; this works because function declarations in one script block are
            // hoisted. The call passes async false, defaultUrl true and tableWithPlazaId false.
            // Because async is false, the request completes and uigridCtrl is registered while
            // this script is still running, ahead of document ready. The list [1, 2, 3, 4, 11, 12,
            // 14, 15] holds column-definition indices to hide, counted with the hidden ID
            // placeholder at 0.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    //Global Variables\r\n    var gpTimeDefVal;\r\n\r\n    GetCurrentPageName(1);\r\n    FetchLaneMenGridData(\"/Admin/LaneMaintenance/GetList\", [1, 2, 3, 4, 11, 12, 14, 15], false, true, false);\r\n\r\n\r\n    //document ready function\r\n    $(document).ready(function () {\r\n         gpTimeDefVal=");
#nullable restore
#line 50 "/Areas/Admin/Views/LaneMaintenance/Index.cshtml"
                 // gpTimeDefVal is assigned on document ready from index 17 of
                 // ViewBag.generalParameters. Write HTML-encodes the value and puts it into the
                 // script as bare text, so it becomes a JavaScript expression. A number stays a
                 // number, while any other text has to read as valid script at that spot.
                 Write(ViewBag.generalParameters[17].DefaultValue);

#line default
#line hidden
#nullable disable
            // Resets both dates to today, calls Permision and SetFocusToSearchBox, then posts
            // FromDate and Todate as form fields. With defaultUrl true, '/GetList' is appended:
            // '/Admin/X' becomes '/Admin/X/GetList'. Pass false to post to url as given. The
            // loader shows before sending and hides on completion, success or not. On success,
            // tableWithPlazaId true first calls ShowHideHoControl. When rRead is false, the grid
            // and search box are hidden, AddNew runs and btnBackToList is hidden, yet the rows
            // still go to BindGridLaneDtlView with hideColumns and the button arguments.
            WriteLiteral(";\r\n    });\r\n\r\n\r\n\r\n\r\n    // FetchGridData :: Fetch data from database and display on angular grid.\r\n    //-To use customise url then set defaultUrl to false.\r\n    function FetchLaneMenGridData(url, hideColumns, async = true, defaultUrl = true, tableWithPlazaId = false, buttonName = null, clickButtonMessage = null) {\r\n        var today = new Date();\r\n        document.getElementById(\"txtFromDate1\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        document.getElementById(\"txtToDate1\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        Permision();\r\n        SetFocusToSearchBox();\r\n        var FromDate = $(\"#txtFromDate1\").val();\r\n        var ToDate = $(\"#txtToDate1\").val();\r\n        url = (defaultUrl == true) ? url + \"/GetList\" : url;\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: url,\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            dataType: \"json\",\r\n            data: ({ \'FromDate\': FromDate, \'Todate\': ToDate }),\r\n            async: async,\r\n            beforeSend: function () { $(\"#loader\").show(); },\r\n            success: function (data) {\r\n                if (tableWithPlazaId == true) {\r\n                    //show HO control\r\n                    ShowHideHoControl();\r\n                }\r\n                if (rRead == false) {\r\n                    //$(\".watermark\").html(\'You do not have access right to view the details\');\r\n                    $(\'#myGrid\').css(\"display\", \"none\");\r\n                    $(\'#search\').css(\"display\", \"none\");\r\n                    AddNew();\r\n                    $(\'#btnBackToList\').hide();\r\n                    // return;\r\n                }\r\n                BindGridLaneDtlView(data, hideColumns, buttonName, clickButtonMessage);\r\n            },\r\n            error: function (data) {\r\n            },\r\n            complete: function () { $(\"#loader\").hide(); }\r\n        });\r\n    }\r\n\r\n\r\n\r\n");
            // JSON.stringify gives '[]' (2 characters) for an empty array and 'null' (4) for null,
            // so both fall under 5 and set 'No record found'. Passing a dependency list to
            // angular.module creates uigridApp, and uigridCtrl is registered on it with this data
            // held in its closure. Columns start with a hidden 'ID' placeholder at index 0, then
            // one entry per key of the first row, in key order. Keys are matched lower-cased and
            // trimmed. Other keys get defaults, plus a dd/MM/yyyy filter when the name contains
            // 'Date' (case-sensitive); their column menus are on only with two or more rows.
            WriteLiteral(@"

    //--->>Common method for bind the data into UI grid view <<<-------
    //#region  Common method for bind the data in UI grid view ------------>>>>.
    function BindGridLaneDtlView(Dataset, HideColumns, buttonName, clickButtonMessage) {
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

                            case ""maintenancestatus"":
                                Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%', wordWrap: false });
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
                        Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.MTTSID == 35 && row.entity.Status == 2)"" ng-controller=""uigridCtrl"" ></div><span ng-if=""(row.entity.Status != 2)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                        if (buttonName != null) {
                            if ((buttonName) == ""cancel"") {
                                if (tamsID) {
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                } else
                                    Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""View"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""cashup"") {
                                Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""return"") {
                                Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""tokenverify"") {
                                Columns.push({ name: 'tokenverify', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Verify this float"" class=""fa fa-check-square-o"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Verify</span>', enableColumnMenu: false });
                            }
                            else if ((buttonName) == ""shiftclose"") {
                                Columns.push({ name: 'shiftclose', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Close this shift"" class=""fa fa-times-circle-o"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Close</span>', enableColumnMenu: false });
                            }


                            for (index in Columns) {
                                if (Columns[index].name == ""Delete"") {
                                    Columns.splice(index, 1);
                                }
                            }
                        }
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
                    $scope.refresh");
            // Runs on every edit of the search box. Angular's filter filter keeps the rows of
            // $scope.users that have any property containing searchText; an empty search keeps
            // them all. Pagination controls show only when the filtered count exceeds pageSize, a
            // global set outside this view. With pageSize 10, 12 matches show the controls and 8
            // hide them. The export button is shown only when rExport is truthy. If the loaded set
            // itself is empty, a message appears instead of any filtering.
            WriteLiteral(@"Data = function () {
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


                    $scope.EditState");
            // Reached from the edit icon, which the rWrite column shows only for rows whose Status
            // is not 2, and from the return, verify and close actions. It swaps the list for the
            // form in addEditData and loads the row through DisplayEditData in edit mode. When
            // CPlazaID is above 0, divHO is shown and each mulinput checkbox whose value parses to
            // the row's PlazaID is ticked; value '7' matches PlazaID 7. Otherwise divHO is hidden.
            WriteLiteral(@" = function (row) {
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
                        }
                        else
                            $(""#divHO"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });

                        // var index = $scope.gridOptions.data.indexOf(row);
                        //$scope.gridOptions.data[index] .editrow = !$scope.gridOptions.data[index].editrow;           
            ");
            // Bound to the Search button. It checks that both dates are set and that DateCompare
            // accepts the range. At the first failure it shows a message and returns 0, and
            // nothing is sent. A native date input reports its value as yyyy-MM-dd, and that
            // string is what gets posted.
            WriteLiteral(@"        }
                    


                    $scope.BindLaneMenDetails = function () {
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
   ");
            // Posts synchronously to the same GetList action as the first load, with form keys
            // FromDate and Todate. On success, the controller's own Columns and DataInArray are
            // reassigned, not redeclared, so refreshData and export read the new rows. An empty
            // result turns column menus off and shows a message. The grid is still rebuilt, then
            // holding only the ID placeholder plus any action column.
            WriteLiteral(@"                         url: '/Admin/LaneMaintenance/GetList',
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
                    ");
            // Uses the same key-to-column mapping as the first load. Keep the two switches in
            // step, or a date search changes headers and widths. The case label matches any
            // casing, but the template reads row.entity.DownTime exactly, so a key spelled
            // differently gets the column without finding its value. String replace changes only
            // the first 'T', so '…T10:15:00' shows as '… 10:15:00'.
            WriteLiteral(@"                    case ""lanename"":
                                            Columns.push({ field: key, displayName: 'Lane Name', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '10%', wordWrap: false });
                                            break;

                                        case ""description"":
                                            Columns.push({ field: key, displayName: 'Description', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '15%', wordWrap: false });
                                            break;

                                        case ""downtime"":
                                            Columns.push({ field: key, displayName: 'Down Time', enableHiding: false, cellTemplate: '<div>{{row.entity.DownTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

       ");
            // Up Time applies the same first-'T' replacement to row.entity.UpTime. The named
            // columns take 10, 15, 13, 13, 13, 13 and 15 percent of the grid width, 92 in total.
            // Default columns set no width.
            WriteLiteral(@"                                 case ""downreason"":
                                            Columns.push({ field: key, displayName: 'Down Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""uptime"":
                                            Columns.push({ field: key, displayName: 'Up Time', enableHiding: false, cellTemplate: '<div>{{row.entity.UpTime.replace(""T"","" "")}}</div>', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;

                                        case ""upreason"":
                                            Columns.push({ field: key, displayName: 'UP Reason', enableHiding: false, cellTemplate: '', enableColumnMenu: true, width: '13%', wordWrap: false });
                                            break;                         ");
            // maintenancestatus keeps its key as the header and has no column menu. In the default
            // branch, columnMenu comes from this response's row count, so one row is enough to
            // turn menus on, where the first load needs two.
            WriteLiteral(@"              

                                        case ""maintenancestatus"":
                                            Columns.push({ field: key, enableHiding: false, cellTemplate: '', enableColumnMenu: false, width: '15%', wordWrap: false });
                                            break;

                                        default:
                                            if (key.includes('Date')) { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu, cellFilter: 'date:\'dd/MM/yyyy\'' }); } else { Columns.push({ field: key, enableHiding: false, cellTooltip: '', cellTemplate: '', enableColumnMenu: columnMenu }); }
                                    }
                                }

                                if (rWrite) {
                                    Columns.push({ name: 'Delete', field: '', displayName: '', sort: 'none', cellTemplate: '<div ng-if = ""(row.entity.MTTSID == 35 && row.entity.Status == 2)"" ng-controller=""uigridCtrl"" ></div><span ng-if=""(row.entity.Status != 2)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Edit this item"" class=""fa fa-edit"" style=""color:#f0ad4e;font-size:15px;margin:10px;""></span>', enableColumnMenu: false });
                                    if (buttonName != null) {
                                        if ((buttonName) == ""cancel"") {
                                            if (tamsID) {
                                                Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0 && row.entity.NextTAMSSourceID == 0 && row.entity.IsShiftTokenAssigned == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                            } else
                                                Columns.push({ name: 'Cancel', field: '', displayName: 'Process Cancel', sort: 'none', cellTemplate: '<div ng-if= ""(row.entity.IsCancel == 0)"" ng-controller=""uigridCtrl"" ng-click =""CancelAnyTransaction(row.entity)""  title = ""Cancel this transaction"" class=""fa fa-window-close-o"" style = ""color:#d9534f;font-size:15px;margin:5px 10px;"" ></div >  <div ng-if= ""(row.entity.IsCancel == 1)"" ng-controller=""uigridCtrl""  style = ""color:#f0ad4e;font-size:15px;margin:5px 10px;"" >Cancelled</div >', enableColumnMenu: false });
                                        }
                                        else if ((buttonName) == ""View"") {
                                            Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                                        }
                                        else if ((buttonName) == ""cashup"") {
                                            Columns.push({ name: 'View', field: '', displayName: 'View', sort: 'none', cellTemplate: '<div  ng-controller=""uigridCtrl"" ng-click =""ViewTransaction(");
            // buttonName comes from the FetchLaneMenGridData call and is held in the controller
            // closure, so this rebind adds the same action column as the first load. 'View' and
            // 'cashup' both add an eye icon calling ViewTransaction. This view's call leaves
            // buttonName null, so no branch here runs.
            WriteLiteral(@"row.entity)""  title = ""View this transaction"" class=""fa fa-eye"" style = ""color:#d9534f;font-size:25px;margin:5px 10px;"" ></div > ', enableColumnMenu: false });
                                        }
                                        else if ((buttonName) == ""return"") {
                                            Columns.push({ name: 'return', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Return this float"" class=""fa fa-reply"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Return</span>', enableColumnMenu: false });
                                        }
                                        else if ((buttonName) == ""tokenverify"") {
                                            Columns.push({ name: 'tokenverify', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=");
            // For 'return', 'tokenverify' and 'shiftclose', the action calls EditState and shows
            // only on rows with no NextTAMSSourceID. After any action column is added, the loop
            // removes the column named 'Delete'. So when buttonName is set, the edit icon column
            // gives way to that action column.
            WriteLiteral(@"""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Verify this float"" class=""fa fa-check-square-o"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Verify</span>', enableColumnMenu: false });
                                        }
                                        else if ((buttonName) == ""shiftclose"") {
                                            Columns.push({ name: 'shiftclose', field: '', displayName: '', sort: 'none', cellTemplate: '<span ng-if=""(row.entity.NextTAMSSourceID == undefined)""  ng-controller=""uigridCtrl"" ng-click =""EditState(row.entity)""  title=""Close this shift"" class=""fa fa-times-circle-o"" style=""color:#f0ad4e;font-size:15px;margin:10px;"">Close</span>', enableColumnMenu: false });
                                        }


                                        for (index in Columns) {
                                            if (Columns[index].name == ""Delete"") {
                                                Columns.splice(index, 1);
                                            }
                                        }
            ");
            // A new gridOptions object replaces the old one, so first-load settings such as
            // paginationCurrentPage are not carried over. enableRowSelection and enableSelectAll
            // each appear twice; in a JavaScript object literal the later entry wins, so
            // select-all ends up true. A HideColumns index hides a column only when a definition
            // exists there: with 10 definitions, 11, 12, 14 and 15 are skipped. Nothing is hidden
            // when the first entry is 0 or there are two or fewer definitions.
            WriteLiteral(@"                        }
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
                        $scope.gridOptions.enablePaginationControls");
            // reloadData swaps in new rows without rebuilding columns, so those rows need the keys
            // the current definitions use. Edit below opens an approver-remark box in divTransDtl.
            // Its Save button calls SaveRemark with the row's LMID, written into the markup when
            // the box opens.
            WriteLiteral(@" = true;
                        $scope.refresh = true;
                        //  $scope.$apply();
                    };


                    // For Edit Approver Remark
                    $scope.Edit = function (row) {
                        $(""#divTransDtl"").empty();
                        $(""#divTransDtl"").show();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend>Approver Remark</legend> <div >
                <table style=""width:100%; "">
                <input type=""text"" id=""txtApproverRemark"" style=""width:400px;"">
                <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save data"" onclick=""SaveRemark(${row.LMID})"" style=""margin-left:9p");
            // The remark input is filled only after the markup is appended, since it must be in
            // the page first; a null ApproverRemark shows as empty. Export asks for confirmation,
            // then builds an HTML table string and downloads it with an .xls name. Headers are the
            // first row's keys split before capitals, so 'DownTime' becomes 'Down Time', after a
            // leading 'Sr.No.'. That entry keeps each index level with the grid's ID placeholder
            // at 0, so HideColumns drops the same columns. With 8 visible headers, the title and
            // printed-by cells span 4 each.
            WriteLiteral(@"x;""><i class=""fa fa-floppy-o""></i>Save</button>`

                        table + ` </table></div></fieldset>`;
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
                                        if (DataInArray[0][""Project""] == ""Surat Palsana"") {
                                            result += `<div id=""ReportData""><table><tr><td colspan='12' style='background-color:#3DCAB5;text-align:center;'><h3>SAMPLE EXPRESSWAY OPERATIONS COMPANY</h3></td></tr>`;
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
                                                else { result += `<td>${$scope.users[i][key] == null ? """" : $scope.users[i][key]}</td>`; }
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
                                                else { result += `<td>${$scope.users[i][key]}</td>`; }
                                            }

                                            else if (key.toLowerCase().trim() == ""faultnumber"") {
                                                if ($scope.users[i][key] == null) { result += `<td></td>`; }
                                                else { result += `<td style='width:250px;mso-number-format:\@'>${$scope.users[i][key]}</td>`; }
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
          ");
            // Each exported row starts with its 1-based number. Its cells are looked up by
            // removing spaces from the header, so 'Down Time' reads DownTime. Flags compare
            // loosely: active 0 or '0' prints InActive, and anything else, null included, prints
            // Active. The file name joins the heading text, the day as dd-MM-yyyy and the local
            // time with colons turned to dots, so '10:15:30' becomes '10.15.30'. The catch below
            // sees only errors thrown while registering the controller, because Angular runs the
            // controller body later.
            WriteLiteral(@"      }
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
        /// Set by the view engine's property injection before ExecuteAsync runs, like the
        /// properties after it. The private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html renders the CreateLaneMaintenance partial during ExecuteAsync, so it has to be
        /// injected before the page executes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
