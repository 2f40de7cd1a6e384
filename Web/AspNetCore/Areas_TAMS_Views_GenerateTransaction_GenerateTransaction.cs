/*
 * Renders the TAMS manual transaction entry page. ExecuteAsync writes fixed markup constants in
 * order and splices the session's ProjectTypeID into the script text between ScriptStart and
 * ScriptRest. In the browser, the operator picks an operation day, user, lane and shift, then a
 * journey type, vehicle class and receipt book; each choice narrows the next through server
 * lookups and fills the receipt range, fare and total. Add copies the form into a row of the
 * TempTID table, whose hidden cells hold every value. Save posts all rows except the header as
 * JSON to SaveReceiptTransaction, and a popup expands a row into one line per receipt number.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.AspNetCore.Mvc.Razor.Internal;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using System.Threading.Tasks;

namespace AspNetCore
{
    /// <summary>
    /// Page with an object model whose entire content lives in the string constants below. The five
    /// [RazorInject] properties at the end are filled before ExecuteAsync runs.
    /// </summary>
    public class Areas_TAMS_Views_GenerateTransaction_GenerateTransaction : RazorPage<object>
    {
        /// <summary>
        /// Table styling for the staging table and the popup. .fixTableHead lets its container
        /// scroll vertically, while position: sticky with top: 0 keeps header cells pinned. As a
        /// result, the heights set inline on those containers (127px and 270px) decide how many
        /// rows show before scrolling starts. Collapsed one-pixel borders outline every cell, and
        /// .tdWidth2 and .PopHeader give header cells a black background.
        /// </summary>
        private const string StyleMarkup = @"
<style type=""text/css"">
    .fixTableHead {
        overflow-y: auto;
        table-layout: fixed;
    }

        .fixTableHead thead th {
            position: sticky;
            top: 0;
        }

    table {
        border-collapse: collapse;
        width: 100%;
    }

    th, td {
        border-color: black;
        border: 0.2px solid;
    }

    .tdWidth2 {
        width: auto;
        background-color: #000000;
    }

    .PopHeader {
        background-color: #000000;
    }
</style>

";

        /// <summary>
        /// Opens the page: the divMessage/lblMessage alert box closed through Hide(), a title form
        /// holding only labels and the loader, and the layout edit controls. btnEditUI starts
        /// visible and btnResetUI starts hidden. It also adds an empty btnBackToList slot and the
        /// divTempParameters and showUIModal placeholders. It leaves div.q-container and
        /// div#MainDivRow open; EntryTableMarkup closes them, so the constants must be written in
        /// the order ExecuteAsync uses.
        /// </summary>
        private const string HeaderMarkup = @"<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <form action=""/"" method=""post"" id=""frmGenerateManualTransaction"" class="""">
                    <label class=""HeadTitle w3-margin-right""><strong>Transaction</strong></label><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                    <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                    <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
                </form>
            </div>
            <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            </div>
        </div>
    </div>
    <div id=""divTempParameters"" class=""0""></div>
    <div id=""showUIModal""></div>
    <div class=""row"" id=""MainDivRow"">
";

        /// <summary>
        /// Entry form in four rows. Header fields are day, user, lane and shift, with shift start
        /// and end times disabled and filled from the chosen shift. Next come journey type
        /// (ddlPaymentMode), class and book, with the book list starting disabled. Then come
        /// receipt from/to and count, and finally fare amount and fare total. Typing in either
        /// receipt field calls GetCountNumber, so count is to minus from plus one; from 101 to 150
        /// gives 50. txtHiddenReceiptNoTo holds the upper bound from GetReceiptNoFrom, and
        /// txtHiddenTokenNo, starting at 0, receives the shift token number from GetIsManual.
        /// </summary>
        private const string EntryFormMarkup = @"        <div class=""col-md-4"">
            <form method=""post"" id=""frmManualLaneReceipt"" class="""">
                <div class=""w3-container w3-row"">
                    <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
                </div>
                <div class=""w3-container"" id=""divLaneManualReceipt""></div>
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CountryName"">
                                    <div class=""w3-col s4"">
                                        <label>Operation Day</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""OperationDate"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""date"" id=""txtOperationDate"" class=""BtransDate header"" required autocomplete=""off"" autofocus />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere Currency"">
                                    <div class=""w3-col s4"">
                                        <label>User</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""Currency"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlUserId"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere Currency"">
                                    <div class=""w3-col s4"">
                                        <label>Lane</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""Currency"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlLaneId"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Shift</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlShiftId"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyValue"">
                                    <div class=""w3-col s4"">
                                        <label>Shift Start Time</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyValue"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""time"" id=""txtStartTime"" step=""1.0"" required disabled style=""background-color:#555;"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyValue"">
                                    <div class=""w3-col s4"">
                                        <label>Shift End Time</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyValue"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""time"" id=""txtEndTime"" step=""1.0"" required disabled style=""background-color:#555;"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <hr />
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Journey Type</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlPaymentMode"">
                                            <option>-SELECT-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Class Name</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlClassName"">
                                            <option>-SELECT-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Book No.</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlBookNo"" disabled>
                                            <option>-SELECT-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Receipt No. From</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtReceiptNoFrom"" maxlength=""10"" required disabled onkeyup=""GetCountNumber();"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Receipt No. To</label><span style=""color:red;"">*</span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtReceiptNoTo"" maxlength=""10"" required onkeyup=""GetCountNumber();"" />
                                        <input type=""hidden"" id=""txtHiddenReceiptNoTo"" disabled />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Count No.</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtReceiptCount"" maxlength=""10"" required disabled onkeyup=""GetFareTotal();"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Fare Amount</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtFareAmount"" maxlength=""10"" required disabled onchange=""GetFareTotal();"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>Fare Total</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtTotalFare"" maxlength=""10"" required disabled />
                                        <input type=""hidden"" id=""txtHiddenTokenNo"" disabled value=""0"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CurrencyType"">
                                    <div class=""w3-col s4"">
                                        <label>&nbsp;</label><span style=""color:red;""></span>
                                        <span class=""editIcon  fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <button type=""button"" id=""btnAdd"" class=""fa fa-bars"" style=""height:30px;"">Add</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

            </form>
";

        /// <summary>
        /// Staging table TempTID. Its thead row counts as one tr, so the script reads a tr count
        /// above 1 as staged entries and only then shows divBtnSave, which wraps the
        /// formActionButton placeholder. Each CreateTempTable row has four visible cells (class,
        /// journey type, total, count), then hidden cells from index 4 (day) to 23, then delete and
        /// view buttons. SaveReceiptTransaction reads cells 4 to 19 by position, so inserting a
        /// cell shifts every later field. The btnSave handler works because SaveReceiptTransaction
        /// collects the rows before the handler empties TempTBody.
        /// </summary>
        private const string EntryTableMarkup = @"            <div class=""fixTableHead"" style=""height: 127px;"">
                <table id=""TempTID"" style=""width:50%;"">
                    <thead>
                        <tr>
                            <th class=""tdWidth2"">Vehicle Class</th>
                            <th class=""tdWidth2"">Journey Type</th>
                            <th class=""tdWidth2"">Amount</th>
                            <th class=""tdWidth2"">No. of Transaction</th>
                            <th style=""width: 0px; background-color: #000000;"">Delete</th>
                            <th style=""width: 0px; background-color: #000000;"">View</th>
                        </tr>
                    </thead>
                    <tbody id=""TempTBody"" style=""text-align:center;""></tbody>
                </table>
            </div>

            <br />
            <div id=""divBtnSave"" class=""w3-row"" hidden>
                <div class=""w3-third w3-left"" style="""">
                    <div class=""w3-col s4"">
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
                </div>
            </div>

        </div>
    </div>
</div>

";

        /// <summary>
        /// Hidden detail view shown by btnView. tblPopupTempHead receives one summary row covering
        /// range, count, total, day, shift times, user, lane, shift, journey type, class and book.
        /// PopupTempTID lists one row per receipt number with a serial number from 1. The block
        /// must stay outside #MainDivRow, since OpenPopupForm hides that block while showing this
        /// one and ClosePopupForm reverses both.
        /// </summary>
        private const string PopupMarkup = @"<div class=""row"" id=""PopupDivRow"" hidden>
    <div class=""formPopup ui-grid-header"" id=""popupForm"" style=""width: 78%; margin-left: 18%;  margin-top: -34%; height: 400px; text-transform:none"">
        <form class=""formContainer"">
            <div class=""container"">
                <div class=""CloseForm"" id=""divClose"">
                    <span><a id=""ClosePopupID"" onclick=""ClosePopupForm()"" style=""margin-left: 98%; color: #ffffff;""><i class=""fa fa-close""></i></a></span>
                </div>
                <div id=""divCloseBody"" style=""width:100%; "">
                    <div style=""font-size:large;"">Transaction Details</div>
                    <div style=""margin-bottom:20px;"">
                        <table id=""tblPopupTempHead"">
                            <thead>
                                <tr>
                                    <td class=""PopHeader"">Receipt No. From</td>
                                    <td class=""PopHeader"">Receipt No. To</td>
                                    <td class=""PopHeader"">Count No.</td>
                                    <td class=""PopHeader"">Fare Total</td>
                                    <td class=""PopHeader"">Operation Day</td>
                                    <td class=""PopHeader"">Shift Start Time</td>
                                    <td class=""PopHeader"">Shift End Time</td>
                                    <td class=""PopHeader"">User ID</td>
                                    <td class=""PopHeader"">Lane</td>
                                    <td class=""PopHeader"">Shift</td>
                                    <td class=""PopHeader"">Journey Type</td>
                                    <td class=""PopHeader"">Vehicle Class</td>
                                    <td class=""PopHeader"">Book No.</td>
                                </tr>
                            </thead>
                        </table>
                    </div>

                    <div class=""fixTableHead"" style=""height: 270px;"">
                        <table id=""PopupTempTID"">
                            <thead>
                                <tr>
                                    <th class=""PopHeader"">Sl.No.</th>
                                    <th class=""PopHeader"">Receipt No.</th>
                                    <th class=""PopHeader"">Fare Amount</th>
                                    <th class=""PopHeader"">Operation Day</th>
                                    <th class=""PopHeader"">Lane</th>
                                </tr>
                            </thead>
                            <tbody id=""PopTempTBody""></tbody>
                        </table>
                    </div>
                </div>
            </div>
        </form>
    </div>
</div>

";

        /// <summary>
        /// Start of the ready handler. The day is set to today and the shift times are blanked.
        /// User and lane become select2 widgets, and receipt from/to and fare amount accept digits
        /// only through validNumber on keypress. Lanes come from active approved entries with
        /// LaneTypeID=1. Journey types come from payment means with IsFareReq=1 and
        /// PaymentMethod=1. The text ends inside an open string concatenation after ProjectTypeID=,
        /// so it is not valid JavaScript by itself and must be followed by the value and
        /// ScriptRest.
        /// </summary>
        private const string ScriptStart = @"<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentSystemDate();
        GetCurrentSystemTime();
        GetCurrentPageName(3);
        SetBlankTime([""txtStartTime"", ""txtEndTime""]);
        $(""#ddlUserId"").select2();
        $(""#ddlLaneId"").select2();
        $(""#txtReceiptNoFrom"").keypress(function (event) { validNumber(""txtReceiptNoFrom"", ""Only numeric values are allowed"", event); });
        $(""#txtReceiptNoTo"").keypress(function (event) { validNumber(""txtReceiptNoTo"", ""Only numeric values are allowed"", event); });
        $(""#txtFareAmount"").keypress(function (event) { validNumber(""txtFareAmount"", ""Only numeric values are allowed"", event); });
        FormSaveMode();
        $(""#btnBack"").hide();
        BindComboData(""ddlLaneId"", ""TollLaneID"", ""AliasName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1 AND LaneTypeID=1"", false, true);
        BindComboData(""ddlPaymentMode"", ""PaymentMeansID"", ""Description"", ""MPlazaPaymentMeans"", "" IsFareReq=1 AND PaymentMethod=1 AND Active=1 and isApproved=1 and ProjectTypeID="" +";

        /// <summary>
        /// Closes the concatenation opened in ScriptStart and holds the handlers. Leaving the date
        /// field rejects a future day, then GetFloatType decides the user list. For float, it lists
        /// users with an uncancelled, undeclared manual shift token that day; for nofloat, active
        /// users whose role needs a float; for show, it clears the user and reports the message. A
        /// shift option value splits on '-' into id, start and end, for example
        /// '2-06:00:00-14:00:00'. GetIsManual then posts day, user and shift id with async: false.
        /// A Float require or Shift require alert clears the shift; otherwise a positive data[0][1]
        /// becomes the token number.
        /// </summary>
        private const string ScriptRest = @"+"""");
        BindTwoColumn(""ddlClassName"", ""classId,SubClassID,description"", ""mclassessub"", ""Active=1 and isApproved=1 Order By SubClassOrder"");
        DisableDropdown([""ddlClassName"", ""ddlBookNo"", ""ddlLaneId"", ""ddlShiftId""]);
        DisableTextbox([""txtReceiptNoTo""]);
        $(""#ddlLaneId"").siblings().css(""background-color"", ""#555"");
        var tempDate = new Date($(""#txtOperationDate"").val());
        if (tempDate != '') {
            var curDate = SqlFormattedDate(tempDate);
        }

        // save record to server.
        $(""#btnSave"").on(""click"", function () {
            SaveReceiptTransaction();
            GetCurrentSystemDate();
            SetBlankTime([""txtStartTime"", ""txtEndTime""]);
            document.getElementById(""frmManualLaneReceipt"").reset();
            $('#TempTBody').empty()
            var TempTabRowCount = $(""#TempTID tr"").length;
            if (TempTabRowCount > 1) {
                $(""#divBtnSave"").show();
                $(""#btnCancelForm"").hide();
            }
            else {
                $(""#divBtnSave"").hide();
            }
            EnableDropdown([""ddlUserId"", ""ddlLaneId"", ""ddlShiftId""]);
            EnableTextbox([""txtStartTime"", ""txtEndTime"", ""txtOperationDate""]);

        });

        // change date.
        $(""#txtOperationDate"").on(""focusout"", function (e) {
            $(""#ddlUserId"").select2();
            var tempDate = new Date($(""#txtOperationDate"").val());
            var curDate = new Date();
            if (tempDate > curDate) {
                Message(""Transaction not allow in future date."", ""alert"", 5500);
                $(""#txtOperationDate"").focus();
            }
            else {
                if (tempDate != 'Invalid Date') {
                    var curDate = SqlFormattedDate(tempDate);
                    var findFloatType = GetData(""/TAMS/GenerateTransaction/GetFloatType"", { 'selectedDate':  curDate });
                    if (findFloatType[0].status == ""success"") {
                        if (findFloatType[0].Message == ""float"") {
                            BindComboData(""ddlUserId"", ""m.UserInfoID"", ""m.UserID"", ""tamsshifttokenh as sth INNER JOIN MUserInfo as m  ON m.UserInfoID = sth.UserInfoID INNER JOIN MUserRole as mr ON m.UserRoleID = mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 AND m.isApproved=1 AND cast(sth.TSTDateTime AS date)='"" + curDate + ""' AND sth.IsManual=1 AND sth.IsShiftTokenCancel=0 AND sth.IsCashupDeclared=0"", false, true);
                        }
                        else if (findFloatType[0].Message == ""nofloat"") {
                            BindComboData(""ddlUserId"", ""m.UserInfoID"", ""m.UserID"", ""tamsshifttokenh as sth INNER JOIN MUserInfo as m  ON m.UserInfoID = sth.UserInfoID INNER JOIN MUserRole as mr ON m.UserRoleID = mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 AND m.isApproved=1 AND mr.IsFloatRequired=1 AND m.active=1 AND mr.Active=1"", false, true);
                        }
                    }
                    else if (findFloatType[0].status == ""show"") {
                        $('#select2-ddlUserId-container').text('-SELECT-');
                        $('#ddlUserId').val(0);
                        Message(findFloatType[0].Message, ""alert"", 5500);
                        $(""#txtOperationDate"").focus();
                    }

                }
                else {
                    $(""#ddlUserId"").select2();
                }
            }

        });
        // change shift
        $(""#ddlShiftId"").on(""change"", function (e) {
            if (tempDate != 'Invalid Date') {
                if ($(""#ddlUserId"").val() != ""0"") {
                    if ($(""#ddlShiftId"").val() != ""0"") {
                        $(""#txtStartTime"").val(this.value.split(""-"")[1]);
                        $(""#txtEndTime"").val(this.value.split(""-"")[2]);
                        GetIsManual();
                    }
                    else {
                        SetBlankTime([""txtStartTime"",""txtEndTime""]);
                    }
                }
                else {
                    Message(""User id required"", ""alert"", 5500);
                    $(""#ddlShiftId"").val(0);
                    SetBlankTime([""txtStartTime"", ""txtEndTime""]);
                }

            }
        });
    });

    function GetIsManual() {
        var status = true;
        var OperationDay = $('#txtOperationDate').val();
        var UserID = $('#ddlUserId').val();
        var ShiftID = $('#ddlShiftId').val().split(""-"")[0];
        $.ajax({
            type: 'POST',
            url: '/TAMS/GenerateTransaction/GetIsManual/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'OperationDay': OperationDay, 'UserID': UserID, 'ShiftID': ShiftID }),
            async: false,
            success: function (data) {
                  if (status == true) {
                      if (data[0].status == ""alert"") {
                          if (data[0].Message == ""Float require"") {
                              Message(""Manual float required for user: "" + $('#select2-ddlUserId-container').text() + "" and shift: "" + $('#ddlShiftId option:selected').text() + """", ""alert"", 8500);
                          } else if (data[0].Message == ""Shift require"") {
                              Message(""Transaction not allow in shift: "" + $('#ddlShiftId option:selected').text(), ""alert"", 8500);
                          }

                          $(""#ddlShiftId"").val(0);
                          SetBlankTime([""txtStartTime"", ""txtEndTime""]);
                    status = false;
                }
                else if (data[0][1] > 0) {
                    $('#txtHiddenTokenNo').val(data[0][1]);
                }

                }
                else {
                    status = true;
                }

            },

            error: function () {
            }

        });
    }

    $(""#ddlUserId"").on('change', function () {
        $(""#ddlShiftId"").val(0);
        if ($(this).val() != ""0"") {
            BindShiftDetail(""ddlShiftId"", ""ShiftID, cast(cast(ShiftsStartTime as time) as char) as ShiftsStartTime, cast(cast(ShiftsEndTime as time) as char) as ShiftsEndTime, ShiftsType"", ""MOperationShift"", ""Active = 1 And IsApproved = 1 Order By ShiftID"", false, true);
            $(""#ddlLaneId"").removeAttr(""disabled"");
            $(""#ddlShiftId"").removeAttr(""disabled"");
        $(""#btnAdd"").show();
        $(""#btnSave"").show();
        var TempTabRowCount = $(""#TempTID tr"").length;
        if (TempTabRowCount > 1) {
            $(""#divBtnSave"").show();
            $(""#btnCancelForm"").hide();
        }
        else {
            $(""#divBtnSave"").hide();
            }
        } else {
            $(""#ddlLaneId"").attr(""disabled"", ""disabled""); $(""#ddlLaneId"").val(0); $('#select2-ddlLaneId-container').text('-SELECT-');
            $(""#ddlShiftId"").attr(""disabled"", ""disabled""); $(""#ddlShiftId"").val(0);
        }

    });



    // when vehicle class change.
    $(""#ddlClassName"").on('change', function () {
        if ($(this).val() != ""0"") {
            GetFareAmount();
            GetFareTotal();
            ResetTextbox([""txtReceiptNoFrom"", ""txtReceiptNoTo"", ""txtReceiptCount"", ""txtTotalFare""]);
            $('#ddlBookNo').removeAttr('disabled');
            var ClassID = $(""#ddlClassName"").val().split(""-"")[0];
            BindComboData(""ddlBookNo"", ""ManualBookID"", ""ManualBookNumber"", ""mlanemanualreceipt"", ""Active=1 And IsApproved=1 And ClassId="" + ClassID + ""  AND ReceiptNoTo > LastReceiptNo "");
        }
        else {
            DisableTextbox([""txtReceiptNoTo"",""txtFareAmount""]);
            $('#ddlBookNo').val(0);
            ResetTextbox([""txtReceiptNoFrom"", ""txtReceiptNoTo"", ""txtReceiptCount"", ""txtTotalFare""]);
            $('#ddlBookNo').attr('disabled',""disabled"");
        }
    });

    $(""#ddlPaymentMode"").on('change', function () {
        GetFareAmount();
        GetFareTotal();
    });

    $(""#ddlBookNo"").on('change', function () {
        EnableTextbox([""txtReceiptNoTo""]);
        if ($(this).val() == ""0"") { DisableTextbox([""txtReceiptNoFrom"",""txtReceiptNoTo""]); }
        var rowCount = $(""#TempTID tr"").length;
        var ClassID = """";
        var BookNo = """";
        var RcptNoTo = """";
        var NewClassID = $('#ddlClassName').val().split(""-"")[0];
        var NewBookNo = $(""#ddlBookNo :selected"").text();

        if (rowCount > 0) {
            var flag = false;
            $(""#TempTID tr"").each(function () {
                ClassID = $(this).find(""td:eq(11)"").text();
                BookNo = $(this).find(""td:eq(12)"").text();
                ClassID = ClassID * 1;
                BookNo = BookNo * 1;
                NewClassID = NewClassID * 1;
                NewBookNo = NewBookNo * 1;

                if (ClassID == NewClassID && BookNo == NewBookNo) {

                    RcptNoTo = $(this).find(""td:eq(14)"").text();
                    var RcptNoToPlusOne = RcptNoTo * 1;
                    $('#txtReceiptNoFrom').val('');
                    $(""#txtReceiptNoFrom"").val(RcptNoToPlusOne + 1);

                    flag = true;

                }
                if (flag == false) {
                    GetReceiptNoFrom();
                    ResetTextbox([""txtReceiptNoTo"", ""txtReceiptCount"",""txtTotalFare""]);
                }


            });
        }
    });

    // add button click.
    $(""#btnAdd"").on(""click"", function () {
        if (IsValidControl() == true) {
            CreateTempTable();
            $(""#ddlUserId"").siblings().css(""background-color"", ""#555"");
            $(""#ddlLaneId"").siblings().css(""background-color"", ""#555"");
            $(""#txtOperationDate"").attr(""disabled"", ""disabled"");
            $(""#ddlUserId"").attr(""disabled"", ""disabled"");
            $(""#ddlLaneId"").attr(""disabled"", ""disabled"");
            $(""#ddlShiftId"").attr(""disabled"", ""disabled"");
            DisableTextbox([""txtReceiptNoTo""]);
            DisableDropdown([""ddlClassName"",""ddlBookNo""]);
            $('#ddlPaymentMode').val(0);
            $('#ddlClassName').val(0);
            $('#ddlBookNo').val(0);
            ResetTextbox([""txtReceiptNoFrom"", ""txtReceiptNoTo"", ""txtReceiptCount"", ""txtFareAmount"",""txtTotalFare""]);
            GetIsManual();
        }


        var TempTabRowCount = $(""#TempTID tr"").length;
        if (TempTabRowCount > 1) {
            $(""#divBtnSave"").show();
            $(""#btnCancelForm"").hide();
        }
        else {
            $(""#divBtnSave"").hide();
        }

    });

    $(""#ddlPaymentMode"").on('change', function (e) {
        if ($(this).val() == ""0"") {
            DisableDropdown([""ddlClassName"", ""ddlBookNo""]);
            DisableTextbox([""txtReceiptNoTo"", ""txtReceiptNoFrom"", ""txtReceiptCount"", ""txtFareAmount"",""txtTotalFare""]);

        } else {
            EnableDropdown([""ddlClassName""]);
        }

    });
    $(""#txtReceiptNoTo"").keyup(function (e) {
        if (parseInt($('#txtReceiptNoTo').val()) >= parseInt($('#txtReceiptNoFrom').val())) {
            GetFareTotal();
            var HRNoTo = $('#txtHiddenReceiptNoTo').val();
            if (parseInt($('#txtReceiptNoTo').val()) > parseInt($('#txtHiddenReceiptNoTo').val())) {
                Message(""To receipt number should not greater than "" + HRNoTo + "" "", ""Alert"");
                $('#txtReceiptNoTo').val($('#txtHiddenReceiptNoTo').val());
                $('#txtReceiptCount').val(0);
                $('#txtTotalFare').val(0);
                GetCountNumber();
                GetFareTotal();
                return false;
            }
            else {
                $(""#btnAdd"").show();
            }
            if ($.trim($(""#txtReceiptNoTo"").val()) == """") {
                $('#txtReceiptCount').val('');
                $('#txtTotalFare').val('');
            }
        } else {
            $('#txtTotalFare').val(0);
            $('#txtReceiptCount').val(0);
            $('#txtTotalFare').val(0);
        }
    });

    function SaveReceiptTransaction() {
        var TTArray = new Array();
        $(""#TempTID tr"").each(function () {
            var TTArraydtls =
            {
                OperationDay: $(this).find('td').eq(4).text(),
                UserID: $(this).find('td').eq(5).text(),
                LaneID: $(this).find('td').eq(6).text(),
                ShiftID: $(this).find('td').eq(7).text(),
                StartTime: $(this).find('td').eq(8).text(),
                EndTime: $(this).find('td').eq(9).text(),
                PaymentMode: $(this).find('td').eq(10).text(),
                ClassID: $(this).find('td').eq(11).text(),
                BookNo: $(this).find('td').eq(12).text(),
                ReceiptNoFrom: $(this).find('td').eq(13).text(),
                ReceiptNoTo: $(this).find('td').eq(14).text(),
                ReceiptCount: $(this).find('td').eq(15).text(),
                FareAmount: $(this).find('td').eq(16).text(),
                FareTotal: $(this).find('td').eq(17).text(),
                UserInfoID: $(this).find('td').eq(18).text(),
                SubClassID: $(this).find('td').eq(19).text(),
                ShiftTokenNo: $(""#txtHiddenTokenNo"").val()
            };
           TTArray.push(TTArraydtls);
        });

        var ss = TTArray;
        var jsondatas = ss.splice(1);

        $.ajax({
            type: 'POST',
            url: ""/TAMS/GenerateTransaction/SaveReceiptTransaction"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""text"",
            data: { ""jsondatas"": JSON.stringify(jsondatas) },
            beforeSend: function () { $("".loader"").show(); },
            success: function (data) {
                data = JSON.parse(data);
                Message(data[0].Message, data[0].status, 4500);
                GetCurrentSystemDate();
                SetBlankTime([""txtStartTime"", ""txtEndTime""]);
                $(""#select2-ddlUserId-container"").text(""-SELECT-"");
                $(""#select2-ddlLaneId-container"").text(""-SELECT-"");
                DisableDropdown([""ddlLaneId"", ""ddlShiftId""]);
            },
            complete: function () {
                $("".loader"").hide();
            },
            error: function () {
            }
        });
    }

    // delete record from table.
    function btnDelete(datas) {

        confirmDialog(""Do you want to delete this record ? It will delete all it's respective vehicle class."", (ans) => {
            result = ans;
            if (result) {
                var rowCount = $(""#TempTID tr"").length;
                var ClassID = """";
                var table;
                if (rowCount > 0) {
                    var classid = datas.classList[1];
                    $(""tr[class="" + classid + ""]"").remove();
                }

                var TempTabRowCount = $(""#TempTID tr"").length;
                if (TempTabRowCount == 1) {
                    $(""#divBtnSave"").hide();
                    $(""#txtOperationDate"").removeAttr(""disabled"");
                    DisableDropdown([""ddlLaneId"", ""ddlShiftId""]);
                    GetCurrentSystemTime();
                    $(""#ddlUserId"").siblings().css(""background-color"", """");
                    $(""#ddlUserId"").removeAttr(""disabled"");
                    $('#select2-ddlLaneId-container').text('-SELECT-');
                    $('#select2-ddlUserId-container').text('-SELECT-');
                    $('#ddlUserId').val(0);
                    SetBlankTime([""txtStartTime"", ""txtEndTime""]);

                }
                else {
                    $(""#divBtnSave"").show();
                }
            }
        });
    }

    function btnView(datas) {
        var RNFrom = $(datas).closest('tr').find('.RNFrom').text();
        var RNTo = $(datas).closest('tr').find('.RNTo').text();
        var RCount = $(datas).closest('tr').find('.RCount').text();
        var FAmount = $(datas).closest('tr').find('.FAmount').text();
        var FTotal = $(datas).closest('tr').find('.FTotal').text();
        var ODay = $(datas).closest('tr').find('.ODay').text();
        var STime = $(datas).closest('tr').find('.STime').text();
        var ETime = $(datas).closest('tr').find('.ETime').text();
        var UInfoID = $(datas).closest('tr').find('.UID').text();
        var LDisp = $(datas).closest('tr').find('.LDisp').text();
        var SDisp = $(datas).closest('tr').find('.SDisp').text();
        var PMDisp = $(datas).closest('tr').find('.PMDisp').text();
        var VCDisp = $(datas).closest('tr').find('.VCDisp').text();
        var BNo = $(datas).closest('tr').find('.BNo').text();

        OpenPopupForm(RNFrom, RNTo, RCount, FAmount, FTotal, ODay, STime, ETime, UInfoID, LDisp, SDisp, PMDisp, VCDisp, BNo);
    }

    function OpenPopupForm(RNFrom, RNTo, RCount, FAmount, FTotal, ODay, STime, ETime, UInfoID, LDisp, SDisp, PMDisp, VCDisp, BNo) {
        $('#PopupDivRow').show();
        $('#MainDivRow').hide();
        document.getElementById(""popupForm"").style.display = ""block"";
        var CreatePopupTempTable = $('#PopupTempTID');
        $(""#tblPopupTempHead .trRowRemove"").empty();
        var diff = RNTo - RNFrom + 1;
        var rows = """";
        var sl = 1;
        var rfromsl = 0;
        rows = rows + `<tr class=""trRowRemove"" style=""text-align:center;""><td>` + RNFrom + `</td> <td>` + RNTo + `</td> <td>` + RCount + `</td> <td>` + FTotal + `</td> <td>` + getFormattedDate(ODay) + `</td> <td>` + STime + `</td> <td>` + ETime + `</td> <td>` + UInfoID + `</td> <td>` + LDisp + `</td> <td>` + SDisp + `</td> <td>` + PMDisp + `</td> <td>` + VCDisp + `</td> <td>` + BNo + `</td>  </tr>`
        $('#tblPopupTempHead').append(rows);

        rows = """";
        for (var i = 0; i < diff; i++) {

            var slno = sl + i;
            var rfromslno = rfromsl + i;
            //Create Popup Temp Table
            rows = rows + `<tr  style=""text-align:center;""><td>` + slno + `</td> <td>` + (RNFrom * 1 + rfromslno) + `</td>  <td>` + FAmount + `</td>  <td>` + getFormattedDate(ODay) + `</td>   <td>` + LDisp + `</td></tr>`
        }
        CreatePopupTempTable.append(rows);
    }

    function ClosePopupForm() {
        $(""#PopTempTBody"").empty();
        $('#PopupDivRow').hide();
        $('#MainDivRow').show();
        document.getElementById(""popupForm"").style.display = ""none"";
    }

    function CreateTempTable() {
        //Used For Display Only  Start
        var MOPDisp = $(""#ddlPaymentMode :selected"").text();
        var AmountDisp = $('#txtTotalFare').val();
        var NoOfTransectionDisp = $('#txtReceiptCount').val();
        var LaneDisp = $(""#ddlLaneId :selected"").text();
        var ShiftDisp = $(""#ddlShiftId :selected"").text();
        var PaymentModeDisp = $(""#ddlPaymentMode :selected"").text();
        var VClassDisp = $(""#ddlClassName :selected"").text();
         //Used For Display Only  End
        var OperationDay = $('#txtOperationDate').val();
        var UserID = $(""#ddlUserId :selected"").text();
        var LaneID = $('#ddlLaneId').val();
        var ShiftID = $('#ddlShiftId').val().split(""-"")[0];
        var StartTime = $('#txtStartTime').val();
        var EndTime = $('#txtEndTime').val();
        var PaymentMode = $('#ddlPaymentMode').val();
        var ClassID = $('#ddlClassName').val().split(""-"")[0];
        var BookNo = $(""#ddlBookNo :selected"").text();
        var ReceiptNoFrom = $('#txtReceiptNoFrom').val();
        var ReceiptNoTo = $('#txtReceiptNoTo').val();
        var ReceiptCount = $('#txtReceiptCount').val();
        var FareAmount = $('#txtFareAmount').val();
        var FareTotal = $('#txtTotalFare').val();
        var UserInfoID = $('#ddlUserId').val();
        var SubClassID = $('#ddlClassName').val().split(""-"")[1];

        var TempTable = $('#TempTID');
        //Create Temp Table
        var Row = $('<tr class=' + ClassID + '><td>' + VClassDisp + '</td><td>' + MOPDisp + '</td>  <td>' + AmountDisp + '</td>  <td>' + NoOfTransectionDisp + '</td> <td class=""ODay"" hidden>' + OperationDay + '</td> <td class=""UID"" hidden>' + UserID + '</td> <td class=""LID"" hidden>' + LaneID + '</td> <td class=""SID"" hidden>' + ShiftID + '</td> <td class=""STime"" hidden>' + StartTime + '</td> <td class=""ETime"" hidden>' + EndTime + '</td> <td class=""PMode"" hidden>' + PaymentMode + '</td> <td class=""CID"" hidden>' + ClassID + '</td> <td class=""BNo"" hidden>' + BookNo + '</td> <td class=""RNFrom"" hidden>' + ReceiptNoFrom + '</td> <td class=""RNTo"" hidden>' + ReceiptNoTo + '</td> <td class=""RCount"" hidden>' + ReceiptCount + '</td> <td class=""FAmount"" hidden>' + FareAmount + '</td> <td class=""FTotal"" hidden>' + FareTotal + '</td> <td class=""UInfoID"" hidden>' + UserInfoID + '</td> <td class=""SubCID"" hidden>' + SubClassID + '</td> <td class=""LDisp"" hidden>' + LaneDisp + '</td> <td class=""SDisp"" hidden>' + ShiftDisp + '</td> <td class=""PMDisp"" hidden>' + PaymentModeDisp + '</td> <td class=""VCDisp"" hidden>' + VClassDisp + '</td> <td>' + ""<button id='btnDelete' onClick='btnDelete(this);' class='btnDelete    "" + ClassID + ""' style='background-color:transparent; border-color:transparent;'><span class='fa fa-trash' style='color: red;'></span></button>"" + '</td> <td>' + ""<button id='btnView' onClick='btnView(this);' class='btnView' style='background-color:transparent; border-color:transparent;'><span class='fa fa-eye' style='color: aliceblue;'></button>"" + '</td></tr>');
        TempTable.append(Row);
    }

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtOperationDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }

    function GetCurrentSystemTime() {
        var today = new Date();
    }

    function GetShiftTime() {
        var ShiftID = $(""#ddlShiftId"").val().split(""-"");
    }

    function GetReceiptNoFrom() {
        var BookID = $(""#ddlBookNo"").val();
        $.ajax({
            type: 'POST',
            url: '/TAMS/GenerateTransaction/GetReceiptNoFrom/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'BookID': BookID }),
            async: false,
            success: function (data) {
                if (data.length != 0) {
                    var rectNo = parseInt(data[0]);
                    $(""#txtReceiptNoFrom"").val(rectNo);

                    var RTo = parseInt(data[0][1]);
                    $(""#txtHiddenReceiptNoTo"").val(RTo);
                }
                else {
                    $(""#txtReceiptNoFrom"").val("""");
                }
            },
            error: function () {
            }
        });
    }

    function GetFareAmount(){
        var OperationDay = $(""#txtOperationDate"").val();
        var PaymentModeID = $(""#ddlPaymentMode"").val();
        var ClassID = $(""#ddlClassName"").val().split(""-"")[0];
        var SubClassID = $(""#ddlClassName"").val().split(""-"")[1];

        $.ajax({
            type: 'POST',
            url: '/TAMS/GenerateTransaction/GetFareAmount/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'PaymentModeID': PaymentModeID, 'ClassID': ClassID, 'SubClassID': SubClassID, 'OperationDay': OperationDay}),
            async: false,
            success: function (data) {
                if (data.length != 0) {
                    $(""#txtFareAmount"").val(data[0]);
                }
                else {
                    $(""#txtFareAmount"").val("""");
                }
            },
            error: function () {
            }
        });
    }

    function GetFareTotal() {
        var txtReceiptCount = document.getElementById('txtReceiptCount').value;
        var txtFareAmount = document.getElementById('txtFareAmount').value;

        if (txtReceiptCount == """" || txtReceiptCount == 0) {
            txtReceiptCount = 0;
        }

        if (txtFareAmount == """" || txtFareAmount == 0) {
            txtFareAmount = 0;
        }

        var result = parseInt(txtReceiptCount) * parseInt(txtFareAmount);
        if (!isNaN(result)) {
            document.getElementById('txtTotalFare').value = result;
        }
    }

    function GetCountNumber() {
        var txtReceiptNoFrom = document.getElementById('txtReceiptNoFrom').value;
        var txtReceiptNoTo = document.getElementById('txtReceiptNoTo').value;

        if (txtReceiptNoFrom == """" || txtReceiptNoFrom == 0) {
            txtReceiptNoFrom = 0;
        }

        if (txtReceiptNoTo == """" || txtReceiptNoTo == 0) {
            txtReceiptNoTo = 0;
        }

        var result = parseInt(txtReceiptNoTo) - parseInt(txtReceiptNoFrom) + 1;
        if (!isNaN(result)) {
            document.getElementById('txtReceiptCount').value = result;
        }
    }

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOperationDate"", ""Operation day required"");
        if (status == true) status = RequiredDropdown(""ddlUserId"", ""User required"");
        if (status == true) status = RequiredDropdown(""ddlLaneId"", ""Lane  required"");
        if (status == true) status = RequiredDropdown(""ddlShiftId"", ""Shift required"");
        if (status == true) status = RequiredDropdown(""ddlPaymentMode"", ""Journey type required"");
        if (status == true) status = RequiredDropdown(""ddlClassName"", ""Class name required"");
        if (status == true) status = RequiredDropdown(""ddlBookNo"", ""Book no. required"");
        if (status == true) status = RequiredValue(""txtReceiptNoTo"", ""Receipt no. to required"");
        if (status == true) status = RequiredValue(""txtFareAmount"", ""Fare amount required"");

        var txtFareAmount = $('#txtFareAmount').val();
        var txtTotalFare = $('#txtTotalFare').val();
        if (status == true) {
            if (txtFareAmount == ""0"" || txtFareAmount == """") {
                Message(""Invalid Fare Amount"", ""Alert"");
                $(""#txtFareAmount"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
        if (status == true) {
            if (txtTotalFare == ""0"" || txtTotalFare == """") {
                Message(""Invalid Total Fare"", ""Alert"");
                $(""#txtTotalFare"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        var RNoFrom = $(""#txtReceiptNoFrom"").val();
        var RNoTo = $(""#txtReceiptNoTo"").val();
        if (parseInt(RNoTo) < parseInt(RNoFrom)) {
            Message(""Receipt number to should greater than receipt number from."", ""alert"",5500);
            $(""#txtReceiptNoTo"").effect(""shake"", ""slow"");
            return false;
        }
        return status;
    }

</script>

<script src=""https://cdnjs.cloudflare.com/ajax/libs/select2/4.0.13/js/select2.min.js""></script>";

        /// <summary>
        /// Writes the page in a fixed order: styles, header, entry form, staging table, popup, then
        /// the script in two parts around the session value. The order matters for two reasons: the
        /// markup constants open and close shared div elements across their boundaries, and the
        /// script text is split in the middle of a JavaScript expression. Nothing is awaited, so
        /// the method finishes synchronously and returns a completed task.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Selects the shared layout that wraps this body. Razor applies it after ExecuteAsync
            // finishes, so its position among the writes does not change the output.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The sticky header rule needs .fixTableHead containers with a fixed height, which the
            // staging and popup markup set inline.
            WriteLiteral(StyleMarkup);
            // Opens div.q-container and #MainDivRow, which stay open through the next two writes.
            WriteLiteral(HeaderMarkup);
            // Entry form inside the first column. IsValidControl checks day, user, lane, shift,
            // journey type, class, book, receipt to and fare amount in a chain, each step running
            // only while the previous ones passed, so only the first missing field is reported. It
            // then rejects a fare amount or total that is 0 or blank. It also separately rejects a
            // 'to' number below 'from', shaking the field and returning false even if everything
            // else passed. Choosing a class fetches its fare and lists only books whose
            // ReceiptNoTo is above LastReceiptNo.
            WriteLiteral(EntryFormMarkup);
            // Staging table and save area; its trailing divs close the column, #MainDivRow and the
            // page container. SaveReceiptTransaction builds one object per tr in TempTID,
            // including the thead row, whose lookups find no td and yield empty strings. splice(1)
            // cuts out everything from index 1 onward, and that part is what gets posted: with two
            // staged rows, the three objects become a two-item JSON array. Every row takes its
            // shift token number from txtHiddenTokenNo rather than from a cell.
            WriteLiteral(EntryTableMarkup);
            // Popup written after the container closes. OpenPopupForm reads the clicked row's
            // hidden cells by class name and adds one receipt row per number in the range. For 101
            // to 105, diff is 5 and rows 1 to 5 show receipts 101 to 105, each with the single
            // fare amount, day and lane. ClosePopupForm empties PopTempTBody and swaps the
            // visibility of the popup and #MainDivRow back.
            WriteLiteral(PopupMarkup);
            // First part of the script, ending inside the journey type filter expression, so only
            // the ProjectTypeID value may be written between it and ScriptRest. Two change
            // handlers are bound to ddlPaymentMode. One refetches the fare amount and total. The
            // other disables the class and book lists and the number fields when the value is 0,
            // and enables the class list otherwise. jQuery runs them in binding order.
            WriteLiteral(ScriptStart);
            // Writes the session's ProjectTypeID into the JavaScript source. GetInt32 returns null
            // when the key is absent, and the cast boxes that to a null object, so ?? substitutes
            // the text null. With a value of 5, the script reads "...ProjectTypeID=" + 5 +"",
            // giving the filter ...ProjectTypeID=5; with no session value, it becomes
            // ...ProjectTypeID=null. The value is an int, so Write's HTML encoding leaves it
            // unchanged.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // Rest of the script. Picking a book scans the staged rows. A row with the same class
            // id (hidden cell 11) and book number (cell 12) sets the next 'from' to that row's
            // 'to' (cell 14) plus one, so 150 gives 151. Before such a match, GetReceiptNoFrom
            // fetches the start and the upper bound. A typed 'to' above that bound is replaced by
            // the bound. Fare total is parseInt(count) times parseInt(fare), with blanks read as
            // 0, so 51 × 40 = 2040. Delete removes every row carrying the clicked class id; once
            // only the header remains, the day and user unlock.
            WriteLiteral(ScriptRest);
        }

        /// <summary>
        /// [RazorInject] properties are set by the view activator before ExecuteAsync runs; the
        /// private setters keep page code from reassigning them.
        /// </summary>
        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        /// <summary>
        /// URL helper for the current request, injected the same way.
        /// </summary>
        [RazorInject]
        public IUrlHelper Url { get; private set; }

        /// <summary>
        /// Helper for invoking view components from the page.
        /// </summary>
        [RazorInject]
        public IViewComponentHelper Component { get; private set; }

        /// <summary>
        /// JSON helper for serializing values into page output.
        /// </summary>
        [RazorInject]
        public IJsonHelper Json { get; private set; }

        /// <summary>
        /// HTML helper typed to object, matching this page's RazorPage&lt;object&gt; model type.
        /// </summary>
        [RazorInject]
        public IHtmlHelper<object> Html { get; private set; }
    }
}
