/*
 * Renders the roster listing page: it sets the shared layout, writes styles and AngularJS markup
 * for a searchable ui-grid, places the CreateRoster partial in a hidden container, and emits the
 * page script. The script calls FetchGridData for /TAMS/Roster. DisplayRoasterDtl builds a modal
 * table of the users on one roster row from GetRosterUserDtlList, and exportToPDF turns that table
 * into a PDF. The two functions share the script-level rosterdate: the modal sets it while
 * building rows and the export puts it in the file name. The signed-in username from ViewBag is
 * written into the script for the PDF footer.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    
    /// <summary>
    /// Binds this page class to the Razor view path together with a SHA1 checksum of that view's
    /// source, which Razor hosting uses to match the class to the file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e299e6caf4263bf6a5bebe9f7e23691bd727a3a7", @"/Areas/TAMS/Views/Roster/Index.cshtml")]
    public class Areas_TAMS_Views_Roster_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page body into the output in document order; there is no await, so the method
        /// runs synchronously and returns an already completed task.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
// Emits two CRLF pairs before any markup.
WriteLiteral("\r\n\r\n");
#nullable restore
#line 4 "D:\TMS_FINAL\tms-webapp\Areas\TAMS\Views\Roster\Index.cshtml"
  
    // Setting Layout here makes the shared layout wrap everything written below; the layout is
    // rendered after this body, so the assignment must happen during ExecuteAsync.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
// The datetime-local rules hide the native picker indicator by making it transparent, but keep it
// at z-index 1 above the absolutely placed :before glyph, so clicks still open the picker. Inside
// :before, color is set twice and the later #999 is the one that applies.
WriteLiteral(@"<script src=""https://cdn.jsdelivr.net/npm/chart.js""></script>
<script src=""https://cdnjs.cloudflare.com/ajax/libs/xlsx/0.18.5/xlsx.full.min.js""></script>
<script src=""https://cdn.jsdelivr.net/npm/chartjs-plugin-datalabels""></script>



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
 ");
// A flipped card slides left by its own width and turns about the right edge. backface-visibility
// hides whichever face points away. The later transition-duration of 2s replaces the 2.5s given in
// the transition shorthand.
WriteLiteral(@"           color: transparent;
            background: none;
            display: block;
            font-family: 'FontAwesome';
            content: '\f073';
            /* This is the calendar icon in FontAwesome */
            width: 15px;
            height: 20px;
            position: absolute;
            right: 6px;
            color: #999;
        }
</style>



<style type=""text/css"">
    /*----------------------------------------*/

    .scene { /*width: 200px;  height: 260px;   margin: 40px 0;  perspective: 600px;*/
    }

    .card {
        position: relative;
        width: 100%;
        height: 100%;
        cursor: pointer;
        transform-style: preserve-3d;
        transform-origin: center right;
        transition: transform 2.5s;
        transition-duration: 2s;
    }

        .card.is-flipped {
            transform: translateX(-100%) rotateY(-180deg);
        }

    .card__face {
        position: absolute;
        width: 100%;
        height: 100%; /");
// The search box grows from 80px to full width on focus. The #search input below carries an inline
// width of 310px, and inline style outranks both of these rules, so that box stays at 310px.
WriteLiteral(@"*line-height: 260px; color: white;  text-align: center;  font-weight: bold;  */
        backface-visibility: hidden;
    }

    .card__face--front {
        background: red;
        transform: rotateY(0deg);
    }

    .card__face--back {
        background: blue;
        transform: rotateY(180deg);
    }
    /*----------------------------------------*/
    input[type=search] {
        width: 80px; /*background-image: url('searchicon.png');*/ /*background-position: 10px 10px;*/
        background-repeat: no-repeat;
        -webkit-transition: width 0.4s ease-in-out;
        transition: width 0.7s ease-in-out;
    }

        input[type=search]:focus {
            width: 100%;
        }

    input[type=checkbox]:hover {
        cursor: pointer;
    }

    #tblPlazaDenomination2 {
        border-collapse: collapse;
        background-color: black;
        width: 100%;
    }

        #tblPlazaDenomination2 tr:first-child td {
            border: solid .5px grey;
            co");
