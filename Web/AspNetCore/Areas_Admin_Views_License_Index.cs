/*
 * Renders the admin license list page: it sets the shared layout, then writes one fixed block of
 * CSS, AngularJS markup and inline script in order. The ready handler posts the application-type
 * filter to /Admin/License/GetList and passes the JSON rows to the controller's reloadData, which
 * fills a ui-grid. Clicking a status cell asks for confirmation and posts the opposite status to
 * the page URL plus /Delete/. The search box filters the loaded rows in the browser, and Export
 * builds an HTML table that downloads as an .xls file. Warning 1591 (missing XML doc comments) is
 * turned off for the whole class.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Links the class to the /Areas/Admin/Views/License/Index.cshtml path with a SHA1 checksum of
    /// that view's source; the hash is kept exactly as written.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"28df9e0285f775d1342b99104e52c498169ac6ac", @"/Areas/Admin/Views/License/Index.cshtml")]
    public class Areas_Admin_Views_License_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes every piece of output with WriteLiteral, which adds raw text without HTML
        /// encoding. Nothing is awaited, so the body finishes synchronously, and warning 1998 is
        /// silenced around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The layout has to be set before the body is rendered, because the shared layout then
            // wraps this output. The path is relative to the app root.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // Floats spans inside .heading to the right. The Export button is such a span.
            WriteLiteral("\r\n<style>\r\n    .q-container .heading span {\r\n        float: right !important;\r\n    }\r\n</style>\r\n");
            // The ng-app name must match the module created in BindLicenseView, and both the
            // wrapper and the select use TransactionCtrl. The option values "0", "B", "C", "L" and
            // "S" are sent unchanged as the filter. This literal stops inside the attribute name
            // "id", so the chunks must stay in this order.
            WriteLiteral(@"<div class=""q-container"" ng-app=""uigridTransaction"">

    <div id=""divController"" ng-controller=""TransactionCtrl"">
        <div class=""heading"">
            <div class=""w3-row"">
                <div id=""heading""><strong>License List</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                <div>
                    <label>Application Type</label>
                    <select ng-controller=""TransactionCtrl"" id=""divSelectAppType"">
                        <option value=""0"">All</option>
                        <option value=""B"">BackOffice</option>
                        <option value=""C"">CRIMS</option>
                        <option value=""L"">Lane</option>
                        <option value=""S"">SWB</option>
                    </select>
                </div>
                <div>
                    <input type=""search"" i");
            // The search box binds searchText and calls refreshData on each change, so it filters
            // only rows already loaded. Export reaches the Angular scope through
            // angular.element(this).scope(). The grid element exists only while there are rows,
            // and otherwise the watermark div is shown. activeMsg and inActiveMsg are the
            // confirmation texts used by DeleteData.
            WriteLiteral("d=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px; margin-left:672px !important;margin-top:-29px;\">\r\n                </div>\r\n                <div>\r\n                    <span id=\"btnExportData\" onclick=\"angular.element(this).scope().export(this)\" title=\"Export data\" style=\"margin-top:-29px;\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n       \r\n        <div>\r\n            <div>\r\n                <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                </div>\r\n                <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n\r\n    var activeMsg = \"Do you want to Activate License?\";\r\n    var inActiveMsg = \"Do you want to InActive License?\";");
            // On ready the first load calls SearchLicense with no argument, so the filter is
            // undefined. A change sends the selected option's value, and Escape sends 0, the same
            // as "All". BindLicenseView runs as soon as the script is parsed, so the module and
            // controller are registered before the load finishes and needs reloadData.
            // BindLicenseView declares one parameter, so the second empty array is ignored.
            WriteLiteral(@"

    $(document).ready(function () {
        SearchLicense();
        GetCurrentPageName(1);
        $(""#divSelectAppType"").on(""change"", function () {
            SearchLicense(this.value);
        });


        $(""#divSelectAppType"").on('keydown', function (event) {
            if (event.key == ""Escape"") {
                SearchLicense(0);
            }
        });

    });


    BindLicenseView([], []); //null for first time page load Grid

    //Function for search transactions from Lane Transaction table
    function SearchLicense(filter) {
        $.ajax({
            type: 'POST',
            url: '/Admin/License/GetList',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'filter': filter }),
            dataType: ""json"",
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
    ");
            // With dataType json the response is already parsed. Loose equality makes an empty
            // array equal "", so [] shows "No record found" instead of reaching the grid.
            // reloadData is taken from the scope of #divController, and TextBoxFocus runs in both
            // branches. Failed requests do nothing; complete hides #loader.
            WriteLiteral(@"            if (Result != """") {
                    angular.element($('#divController')).scope().reloadData(Result);
                }
                else {
                    Message(""No record found"", ""Alert"");
                } TextBoxFocus();
            },
            error: function (data, status, jqXHR) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }


    //Function for Grid View
    function BindLicenseView(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var ");
            // Page sizes are 10, 25 and 75. ModuleName and LicenseKey are hidden columns, but they
            // stay on each row entity because DeleteData sends them when it activates a license.
            // Dataset goes through stringify and parse, so the grid gets a plain copy of the
            // input.
            WriteLiteral(@"columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });

                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],

                        columnDefs: [
                            { field: 'ModuleName', displayName: 'ModuleName', enableHiding: false, visible: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '24%' },
                            { field: 'LicenseKey', displayName: 'LicenseKey', enableHiding: false, visible: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '24%' },
                            { field: 'ApplicationType', displayName: 'Application Type', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                 ");
            // Ip, Mac and Datetime are shown as-is under friendlier headings. The Status column
            // renders through the template that follows rather than as raw text.
            WriteLiteral(@"           { field: 'Ip', displayName: 'Ip Address', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '20%' },
                            { field: 'Mac', displayName: 'Mac Address', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '22%' },
                            { field: 'Datetime', displayName: 'Activation Datetime', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '22%' },
                            // { field: 'Status', displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'Status', displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div ng-if=""row.entity.Status == 0"" style=""color:#d9534f;"" ng-controller=""TransactionCtrl"" ng-click =""DeleteData(row.entity)"" >InActive <i class=""fa fa-info-circle"" title=""Click to activate license""></i></div><div ng-if=""row.entity.Status == 1"" style=""color:#5c");
            // A Status of 0 shows a red "InActive" and 1 shows a green "Active"; any other value
            // renders an empty cell. Both call DeleteData with the row entity, which is what
            // toggles it. users is a shallow copy of the parsed array made with concat. reloadData
            // calls $scope.$apply because it is called from a jQuery callback outside Angular's
            // digest. pageSize comes from outside this script, and "* 1" turns it into a number.
            // For example, with 10, 11 rows turn on the pagination controls and 10 rows do not.
            WriteLiteral(@"b85c;"" ng-controller=""TransactionCtrl"" ng-click =""DeleteData(row.entity)"">Active <i class=""fa fa-info-circle"" title=""Click to inactive license""></i></div>', width: '16%' },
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
                            $scope.gridOp");
            // Trailing slashes are removed from the path, so "/Admin/License/" becomes
            // "/Admin/License", and the post goes to "/Admin/License/Delete/". An inactive row
            // (Status 0) sends stats 1 along with its module name and license key. The request is
            // sent only if the confirm dialog returns a true answer.
            WriteLiteral(@"tions.enablePaginationControls = true;
                        else
                            $scope.gridOptions.enablePaginationControls = false;
                    };

                    //#region Process for record to inactive.
                    $scope.DeleteData = function (row) {
                        var currentUrl = (window.location.pathname).replace(/\/+$/, '');
                        var result;

                        if (row.Status == 0) {
                            confirmDialog(activeMsg, (ans) => {
                                result = ans;
                                if (result) {
                                    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'id': row.ID, 'stats': 1, 'module': row.ModuleName, 'key': row.LicenseKey }),
                                        success: function (Result) {
                   ");
            // No dataType is set, so the response text is parsed here. It is expected to be an
            // array whose first element has status and Message. On "success" the row's Status is
            // changed in place, and the cell switches to the other template without reloading.
            // "noright" shows a fixed permission warning for 5000 ms.
            WriteLiteral(@"                         var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Status = 1;
                                                $http.post()
                                                    .then(function (response) {
                                                        row.Status = 1;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            }
                                            else {
                                                Message(res");
            // Any other status shows the server's own message for 5000 ms. A failed request gives
            // the user no feedback.
            WriteLiteral(@"ult[0].Message, result[0].status, 5000, $(this));
                                            }
                                        },
                                        error: function (data, status, jqXHR) {
                                            // alert(jqXHR + ""    error"" + data + status);
                                        }
                                    });

                                } // end if

                            }); // end confirm dialog
                        }

                        else if (row.Status == 1) {
                            confirmDialog(inActiveMsg, (ans) => {
                                result = ans;
                                if (result) {
                                    $.ajax({
                                        type: 'POST',
                                        url: currentUrl + '/Delete/',
                                        data: ({ 'id': row.ID, 'stats': 0 }),
                           ");
            // Deactivating sends only the id and stats 0, with no module or key. A "success"
            // response sets Status to 0, so the cell shows InActive again.
            WriteLiteral(@"             success: function (Result) {
                                            var result = $.parseJSON(Result);
                                            if (result[0].status == ""success"") {
                                                row.Status = 0;
                                                $http.post()
                                                    .then(function (response) {
                                                        row.Status = 0;
                                                    });
                                                Message(result[0].Message, result[0].status, 2000, $(this));

                                            }
                                            else if (result[0].status == ""noright"") {
                                                Message(""You do not have permission to perform this operation"", ""Warning"", 5000, $(this));
                                            }
                                            else ");
            // The fallback branch is the same as in activation: it shows the server message and
            // status for 5000 ms.
            WriteLiteral(@"{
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


                    //--Search in grid view.
                    $scope.refreshData = function () {
                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);
                            if ($scope.gridOptions.data.length > pageSize * 1)
 ");
            // The Angular "filter" filter matches searchText as a case-insensitive substring
            // against every property of each row. It always starts from the full users list, so
            // clearing the box restores every row. Pagination is reconsidered on the filtered
            // count. When nothing was loaded at all, it shows a message and hides the Export
            // button.
            WriteLiteral(@"                               $scope.gridOptions.enablePaginationControls = true;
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


                    //--Export button in grid view.
                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = n");
            // After confirmation it builds an HTML document as a string. The caption uses the
            // first entry returned by GetPlazaDetailForReport, and the heading row uses the page
            // heading's HTML.
            WriteLiteral(@"ew Date();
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
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName +");
            // HideColumns is a comma-wrapped list of property positions, and each position is
            // looked up as ",n,". For example, position 1 searches for ",1," and is skipped, while
            // position 4 searches for ",4," and gets a header. The wrapping keeps ",1" from
            // matching inside ",10,". Positions follow the key order of the first row, and Ip, Mac
            // and Datetime get readable headers.
            WriteLiteral(@" `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:5px;'><td>${TableHeading}</td><td style='text-align:right;' colspan='2'>Printed By : ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                ColumnCount = 0;
                                HideColumns = "",0,1,2,3,9,10,11,"";
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (key == ""Ip"") {
                                            result += `<th>IP Address</th>`;
                                 ");
            WriteLiteral(@"       }
                                        else if (key == ""Mac"") {
                                            result += `<th>MAC Address</th>`;
                                        }
                                        else if (key == ""Datetime"") {
                                            result += `<th>Activation Datetime</th>`;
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
                             ");
            // Every row in users is written using the first row's keys and the same hidden
            // positions, so headers and cells line up. This exports all loaded rows, ignoring any
            // search text. A Status of 0 prints InActive, and every other value prints Active.
            WriteLiteral(@"           if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                            // not in array.
                                            if (key == ""Status"") {
                                                if ($scope.users[i][key] == 0) { result += `<td>InActive</td>`; }
                                                else { result += `<td>Active</td>`; }
                                            }
                                            else {
                                                result += `<td>${$scope.users[i][key]}</td>`;
                                            }
                                        }
                                        ColCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-b");
            // The footer counts all loaded rows. The date is padded to two digits: day 5 and
            // getMonth() 2 give "05-03-" followed by the year. The file name uses the heading
            // text, that date and the local time with colons changed to dots. The table is encoded
            // into a data URI and downloaded by clicking a temporary anchor.
            WriteLiteral(@"ottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='5'>Total Records: ${$scope.users.length}</td></tr>`;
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


                    if ($scop");
            // Decides pagination for the first data set, which is empty when the page loads. The
            // catch only sees errors thrown while the module and controller are registered,
            // because the controller body runs later when Angular creates it. Such errors show "No
            // data found" for 12000 ms.
            WriteLiteral(@"e.gridOptions.data.length > pageSize * 1)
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
        /// <summary>
        /// These properties are set by property injection when the page is activated, before
        /// ExecuteAsync writes anything.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper for this request, injected the same way.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper, injected the same way.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper, injected the same way.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model, injected the same way.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
