/*
 * Serves the FasTag "Find Tag Status" page: it writes fixed HTML, a script block and styles into
 * the shared layout, and renders the OnlineTagStatus partial into a second tab that starts hidden.
 * In the browser, the Plaza radio shows a Tag ID form. A valid search posts the ID to
 * FindBlackListTagStatus, and any rows that come back go to the AngularJS controller's reloadData,
 * which fills a ui-grid and is also saved in the page-level transactionList. Icons in each grid
 * row find the clicked row by TagID and load transaction or blacklist details into absolutely
 * positioned pop-ups, which Escape hides. BindTransactionview registers the "uigridTransaction"
 * module and its controller while the script runs, before AngularJS bootstraps the ng-app element,
 * so that reloadData exists on the controller scope by the time a search returns.
 */
#pragma checksum "/Areas/FasTag/Views/TagStatus/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "29f4ad0427343c45ad57aa95f400b6496d916044"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#nullable restore
#line 1 "/Areas/FasTag/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    /// <summary>
    /// Records the SHA1 hash and path of the Razor markup this class renders, so the Razor hosting
    /// layer can match the class to that view source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"29f4ad0427343c45ad57aa95f400b6496d916044", @"/Areas/FasTag/Views/TagStatus/Index.cshtml")]
    public class Areas_FasTag_Views_TagStatus_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<
dynamic
>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Builds the response by appending text in call order, so the order of the WriteLiteral,
        /// Write and attribute calls below is exactly the order of the HTML, script and CSS the
        /// browser receives.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 2 "/Areas/FasTag/Views/TagStatus/Index.cshtml"
