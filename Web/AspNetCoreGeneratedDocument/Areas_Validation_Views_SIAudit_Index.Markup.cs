/*
 * Renders the SI audit page as ordered HTML and script pieces, with the page writing values into
 * the gaps between them. The markup holds a filter form (date range, transaction and vehicle
 * numbers, lane, class, payment, shift and plaza lists), a result table, a detail panel and a
 * hidden field for the chosen transaction. The script sets page-wide variables and defines
 * SIAuditSearch, which posts the filters to SIAudit/GetGridList and rebuilds the table. Clicking a
 * row calls GetSIAuditDetail, which stores its transaction number, posts to
 * SIAudit/GetTrxnDtlByNo, shows the reply and passes it to SIAuditFillForm.
 */
using Microsoft.AspNetCore.Mvc.Razor.Internal;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace AspNetCoreGeneratedDocument
{
    // The rest of the compiled SI audit page (Areas_Validation_Views_SIAudit_Index.cs): the
    // helper Razor injects into it and the markup pieces it writes in order. Empty pieces are
    // places where the page has nothing between two writes.
    internal sealed partial class Areas_Validation_Views_SIAudit_Index
    {
        /// <summary>
        /// Razor sets this helper when it activates the page, and the private setter keeps other
        /// code from replacing it.
        /// </summary>
        [RazorInject]
        public IHtmlHelper<object> Html { get; private set; }
    }

    /// <summary>
    /// The parts are written in numeric order. Pieces that stop inside an open tag or after an '='
    /// leave the next write to add attributes or a value before the following part closes it.
    /// </summary>
    internal static class SIAuditIndexMarkup
    {
        internal const string Part01 = "\r\n<div class=\"container-fluid\" id=\"divSIAudit\">\r\n";
        internal const string Part02 = "<div class=\"card mb-3\">\r\n<div class=\"card-header\"><h5>SI Audit</h5></div>\r\n";
        /// <summary>
        /// The form tag stays open here, so whatever is written before Part04's '&gt;' becomes
        /// attributes of the form.
        /// </summary>
        internal const string Part03 = "<form id=\"frmSIAuditSearch\"";
        internal const string Part04 = ">\r\n";
        internal const string Part05 = "<div class=\"row\">";
        internal const string Part06 = "<div class=\"col-md-3\"><label for=\"txtStartDate\">From</label>";
        /// <summary>
        /// A datetime-local input gives its value as yyyy-MM-ddTHH:mm. SIAuditSearch swaps the 'T'
        /// for a space before sending it.
        /// </summary>
        internal const string Part07 = "<input type=\"datetime-local\" id=\"txtStartDate\" class=\"form-control form-control-sm\"";
        internal const string Part08 = " /></div>\r\n<div class=\"col-md-3\"><label for=\"txtEndDate\">To</label><input type=\"datetime-local\" id=\"txtEndDate\" class=\"form-control form-control-sm\"";
        internal const string Part09 = " /></div>\r\n";
        /// <summary>
        /// The field starts at 0, and SIAuditSearch also sends 0 when it is cleared, so an empty
        /// box never posts an empty transaction number.
        /// </summary>
        internal const string Part10 = "<div class=\"col-md-3\"><label for=\"txtHTransactionNumber\">Transaction no.</label><input type=\"number\" id=\"txtHTransactionNumber\" class=\"form-control form-control-sm\" value=\"0\"";
        internal const string Part11 = " /></div>\r\n<div class=\"col-md-3\"><label for=\"txtVehicleNumber\">Vehicle no.</label><input type=\"text\" id=\"txtVehicleNumber\" class=\"form-control form-control-sm\"";
        internal const string Part12 = " /></div>\r\n</div>\r\n";
        internal const string Part13 = "<div class=\"row\">";
        /// <summary>
        /// The lane, class, payment and shift selects each start with one 'All' option of value 0.
        /// That matches the '0' SIAuditSearch sends when nothing is selected.
        /// </summary>
        internal const string Part14 = "<div class=\"col-md-3\"><label for=\"ddlLane\">Lane</label><select id=\"ddlLane\" class=\"form-control form-control-sm\"";
        internal const string Part15 = "><option value=\"0\" selected>All</option></select></div>\r\n";
        internal const string Part16 = "";
        internal const string Part17 = "";
        internal const string Part18 = "";
        internal const string Part19 = "";
        internal const string Part20 = "";
        internal const string Part21 = "";
        internal const string Part22 = "<div class=\"col-md-3\"><label for=\"ddlSubClass\">Class</label><select id=\"ddlSubClass\" class=\"form-control form-control-sm\"";
        internal const string Part23 = "><option value=\"0\" selected>All</option></select></div>\r\n<div class=\"col-md-3\"><label for=\"ddlPaymentMeans\">Payment</label><select id=\"ddlPaymentMeans\" class=\"form-control form-control-sm\"";
        internal const string Part24 = "><option value=\"0\" selected>All</option></select></div>\r\n<div class=\"col-md-3\"><label for=\"ddlShift\">Shift</label><select id=\"ddlShift\" class=\"form-control form-control-sm\"";
        /// <summary>
        /// Unlike the other lists, the plaza select has no 'All' option, and its value is sent as
        /// it stands. The search button is type="button", so clicking it only runs SIAuditSearch
        /// and never submits the form.
        /// </summary>
        internal const string Part25 = "><option value=\"0\" selected>All</option></select></div>\r\n</div>\r\n"
            + "<div class=\"row\"><div class=\"col-md-3\"><label for=\"ddlPlaza\">Plaza</label><select id=\"ddlPlaza\" class=\"form-control form-control-sm\"></select></div></div>\r\n"
            + "<div class=\"row\"><div class=\"col-md-12\"><button type=\"button\" id=\"btnSearch\" class=\"btnSave\" onclick=\"SIAuditSearch()\">Search</button></div></div>\r\n"
            + "</form>\r\n<div id=\"divTransactionList\"";
        /// <summary>
        /// The eight header cells follow the order in which SIAuditSearch appends a row's cells.
        /// The tbody stays empty until a search returns.
        /// </summary>
        internal const string Part26 = ">\r\n<table class=\"table table-sm\" id=\"tblSIAuditList\"><thead><tr><th>Transaction</th><th>Lane</th><th>Date time</th><th>Class</th>"
            + "<th>Payment</th><th>Amount</th><th>Vehicle</th><th>Audited</th></tr></thead><tbody></tbody></table>\r\n</div>\r\n<div id=\"divTransactionDetail\" style=\"";
        /// <summary>
        /// Part26 ends inside the detail div's style attribute, and Part27 begins with '&gt;' and
        /// no quote. Whatever is written between them must hold the style value and its closing
        /// quote.
        /// </summary>
        internal const string Part27 = ">\r\n<pre id=\"preTransactionDetail\"></pre>\r\n</div>\r\n";
        internal const string Part28 = "<div class=\"card-footer\">\r\n";
        /// <summary>
        /// Starts at 0 until GetSIAuditDetail writes the clicked row's LaneTransactionNO here.
        /// </summary>
        internal const string Part29 = "<input type=\"hidden\" id=\"hdnLaneTransactionNumber\" value=\"0\" />\r\n";
        internal const string Part30 = "\r\n</div>\r\n";
        internal const string Part31 = "</div>\r\n</div>\r\n";
        /// <summary>
        /// Each of these parts ends with 'name =', and the next part begins with ';'. The value
        /// written between them becomes the right-hand side of that global assignment, and Part42
        /// ends the last one.
        /// </summary>
        internal const string Part32 = "<script>\r\n        gpSAVID =";
        internal const string Part33 = ";\r\n        gpWIMCNCLID =";
        internal const string Part34 = ";\r\n        gpavccameraimgActive =";
        internal const string Part35 = ";\r\n        gpSWBCNCLID =";
        internal const string Part36 = ";\r\n        gpSimulateID =";
        internal const string Part37 = ";\r\n        gpFastagAutoID =";
        internal const string Part38 = ";\r\n        gpOverAutoID =";
        internal const string Part39 = ";\r\n        SI02Table =";
        internal const string Part40 = ";\r\n        gpValue25 =";
        internal const string Part41 = ";\r\n        gpValue26 =";
        internal const string Part42 = ";\r\n";
        internal const string Part43 = "";
        internal const string Part44 = "";
        /// <summary>
        /// The written value sits inside quotes and goes through Number, so an empty value gives 0
        /// and a non-numeric one gives NaN.
        /// </summary>
        internal const string Part45 = "        var ProjectTypeID = Number('";
        internal const string Part46 = "');\r\n";
        internal const string Part47 = "";
        internal const string Part48 = "";
        internal const string Part49 = "";
        internal const string Part50 = "";
        internal const string Part51 = "";
        internal const string Part52 = "";
        internal const string Part53 = "";
        internal const string Part54 = "";
        internal const string Part55 = "";
        internal const string Part56 = "";
        internal const string Part57 = "";
        /// <summary>
        /// The value sits inside quotes, so AuditID holds a string even when the value written here
        /// is numeric.
        /// </summary>
        internal const string Part58 = "        var AuditID = '";
        internal const string Part59 = "';\r\n";
        /// <summary>
        /// For a multiple select, the list helper joins the chosen values with commas, so lanes 3
        /// and 5 send "3,5", and no choice sends "0". Cells are filled with .text(), so values from
        /// the reply show as plain text. Each row's click handler keeps its own r, so a click opens
        /// the row that was clicked. An empty or null reply leaves the table empty.
        /// </summary>
        internal const string Part60 =
            "    // Lists the transactions of the chosen period and filters (SIAudit/GetGridList).\r\n"
            + "    function SIAuditSearch() {\r\n"
            + "        var list = function (id) { return ($('#' + id).val() || ['0']).join(','); };\r\n"
            + "        $.ajax({ type: 'POST', url: '/Validation/SIAudit/GetGridList', dataType: 'json', data: {\r\n"
            + "            'jsonData.StartDate': $('#txtStartDate').val().replace('T', ' '), 'jsonData.EndDate': $('#txtEndDate').val().replace('T', ' '),\r\n"
            + "            'jsonData.LaneID': list('ddlLane'), 'jsonData.ShiftID': list('ddlShift'), 'jsonData.SubClassID': list('ddlSubClass'), 'jsonData.PlazaID': $('#ddlPlaza').val(),\r\n"
            + "            'jsonData.AVCSubClassID': '0', 'jsonData.PaymentMeansID': list('ddlPaymentMeans'), 'jsonData.PMethodID': '0', 'jsonData.LaneDirectionID': '0',\r\n"
            + "            'jsonData.HTransactionNumber': $('#txtHTransactionNumber').val() || 0, 'jsonData.VehicleNumber': $('#txtVehicleNumber').val(), 'jsonData.IsHandHelded': 7,\r\n"
            + "            isRealTime: 'true', isSwb: 0 },\r\n"
            + "            success: function (rows) {\r\n"
            + "                var body = $('#tblSIAuditList tbody').empty();\r\n"
            + "                $.each(rows || [], function (i, r) {\r\n"
            + "                    $('<tr>').append($('<td>').text(r.LaneTransactionNO), $('<td>').text(r.LaneName), $('<td>').text(r.TransactionDateTime), $('<td>').text(r.SubClassName),\r\n"
            + "                        $('<td>').text(r.PaymentMeans), $('<td>').text(r.Amount), $('<td>').text(r.VehicleNumber), $('<td>').text(r.IsAudited == 1 ? 'Yes' : 'No'))\r\n"
            + "                        .css('cursor', 'pointer').on('click', function () { GetSIAuditDetail(r); }).appendTo(body);\r\n"
            + "                });\r\n"
            + "            }\r\n"
            + "        });\r\n"
            + "    }\r\n";
        /// <summary>
        /// When the document is ready, the plaza list is bound and set to the value of its second
        /// option, the one at index 1. The reply is shown as is if it is a string, or indented by
        /// two spaces if it is an object. A non-empty string is parsed before SIAuditFillForm gets
        /// it, and an empty one is passed through as ''.
        /// </summary>
        internal const string Part61 =
            "    $(function () { BindComboData('ddlPlaza', 'PlazaID', 'Description', 'mplazas', 'Active=1'); $('#ddlPlaza').val($('#ddlPlaza option').eq(1).val()); });\r\n"
            + "    // Shows one transaction (SIAudit/GetTrxnDtlByNo) and fills the audit form with it.\r\n"
            + "    function GetSIAuditDetail(row) {\r\n"
            + "        $('#hdnLaneTransactionNumber').val(row.LaneTransactionNO);\r\n"
            + "        // The action reads the transaction and plaza by position, in the form the audit pages send them.\r\n"
            + "        $.post('/Validation/SIAudit/GetTrxnDtlByNo', { jsondata: \"{'HTransactionNumber':'\" + row.HTransactionNumber + \", 'PlazaID':'\" + row.PlazaID + \"}\" }, function (data) {\r\n"
            + "            $('#preTransactionDetail').text(typeof data === 'string' ? data : JSON.stringify(data, null, 2));\r\n"
            + "            SIAuditFillForm(row, typeof data === 'string' && data != '' ? JSON.parse(data) : data);\r\n"
            + "        });\r\n"
            + "    }\r\n";
        internal const string Part62 = "";
        internal const string Part63 = "";
        internal const string Part64 = "";
        internal const string Part65 = "";
        internal const string Part66 = "";
        internal const string Part67 = "";
        internal const string Part68 = "";
        internal const string Part69 = "";
        internal const string Part70 = "";
        internal const string Part71 = "";
        internal const string Part72 = "";
        internal const string Part73 = "";
        internal const string Part74 = "";
        internal const string Part75 = "";
        internal const string Part76 = "";
        internal const string Part77 = "";
        internal const string Part78 = "";
        internal const string Part79 = "";
        internal const string Part80 = "";
        internal const string Part81 = "";
        internal const string Part82 = "";
        internal const string Part83 = "";
        internal const string Part84 = "";
        internal const string Part85 = "";
        internal const string Part86 = "";
        internal const string Part87 = "";
        internal const string Part88 = "";
        internal const string Part89 = "";
        /// <summary>
        /// Closes the script opened in Part32, so every assignment and function above sits in one
        /// script block.
        /// </summary>
        internal const string Part90 = "</script>\r\n";
    }
}
