/*
 * Renders the manual cashup page as one HTML response: a style block, an AngularJS grid of pending
 * cashup records with a plaza selector and search box, a hidden declaration panel, and a script
 * block that drives both. The script loads the list on page load, fills the panel's containers
 * from server calls, and saves a declaration. It keys each record through an underscore-joined
 * string held in element ids and in the class attribute of #divWidthdrawlDenomination. A save
 * posts denomination counts and online payment rows, then requests a report whose name depends on
 * the operation type and on a flag taken from the user's session.
 */
namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.ModelBinding;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Localization;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;
    using Newtonsoft.Json;
    using System.Data;
    using System.Security.Principal;
    using Microsoft.Extensions.Configuration.Json;
    using System.Net.Mail;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;

    /// <summary>
    /// Ties this page class to the view path it renders, with a SHA1 checksum of that view's
    /// content, so Razor hosting can match the class to the view file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e00e87be4e24ca8aef3ab2b117e01e0fa6c4485a", @"/Areas/TAMS/Views/ManualCashup/Index.cshtml")]
    public class Areas_TAMS_Views_ManualCashup_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one pass, strictly in the order the Write calls appear, so the
        /// HTML, CSS and script text come out exactly in that sequence. Nothing is awaited, which
        /// is why the async-without-await warning is switched off around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
    // Wraps everything written below inside the shared layout page.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // Page-level CSS for tables, search box and information windows; colours come partly
            // from CSS custom properties such as --q-sidebar and --q-green.
            WriteLiteral(@"<style type=""text/css"">
    table {
        border: none !important;
        margin-top: 10px;
        width: 100%;
        border-collapse: collapse;
        border-left: none;
        border-right: none;
        background-color: transparent;
        color: #FFF;
        text-align: left;
    }

        table tr {
            border-bottom: solid 0.5px grey;
        }

            table tr:first-child {
                background-color: #222;
                padding: 5px;
                border-bottom: gray solid 1px;
                border-top: #aaa solid 1px;
            }

            table tr:hover {
                background-color: var(--q-sidebar);
                cursor: pointer;
            }

            table tr th {
                margin-bottom: 5px;
            }

            table tr td input[type=text], input[type=password] {
                width: 100px;
                height: 20px;
            }

    #divUserDetail span {
        color: var(--q-green");
            // Continues the previous literal mid-declaration: the last write ended with
            // "var(--q-green" and this one starts with ");", so the browser receives the single
            // rule "color: var(--q-green);".
            WriteLiteral(@");
        font-size: 16px;
        font-style: italic;
        margin-right: 30px;
    }

    input[type=search] {
        width: 80px; /*background-image: url('searchicon.png');*/ /*background-position: 10px 10px;*/
        background-repeat: no-repeat;
        -webkit-transition: width 0.4s ease-in-out;
        transition: width 0.4s ease-in-out;
    }

        input[type=search]:focus {
            width: 100%;
        }

    input[type=checkbox]:hover {
        cursor: pointer;
    }

    #divOnlinePaymentDetail {
        max-height: 280px;
        overflow: scroll;
    }

    #divOnlineDetailTotal {
        border-bottom: solid .5px gray;
    }

    .DivInformationCloseButton {
        cursor: pointer;
        font-size: 20px;
    }

    .InformationWindow {
        max-height: 280px;
        overflow: auto;
        overflow-y: auto;
    }