// Assigning Layout makes everything written below the body of the shared layout page. Helpers this
// script calls but does not define, such as Message, RequiredValue, ValidateSplChar, TextBoxFocus,
// confirmDialog and GetCurrentPageName, must be available from outside this page.
Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // The ng-app value must equal the module name passed to angular.module in
            // BindTransactionview. The Plaza radio carries value 1 and starts checked. The Bank
            // radio carries value 0. Both call radio(), which reads these values to decide which
            // tab to show.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridTransaction"">

    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>

    <div class=""heading"" style=""padding-top:1px;"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Find Tag Status</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
        </div>
    </div>

    <div>
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <label></label>
            </div>
            <div class=""w3-col s8"" style=""font-size: x-large"">
                <input type=""radio"" name=""status"" id=""rdPlaza"" onclick=""radio()"" value=""1"" checked=""checked"" style=""margin-right: 12px; transform: scale3d(1.4, 1.4,1.4);"" />Plaza
                <input type=""radio"" name=""status"" id=""rdBank"" onclick=""radio()"" style=""margin-ri");
            // Picks up in the middle of the style attribute where the previous literal stopped.
            // The pieces are written one after another into the same output, so the break point
            // does not change the markup. tab1 starts hidden and is shown by the ready handler.
            WriteLiteral(@"ght: 12px; transform: scale3d(1.4, 1.4,1.4);"" value=""0"" />Bank
            </div>
        </div>
    </div>


    <div id=""tab1"" style=""padding-bottom:100px; display:none;"">
        <!--------FILTER OPTIONS AREA----------------------------->
        <form method=""post""");
            // The trailing 0 passes no value parts, so each of these attributes is written as an
            // empty prefix-and-suffix pair. Because they go out through WriteAttribute rather than
            // a tag helper, the browser receives them as plain attributes.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1964, "\"", 1981, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 1982, "\"", 1995, 0);
            EndWriteAttribute();
            // The Search button is type "button", so it never submits this form; searching happens
            // only through the AJAX call in FindBlackListTagStatus. The two InformationWindow divs
            // start hidden. TransactionDtl, EditDetails and BlacklistDtl empty them, refill them
            // and toggle them.
            WriteLiteral(@" id=""frmValidateTransaction"">
            <div class=""w3-container panelGeneral"" style=""background:#252a30;border:1px solid #1c1f22; padding:10px"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div class=""w3-col s4"">
                            <label>Tag ID<span style=""color:red;"">*</span></label>
                        </div>
                        <div class=""w3-col s8"">
                            <input type=""text"" id=""txtTagId"" />
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-padding""></div>
            <div class=""w3-row  w3-right"">
                <div class=""w3-col s12"">
                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                    <button type=""button"" id=""btnTagSearch"" title=""Search Tag Status details""><i class=""fa fa-search""></i>Search >></button>
                </div>
            </div>
        </form>

        <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>
        <div id=""divBlacklistDtl"" class=""InformationWindow"" style=""display:none;""></div>
    </div>

    <div id=""tab2"" style=""display:none;"">
        ");
#nullable restore
#line 54 "/Areas/FasTag/Views/TagStatus/Index.cshtml"
   // Renders the OnlineTagStatus partial synchronously into tab2, which radio() shows when the
   // Bank option (value 0) is selected.
   Write(Html.Partial("OnlineTagStatus"));

#line default
#line hidden
#nullable disable
            // ng-if creates the ui-grid element only while gridOptions.data has rows, and shows
            // the watermark otherwise. The first reloadData call with rows is what makes the grid
            // appear. In the ready handler, SearchBlackListTransaction runs only when
            // IsValidControl1 returns true. jQuery binds nothing if #txtVehicleNo is absent when
            // the handler runs.
            WriteLiteral(@"
    </div>

    <!--------GRID AREA--------------------------->
    <div id=""divController"" ng-controller=""TransactionCtrl"">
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

    $(document).ready(function () {
        GetCurrentPageName(4);
        $(""#btnTagSearch"").on(""click"", function () {
            if (IsValidControl1() == true) {
                {
                    SearchBlackListTransaction();
                }
            }
        });

        $(""#txtVehicleNo"").keypress(function (event) {
            ValidateSplChar(""txtVehicleNo"", ""Special characters not allowed"", event);
        });
    ");
            // Showing tab1 and focusing txtTagId matches the Plaza radio being checked by default.
            // The Reset handler clears the Tag ID and hides the grid container, but the grid's
            // data stays in place until the next search. radio() reads the checked value as the
            // string "1" or "0", and == converts it, so it matches the numbers 1 and 0.
            WriteLiteral(@"    $(""#txtTagId"").keypress(function (event) {
            ValidateSplChar(""txtTagId"", ""Special characters not allowed"", event);
        });

        $(""#btnExportData"").hide();
        $(""#divController1"").hide();
        $(""#tab1"").show();
        $(""#txtTagId"").focus();


        $(""#btnCancelForm"").on(""click"", function () {
            $(""#txtTagId"").val("""");
            $(""#divController"").hide();
        });

    });

    //Function for Tab change
    function radio() {
        var status = $(""input[name='status']:checked"").val();
        if (status == 1) {
            $(""#tab1"").show();
            $(""#txtTagId"").focus();
            $(""#tab2"").hide();
            $(""#divController"").show();
            $(""#divGridArea"").hide();
        }
        if (status == 0) {
            $(""#tab2"").show();
            $(""#ddlSearchWith"").focus();
            $(""#tab1"").hide();
            $(""#divController"").hide();
            $(""#divGridArea"").hide();
            $(""#rdBank"").te");
            // tagId is set by EditDetails and sent by its Save request. transactionList holds the
            // latest search result, and the detail lookups search it. IsValidControl1 runs each
            // check only if the previous one passed, so only the first failure shows a message.
            // The top-level BindTransactionview call runs during script execution and registers
            // the controller with an empty dataset.
            WriteLiteral(@"xt(""dgfdgfdgfdf"");
        }
    }

    var tagId = 0;
    var transactionList = [];

    //Function for client side validation
    function IsValidControl1() {
        var status = true;
        if (status == true) status = RequiredValue(""txtTagId"", ""Tag Id required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTagId"", ""Tag Id cannot contain only spaces."");
        return status;
    }

    //Function for Search Tag Status on search button click after filter on UI
    function SearchBlackListTransaction() {
        var objData = {
            TagID: $(""#txtTagId"").val(),
        };

        FindBlackListTagStatus(objData, ""/FasTag/TagStatus/FindBlackListTagStatus"");
    }



    BindTransactionview([], []); //null for first time page load Grid

    //Function for search Tag Status from SOLRIVIOBlackListTagD table
    function FindBlackListTagStatus(objData, url) {
        $.ajax({
            type: 'POST',
            url: url,
            contentType:");
            // jQuery form-encodes the nested object, so the server receives objData[TagID]=value.
            // Because dataType is json, Result is already parsed. An empty array satisfies Result
            // == "" (it converts to ""), so [] falls through to "No record found". reloadData runs
            // through the element's scope before transactionList is replaced. TextBoxFocus runs in
            // both branches.
            WriteLiteral(@" ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'objData': objData }),
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
                if (Result != """" && Result != ""[]"" ) {
                     $(""#divController"").show();
                    angular.element($('#divController')).scope().reloadData(Result);
                    transactionList = Result;
                }
                else {
                    Message(""No record found"", ""Alert"");
                } TextBoxFocus();
            },
            complete: function () { $(""#loader"").hide(); },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }


    //Function for Bind Grid View
    function BindTransactionview(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid");
            // Passing a dependency array to angular.module creates the module, and would replace
            // it if called again, so this function is meant to run once per page. The
            // stringify-and-parse round trip deep-copies plain JSON data. Columns holds a single
            // entry that is not used as a grid column; export reads its length.
            WriteLiteral(@""", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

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
                            { field: 'TagID', displayName: 'Tag ID', cellTemplate:");
            // The first five fields bind to properties of the search result rows. The two "Show"
            // fields hold no data: each cell template draws an icon whose ng-click passes
            // row.entity. Because the template declares ng-controller="TransactionCtrl", each icon
            // gets its own controller instance, and TagDetails or BlacklistDetails resolves on
            // that instance.
            WriteLiteral(@" '', enableColumnMenu: false, width: '18%' },
                            { field: 'Status', displayName: 'Status', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '7%' },
                            { field: 'EffectiveDate', displayName: 'Effective Date', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                            { field: 'SynchTime', displayName: 'Synch Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                            { field: 'ReasonCode', displayName: 'Reason Code', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'Show Transaction', displayName: 'Show Trxn Details', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""TagDetails(row.entity)"" title=""Click to view transaction details"" style=""color:#da910beb;font-size:24px;"" class=""fa ");
            WriteLiteral(@"fa-arrow-circle-right ng-scope""></span>', width: '20%' },
                            { field: 'Show Blacklist', displayName: 'Show Blacklist Details', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""BlacklistDetails(row.entity)"" title=""Click to view blacklist details"" style=""color:#da910beb;font-size:24px;"" class=""fa fa-arrow-circle-right ng-scope""></span>', width: '22%' },                          
                           // { field: 'Edit', displayName: 'Edit Details', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '<span ng-controller=""TransactionCtrl""  ng-click =""EditDetails(row.entity)"" title=""Click to edit Status and Reason Code"" style=""color:#da910beb;font-size:24px;"" class=""fa fa-edit ng-scope""></span>', width: '17%' },
                        ],

                        enableSorting: true,
                        //enableFiltering: true,
                        onRegisterApi: function (gridApi) {
      ");
            // reloadData is called from a jQuery AJAX callback, which runs outside Angular's
            // digest. $scope.$apply() is needed so the grid and the ng-if blocks see the new data.
            // Calling it from inside a digest would throw. The first assignment of users uses
            // concat, which makes a shallow copy of the initial array.
            WriteLiteral(@"                      $scope.grid1Api = gridApi;
                        }
                    };

                    $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;

                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.refresh = true;
                        $scope.$apply();
                    };

                    //Function for get tag details from Grid from selected row
                    $scope.TagDetails = function (row) {
                        try {
                            ShowTagDetails(transactionList, row);
                        } catch (e) {
                        }
                    }


                    //Function for get Blacklist file details from Grid from selected row
                    $scope.BlacklistDetails = function (row) {
                      ");
            // As with TagDetails, any exception from the lookup is caught and dropped, so a failed
            // click shows nothing. EditDetails saves the row's TagID in the page-level tagId
            // before building its form, because the Save request reads that global rather than the
            // row itself.
            WriteLiteral(@"  try {
                            ShowBlacklistDetails(transactionList, row);
                        } catch (e) {
                        }
                    }


                    //Function for edit Status and Reason Code from Grid from selected row
                    $scope.EditDetails = function (row) {
                        try {
                            $(""#divTransDtl"").empty();
                            tagId = row.TagID;
                            var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> Edit Details</legend> <div>

                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div class=""w3-col s4"">
                            <label>Status<span style=""color:red;"">*</span></label>
           ");
            // Status accepts one character and Reason Code up to nine. text-transform only changes
            // how the text looks; the Save handler uppercases the actual values before posting
            // them.
            WriteLiteral(@"             </div>
                        <div class=""w3-col s8"">
                            <input type=""text"" id=""txtStatus"" onkeypress=""validName(this,'Only characters allowed',event)"" style=""width: 127px;text-transform: uppercase;"" maxlength=""1"" />
                        </div>
                    </div>

                    <div class=""w3-col s4"">
                        <div class=""w3-col s5"">
                            <label>Reason Code<span style=""color:red;"">*</span></label>
                        </div>
                        <div class=""w3-col s5"">
                            <input type=""text"" id=""txtCode"" onkeypress=""validName(this,'Only characters allowed',event)"" style=""width: 127px;text-transform: uppercase;"" maxlength=""9"" />
                        </div>
                    </div>
                </div>

                <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save data"" style=""margin-left:522px;""><i class=""fa fa-floppy-o""></i>Save</button>`
        ");
            // Animating width and height with 'toggle' flips visibility: a hidden pop-up opens,
            // and a visible one closes. The click handler is bound to the #btnSave element just
            // appended. IsValidControl must pass before the request is sent with the uppercased
            // Status, Reason Code and saved tagId.
            WriteLiteral(@"                    $(""#divTransDtl"").animate({
                                bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                            });
                            table + ` </table></div></fieldset>`;
                            $(""#divTransDtl"").append(table);

                            //Method for Save Time on Save Button click in Pop-up.
                            $(""#btnSave"").on(""click"", function () {
                                if (IsValidControl() == true) {
                                    var status = $(""#txtStatus"").val().toUpperCase();
                                    var code = $(""#txtCode"").val().toUpperCase();
                                    $.ajax({
                                        type: 'POST',
                                        url: '/FasTag/TagStatus/SaveTagStatusCode',
                                        contentType: ""application/x-www-form-urlencoded; charset=");
            // On success the response is expected to be an array whose first item has status and a
            // Message in the form "text|Status,Code". For example, Message "Updated|B,02" shows
            // "Updated", then sets row.Status to "B" and row.ReasonCode to "02". The row is the
            // grid's own entity, so the cells change in place.
            WriteLiteral(@"utf-8"",
                                        dataType: ""json"",
                                        data: ({ 'status': status, 'code': code, 'tagId': tagId }),
                                        timeout: 1000000,
                                        async: true,
                                        beforeSend: function () { },
                                        success: function (Result) {
                                            if (Result[0].status == ""success"") {
                                                Message(Result[0].Message.split(""|"")[0], Result[0].status, 3000);
                                                $(""#txtStatus"").val("""");
                                                $(""#txtCode"").val("""");
                                                var res = Result[0].Message.split(""|"")[1];
                                                row.Status = res.split("","")[0];
                                                row.ReasonCode = res.split("","")[1];
 ");
            // After a successful save the pop-up is hidden and the inputs are cleared. On a
            // non-success status the whole Message is shown, without splitting on "|".
            // TextBoxFocus runs either way.
            WriteLiteral(@"                                               $http.post()
                                                    .then(function (response) {
                                                        row.Status = res.split("","")[0];
                                                        row.ReasonCode = res.split("","")[1];
                                                    });
                                                $(""#divTransDtl"").hide();
                                            }
                                            else {
                                                Message(Result[0].Message, Result[0].status, 3000);
                                            } TextBoxFocus();
                                        },
                                        complete: function () {
                                        },
                                        error: function (data, status, jqXHR) {
                                            Message(data[0].Message, da");
            // Export runs only after the user confirms in confirmDialog. It builds an HTML table
            // with inline styles, which is later saved under an .xls name. CurrentDate is
            // formatted with the "IN" locale for the "Printed Date" cell.
            WriteLiteral(@"ta[0].status, 4500);
                                        }
                                    });
                                }
                            });
                        } catch (e) {
                        }
                    }


                    //--Export button in grid view.
                    $scope.export = function (elem) {

                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
                                var ColumnCount = 1;
                                var tempColumn = [];
                                var TableHeading = $(""#heading"").html();
                                var result = `<style type=""text/css"">#ReportData table
                                               {background-color:#CCFFFF; border-collapsed:collapsed;}
                                               #ReportData table tr {text-align:left;}
 ");
            // TableHeading is taken from #heading's inner HTML, so the bold page title is copied
            // into the first header cell as markup.
            WriteLiteral(@"                                              #ReportData table td td{text-align:left;}
                                               #ReportData table caption{background-color:#CCFFFF;}
                                               </style>`;
                                //header
                                result += `<div id=""ReportData""><table><caption><b>DEMO STATION</b><br />Sample City<br />00000000</caption>`;
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:5px;'><td>${TableHeading}</td><td></td><td style='text-align:right;' colspan='4'>Printed By : Name</td><td style='text-align:right;' colspan='2'>Printed Date : ${CurrentDate.toLocaleString(""IN"")}</td > </tr>`;
                                result += `<tr>`;
                                result += `</tr>`;
                                //body

                                for (var i = 0; i < $scope.users");
            // Every row is walked using the keys of the first row, so all rows follow the first
            // row's property order. With Columns.length equal to 1, ColumnCount is 1 for the first
            // key and the check fails; for every later key it is 2 or more, so each exported row
            // skips its first property.
            WriteLiteral(@".length; i++) {
                                    ColumnCount = 1;
                                    result += `<tr>`;
                                    for (var key in $scope.users[0]) {
                                        //result += `<tr><td>${$scope.users[i].Columns[1].name}</td><td>${$scope.users[i].ShortName}</td><td>${$scope.users[i].ISDCode}</td><td>${$scope.users[i].AddedDate}</td></tr>`;
                                        if (ColumnCount != (Columns.length)) {
                                            if (key == ""Active"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>InActive</td>`; }
                                                else { result += `<td>Active</td>`; }
                                            }
                                            else if (key == ""IsApproved"") {
                                                if ($scope.users[i][key] == ""0"") { result += `<td>No</td>`; }
                     ");
            // For AddedBy a cell is written only when the value is "1"; any other value adds no td
            // to that row. All other values go through EscapeHtml before being placed between td
            // tags.
            WriteLiteral(@"                           else { result += `<td>Yes</td>`; }
                                            }
                                            else if (key == ""AddedBy"") {
                                                if ($scope.users[i][key] == ""1"") { result += `<td>Admin</td>`; }
                                            }
                                            else {
                                                result += `<td>${EscapeHtml($scope.users[i][key])}</td>`;
                                            }
                                        }
                                        ColumnCount++;
                                    }
                                    result += `</tr>`;
                                }
                                //footer
                                result += `<tr style='background-color:#93CDDD; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:18px; text-align:left'><td  colspan='8'>Total R");
            // The file name joins the heading text, a dd-mm-yyyy date and the local time. For
            // example, getDate() 5 and getMonth() 2 give "05-03-". Colons in a time such as
            // 10:15:30 become dots (10.15.30). Clicking the temporary anchor with a download
            // attribute saves the data URL as a file.
            WriteLiteral(@"ecords: ${$scope.users.length}</td></tr>`;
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
    ");
            // The pagination check runs once, when the controller instance is created, so it
            // reflects only the data present at that moment; reloadData does not repeat it.
            // ShowTagDetails stops at the first row with the same TagID, stores its index in
            // rowIndex (a match in the second row gives 1) and calls TransactionDtl. If nothing
            // matches, it does nothing.
            WriteLiteral(@"                    });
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




    //Function for Get Tag Details on Grid View Click by TagID Column
    var rowIndex;
    var newDataset;
    function ShowTagDetails(Dataset, row) {
        newDataset = Dataset;
        var i = 0;
        for (var i = 0; i < Dataset.length; i++) {
            if (Dataset[i].TagID == row.TagID) {
                rowIndex = i;
                TransactionDtl(row.TagID);
                break;
            }
        }
    }

    //Function for Get Blacklist File Details on Grid View Click by TagID Column
    function ShowBlacklistDet");
            // EscapeHtml replaces & first. If it ran later, the & inside an already produced &lt;
            // would turn into &amp;lt;. Every server value placed into pop-up HTML below passes
            // through it.
            WriteLiteral(@"ails(Dataset, row) {
        newDataset = Dataset;
        var i = 0;
        for (var i = 0; i < Dataset.length; i++) {
            if (Dataset[i].TagID == row.TagID) {
                rowIndex = i;
                BlacklistDtl(row.TagID);
                break;
            }
        }
    }


    //Function for encoding text for HTML output
    function EscapeHtml(value) {
        return String(value).replace(/&/g, ""&amp;"").replace(/</g, ""&lt;"").replace(/>/g, ""&gt;"").replace(/""/g, ""&quot;"").replace(/'/g, ""&#39;"");
    }

    //Function for Get Transaction details
    function TransactionDtl(tagID) {
        $.ajax({
            type: 'POST',
            url: ""/FasTag/TagStatus/ShowTransactionDtl"",
            data: ({ 'TagID': tagID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data.length != 0) {
                    $(""#divTransDtl"").empty();
                    var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to cl");
            // TransactionDtl posts only the TagID and draws one table row per returned item. The
            // CardID value fills the Tag ID column, and the lane number is prefixed with "Lane ".
            // replace with a string pattern swaps only the first "T", so "…T10:15:30" is shown as
            // "… 10:15:30".
            WriteLiteral(@"ose</span>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> Transaction Detail</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Transaction No</th>
                         <th>Lane ID</th>
                         <th>Date Time</th>
                         <th>Tag ID</th>
                         <th>Vehicle Number</th>
                         </tr>`

                    for (var rows = 0; rows < data.length; rows++) {
                        table = table + ` <tr style=""text-align:center;"">
                                            <td>` + EscapeHtml(data[rows][""FastagTransactionNumber""]) + ` </td>
                                            <td>` + ""Lane "" + EscapeHtml(data[rows][""LaneID""]) + ` </td>
                                            <td>` + EscapeHtml(data[rows][""TDateTime""].replace(""T"", "" "")) + ` </td>
                          ");
            // The pop-up is emptied and refilled before the toggle. If it is already open when
            // another row's icon is clicked, the new content is loaded but the toggle hides it.
            // When the request returns no rows, only the "No record found" message appears.
            WriteLiteral(@"                  <td>` + EscapeHtml(data[rows][""CardID""]) + ` </td>
                                            <td>` + EscapeHtml(data[rows][""VehicleNumber""]) + ` </td>
                                            </tr> `;
                    }
                    $(""#divTransDtl"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    table + ` </table></div></fieldset>`;
                    $(""#divTransDtl"").append(table);
                }
                else {
                    $(""#loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }




    //Function for Get Blacklist Tag details
    function BlacklistDtl(tagID) {
        $.ajax({
            type: 'POST',
            url: ""/FasTag/TagStatus/ShowBlackListDtl"",
            data: ({ 'TagID': tagID }),
            contentType: ""application/x-www-form-u");
            // The layout is chosen from the first returned item alone. A ReasonCode that is
            // neither null nor undefined selects the five-column table. A null or missing
            // ReasonCode selects the three-column table. Every row is then drawn with the layout
            // chosen for the first item.
            WriteLiteral(@"rlencoded; charset=utf-8"",
            dataType: ""json"",
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                $("".loader"").hide();
                if (data.length != 0) {

                    //Pop-up for ICD 2.4
                    if (data[0].ReasonCode != null) {
                        $(""#divBlacklistDtl"").empty();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divBlacklistDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</span>
                <legend>Blacklist Detail</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Tag ID</th>
                         <th>Status</th>
                         <th>BLHID</th>
                         <th>Reason Code</th>
                         ");
            // Status "A" is shown as "Added". Any other value, including null, is shown as
            // "Remove". EffectiveDate has its first "T" replaced with a space, so it reads as date
            // and time.
            WriteLiteral(@"<th>Effective Date</th>
                         </tr>`
                        for (var rows = 0; rows < data.length; rows++) {
                            table = table + ` <tr style=""text-align:center;"">
                                            <td>` + EscapeHtml(data[rows][""TagID""]) + ` </td>
                                            <td>` + (data[rows][""Status""] == ""A"" ? ""Added"" : ""Remove"") + ` </td>
                                            <td>` + EscapeHtml(data[rows][""BLHID""]) + ` </td>
                                            <td>` + EscapeHtml(data[rows][""ReasonCode""]) + ` </td>
                                            <td>` + EscapeHtml(data[rows][""EffectiveDate""].replace(""T"", "" "")) + ` </td>
                                            </tr> `;
                        }
                        $(""#divBlacklistDtl"").animate({
                            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                        });
     ");
            // This layout shows UpdatedTime in place of BLHID, Reason Code and Effective Date. It
            // uses the same empty, toggle and append sequence as the other pop-ups.
            WriteLiteral(@"                   table + ` </table></div></fieldset>`;
                        $(""#divBlacklistDtl"").append(table);
                    }

                    //Pop-up for ICD 2.5
                    else {
                        $(""#divBlacklistDtl"").empty();
                        var table = `</div><fieldset><span style=""float:right; color:red; font-weight:bolder;"">* Press Esc to close</span>
                <span class=""close"" onclick=""document.getElementById('divBlacklistDtl').style.display='none'"" style=""top:4%;"" title=""Close"">&times;</span>
                <legend>Blacklist Detail</legend> <div >
                <table style=""width:100%; "">
                         <tr>
                         <th>Tag ID</th>
                         <th>Status</th>
                         <th>Updated Time</th>
                         </tr>`
                        for (var rows = 0; rows < data.length; rows++) {
                            table = table + ` <tr style=""text-align:center;"">
    ");
            // The Status mapping here matches the five-column layout. An empty response shows "No
            // record found" and leaves the pop-up as it was.
            WriteLiteral(@"                                        <td>` + EscapeHtml(data[rows][""TagID""]) + ` </td>
                                            <td>` + (data[rows][""Status""] == ""A"" ? ""Added"" : ""Remove"") + ` </td>
                                            <td>` + EscapeHtml(data[rows][""UpdatedTime""].replace(""T"", "" "")) + ` </td>
                                            </tr> `;
                        }
                        $(""#divBlacklistDtl"").animate({
                            bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                        });
                        table + ` </table></div></fieldset>`;
                        $(""#divBlacklistDtl"").append(table);
                    }
                }
                else {
                    $(""#loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            }
        });
    }


    //for closing ShowTransactionDetails Pop up.
    $(function () {
");
            // Each pop-up has its own document-level keyup handler. Both run on every Escape
            // press, so whichever pop-ups are open close together. The check on e.which 27 covers
            // browsers that do not set e.key. IsValidControl checks Status before Reason Code and
            // stops at the first missing value.
            WriteLiteral(@"        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divTransDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });


    //for closing ShowBlaklist Pop up.
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divBlacklistDtl"").hide(400).animate({
                    duration: 1200
                }
                );
            }
        });
    });





    //Method for validation null value.
    function IsValidControl() {
        var status = true;
        if (status == true) {
            if (status == true) status = RequiredValue(""txtStatus"", ""Status required"");
            if (status == true) status = RequiredValue(""txtCode"", ""Reason code required"");
        }
        return status;
    }

</script>


<style>

    .close {
    ");
            // .close is placed absolutely at the top right of the pop-up that contains it.
            // #divTransDtl is styled in three separate blocks that the cascade merges; its
            // absolute position and z-index 100 keep it above the grid.
            WriteLiteral(@"    cursor: pointer;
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
        margin-top: -150px;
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

    #divBlacklistDtl {
        margin-top: -150px;
        padding: 15px;
        padding-top: ");
            // Unlike #divTransDtl, which grows with its content from a 100px minimum, the
            // blacklist pop-up has a fixed 75% height and scrolls vertically, so long blacklist
            // histories stay inside the window.
            WriteLiteral(@"18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
        overflow-y: scroll;
        height: 75%;
    }

    #divBlacklistDtl {
        animation-direction: reverse;
    }

    #divBlacklistDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        width: 50%;
        position: absolute;
        z-index: 100;
    }
</style>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are assigned by the framework when the page is
        /// activated, before ExecuteAsync runs. That is why their setters can stay private.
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
        /// This helper is the one ExecuteAsync uses to render the OnlineTagStatus partial into
        /// tab2. It is set up for this view's context before rendering begins.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