// #divManualRoster and, further down, #divShowInformation are absolutely positioned at z-index
// 100, so they overlay the grid rather than pushing it down.
WriteLiteral(@"lor: var(--q-green);
            background-color: var(--q-sidebar);
        }

    #tblTokenUserDetail {
        border-collapse: collapse;
        margin-top: 5px;
    }

        #tblTokenUserDetail tr:hover {
            background-color: black;
            cursor: pointer;
        }

        #tblTokenUserDetail th {
            text-align: left;
        }

        #tblTokenUserDetail tr td {
            border-bottom: solid 1px grey;
        }

    #divManualRoster {
        width: 100%;
        opacity: 1.0;
        font-size: 10px;
        position: absolute;
        z-index: 100;
        color: white;
    }

    .innerfieldset {
        border: none;
        border-top: solid .5px grey;
        border-color: gray;
        border-radius: 10px;
    }

    .legend2 {
        position: absolute;
        top: -0.2em;
        right: 20px;
        background: #fff;
        line-height: 1.2em;
    }

    fieldset {
        border-color: gray;
        border-radiu");
// #divShowInformation is styled in two separate blocks that the cascade merges. With max-height
// 400px and overflow auto, longer content scrolls inside the panel.
WriteLiteral(@"s: 10px;
    }
    /*table tr:first-child {background-color:black}*/
    #tblPlazaDenomination {
        width: 100%;
        border-collapse: collapse;
    }

        #tblPlazaDenomination thead tr:nth-child(2) {
            border-bottom: solid 1px grey;
            color: var(--q-green);
            background-color: var(--q-sidebar);
            text-align: left;
        }

        #tblPlazaDenomination tr td {
            padding: 0px 5px;
            border: solid .5px grey;
            font-size: 13px;
        }

    #divManualRosterClose:hover {
        cursor: pointer;
    }

    #divShowInformation table {
        border-collapse: collapse;
        margin-top: 5px;
    }

        #divShowInformation table tr:first-child {
            background-color: #323f38;
            color: white;
            padding: 1px 0px;
        }

    #divShowInformation {
        background-color: var(--q-sidebar);
        min-height: 100px;
        width: 50%;
        position: a");
WriteLiteral(@"bsolute;
        z-index: 100;
        max-height: 400px;
        overflow: auto;
    }

    #divShowInformation {
        margin-top: 20px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 2px groove #323f38; /*box-shadow:10px 10px 9px 9px #808080;*/
        border-radius: 10px;
    }

        #divShowInformation::after {
            z-index: 0;
            position: absolute;
            top: 14px;
            right: -50px;
            border-right: 0;
            font-size: 110px;
            color: #323f38;
            content: '';
        }

    table thead {
        /*    position: sticky;*/
        top: -5px;
        background-color: black;
        border-bottom: solid 2px black;
        z-index: 100;
        margin-bottom: 5px;
        padding-bottom: 10px;
        box-shadow: 0px 0px 3px 1px;
    }

    #tblPlazaDenomination tbody tr:first-child {
        color: white;
        font-weight: normal;
        backgroun");
// Each change to the search text updates searchText on the uigridCtrl scope and calls
// refreshData().
WriteLiteral(@"d-color: transparent;
    }
</style>


