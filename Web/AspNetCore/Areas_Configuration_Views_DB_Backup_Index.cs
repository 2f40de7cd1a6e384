/*
 * Renders the DB backup time page: a layout-wrapped AngularJS ui-grid that lists plaza and
 * database names with their backup times, plus two pop-up forms that share the divTransDtl panel.
 * The embedded script first registers the grid controller with an empty array. On document ready
 * it posts to GetDBDtl and hands the rows to the controller through its scope's reloadData. A
 * row's edit icon stores that row's current time in the global tst and opens a time form; Save
 * posts the old and new times to SaveTime. The Lane Backup button opens a lane dropdown whose Send
 * posts the chosen value to SendCommand. On a success answer, either post sets a force cookie and
 * reloads the page after a delay.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Records a SHA1 checksum of the view source at the listed path, so this class can be matched
    /// to that view source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"22844e36bd28e493e1013ec4212cf1e71729fe2c", @"/Areas/Configuration/Views/DB_Backup/Index.cshtml")]
    public class Areas_Configuration_Views_DB_Backup_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page as literals in one pass, with Layout set between the header
        /// comment and the body. No model data is used, so the output is the same on every request.
        /// Warning 1998 is turned off because the method never awaits.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Emits an HTML comment block that describes the page. It is sent to the browser with
            // the page, so its text can be seen in the page source.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System LLP\r\n        Name of the page\t\t\t    : Index.cshtml\r\n        Description of the page \t    : User interface page for DB_Backup time change.\r\n        Created By\t\t\t\t\t    : John Smith\r\n        Page                            : DB_Backup time change.\r\n------------------------------------------------------------------------------------------------->\r\n");
            // Layout is set after the first literal has been written. The layout still wraps all
            // of the output, because it renders after ExecuteAsync returns.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // divTransDtl starts hidden. Each pop-up empties it and then appends its own form, so
            // the panel holds one form at a time. The Lane Backup span calls SendDbBackupCommand
            // through a plain onclick handler, outside Angular.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>DB_Backup Time Change</strong></div>
            </div>
        </div>
    </div>
    <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;""></div>
    <!--------GRID AREA-------------------------------------------->
    <div id=""divController"" ng-controller=""TransactionCtrl"">
        <div>
            <div class=""heading"" style=""padding-top:30px;margin-top:-3px"">
                <div>
                    <span id=""btnBackup"" onclick=""SendDbBackupCommand()"" title=""Click to take Lane Backup"" style=""margin-top:-26px;""> Lane Backup <i class=""fa fa-database""></i> </span>
                </div>
            </div>
            <div>
                <");
            // The grid and the watermark depend on gridOptions.data.length. The grid therefore
            // appears only once reloadData has put at least one row into the scope.
            WriteLiteral(@"div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>
    </div>

</div>

<script type=""text/javascript"">
    BindGridData([], []); //null for first time page load Grid
    GetCurrentPageName(4);
    $(document).ready(function () {
        Search();       
    });


    //Function for Search Dtl.
    function Search() {
        $.ajax({
            type: 'POST',
            url: '/Configuration/DB_Backup/GetDBDtl',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data != """") {
 ");
            // reloadData is reached through the scope of divController, the element that carries
            // ng-controller TransactionCtrl, so Angular must already have attached that controller
            // when this runs. The loose test data != "" also counts an empty array as no data,
            // because [] == "" is true in JavaScript, so an empty result shows "No record found".
            // An error response leaves the grid unchanged.
            WriteLiteral(@"                   angular.element($('#divController')).scope().reloadData(data);
                }
                else {
                    Message(""No record found"", ""Alert"");
                }
            },
            error: function (data) {
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }



    //Function for Bind Grid
    function BindGridData(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {
                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    if (DataInArray.length > 1");
            // BindGridData registers the uigridTransaction module and the TransactionCtrl
            // controller. It is called at the top of the script with [], so the names exist before
            // Angular bootstraps ng-app. columnMenu is true only when there are at least 2 rows;
            // with the first call's [] it is false.
            WriteLiteral(@") { columnMenu = true } else { columnMenu = false }
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    $scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: Columns.slice(),
                        enableSorting: true,

                        columnDefs: [
                            { field: 'Description', displayName: 'Plaza Name', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '25%' },
                            { field: 'PlazaCode', displayName: 'DataBase Name', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '25%' },
                            { field: 'DB_BackupTime', displayName: 'DB_Backup Time', enabl");
            // The object literal repeats columnDefs, and in JavaScript the later key wins, so the
            // grid uses this list of four 25% columns. The edit cell passes row.entity, the whole
            // row object, to the scope's ChangeTime.
            WriteLiteral(@"eHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '25%' },
                            { field: 'ChangeTime', displayName: 'Change DB_Backup Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<div <span ng-controller=""TransactionCtrl"" ng-click =""ChangeTime(row.entity)"" title=""Edit DB_Backup Time"" class=""fa fa-edit""  style=""color:#f0ad4e;font-size:15px;margin:10px;""></span>', width: '25%' },
                        ],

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
                        $scope.gri");
            // reloadData replaces users and gridOptions.data together, so export, which reads
            // $scope.users, sees the same rows as the grid. $apply is needed because reloadData is
            // called from a jQuery ajax callback that runs outside Angular's digest. ChangeTime
            // catches and ignores any exception thrown by ChangeDbTimeDetails.
            WriteLiteral(@"dOptions.enablePaginationControls = true;
                        $scope.refresh = true;
                        $scope.$apply();
                    };


                    //Function for get tag details from Grid from selected row
                    $scope.ChangeTime = function (row) {
                        try {
                            ChangeDbTimeDetails(row);
                        } catch (e) {
                        }
                    }

                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();
                                var result = `<st");
            // export runs only after confirmDialog answers true. It builds an HTML table as a
            // string: a style block, a caption taken from the first entry of
            // GetPlazaDetailForReport, a heading row, column headers, data rows and a total.
            WriteLiteral(@"yle type=""text/css"">#ReportData table
                            {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                            #ReportData table tr {text-align:left;}
                            #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                            #ReportData table caption{background-color:#fff;height:180px;font-size:16px}
                            </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
                                result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:5px;'><td>${TableHeading}</td><td></td><td style='text-align:right;font-size:12px' colspan='4'><b");
            // HideColumns is ",0,4,", and a column is hidden by searching for ",n,", so index 1
            // can never match inside 10 or 14. Example: for first-row keys a, b, c, d, e, the
            // positions 0 and 4 are skipped, which leaves b, c and d as columns.
            WriteLiteral(@">Printed By : ` + plazaDetail[0].PrintedBy + `</b></td><td style='text-align:right;font-size:12px' colspan='2'><strong>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</strong></td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                //body
                                ColumnCount = 0;
                                HideColumns = "",0,4,"";
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (key == ""Description"") {
                                            result += `<th>Plaza Name</th>`;
                                        }
                                        else if (key == ""PlazaCode"") {
                                            result += `<th>DataBase Name</th>`;
                                        }
                                ");
            // Header names follow the key order of the first row, and three keys are renamed to
            // match the grid captions. The body loops over those same first-row keys for every
            // row, so a row that lacks a key writes "undefined" in that cell.
            WriteLiteral(@"        else if (key == ""DB_BackupTime"") {
                                            result += `<th>DB_Backup Time</th>`;
                                        }
                                        else {
                                            result += `<th>${key}</th>`;
                                        }
                                    }
                                    ColumnCount++;
                                }

                                for (var i = 0; i < $scope.users.length; i++) {
                                    var ColCount = 0;
                                    result += `<tr>`;
                                    for (var key in $scope.users[0]) {
                                        if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                            result += `<td>${$scope.users[i][key]}</td>`;
                                        }
                                        ColCount++;
                ");
            // The footer cell spans 8 columns whatever number of columns is shown, and Total
            // Records is $scope.users.length.
            WriteLiteral(@"                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='8'>Total Records: ${$scope.users.length}</td></tr>`;
                                result += `</table> </div>`;
                                var today = new Date();
                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString()");
            // The file name is the heading text, then the date as dd-mm-yyyy, then the local time
            // with colons turned into dots. For example, day 5 of month 3 becomes 05-03 through
            // padStart(2,'0'), and 14:07:09 becomes 14.07.09. The table is downloaded by clicking
            // a temporary anchor whose href is a data: URL. Pagination controls are shown only
            // when there are more rows than pageSize, a page-level global that pageSize * 1 turns
            // into a number.
            WriteLiteral(@".replace(/:/g, '.') + '.xls';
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



    //Method for Change DB_Backup Time on Grid Row click.
    var tst;
    function ChangeDbTimeDetails(row) {
        tst = row.DB_BackupTime;
        $(""#divTransDtl"").empty();
        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl");
            // tst keeps the clicked row's current backup time so that SaveTime can send it as
            // oldTime. It is a single global, so opening the form for another row overwrites it.
            // The panel is emptied before the new form is appended, so repeated clicks do not
            // stack forms. The animate call uses 'toggle' values, which flip the panel's
            // visibility each time it runs.
            WriteLiteral(@"').style.display='none'"" title=""Close"">&times;</span>
                <legend> Change Backup Time</legend> <div >
                <table style=""width:100%; "">
                <input type=""time"" id=""txtDbTime"" style=""width: 100px;"">
                <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save data"" onclick=""SaveTime()"" style=""margin-left: 149px;""><i class=""fa fa-floppy-o""></i>Save</button>`
        $(""#divTransDtl"").animate({
            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
        });
        table + ` </table></div></fieldset>`;
        $(""#divTransDtl"").append(table);
    }



    //Method for validation null value.
    function IsValidControl() {
        var status = true;
        if (status == true) {
            if (status == true) status = RequiredValue(""txtDbTime"", ""DB backup time required"");
        }
        return status;
    }



    //Method for Save Time on Save Button click in Pop-up.
");
            // IsValidControl returns whatever RequiredValue reports for txtDbTime. SaveTime posts
            // only when that result is true, sending the time input's value as newTime. SaveData
            // defaults async to false, so the browser waits for the SaveTime response before the
            // script continues.
            WriteLiteral(@"    function SaveTime() {
        if (IsValidControl() == true) {
            var oTime = tst;
            var nTime = $(""#txtDbTime"").val();
            SaveData(oTime, nTime, ""/Admin/DB_Backup/SaveTime"");
        }
    }


    /// Save or update data to database.
    function SaveData(oldTime, newTime, url, async = false) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'oldTime': oldTime, 'newTime': newTime }),
            timeout: 1000000,
            async: async,
            beforeSend: function () { $(""#loader"").show(); $('#btnSaveDetail').attr(""disabled"", true); },
            success: function (Result) {
                if (Result[0].status == ""success"") {
                    Message(Result[0].Message, Result[0].status, 4500);
                    docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    wi");
            // The branch is chosen by Result[0].status. "success" shows the message, uses
            // docCookies to set force to 0 with a far-future expiry, and reloads after 1000 ms.
            // "noright" shows a permission warning. Any other status shows the server message for
            // 8000 ms. TextBoxFocus runs after every branch. The Escape handler further down hides
            // divTransDtl for both forms, since they share that panel.
            WriteLiteral(@"ndow.setTimeout(function () {
                        window.location.reload();
                    }, 1000);
                }
                else if (Result[0].status == ""noright"") {
                    Message(""You do not have permission to perform this operation"", ""Warning"", 5000);
                }
                else {
                    Message(Result[0].Message, Result[0].status, 8000);
                } TextBoxFocus();
            },
            complete: function () {
                $("".loader"").hide(); $('#btnSaveDetail').attr(""disabled"", false);
            },
            error: function (data, status, jqXHR) {
                $("".loader"").hide();
                $('#btnSaveDetail').attr(""disabled"", false);
                Message(data[0].Message, data[0].status, 4500);
            }
        });
    }



    //for closing Pop up.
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






    //Method for t");
            // SendDbBackupCommand builds the lane form the same way ChangeDbTimeDetails builds the
            // time form. The first option of ddlLane has the value 0 and the text -SELECT-.
            WriteLiteral(@"ake Lane DB Backup for selected Lane.
    function SendDbBackupCommand() {
        $(""#divTransDtl"").empty();
        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> Take Lane Backup</legend> <div >
                <table style=""width:100%; "">
                 <select id=""ddlLane"">
                        <option value=""0"">-SELECT-</option>
                    </select>
                <button type=""button"" id=""btnSend"" class=""btnSend"" title=""Send Command"" onclick=""SendCommand()"" style=""margin-left: 149px;""><i class=""fa fa-floppy-o""></i>Send</button>`
        $(""#divTransDtl"").animate({
            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
        });
        table + ` </table></div></fieldset>`;
        $(""");
            // BindDDL runs after the append, because ddlLane exists in the DOM only once the form
            // has been added. Validate returns RequiredDropdown's result for ddlLane. SendCommand
            // posts the selected value as laneIp only when that result is true.
            WriteLiteral(@"#divTransDtl"").append(table);       
        BindDDL(""ddlLane"", ""lanealiasname"");
    }





    //Method for validation null value.
    function Validate() {
        var status = true;
        if (status == true) {
            if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
        }
        return status;
    }



    //Method for Send Command to take Lane DB Backup.
    function SendCommand() {
        if (Validate() == true) {
            var laneIp = $(""#ddlLane"").val();
            SendData(laneIp, ""/Admin/DB_Backup/SendCommand"");
        }
    }


    /// Save or update data to database.
    function SendData(laneIp, url, async = true) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'laneIp': laneIp }),
            timeout: 1000000,
            async: async,
            beforeSend: function () ");
            // Unlike SaveData, SendData defaults async to true, so the page stays responsive while
            // the command is sent. On "success" it sets the same force cookie and reloads after
            // 2000 ms; any other status shows the server message for 8000 ms.
            WriteLiteral(@"{ $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
                if (Result[0].status == ""success"") {
                    Message(Result[0].Message, Result[0].status, 4500);
                    docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    window.setTimeout(function () {
                        window.location.reload();
                    }, 2000);
                }
                else {
                    Message(Result[0].Message, Result[0].status, 8000);
                } TextBoxFocus();
            },
            complete: function () {
                $("".loader"").hide(); $('#btnSaveDetail').attr(""disabled"", false);
            },
            error: function (data, status, jqXHR) {
                $("".loader"").hide();
                $('#btnSaveDetail').attr(""disabled"", false);
                Message(data[0].Message, data[0].status, 4500);
            }
        });
    }


</script>");
            // The .close rule places the close mark at the panel's top right. #divTransDtl is
            // absolutely positioned with z-index 100, so the pop-up floats over the grid. Its
            // three rule blocks use the same selector, and their properties combine.
            WriteLiteral(@"

<style>

    .close {
        cursor: pointer;
        position: absolute;
        top: 14%;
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
        margin-top: -11px;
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
</style>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// default! only silences nullable warnings. The Razor runtime assigns each RazorInject
        /// property before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        /// <summary>
        /// Html is injected like the others, but this page does not call it, because all of its
        /// output is literal markup.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591
