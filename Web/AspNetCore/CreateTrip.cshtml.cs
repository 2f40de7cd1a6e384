/*
 * Renders the add/edit trip form as a partial view made only of static markup and jQuery script.
 * The form has a hidden txtStatus field holding the trip ID (0 for a new trip), a three-character
 * Total Trips box, an Active/InActive radio pair, and empty drop slots used when the layout is
 * rearranged. Saving runs IsValidControl and then SaveUpdateTrip, which builds a quoted key/value
 * string and passes it with a duplicate-check flag to SaveUpdateData for
 * /Admin/Trip/SaveUpdateTrip. DisplayEditData fills the form from a row and writes localStorage
 * keys "item" and "TripOldData", which an update (mode 2) later reads, so edits depend on it
 * running first.
 */
#pragma checksum "/Areas/Admin/Views/Trip/CreateTrip.cshtml" "SHA1" "e719f06e2eb4ac06742452331f83d1af6bf566cc"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    /// <summary>
    /// The page has no typed model. Every part of ExecuteAsync writes fixed text, so the output is
    /// the same on each request.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e719f06e2eb4ac06742452331f83d1af6bf566cc", @"/Areas/Admin/Views/Trip/CreateTrip.cshtml")]
    public class Areas_Admin_Views_Trip_CreateTrip : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #region global::tms_webapp.Areas.Admin.Views._Admin, tms-webapp, Version=3.0.0.2, Culture=neutral, PublicKeyToken=null
        #line hidden
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInject]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #endregion
        #line hidden
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // On document ready the saved "Trip" layout is requested and the form is put in save
            // mode before any handlers fire. Keypresses in txtTotalTrips go through validNumber
            // with a numeric-only message. The layout update button saves the current arrangement
            // and then fetches it again, in that order, so the fetched layout includes the change.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""Trip"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateTrip(2);
                } else {
                    SaveUpdateTrip(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtTotalTrips"").keypress(function (event) {
            validNumber(""txtTotalTrips"", ""Only numeric values are allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveTripLayout();
            GetUILayout(""Trip"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""TripForm2""");
            // With zero attribute values, BeginWriteAttribute writes the prefix at once and
            // EndWriteAttribute writes the closing quote, giving an empty class="" on TripForm2.
            BeginWriteAttribute("class", " class=\"", 967, "\"", 975, 0);
            EndWriteAttribute();
            // TripForm2 holds only the heading and the three layout buttons. Its update and reset
            // buttons start out hidden until edit mode shows them, and DisplayEditData later
            // replaces the HeadTitle text with "Edit Trip".
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Trip</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/Trip"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------------>
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""TripForm""");
            // TripForm gets the same empty class attribute as TripForm2.
            BeginWriteAttribute("class", " class=\"", 2271, "\"", 2279, 0);
            EndWriteAttribute();
            // txtStatus starts at 0 and is overwritten by DisplayEditData with the row's ID, which
            // SaveUpdateTrip sends as ID on update. maxlength 3 on txtTotalTrips caps input at
            // 999, so with the rule in IsValidControl the accepted counts run 50, 60, ... up to
            // 990. The edit icon calls ShowModel(this), passing the span whose id is TotalTrips.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""TripMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere TotalTrips"">
                                <div class=""w3-col s4"">
                                    <label>Total Trips</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""TotalTrips"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTotalTrips"" maxlength=""3"" required />
                                </div>
                            </div>
                        </div");
            // The empty draghere slots in the other columns are drop targets for moving fields
            // while the layout is being edited.
            WriteLiteral(@">
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
    ");
            // Both radios share the name status, so only one is checked. Active (value 1) is
            // preselected for new trips. DisplayEditData checks the radio whose value equals
            // editRow.Active, so a value other than "1" or "0" matches none and leaves the current
            // choice in place.
            WriteLiteral(@"                                <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s");
            // SaveTripLayout takes TripForm's current inner HTML and swaps characters before
            // passing it to SaveUILayout with 1. For example, <input id="x"> becomes (input
            // id=~x~). The reset button's handler is delegated through TripForm2 and reloads the
            // page. Entering edit mode makes fields draggable, shows update and reset, hides edit,
            // save and cancel, and borders every drop slot.
            WriteLiteral(@"4"">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveTripLayout() {
        var HtmlData = $(""#TripForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#TripForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
     ");
            // Edit mode also unhides each column that holds a drop slot, plus the labels and edit
            // icons inside draggable fields. IsValidControl stops at the first failed check. The
            // text value is coerced to a number in the comparisons: "40" fails the 50 minimum,
            // "70" passes because (70-50)%10 is 0, "55" fails with a remainder of 5, and "abc"
            // gives NaN, fails both tests and falls to the last message.
            WriteLiteral(@"   $('.w3-col > .drophere').each(function () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtTotalTrips"", ""Total trips required"");
        if (status == true) {

            var trips = $(""#txtTotalTrips"").val();
            if (trips < 50) {
                Message(""Total trips can not be less than 50"", ""Alert"");
                $(""#txtTotalTrips"").focus();
                status = false;
            }
            else if (((trips - 50) % 10) == 0) {
                $(""#txtTotalTrips");
            // SaveUpdateTrip reads the ID, count and checked status at call time. Mode 1 sends
            // TotalTrips and Active. Mode 2 adds ID unquoted from txtStatus and first parses
            // localStorage.item, so DisplayEditData must already have stored it. Any other
            // OperationType leaves jsonData empty. checkDupli starts true and is cleared only by
            // the unchanged-count case.
            WriteLiteral(@""").focus();
                status = true;
            }
            else {
                Message(""Total trips can be greater than 50 and have a difference of 10"", ""Alert"");
                $(""#txtTotalTrips"").focus();
                status = false;
            }
        }
        return status;
    }

    function SaveUpdateTrip(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var tripId = $(""#txtStatus"").val();
        var totalTrips = $(""#txtTotalTrips"").val();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'TotalTrips':'"" + totalTrips + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).TotalTrips != undefined) {
                    if (JSON.parse(localStorage.item).TotalTrips == totalTrips) { checkDupli = false }
              ");
            // When updating, the duplicate check is skipped if TotalTrips is unchanged from the
            // value DisplayEditData stored in localStorage.item, so an edited trip keeping its own
            // count does not clash with itself. The TripOldData snapshot is read here; it goes to
            // the change history and is removed only when the update returns "success"; new trips
            // (mode 1) never write history.
            WriteLiteral(@"  }               
                jsonData = ""{'TotalTrips':'"" + totalTrips + ""', 'Active':'"" + status + ""' ,'ID':"" + tripId + ""}"";
                oldTripData = localStorage.getItem('TripOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/Trip/SaveUpdateTrip"", checkDupli);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldTripData, tripId); localStorage.removeItem('TripOldData'); }    }


    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""TotalTrips"": editRow.TotalTrips });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is TripsID
        $(""#txtTotalTrips"").val($.trim(editRow.TotalTrips));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
       ");
            // DisplayEditData ends by showing Back, hiding Cancel and retitling the form. It then
            // stores the whole row as TripOldData, which SaveUpdateTrip sends to the change
            // history after a successful update and then removes.
            WriteLiteral(@" $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Trip</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""TripOldData"", JSON.stringify(editRow));
    }
</script>
");
        }
    }
}
#pragma warning restore 1591