<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Roster Details</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
");
// The two ng-if conditions are complementary, so for any data length exactly one element is in the
// DOM: the paginated grid when there are rows, the watermark when there are none.
WriteLiteral(@"                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>

        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#nullable restore
#line 301 "D:\TMS_FINAL\tms-webapp\Areas\TAMS\Views\Roster\Index.cshtml"
   // Html.Partial renders the CreateRoster view synchronously into the addEditData container,
   // which stays hidden until script shows it.
   Write(Html.Partial("CreateRoster"));

#line default
#line hidden
#nullable disable
// jsPDF's UMD build exposes window.jspdf, and the autotable plugin must load after it to add
// doc.autoTable. Errors from the initial grid load are swallowed so the rest of the script still
// runs; otherwise the let binding for rosterdate would never initialise. escapeHtml replaces '&'
// first so the entities added afterwards are not escaped again. For example, "<a & b>" becomes
// "&lt;a &amp; b&gt;". DisplayRoasterDtl posts row.ID as RosterID and parses the reply text as
// JSON.
WriteLiteral(@"
    </div>
</div>
<!-- Include jsPDF and autoTable libraries -->
<script src=""https://cdnjs.cloudflare.com/ajax/libs/xlsx/0.18.5/xlsx.full.min.js""></script>
<script src=""https://cdnjs.cloudflare.com/ajax/libs/jspdf/2.5.1/jspdf.umd.min.js""></script>
<script src=""https://cdnjs.cloudflare.com/ajax/libs/jspdf-autotable/3.5.28/jspdf.plugin.autotable.min.js""></script>
<script type=""text/javascript"">
    try {
        GetCurrentPageName(1);
     //   FetchGridData(""/TAMS/Roster"", [1, 8, 7, 9, 10, 11], false);
        FetchGridData(""/TAMS/Roster"", [1, 8, 9, 10, 11,12], false);
    } catch (e) {

    }
    let rosterdate;
    function escapeHtml(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }
    function DisplayRoasterDtl(row) {
        $(""#divOfferDetailTable"").html("""");
        var message = ""Roster Details"";

        $.ajax({
            type: 'POST',
            url: '/TAMS/Roster/GetRosterUserDtlList',
            data: { 'RosterID': row.ID },
            success: function (response) {
                var data = JSON.parse(response);

                if (");
// An empty reply shows a 1.5 second alert and returns before any modal is built. Any earlier
// #StockDetailModel is removed before a new one is appended to body, so repeated calls never leave
// two elements with the same id.
WriteLiteral(@"data.length === 0) {
                    Message(""No roster details found."", ""Alert"", 1500);
                    return;
                }
                $(""#StockDetailModel"").remove();

                $(`<div class=""w3-modal fade"" id=""StockDetailModel"">
                <div class=""w3-modal-content w3-animate-zoom w3-card-8 w3-round"" style=""width:50%;"">
                    <div class=""w3-container w3-center w3-transparent w3-round-large w3-padding"">
                        <div class=""modal-body w3-border-color"">
                            <h1 class=""w3-text-black"" style=""font-family: Oswald; font-size: 18px; letter-spacing: .5px; margin-bottom:20px; background-color:#AAA;"">
                                ${message}
                            </h1>
                            <div id=""divOfferDetailTable"" class=""w3-text-black w3-text-left"" style=""max-height:400px; overflow:auto; overflow-x:hidden; background-color:white;""></div>
                            <div class=""w3-center"" style=""mar");
// Close only hides the modal; the next DisplayRoasterDtl call removes it. The six header cells
// must stay in the same order as the six td cells built below, because exportToPDF pairs them by
// position.
WriteLiteral(@"gin-top: 20px;"">
 <button onclick=""exportToPDF()"" class=""w3-button w3-red w3-round w3-small"">Export to PDF</button>
                                <button onclick=""$('#StockDetailModel').hide()"" class=""w3-button w3-gray w3-round w3-small"">Close</button>
                            </div>
                        </div>
                    </div>
                </div>
            </div>`).appendTo('body');

                // Generate table content
                var table = `<table id=""tblOfferDetail"" style=""padding: 5px; margin: 5px; width: 100%; text-align: left; border-collapse: collapse;"">
                <thead>
                    <tr style=""background-color: rgb(170, 170, 170);"">
                        <th>Roster Created Date</th>
                        <th>User ID</th>
                        <th>User Name</th>              
                        <th>User Role</th>
                        <th>Designation</th>
                        <th>Shift Type</th>
                    </tr");
// rosterdate is reassigned on every item, so after the loop it holds the date of the last row.
// Splitting at "T" keeps only the text before it; a missing OperationDate gives '' and an empty
// cell. Because of the || '' fallbacks, a falsy value such as a UserID of 0 also shows as an empty
// cell.
WriteLiteral(@">
                </thead>
                <tbody>`;

                data.forEach(item => {
                    rosterdate = (item.OperationDate || '').split(""T"")[0];
                    table += `<tr class=""tablerow"">
                    <td>${escapeHtml((item.OperationDate || '').split(""T"")[0])}</td>
                    <td>${escapeHtml(item.UserID || '')}</td>
                    <td>${escapeHtml(item.UserName || '')}</td>
                    <td>${escapeHtml(item.UserRole || '')}</td>
                    <td>${escapeHtml(item.Designation || '')}</td>
                    <td>${escapeHtml(item.ShiftType || '')}</td>
                </tr>`;
                });

                table += `</tbody></table>`;

                // Insert table into modal
                $(""#divOfferDetailTable"").html(table);
                // Show modal
                $(""#StockDetailModel"").show();
            },
            error: function () {
                alert(""Error fetching data."");
            }
        });
    }


   function exportToPDF() {
    var { jsPDF");
// All drawing happens in img.onload, so the PDF is saved only once the logo has loaded; if the
// image never loads, nothing is saved. The same image is placed at x 10 and at pageWidth minus 40.
// On a 210-wide page that puts the second logo at x 170, leaving 10 units of margin on each side.
// The title is centred as (pageWidth - textWidth) / 2 and underlined 2 units below its baseline at
// y 18.
WriteLiteral(@" } = window.jspdf;
    var doc = new jsPDF();

    var img = new Image();
    img.src = ""../Img/logo.png"";

    img.onload = function () {
        var logoWidth = 30, logoHeight = 15;
        var pageWidth = doc.internal.pageSize.getWidth();
        var pageHeight = doc.internal.pageSize.getHeight();

        // Add left logo
        doc.addImage(img, ""JPEG"", 10, 10, logoWidth, logoHeight);
        // Add right logo
        doc.addImage(img, ""JPEG"", pageWidth - logoWidth - 10, 10, logoWidth, logoHeight);
        doc.setFontSize(14);
        //Add Header(Center) Text
        var text = ""Roster Details"";
        var textWidth = doc.getTextWidth(text);
        var textX = (pageWidth - textWidth) / 2;
        var textY = 18;

        doc.text(text, textX, textY);
        doc.line(textX, textY + 2, textX + textWidth, textY + 2);

        var table = document.getElementById(""tblOfferDetail"");
        var data = [];
        var headers = [];
        var headerCells = table.querySelectorAl");
// Headers and rows are read back from tblOfferDetail in the DOM, so this needs the modal table to
// exist. startY 30 keeps the table below the logos, which end at y 25 (10 + 15).
WriteLiteral(@"l(""thead th"");
        headerCells.forEach(th => headers.push(th.innerText));
        var rows = table.querySelectorAll(""tbody tr"");
        rows.forEach(row => {
            var rowData = [];
            var cells = row.querySelectorAll(""td"");
            cells.forEach(td => rowData.push(td.innerText));
            data.push(rowData);
        });
        doc.autoTable({
            head: [headers],
            body: data,
            startY: 30,
            theme: ""grid"",
            headStyles: { fillColor: [170, 170, 170] },
            styles: { fontSize: 10, cellPadding: 3 },
        });
       
        var printedDateTime = new Date().toLocaleString('en-GB'); // Includes date and time
        var printedBy = ");
#nullable restore
#line 538 "D:\TMS_FINAL\tms-webapp\Areas\TAMS\Views\Roster\Index.cshtml"
                    // Convert.ToString on a null ViewBag value yields an empty string.
                    // Json.Serialize then writes the name as a quoted, escaped JavaScript string
                    // literal, so it is inserted as a valid expression.
                    Write(Json.Serialize(Convert.ToString((object)ViewBag.username)));

#line default
#line hidden
#nullable disable
// The footer sits 15 units above the page bottom, and the date starts 70 units from the right
// edge. The file name uses the last row's rosterdate, so a missing OperationDate gives
// "Roster_Details_.pdf".
WriteLiteral(@";

        doc.setFontSize(10);
        var footerY = pageHeight - 15;
        doc.text(""Printed By: "" + printedBy, 10, footerY);
        doc.text(""Printed Date: "" + printedDateTime, pageWidth - 70, footerY);

        var pdfname = ""Roster_Details_"" + rosterdate + "".pdf"";
        doc.save(pdfname);
    };
}

</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each RazorInject property is assigned by the page activator before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Used above to serialize the username into the script.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Used above to render the CreateRoster partial.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