</style>
<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class");
            // The list view lives inside the uigridApp/uigridCtrl AngularJS scope. The plaza
            // select starts hidden with a single -SELECT- option. The search box is bound to
            // searchText and calls refreshData on every change.
            WriteLiteral(@"=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:40%;top:100px; display:block;"">
                <select ng-controller=""uigridCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
            </div>
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong></strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <div id=""divSearchUser"">
");
            // The ui-grid element exists only while gridOptions.data has rows, otherwise the
            // watermark div is shown. That is why later script checks that
            // angular.element('#myGrid')[0] is defined before touching the grid's scope.
            WriteLiteral(@"                            </div>
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
");
            // Closes the list view and opens #addEditData, the hidden declaration panel that the
            // list view is swapped out for when a record is opened.
            WriteLiteral(@"                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"" class=""w3-animate-left"">
        <div class=""heading"">
            <div class=""w3-row"">
                <div class=""w3-col s4"">
                    <form method=""post"" id=""frmMenualCashup""");
            // With zero attribute values the prefix and suffix are written back to back, so the
            // form tag ends up with an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 5212, "\"", 5220, 0);
            EndWriteAttribute();
            // Heading of the declaration panel with the edit, update and reset layout icons. The
            // Back to List link navigates to the list route instead of toggling panels.
            WriteLiteral(@">
                        <label class=""HeadTitle w3-margin-right""><strong>Cashup Declaration</strong></label>
                        <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                        <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit btnEditUI fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                        <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
                    </form>
                </div>
                <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
                    <span><a href=""/TAMS/ManualCashup"">< Back to List</a></span>
                </div>
            </div>
        </div>

        <!-- model contents ----------------------------->
        <div id=""showU");
            // Empty containers that the script fills. #divUserSummaryDetail receives the
            // operation-date/shift/float row, and #divOnlinePaymentDetail receives the online
            // payment table whose DataRow rows are saved. #divWidthdrawlDenomination holds
            // #tblWidthdrawlDenomination, whose text inputs are the counts read on save and
            // cleared on reset. Its class attribute doubles as the record key.
            WriteLiteral(@"IModal""></div>
        <!-------------------------------------------------------- -->

        <div id=""divReportContainer""></div>
        <div id=""divPlazaDenomination"" class=""w3-hide""> </div>
        <div id=""divUserSummaryDetail""><div></div> </div><br /> <hr class=""line"" />
        <div id=""divOnlinePaymentDetail"" style=""display:none;""> </div>
        <div id=""divOnlinePaymentDetailSummary"" class=""w3-container""> </div>
        <div class=""w3-padding-small"" id=""divOnlineDetailTotal""></div>
        <div class=""w3-padding-small divDinominationTotal"" id=""divDinominationTotal""> Denomination Total = <span id=""lblDinominationTotal""></span></div>
        <div><span>Enter denomination for cashup amount</span></div>
        <div id=""divWidthdrawlDenomination"">   </div>
        <br />
        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <b");
            // Save button; its click is wired through the btnSave class in the ready handler, not
            // through an onclick attribute.
            WriteLiteral("utton type=\"button\" id=\"btnSave\" class=\"btnSave \"");
            // Empty title attribute, written the same way as the form's class.
            BeginWriteAttribute("title", " title=\"", 7318, "\"", 7326, 0);
            EndWriteAttribute();
            // Reset button. Its type="reset" restores form defaults, and a click handler also
            // blanks every denomination input through ResetCashupDeclForm.
            WriteLiteral("><i class=\"fa fa-floppy-o\"></i>Save</button>\r\n                    <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm \"");
            // Empty title attribute for the Reset button.
            BeginWriteAttribute("title", " title=\"", 7455, "\"", 7463, 0);
            EndWriteAttribute();
            // Back to list reloads the whole page, which discards any panel state. The script then
            // runs immediately, before the DOM ready event. It fetches the full list with the
            // "1=1" filter and binds it to the grid with the same column index list the plaza
            // change handler passes later. IsGerParam is declared here and only gets its session
            // value inside the ready handler.
            WriteLiteral("><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                    <button type=\"button\" id=\"btnBack\" class=\"btnBack\" style=\"background-color:transparent;color:grey;border-color:grey;\" onclick=\"window.location.reload()\">Back to list</button>\r\n                </div>\r\n            </div>\r\n            <div class=\"w3-third\">\r\n                <div class=\"w3-col s4 \"> &nbsp;    </div>\r\n                <!-- <div class=\"w3-col s8  w3-padding divDinominationTotal\" id=\"divDinominationTotal\"> Dinomination Total = <span id=\"lblDinominationTotal\"></span></div>-->\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    // for Gernal Parameter NH2\r\n    var IsGerParam = \"\";\r\n    var records = GetData(\"/TAMS/ManualCashup/GetList\", \"1=1\", false);\r\n    BindGridview(records, [1, 2, 3, 7, 8, 11, 12, 13, 14], \"cashup\");");
            // On DOM ready the handlers run in this order: Reset wiring, page name lookup, plaza
            // list into #divSelectCloseTollPlaza, currency denominations, the close-tolling grid,
            // and finally the session flag assignment.
            WriteLiteral(@"
    $(document).ready(function () {
        $(""#btnCancelForm"").on(""click"", function () { ResetCashupDeclForm();});
        GetCurrentPageName();
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        ShowCurrencyDenomination(2);
        ShowCloseTollingGrid();
         // Session for NH2.
        IsGerParam= ");
       // Emits the session value as raw script text after HTML encoding, so it becomes a
       // JavaScript expression. A stored "1" produces IsGerParam= 1; and later satisfies
       // IsGerParam == 1. A missing key produces IsGerParam= null; so the statement stays valid.
       Write(Context.Session.GetString("IsNH_2_Configuration") ?? "null");
            // On a plaza change, a non-zero value asks the grid scope to reload the list for that
            // plaza. The grid is shown only if the reloaded users list is non-empty and its first
            // entry has a ProjectID. Choosing 0, or having no grid element, hides the grid.
            WriteLiteral(@";
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {
            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/ManualCashup/GetList"", [1, 2, 3, 7, 8, 11, 12, 13, 14], [""cashup""]);
                    if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                        angular.element(document.getElementById('myGrid')).show();
                    } else {
                        angular.element(document.getElementById('myGrid')).hide();
                    }

                } else {
                    angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }
            if (angular.element(document.getElementById('myGrid'))");
            // Final guard after any plaza change: when the grid element exists but the scope's
            // users list is empty, the grid is hidden. The handler then wires Save and lets the
            // Escape key (key "Escape" or code 27) fade out #divShowInformation.
            // SaveCashupProcessDetail builds the header from the record key in the denomination
            // div's class plus "_" and the float token number, then collects each non-empty
            // denomination input. The denomination value is the third underscore part of the
            // input's id.
            WriteLiteral(@"[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();

                }
            }
        });

        $("".btnSave"").on(""click"", function () { SaveCashupProcessDetail(); });
        $(function () {
            $(document).on(""keyup"", function (e) { if (e.key === ""Escape"" || e.which == 27) { $(""#divShowInformation"").hide(400).animate({ duration: 1200 }); } });
        });
    });
    function SaveCashupProcessDetail() {
        var cashupHeader = $(""#divWidthdrawlDenomination"").attr(""class"");
        cashupHeader += (""_"" + $(""#lblShiftTokenNo"").text());
        var footer = [];
        var headerValue = [];
        var tamscashupBankDetail = [];
        $(""#tblWidthdrawlDenomination  input[type=text]"").each(function () {
            if (this.value != """" || this.value == ""0"") {
                var amt = parseFloat(this.id.split(""_"")[2]);
    ");
            // Each filled input becomes one footer row, with descriptive fields taken from the
            // four underscore parts of its name. CDAmount is value times count: an id ending
            // "_500" with the value 3 gives 1500. Bank rows are read by cell position from the
            // online payment table. Cell 0 is the running # counter, so eq(1) is the first record
            // field and eq(14) the fourteenth, which means the field order of the online payment
            // records must not change. Header, footer JSON and bank JSON go to
            // SaveUpdateCashupDetail in a single call.
            WriteLiteral(@"            var sShiftFooter =
                {
                    DenoShortDesc: this.name.split(""_"")[0], DeniminationID: this.name.split(""_"")[1],
                    CurrencyTypeID: this.name.split(""_"")[2], CurrencyType: this.name.split(""_"")[3], Count: parseInt(this.value), CDAmount: (amt * parseFloat(this.value))
                };
                footer.push(sShiftFooter);
            }
        });

        $(""#divOnlinePaymentDetail  #tblOnlinePaymentDetails  tr[class='DataRow']"").each(function () {
            var bankdetail =
            {
                ProjectID: $(this).find('td').eq(1).text(), PlazaID: $(this).find('td').eq(2).text(), PMethodID: $(this).find('td').eq(6).text(), BAmount: $(this).find('td').eq(14).text()
            };
            tamscashupBankDetail.push(bankdetail);
        });

       var queryStatus = SaveDataMultipleTable(""/TAMS/ManualCashup/SaveUpdateCashupDetail"", 1, false, cashupHeader, JSON.stringify(footer), JSON.stringify(tamscashupBankDetail));
     ");
            // The report step runs only when the save returns status 1. An "error" result asks
            // whether to fetch the report again, and either answer closes #myModal.
            WriteLiteral(@"   // var queryStatus = 1;
        if (queryStatus == 1) {
            
            $(""#tblWidthdrawlDenomination  input[type=text]"").each(function () { this.value != """"; $(""#divShowInformation"").hide(400).animate({ duration: 1200 }); });
            var status = DisplayCashupReport();
            if (status == ""error"") {
                confirmDialog(""Re-fetching the cashup report again?"", (ans) => {
                    if (ans) {
                        $(""#myModal"").hide();
                        ReGenerateCashReport();
                    }
                    else
                        $(""#myModal"").hide();
                });
            }
            else {
                $(""#myModal"").hide();
            }
        }
    }


    function ReGenerateCashReport() {
        var status = DisplayCashupReport();
        if (status == ""error"") {
            confirmDialog(""Re-fetching the cashup report again?"", (ans) => {
                if (ans) {
                    $(""#myModal""");
            // ReGenerateCashReport calls itself on every confirmed retry, so retries continue
            // until the report does not return "error" or the user declines. CashupProcess sends
            // the record key to SaveCashupDetail. On "alert" it shows the message for 3000 ms. On
            // "success" it stores the key as the class of #divWidthdrawlDenomination, which is
            // where the save and report functions later read it, and switches from the list panel
            // to the declaration panel. ShowCashupList rebuilds a plain table of pending cashups
            // from the same list endpoint, with headings taken from the first record's keys.
            WriteLiteral(@").hide();
                    $(""#myModal"").hide();
                    ReGenerateCashReport();
                }
                else
                    $(""#myModal"").hide();
            });
        }
        else {
            $(""#myModal"").hide();
        }
    }

    //#region Now this  code is not in use .
    function CashupProcess(details) {
        var records = GetDataSummary(""/TAMS/ManualCashup/SaveCashupDetail"", details, 0, false);
        if (records.status == ""alert"") { Message(records.Message, records.status, 3000); }
        else if (records.status == ""success"") { $(""div #divWidthdrawlDenomination"").addClass(details); $(""#viewGridData"").hide(); $(""#addEditData"").show(); FormSaveMode(); }
    }

    function ShowCashupList() {
        var records = GetData(""/TAMS/ManualCashup/GetList"", ""1=1"", false);
        $(""#divManualCashupUsers"").empty(); $(""#divSearchUser"").show();
        var count = 1;
        if (records.length > 0) {
            var columnHeading = [];
      ");
            // Headings insert a space before every capital letter and trim, so PlazaID becomes
            // "Plaza I D". Each row's key joins PlazaID, TCUserID, ShiftID, Date and OperationNO
            // with underscores.
            WriteLiteral(@"      var columnName = [];
            var table = document.createElement(""TABLE""); table.id = ""tblManualCashupUsers"";
            var row, cell;
            for (var key in records[0]) { columnHeading.push(key); columnName.push(key.replace(/([A-Z])/g, ' $1').trim()); }
            row = table.insertRow(-1);
            cell = row.insertCell(-1); cell.innerHTML = '#';
            for (var i in columnName) {
                if (i >= 0) { cell = row.insertCell(-1); cell.innerHTML = columnName[i]; }
            }
            cell = row.insertCell(-1); cell.innerHTML = 'View'; cell = row.insertCell(-1); cell.innerHTML = 'Cashup';
            $(records).each(function () {
                var recordID = this.PlazaID + ""_"" + this.TCUserID + ""_"" + this.ShiftID + ""_"" + this.Date + ""_"" + this.OperationNO;
                row = table.insertRow(-1);
                cell = row.insertCell(-1); cell.innerHTML = count++;
                for (var i in columnHeading) {
                    if (i >= 0) { cell = ro");
            // The view and cashup icons carry the key in their ids with the prefixes lblview_ and
            // lbl_. With lbl_, splitting on "_" gives plaza at index 1, user at 2, shift at 3 and
            // date at 4, which is the layout DisplayCashupReport relies on. Counting from 1 with #
            // as column 1, the nth-child selector hides columns 2, 3, 4 and 8, that is record
            // fields 1, 2, 3 and 7, in every table on the page that matches.
            WriteLiteral(@"w.insertCell(-1); cell.innerHTML = this[columnHeading[i]]; }
                }

                cell = row.insertCell(-1); cell.innerHTML = '<i id=""lblview_' + recordID + '"" style=""color:var(--q-yellow);font-size:22px;"" class=""fa fa-eye"" onclick=""ViewCashupProcess(this.id)"" title=""Click here view cashup ""></i>';
                cell = row.insertCell(-1); cell.innerHTML = '<i id=""lbl_' + recordID + '"" style=""color:var(--q-green);font-size:26px;"" class=""fa fa-money"" onclick=""CashupProcess(this.id)"" title=""Click here for cashup""></i>';
            });
            var dvTable = document.getElementById(""divManualCashupUsers"");
            dvTable.appendChild(table);
            $('#tblManualCashupUsers').first().prepend('<caption style=""text-align: left;"">Total Cashup Pending</caption>');
            $('td:nth-child(2),th:nth-child(2),td:nth-child(3),th:nth-child(3),td:nth-child(4),th:nth-child(4),td:nth-child(8),th:nth-child(8)').hide();
        } else {
            $(""#divManualCashupUsers"").html(`<di");
            // An empty list shows the watermark text and hides the user search container.
            WriteLiteral(@"v class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>`);
            $(""#divSearchUser"").hide();
        }
    }

    //////////function ViewCashupProcess(recordDetail) {
    //////////    var cashupDetail = GetData(""/TAMS/ManualCashup/GetLaneDetail"", { 'recordID': recordDetail }, false);
    //////////    if (cashupDetail.length > 0) {
    //////////         $(""#divShowInformation"").animate({  left: '100px', transform: 'toggle',  width: '90%',  height: 'toggle',  top:'100px',   duration: 1200  });
    //////////        ShowInformationTable(cashupDetail, ""divShowInformation"", ""tblShowInformation"", ""Login Detail"");
    //////////    } else {

    //////////    }
    //////////}
    //#endregion


    // Append the div with the live time span

    function updateLiveTime() {
        let now = new Date();
        //  let formattedDateTime = now.toLocaleString();
        let formattedDateTime = now.toLocaleString('en-GB', { hour12: true, })");
            // The clock renders en-GB 12-hour time with am/pm upper-cased and refreshes every
            // second. It writes into #Currentdt, which appears only after ViewOnlinePaymentDetail
            // has appended the summary row; before that the update touches no element.
            // ViewOnlinePaymentDetail turns the key's fourth underscore part into a shift letter:
            // "1" gives A, "2" gives B, and any other value gives C.
            WriteLiteral(@".replace(/\b(am|pm)\b/g, match => match.toUpperCase());
        $(""#Currentdt"").text(formattedDateTime);
    }
    updateLiveTime();
    setInterval(updateLiveTime, 1000);
    function ViewOnlinePaymentDetail(recordDetail) {
        let shiftValue = """";
        let shiftCode = recordDetail.split(""_"")[3];

        if (shiftCode == ""1"") {
            shiftValue = ""A"";
        } else if (shiftCode == ""2"") {
            shiftValue = ""B"";
        } else {
            shiftValue = ""C"";
        }
        $(""#divUserSummaryDetail"").append(`
    <div class=""w3-row w3-padding-small"">
        <div class=""w3-col s2 w3-padding-small w3-round w3-margin-right"">
            <span>Operation Date :</span>
            <span class=""w3-right"" style=""color:var(--q-green);""> ${getFormattedDate(recordDetail.split(""_"")[4])} </span>
        </div>
        <div class=""w3-col s2 w3-padding-small w3-round w3-margin-right"">
            <span>Shift :</span>
            <span class="""" style=""color:var(--q-green);"">${");
            // The summary row is appended rather than replacing content, and it creates the
            // #lblShiftTokenNo and #Currentdt targets used elsewhere. The online payment details
            // are then fetched for the same key and the detail container is cleared first.
            WriteLiteral(@"shiftValue}</span>
        </div>
        <div class=""w3-col s2 w3-padding-small w3-round w3-margin-right"">
            <span>Float No :</span>
            <span id=""lblShiftTokenNo"" class="""" style=""color:var(--q-green);""></span>
        </div>
        <div class=""w3-col s4 w3-padding-small w3-round"">
            <span>Current Date & Time: </span>
            <span id=""Currentdt"" class="""" style=""color:var(--q-green);""></span>
        </div>
    </div>
`);
        var getAllRecords = GetData(""/TAMS/ManualCashup/GetOnlinePaymentDetails"", { 'recordID': recordDetail }, false);
        var records = [];
        $(""#divOnlinePaymentDetail"").empty();
        $(""#divOnlinePaymentDetail"").removeAttr(""class"");
        var amountTotal = 0;
        var columnHeading = []; var columnName = []; var count = 1;
        if (getAllRecords.length > 0) {
           // $(""#lblShiftTokenNo"").text(getAllRecords[0].ShiftTokenNo);
            var tableClassID = getAllRecords[0].ProjectID + ""_"" + getAllRecords[0].P");
            // The detail div's class is set to ProjectID_PlazaID_Date_TCUserID_ShiftTokenNo from
            // the first fetched record. Only records with IsOnlinePayment equal to 1 are kept, and
            // the table columns follow the first kept record's key order.
            WriteLiteral(@"lazaID + ""_"" + getAllRecords[0].Date + ""_"" + getAllRecords[0].TCUserID + ""_"" + getAllRecords[0].ShiftTokenNo;
            $(""#divOnlinePaymentDetail"").attr(""class"", tableClassID);
            $(getAllRecords).each(function () {
                if (this.IsOnlinePayment == 1) { records.push(this); }
            });
            if (records.length > 0) {

                var table = document.createElement(""TABLE""); table.id = ""tblOnlinePaymentDetails"";
                var row, cell;
                for (var key in records[0]) { columnHeading.push(key); columnName.push(key.replace(/([A-Z])/g, ' $1').trim()); }
                row = table.insertRow(-1);
                cell = row.insertCell(-1); cell.innerHTML = '#';
                for (var i in columnName) {
                    if (i >= 0) { cell = row.insertCell(-1); cell.innerHTML = columnName[i]; }
                }

                $(records).each(function () {
                    row = table.insertRow(-1); row.className = ""DataRow"";
       ");
            // Rows get the DataRow class so the save routine can find them. amountTotal sums
            // parseFloat(Amount) over the kept rows. The hide selector drops columns 2 to 6 and
            // 15. Column 15 is the cell the save routine reads as eq(14), so the BAmount source
            // stays in the DOM but is hidden.
            WriteLiteral(@"             cell = row.insertCell(-1); cell.innerHTML = count++;
                    for (var i in columnHeading) {
                        if (i >= 0) { cell = row.insertCell(-1); cell.innerHTML = this[columnHeading[i]]; }
                    }
                    amountTotal += parseFloat(this.Amount);
                });
                var dvTable = document.getElementById(""divOnlinePaymentDetail"");
                dvTable.appendChild(table);
                $('#tblOnlinePaymentDetails').first().prepend('<caption style=""text-align: left;"">Online Payment Detail</caption>');
                $(""#divOnlinePaymentDetail"").append(""<h2 style='font-family: Oswald; font-size: 16px; letter-spacing: .5px;text-align:right;color:var(--q-green);'>Online payment total = "" + amountTotal + ""</h2>"");
                $('#tblOnlinePaymentDetails td:nth-child(2), #tblOnlinePaymentDetails td:nth-child(3), #tblOnlinePaymentDetails td:nth-child(4), #tblOnlinePaymentDetails td:nth-child(5),#tblOnlinePaymentDetails td:n");
            // With no online rows, the summary and total areas are hidden and amountTotal stays 0.
            WriteLiteral(@"th-child(6), #tblOnlinePaymentDetails td:nth-child(15)').hide();

            } else {
                // $(""#divOnlinePaymentDetail"").append(""<h2 style='font-family: Oswald; font-size: 20px; letter-spacing: .5px;'> Online transaction detail not found. </h2>"");
                $(""#divOnlinePaymentDetailSummary"").hide(); $(""#divOnlineDetailTotal"").hide();
            }
        } else {

        }

        var getAllRecordsSummary = GetData(""/TAMS/ManualCashup/GetOnlinePaymentDetailsSummary"", { 'recordID': recordDetail }, false);
        if (getAllRecordsSummary.length > 0) {
            $(""#divOnlinePaymentDetailSummary"").empty(); $(""#divOnlinePaymentDetailSummary"").append(""<div> Online Payment Detail </div>"");
            $(getAllRecordsSummary).each(function () {
                $(""#divOnlinePaymentDetailSummary"").append(`<div class=""w3-col s2 w3-card w3-border  w3-padding-small  w3-round  w3-margin-right""><span> ` + this.Payment + `</span><span  class=""w3-badge w3-right"" style=""color:var(--q-g");
            // One card per summary record showing Payment and Amount. The total line reuses
            // amountTotal from the detail rows, not a sum of the cards. The float token number
            // from GetTokenNo fills #lblShiftTokenNo only when it is not null, and that is the
            // value the save header appends.
            WriteLiteral(@"reen);""> ` + this.Amount + `</span> </div>`);
            });
            $(""#divOnlineDetailTotal"").show(); $(""#divOnlineDetailTotal"").html(""<span style='color:var(--q-green);font-size:16px;'>Online Payment Total : "" + amountTotal + ""</span>"");
        } else {
            $(""#divOnlinePaymentDetailSummary"").hide(); $(""#divOnlineDetailTotal"").hide();
            // $(""#divOnlinePaymentDetailSummary"").append(""<h2 style='font-family: Oswald; font-size: 20px; letter-spacing: .5px;'> Online transaction detail not found. </h2>"");
        }
        var tokenNo = GetData(""/TAMS/ManualCashup/GetTokenNo"", ""1=1"", false);
        if (tokenNo != null) {
            $(""#lblShiftTokenNo"").text(tokenNo);
        }

    }

    function DisplayCashupReport() {

        var result = """";
        $(""#divDinominationTotal"").hide();
        var sendParametersValue = $('#divWidthdrawlDenomination').attr(""class"").split(""_"");    // lbl_1_TCB01_2_2021-01-30_0_undefined_6;
        var GetParametersResult = GetData(""");
            // Splits the class of #divWidthdrawlDenomination on "_" and sends parts 2 and 4 as
            // user and date, and parts 3 and 1 parsed as integers for shift and plaza. A null
            // response shows the shift float alert and returns "error". Otherwise the page opacity
            // and pointer events are restored. A currentProjectTypeID that is not above zero also
            // shows an alert and returns "error" before any parameter is added.
            WriteLiteral(@"/TAMS/ManualCashup/GetTokenDetailForReport"", { 'userid': sendParametersValue[2], 'shiftid': parseInt(sendParametersValue[3]), 'currentdate': sendParametersValue[4], 'plazaID': parseInt(sendParametersValue[1]) }, false);
          if (GetParametersResult != null) {
              var parameter = [];
             // $(""body"").css(""opacity"", ""0""); $(""body"").css(""pointerEvents"", ""block"");
              $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            if (currentProjectTypeID > 0) {
                parameter.push({ Param: ""ProjectTypeID"", Value: parseInt(currentProjectTypeID), DbType: ""int32"" });
            } else {
                Message(""Could not found project type"", ""alert"", 4500);
                result = ""error"";
                return result;


              }
              var currentPageName = $(""#heading"").text().replace(""List"", """");
            parameter.push({ Param: ""ProjectID"", Value: parseInt(GetParametersResult[0].ProjectID), DbType: ""int32"" });
            ");
            // Report parameters are typed name/value pairs built from the first token record, with
            // ReportType fixed to "Cashup".
            WriteLiteral(@"parameter.push({ Param: ""PlazaID"", Value: parseInt(GetParametersResult[0].PlazaID), DbType: ""int32"" });
            parameter.push({ Param: ""OperationMonth"", Value: (GetParametersResult[0].OperationMonth), DbType: ""datetime"" });
            parameter.push({ Param: ""UserName"", Value: (GetParametersResult[0].Userid), DbType: ""string"" });
            parameter.push({ Param: ""FloatTokenNo"", Value: (GetParametersResult[0].TokenNo), DbType: ""int64"" });
              parameter.push({ Param: ""ReportType"", Value: (""Cashup""), DbType: ""string"" });
              //if (GetParametersResult[0].OperationTypeID == 3) {
              //    result = GenerateReport(""Cashup"", parameter, currentPageName, false);
              //} else if (GetParametersResult[0].OperationTypeID == 6) {
              //    result = GenerateReport(""CashupSWB"", parameter, currentPageName, false);
              //} else if (GetParametersResult[0].OperationTypeID == 1) {
              //    result = GenerateReport(""Cashup"", parameter, currentP");
            // Report choice by OperationTypeID: 3 and 1 use Cashup_NH2 when IsGerParam == 1 and
            // Cashup otherwise, 6 uses CashupSWB, and 2 uses CashupPOS. Any other type generates
            // nothing and returns the empty string, which the save flow treats as success because
            // it only tests for "error".
            WriteLiteral(@"ageName, false);
              //}

              if (GetParametersResult[0].OperationTypeID == 3) {
                  if (IsGerParam == 1) {
                      result = GenerateReport(""Cashup_NH2"", parameter, currentPageName, false);
                  }
                  else {
                      result = GenerateReport(""Cashup"", parameter, currentPageName, false);
                  }
              } else if (GetParametersResult[0].OperationTypeID == 6) {
                  result = GenerateReport(""CashupSWB"", parameter, currentPageName, false);
              }
              else if (GetParametersResult[0].OperationTypeID == 2) {
                  result = GenerateReport(""CashupPOS"", parameter, currentPageName, false);
              }
              else if (GetParametersResult[0].OperationTypeID == 1) {
                  if (IsGerParam == 1) {
                      result = GenerateReport(""Cashup_NH2"", parameter, currentPageName, false);
                  }
                  else {
");
            // ResetCashupDeclForm blanks every denomination input and hides the denomination total
            // over 400 ms.
            WriteLiteral(@"                      result = GenerateReport(""Cashup"", parameter, currentPageName, false);
                  }
               //   $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
              }
              $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            return result;
        }
        else {
            Message(""Could not found the shift float"", ""alert"", 4500);
            return ""error"";
        }

    }
    function ResetCashupDeclForm() {
        $(""#tblWidthdrawlDenomination  input[type=text]"").each(function () { this.value = """"; $(""#divDinominationTotal"").hide(400); });
    }

</script>



");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are assigned when the page is activated, before
        /// ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed HTML helper for this page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
