/*
 * Renders the process pending summary partial view and the jQuery script that drives it. The page
 * shows a heading with layout-edit icons and a plaza dropdown, then four clickable cards for shift
 * close, float return, float accept and cashup, each with a count badge that starts at 0. On
 * document ready the script fills the dropdown through BindPlaza. It reads counts from
 * /TAMS/PendingSummary/GetAllProcessSummary, either when the plaza changes or at once with plaza 0
 * when currentProjectTypeID is 1. Clicking a card whose badge is not zero passes the card's h6 id
 * and the plaza to ShowTamsPendingSummary on the Angular scope of the myGrid element.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 2 "/Areas/TAMS/Views/PendingSummary/_PendingSummary.cshtml"

    #line default
    #line hidden
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using System.Threading.Tasks;
    /// <summary>
    /// Ties this page class to the view at the given path by a SHA1 checksum of that file, which
    /// Razor hosting records alongside the compiled type.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"406597ff813b202a850a3fe98d0613f834b1efb7", @"/Areas/TAMS/Views/PendingSummary/_PendingSummary.cshtml")]
    public class Areas_TAMS_Views_PendingSummary__PendingSummary : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole page as literal chunks in sequence, with no model access or server-side
        /// branching. The script is split across several WriteLiteral calls at arbitrary points,
        /// even inside selectors and string literals. The chunks therefore only form valid
        /// JavaScript when concatenated in exactly this order, so edits must keep each split
        /// intact.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 1 "/Areas/TAMS/Views/PendingSummary/_PendingSummary.cshtml"
// The CSS scales each data-column card down on hover to show it is clickable. Each card's h6 id
// (shiftClosePending, tokenReturnPending, tokenAcceptPending, tokenCashupPending) is the key that
// both the click handler and the count updates use to find it.
WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
      Company                           : Example Software Ltd
      Page Name			                : TAMS/PendingSummary/_PendingSummary.cshtml
      Description	                    :
      Created By					    : John Doe
      Page                              :
  ----------------------------------------------------------------------------------------------->
<style type=""text/css"">
  .data-column {margin-bottom:4px; margin-right:1px; height:120px; }
  .data-column h1,h2,h3,h4,h5,h6 {font-family: Oswald!important;  }
  .data-column:hover { cursor: pointer; transform: scale(.9); border-color: ActiveBorder; }  
</style>
<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""frmPendingStatus2""");
            // The trailing 0 is the number of attribute value parts, so the form gets a class
            // attribute with nothing between the quotes.
            BeginWriteAttribute("class", " class=\"", 894, "\"", 902, 0);
            // Closes the attribute opened above, and must follow it before any further markup is
            // written.
            EndWriteAttribute();
            // The dropdown starts with a single -SELECT- option and is filled later by BindPlaza.
            // The hidden txtStatus input holds 0. Each badge span holds the pending count, and the
            // click handler reads it back to decide whether a card has details.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right"">
                    <strong>
                        Process pending summary
                        <script>localStorage.getItem(""currentOpenPageName"");</script>
                    </strong>
                </label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">

        </div>
        <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:40%;top:100px; display:block;"">
            <select id=""divSelectCloseTollPlazaDDL"" style=""display:block;""><option>-SELECT-</option></select>
        </div>
    </div>
</div>

<!-- model contents  may use             ---------------->
<div id=""showUIModal""></div>
<!------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""frmPendingStatus"">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""divPendingSummaryContainer w3-row"">
                <div class=""data-column w3-quarter w3-card-4 w3-dark-gray w3-padding w3-round"" title=""Click to show detail."">
                    <header class=""w3-container w3-border-bottom"">
                        <h4>Shift Close</h4>
                    </header>
                    <div class=""w3-container"">
                        <h6 id=""shiftClosePending"">Shift close pending <span class=""w3-badge""> 0</span> </h6>
                    </div>
                </div>
                <div class=""data-column w3-quarter w3-card-4 w3-dark-grey w3-padding w3-round"">
                    <header class=""w3-container w3-border-bottom"">
                        <h4>Float Return</h4>
                    </header>
                    <div class=""w3-container"">
                        <h6 id=""tokenReturnPending"">Float return pending <span class=""w3-badge"">0 </span> </h6>
                    </div>
                </div>
                <div class=""data-column w3-quarter w3-card-4 w3-dark-grey w3-padding w3-round"">
                    <header class=""w3-container w3-border-bottom"">
                        <h4>Float accept pending</h4>
                    </header>
                    <div class=""w3-container"">
                        <h6 id=""tokenAcceptPending"">Float accept pending <span class=""w3-badge"">0 </span> </h6>
                    </div>
                </div>
                <div class=""data-column w3-quarter w3-card-4 w3-dark-grey w3-padding w3-round"">
                    <header class=""w3-container w3-border-bottom"">
                        <h4>Cashup</h4>
                    </header>
                    <div class=""w3-container"">
                        <h6 id=""tokenCashupPending"">Cashup pending pending <span class=""w3-badge"">0 </span> </h6>
                    </div>
                </div>
");
            // On ready, project type 1 hides the plaza dropdown. For a card click, the plaza is
            // the selected dropdown value only when the type is 2; otherwise it is 0. The badge
            // text is trimmed before the test, so a badge of " 0" counts as empty and shows a "No
            // records found" message with 4500 passed as its third argument.
            WriteLiteral(@"            </div>
        </form>
    </div>
</div>
<script type=""text/javascript"">
    $(document).ready(function () {
        if (currentProjectTypeID == 1) {
            $(""#divSelectCloseTollPlazaDDL"").hide();
        }
        BindPlaza(""divSelectCloseTollPlazaDDL"", ""select plaza"", 0);
        $("".data-column"").on(""click"", function (event) {
            var plazaID = 0;
            if (currentProjectTypeID == 2) {
                 plazaID = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
            } else {               
                plazaID = 0;
            }           
            // $("".HeadTitle"").html("" <strong>"" + controlTitle + "" detail </strong>"");
            angular.element(document.getElementById('myGrid')).show();
            var spantag = $(""#"" + $(this).find(""h6"")[0].id + "" span"").text();
            if ($.trim(spantag) != ""0"") {
                $(""#addEditData"").slideUp();
                $(""#viewGridData2"").slideDown();
                //$(""#addEditDa");
            // The heading text is the h6 inner HTML cut at "<span", so "Shift close pending <span
            // ...>3</span>" becomes "Shift close pending  Details". The h6 id tells
            // ShowTamsPendingSummary which pending category to show for the given plazaID.
            WriteLiteral(@"ta"").hide();
                //$(""#viewGridData2"").show();
                angular.element(document.getElementById('myGrid')).scope().ShowTamsPendingSummary($(this).find(""h6"")[0].id, $(this).find(""h6"")[0].html, plazaID);
                $(""#heading"").html(""<strong>"" + $(this).find(""h6"")[0].innerHTML.split(""<span"")[0] + "" Details</strong>"");
            } else {
                Message(""No records found"",""alert"",4500);             
            }
        });

        $(""#divSelectCloseTollPlazaDDL"").on(""change"", function () {
            var selectedPlazaID = $(this).val();
            if (selectedPlazaID != 0) {

                var pendingSummaryDetail = GetData(""/TAMS/PendingSummary/GetAllProcessSummary"", { 'plazaID': selectedPlazaID }, false);               
                $(""#shiftClosePending"").parent().parent().show();
                $(""#tokenReturnPending"").parent().parent().show();
                $(""#tokenAcceptPending"").parent().parent().show();
                $(""#tokenCashupPendin");
            // Any plaza other than 0 fetches the four counts and first re-shows every card.
            // h6.parent().parent() is the data-column card, because each h6 sits inside a
            // w3-container div. Only the h6 inner HTML is replaced, so the id survives and later
            // clicks still find the new badge span.
            WriteLiteral(@"g"").parent().parent().show();
                if (pendingSummaryDetail != null) {
                    (pendingSummaryDetail.ShiftCloseCount >= 0) ? $(""#shiftClosePending"").html('Shift close pending <span class=""w3-badge"">' + pendingSummaryDetail.ShiftCloseCount + ' </span>') : $(""#shiftClosePending"").parent().parent().hide();
                    (pendingSummaryDetail.TokenReturnCount >= 0) ? $(""#tokenReturnPending"").html('Float return pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenReturnCount + ' </span>') : $(""#tokenReturnPending"").parent().parent().hide();
                    (pendingSummaryDetail.TokenAcceptCount >= 0) ? $(""#tokenAcceptPending"").html('Float accept pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenAcceptCount + ' </span>') : $(""#tokenAcceptPending"").parent().parent().hide();
                    (pendingSummaryDetail.TokenCashupCount >= 0) ? $(""#tokenCashupPending"").html('Cashup pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenCashupCount + ' </span>");
            // A count of 0 or more rewrites the badge; for example, ShiftCloseCount 5 gives a
            // badge of "5 ". A negative count hides that card instead. A null result, or a
            // selected value of 0, resets all four badges to 0 but does not re-show cards hidden
            // by an earlier negative count.
            WriteLiteral(@"') : $(""#tokenCashupPending"").parent().parent().hide();

                } else {
                    $(""#shiftClosePending"").html('Shift close pending <span class=""w3-badge"">0</span>');
                    $(""#tokenReturnPending"").html('Float return pending <span class=""w3-badge"">0</span>');
                    $(""#tokenAcceptPending"").html('Float accept pending <span class=""w3-badge"">0</span>');
                    $(""#tokenCashupPending"").html('Cashup pending <span class=""w3-badge"">0</span>');
                }
            }
            else {
                $(""#shiftClosePending"").html('Shift close pending <span class=""w3-badge"">0</span>');
                $(""#tokenReturnPending"").html('Float return pending <span class=""w3-badge"">0</span>');
                $(""#tokenAcceptPending"").html('Float accept pending <span class=""w3-badge"">0</span>');
                $(""#tokenCashupPending"").html('Cashup pending <span class=""w3-badge"">0</span>');
            }
        });
        if (currentProjec");
            // For project type 1 the dropdown is hidden, so the change handler is not reached from
            // the page. The counts are loaded once here with plazaID 0, and every card is shown
            // before the results are applied.
            WriteLiteral(@"tTypeID == 1) {
            var pendingSummaryDetail = GetData(""/TAMS/PendingSummary/GetAllProcessSummary"", { 'plazaID': 0 }, false);
            $(""#shiftClosePending"").parent().parent().show();
            $(""#tokenReturnPending"").parent().parent().show();
            $(""#tokenAcceptPending"").parent().parent().show();
            $(""#tokenCashupPending"").parent().parent().show();
            if (pendingSummaryDetail != null) {
                (pendingSummaryDetail.ShiftCloseCount >= 0) ? $(""#shiftClosePending"").html('Shift close pending <span class=""w3-badge"">' + pendingSummaryDetail.ShiftCloseCount + ' </span>') : $(""#shiftClosePending"").parent().parent().hide();
                (pendingSummaryDetail.TokenReturnCount >= 0) ? $(""#tokenReturnPending"").html('Float return pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenReturnCount + ' </span>') : $(""#tokenReturnPending"").parent().parent().hide();
                (pendingSummaryDetail.TokenAcceptCount >= 0) ? $(""#tokenAcceptPending"").html(");
            // Applies the same per-count rule as the change handler: show the badge when the value
            // is zero or above, hide the card when it is negative, and reset all badges to 0 when
            // the result is null.
            WriteLiteral(@"'Float accept pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenAcceptCount + ' </span>') : $(""#tokenAcceptPending"").parent().parent().hide();
                (pendingSummaryDetail.TokenCashupCount >= 0) ? $(""#tokenCashupPending"").html('Cashup pending <span class=""w3-badge"">' + pendingSummaryDetail.TokenCashupCount + ' </span>') : $(""#tokenCashupPending"").parent().parent().hide();

            } else {
                $(""#shiftClosePending"").html('Shift close pending <span class=""w3-badge"">0</span>');
                $(""#tokenReturnPending"").html('Float return pending <span class=""w3-badge"">0</span>');
                $(""#tokenAcceptPending"").html('Float accept pending <span class=""w3-badge"">0</span>');
                $(""#tokenCashupPending"").html('Cashup pending <span class=""w3-badge"">0</span>');
            }
        }
    });
</script> ");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with RazorInject are set from dependency injection when the page is
        /// activated, before ExecuteAsync runs; their private setters keep page code from replacing
        /// them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper for building links relative to the current request's routing.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Helper for serializing values to JSON in the page output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
