/*
 * Renders the transaction validation partial. It writes a header note, then one script element
 * through a URL-resolving tag helper, then a large inline script, then inline styles and the HTML
 * of the transaction-details and audit panels. The image tags in that HTML go through the same tag
 * helper. The only server value mixed into the output is the ProjectTypeID session integer, which
 * is written into one script condition. On the client, GetVaidationTransactionByID fills labels
 * and page-wide variables for a grid row; audit actions then pick an audit class and get its
 * amounts through GetFareAmount; ValidateTransaction or CancelTransaction posts the result,
 * removes the row from TransactionList and calls GoNext. Conversions that need LSDU approval go
 * out over a hub connection and finish in its UnicastTextMessage handler.
 */
#pragma checksum "/Areas/Validation/Views/ValidateTransaction/_Validate.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Threading.Tasks;
    using System.Dynamic;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text.Encodings.Web;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Extensions;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http.Features;
    public partial class Areas_Validation_Views_ValidateTransaction__Validate : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic> {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole partial in document order into the page's output. The only awaits are
        /// the tag helper runs, so the parts appear exactly in the order they are written here.
        /// Literal chunks go out through WriteLiteral without encoding, so every character of the
        /// script and markup reaches the browser unchanged. The single Write of the session value
        /// goes through the page's HTML encoder.
        /// </summary>
        public async override System.Threading.Tasks.Task ExecuteAsync() {
            #line (2, 1) - (49, 2) 278 "\Areas\Validation\Views\ValidateTransaction\_Validate.cshtml"
// Sends an HTML comment block as the first output. The browser receives it unchanged, so all of
// its text can be read in the page source.
WriteLiteral(@"<!------------------------------------------------------------------------------------------------
      Company                           : Brightline Solutions
      Page Name     			        : _Validate.cshtml
      Description           	        : Create partial view for validate transaction belongs to search transaction.
      Created By					    : Alex Carter
      Date                              : 25-07-2020
      Modify By					        : Sam Rivera
     Comments						    : Working after 16-June-2021
 ------------------------------------------------------------------------------------------------>
");
            #line default
            #line hidden
            // Opens a tag helper scope for a script element with both a start and an end tag. The
            // string is the unique id of this element's context. The empty lambda means the
            // element has no child content. Begin must be paired with the End call below, which
            // restores the enclosing context; everything between the two calls acts on this
            // element only.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d18661", async() => {
            }
            );
            // Creates the URL resolution helper through the page's activator. This helper rewrites
            // attribute values that begin with the app-relative tilde prefix into paths under the
            // application's base path.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            // Registers the helper with this element's context; RunAsync below runs only the
            // helpers added here.
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Attaches a shared attribute instance to the element; the helper reads and may
            // rewrite its value during the run.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs every registered helper. Afterwards Output holds the final tag name, attributes
            // and content of the element.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the content, the element's own child content is rendered.
            // With the empty body given at Begin, this adds nothing, so the script element carries
            // only its attributes.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished element. TagHelperOutput is HTML content, so Write emits it as
            // is instead of encoding it a second time.
            Write(__tagHelperExecutionContext.Output);
            // Closes the scope. Without this call, later tag helpers would run inside this
            // element's context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Starts the first inline script. isCancel is declared here and again with var in the
            // next script; both declarations name the same global. The contextmenu listener blocks
            // the browser menu on the whole page. initializeWheelZoom works through a list of
            // element ids. For each element it finds, it installs an onerror handler that empties
            // src and paints the fallback file as a non-repeating, centred background sized to the
            // element's current pixel width and height. It then attaches wheelzoom with a 0.05
            // step, a largest zoom of 10 and a start zoom of 1.
            WriteLiteral(@"
<script>
    var isCancel = 0;
    document.addEventListener(""contextmenu"", function (event) {
        event.preventDefault(); // Prevent right-click menu
    });
    function initializeWheelZoom(imageIds) {
        const fallbackImage = '/Img/no-image.png'; // Path to the fallback image

        imageIds.forEach(function (id) {
            const imageElement = document.getElementById(id);

            if (imageElement) {
                // Check for missing or invalid src
                imageElement.onerror = function () {
                    // Clear the `src` and apply fallback as background image
                    imageElement.src = """"; // Clear invalid image source
                    imageElement.style.backgroundImage = `url('${fallbackImage}')`;
                    imageElement.style.backgroundRepeat = ""no-repeat"";
                    imageElement.style.backgroundSize = `${imageElement.offsetWidth}px ${imageElement.offsetHeight}px`;
                    imageElement.style.backgro");
            // An id with no matching element only logs a console warning, so the list can name
            // images that are missing from the markup. On document ready, the six listed images
            // get zoom and fallback handling once. Because the handlers are bound to the elements,
            // they keep working when later code swaps the src values for each row. The second
            // script starts with getCookie, which splits document.cookie on semicolons and strips
            // the leading spaces of each entry before comparing it.
            WriteLiteral(@"undPosition = ""center"";
                };

                // Apply wheelzoom
                wheelzoom(imageElement, {
                    zoom: 0.05,
                    maxZoom: 10,
                    initialZoom: 1,
                });
            } else {
                console.warn(`Element with ID '${id}' not found.`);
            }
        });
    }

    $(document).ready(function () {
        const imageIds = [
            'tranImage',
            'TranIavcImage',
            'ZoomImage1',
            'tranProfillerImage',
            'spnOverloadImg',
            'ExDocImg'
        ];
        initializeWheelZoom(imageIds);
    });


</script>

<script type=""text/javascript"">

    function getCookie(name) {
        var nameEQ = name + ""="";
        var ca = document.cookie.split(';');
        for (var i = 0; i < ca.length; i++) {
            var c = ca[i];
            while (c.charAt(0) == ' ') c = c.substring(1, c.length);
            if (c.indexOf(nameEQ) == ");
            // getCookie returns the text after name= only when an entry starts with that text, and
            // null when none does. Example: for cookies a=1; userid=42, the second entry becomes
            // userid=42 after trimming, matches at index 0 and yields 42; an entry named xuserid
            // would not match. savedUserId is read once when the script runs. It is the id sent
            // with every hub call and the value matched against the first segment of every hub
            // reply. VideoErorr sets isVideoShow, which the loader's complete step reads and then
            // clears. The two LSDU failure handlers hide the waiting box, show an alert, and undo
            // the dimmed, click-blocked body that the request paths set up.
            WriteLiteral(@"0) return c.substring(nameEQ.length, c.length);
        }
        return null;
    }
    var savedUserId = getCookie(""userid"");


    //Function for checking is Video Exist or not.
    function VideoErorr() {
        isVideoShow = 1;
    }

    // If Crims User Not Login
    function CrimsNotLogin() {
        $(""#messageBox"").hide();
        Message(""LSDU user not login. "", ""Alert"");
        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
    }
    // If Crims User Not Login
    function ServiceNotstart() {
        $(""#messageBox"").hide();
        Message(""Failed to make connection with LSDU."", ""Alert"");
        $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
    }



    //Function for Closing SWB Pop-up and showing next/previous buttons.
    function CloseSWbPopup() {
        document.getElementById('SwbZoomDiv').style.display = 'none';
        $(""#btnSwbImgNext"").show();
        $(""#btnSwbImgPrevious"").show();
    }


    //Function for Closing Axl");
            // Closing the axle or SWB zoom popup brings back the small next and previous arrows
            // that opening it had hidden. The exemption document popup drops every imageHeader to
            // z-index 0 while it is open and returns them to 200 when it closes, so the headers do
            // not draw over it. The global block that follows holds the state of the row currently
            // loaded. GetVaidationTransactionByID fills most of it, the audit actions change it,
            // and ValidateTransaction reads it to build the save payload.
            WriteLiteral(@"e Image Pop-up and showing next/previous buttons.
    function CloseAxlePopup() {
        document.getElementById('maiDIv').style.display = 'none';
        $(""#btnImgnext"").show();
        $(""#btnImgprevious"").show();
    }


    //Function for Closing Exemption Document Capture Image Pop-up.
    function CloseExDocImgPopup() {
        document.getElementById('ExDocImgDiv').style.display = 'none';
        $("".imageHeader"").css(""z-index"", ""200"");
    }

    //Function for open Exemption Document Capture Image Pop-up.
    function OpenExDocImgPopup() {
        var elem = document.getElementById(""ExDocImg"");
        document.getElementById('ExDocImgDiv').style.display = 'block';
        $("".imageHeader"").css(""z-index"", ""0"");

    }


    //Global Variables
    var _imageOrVideo = 0;
    var _CorrectionID = 0;
    var _MMTTVTypeId = 0;
    var hTransNo;
    var LTransNo;
    var OperationShiftNo;
    var uID;
    var isAudit = false;
    var blcklstStatusid = 0;
    var dd = """";
");
            // CheckIfCrimsLgin keeps the list that the hub's Login call returns. Every LSDU path
            // tests that list for an entry whose name, up to the first slash, is crimsUser. The
            // resize listener only logs when the window height equals the screen height; any other
            // height hides the exemption document popup, so leaving full screen closes it.
            // HandleTransaction, the F2 action, begins at the end of this chunk.
            WriteLiteral(@"    var dts = """";
    var rowIndex;
    var newDataset;
    var subClassIDs;
    var tcClassIDs;
    var avcClassIds;
    var vehicleNo;
    var BKLDescription;
    var FareId;
    var PaymentMeansID;
    var countFlag = 0;
    var innercountFlag = 1;
    var isCancelledWIM = 0;
    var _getAction = false;
    var isVideoShow = 0;
    var isExDocImgShow;


    var TransvehichleImg = """";
    var vehichleImg = """";
    var ProfilervehichleImg = """";
    var SwbTrxnImg = """";
    var SwbTrxnRearImg;
    var TransvehichleVideo = """";
    var isDataLoad = 0;
    var Handheld;
    var Htxnprocesstime;
    var DQRAmount;

    let CheckIfCrimsLgin

    //For resize window from full screen
    window.addEventListener('resize', (evt) => {
        if (window.innerHeight == screen.height) {
            console.log('FULL SCREEN');
        } else {
            document.getElementById('ExDocImgDiv').style.display = 'none';
        }
    });


    async function HandleTransaction() {
   ");
            // For a row marked TC cancelled, the confirm dialog is wrapped in a Promise so the
            // answer can be awaited before branching. When CancleTrxnRequest is 1, a yes does not
            // change the row here. It dims the page, blocks clicks, asks the hub to log the user
            // in on channel 6, and sends userId/cancelTxnToMakeGenuine/waiting. The
            // UnicastTextMessage handler finishes the work when LSDU answers. If the hub is not
            // connected, or no crimsUser entry comes back, the failure handlers remove the overlay
            // again.
            WriteLiteral(@"         if (($('#chkTcCanclled:checked').length > 0)) {
                $(""#myModal"").remove();
                const result = await new Promise((resolve) => {
                    confirmDialog(""Do you want to convert this transaction into Actual?"", (ans) => {
                        resolve(ans);
                    });
                });

                if (result) {
                    if (CancleTrxnRequest == 1) {
                        $(""#messageBox"").show();
                        $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                        if (connection.connectionState == ""Connected"") {
                            CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                            if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                                await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/cancelTxnToMakeGenuine/waiting"", 6);
                        ");
            // Without the LSDU step, the TC class becomes the audit class directly: correction
            // type 6 with correction id 1, the payment method dropdown set to 0 and then locked,
            // and isAudit false because the TC's own class is being accepted. GetFareAmount runs
            // only for a class above 0. Its request is synchronous, so the amount labels that
            // ValidateTransaction reads are filled before ValidateTransaction starts.
            WriteLiteral(@"    }
                            else {
                                CrimsNotLogin();
                            }
                        }
                        else {
                            ServiceNotstart();
                        }

                    } else {
                        _MMTTVTypeId = 6;
                        _CorrectionID = 1;
                        $(""#ddlAuditClass"").val(subClassIDs);
                        $(""#ddlMOP"").val(0);
                        isAudit = false;
                        if (subClassIDs > 0) {
                            // Nonfastag penalty related code 08-03-2021
                            GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);
                        }
                        $(""#ddlMOP"").prop(""disabled"", true);
                        ValidateTransaction();
                        $(""#btnNext"").focus();
                    }
                } else {
                    if (CancleTrxnRequest == 1) {");
            // Answering no takes the cancellation route. When approval is required,
            // cancelTxnToAuditByTC goes to LSDU with the same login check and overlay as above.
            // Otherwise the branch below shows the Cancelled banner, fades the general and
            // cancellable panels, and cancels the row immediately.
            WriteLiteral(@"
                        $(""#messageBox"").show();
                        $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                        if (connection.connectionState == ""Connected"") {
                            CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                            if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                                await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/cancelTxnToAuditByTC/waiting"", 6);
                            }
                            else {
                                CrimsNotLogin();
                            }
                        }
                        else {
                            ServiceNotstart();
                        }

                    } else {
                        $('.Cancelled').css(""display"", ""block"");
                        $('.panelGeneral').css(""opacity"", "".5"");
              ");
            // For a row that is not TC cancelled, F2 calls SetAuditClass and then
            // ValidateTransaction. SetAuditClass is async and is not awaited here. With the
            // checkbox clear it takes its default branch, which contains no await, so it finishes
            // before ValidateTransaction starts. The keyup listener acts only while selectedIndex
            // is 2, a value this script reads but never assigns. Ctrl+U marks a fake violation
            // only when that button is enabled, so the shortcut obeys the same rules as the
            // button. F11 confirms only with an audit class above 0. It skips the blocked handheld
            // case: payment means 10, Handheld 4, and a processed number Htxnprocesstime that
            // differs from hTransNo.
            WriteLiteral(@"          $('.IsCancelled').css(""opacity"", "".3"");
                        CancelTransaction();
                    }
                }

            } else {

                SetAuditClass();
                ValidateTransaction();
                isCancel = 0;
                $(""#btnNext"").focus();
            }

    }




     //Shortcut Keys Code
    document.addEventListener('keyup', function (e) {
        if (selectedIndex == 2) {

        if (e.ctrlKey && e.which === 85) {    //Key:Ctrl+U key (Fake Violation Transaction)
            if (!($(""#btnFakeViolation"").is("":disabled""))) {
                e.preventDefault();
                FakeViolation();
            }
        }
        if (e.keyCode === 122) {    //Key:F11 key (Confirm Transaction)
            if ($(""#ddlAuditClass"").val()>0) {
                e.preventDefault();
                if (Htxnprocesstime != hTransNo && PaymentMeansID == 10 && Handheld == 4) {

                }
                else {
             ");
            WriteLiteral(@"       ValidateTransaction();
                }

            }
        }
        if (e.ctrlKey && e.which === 90) {    //Key:Ctrl+z key (Zoom Image)
            if ($(""#maiDIv"").css(""display"", ""none"") && vehichleImg != null) {
                $('#ZoomImage1').attr(""src"", ((TransvehichleImg)));
                e.preventDefault();
                $(""#maiDIv"").css(""display"", ""block"")
                $(""#btnImgnext1"").hide();
                $(""#btnImgprevious1"").hide();
            }
        }
        if (e.ctrlKey && e.which === 73) {    //Key:Ctrl+i key (Profiler Image)
            if ($(""#maiDIv"").css(""display"", ""none"") && ProfilervehichleImg != null) {
                $('#ZoomImage1').attr(""src"",  ((ProfilervehichleImg)));
                e.preventDefault();
                $(""#maiDIv"").css(""display"", ""block"")
                $(""#btnImgnext1"").hide();
                $(""#btnImgprevious1"").hide();
            }
        }
        if (e.ctrlKey && e.which === 86) {    //Key:Ctrl+v key (AV");
            // Ctrl+V opens the second entry of vehichleImg. If the first entry contains Snap, the
            // list holds URLs and the entry becomes src directly. Otherwise the entries are base64
            // JPEG data and are wrapped in a data URI. Example: for a list whose entries contain
            // Snap1 and Snap2, the Snap2 URL is shown. In the switch, Left focuses Prev and calls
            // GoPrevious. Right clears _getAction first, so GoNext moves rowIndex forward by one
            // instead of reloading the same index.
            WriteLiteral(@"C Image)
            if ($(""#maiDIv"").css(""display"", ""none"") && vehichleImg != null) {
                if (vehichleImg[0].includes(""Snap"")) {
                    $('#ZoomImage1').attr(""src"", vehichleImg[1]);
                }
                else {
                    $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[1])));
                }
                e.preventDefault();
                $(""#maiDIv"").css(""display"", ""block"")
            }
        }

        switch (e.keyCode) {
            case 37: //Key:Left Arrow key (Go Previous Transaction)
                $(""#btnPrev"").focus();
                GoPrevious();
                break;
            case 39:  //Key:Right Arrow key (Go Next Transaction)
                $(""#btnNext"").focus();
                _getAction = false;
                GoNext();
                break;
            case 113: //Key:F2 (Accept TC Class)
                if ($(""#lblTransactionNumber"").text() != """" && $(""#lblTCUserId"").text() != ""MN");
            // F2 needs a loaded row, which shows as a non-empty transaction number label, and a TC
            // user other than MNT11111; the loader also locks every audit control for that user.
            // F2 and F7 both skip the blocked handheld case, the same case for which the loader
            // disables Confirm. F7 requires an AVC class other than NO CLASS and an enabled AVC
            // button. It runs SetAVCTcClass and calls ValidateTransaction only after that promise
            // settles and only when the audit class is then above 0. Focus goes back to Next
            // either way, so the following key presses are not taken by an input.
            WriteLiteral(@"T11111"") {
                    if (Htxnprocesstime != hTransNo && PaymentMeansID == 10 && Handheld == 4) {

                    }
                    else {
                        HandleTransaction();
                    }
                    }

                break;
            case 118: //Key:F7 (Accept AVC Class)
                if ($(""#lblAvcClass"").text() != ""NO CLASS"" && $('#btnAVCTcAccept').prop(""disabled"") == false) {
                    if (Htxnprocesstime != hTransNo && PaymentMeansID == 10 && Handheld == 4) {

                    }
                    else {
                        SetAVCTcClass().then(function () {
                            if ($(""#ddlAuditClass"").val() > 0) {
                                ValidateTransaction();
                            }
                        });
                    }

                }
                else {
                }
                $(""#btnNext"").focus();
                break;

            case 27: //Key:Esc (Close active popup)
                if ($(""#maiDIv"").css(""dis");
            // After Esc, the axle, SWB and exemption document popups are all hidden. The arrows
            // that each popup hides are shown again, the imageHeader z-index returns to 200, and
            // the cancel-transaction box is unchecked. The counters that follow are shared with
            // the save and cancel paths. checkLastTrans marks that the end of the list was
            // reached. checkConfTrans says the grid must be reloaded before the next row is shown.
            // wimAdAmt holds the last WIM amount that GetWimAuditAmt returned. The Next button
            // clears _getAction, so GoNext always advances from a click.
            WriteLiteral(@"play"", ""block""))
                {
                    $(""#maiDIv"").css(""display"", ""none"");
                    $(""#btnImgnext"").show();
                    $(""#btnImgprevious"").show();
                }
                if ($(""#SwbZoomDiv"").css(""display"", ""block"")) {
                    $(""#SwbZoomDiv"").css(""display"", ""none"");
                    $(""#btnSwbImgNext"").show();
                    $(""#btnSwbImgPrevious"").show();
                }
                if ($(""#ExDocImgDiv"").css(""display"", ""block"")) {
                    $(""#ExDocImgDiv"").css(""display"", ""none"");
                    $("".imageHeader"").css(""z-index"", ""200"");
                }

                $('#chkCancelTransaction').attr(""checked"", false);
                break;
        }
    }

    });



    var checkLastTrans = 0;
    var checkConfTrans = 0;
    var wimAdAmt = 0;

    //Function for Next Button Click on Transaction Details
    function btnGoNext() {
        _getAction = false;
        GoNext();
    }
");
            // GoNext clears the per-row flags and the comment, then advances rowIndex unless
            // _getAction is true. The save and cancel paths set _getAction after removing the
            // current row from TransactionList, because the next row has already moved into the
            // same index. Example: with rows A, B, C at index 1, saving B leaves A, C; index 1 now
            // holds C, and adding one would skip it. Past the end, Next is disabled, the index
            // steps back onto the last row, and the message depends on lastTrxn, which the save
            // path sets when it removed the final row. lastTrxn is then cleared.
            WriteLiteral(@"

    //Function for Next Button Click on Transaction Details
    function GoNext() {
        countFlag = 0;
        DrictYesFlag = 0;
        isCancel = 0;
        $(""#txtComment"").val("""");
        if (_getAction == false) {
            rowIndex = rowIndex + 1;
        }
        if (TransactionList.length <= rowIndex) {
            $(""#btnNext"").prop(""disabled"", true);
            checkLastTrans = 1;
            if (lastTrxn == 1) {
                Message(""Audit Successfully and Transaction end."", ""success"", 2000);
                ClearControlData();
            }
            else {
                Message(""Transaction end."", ""warning"", 3000);
            }
            lastTrxn = 0;
            rowIndex = rowIndex - 1;
            if (cancel == 1) {
                $('#panelValidateCtrl').removeAttr(""disabled"");
                if ($(""#chkCancelTransaction"").attr(""checked"", true)) {
                    $('.Cancelled').css(""display"", (this.checked == true ? ""block"" : ""none""));
    ");
            // When a cancellation reaches the end of the list, cancel is still 1. The panel is
            // then re-enabled, the cancel visuals and the blacklist check are reset, and the
            // detail area is cleared, so nothing of the removed row stays on screen. On a normal
            // step, the grid is first reloaded from TransactionList when checkConfTrans shows that
            // a row was removed, so the grid and rowIndex refer to the same list.
            WriteLiteral(@"                $('.panelGeneral').css(""opacity"", (this.checked == true ? "".5"" : ""1""));
                    $('.IsCancelled').css(""opacity"", (this.checked == true ? "".3"" : ""1""));
                    $('#chkCancelTransaction').attr(""checked"", false);
                    $(""#chkBlacklist"").prop(""checked"", false);
                }
                ClearControlData();
            }
        }

        else {
            if (checkConfTrans == 1) {
                angular.element($('#divController')).scope().reloadData(TransactionList);
            }
            $('#panelValidateCtrl').removeAttr(""disabled"");
            if ($(""#chkCancelTransaction"").prop(""checked"", true)) {
                $('.Cancelled').css(""display"", (this.checked == true ? ""block"" : ""none""));
                $('.panelGeneral').css(""opacity"", (this.checked == true ? "".5"" : ""1""));
                $('.IsCancelled').css(""opacity"", (this.checked == true ? "".3"" : ""1""));
                $('#chkCancelTransaction').prop(""checked"", fal");
            // The request key is one string naming the lane transaction number, plaza id and
            // head-office transaction number of the new row; it is sent as the jsondata form
            // field. The auditor and difference labels are zeroed and the SOLRIVIO manual check is
            // ticked before the load starts. The load is asynchronous, so without this reset the
            // previous row's amounts would stay visible until it returns. GoPrevious mirrors
            // GoNext but always steps back.
            WriteLiteral(@"se);
                $(""#chkBlacklist"").prop(""checked"", false);
            }
            $(""#btnPrev"").removeAttr(""disabled"");
            var jsondata = ""{'LaneTransactionNO':'"" + TransactionList[rowIndex].LaneTransactionNO + "", 'PlazaID':'"" + TransactionList[rowIndex].PlazaID + "" ,'HTransactionNumber':'"" + TransactionList[rowIndex].HTransactionNumber + ""}"";
            $(""#lblValidatorAmount"").text('0');
            $(""#lblDiffAmount"").text('0');
            $(""#chkSOLRIVIOManualTXn"").prop(""checked"", true);
            GetVaidationTransactionByID(jsondata, TransactionList[rowIndex]);

        }
    }



    //Function for Previous Button Click on Transaction Details
    function GoPrevious() {
        DrictYesFlag = 0;
        countFlag = 0;
        isCancel = 0;
            $(""#txtComment"").val("""");
            rowIndex = rowIndex - 1;

        if (rowIndex == -1) {
            $(""#btnPrev"").prop(""disabled"", true);
            Message(""Transaction end."", ""warning"", 3000);
        }
");
            // At index -1, GoPrevious disables Prev, shows the end message and loads nothing.
            // rowIndex stays at -1, so a later GoNext with _getAction false moves it to 0 and
            // loads the first row again. Every other index runs the same reset and load steps as
            // GoNext, including the grid reload after a removal.
            WriteLiteral(@"
        else {
            if (checkConfTrans == 1) {
                angular.element($('#divController')).scope().reloadData(TransactionList);
            }
            $('#panelValidateCtrl').removeAttr(""disabled"");
            if ($(""#chkCancelTransaction"").prop(""checked"", true)) {
                $('.Cancelled').css(""display"", (this.checked == true ? ""block"" : ""none""));
                $('.panelGeneral').css(""opacity"", (this.checked == true ? "".5"" : ""1""));
                $('.IsCancelled').css(""opacity"", (this.checked == true ? "".3"" : ""1""));
                $('#chkCancelTransaction').prop(""checked"", false);
            }
            $(""#btnNext"").removeAttr(""disabled"");
            var jsondata = ""{'LaneTransactionNO':'"" + TransactionList[rowIndex].LaneTransactionNO + "", 'PlazaID':'"" + TransactionList[rowIndex].PlazaID + "",'HTransactionNumber':'"" + TransactionList[rowIndex].HTransactionNumber + "" }"";
            $(""#lblValidatorAmount"").text('0');
            $(""#lblDiffAmount"").text('0')");
            // GetFareAmount computes the auditor amount and the difference for an audit class. Its
            // local vars shadow the globals FareId and PaymentMeansID, so every test inside,
            // including the later check that PaymentMeansID is 1, uses the argument and not the
            // row's value. DrictYesFlag and _laneId go with the request. The request is
            // synchronous, so all labels are set when the function returns; a caller that awaits
            // it gains no extra waiting, because it returns nothing to wait on.
            WriteLiteral(@";
            $(""#chkSOLRIVIOManualTXn"").prop(""checked"", true);
            GetVaidationTransactionByID(jsondata, TransactionList[rowIndex]);

        }
    }



    //Function for GetFareAmount when Audit Class changed.
    function GetFareAmount(ID, FareID, PaymentMeansID, PlazaId) {
        $(""#lblWimAmt"").text(0);
        $(""#lblWimDiffAmount"").text(0);
        var subclassId = ID;
        var FareId = FareID;
        var PaymentMeansID = PaymentMeansID;

        var objFareAmountDetail = ({ 'SubClassID': subclassId, 'FareID': FareId, 'PaymentMeansID': PaymentMeansID, 'DrictYesFlag': DrictYesFlag, 'PlazaID': PlazaId, 'laneId': _laneId });
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetFareDetail"",
            data: objFareAmountDetail,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (dataFareDetail) {
                if (");
            // When fare rows come back, the WIM audit amount is fetched first. It uses the SWB
            // weight when the row has an SWB subclass and the lane WIM weight otherwise.
            // GetWimAuditAmt is also synchronous, so wimAdAmt is current when it is written to the
            // label. For an exemption that has not been converted, the auditor amount is forced to
            // 0 only for class values 10 and 11. For an unconverted district registered row, class
            // 10 or class 0 gives zero amounts; any other class is priced in the branch below.
            WriteLiteral(@"dataFareDetail.length != 0) {

                if (_swbSubClsId != 0) {
                    GetWimAuditAmt(ID, swbWeight, PaymentMeansID, penaltytype, FareID);
                }
                else {
                    GetWimAuditAmt(ID, lblwimWeight, PaymentMeansID, penaltytype, FareID);
                }
                $(""#lblWimAmt"").text(wimAdAmt);

                if ($('#lblPaymentMeans').text() == ""Exemption"" && !(ExYesFlag == 1)) {
                    if (subClassIDs == ""10"" || subClassIDs == ""11"") {
                        $(""#lblValidatorAmount"").text('0');
                    }
                }

                else if ($('#lblPaymentMeans').text() == ""District Registered"" && !(ExYesFlag == 1)) {
                    if ($(""#ddlAuditClass"").val() == ""10"" || $(""#ddlAuditClass"").val() == ""0"") {
                        $(""#lblValidatorAmount"").text('0');
                        $(""#lblDiffAmount"").text('0');
                    }
                    else {
                    ");
            // A positive non-Fastag penalty label doubles the fare. lblAmount holds text such as
            // 150=100(F)+50(FP), and parseInt reads only the leading 150. Example: fare 100, paid
            // label 150 and penalty 50 give an auditor amount of 200 and a difference of 150 minus
            // 200, which is -50. With no penalty, the auditor amount is 100 and the difference 50.
            // A null fare shows 0 as the auditor amount.
            WriteLiteral(@"    var amtDiff = 0;
                        if (parseInt($(""#lblNonfastPnltamount"").text()) > 0) {
                            //amtDiff = parseInt($(""#lblAmount"").text()) - parseInt((dataFareDetail[0].Amount) * 2 - parseInt($(""#lblNonfastPnltamount"").text()));
                            amtDiff = parseInt($(""#lblAmount"").text()) - parseInt((dataFareDetail[0].Amount) * 2);
                            $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : (dataFareDetail[0].Amount) * 2);
                        }
                        else {
                            amtDiff = parseInt($(""#lblAmount"").text()) - parseInt(dataFareDetail[0].Amount);
                            $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : dataFareDetail[0].Amount);
                        }
                        $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff);
                    }
                }

                else if ((subClassIDs == ""10"" || subClassID");
            // For class values 10 and 11 with the non-Fastag penalty box ticked, the difference is
            // computed from the plain fare and then shown doubled. Example: fare 100 and paid 150
            // give an auditor amount of 100 and a displayed difference of 100. The WIM difference
            // is the paid WIM amount minus wimAdAmt, set only when there is no SWB subclass. For
            // Handheld values 255 and 254, a DQR penalty of fare times DQRPenaltyPer is added;
            // this script reads that rate but never sets it.
            WriteLiteral(@"s == ""11"") && $(""#chkisfastagpenalty"").prop(""checked"") == true) {
                    amtDiff = parseInt($(""#lblAmount"").text()) - parseInt(dataFareDetail[0].Amount);
                    $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : dataFareDetail[0].Amount);
                    $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff * 2);
                    if (_swbSubClsId == 0) {
                        var diffamt = _WIMPaidAmt - wimAdAmt;
                        $(""#lblWimDiffAmount"").text(diffamt);
                        // amtDiff = amtDiff + diffamt;
                    }
                }
                else if (Handheld == ""255"" || Handheld == ""254"") {
                    // DQRAmount = dataFareDetail[0].Amount * DQRPenaltyPer                   
                    DQRAmount = dataFareDetail[0].Amount * DQRPenaltyPer;
                    $(""#lblValidatorAmount"").text((dataFareDetail[0].Amount == null ? 0 : parseFloat(dataFareDetail[0].Amount)) + parseFloat(DQ");
            // Example for the DQR case: fare 100 at a rate of 0.5 gives DQRAmount 50 and an
            // auditor amount of 150; a paid label of 150 then gives a difference of 0. parseFloat
            // reads the leading number of the paid label just as parseInt does, and a NaN
            // difference shows 0. DQRAmount stays set and is sent with the next save. In the
            // remaining case, class 10, 11 or 0 is priced only when the four gpConAuto settings
            // are 58, 1, 1 and 1.
            WriteLiteral(@"RAmount));
                    var amtDiff = parseFloat($(""#lblAmount"").text())-((dataFareDetail[0].Amount == null ? 0 : parseFloat(dataFareDetail[0].Amount)) + parseFloat(DQRAmount));
                    $(""#lblDiffAmount"").text(isNaN(amtDiff) ? '0' : amtDiff);

                    if (_swbSubClsId == 0) {
                        var diffamt = _WIMPaidAmt - wimAdAmt;
                        $(""#lblWimDiffAmount"").text(diffamt);                      
                    }
                }
                else {
                    if ($(""#ddlAuditClass"").val() == ""10"" || $(""#ddlAuditClass"").val() == ""0"" || $(""#ddlAuditClass"").val() == ""11"") {

                        if (gpConAutoID == 58 && gpConAutoActive == 1 && gpConAutoDefaultValue == 1 && gpConAutoVisible == 1) {
                            if (parseInt($(""#lblNonfastPnltamount"").text()) > 0) {
                                amtDiff = parseInt($(""#lblAmount"").text()) - parseInt((dataFareDetail[0].Amount) * 2);
                          ");
            // When those settings allow auto and tractor pricing, the fare is doubled under a
            // positive penalty label exactly as for district registered rows. Otherwise the
            // auditor amount and the difference are both 0, so these classes add nothing to the
            // save. Every other class continues in the branch below.
            WriteLiteral(@"      $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : (dataFareDetail[0].Amount) * 2);
                            }
                            else {
                                amtDiff = parseInt($(""#lblAmount"").text()) - parseInt(dataFareDetail[0].Amount);
                                $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : dataFareDetail[0].Amount);
                            }
                            $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff);
                        }
                        else {
                            $(""#lblValidatorAmount"").text('0');
                            $(""#lblDiffAmount"").text('0');
                        }
                    }
                    else {
                        var amtDiff = 0;
                        if (parseInt($(""#lblNonfastPnltamount"").text()) > 0) {
                            amtDiff = parseInt($(""#lblAmount"").text()) - parseInt((dataFareDetail[");
            // For other classes, a positive penalty label doubles the fare and, when there is no
            // SWB subclass, refreshes the WIM difference; otherwise the plain fare is used. The
            // difference is then doubled in three cases: a converted exemption, a Violation row
            // with the penalty box ticked, or a cash argument with MGYesFlag set by a Manual
            // FasTag conversion. Example: fare 100, paid 150, no penalty, converted exemption
            // gives an auditor amount of 100 and a difference of 50 shown as 100.
            WriteLiteral(@"0].Amount) * 2);

                            if (_swbSubClsId == 0) {
                                var diffamt = _WIMPaidAmt - wimAdAmt;
                                $(""#lblWimDiffAmount"").text(diffamt);
                                // amtDiff = amtDiff + diffamt;
                            }
                            $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : ((dataFareDetail[0].Amount) * 2));
                        }
                        else {
                            amtDiff = parseInt($(""#lblAmount"").text()) - parseInt(dataFareDetail[0].Amount);
                            $(""#lblValidatorAmount"").text(dataFareDetail[0].Amount == null ? '0' : dataFareDetail[0].Amount);
                        }
                        if ($('#lblPaymentMeans').text() == ""Exemption"" && ExYesFlag == 1) {
                            $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff * 2);
                        }
                        else if ($('#lblP");
            // DrictYesFlag is cleared after one use, so a district conversion affects only the
            // fare request that follows it. When isNh2Config is 1 and the returned fare row has
            // IsShowWimPenalty 0, both WIM labels are set to 0. An empty fare result skips the
            // auditor amount entirely but still computes WIM figures, and only for payment means
            // 10.
            WriteLiteral(@"aymentMeans').text().trim() == ""Violation"" && $(""#chkisfastagpenalty"").prop(""checked"") == true) {
                            $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff * 2);
                        }
                        else if (PaymentMeansID == 1 && MGYesFlag == 1) {
                            $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff * 2);
                        }

                        else {
                            $(""#lblDiffAmount"").text(amtDiff == null ? '0' : amtDiff);
                        }
                    }
                }
                DrictYesFlag = 0;

                if (isNh2Config == 1) {
                    if (dataFareDetail[0].IsShowWimPenalty == 0) {
                        $(""#lblWimAmt"").text(0);
                        $(""#lblWimDiffAmount"").text(0);
                    }
                }

                }

                else {
                    if (PaymentMeansID == 10) {
                        if (_s");
            // The final step runs whether or not fare rows came back. With isNh2Config 1, a paid
            // WIM amount above the computed one is shown as the WIM amount with a WIM difference
            // of 0. Example: paid 300 and computed 200 show 300 and 0; when the paid amount is not
            // higher, the labels keep what the earlier steps wrote.
            WriteLiteral(@"wbSubClsId != 0) {
                            GetWimAuditAmt(ID, swbWeight, PaymentMeansID, penaltytype, FareID);
                        }
                        else {
                            GetWimAuditAmt(ID, lblwimWeight, PaymentMeansID, penaltytype, FareID);
                        }
                        $(""#lblWimAmt"").text(wimAdAmt);
                        if (_swbSubClsId == 0) {
                            var diffamt = _WIMPaidAmt - wimAdAmt;
                            $(""#lblWimDiffAmount"").text(diffamt);
                        }
                    }
                }


                // For NH-2 (change on dated 19-08-2023 as per discussion with Mr Lee, Mr Park, Mr Kim)
                if (isNh2Config == 1) {
                    if (_WIMPaidAmt > wimAdAmt) {
                        $(""#lblWimAmt"").text(_WIMPaidAmt);
                        $(""#lblWimDiffAmount"").text(0);
                    }
                }

               

            }
        });
");
            // PosTypeDetails loads the monthly pass card synchronously and fills the pass panel.
            // The vehicle is shown as make-model-color, a class value of 0 as NO CLASS, and a null
            // card type or plate as Unknown. The loader calls it only for rows whose payment means
            // reads Monthly Pass after trimming.
            WriteLiteral(@"
    }



    //Function for PosTypeDetails
    function PosTypeDetails(CardID) {
        var CardID = CardID;
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetPOSTypeData"",
            data: ({ 'CardID': CardID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                var vehicleName;
                if (data != null) {
                    vehicleName = data[0].MakeName + ""-"" + data[0].ModelName + ""-"" + data[0].ColorName;
                }

                $(""#lblCardNumber"").text(data[0].CardID);
                $(""#lblClass"").text(data[0].ClassName == ""0"" ? ""NO CLASS"" : data[0].ClassName);
                $(""#lblVehicle"").text(vehicleName);
                $(""#lblCardType"").text(data[0].CardType == null ? ""Unknown"" : data[0].CardType);
                $(""#lblPlateMPass"").text(data[0].VehiclePlateNumber ");
            // GetGeneralParameter stores the first row's DefaultValue in _imageOrVideo. A value of
            // 1 selects the axle image view; any other value selects the video view. The data
            // object has one empty key, so a blank field is posted. This request and the one in
            // GetDefValue are synchronous, so the ready handler can use their results on its very
            // next lines.
            WriteLiteral(@"== null ? ""Unknown"" : data[0].VehiclePlateNumber);
            }
        });
    }


    //Function for Get General Parameters
    function GetGeneralParameter() {
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetGeneralParameter"",
            data: ({ '': '' }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                if (data != null) {
                    _imageOrVideo = data[0].DefaultValue;
                }
            }
        });
    }





    //Function for Default Value to Show Exemption document Camera Image
    function GetDefValue() {
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetDefaultValue"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            s");
            // GetDefValue stores the Active flag of the returned object in isExDocImgShow. The
            // ready handler then fills the audit class dropdown, hides the panels that only some
            // rows use, and keeps the AVC accept button disabled until a row load enables it.
            // Ticking Blacklist shows the reason dropdown and fills it through BindComboData with
            // the listed key column, text column, table and filter; unticking hides it again.
            WriteLiteral(@"uccess: function (data) {
                if (data != null) {
                    isExDocImgShow = data.Active;
                }
            }
        });
    }



    //On Load function
     $(document).ready(function () {
         GetGeneralParameter();
         GetDefValue();
         BindDDL(""ddlAuditClass"", ""subclasses"");
        $("".row"").hide();
        $("".row"").show();
        $(""#secondDiv"").show();
        $(""#myGrid"").show();
        $('#chkCancelTransaction').attr(""checked"", false);
        $(""#panelMonthly"").hide();
        $(""#panelFastag"").hide();
        $("".Cancelled"").hide();
        $('#btnAVCTcAccept').attr(""disabled"", true)
        $('#chkBlacklist').click(function () {
            if (this.checked == true) {
                $('.isBlackListItem').css(""display"", ""block"");
                BindComboData(""ddlBlackList"", ""MTTT.MTTTID"", ""MTTT.Description"", ""MTollXperTTableType MTTT inner join MTollXperTType MTT on MTTT.TypeID =MTT.TypeID"", "" MTT.TypeID=10 and  MTT.A");
            // The ready handler applies the image or video choice from _imageOrVideo once, before
            // any row is loaded; the loader's complete step repeats that choice for every row.
            // Under isNh2Config 1, the vdHide video is shown instead of the main player. The click
            // handlers on the AVC accept and cancel buttons do nothing, so those buttons act only
            // through their onclick attributes.
            WriteLiteral(@"ctive=1 and MTT.isApproved=1"");
            }
            else {
                $('.isBlackListItem').css(""display"", ""none"");
            }
        });
            $(""#ddlMOP"").text(""-SELECT-"");
            if (_imageOrVideo == ""1"") {
                $('#divVideoPlay').css(""display"", ""none"");
                $('#tranAxleVideoImage').css(""display"", ""block"");
                $(""#btnImgprevious"").css(""visibility"", ""visible"");
                $(""#btnImgnext"").css(""visibility"", ""visible"");
            }
            else {
                if (isNh2Config == 1) {
                    $(""#vdHide"").show();
                }
                else {
                    $('#divVideoPlay').css(""display"", ""block"");
                }
                $('#tranAxleVideoImage').css(""display"", ""none"");
                $(""#btnImgprevious"").css(""visibility"", ""hidden"");
                $(""#btnImgnext"").css(""visibility"", ""hidden"");
            }

        $('#btnAVCTcAccept').click(function () {
            /");
            // Clicking the cancel-transaction box always asks for confirmation. Any element with
            // id myModal is removed before the dialog opens. A yes on a ticked box shows the
            // Cancelled banner and fades the panels. It then either sends AuditcancelTxnRqst to
            // LSDU when CancleTrxnRequest is 1, or cancels immediately through CancelTransaction.
            // A no unticks the box, so a click that is not confirmed never leaves it ticked.
            WriteLiteral(@"/alert(""btnAVCTcAccept."");
        });

        $('#btnCanceltransaction').click(function () {
            //alert(""btnCanceltransaction."");
        });



    // var isChecked = $('#chkCancelTransaction').prop('checked');
     $('#chkCancelTransaction').click(async function () {
    $(""#myModal"").remove();
    confirmDialog(""Are you sure to cancel this transaction?"", async (ans) => {
        const result = ans;
        if (result) {
            if (this.checked == true) {
                $('.Cancelled').css(""display"", (this.checked == true ? ""block"" : ""none""));
                $('.panelGeneral').css(""opacity"", (this.checked == true ? "".5"" : ""1""));
                $('.IsCancelled').css(""opacity"", (this.checked == true ? "".3"" : ""1""));

                if (CancleTrxnRequest == 1) {
                    $(""#messageBox"").show();
                    $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                    if (connection.connectionState == ""Connected"") {
  ");
            // Every LSDU request follows the same order: Login for savedUserId on channel 6, check
            // the returned names for crimsUser, then send userId/action/waiting. Until the reply
            // comes through the handler below, the waiting box and the pointer-events block keep
            // the page from being used. A missing crimsUser or a disconnected hub removes the
            // block at once.
            WriteLiteral(@"                      CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                        if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                            await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/AuditcancelTxnRqst/waiting"", 6);
                        }
                        else {
                            CrimsNotLogin();

                        }
                    }
                    else {
                        ServiceNotstart();
                    }

                }
                else {

                    await CancelTransaction();
                }
            }
        } else {
           
            $('#chkCancelTransaction').prop(""checked"", false);
        }
    });
   });


         // For Send  Request to Crims
         connection.on(""UnicastTextMessage"", function (sender, message, notifyType) {
             switch (notifyType) {
                 case 7:
  ");
            // The handler acts only on notifyType 7, and only on messages whose first
            // slash-separated segment equals savedUserId, so replies meant for other users leave
            // this page unchanged. True, true, False and false are first replaced by 1 and 0, then
            // the text is split on slashes into user, action and status. The overlay is cleared
            // before the action runs, whatever the status. Example: 42/AuditcancelTxnRqst/Accept
            // for user 42 leads to CancelTransaction; any other status for that action shows the
            // rejection message.
            WriteLiteral(@"                   var arrStatus = message.replaceAll('True', 1).replaceAll('true', 1).replaceAll('False', 0).replaceAll('false', 0).split('/');
                     if (message.split(""/"")[0] == savedUserId) {
                         $(""body"").css({ ""opacity"": ""1"", ""pointerEvents"": ""auto"" });
                         $(""#messageBox"").hide();
                         if (arrStatus[1] == ""AuditcancelTxnRqst"") { //Are you sure to cancel this transaction?
                             if (arrStatus[2] == ""Accept"") {
                                 CancelTransaction();
                             }

                             else {

                                 Message(""LSDU Reject Your Request. "", ""Alert"");
                             }
                         }
                         else if (arrStatus[1] == ""ViolationCashCnvt"") {

                             if (arrStatus[2] == ""Accept"") {
                                 ExYesFlag = 1;
                                 isAudit = ");
            // An accepted ViolationCashCnvt applies the local yes branch of SetAVCTcClass: payment
            // means 1, transaction mode 1, correction type 6 with id 2, the AVC class as audit
            // class, and a fare priced for it. isAudit is set, so the save records the change as
            // an audit. A refused request changes nothing.
            WriteLiteral(@"true;
                                 _MMTTVTypeId = 6;
                                 _CorrectionID = 2;
                                 PaymentMeansID = 1;
                                 PmethodId = 1;
                                 $(""#ddlAuditClass"").val(avcClassIds);
                                  GetFareAmount($(""#ddlAuditClass"").val(), FareId, PaymentMeansID, PlazaId);
                             }
                             else {

                                 Message(""LSDU Reject Your Request. "", ""Alert"");
                             }
                         }
                         else if (arrStatus[1] == ""ExemptionCashCnvt"") { // Do you want to convert Exemption Into cash Transaction?

                             if (arrStatus[2] == ""Accept"") {
                                 ExYesFlag = 1;
                                 IsTCcancleWthExpt = 1;
                                 isAudit = true;
                                 isconvExDR = true;
        ");
            // An accepted ExemptionCashCnvt applies the same flags as the local yes branch of
            // SetExemptionReject. This includes the rule that subclass labels reading auto or
            // tractor, in any letter case, keep their transaction mode. IsTCcancleWthExpt set to 1
            // stops SetAuditClass, called through ExemptionReject, from asking the TC-cancelled
            // question again.
            WriteLiteral(@"                         _MMTTVTypeId = 6;
                                 _CorrectionID = 3;
                                 if (($(""#lblSubClass"").text().toLowerCase() != ""auto"") && ($(""#lblSubClass"").text().toLowerCase() != ""tractor"")) {
                                     PmethodId = 1;
                                 }
                                 PaymentMeansID = 1;
                                 checkForAudit = true;
                                 ExemptionReject();
                                 $('#btnAcceptTc').attr(""disabled"", true);
                             }
                             else {

                                 Message(""LSDU Reject Your  Request. "", ""Alert"");
                             }
                         }
                        // Do you want to convert this transaction into Genuine ?
                         //    if YES  Then.........................
                         else if (arrStatus[1] == ""cancelTxnToMakeGenuine"") {
    ");
            // An accepted cancelTxnToMakeGenuine sets the TC class as the audit class, as
            // HandleTransaction does in its local yes branch. It then saves through
            // fakeviolationCashCnvttxn instead of ValidateTransaction. That path has no
            // TC-cancelled prompt, which in ValidateTransaction would send a new LSDU request for
            // the same row.
            WriteLiteral(@"                         if (arrStatus[2] == ""Accept"") {
                                 _MMTTVTypeId = 6;
                                 _CorrectionID = 1;
                                 $(""#ddlAuditClass"").val(subClassIDs);
                                 $(""#ddlMOP"").val(0);
                                 isAudit = false;
                                 if (subClassIDs > 0) {
                                     // Nonfastag penalty related code 08-03-2021
                                     GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);
                                 }
                                 $(""#ddlMOP"").prop(""disabled"", true);
                                 fakeviolationCashCnvttxn();
                                 $(""#btnNext"").focus();
                             }
                             else {
                                 Message(""LSDU Reject Your  Request. "", ""Alert"");
                             }
                         }
      ");
            // An accepted cancelTxnToAuditByTC shows the Cancelled banner, fades the panels and
            // cancels the row. An accepted fakeviolationCashCnvt applies the cash flags to
            // whatever class is selected in the audit dropdown at that moment and prices it.
            WriteLiteral(@"                   // Do you want to convert this transaction into Genuine ?
                         //    if NO  Then.........................
                         else if (arrStatus[1] == ""cancelTxnToAuditByTC"") {
                             if (arrStatus[2] == ""Accept"") {
                                 $('.Cancelled').css(""display"", ""block"");
                                 $('.panelGeneral').css(""opacity"", "".5"");
                                 $('.IsCancelled').css(""opacity"", "".3"");
                                 CancelTransaction();
                             }

                             else {
                                 Message(""LSDU Reject Your  Request. "", ""Alert"");
                             }
                         }

                         else if (arrStatus[1] == ""fakeviolationCashCnvt"") { // Do you want to convert fake violation Into cash Transaction?
                             if (arrStatus[2] == ""Accept"") {
                                 ExYesF");
            // The const subClassIDs here is scoped to the branch, so the global TC subclass stays
            // unchanged. An accepted cancelTxnToMakeGenuinecnfm, the reply to the prompt in
            // ValidateTransaction, saves directly through fakeviolationCashCnvttxn.
            WriteLiteral(@"lag = 1;
                                 isAudit = true;
                                 _MMTTVTypeId = 6;
                                 _CorrectionID = 2;
                                 PaymentMeansID = 1;
                                 PmethodId = 1;
                                 const subClassIDs = $(""#ddlAuditClass"").val();
                                 GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);
                             }
                             else {

                                 Message(""LSDU Reject Your  Request. "", ""Alert"");
                             }
                         }
                         else if (arrStatus[1] == ""cancelTxnToMakeGenuinecnfm"") {
                             if (arrStatus[2] == ""Accept"") {
                                 fakeviolationCashCnvttxn();
                             }

                             else {

                                 Message(""LSDU Reject Your  Request. "", ""Alert"");
   ");
            // Timeout and CrimsNotLogin are checked only when the action matched none of the names
            // above. The Cancelled WIM box asks for confirmation only when it is ticked. A yes
            // sets isCancelledWIM to 1; the save sends it and clears it after success. A no
            // unticks the box. Unticking the box later does not clear the flag.
            WriteLiteral(@"                          }
                         }

                         else if (arrStatus[2] == ""Timeout"") {
                             Message(""LSDU reject your login request. "", ""Alert"");
                         }
                         else if (arrStatus[2] == ""CrimsNotLogin"") {
                             Message(""LSDU user not login. "", ""Alert"");
                         }



                              }
                     break;
             }
         })

         $('#chkCancelledWIM').click(function () {
             $(""#myModal"").remove();
                if (this.checked == true) {
                confirmDialog(""Are you sure to cancel WIM amount in this transaction?"", (ans) => {
                    result = ans;
                    if (result) {
                            isCancelledWIM = 1;
                    }
                    else {
                        $('#chkCancelledWIM').attr(""checked"", false);
                       /* ($(""#chkSOLRIVIOManu");
            // Double-clicking the main image opens it alone in the zoom popup and hides both pairs
            // of arrows. For the axle image, vehichleImg is either a single value or a list. When
            // its entry at countFlag is the single character i, the whole value is used as one
            // image; otherwise the entry at countFlag is shown and the popup's own arrows are
            // offered.
            WriteLiteral(@"alTXn"").prop('checked') == true)*/
                    }
                });
                }
            });

             //Zoom Trxn Image on double click
            $(""#tranImage"").dblclick(function () {
                $(""#maiDIv"").css(""display"", ""block"");
                $('#ZoomImage1').attr(""src"", ((TransvehichleImg)));
                $(""#btnImgnext1"").hide();
                $(""#btnImgprevious1"").hide();
                $(""#btnImgnext"").hide();
                $(""#btnImgprevious"").hide();
            });

            //Zoom Axle Image on double click
         $(""#tranAxleVideoImage"").dblclick(function () {
                $(""#maiDIv"").css(""display"", ""block"");
                //$(""#lblClose"").css(""display"", ""none"");
                if ((vehichleImg[countFlag]) == ""i"") {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", vehichleImg);
                    }
                    else if (vehichleImg.includes(""Snap"")) {");
            // Values containing Snap are used as image URLs; anything else is treated as base64
            // JPEG data and wrapped in a data URI. The popup uses the same countFlag as the panel,
            // so it opens on the image the panel was showing.
            WriteLiteral(@"
                        $('#ZoomImage1').attr(""src"", vehichleImg);
                    }
                    else {
                        $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg)));
                    }
                    $(""#btnImgnext1"").hide();
                    $(""#btnImgprevious1"").hide();
                    $(""#btnImgnext"").hide();
                    $(""#btnImgprevious"").hide();
                }
                else {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", vehichleImg[countFlag]);
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", vehichleImg[countFlag]);
                    }
                    else {
                        $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[countFlag])));
                    }
                    $(""#btnImgnext1"").show();
          ");
            // The second check shows the popup arrows and hides the panel arrows whenever the
            // entry is not the single character i. The profiler double-click opens that image
            // alone. The SWB double-click opens the front SWB image in its own popup and hides the
            // panel's SWB arrows.
            WriteLiteral(@"          $(""#btnImgprevious1"").show();
                }
                if ((vehichleImg[countFlag]) != ""i"") {
                    $(""#btnImgnext1"").show();
                    $(""#btnImgprevious1"").show();
                    $(""#btnImgnext"").hide();
                    $(""#btnImgprevious"").hide();
                }
            });

            //Zoom Profiller Image on double click
            $(""#tranProfillerImage"").dblclick(function () {
                $(""#maiDIv"").css(""display"", ""block"");
                $('#ZoomImage1').attr(""src"", ((ProfilervehichleImg)));
                $(""#btnImgnext1"").hide();
                $(""#btnImgprevious1"").hide();
                $(""#btnImgnext"").hide();
                $(""#btnImgprevious"").hide();
            });


            //Zoom SWB Trxn Image on double click
            $(""#SWBtrxnImage"").dblclick(function () {
                $(""#SwbZoomDiv"").css(""display"", ""block"");
                $('#ZoomSwbImage1').attr(""src"", ((SwbTrxnImg)));
      ");
            // The next arrow advances countFlag and wraps to 0 at the list length. Example: three
            // images with countFlag 2 move to 3, which equals the length, so the first image is
            // shown. With one image or fewer, the else branch shows the entry at innercountFlag, a
            // counter that only the multi-image branch advances.
            WriteLiteral(@"          $(""#btnSwbImgPrevious"").hide();
                $(""#btnSwbImgNext"").hide();

            });


             // Show Next Image on click
            $(""#btnImgnext"").click(function () {
                countFlag = countFlag + 1;
                if (countFlag == (vehichleImg.length)) {
                    countFlag = 0;
                }
                if (vehichleImg.length > 1 && !(vehichleImg.length <= countFlag))
                {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#tranAxleVideoImage').attr(""src"", ((vehichleImg[countFlag])));
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#tranAxleVideoImage').attr(""src"", ((vehichleImg[countFlag])));
                    }
                    else {
                        $('#tranAxleVideoImage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[countFlag])));
                    }
                    innercountFlag = innerc");
            // The previous arrow steps countFlag back but never below 0, so repeated clicks stay
            // on the first image. It also re-enables the next arrow. Its choice between URL and
            // data URI checks only the first entry for Snap.
            WriteLiteral(@"ountFlag+1;
                }
                else {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#tranAxleVideoImage').attr(""src"", ((vehichleImg[innercountFlag])));
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#tranAxleVideoImage').attr(""src"", ((vehichleImg[innercountFlag])));
                    }
                    else {
                        $('#tranAxleVideoImage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[innercountFlag])));
                    }
                }
            });


             // Show Previous Image on click
            $(""#btnImgprevious"").click(function () {
                if (countFlag <= vehichleImg.length && countFlag >= 0) {
                    if (countFlag>0) {
                        countFlag = countFlag - 1;
                    }
                    $(""#btnImgnext"").removeAttr(""disabled"");
                    if (vehichleImg[0].incl");
            // The popup's own next arrow repeats the same stepping on ZoomImage1. It shares
            // countFlag and innercountFlag with the panel, so both views point at the same image
            // after each click.
            WriteLiteral(@"udes(""Snap"")) {
                        $('#tranAxleVideoImage').attr(""src"", vehichleImg[countFlag]);
                    }
                    else {
                        $('#tranAxleVideoImage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[countFlag])));
                    }
                }
            });


             // Show Next Image on click
            $(""#btnImgnext1"").click(function () {
                countFlag = countFlag + 1;
                if (countFlag == (vehichleImg.length)) {
                    countFlag = 0;
                }
                if (vehichleImg.length > 1 && !(vehichleImg.length <= countFlag)) {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[countFlag])));
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[countFlag])));
                    }
                   ");
            // The single-image fallback in the popup also uses innercountFlag, so it shows the
            // same entry as the panel's fallback.
            WriteLiteral(@" else {
                        $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[countFlag])));
                    }
                    innercountFlag = innercountFlag + 1;
                }
                else {
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[innercountFlag])));
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[innercountFlag])));
                    }
                    else {
                        $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[innercountFlag])));
                    }
                }
            });


             // Show Previous Image on click
            $(""#btnImgprevious1"").click(function () {
                if (countFlag <= vehichleImg.length && countFlag >= 0) {
                    if (countFlag > 0) {
              ");
            // The popup's previous arrow stops at 0 like the panel's. The SWB arrows do not step
            // through a list: next shows the rear image SwbTrxnRearImg and previous shows the
            // front image SwbTrxnImg, both on the panel and in its popup.
            WriteLiteral(@"          countFlag = countFlag - 1;
                    }
                    $(""#btnImgnext"").removeAttr(""disabled"")
                    if (vehichleImg[0].includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[countFlag])));
                    }
                    else if (vehichleImg.includes(""Snap"")) {
                        $('#ZoomImage1').attr(""src"", ((vehichleImg[countFlag])));
                    }
                    else {
                        $('#ZoomImage1').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[countFlag])));
                    }
                }
            });


         // Show Next SWB Image on click
         $(""#btnSwbImgNext"").click(function () {
             $('#SWBtrxnImage').attr(""src"", SwbTrxnRearImg);
         });

         // Show Next SWB Image on click
         $(""#btnSwbImgPrevious"").click(function () {
             $('#SWBtrxnImage').attr(""src"", SwbTrxnImg);
         });



         // Show Next S");
            // Each key typed into the audit vehicle number box goes through ValidateSplChar with
            // the given message. Enter is blocked in the comment box, so the one-row, 50-character
            // comment never contains a line break.
            WriteLiteral(@"WB Image on click on Div
         $(""#btnSwbImgNext1"").click(function () {
             $('#ZoomSwbImage1').attr(""src"", SwbTrxnRearImg);
         });

         // Show Next SWB Image on click on Div
         $(""#btnSwbImgPrevious1"").click(function () {
             $('#ZoomSwbImage1').attr(""src"", SwbTrxnImg);
         });

         $(""#ddlAuditVehNo"").keypress(function (event) {
             ValidateSplChar(""ddlAuditVehNo"", ""Special characters not allowed"", event);
         });

         var el = document.getElementById(""txtComment"");
         el.addEventListener(""keypress"", function (event) {
             if (event.key === ""Enter"") {
                 //alert(event.key + "" "" + event.which);
                 event.preventDefault();
             }
         });


         //Zoom Trxn Rear Image (ICS) on double click
         $(""#TranIavcImage"").dblclick(function () {
             $(""#maiDIv"").css(""display"", ""block"");
             $('#ZoomImage1').attr(""src"", ((IAvcProfilerImage)));
   ");
            // Double-clicking the ICS image opens IAvcProfilerImage in the shared zoom popup with
            // all arrows hidden. CancelTransaction sends LTransNo, the lane transaction number,
            // under the HTransactionNumber field together with the comment. Its request is
            // synchronous, so callers continue only after the row has been removed or the panel
            // re-enabled. The globals result and cancel are shared: dialogs and row removal both
            // write result, and cancel stays 1 after a cancellation so that GoNext clears the
            // panel when the list ends.
            WriteLiteral(@"          $(""#btnImgnext1"").hide();
             $(""#btnImgprevious1"").hide();
             $(""#btnImgnext"").hide();
             $(""#btnImgprevious"").hide();
         });


    });


    var result;
    var cancel;

    //Function for CancelTransaction Checkbox Click
    function CancelTransaction() {
        var lTrxn = LTransNo;
        var hTXN = $(""#lblTransactionNumber"").text();
        var Comment = $(""#txtComment"").val() != """" ? $(""#txtComment"").val() : """";
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/CancelledTransactionByAuditor"",
            data: ({ 'HTransactionNumber': lTrxn, 'AuditorRemark': Comment  }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                Message(data[0].Message, data[0].status, 2000);
                if (data[0].status == ""success"") {
                    $('#panelValid");
            // On success, the row with hTransNo is filtered out of TransactionList and the grid is
            // reloaded. The count is compared with newDataset, the list stored at the last grid
            // click, which this removal does not shorten. Example: five rows and a count of 2 give
            // 5 >= 2, so the count becomes 3, unless the end was already reached; in that case the
            // panel is cleared and nothing else loads. The next row loads after one second with
            // _getAction set, so the index is kept.
            WriteLiteral(@"ateCtrl').attr(""disabled"", true);
                    result = $.grep(TransactionList, function (e) {
                        return e.HTransactionNumber != hTransNo;
                    });
                    TransactionList = result;
                    angular.element($('#divController')).scope().reloadData(TransactionList);

                    if (newDataset.length >= validateTransCount) {
                        if (checkLastTrans == 1) {
                            Message(""Transaction end."");
                            ClearControlData();
                            return;
                        }
                        else {
                            validateTransCount++;
                        }
                    }
                    checkConfTrans = 1;
                    $(""#lblValidateTrans"").text(validateTransCount);
                    _getAction = true;
                    cancel = 1;
                    setTimeout(GoNext, 1000);
                }
           ");
            // A failed cancel re-enables the panel. isconvExDR marks a conversion of an exemption,
            // district registered or manual FasTag row to cash and is sent with the save.
            // SetAuditClass asks the TC-cancelled question only while IsTCcancleWthExpt is 0, so
            // after an exemption conversion it goes straight to its default branch.
            WriteLiteral(@"     else {
                    $('#panelValidateCtrl').removeAttr(""disabled"");
                }
            }
        });

    }


    var isconvExDR = false;


    //Function for Set Audit Class
    async function SetAuditClass() {
        // Check if the checkbox is selected and isNh2Config is 1
        if (($('#chkTcCanclled:checked').length > 0) &&  IsTCcancleWthExpt==0 ) {
            $(""#myModal"").remove();
            const result = await new Promise((resolve) => {
                confirmDialog(""Do you want to convert this transaction into Actual?"", (ans) => {
                    resolve(ans);
                });
            });

            if (result) {
                // If the result is true, handle the transaction
                if (CancleTrxnRequest == 1) {
                    $(""#messageBox"").show();
                    $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                    if (connection.connectionState == ""Connected"") {
    ");
            // In SetAuditClass, a yes and a no take the same LSDU routes as in HandleTransaction.
            // The local yes also confirms the row through ValidateTransaction.
            WriteLiteral(@"                    CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                        if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                            await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/cancelTxnToMakeGenuine/waiting"", 6);
                        }
                        else {
                            CrimsNotLogin();
                        }
                    }
                    else {
                        ServiceNotstart();
                    }


                } else {
                    _MMTTVTypeId = 6;
                    _CorrectionID = 1;
                    $(""#ddlAuditClass"").val(subClassIDs);
                    $(""#ddlMOP"").val(0);
                    isAudit = false;
                    if (subClassIDs > 0) {
                        // Nonfastag penalty related code 08-03-2021
                        GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);");
            // The local yes prices the TC class only when subClassIDs is above 0, then locks the
            // payment method and moves focus to Next after saving.
            WriteLiteral(@"
                    }
                    $(""#ddlMOP"").prop(""disabled"", true);
                    ValidateTransaction();
                    $(""#btnNext"").focus();
                }
            } else {
                // If the result is false, handle the cancellation
                if (CancleTrxnRequest == 1) {
                    $(""#messageBox"").show();
                    $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");

                    if (connection.connectionState == ""Connected"") {
                        CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                        if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                            await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/cancelTxnToAuditByTC/waiting"", 6);
                        }
                        else {
                            CrimsNotLogin();
                        }
                    }
  ");
            // The default branch sets the TC class as the audit class and prices it but does not
            // save. This lets the TC Class button and ExemptionReject prepare the audit before
            // Confirm. The branch has no await, so even when SetAuditClass is not awaited, it
            // finishes before the caller's next statement.
            WriteLiteral(@"                  else {
                        ServiceNotstart();
                    }

                } else {
                    $('.Cancelled').css(""display"", ""block"");
                    $('.panelGeneral').css(""opacity"", "".5"");
                    $('.IsCancelled').css(""opacity"", "".3"");
                    CancelTransaction();
                }
            }
        } else {
            // If no checkbox is selected, proceed with the default actions
            _MMTTVTypeId = 6;
            _CorrectionID = 1;
            $(""#ddlAuditClass"").val(subClassIDs);
            $(""#ddlMOP"").val(0);
            isAudit = false;
            if (subClassIDs > 0) {
                // Nonfastag penalty related code 08-03-2021
                GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);
            }
            $(""#ddlMOP"").prop(""disabled"", true);
        }
    }






    var checkForAudit = false;


    //Function for Set Exemption Reject
    var ExYesFlag = 0;
");
            // ExYesFlag marks a confirmed cash conversion and selects the doubled difference and
            // other pricing branches in GetFareAmount. DrictYesFlag goes once with the next fare
            // request. MGYesFlag marks a Manual FasTag conversion. SetExemptionReject first clears
            // ExYesFlag and IsTCcancleWthExpt, so the choice made on a previous row does not carry
            // over. It then branches on the text of the payment means label.
            WriteLiteral(@"    var DrictYesFlag = 0; //26-02-2020 change district case
    var MGYesFlag = 0; // For Manual Fastag
    var IsTCcancleWthExpt = 0;


    async function SetExemptionReject() {
        ExYesFlag = 0;
        IsTCcancleWthExpt = 0;
        if ($('#lblPaymentMeans').text() == ""Exemption"") {
            confirmDialog(""Do you want to convert Exemption Into cash Transaction?"", async (ans) => {
                result = ans;
                if (result) {
                    if (ExeptVlationCashCnvt == 1) {
                        $(""#messageBox"").show();
                        $(""body"").css(""opacity"", ""0.8"");
                        $(""body"").css(""pointerEvents"", ""none"");

                        if (connection.connectionState == ""Connected"") {
                            CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                            if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                                await connection.invoke(");
            // For an exemption, a yes needs LSDU approval when ExeptVlationCashCnvt is 1.
            // Otherwise the conversion is applied at once: payment means 1, correction type 6 with
            // id 3, and transaction mode 1 unless the TC subclass label reads auto or tractor.
            // checkForAudit makes ExemptionReject mark the change as an audit, and the TC Class
            // button is then disabled.
            WriteLiteral(@"""UnicastTextMessage"", savedUserId, savedUserId + ""/ExemptionCashCnvt/waiting"", 6);
                            } else {
                                CrimsNotLogin();
                            }
                        } else {
                            ServiceNotstart();
                        }
                    } else {
                        ExYesFlag = 1;
                        IsTCcancleWthExpt = 1;
                        isAudit = true;
                        isconvExDR = true;
                        _MMTTVTypeId = 6;
                        _CorrectionID = 3;

                        if ($(""#lblSubClass"").text().toLowerCase() != ""auto"" && $(""#lblSubClass"").text().toLowerCase() != ""tractor"") {
                            PmethodId = 1;
                        }

                        PaymentMeansID = 1;
                        checkForAudit = true;
                        ExemptionReject();
                        $('#btnAcceptTc').attr(""disabled"", true);
        ");
            // A no keeps the row as an exemption. The amounts show 0, ExYesFlag ends at 0 after
            // being set briefly, ExemptionReject selects the TC class, and the TC Class button is
            // enabled again.
            WriteLiteral(@"            }
                }


                else {
                    ExYesFlag = 1;
                    isAudit = false;
                    //Change start date 15-01-2021
                    $(""#lblValidatorAmount"").text(""0"");
                    $(""#lblDiffAmount"").text(""0"");
                    ExYesFlag = 0;
                    //Change End date 15-01-2021
                    ExemptionReject();
                    $('#btnAcceptTc').removeAttr(""disabled"");
                }
            }); // end confirm dialog
        }



        else if ($('#lblPaymentMeans').text() == ""District Registered""){
            confirmDialog(""Do You Want to Convert District Registered Into Cash Transaction?"", (ans) => {
                result = ans;
                if (result)
                {
                    DrictYesFlag = 1;
                    ExYesFlag = 1;
                    isAudit = true;
                    isconvExDR = true;
                    _MMTTVTypeId = 6;
            ");
            // For District Registered, a yes sets DrictYesFlag together with the cash flags, so
            // the next fare request prices the class as a cash trip. A no sets PaymentMeansID to
            // 4, zeroes the amounts and then selects the TC class through ExemptionReject.
            WriteLiteral(@"        _CorrectionID = 3;
                    PaymentMeansID = 1;
                        PmethodId = 1;
                    checkForAudit = true;
                    ExemptionReject();
                } // end if
                else
                {
                    PaymentMeansID = 4;//Change start date 15-01-2021
                    $(""#lblValidatorAmount"").text(""0"");
                    $(""#lblDiffAmount"").text(""0"");
                    ExYesFlag = 0;
                    //Change End date 15-01-2021
                    isAudit = false;
                    $(""#lblValidatorAmount"").text(""0"");
                    $(""#lblDiffAmount"").text(""0"");
                    ExYesFlag = 0;
                    ExemptionReject();
                }
            });
        }

        else if ($('#lblPaymentMeans').text() == ""Manual FasTag"") {
            confirmDialog(""Do You Want to Convert Manual FasTag Into Cash Transaction?"", (ans) => {
                result = ans;
                if (res");
            // For Manual FasTag, a yes sets MGYesFlag. That flag doubles the difference in
            // GetFareAmount and sets nonFastagPenlatyManualFastag in the save. A no clears it and
            // zeroes the amounts. AmountBind runs on every change of the audit class dropdown
            // through the dropdown's onchange attribute.
            WriteLiteral(@"ult) {
                    //DrictYesFlag = 1;
                    MGYesFlag = 1;
                    isAudit = true;
                    isconvExDR = true;
                    _MMTTVTypeId = 6;
                    _CorrectionID = 3;
                    PaymentMeansID = 1;
                    PmethodId = 1;
                    checkForAudit = true;
                    ExemptionReject();
                } // end if
                else {
                     //Change start date 15-01-2021
                    $(""#lblValidatorAmount"").text(""0"");
                    $(""#lblDiffAmount"").text(""0"");
                    MGYesFlag = 0;
                    //Change End date 15-01-2021
                    isAudit = false;
                    $(""#lblValidatorAmount"").text(""0"");
                    $(""#lblDiffAmount"").text(""0"");
                    MGYesFlag = 0;
                    ExemptionReject();
                }
            });
        }
    }

    function AmountBind() {
        const ");
            // AmountBind acts only for a chosen class above 0, on a Violation row whose TC and AVC
            // labels both read NO CLASS, and only when FakeVlationCashCnvt is exactly 1. These
            // comparisons are strict, so the string 1 would match neither branch. With
            // ExeptVlationCashCnvt 0, a yes converts to cash locally on the chosen class and
            // prices it; a no zeroes the amounts.
            WriteLiteral(@"subclassValue = document.getElementById(""lblSubClass"").innerText;
        const AvcclassValue = document.getElementById(""lblAvcClass"").innerText;
        const JournyType = document.getElementById(""lblPaymentMeans"").innerText;

        var auditcls = $(""#ddlAuditClass"").val();


        if (auditcls != 0) {
            if (FakeVlationCashCnvt === 1 && ExeptVlationCashCnvt === 0 && subclassValue === ""NO CLASS"" && AvcclassValue === ""NO CLASS"" && JournyType ===""Violation"") {
            confirmDialog(""Do you want to convert Into cash Transaction?"", async (ans) => {
                const result = ans;
                if (result) {
                    ExYesFlag = 1;
                    isAudit = true;
                    _MMTTVTypeId = 6;
                    _CorrectionID = 2;
                    PaymentMeansID = 1;
                    PmethodId = 1;
                    const subClassIDs = $(""#ddlAuditClass"").val();
                    GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);");
            // With ExeptVlationCashCnvt exactly 1, a yes sends the conversion to LSDU as
            // fakeviolationCashCnvt. The hub handler applies it on acceptance, using the class
            // selected at that time.
            WriteLiteral(@"
                } else {
                    $(""#lblValidatorAmount"").text(0);
                    $(""#lblDiffAmount"").text(0);
                }
            });
        }
            else if (FakeVlationCashCnvt === 1 && ExeptVlationCashCnvt === 1 && subclassValue === ""NO CLASS"" && AvcclassValue === ""NO CLASS"" && JournyType === ""Violation"") {
            confirmDialog(""Do you want to convert Into cash Transaction?"", async (ans) => {
                const result = ans;
                if (result) {
                    $(""#messageBox"").show();
                    $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                    if (connection.connectionState == ""Connected"") {
                        CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                        if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                            await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/fakev");
            // SetAVCTcClass reads the payment means of the current row from TransactionList, not
            // the global PaymentMeansID. For payment means 14 it awaits the cash question.
            WriteLiteral(@"iolationCashCnvt/waiting"", 6);
                        }
                        else {
                            CrimsNotLogin();
                        }
                    }
                    else {
                        ServiceNotstart();
                    }
                } else {
                    $(""#lblValidatorAmount"").text(0);
                    $(""#lblDiffAmount"").text(0);
                }
            });
        }
        }






    }

    async function SetAVCTcClass() {
        if (TransactionList[rowIndex].PaymentMeansID == 14) {
            const result = await new Promise((resolve) => {
                confirmDialog(""Do you want to convert Into cash Transaction?"", (ans) => {
                    resolve(ans);
                });
            });

            if (result) {
                if (ExeptVlationCashCnvt == 1) {
                    $(""#messageBox"").show();
                    $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents");
            // When approval is required, a yes goes to LSDU as ViolationCashCnvt. Otherwise a yes
            // applies the cash flags locally, selects the AVC class and prices it.
            WriteLiteral(@""", ""none"");
                    if (connection.connectionState == ""Connected"") {
                        CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                        if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                            await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/ViolationCashCnvt/waiting"", 6);
                        }
                        else {
                            CrimsNotLogin();
                        }
                    }
                    else {
                        ServiceNotstart();
                    }

                } else {
                    ExYesFlag = 1;
                    isAudit = true;
                    _MMTTVTypeId = 6;
                    _CorrectionID = 2;
                    PaymentMeansID = 1;
                    PmethodId = 1;
                    $(""#ddlAuditClass"").val(avcClassIds);
                    await GetFareAmount($(""#ddlAu");
            // A no on a payment means 14 row selects the AVC class without pricing it. Other rows
            // select the AVC class, price it, and then set isAudit. SetAVCCls sets the same flags
            // for payment means 14 but keeps the payment means at 14 with transaction mode 4 and
            // does not price the class.
            WriteLiteral(@"ditClass"").val(), FareId, PaymentMeansID, PlazaId);
                }
            } else {
                _MMTTVTypeId = 6;
                _CorrectionID = 2;
                $(""#ddlAuditClass"").val(avcClassIds);
            }
        } else {
            _MMTTVTypeId = 6;
            _CorrectionID = 2;
            $(""#ddlAuditClass"").val(avcClassIds);
            await GetFareAmount($(""#ddlAuditClass"").val(), FareId, PaymentMeansID, PlazaId);
            isAudit = true;
        }
    }








    //Function for AVC Class Accept on short cut key (F7)
    function SetAVCCls() {
        if (TransactionList[rowIndex].PaymentMeansID == 14) {
                    ExYesFlag = 1;
                    isAudit = true;
                    _MMTTVTypeId = 6;
                    _CorrectionID = 2;
                    PaymentMeansID = 14;
                    PmethodId = 4;
                    $(""#ddlAuditClass"").val(avcClassIds);
        }
    }



    //Function for Fake Violation
  ");
            // FakeViolation asks for confirmation first, then posts LTransNo and the comment
            // synchronously. On success it removes the row and updates the count the same way
            // CancelTransaction does.
            WriteLiteral(@"  function FakeViolation() {
        confirmDialog(""Are you sure to make this transaction as Fake Violation?"", (ans) => {
            result = ans;
            if (result) {
                    var lTrxn = LTransNo;
                    var Comment = $(""#txtComment"").val() != """" ? $(""#txtComment"").val() : """";
                    $.ajax({
                        type: 'POST',
                        url: ""/Validation/ValidateTransaction/ISFakeViolation"",
                        data: ({ 'HTransactionNumber': lTrxn, 'AuditorRemark': Comment }),
                        contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                        dataType: ""json"",
                        async: false,
                        success: function (data) {
                            Message(data[0].Message, data[0].status, 2000);
                            if (data[0].status == ""success"") {
                                result = $.grep(TransactionList, function (e) {
                    ");
            // Unlike CancelTransaction, it leaves cancel unchanged and loads the next row right
            // away, with _getAction set so the index is kept.
            WriteLiteral(@"                return e.HTransactionNumber != hTransNo;
                                });
                                TransactionList = result;
                                angular.element($('#divController')).scope().reloadData(TransactionList);
                                if (newDataset.length >= validateTransCount) {
                                    if (checkLastTrans == 1) {
                                        Message(""Transaction end."");
                                        ClearControlData();
                                        return;
                                    }
                                    else {
                                        validateTransCount++;
                                    }
                                }
                                checkConfTrans = 1;
                                $(""#lblValidateTrans"").text(validateTransCount);
                                _getAction = true;
                                ");
            // GetvalidateData is the grid-click entry point. Its first parameter shadows the
            // global TransactionList and is stored in newDataset and dts. rowIndex becomes the
            // position of the clicked row, matched by HTransactionNumber; when no row matches,
            // rowIndex keeps its previous value. hTransNo is set before the load, so the removal
            // after a save targets the clicked row.
            WriteLiteral(@"GoNext();
                            }
                        }
                    });


            } // end if

        });
    }


    //Function for Get validate Data on Gridview Transaction Number Click
    function GetvalidateData(TransactionList, row) {
        newDataset = TransactionList;
        $(""#btnNext"").removeAttr(""disabled"");
        $(""#txtComment"").val("""");
        var i = 0;
        for (var i = 0; i < TransactionList.length; i++) {
            if (TransactionList[i].HTransactionNumber == row.HTransactionNumber) {
                rowIndex = i;
                break;
            }
        }
        dts = TransactionList;
            hTransNo = row.HTransactionNumber;
        var jsondata = ""{'LaneTransactionNO':'"" + row.LaneTransactionNO + "", 'PlazaID':'"" + row.PlazaID + "" ,'HTransactionNumber':'"" + TransactionList[rowIndex].HTransactionNumber + ""}"";
        GetVaidationTransactionByID(jsondata, row);
    }


    //Global Variables
    var PmethodId = 0;
");
            // These globals hold the WIM, SWB, lane and mapper values of the loaded row, for
            // GetFareAmount and the save payload. penaltytype and PenaltyWOVMValue feed the
            // penalty label in ShowAxleWeigh. GetVaidationTransactionByID has no async:false, so
            // it is the one request here that runs in the background. checkLastTrans is cleared
            // when each load starts.
            WriteLiteral(@"    var _WIMClassID = 0;
    var _WIMPaidAmt = 0;
    var _WIMSubClass = 0;
    var _fastagpenaltyPaidAmt = 0;
    var _swbSubClsId;
    var lblwimWeight;
    var swbWeight;
    var lblOverloaded;
    var _laneId = 0;
    var _mapperClsId = 0;
    var _avcClsId = 0;
    var IsAuditorAccepted = """";
    var IsHideshow = """";

    //Common Function for GetVaidationTransactionBy Transaction Number
    var penaltytype = 0;
    var PenaltyWOVMValue = 0;
    function GetVaidationTransactionByID(jsondata, rIndex) {
        checkLastTrans = 0;
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetVaidationTransactionByID"",
            data: ({ 'jsondata': jsondata }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            success: function (Result) {

                if (rowIndex == 0) {
                    $(""#btnPrev"").prop(""disabled"", true);
                }
                else {
                    ");
            // The success handler first resets the view. Prev is disabled only at row 0. The video
            // plays at a quarter of normal speed with no poster. Popups close, the WIM amounts are
            // zeroed, Confirm is enabled, and the blacklist, vehicle number and audit class are
            // cleared before the new row's values are written.
            WriteLiteral(@"$(""#btnPrev"").prop(""disabled"", false);
                }

                var vid = document.getElementById('divVideoPlay');
                vid.defaultPlaybackRate = 0.25;
                vid.poster = '';
                $(""#ExDocImgDiv"").css(""display"", ""none"");
                $(""#SwbZoomDiv"").css(""display"", ""none"");
                $(""#lblWimAmt"").text(0);
                $(""#lblWimDiffAmount"").text(0);
                $(""#btnConfirm"").attr(""disabled"", false);
                $(""#maiDIv"").css(""display"", ""none"");
                $(""#chkBlacklist"").prop(""checked"", false);
                $(""#txtComment"").text("""");
                $('.isBlackListItem').css(""display"", ""none"");
                $(""#ddlAuditVehNo"").val("""");
                $(""#ddlAuditClass"").val("""");
                hTransNo = Result.HTransactionNumber;
                _swbSubClsId = Result.SWBSubClass;
                if (Result.SubClassID == Result.AVCSubClassID) {
                   // $(""#chkDiscrepan");
            // The discrepancy box is ticked when the TC subclass differs from the AVC subclass,
            // and it is disabled in both cases, so it only reports. The row values below are
            // copied into globals that later steps read. subClassIDs is the TC subclass,
            // avcClassIds the AVC subclass, and PmethodId the transaction mode.
            WriteLiteral(@"cyAVCStatus"").removeAttr(""disabled"").removeAttr(""checked"");
                    $(""#chkDiscrepancyAVCStatus"").prop(""checked"", false);
                    $(""#chkDiscrepancyAVCStatus"").attr(""disabled"", true);
                } else {
                    $(""#chkDiscrepancyAVCStatus"").prop(""checked"", true);
                    $(""#chkDiscrepancyAVCStatus"").prop(""disabled"", true);
                }
                ProfilervehichleImg = """";
                $(""#lblValidatorAmount"").text('0');
                $(""#lblDiffAmount"").text('0');
                var baseUrl = ""\\10.10.1.29\\webpos1\\Shareable_Folder\\Development\\Alex\\Upload\\FRONT\\"" + rIndex.HTransactionNumber+"".jpg"";
                subClassIDs = Result.SubClassID;
                avcClassIds = Result.AVCSubClassID;
                tcClassIds = Result.TcClassID;
                vehicleNo = rIndex.VehicleNumber;
                PaymentMeansID = Result.PaymentMeansID;
                FareId = Result.FareID;
                PmethodId = R");
            // Handheld and Htxnprocesstime are set for the blocked handheld test used by the
            // shortcuts and by the Confirm button. A null mapper class becomes the string 0, which
            // checkMapClass treats as no mapper class. The audit class change handler is removed
            // and added again, so reloading never adds a second handler. It is not bound for
            // payment means 14 rows whose AVC and TC classes are both 0 while FakeVlationCashCnvt
            // is 1.
            WriteLiteral(@"esult.TransactionMode;
                _WIMClassID = Result.WIMClassID;
                _WIMPaidAmt = Result.WIMPaidAmt;
                _WIMSubClass = Result.WIMSubClass;
                _fastagpenaltyPaidAmt = Result.FastagpenaltyPaidAmt;
                PlazaId = rIndex.PlazaID;
                swbWeight = Result.SSWIMWt;
                _laneId = Result.LaneID;
                Handheld = Result.IsHandheld
                Htxnprocesstime = rIndex.HTransactionNumberP
                _mapperClsId = Result.MapperClassID == null ? ""0"" : Result.MapperClassID;
                _avcClsId = Result.AVCClassID;
                $(""#ddlMOP"").val(0);
                if (FakeVlationCashCnvt == 1 && avcClassIds == 0 && tcClassIds == 0 && PaymentMeansID == 14) {


                }
                else {
                    $(""#ddlAuditClass"").off(""change"").on(""change"", function () {
                        var id = $(""#ddlAuditClass"").val();
                        if ($(""#lblSubClass"").text() == $(""#ddlAuditClass o");
            // Choosing the same class text as the TC label or the AVC label is refused, and the
            // dropdown goes back to 0, so those choices have to be made through the accept
            // buttons. A choice above 0 records a correction of type 6 with id 3 and sets the
            // payment method to 1, locked. Any other choice zeroes all amounts.
            WriteLiteral(@"ption:selected"").text()) {
                            Message(""Accept TC Class."", false, 3000);
                            $(""#ddlAuditClass"").val(0);
                        }
                        if ($(""#lblAvcClass"").text() == $(""#ddlAuditClass option:selected"").text()) {
                            Message(""Accept AVC Class."", false, 3000);
                            $(""#ddlAuditClass"").val(0);
                        }
                        if (id > 0) {
                            isAudit = true;
                            _MMTTVTypeId = 6;
                            _CorrectionID = 3;
                            $(""#ddlMOP"").removeAttr(""disabled"");
                            $(""#ddlMOP"").val(1);
                            $(""#ddlMOP"").prop(""disabled"", true);
                        }
                        else { $(""#ddlMOP"").attr(""disabled"", true); $(""#ddlMOP"").val(0); $(""#lblValidatorAmount"").text(0); $(""#lblDiffAmount"").text(0); $(""#lblWimAmt"").text(0); $(""#lblWimDiffAmo");
            // The fare is priced only when the chosen class differs from the TC subclass. For
            // class values 10 and 11 that differ from the TC label, the gpConAuto settings decide.
            // With all four set, the class is priced; otherwise a message is shown and both the
            // class and the difference go back to 0.
            WriteLiteral(@"unt"").text(0); }

                        if (id > 0 && id != subClassIDs) {
                            GetFareAmount(id, FareId, PaymentMeansID, PlazaId);
                        }
                        //Change start date 15-01-2021
                        if (id > 0 && !($(""#lblSubClass"").text() == $(""#ddlAuditClass option:selected"").text()) && (id == 10 || id == 11)) {
                            if (gpConAutoID == 58 && gpConAutoActive == 1 && gpConAutoDefaultValue == 1 && gpConAutoVisible == 1) {
                                GetFareAmount(id, FareId, PaymentMeansID, PlazaId);
                            }
                            else {
                                Message(""You can't convert TC Class into Auto/Tractor."", false, 3000);
                                $(""#ddlAuditClass"").val(0);
                                $(""#lblDiffAmount"").text('0');
                            }
                        }
                        //Change End date 15-01-2021
            ");
            // isNh2Config 1 shows lane mode, tag read time, mapper class, the audit vehicle
            // number, the supervisor and the ICS video toggle, and hides the main video player.
            // Any other value hides the lane mode, supervisor and toggle elements.
            WriteLiteral(@"        });
                }


                //For show/hide column in grid on General Parameter
                if (isNh2Config == 1) {
                  //  $(""#trOtherVehNo"").show();
                    $(""#trLaneMode1"").show();
                    $(""#trLaneMode2"").show();
                    $(""#tdTagReadTime"").show();
                    $(""#lblTagTime"").show();
                    $(""#tdMapClass"").show();
                    $(""#lblMapClass"").show();
                    $(""#tdAuditVeh"").show();
                    $(""#tdddlAuditVeh"").show();
                    $(""#tdAuditCls"").removeAttr(""style"");
                    $(""#vdHide"").show();
                    $(""#divVdShow"").show();
                    $(""#lblSupervisor"").show();
                    $(""#tdSupId"").show();
                    $('#divVideoPlay').css(""display"", ""none"");
                    $('#divVdShow').css(""margin-top"", """");
                   // $(""#tdExImg"").show();
                }
                else {
 ");
            // When isNh2Config is 0, EnblVehleNo controls the audit vehicle number field: 2 always
            // shows it, 1 shows it except for payment means 10, and any other value hides it.
            WriteLiteral(@"                   $(""#vdHide"").hide();
                    $(""#divVdShow"").hide();
                    $(""#trLaneMode1"").hide();
                    $(""#trLaneMode2"").hide();
                    $(""#lblSupervisor"").hide();
                    $(""#tdSupId"").hide();
                  //  $(""#tdExImg"").hide();
                }


                if (isNh2Config == 0) {
                    if (EnblVehleNo == 2) {
                        $(""#tdAuditVeh"").show();
                        $(""#tdddlAuditVeh"").show();
                    }
                    else if ((EnblVehleNo == 1 && PaymentMeansID != 10))
                    {
                        $(""#tdAuditVeh"").show();
                        $(""#tdddlAuditVeh"").show();
                    }
                    else {
                        $(""#tdAuditVeh"").hide();
                        $(""#tdddlAuditVeh"").hide();
                    }
                }

                $(""#lblTransactionNumber"").text(Result.HTransactionNumber)");
            // Times are shown with T replaced by a space and everything after the first dot
            // removed. lblAmount shows fare plus penalty as total=fare(F)+penalty(FP). Example:
            // FAmount 100 and penalty 50 give 150=100(F)+50(FP), and GetFareAmount parses its
            // leading 150. LTransNo, OperationShiftNo and uID come from this load and are sent by
            // the cancel, fake violation and save requests.
            WriteLiteral(@";
                $(""#lblTime"").text(rIndex.TDateTime.replace(""T"", "" "").split('.')[0]);
                $(""#lblShiftType"").text(rIndex.ShiftsType);
                $(""#lblTCUserId"").text(Result.TCUserID);
                $(""#lblLane"").text(rIndex.Lane.replace(""Lane "", """"));
                $(""#lblPaymentMeans"").text(rIndex.PaymentMeans);
                LTransNo = rIndex.LaneTransactionNO;
                OperationShiftNo = Result.OperationShiftNumber;
                uID = Result.TCUserID;
                $(""#lblPlate"").text(rIndex.VehicleNumber);
                $(""#lblMOP"").text(Result.WalletName);
                $(""#lblAmount"").text(Result.FAmount + Result.FastagpenaltyPaidAmt+ '=' + + Result.FAmount + '(F)' + '+' + Result.FastagpenaltyPaidAmt + '(FP)' );
                $(""#lblExemptType"").text(Result.ExemptionName == null ? ""-"" : Result.ExemptionName);

                if (isNh2Config == 1) {
                    $(""#lblIsHandle"").text(Result.IsHandheld == 0 ? ""Lane"" : Result.IsHandheld =");
            // The transaction mode label maps IsHandheld 1 to Handheld, 2 to BalaJi and 4 to
            // Manual Transaction. A value of 3 becomes CRIMS under isNh2Config 1 and Offline
            // Handheld otherwise. A value of 0, 6 or anything else becomes Lane.
            WriteLiteral(@"= 1 ? ""Handheld"" : Result.IsHandheld == 2 ? ""BalaJi"" : Result.IsHandheld == 3 ? ""CRIMS"" : Result.IsHandheld == 4 ? ""Manual Transaction"" : Result.IsHandheld == 6 ? ""Lane"" : ""Lane"");
                }
                else {
                    $(""#lblIsHandle"").text(Result.IsHandheld == 0 ? ""Lane"" : Result.IsHandheld == 1 ? ""Handheld"" : Result.IsHandheld == 2 ? ""BalaJi"" : Result.IsHandheld == 3 ? ""Offline Handheld"" : Result.IsHandheld == 4 ? ""Manual Transaction"" : Result.IsHandheld == 6 ? ""Lane"" : ""Lane"");
                }
                $(""#lblAvcClass"").text(Result.AVCClassName == null ? ""NO CLASS"" : Result.AVCClassName);
                $(""#lblLaneMode"").text(Result.LaneMode);
                $(""#lblAnprVeh"").text(Result.AnprVehNo);
                $(""#lblSolrivioVeh"").text(Result.SolrivioVehNo);
             //   $(""#lblAvcTime"").text(Result.AvcUpdateTime == ""0001-01-01T00:00:00"" ? """" : Result.AvcUpdateTime.replace(""T"", "" ""));
                let t = Result.AvcUpdateTime;
                $(""#lblAvcTi");
            // The AVC time keeps two fraction digits: a fraction of .123456 becomes .12. The
            // minimum date value shows as empty. A supervisor id that is null, or the text null,
            // also shows as empty. The accept buttons follow which class names are present: each
            // is enabled only when its own class name exists.
            WriteLiteral(@"me"").text(
                    t === ""0001-01-01T00:00:00"" ? """" :
                        t.replace(""T"", "" "").replace(/\.(\d{2})\d*/, '.$1')
                );

                $(""#lblSupervisor"").text(Result.SupervisorId == null || Result.SupervisorId == ""null"" ? """" : Result.SupervisorId);
                $(""#lblTrxnType"").text(Result.TrxnType);

                if (Result.AVCClassName != null && Result.SubClassName != null) {
                    $(""#btnAVCTcAccept"").removeAttr(""disabled"");
                    $(""#btnAcceptTc"").removeAttr(""disabled"");
                }
                else if (Result.AVCClassName != null && Result.SubClassName == null) {
                    $(""#btnAVCTcAccept"").removeAttr(""disabled"");
                    $(""#btnAcceptTc"").attr(""disabled"", true);
                }
                else if (Result.AVCClassName == null && Result.SubClassName == null) {
                    $(""#btnAVCTcAccept"").attr(""disabled"", true);
                    $(""#btnAcceptTc"").attr(""d");
            // The SOLRIVIO manual check and its note appear only for payment means 10 with
            // IsHandheld 4 when gpIHMCLSDefaultValue is 1. IsHideshow records this. The save then
            // sends 1 or 0 from the box, or 2 when the box is hidden.
            WriteLiteral(@"isabled"", true);
                }
                else if (Result.AVCClassName == null && Result.SubClassName != null) {
                    $(""#btnAVCTcAccept"").attr(""disabled"", true);
                    $(""#btnAcceptTc"").removeAttr(""disabled"");
                }
                else {
                    $(""#btnAVCTcAccept"").removeAttr(""disabled"");
                    $(""#btnAcceptTc"").removeAttr(""disabled"");
                }


                if (gpIHMCLSDefaultValue == 1 && rIndex.PaymentMeansID == 10 && Result.IsHandheld == 4) {
                    $(""#divchkSOLRIVIOManualTXn"").show();
                    $(""#chkSOLRIVIOManualTXn"").show();
                    IsHideshow=1;
                    $(""#divNote"").show();

                }
                else {

                    $(""#divchkSOLRIVIOManualTXn"").hide();
                    $(""#chkSOLRIVIOManualTXn"").hide();
                    IsHideshow = 0;
                    $(""#divNote"").hide();
                }


                if (Re");
            // The Trxn Type label is shown only for Annual Pass rows. lblClass turns the value 0
            // into NO CLASS, while lblSubClass turns null into NO CLASS; several later checks
            // compare lblSubClass against that text.
            WriteLiteral(@"sult.TrxnType == 'Annual Pass') {
                    $(""#TrxnTypes"").show();
                }
                else {
                    $(""#TrxnTypes"").hide();
                }

                $(""#lblClass"").text(Result.SubClassName == ""0"" ? ""NO CLASS"" : Result.SubClassName);
                $(""#LaneNoId"").text(rIndex.Lane);
                $(""#lblSubClass"").text(Result.SubClassName == null ? ""NO CLASS"" : Result.SubClassName);
                $(""#lblAxleCount"").text(Result.AVCAxleCount);
                $(""#lblAVCTrxnNo"").text(Result.AVCTrxnNo);
                if (Result.IsTowVehicle == 1) { $(""#chkTow"").prop(""checked"", true); }
                else { $(""#chkTow"").prop(""checked"", false); }
                if (rIndex.Simulation == 1) {
                    $(""#chkSimulation"").prop(""checked"", true);
                }
                else {
                    $(""#chkSimulation"").prop(""checked"", false);
                }

                if (Result.IsTCCancel == 1)
                {
 ");
            // The cancel-transaction row is shown for TC-cancelled rows, and for simulation rows
            // when gpSimulateDefaultValue is 1. The penalty row is hidden for rows without a
            // non-Fastag penalty.
            WriteLiteral(@"                   $(""#chkTcCanclled"").prop(""checked"", true);
                }
                else {
                    $(""#chkTcCanclled"").prop(""checked"", false);
                }

                if (($('#chkTcCanclled:checked').length > 0))
                {
                    $(""#tr_chkCancelTransaction"").css(""display"", ""block"");
                }
                else if (gpSimulateDefaultValue == 1 && rIndex.Simulation == 1)
                {
                    $(""#tr_chkCancelTransaction"").css(""display"", ""block"");
                }
                else {
                    $(""#tr_chkCancelTransaction"").css(""display"", ""none"");
                }

                if (Result.IsFastagPenalty == 1) {
                   // $(""#trNonFastagPenalty"").show();
                }
                else {
                    $(""#trNonFastagPenalty"").hide();
                }

                if (Result.IsFastagPenalty == 1)
                {
                    $(""#chkisfastagpenalty"").");
            // A positive paid penalty ticks Paid and fills lblNonfastPnltamount, the value
            // GetFareAmount tests to decide whether to double the fare. Otherwise the label is 0.
            // Monthly Pass rows lock the payment method at 0 and load the pass card synchronously.
            WriteLiteral(@"prop(""checked"", true);
                 }
                else
                {
                     $(""#chkisfastagpenalty"").prop(""checked"", false);
                 }
                 if (Result.FastagpenaltyPaidAmt >0) {
                     $(""#chkPaidStatus"").prop(""checked"", true);
                     $(""#lblNonfastPnltamount"").text(Result.FastagpenaltyPaidAmt);
                    }
                    else {
                     $(""#chkPaidStatus"").prop(""checked"", false);
                     $(""#lblNonfastPnltamount"").text(0);
                    }

                if ($.trim(rIndex.PaymentMeans) == ""Monthly Pass"") {
                    $(""#panelMonthly"").show();
                    $(""#ddlMOP"").val(0);
                    $(""#ddlMOP"").prop(""disabled"", true);
                    PosTypeDetails(Result.CardID);
                }
                else {
                    $(""#panelMonthly"").hide();
                }
                //2021-03-22 btnAcceptTc disabled
            ");
            // When both class names are present and equal, AVC accept is disabled and TC accept
            // enabled. The WIM panel appears for overloaded rows or for any recorded weight. Its
            // Cancelled WIM control is shown only when the gpWIMCNCL settings are 12, 1, 1 and 1.
            WriteLiteral(@"    if ((Result.AVCClassName != null && Result.SubClassName != null) && (Result.AVCClassName == Result.SubClassName)) {
                      $(""#btnAVCTcAccept"").attr(""disabled"", true);
                     $(""#btnAcceptTc"").removeAttr(""disabled"");
                 }
                lblwimWeight = Result.WIMWeight;
                lblOverloaded = Result.IsOverloaded;
                $(""#ddlMOP"").val(0);
                if (Result.IsOverloaded == 1 || Result.WIMWeight > 0) {
                    $("".panelWIM"").show();
                    if (gpWIMCNCLID == 12 && gpWIMCNCLActive == 1 && gpWIMCNCLDefaultValue == 1 && gpWIMCNCLVisible == 1) {
                        $("".DisablePanel"").show();
                    }
                    else {
                        $("".DisablePanel"").hide();
                    }
                    if (Result.IsOverloaded == 1) {
                        $(""#chkOverloaded"").prop(""checked"", true);
                    }
                    else {
                 ");
            // penaltytype and PenaltyWOVMValue are set before ShowAxleWeigh, which is synchronous
            // and reads both to write the penalty label. The WIM paid status shows Unpaid for No
            // Fee, Non Tollable or a null payment method, and Paid for anything else.
            WriteLiteral(@"       $(""#chkOverloaded"").prop(""checked"", false);
                    }

                    penaltytype = Result.WIMPenaltyType;
                    PenaltyWOVMValue = Result.PenaltyWOVMValue;
                    ShowAxleWeigh($(""#lblTransactionNumber"").text());
                    $(""#lblWimAmount"").text((Result.WimAmount == null || Result.WimAmount == 0) ? 0 : Result.WimAmount);
                    $(""#lblWimPaidAmount"").text((Result.WimPaymentMethod == ""No Fee"" || Result.WimPaymentMethod == ""Non Tollable"" || Result.WimPaymentMethod == null ) ? ""Unpaid"" : ""Paid"");
                    $(""#lblWimPaymentMean"").text((Result.WimPaymentMethod == null || Result.WimPaymentMethod == 0) ? ""-"" : Result.WimPaymentMethod);
                    penaltytype = Result.WIMPenaltyType;
                    PenaltyWOVMValue = Result.PenaltyWOVMValue;
                    $(""#lblWeight"").text(Result.WIMWeight + "" kg"");
                } else { $("".panelWIM"").hide(); }

                if (Result.WimPaymentMethod ==");
            // A No Fee WIM payment disables Cancelled WIM. The SWB panel appears when the SWB
            // subclass is not 0. Both SWB images are fetched synchronously, so SwbTrxnImg is
            // already set when the panel image uses it.
            WriteLiteral(@" ""No Fee"") {
                    $(""#chkCancelledWIM"").attr(""disabled"", true);
                }
                else {
                    $(""#chkCancelledWIM"").removeAttr(""disabled"");
                    /*$(""#chkSOLRIVIOManualTXn"").prop(""checked"", true);*/

                }

                if (Result.SWBSubClass != 0) {
                    $("".panelSWB"").show();
                    $(""#divSwbTrxnImg"").show();
                    GetSwbTrxnImg(Result.SWBTransactionNo, rIndex.PlazaID);
                    GetSwbTrxnRearImg(Result.SWBTransactionNo, rIndex.PlazaID);
                    $('#SWBtrxnImage').attr(""src"", SwbTrxnImg);
                    $(""#lblSWBTrxnNo"").text(Result.SWBHTransactionNumber);
                    $(""#lblSWBUserID"").text(Result.SWBUserID);
                    $(""#lblSwbClass"").text((Result.SSWIMClass == null) ? ""NO CLASS"" : (Result.SSWIMClass));
                    $(""#lblSwbWeight"").text((Result.SSWIMWt == null) ? 0 : Result.SSWIMWt + "" kg"");
                    $(""#");
            // A null SWB weight shows 0 without a unit; otherwise the weight is shown with kg. The
            // Cancelled SWB control appears only when the gpSWBCNCL settings are 13, 1, 1 and 1.
            // The Fastag panel appears for payment means 10 or tag status 2, and the audit class
            // dropdown is left enabled in both branches.
            WriteLiteral(@"lblSwbPaidAmount"").text((Result.WIMPaidAmount == null) ? 0 : Result.WIMPaidAmount);
                    $(""#lblPenaltyRefund"").text((Result.WIMRefundAmount == null) ? 0 : Result.WIMRefundAmount);
                    if (Result.RunThrough == 1) { $(""#chkRunThrough"").prop(""checked"", true); }
                    else { $(""#chkRunThrough"").prop(""checked"", false); }
                } else { $("".panelSWB"").hide(); $(""#divSwbTrxnImg"").hide(); }


                if (gpSWBCNCLID == 13 && gpSWBCNCLActive == 1 && gpSWBCNCLDefaultValue == 1 && gpSWBCNCLVisible == 1) {
                    $(""#chkSWB"").show();
                }
                else {
                    $(""#chkSWB"").hide();
                }

                if (rIndex.PaymentMeansID == 10 || Result.TagStatus == 2)
                {
                    $(""#ddlAuditClass"")[0].disabled = false;//For only SUHA
                    $(""#panelFastag"").show();
                    $(""#lblTagAssociatedBank"").text(Result.FastagBankName != null ? Re");
            // A null bank name shows empty, and a null tid shows 0. Tag status 1 shows the BBPS
            // receipt number and widens the label to 165 pixels; 2 shows Blacklisted, 3 Active on
            // mapper, and any other value Valid.
            WriteLiteral(@"sult.FastagBankName:"""");
                    $(""#lblFasTag"").text(Result.CardID);
                    $(""#lblUploaded"").text(Result.IsTagTfd == 1 ? ""Yes"" : ""No"");
                    $(""#lblfastagtrxnno"").text(rIndex.FastagTransactionNumber > 0 ? rIndex.FastagTransactionNumber : 0);
                    $(""#lblTidNo"").text((Result.TidNo == null) ? 0 : Result.TidNo);
                    $(""#lblTagClass"").text(rIndex.TagClass);
                    $(""#lblTagReadTime"").text(Result.TagReadTime.replace(""T"", "" "").split('.')[0]);
                    $(""#lblMapperClass"").text(Result.MapperClass);

                    $(""#lblIssuesBank"").text(Result.IssuerBank);

                    switch (Result.TagStatus) {
                        case 1:
                            $(""#lblRechargeStatus"").text(""BBPS Rech. ("" + Result.BBPSReceiptNo + "")"").css(""width"", ""165px"");
                            break;
                        case 2:

                            $(""#lblRechargeStatus"").text(""Blacklisted"");");
            // The exemption description row appears for any value other than the empty string, so
            // a null value shows it with a dash. The exemption document icon appears for payment
            // means 6 when a document was captured.
            WriteLiteral(@"
                            break;
                        case 3:

                            $(""#lblRechargeStatus"").text(""Active on mapper"");
                            break;
                        default:
                            $(""#lblRechargeStatus"").text(""Valid"");
                            break;
                    }
                }
                else
                {
                    $(""#ddlAuditClass"")[0].disabled = false;
                    $(""#panelFastag"").hide();
                }

                if (Result.ExemptionDesp != """") {
                    $(""#tdExemptDesc"").show();
                    $(""#tdTcRemark"").show();
                    $(""#lblExemptionDesc"").text(Result.ExemptionDesp == null ? ""-"" : Result.ExemptionDesp);
                }
                else {
                    $(""#tdExemptDesc"").hide();
                    $(""#tdTcRemark"").hide();
                }
                if (rIndex.PaymentMeansID == 6 && rIndex.ISDCCaptured == 1)");
            // The overload image uses the same endpoint and element as the exemption document. It
            // appears for overloaded rows with no WIM amount paid when DCCMRIMGOverload is 1. The
            // plate label keeps the row's vehicle number unless it is the empty string. An empty
            // one is replaced by the ANPR number only when the ANPR and SOLRIVIO numbers agree and
            // AutoVehicleNo is 1.
            WriteLiteral(@" {
                    GetExDocImg(rIndex.ImgLaneTrxnNo, rIndex.PlazaID);
                    $('#ExDocImg').attr(""src"", ExDocImg);
                    $(""#tdExImg"").show();
                }
                else {
                    $(""#tdExImg"").hide();
                }



                //For showing overload image
                if (Result.IsOverloaded == 1 && Result.WIMPaidAmt == 0 && DCCMRIMGOverload == 1) {
                    GetExDocImg(rIndex.ImgLaneTrxnNo, rIndex.PlazaID);
                    $('#ExDocImg').attr(""src"", ExDocImg);
                    $(""#spnOverloadImg"").show();
                }
                else {
                    $(""#spnOverloadImg"").hide();
                }




                //  Auto Bind VehicleNumber
                if (rIndex.VehicleNumber != """")
                {
                    $(""#lblPlate"").text(rIndex.VehicleNumber);
                }
               else if ((rIndex.VehicleNumber == """" || rIndex.VehicleNumber == null) && Resu");
            // The ICS image download button is shown only under isNh2Config 1. The closed-plaza
            // block starts here with a condition that the session value written next completes.
            WriteLiteral(@"lt.AnprVehNo == Result.SolrivioVehNo && AutoVehicleNo == 1) {
                    $(""#lblPlate"").text(Result.AnprVehNo);
                }
                else {
                    $(""#lblPlate"").text(rIndex.VehicleNumber);
                }


                if (isNh2Config == 1) {
                    $('#TranIavcImagedwlnbtn').css(""display"", ""block"");
                }
                else {
                    $('#TranIavcImagedwlnbtn').css(""display"", ""none"");
                }

             


                // Close toll plaza
                if (");
#line 634 "\Areas\Validation\Views\ValidateTransaction\_Validate.cshtml"
            // Writes the ProjectTypeID session integer into the script condition. GetInt32 gives
            // null when the key is missing, and the boxed null falls back to the text null, so the
            // script then tests null == 2, which is false. Example: a stored 2 produces 2== 2 and
            // runs the in and out plaza block for every row. The value goes through the HTML
            // encoder, which leaves digits unchanged.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The legend reads Out Vehicle Details when there is no entry card, In Vehicle Details
            // when there is no card, and Invalid Details when both are equal. The linked
            // transaction's image and video are fetched here, before the row's own media below.
            // Both use the same globals, so the later fetch puts the row's own image back into
            // TransvehichleImg for the main view.
            WriteLiteral(@"== 2) {
                    $(""#fdPlazainout"").show();
                    $(""#divInvechileimage"").show();
                    if (Result.EntryPlazaCardID == """") {
                        $(""#lgPlazaDtl"").text(""Out Vehicle Details"");
                    }
                    else if(Result.CardID == """") {
                        $(""#lgPlazaDtl"").text(""In Vehicle Details"");
                    }
                    else if (Result.EntryPlazaCardID == Result.CardID) {
                        $(""#lgPlazaDtl"").text(""Invalid Details"");
                    }
                    $(""#lblPlazaname"").text(Result.InOutVehicleDetails.PlazaName);
                    $(""#lblDatetimec"").text(Result.InOutVehicleDetails.TDateTime.replace(""T"", "" ""));
                    $(""#lblVehicleno"").text(Result.InOutVehicleDetails.VehicleNumber == """" ? ""Unknown"" : Result.InOutVehicleDetails.VehicleNumber);
                    GetTransImage(Result.InOutVehicleDetails.LaneTransactionNo, Result.InOutVehicleDetails.LaneID, Res");
            // Errors in this block, such as a null image value, are caught and ignored, so the
            // rest of the row still loads. The in/out image uses the same Snap rule as the axle
            // images to choose between a URL and a data URI.
            WriteLiteral(@"ult.InOutVehicleDetails.ShiftID, Result.InOutVehicleDetails.TDateTime.split(""T"")[0], Result.InOutVehicleDetails.PlazaID);
                    GetTransVideo(Result.InOutVehicleDetails.LaneTransactionNo, Result.InOutVehicleDetails.LaneID, Result.InOutVehicleDetails.ShiftID, Result.InOutVehicleDetails.TDateTime.split(""T"")[0], Result.InOutVehicleDetails.PlazaID);
                    try {
                        if (TransvehichleImg.includes(""Snap"")) {
                            $('#Invechileimage').attr(""src"", TransvehichleImg);
                        }
                        else {
                            $('#Invechileimage').attr(""src"", 'data:image/jpg;base64,' + ((TransvehichleImg)));
                        }
                        var video = document.getElementById('divVideoPlay');
                        var sources = video.getElementsByTagName('source');

                        if (isNh2Config == 1) {
                            sources[0].src = """";
                        }
     ");
            // Payment means 10 keeps the audit class dropdown enabled with its current value;
            // other rows reset it to 0 and enable it. On Violation rows with an AVC class but no
            // TC class, fake violation is allowed only when gpEFKVOID is 73 and
            // gpEFKVODefaultValue is 1. TC accept is disabled on every Violation row.
            WriteLiteral(@"                   else {
                            sources[0].src = TransvehichleVideo;
                            video.load();
                        }
                    } catch (e) {
                    }
                }
                if (rIndex.PaymentMeansID == 10) {
                    $(""#ddlAuditClass"").attr(""disabled"", false);//For Suha
                }
                else {
                    $('#ddlAuditClass').val(0);
                    $('#ddlAuditClass').removeAttr(""disabled"");
                }
                if ($.trim(rIndex.PaymentMeans) == ""Violation"") {
                    if ($(""#lblAvcClass"").text() != ""NO CLASS"" && $(""#lblSubClass"").text() == ""NO CLASS"") {
                        if (gpEFKVOID == 73 && gpEFKVODefaultValue == 1) {
                            $('#btnFakeViolation').removeAttr(""disabled"");
                            $('#btnAcceptTc').attr(""disabled"", true);
                        }
                        else {
                      ");
            // Rows that are not Violation rows get the opposite: TC accept on, fake violation off.
            // Conversion is offered only for Exemption, District Registered and Manual FasTag, the
            // three cases that SetExemptionReject handles.
            WriteLiteral(@"      $('#btnFakeViolation').attr(""disabled"", true);
                            $('#btnAcceptTc').attr(""disabled"", true);
                        }
                    }
                    else {
                        $('#btnFakeViolation').removeAttr(""disabled"");
                        $('#btnAcceptTc').attr(""disabled"", true);
                    }
                }
                else {
                    $('#btnFakeViolation').attr(""disabled"", true);
                    $('#btnAcceptTc').removeAttr(""disabled"");
                }
                if ($.trim(rIndex.PaymentMeans) == ""Exemption"" || $.trim(rIndex.PaymentMeans) == ""District Registered"" || $.trim(rIndex.PaymentMeans) == ""Manual FasTag"") {
                    $('#btnExemptionReject').removeAttr(""disabled"");
                }
                else {
                    $('#btnExemptionReject').attr(""disabled"", true)
                }
                if ($.trim(rIndex.PaymentMeans) == ""Exemption"") {
                }
      ");
            // Rows from user MNT11111 lock every audit control. Confirm is disabled for the
            // blocked handheld case, so the button follows the same rule as F2, F7 and F11.
            WriteLiteral(@"          $(""#lblTranAmount"").text(rIndex.TotalPaidAmount == null ? 0 : rIndex.TotalPaidAmount);
                //change on date 17-08-2023 (If maintenance user transaction then disable all buttons)
                if ($(""#lblTCUserId"").text() == ""MNT11111"") {
                    $('#btnExemptionReject').attr(""disabled"", true);
                    $('#btnFakeViolation').attr(""disabled"", true);
                    $('#btnAcceptTc').attr(""disabled"", true);
                    $('#btnAVCTcAccept').attr(""disabled"", true);
                    $('#btnConfirm').attr(""disabled"", true);
                    $('#ddlAuditClass').attr(""disabled"", true);
                    $('#ddlAuditVehNo').attr(""disabled"", true);
                }

                if (rIndex.HTransactionNumberP != Result.HTransactionNumber && rIndex.PaymentMeansID == 10 && Result.IsHandheld == 4) {
                    $('#btnConfirm').attr(""disabled"", true);
                }
                else {
                    $('#btnConfirm').");
            // The image, video and axle fetches are synchronous and run in order, each setting its
            // global before the code below reads it. The profiler image is fetched only when the
            // gpavccamera settings are 34, 1 and 1; otherwise its area is made invisible but still
            // takes its space.
            WriteLiteral(@"attr(""disabled"", false);
                }

                GetTransImage(rIndex.ImgLaneTrxnNo, Result.LaneID, rIndex.ShiftID, rIndex.TDateTime.split(""T"")[0], rIndex.PlazaID);
                GetTransVideo(rIndex.ImgLaneTrxnNo, Result.LaneID, rIndex.ShiftID, rIndex.TDateTime.split(""T"")[0], rIndex.PlazaID);
                GetAXleTransImage(rIndex.ImgLaneTrxnNo, Result.LaneID, rIndex.ShiftID, rIndex.TDateTime.split(""T"")[0], rIndex.PlazaID);
                if (gpavccameraimgid == 34 && gpavccameraimgdvalue == 1 && gpavccameraimgVisible == 1) {
                    $(""#divOtherImage"").css(""visibility"", ""visible"");
                    GetProfilerImage(Result.AVCTrxnNo, Result.LaneID, rIndex.ShiftID, rIndex.TDateTime.split(""T"")[0], rIndex.PlazaID);
                }
                else {
                    $(""#divOtherImage"").css(""visibility"", ""hidden"");
                }

                if (isNh2Config == 1) {
                   // if (gpPFImgIavID == 60 && gpPFImgIavActive == 1 && gpPFImgIavDef");
            // Under isNh2Config 1, the ICS image is fetched by the image lane transaction number
            // and shown. For payment means 10, the audit class options 10, 11 and 12 are disabled,
            // so those classes cannot be picked for these rows; other rows enable them again.
            WriteLiteral(@"aultValue == 1) { //code comment on 07-12-2023(because show ICS Camera Image in case of Fastag Trxn and remove previous feature of showing AVC Second image)
                        GetIAvcProfilerImage(rIndex.ImgLaneTrxnNo, Result.LaneID, rIndex.ShiftID, rIndex.TDateTime.split(""T"")[0], rIndex.PlazaID);
                        $('#TranIavcImage').attr(""src"", IAvcProfilerImage);
                    //}
                }

                if (rIndex.PaymentMeansID == 10) {


                    $(""#ddlAuditClass option[value='10']"").prop('disabled', 'disabled');
                    $(""#ddlAuditClass option[value='11']"").prop('disabled', 'disabled');
                    $(""#ddlAuditClass option[value='12']"").prop('disabled', 'disabled');
                }
                else {
                    $(""#ddlAuditClass option[value='10']"").prop('disabled', false);
                    $(""#ddlAuditClass option[value='11']"").prop('disabled', false);
                    $(""#ddlAuditClass option[value='12']");
            // Under isNh2Config 1 the video source is emptied instead of loaded. The try block
            // sets the main and axle images. The axle view uses the whole value when its first
            // element is i, and element 0 otherwise, with the Snap rule choosing between a URL and
            // a data URI.
            WriteLiteral(@""").prop('disabled', false);
                }

           





          
                var video = document.getElementById('divVideoPlay');
                var sources = video.getElementsByTagName('source');
                if (isNh2Config == 1) {
                    sources[0].src = """";
                }
                else {
                    sources[0].src = TransvehichleVideo;
                    video.load();
                }
                try {

                       $('#tranImage').attr(""src"", TransvehichleImg);


                    if ((vehichleImg[0]) == ""i"") {
                        if (vehichleImg[0].includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else if (vehichleImg.includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else {
                            $('#tranAxleVideoI");
            // The panel arrows appear only when there is more than one image. The profiler image
            // is used as a URL when it contains Profiler, and as base64 data otherwise. Any error
            // in this block, such as a missing image list, is ignored.
            WriteLiteral(@"mage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg)));
                        }
                    }
                    else {
                        if (vehichleImg[0].includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg[0]);
                        }
                        else if (vehichleImg.includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else {
                            $('#tranAxleVideoImage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg[0])));
                        }
                    }
                if (vehichleImg.length > 1) {
                    $(""#btnImgnext"").show();
                    $(""#btnImgprevious"").show();
                }
                else {
                    $(""#btnImgnext"").hide();
                    $(""#btnImgprevious"").hide();
                }
                    if (Profilervehic");
            // complete runs after success or error and chooses between image and video. When
            // _imageOrVideo is 1 the axle image is shown; otherwise the ICS image under
            // isNh2Config 1, or the video player.
            WriteLiteral(@"hleImg.includes(""Profiler"")) {
                        $('#tranProfillerImage').attr(""src"", ProfilervehichleImg);
                    }
                    else {
                        $('#tranProfillerImage').attr(""src"", 'data:image/jpg;base64,' + ((ProfilervehichleImg)));
                    }
                } catch (e) {
                }
            },
            error: function (data) {
            },
            complete: function () {
                var testUrlImg = vehichleImg[0];
                var testUrlVid = isVideoShow;

                if (_imageOrVideo == ""1"") {
                    $('#divVideoPlay').css(""display"", ""none"");
                    $(""#vdHide"").hide();
                    $('#tranAxleVideoImage').css(""display"", ""block"");
                    $(""#btnImgprevious"").css(""visibility"", ""visible"");
                    $(""#btnImgnext"").css(""visibility"", ""visible"");
                }
                else {

                    if (isNh2Config == 1) {
           ");
            // When the first axle entry is not the single character i, the axle image is shown in
            // every mode, and the choice made just above is overridden.
            WriteLiteral(@"            // if (PaymentMeansID == 10) {
                            $('#TranIavcImage').attr(""src"", IAvcProfilerImage);
                            $(""#TranIavcImage"").show();
                            $(""#vdHide"").hide();
                    }
                    else {
                        $('#divVideoPlay').css(""display"", ""block"");
                        $('#tranAxleVideoImage').css(""display"", ""none"");
                        $(""#btnImgprevious"").css(""visibility"", ""hidden"");
                        $(""#btnImgnext"").css(""visibility"", ""hidden"");
                    }
                }

                if (testUrlImg != ""i"") {
                    $('#divVideoPlay').css(""display"", ""none"");
                    $(""#vdHide"").hide();
                    $('#tranAxleVideoImage').css(""display"", ""block"");
                    $(""#btnImgprevious"").css(""visibility"", ""visible"");
                    $(""#btnImgnext"").css(""visibility"", ""visible"");
                    if ((vehichleImg[0]) == ""i"") ");
            // This repeats the axle image selection from the success handler, so the view is
            // correct even when the success handler stopped in its try block.
            WriteLiteral(@"{
                        if (vehichleImg[0].includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else if (vehichleImg.includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else {
                            $('#tranAxleVideoImage').attr(""src"", 'data:image/jpg;base64,' + ((vehichleImg)));
                        }
                    }
                    else {
                        if (vehichleImg[0].includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg[0]);
                        }
                        else if (vehichleImg.includes(""Snap"")) {
                            $('#tranAxleVideoImage').attr(""src"", vehichleImg);
                        }
                        else {
                            $('#tranAxleVideoImage').attr(""src"", 'data:image/");
            // When the first entry is i and VideoErorr has not set isVideoShow, the video source
            // is reloaded from TransvehichleVideo; otherwise the mode choice is applied again.
            WriteLiteral(@"jpg;base64,' + ((vehichleImg[0])));
                        }
                    }
                    if (vehichleImg.length > 1) {
                        $(""#btnImgnext"").show();
                        $(""#btnImgprevious"").show();
                    }
                    else {
                        $(""#btnImgnext"").hide();
                        $(""#btnImgprevious"").hide();
                    }
                }

                else if (testUrlVid != 1) {
                    var video = document.getElementById('divVideoPlay');
                    var sources = video.getElementsByTagName('source');
                    if (isNh2Config == 1) {
                        sources[0].src = """";
                    }
                    else {
                        sources[0].src = TransvehichleVideo;
                        video.load();
                    }
                }

                else {
                    if (_imageOrVideo == ""1"") {
                        $('#div");
            // This repeats the image-or-video choice for the case where the video reported an
            // error.
            WriteLiteral(@"VideoPlay').css(""display"", ""none"");
                        $(""#vdHide"").hide();
                        $('#tranAxleVideoImage').css(""display"", ""block"");
                        $(""#btnImgprevious"").css(""visibility"", ""visible"");
                        $(""#btnImgnext"").css(""visibility"", ""visible"");
                    }
                    else {
                        if (isNh2Config == 1) {
                          //  if (PaymentMeansID == 10) {
                                $('#TranIavcImage').attr(""src"", IAvcProfilerImage);
                                $(""#TranIavcImage"").show();
                                $(""#vdHide"").hide();

                        }
                        else {
                            $('#divVideoPlay').css(""display"", ""block"");
                            $('#tranAxleVideoImage').css(""display"", ""none"");
                            $(""#btnImgprevious"").css(""visibility"", ""hidden"");
                            $(""#btnImgnext"").css(""visibility"", ""hidd");
            // isVideoShow is cleared for the next row. isDataLoad set to 1 allows saving:
            // ValidateTransaction posts only after a load has completed, including a load that
            // failed. ShowAxleWeigh fills the axle table synchronously by head-office transaction
            // number.
            WriteLiteral(@"en"");
                        }
                    }
                }




                isVideoShow = 0;
                isDataLoad = 1;
            }
        });
    }


    //Function for Show Axle Weight
    function ShowAxleWeigh(HeadOfficeTNumber)
    {
        var objLaneTransactionWIMAxleWt = { HTransactionNumber: HeadOfficeTNumber };
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/ShowAxleWeight"",
            data: ({ 'objLaneTransactionWIMAxleWt': objLaneTransactionWIMAxleWt }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (dataLaneTransactionWIMAxleWt) {
                if (dataLaneTransactionWIMAxleWt.length > 0)
                {
                    var totalw = 0;
                   var AxleNo = '';
                   var AxleWeight = '';
                    $(""#AxlWt"").empty();
                    $");
            // Each axle adds a row such as Ax1: 5000kg. The running total is kept but not shown.
            // With no axle data, a blank row is added and the penalty label reads No Overload
            // until the switch below sets it.
            WriteLiteral(@".each(dataLaneTransactionWIMAxleWt, function (key,value) {
                        AxleNo = ""Ax""+value.AxleNo;
                        AxleWeight = value.AxleWeight + ""kg"";
                        totalw = totalw+ value.AxleWeight;
                        var markup = ""<tr><td>"" + AxleNo+"": "" + AxleWeight + ""</td></tr><br/>"";
                        $(""#AxlWt"").append(markup);
                       // $(""#lblWeight"").text(totalw + "" kg"");
                    });
                }
                else {
                    $(""#AxlWt"").empty();
                    var markup = ""<tr><td> </td></tr><br/>"";
                    $(""#AxlWt"").append(markup);
                  //  $(""#lblWeight"").text(""  "");
                    $(""#lblWimPenaltyType"").text(""No Overload"");
                }
                switch (penaltytype) {
                    case 72:
                        $(""#lblWimPenaltyType"").text(""Next Class"");
                        break;
                    case 73:
               ");
            // The penalty type maps 72 to Next Class, 73 to Penalty in %, 1 to Multiply by the
            // stored multiplier, and 0 or any other value to No Overload. complete hides the
            // loader element. In the globals below, lastTrxn tells GoNext that the saved row was
            // the last one, validateTransCount counts the rows done, and the nonFastag and
            // isOverload flags are sent with the save.
            WriteLiteral(@"         $(""#lblWimPenaltyType"").text(""Penalty in %"");
                        break;
                    case 0:
                        $(""#lblWimPenaltyType"").text(""No Overload"");
                        break;
                    case 1:
                        $(""#lblWimPenaltyType"").text(""Multiply by "" + PenaltyWOVMValue);
                        break;
                    default:
                        $(""#lblWimPenaltyType"").text(""No Overload"");
                }
            },
            error: function (dataLaneTransactionWIMAxleWt) {
                //Message(data[0].Message, data[0].status, 2000);

            },
            complete: function () { $(""#loader"").hide(); }
        });


    }


     //Global Variables
    var lastTrxn = 0;
    var validateTransCount = 0;
    var index = 0;
    var nonFastagExemption = 0;
    var isCancel = 0;
    var nonFastagPenlatyViolation = 0;
    var isOverload = 0;
    var nonFastagPenlatyManualFastag = 0;


    //Function ");
            // ValidateTransaction clears isCancel. For a TC-cancelled row with CancleTrxnRequest
            // 1, it does not save but asks whether to make the row actual. A yes sends
            // cancelTxnToMakeGenuinecnfm, whose acceptance saves through fakeviolationCashCnvttxn.
            // A no sends cancelTxnToAuditByTC, whose acceptance cancels the row.
            WriteLiteral(@"for confirm Validate Transaction on Confirm Button Click
    function ValidateTransaction(issuccess) {
        isCancel = 0;
       if (CancleTrxnRequest == 1 && ($('#chkTcCanclled:checked').length > 0) ) {
            if (($('#chkTcCanclled:checked').length > 0)) {
                if ($('#chkCancelTransaction').attr(""checked"", false)) {
                    $(""#myModal"").remove();
                    confirmDialog(""Do you want to convert this transaction into Actual?"", async (ans) => {
                        const result = ans;
                        if (result) {

                            $(""#messageBox"").show();
                            $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                            if (connection.connectionState == ""Connected"") {
                                CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                                if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {");
            WriteLiteral(@"
                                    await connection.invoke(""UnicastTextMessage"", savedUserId, savedUserId + ""/cancelTxnToMakeGenuinecnfm/waiting"", 6);
                                }
                                else {
                                    CrimsNotLogin();
                                }
                            }
                            else {
                                ServiceNotstart();
                            }


                        } else {
                            $(""#messageBox"").show();
                            $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none"");
                            if (connection.connectionState == ""Connected"") {
                                CheckIfCrimsLgin = await connection.invoke(""Login"", savedUserId, 6);
                                if (CheckIfCrimsLgin.some(x => x.name.split(""/"")[0] == ""crimsUser"")) {
                                    await connection.invoke(""UnicastTextMessag");
            WriteLiteral(@"e"", savedUserId, savedUserId + ""/cancelTxnToAuditByTC/waiting"", 6);
                                }
                                else {
                                    CrimsNotLogin();
                                }
                            }
                            else {
                                ServiceNotstart();
                            }
                        }
                    });
                }
            }
            else {
                // If no checkbox is selected, proceed with the default actions
                _MMTTVTypeId = 6;
                _CorrectionID = 1;
                $(""#ddlAuditClass"").val(subClassIDs);
                $(""#ddlMOP"").val(0);
                isAudit = false;
                if (subClassIDs > 0) {
                    // Nonfastag penalty related code 08-03-2021
                    GetFareAmount(subClassIDs, FareId, PaymentMeansID, PlazaId);
                }
                $(""#ddlMOP"").prop(""disabled"", tru");
            // Otherwise checkMapClass must pass, or issuccess must be 1. checkMapClass returns
            // false at once when it opens the mapper class dialog, and a yes there calls
            // ValidateTransaction(1) to get past this check. A TC-cancelled row confirmed here is
            // saved with isCancel 1. A payment means 10 row whose audit class text differs from
            // the TC label is marked as an audit.
            WriteLiteral(@"e);
            }
        }
        else {

            if (checkMapClass() || issuccess == 1) {
                // console.log(checkMapClass());
                //for TC Cancel Trxn when Auditor F2 or Confirm Trxn than update TcCancel column in Lanetransaction Table.
                if (($('#chkTcCanclled:checked').length > 0)) {
                    if ($('#chkCancelTransaction').attr(""checked"", false)) {
                        isCancel = 1;
                    }
                }

                //for FastagTrxn Class change entry in audit table
                if (PaymentMeansID == 10 && $(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                    isAudit = true;
                }

                if ($(""#ddlBlackList"").val() > 0) {
                    blcklstStatusid = $(""#ddlBlackList"").val();
                    BKLDescription = $('#ddlBlackList option:selected').text();
                }
                else {
                    blcklstStatusi");
            // A chosen blacklist reason is sent together with its text. For an exemption converted
            // to cash with a nonzero auditor amount, nonFastagExemption is set. In both branches
            // the amounts sent are the label texts as they stand.
            WriteLiteral(@"d = 0;
                }

                //for ExemptionTrxn penalty
                if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && $('#lblPaymentMeans').text() == ""Exemption"") {
                    var auditClassAmtPen = $(""#lblValidatorAmount"").text();
                    var AmountDiferencePen = $(""#lblDiffAmount"").text();
                    var auditClassAmt = auditClassAmtPen;
                    var AmountDiference = AmountDiferencePen;
                    nonFastagExemption = 1;
                }
                else {
                    var auditClassAmt = $(""#lblValidatorAmount"").text();
                    var AmountDiference = $(""#lblDiffAmount"").text();
                }


                var auditSubClassId = $('#ddlAuditClass option:selected').val();
                var Comment = ($(""#txtComment"").val() != """") ? $(""#txtComment"").val() : """";
                var hTXN = $(""#lblTransactionNumber"").text();
                if ($('#lblPaymentMeans').text() == ");
            // Converted exemptions of class 10 or 11, and converted district rows, get transaction
            // mode 1 when the audit class text differs from the TC label. An empty SWB amount
            // label is sent as 0.
            WriteLiteral(@"""Exemption"" && (ExYesFlag == 1)) {
                    if (subClassIDs == ""10"" || subClassIDs == ""11"") {
                        if ($(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                            PmethodId = 1;
                        }
                    }
                }
                if ($('#lblPaymentMeans').text() == ""District Registered"" && (ExYesFlag == 1)) {
                    if ($(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                        PmethodId = 1;
                    }
                }

                var swbAmt = $(""#lblSwbPaidAmount"").text() == """" ? ""0"" : $(""#lblSwbPaidAmount"").text();
                var swbRefundAmt = $(""#lblPenaltyRefund"").text();


                //for Violation penalty
                if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && $('#lblPaymentMeans').text().trim() == ""Violation"") {
                    nonFastagPenlatyViolation = 1;
             ");
            // Payment means 6 with a changed audit class gets transaction mode 4. All these flags
            // are set before the audit class check below, so a save refused for lack of a class
            // still leaves them changed.
            WriteLiteral(@"       PmethodId = 1;
                }

                //for Auto/TRACTOR penalty
                if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && (subClassIDs == ""10"" || subClassIDs == ""11"") && $(""#chkisfastagpenalty"").prop(""checked"") == true) {
                    nonFastagPenlatyViolation = 1;
                    PmethodId = 1;
                }

                //For Auto/TRACTOR convert Exemption Trxn change PmethodId
                if (PaymentMeansID == 6 && auditSubClassId != subClassIDs) {
                    PmethodId = 4;
                }
                // Jamie  16/04/2024
                //For Update FastagPenlaty in Lanetransaction and FastagPenlatyAmount in LanetransactionAudit.
                if ($('#lblPaymentMeans').text() == ""Manual FasTag"" && PaymentMeansID == 1 && MGYesFlag == 1) {
                    nonFastagPenlatyManualFastag = 1;
                }

                var auditVehNo = $(""#ddlAuditVehNo"").val();
                var avcTxnNo = $(""#");
            // IsAuditorAccepted is 2 when the SOLRIVIO check is hidden; otherwise it is 1 or 0
            // from the box. The plaza id is taken from the first row of TransactionList.
            WriteLiteral(@"lblAVCTrxnNo"").text();

                if (IsHideshow == 0) {
                    IsAuditorAccepted = 2;
                }
                else {
                    if ($(""#chkSOLRIVIOManualTXn"").prop('checked') == true) {

                        IsAuditorAccepted = 1;
                    }
                    else if ($(""#chkSOLRIVIOManualTXn"").prop('checked') == false) {
                        IsAuditorAccepted = 0;
                    }
                }

                



                var plazaid = TransactionList[0].PlazaID;
                var jsondata = {
                    HTransactionNumber: hTXN, OperationShiftNumber: OperationShiftNo, LaneTransactionNumber: LTransNo, AVCClassID: _avcClsId,
                    TCUserID: uID, AuditSubClassID: auditSubClassId, AuditAmount: auditClassAmt, AmtDiff: AmountDiference, MapperClassID: _mapperClsId,
                    MMTTVTypeId: _MMTTVTypeId, CorrectionID: _CorrectionID, PaymentMeansID: PaymentMeansID, AVCTrxnNo: avcTxnNo, TcClas");
            // The audit vehicle number is sent in upper case. Without an audit class above 0, the
            // save stops with a message before any request is made.
            WriteLiteral(@"sID: subClassIDs,
                    TransactionMode: PmethodId, LaneWimAuditClassID: _WIMClassID, LaneWimAuditSubClassID: _WIMSubClass, AVCSubClassID: avcClassIds,
                    WimAuditAmount: _WIMPaidAmt, WimAmount: _WIMPaidAmt, WIMPaidAmount: _WIMPaidAmt, FastagpenaltyPaidAmt: _fastagpenaltyPaidAmt,
                    AuditorRemarks: Comment, WIMWeight: lblwimWeight, WIMPenaltyType: penaltytype, FareID: FareId, SSWIMWt: swbWeight, LaneID: _laneId,
                    'ID': '1', 'ProjectID': '1', PlazaID: plazaid, SWBSubClass: _swbSubClsId, AuditVehicleNo: auditVehNo.toUpperCase(), IsOverloaded: lblOverloaded, DQRAmount: DQRAmount, IsHandheld: Handheld
                };
                var objBlkLst = { ClassID: subClassIDs, BlacKlistId: blcklstStatusid, VehicleDescription: BKLDescription, VehicleNo: vehicleNo, }
                if (!($(""#ddlAuditClass"").val() > 0)) {
                    Message(""Select Audit Class."", ""Alert"", 3000);

                    return;
                }
     ");
            // The payload has several variants, and the last one that matches is sent. First comes
            // a blacklist payload with the blacklist object, otherwise the full flag set including
            // popupStatus. Next, the fake violation variant replaces it when both class labels
            // read NO CLASS. Last, the auditor-overload variant. Example: a blacklisted row with
            // no TC and no AVC class sends the fake violation payload, which has no blacklist
            // object.
            WriteLiteral(@"           if (blcklstStatusid > 0) {
                    var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'objBlkLst': objBlkLst, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'IsAuditorAccepted': IsAuditorAccepted });
                }
                else {
                    var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCancelledWIM': isCancelledWIM, 'nonFastagExemption': nonFastagExemption, 'isCancel': isCancel, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'popupStatus': issuccess, 'nonFastagPenlatyManualFastag': nonFastagPenlatyManualFastag, 'IsAuditorAccepted': IsAuditorAccepted });
                }

                //Added by Sam Rivera (03-July-2021)
                //For Fake Violation in case TC select Audit Class from Dropdown than update AVCClassID to");
            // The auditor-overload variant applies when the row was not overloaded, has no SWB
            // subclass and wimAdAmt is positive; isOverload is then 1.
            WriteLiteral(@" TCClassID in Lanetransactions table
                if ($(""#lblAvcClass"").text() == ""NO CLASS"" && $(""#lblSubClass"").text() == ""NO CLASS"") {
                    var isFakeViolation = true;
                    var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCancelledWIM': isCancelledWIM, 'isFakeViolation': isFakeViolation, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'IsAuditorAccepted': IsAuditorAccepted });
                }


                //Added by Sam Rivera (27-Sep-2021)
                //For Underload vehicle which is overloaded by Auditor than update IsOverloaded=1 column in Lanetransactions table
                if (lblOverloaded == 0 && _swbSubClsId == 0 && wimAdAmt > 0) {
                    isOverload = 1;
                    var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCance");
            // The post happens only when isDataLoad is 1, and it is synchronous. Any status other
            // than alert counts as saved.
            WriteLiteral(@"lledWIM': isCancelledWIM, 'nonFastagExemption': nonFastagExemption, 'isOverload': isOverload, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'nonFastagPenlatyManualFastag': nonFastagPenlatyManualFastag, 'IsAuditorAccepted': IsAuditorAccepted });
                }

                if (isDataLoad == 1) {


                    $.ajax({
                        type: 'POST',
                        url: ""/Validation/ValidateTransaction/SaveValidateTransaction"",
                        data: Data,
                        contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                        dataType: ""json"",
                        async: false,
                        success: function (data) {
                            if (data[0].status != ""alert"") {
                                $('.isBlackListItem').css(""display"", ""none"");
                                $(""#chkBlacklist"").prop(""checked"", false);
                   ");
            // After a save, the per-row flags, wimAdAmt and isDataLoad are reset, so a second
            // Confirm before the next load posts nothing. The saved row is removed by hTransNo,
            // which is then set to 0.
            WriteLiteral(@"             Message(data[0].Message, data[0].status, 2000);
                                isAudit = false;
                                isCancelledWIM = 0;
                                nonFastagPenlatyViolation = 0;
                                $('#chkCancelledWIM').attr(""checked"", false);
                                isCancel = 0;
                                isOverload = 0;
                                wimAdAmt = 0;
                                isDataLoad = 0;
                                result = $.grep(TransactionList, function (e) {
                                    return e.HTransactionNumber != hTransNo;
                                });
                                hTransNo = 0;
                                TransactionList = result;
                                angular.element($('#divController')).scope().reloadData(TransactionList);
                                validateTransCount++;
                                checkConfTrans = 1;
       ");
            // If the list now has no row at rowIndex, lastTrxn tells GoNext to report the audit as
            // finished. Example: rows A, B at index 1; saving B leaves A, 1 <= 1 sets lastTrxn,
            // and GoNext shows the success end message and clears the panel.
            // fakeviolationCashCnvttxn, which starts here, repeats the save path without the
            // TC-cancelled prompt.
            WriteLiteral(@"                         $(""#lblValidateTrans"").text(validateTransCount);

                                if (TransactionList.length <= rowIndex) {
                                    lastTrxn = 1;
                                }
                                _getAction = true;
                                GoNext();
                            }

                            else {
                                Message(data[0].Message, data[0].status, 2000);
                            }

                        },
                        error: function (data) {
                        },
                        complete: function () { $(""#loader"").hide(); }
                    });

                }
                else {
                    // Message(""Please wait till data load"", ""alert"", 4000);
                }
            }
        }

    }

    function fakeviolationCashCnvttxn(issuccess) {
        if (checkMapClass() || issuccess == 1) {
            //for TC Can");
            // This copy is called from hub replies that already carry LSDU acceptance. Its flags
            // are set in the same order as in ValidateTransaction.
            WriteLiteral(@"cel Trxn when Auditor F2 or Confirm Trxn than update TcCancel column in Lanetransaction Table.
            if (($('#chkTcCanclled:checked').length > 0)) {
                if ($('#chkCancelTransaction').attr(""checked"", false)) {
                    isCancel = 1;
                }
            }

            //for FastagTrxn Class change entry in audit table
            if (PaymentMeansID == 10 && $(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                isAudit = true;
            }

            if ($(""#ddlBlackList"").val() > 0) {
                blcklstStatusid = $(""#ddlBlackList"").val();
                BKLDescription = $('#ddlBlackList option:selected').text();
            }
            else {
                blcklstStatusid = 0;
            }

            //for ExemptionTrxn penalty
            if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && $('#lblPaymentMeans').text() == ""Exemption"") {
                var auditClassAmtPen = $(""#lblVa");
            WriteLiteral(@"lidatorAmount"").text();
                var AmountDiferencePen = $(""#lblDiffAmount"").text();
                var auditClassAmt = auditClassAmtPen;
                var AmountDiference = AmountDiferencePen;
                nonFastagExemption = 1;
            }
            else {
                var auditClassAmt = $(""#lblValidatorAmount"").text();
                var AmountDiference = $(""#lblDiffAmount"").text();
            }


            var auditSubClassId = $('#ddlAuditClass option:selected').val();
            var Comment = ($(""#txtComment"").val() != """") ? $(""#txtComment"").val() : """";
            var hTXN = $(""#lblTransactionNumber"").text();
            if ($('#lblPaymentMeans').text() == ""Exemption"" && (ExYesFlag == 1)) {
                if (subClassIDs == ""10"" || subClassIDs == ""11"") {
                    if ($(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                        PmethodId = 1;
                    }
                }
            }
          ");
            // Converted district rows get transaction mode 1 when the audit class text differs
            // from the TC label, as in ValidateTransaction.
            WriteLiteral(@"  if ($('#lblPaymentMeans').text() == ""District Registered"" && (ExYesFlag == 1)) {
                if ($(""#lblSubClass"").text() != $(""#ddlAuditClass option:selected"").text()) {
                    PmethodId = 1;
                }
            }

            var swbAmt = $(""#lblSwbPaidAmount"").text() == """" ? ""0"" : $(""#lblSwbPaidAmount"").text();
            var swbRefundAmt = $(""#lblPenaltyRefund"").text();


            //for Violation penalty
            if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && $('#lblPaymentMeans').text().trim() == ""Violation"") {
                nonFastagPenlatyViolation = 1;
                PmethodId = 1;
            }

            //for Auto/TRACTOR penalty
            if (PaymentMeansID == 1 && $(""#lblValidatorAmount"").text() != 0 && (subClassIDs == ""10"" || subClassIDs == ""11"") && $(""#chkisfastagpenalty"").prop(""checked"") == true) {
                nonFastagPenlatyViolation = 1;
                PmethodId = 1;
            }

            //For Auto");
            WriteLiteral(@"/TRACTOR convert Exemption Trxn change PmethodId
            if (PaymentMeansID == 6 && auditSubClassId != subClassIDs) {
                PmethodId = 4;
            }
            // Jamie  16/04/2024
            //For Update FastagPenlaty in Lanetransaction and FastagPenlatyAmount in LanetransactionAudit.
            if ($('#lblPaymentMeans').text() == ""Manual FasTag"" && PaymentMeansID == 1 && MGYesFlag == 1) {
                nonFastagPenlatyManualFastag = 1;
            }

            var auditVehNo = $(""#ddlAuditVehNo"").val();
            var avcTxnNo = $(""#lblAVCTrxnNo"").text();

            if (IsHideshow == 0) {
                IsAuditorAccepted = 2;
            }
            else {
                if ($(""#chkSOLRIVIOManualTXn"").prop('checked') == true) {

                    IsAuditorAccepted = 1;
                }
                else if ($(""#chkSOLRIVIOManualTXn"").prop('checked') == false) {
                    IsAuditorAccepted = 0;
                }
            }

            v");
            // The plaza id again comes from the first list row. This jsondata leaves out DQRAmount
            // and IsHandheld, which the ValidateTransaction payload includes.
            WriteLiteral(@"ar plazaid = TransactionList[0].PlazaID;
            var jsondata = {
                HTransactionNumber: hTXN, OperationShiftNumber: OperationShiftNo, LaneTransactionNumber: LTransNo, AVCClassID: _avcClsId,
                TCUserID: uID, AuditSubClassID: auditSubClassId, AuditAmount: auditClassAmt, AmtDiff: AmountDiference, MapperClassID: _mapperClsId,
                MMTTVTypeId: _MMTTVTypeId, CorrectionID: _CorrectionID, PaymentMeansID: PaymentMeansID, AVCTrxnNo: avcTxnNo, TcClassID: subClassIDs,
                TransactionMode: PmethodId, LaneWimAuditClassID: _WIMClassID, LaneWimAuditSubClassID: _WIMSubClass, AVCSubClassID: avcClassIds,
                WimAuditAmount: _WIMPaidAmt, WimAmount: _WIMPaidAmt, WIMPaidAmount: _WIMPaidAmt, FastagpenaltyPaidAmt: _fastagpenaltyPaidAmt,
                AuditorRemarks: Comment, WIMWeight: lblwimWeight, WIMPenaltyType: penaltytype, FareID: FareId, SSWIMWt: swbWeight, LaneID: _laneId,
                'ID': '1', 'ProjectID': '1', PlazaID: plazaid, SWBSubClass: _");
            WriteLiteral(@"swbSubClsId, AuditVehicleNo: auditVehNo.toUpperCase(), IsOverloaded: lblOverloaded
            };
            var objBlkLst = { ClassID: subClassIDs, BlacKlistId: blcklstStatusid, VehicleDescription: BKLDescription, VehicleNo: vehicleNo, }
            if (!($(""#ddlAuditClass"").val() > 0)) {
                Message(""Select Audit Class."", ""Alert"", 3000);

                return;
            }
            if (blcklstStatusid > 0) {
                var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'objBlkLst': objBlkLst, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'IsAuditorAccepted': IsAuditorAccepted });
            }
            else {
                var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCancelledWIM': isCancelledWIM, 'nonFastagExemption': nonFastagExemption, 'isCancel': isCancel, 'swbAmt': swbAmt, 'swbRefundAmt': s");
            WriteLiteral(@"wbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'popupStatus': issuccess, 'nonFastagPenlatyManualFastag': nonFastagPenlatyManualFastag, 'IsAuditorAccepted': IsAuditorAccepted });
            }

            //Added by Sam Rivera (03-July-2021)
            //For Fake Violation in case TC select Audit Class from Dropdown than update AVCClassID to TCClassID in Lanetransactions table
            if ($(""#lblAvcClass"").text() == ""NO CLASS"" && $(""#lblSubClass"").text() == ""NO CLASS"") {
                var isFakeViolation = true;
                var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCancelledWIM': isCancelledWIM, 'isFakeViolation': isFakeViolation, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'IsAuditorAccepted': IsAuditorAccepted });
            }


            //Added by Sam Rivera (27-Sep-2021)
            //For Underload vehicle whic");
            // The payload variants are chosen in the same order as in ValidateTransaction, so the
            // last matching one is sent.
            WriteLiteral(@"h is overloaded by Auditor than update IsOverloaded=1 column in Lanetransactions table
            if (lblOverloaded == 0 && _swbSubClsId == 0 && wimAdAmt > 0) {
                isOverload = 1;
                var Data = ({ 'jsondata': jsondata, 'isAudit': isAudit, 'BlackListTypeID': blcklstStatusid, 'isconvExDR': isconvExDR, 'isCancelledWIM': isCancelledWIM, 'nonFastagExemption': nonFastagExemption, 'isOverload': isOverload, 'swbAmt': swbAmt, 'swbRefundAmt': swbRefundAmt, 'nonFastagPenlatyViolation': nonFastagPenlatyViolation, 'nonFastagPenlatyManualFastag': nonFastagPenlatyManualFastag, 'IsAuditorAccepted': IsAuditorAccepted });
            }

            if (isDataLoad == 1) {


                $.ajax({
                    type: 'POST',
                    url: ""/Validation/ValidateTransaction/SaveValidateTransaction"",
                    data: Data,
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    dataType: ""json"",
                    ");
            // Success resets the same flags and removes the saved row by hTransNo.
            WriteLiteral(@"async: false,
                    success: function (data) {
                        if (data[0].status != ""alert"") {
                            $('.isBlackListItem').css(""display"", ""none"");
                            $(""#chkBlacklist"").prop(""checked"", false);
                            Message(data[0].Message, data[0].status, 2000);
                            isAudit = false;
                            isCancelledWIM = 0;
                            nonFastagPenlatyViolation = 0;
                            $('#chkCancelledWIM').attr(""checked"", false);
                            isCancel = 0;
                            isOverload = 0;
                            wimAdAmt = 0;
                            isDataLoad = 0;
                            result = $.grep(TransactionList, function (e) {
                                return e.HTransactionNumber != hTransNo;
                            });
                            hTransNo = 0;
                            TransactionList = ");
            // lastTrxn and _getAction are set as in ValidateTransaction before the next row loads.
            WriteLiteral(@"result;
                            angular.element($('#divController')).scope().reloadData(TransactionList);
                            validateTransCount++;
                            checkConfTrans = 1;
                            $(""#lblValidateTrans"").text(validateTransCount);

                            if (TransactionList.length <= rowIndex) {
                                lastTrxn = 1;
                            }
                            _getAction = true;
                            GoNext();
                        }

                        else {
                            Message(data[0].Message, data[0].status, 2000);
                        }

                    },
                    error: function (data) {
                    },
                    complete: function () { $(""#loader"").hide(); }
                });

            }
            else {
                // Message(""Please wait till data load"", ""alert"", 4000);
            }
        }
    }
  ");
            // ExemptionReject calls SetAuditClass first and sets isAudit afterwards when
            // checkForAudit is true. The order matters because the default branch of SetAuditClass
            // resets isAudit to false. WIMCancelTransaction posts the transaction number label and
            // the comment synchronously.
            WriteLiteral(@"   //Function for Set Exemption Reject Audit Class
    function ExemptionReject() {
        SetAuditClass();
        if (checkForAudit == true)
        {
            isAudit = true;
        }
    }


     //Function for WIM Cancel Transaction
    function WIMCancelTransaction()
        {
            var hTXN = $(""#lblTransactionNumber"").text();
            var Comment = $(""#txtComment"").val() != """" ? $(""#txtComment"").val() : """";
            $.ajax({
                type: 'POST',
                url: ""/Validation/ValidateTransaction/WIMCancelledTransactionByAuditor"",
                data: ({ 'HTransactionNumber': hTXN, 'AuditorRemark': Comment}),
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (data) {
                    Message(data[0].Message, data[0].status, 2000);
                    if (data[0].status == ""success"") {
                        $('#panelV");
            // On success it removes the row, counts it, reloads the grid with the filtered list
            // and loads the next row after five seconds. It leaves _getAction as it is.
            WriteLiteral(@"alidateCtrl').attr(""disabled"", true);
                        result = $.grep(TransactionList, function (e) {
                            return e.HTransactionNumber != hTransNo;
                        });
                        validateTransCount++;
                        setTimeout(GoNext, 5000);
                        angular.element($('#divController')).scope().reloadData(result);
                        TransactionList = result;
                        checkConfTrans = 1;
                        $(""#lblValidateTrans"").text(validateTransCount);
                    }
                    else {
                        $('#panelValidateCtrl').removeAttr(""disabled"");
                    }
                }
            });

        }


    //Function for Get Transaction Video
    function GetTransVideo(LNumber, LaneID, ShiftID, TDateTime, PlazaId) {
        var LTNumber = LNumber.toString();
        var LaneName = LaneID;
        var shiftName = ShiftID
        var imgDate = TDateT");
            // Every media getter posts its transaction number as text with lane, shift, date and
            // plaza. Each runs synchronously and stores the answer in a global, so the loader can
            // use the value on the very next line. GetTransVideo stores the video source in
            // TransvehichleVideo.
            WriteLiteral(@"ime;
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetVideo"",
            data: ({ 'LTNumber': LTNumber, 'LaneName': LaneName, 'shiftName': shiftName, 'VideoDate': imgDate, 'PlazaId': PlazaId }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (TransImagedata) {
                TransvehichleVideo = TransImagedata;
                
            }
        });

    }


     //Function for Get Transaction Image
    function GetTransImage(LNumber, LaneID, ShiftID, TDateTime, PlazaId) {
            var LTNumber = LNumber.toString();
            var LaneName = LaneID;
            var shiftName = ShiftID
            var imgDate = TDateTime;
            $.ajax({
                type: 'POST',
                url: ""/Validation/ValidateTransaction/GetTransactionImage"",
                data: ({ 'LTNumber': LTNumber, 'LaneName': LaneName, ");
            // GetTransImage also copies the image into txnimgimageoldvlu. GetAXleTransImage stores
            // its answer in vehichleImg, the single value or list that the arrows step through.
            WriteLiteral(@"'shiftName': shiftName, 'imgDate': imgDate, 'PlazaId': PlazaId }),
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (TransImagedata) {
                    TransvehichleImg = TransImagedata;
                    txnimgimageoldvlu = TransImagedata;
                }
            });
    }


     //Function for Get Axle Image
    function GetAXleTransImage(LNumber, LaneID, ShiftID, TDateTime, PlazaId)
    {
            var LTNumber = LNumber.toString();
            var LaneName= LaneID;
            var shiftName = ShiftID
            var imgDate = TDateTime;
            $.ajax({
                type: 'POST',
                url: ""/Validation/ValidateTransaction/GetImageAndVideo"",
                data: ({ 'LTNumber': LNumber, 'LaneName': LaneName, 'shiftName': shiftName, 'imgDate': imgDate, 'PlazaId': PlazaId }),
                contentType: ""application/x-www-form");
            WriteLiteral(@"-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (Imagedata) {
                   vehichleImg = Imagedata;
                }
            });
    }


    //Function for Get Profiler Image
    function GetProfilerImage(AVCTxn, LaneID, ShiftID, TDateTime, PlazaId) {
            var AVCTXNumber = AVCTxn.toString();
            var LaneName = LaneID;
            var shiftName = ShiftID
            var imgDate = TDateTime;
            $.ajax({
                type: 'POST',
                url: ""/Validation/ValidateTransaction/GetProfilerImage"",
                data: ({ 'AVCTXNumber': AVCTXNumber, 'LaneName': LaneName, 'shiftName': shiftName, 'imgDate': imgDate, 'PlazaId': PlazaId }),
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (ProfilerImagedata) {
                    Profilervehich");
            // GetProfilerImage also copies its answer into profilerimageoldvlu. The SWB getters
            // store the front and rear images that the SWB arrows switch between.
            WriteLiteral(@"leImg = ProfilerImagedata;
                    profilerimageoldvlu = ProfilerImagedata;
                }
            });
    }


    //Function for Get Swb Image
    function GetSwbTrxnImg(LNumber, PlazaId) {
        var LTNumber = LNumber.toString();
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetSWBTrxnImage"",
            data: ({ 'LTNumber': LTNumber, 'PlazaId': PlazaId }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (TransImagedata) {
                SwbTrxnImg = TransImagedata;
            }
        });
    }


    //Function for Get Swb Rear Image
    function GetSwbTrxnRearImg(LNumber, PlazaId) {
        var LTNumber = LNumber.toString();
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetSWBTrxnRearImage"",
            data: ({ 'LTNumber': LTNumber, 'PlazaId': Pl");
            // ClearControlData empties the detail labels and checkboxes, resets the amounts to 0,
            // and sets the images back to the no-image file.
            WriteLiteral(@"azaId }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (TransImagedata) {
                SwbTrxnRearImg = TransImagedata;
            }
        });
    }


    //Function for Clear Transaction data
    function ClearControlData() {
        $(""#lblTransactionNumber"").text("""");
        $(""#lblTime"").text("""");
        $(""#lblPaymentMeans"").text("""");
        $(""#lblAmount"").text("""");
        $(""#lblLane"").text("""");
        $(""#lblMOP"").text("""");
        $(""#lblTCUserId"").text("""");
        $(""#lblShiftType"").text("""");
        $(""#lblExemptType"").text("""");
        $(""#lblPlate"").text("""");
        $(""#chkTcCanclled"").prop(""checked"", false);
        $(""#lblSubClass"").text("""");
        $(""#chkSimulation"").prop(""checked"", false);
        $(""#chkTow"").prop(""checked"", false);
        $(""#lblAvcClass"").text("""");
        $(""#lblAxleCount"").text("""");
        $(""#chkDiscrepancyAV");
            WriteLiteral(@"CStatus"").prop(""checked"", false);
        $(""#lblFasTag"").text("""");
        $(""#lblfastagtrxnno"").text("""");
        $(""#lblUploaded"").text("""");
        $(""#lblTidNo"").text("""");
        $(""#lblRechargeStatus"").text("""");
        $(""#lblTagAssociatedBank"").text("""");
        $(""#chkOverloaded"").prop(""checked"", false);
        $(""#lblWeight"").text("""");
        $(""#lblWimPenaltyType"").text("""");
        $(""#lblWimPenaltyType"").text("""");
        $(""#lblWimAmount"").text("""");
        $(""#lblWimPaidAmount"").text("""");
        $(""#lblWimPaymentMean"").text("""");
        $(""#chkCancelledWIM"").prop(""checked"", false);
        $(""#AxlWt"").empty();
        $(""#lblSwbClass"").text("""");
        $(""#lblPenaltyRefund"").text("""");
        $(""#lblSwbWeight"").text("""");
        $(""#chkRunThrough"").prop(""checked"", false);
        $(""#lblSwbPaidAmount"").text("""");
        $(""#ddlAuditClass"").val(0);
        $(""#chkBlacklist"").prop(""checked"", false);
        $(""#txtComment"").text("""");
        $('.isBlackListItem').css(");
            WriteLiteral(@"""display"", ""none"");
        $(""#lblTranAmount"").text(0);
        $(""#lblWimAmt"").text(0);
        $(""#lblValidatorAmount"").text(0);
        $(""#lblDiffAmount"").text(0);
        $(""#lblWimDiffAmount"").text(0);
        $(""#tranImage"").prop(""src"", '/Img/no-image.png');
        $(""#tranAxleVideoImage"").prop(""src"", '/Img/no-image.png');
        $(""#tranProfillerImage"").prop(""src"", '/Img/no-image.png');
        $(""#lblIsHandle"").text("""");
        $(""#chkisfastagpenalty"").prop(""checked"", false);
        $(""#chkPaidStatus"").prop(""checked"", false);
        $(""#lblNonfastPnltamount"").text("""");
        $(""#lblAVCTrxnNo"").text("""");
        $(""#lblExemptionDesc"").text("""");
        $(""#lblTagClass"").text("""");
        $(""#lblSWBTrxnNo"").text("""");
        $(""#lblSWBUserID"").text("""");
        $(""#lblLaneMode"").text("""");
        $(""#lblAnprVeh"").text("""");
        $(""#lblSolrivioVeh"").text("""");
        $(""#lblAvcTime"").text("""");
        $(""#lblTagReadTime"").text("""");
        $(""#lblMapperClass"").text("""");
 ");
            // The video source is emptied and reloaded so the old clip stops, and the poster
            // switches to the no-video file. The audit controls are then disabled; the row loader
            // enables the class dropdown and buttons again as each row needs.
            WriteLiteral(@"       $(""#lblIssuesBank"").text("""");
        $(""#lblSupervisor"").text("""");
        $(""#SWBtrxnImage"").prop(""src"", '/Img/no-image.png');
        $(""#ExDocImg"").prop(""src"", '/Img/no-image.png');
        $(""#TranIavcImage"").prop(""src"", '/Img/no-image.png');
        //for Video
        var video = document.getElementById('divVideoPlay');
        var sources = video.getElementsByTagName('source');
        sources[0].src = """";
        video.load();
        video.poster = '/Img/No-Video.png';
        //video.load();

        $(""#ddlAuditClass"").attr(""disabled"", true);
        $(""#chkBlacklist"").attr(""disabled"", true);
        $(""#txtComment"").attr(""disabled"", true);
        $(""#btnFakeViolation"").attr(""disabled"", true);
        $(""#btnExemptionReject"").attr(""disabled"", true);
        $(""#btnAVCTcAccept"").attr(""disabled"", true);
        $(""#btnAcceptTc"").attr(""disabled"", true);
        $(""#btnConfirm"").attr(""disabled"", true);
    }



    //Function for Get WIM and SWB Amount when Audit Class");
            // GetWimAuditAmt posts the audit subclass as the next subclass, with the weight,
            // payment means, penalty type and fare id, and stores the answer in wimAdAmt;
            // GetFareAmount shows that value right after. GetExDocImg stores the document or
            // overload image in ExDocImg.
            WriteLiteral(@" changed.
    function GetWimAuditAmt(AuditSubClassID, SSWIMWt, PaymentMeansID, WIMPenaltyType, FareID) {
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/CalculateWimOverWeight"",
            data: ({ 'NextSubClassID': AuditSubClassID, 'WimWeight': SSWIMWt, 'TransPaymentMeansID': PaymentMeansID, 'wimPenaltyType': WIMPenaltyType, 'fareId': FareID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (dataFareDetail) {
                wimAdAmt = dataFareDetail;
            }
        });
    }


    //Function for Get Swb Rear Image
    function GetExDocImg(LNumber, PlazaId) {
        var LTNumber = LNumber.toString();
        $.ajax({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetExemptionDCImage"",
            data: ({ 'LTNumber': LTNumber, 'PlazaId': PlazaId }),
            contentType: ""application/x");
            // LoadVideo is the eye icon action. Under isNh2Config 1 it toggles: when the ICS
            // image's display reads inline, the image gives way to the video with the current
            // source loaded.
            WriteLiteral(@"-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (TransImagedata) {
                ExDocImg = TransImagedata;
            }
        });
    }


    //Function for Load Trxn Video
    function LoadVideo() {
        //alert($(""#TranIavcImage"").css(""display""));
        if (isNh2Config == 1) {
            if ($(""#TranIavcImage"").css(""display"") == ""inline"") {
                $(""#vdHide"").hide();
                $(""#TranIavcImage"").hide();
                $('#divVdShow').css(""margin-top"", ""-138px"");
                $('#divVideoPlay').css(""display"", ""block"");
                $('#TranIavcImagedwlnbtn').css(""display"", ""none"");
                var video = document.getElementById('divVideoPlay');
                var sources = video.getElementsByTagName('source');
                sources[0].src = TransvehichleVideo;
                video.load();
            }
            else if ($(""#TranIavcImage"").css(""display"") == ""non");
            // When the ICS image's display reads none, it comes back with its download button and
            // the video is hidden. Without isNh2Config 1, the video is always shown and loaded.
            WriteLiteral(@"e"") {
                $(""#vdHide"").hide();
                $('#divVideoPlay').css(""display"", ""none"");
                $(""#TranIavcImage"").show();
                $('#divVdShow').css(""margin-top"", """");
                $('#TranIavcImagedwlnbtn').css(""display"", ""block"");
            }
        }
        else {
            $(""#vdHide"").hide();
            $(""#divVdShow"").hide();
            $('#divVdShow').css(""margin-top"", ""-138px"");
            $('#divVideoPlay').css(""display"", ""block"");         
            var video = document.getElementById('divVideoPlay');
            var sources = video.getElementsByTagName('source');
            sources[0].src = TransvehichleVideo;
            video.load();
        }
    }



    //Function for Get Profiler Image
    function GetIAvcProfilerImage(AVCTxn, LaneID, ShiftID, TDateTime, PlazaId) {
        var AVCTXNumber = AVCTxn.toString();
        var LaneName = LaneID;
        var shiftName = ShiftID
        var imgDate = TDateTime;
        $.ajax");
            // GetIAvcProfilerImage posts to the rear image endpoint and stores IAvcProfilerImage
            // for the ICS image and its zoom. checkMapClass returns true at once unless a payment
            // means 10 row has mapper class 0 and the gpEMapCls settings are 77, 1 and 1. In that
            // case it returns false before the user answers. A no moves to the next row without
            // saving; a yes calls ValidateTransaction(1) to skip this check and then clears
            // isCancel.
            WriteLiteral(@"({
            type: 'POST',
            url: ""/Validation/ValidateTransaction/GetTransactionImageRear"",
            data: ({ 'LTNumber': AVCTXNumber, 'LaneId': LaneName, 'ShiftId': shiftName, 'ImgDateTime': imgDate, 'PlazaId': PlazaId }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (ImageData) {
                IAvcProfilerImage = ImageData;
                TranIavcImageimageoldvlu = ImageData;
            }
        });
    }



    function checkMapClass() {

        var returnStatus = false;
        if (PaymentMeansID == 10 && _mapperClsId == ""0"" && gpEMapClsID == 77 && gpEMapClsActive == 1 && gpEMapClsDefaultValue == 1) {

            confirmDialog(""Mapper class not received. Do you still want to audit?"", (ans) => {
              //  console.log(ans);
                if (!ans) {
                    GoNext();
                }
                else {
             ");
            // The style block sizes the download buttons. The markup below starts with the
            // Cancelled banner and the LSDU waiting box, which stays hidden until a hub request
            // shows it.
            WriteLiteral(@"       ValidateTransaction(1);
                    isCancel = 0;
                }

            });
        }
        else {
            returnStatus = true;
        }
        return returnStatus;
    }


</script>

<style>
    button.fa.fa-download.download-btn.w3-right {
        max-width: 1px;
        border: none;
        background: none;
        margin-bottom: -5px;
        outline: none;
        color: darkseagreen;
    }

    .carousel__cell {
        height: 516px;
    }
</style>
<div class=""w3-row"">
    <div class=""w3-col"" style=""width:77%"">

        <div class=""Cancelled"" style=""display:block"">Cancelled</div>
        <div id=""messageBox"" class=""message-box"" style=""display:none;color: #9dd233"">
            <div class=""message-content"">
                <span id=""messageText"">Waiting for LSDU response...</span> <!-- The message text will go here -->
            </div>
        </div>

        <div class=""w3-container panelGeneral"" style=""background:#252a30;border:");
            // In the main image area, the download button passes the Txnimg key to downloadimage,
            // and onerror falls back to the no-image file.
            WriteLiteral(@"1px solid #1c1f22;"">
            <table>

                <tr>
                    <td width=""30%"" rowspan=""2"">

                        <div id=""divTranImag"">
                            <div class=""imageHeader"" style=""color:#d0d023;"">Trans-Image</div>
                            <!-- Download Button -->
                            <button onclick=""downloadimage('Txnimg')"" class=""fa fa-download download-btn w3-right"" title=""Download LPIC / ANPR Image""></button>
                            <img id=""tranImage"" src=""/Img/no-image.png"" onerror=""this.src='/Img/no-image.png'"" class=""validate_video  zoomTranImage"">
                        </div>

                        <div id=""divAxleVideoImage"">
                            <video id=""divVideoPlay"" controls class=""validate_video"" style=""display:none;"">
                                <source id=""tranVideo"" type=""video/mp4"">
                            </video>
                            <!-- Download Button -->
                            <butt");
            // The eye icon calls LoadVideo. The ICS image starts hidden.
            WriteLiteral(@"on id=""TranIavcImagedwlnbtn"" style=""display:block"" onclick=""downloadimage('TranIavcImage')"" class=""fa fa-download download-btn w3-right"" title=""Download ICS Image""></button>
                            <div class=""imageHeader"" id=""divVdShow"" style=""color:#d0d023;""><i class=""fa fa-eye"" style=""cursor:pointer"" onclick=""LoadVideo()"" title=""Click to load video/image""></i></div>
                            <img id=""TranIavcImage"" src=""/Img/no-image.png"" onerror=""this.src='/Img/no-image.png'"" style=""display:none;"" class=""validate_video"">
                            <video id=""vdHide"" controls class=""validate_video"">
                                <source");
            // Writes an src attribute with no value parts, so the vdHide source starts with an
            // empty src.
            BeginWriteAttribute("src", " src=\"", 151488, "\"", 151494, 0);
            EndWriteAttribute();
            WriteLiteral(@" type=""video/mp4"">
                            </video>

                            <div class=""imageHeader"" style=""color: #d0d023; display: none;"">Axle Image</div>
                            ");
            // The image written through the tag helper here, a start tag only, sits between the
            // hidden axle header and the panel arrows that the script shows or hides.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1169167", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Several attribute instances are shared between elements; the one at index 2 is
            // attached to every tag helper image below.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_3);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The panel arrows are the btnImgprevious and btnImgnext elements that the script
            // toggles.
            WriteLiteral(@"
                            <div id=""btnImgprevious"" class=""previous round aClass"" style=""margin-top: -100px;float:left;"">‹</div>
                            <div id=""btnImgnext"" class=""next round aClass"" style=""margin-top: -100px; float:right"">›</div>
                        </div>

");
            // The in/out vehicle image area stays hidden until the closed-plaza block shows it.
            WriteLiteral("                        <div id=\"divInvechileimage\" style=\"margin-top:0px;display:none;\">\r\n                            <div class=\"imageHeader\" style=\"color:#d0d023;\">Image</div>\r\n                            ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1170917", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_4);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_5);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral(@"
                        </div>
");
            // The profiler area; the loader sets its visibility from the gpavccamera settings.
            WriteLiteral(@"
                    <div id=""divOtherImage"" style=""margin-top:0px;"">
                        <div class=""imageHeader"">Profiler-Image</div>
                        <!-- Download Button -->
                        <button onclick=""downloadimage('Profiler')"" class=""fa fa-download download-btn w3-right"" title=""Download Profiler Image""></button>
                        ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1172567", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_6);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_7);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_5);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Every label id in the details table is written by the loader and cleared by
            // ClearControlData.
            WriteLiteral("\r\n                    </div>\r\n                    </td>\r\n                    <td colspan=\"5\">\r\n                    </td>\r\n                </tr>\r\n\r\n                <tr>\r\n                    <td rowspan=\"2\">\r\n                        <fieldset>\r\n                            <legend style=\"color:#d0d023;\">Transaction Details</legend>\r\n                            <table>\r\n                                <tr>\r\n                                    <td class=\"w80\">Trxn No. |</td>\r\n                                    <td><label id=\"lblTransactionNumber\" style=\"color:var(--q-green) !important\"></label></td>\r\n                                    <td>Date & Time |</td>\r\n                                    <td><label id=\"lblTime\"></label></td>\r\n                                    <td><span style=\"font-family:Arial\">J</span>. Type |</td>\r\n                                    <td><label id=\"lblPaymentMeans\"></label></td>\r\n                                </tr>\r\n\r\n                                <tr>\r\n                            ");
            WriteLiteral(@"        <td>Amount |</td>
                                    <td><label id=""lblAmount"" style=""color: var(--q-green) !important; font-size: smaller;""><i class=""fa fa-rupee""></i></label></td>
                                    <td>Lane No. |</td>
                                    <td><label id=""lblLane""></label></td>
                                    <td>Payment Method |</td>
                                    <td><label id=""lblMOP""></label></td>
                                </tr>
                                <tr>
                                    <td>User |</td>
                                    <td><label id=""lblTCUserId""></label></td>

                                    <td>Shift |</td>
                                    <td><label id=""lblShiftType""></label></td>
                                    <td>Exempt Type |</td>
                                    <td><label id=""lblExemptType"">-</label></td>
                                </tr>
                                <tr>");
            // These checkboxes are disabled and only reflect row values.
            WriteLiteral(@"
                                    <td>Vehicle No.|</td>
                                    <td><label id=""lblPlate""></label></td>

                                    <td>TC Cancelled |</td>
                                    <td> <input id=""chkTcCanclled"" class=""w3-check chkcss"" type=""checkbox"" disabled></td>

                                    <td>Trxn-Mode |</td>
                                    <td><label id=""lblIsHandle"" class=""highlight""></label></td>
                                </tr>
                                <tr>
                                    <td> TC Class |</td>
                                    <td><label id=""lblSubClass"" class=""highlight""></label></td>

                                    <td>Simulation |</td>
                                    <td> <input id=""chkSimulation"" class=""w3-check chkcss"" type=""checkbox"" checked disabled></td>
                                    <td>Tow |</td>
                                    <td> <input id=""chkTow"" class=""w");
            // The non-Fastag penalty row starts hidden.
            WriteLiteral(@"3-check chkcss"" type=""checkbox"" disabled></td>

                                </tr>
                                <tr id=""trNonFastagPenalty"" style=""display:none;"">
                                    <td style=""width: 110px;""> Non-Fastag Penalty |</td>
                                    <td><input id=""chkisfastagpenalty"" class=""w3-check chkcss"" type=""checkbox"" disabled></td>
                                    <td>Paid Status |</td>
                                    <td> <input id=""chkPaidStatus"" class=""w3-check chkcss"" type=""checkbox"" disabled></td>
                                    <td>Penalty Amount |</td>
                                    <td> <label id=""lblNonfastPnltamount"" class=""highlight""><i class=""fa fa-rupee""></i></label></td>

                                </tr>

                                <tr>
                                    <td id=""tdSupId"">Supervisor ID |</td>
                                    <td> <label id=""lblSupervisor""></label></td>

              ");
            // The lane mode cells use the hidden attribute. jQuery show sets an inline display
            // value, which takes precedence over that attribute.
            WriteLiteral(@"                      <td id=""trLaneMode1"" hidden> Lane Mode |</td>
                                    <td id=""trLaneMode2"" hidden> <label id=""lblLaneMode"" style=""color:var(--q-green) !important""></label></td>

                                    <td id=""tdTcRemark"" style=""display:none""> TC Remark |</td>
                                    <td id=""tdExemptDesc"" style=""display:none""> <label id=""lblExemptionDesc""></label></td>

                                    <td id=""tdExImg"" style=""display:none""><i class=""fa fa-image"" title=""View Exemption Document Image"" style=""cursor:pointer"" onclick=""OpenExDocImgPopup()""></i></td>
                                </tr>

                                <tr id=""trOtherVehNo"">
                                    <td> ANPR Veh No.|</td>
                                    <td> <label id=""lblAnprVeh""></label></td>
                                    <td style=""width: 85px;""> SOLRIVIO Veh No. |</td>
                                    <td> <label id=""lblSolrivioVeh""></");
            WriteLiteral(@"label></td>
                                    <td>AVC Time |</td>
                                    <td> <label id=""lblAvcTime"" style=""width:150px;""></label></td>
                                </tr>
                                <tr id=""trTrxnType"">
                                    <td id=""TrxnTypes"">Trxn Type |</td>
                                    <td> <label id=""lblTrxnType""></label></td>
                                </tr>
                            </table>
                        </fieldset>

                        <fieldset style=""height:50px;"">
                            <legend style=""color:#d0d023;"">AVC</legend>
                            <table style=""margin-top:-8px;"">
                                <tr>
                                    <td class=""w80"">AVC Trxn No |</td>
                                    <td class=""w180""><label id=""lblAVCTrxnNo"" style=""width: 109px; color: var(--q-green) !important;"">0</label></td>

                                    <t");
            WriteLiteral(@"d class=""w80"">AVC-Class |</td>
                                    <td class=""w140""><label id=""lblAvcClass"" class=""highlight""></label></td>

                                    <td class=""w80"">Axle-Count |</td>
                                    <td class=""w-75""><label id=""lblAxleCount""></label></td>

                                    <td class=""w80"">Discrepancy |</td>
                                    <td> <input id=""chkDiscrepancyAVCStatus"" class=""w3-check blink chkcss"" type=""checkbox"" disabled></td>
                                </tr>
                            </table>
                        </fieldset>

                        <fieldset id=""panelFastag"" style=""display:block;height:88px;"">
                            <legend style=""color:#d0d023;"">FasTag</legend>
                            <table style=""margin-top:-8px;"">
                                <tr>
                                    <td class=""w80"">Tag No. |</td>
                                    <td class=""w120"" st");
            // The sample numbers in the Fastag labels are replaced on each load.
            WriteLiteral(@"yle=""width: 190px;""><label id=""lblFasTag""></label></td>
                                    <td style=""width:117px"">FasTag Trxn No |</td>
                                    <td><label id=""lblfastagtrxnno"" style=""color:var(--q-green) !important""><i");
            // Writes an empty class attribute in the same way as the empty src above.
            BeginWriteAttribute("class", " class=\"", 160418, "\"", 160426, 0);
            EndWriteAttribute();
            WriteLiteral(@"></i>19848212144</label></td>
                                    <td class=""w80"">Uploaded |</td>
                                    <td class=""w150""><label id=""lblUploaded"">No</label></td>
                                </tr>

                                <tr>
                                    <td>Tid No |</td>
                                    <td><label id=""lblTidNo""><i");
            BeginWriteAttribute("class", " class=\"", 160818, "\"", 160826, 0);
            EndWriteAttribute();
            WriteLiteral(@"></i>1984848485</label></td>
                                    <td style=""width:135px"">Tag Status|</td>
                                    <td style=""width:120px""><label id=""lblRechargeStatus"">Active on mapper</label></td>
                                    <td class=""w80"">Acquirer |</td>
                                    <td class=""w150""><label id=""lblTagAssociatedBank""></label></td>
                                </tr>

                                <tr>
                                    <td style=""width: 98px;"">Tag Class |</td>
                                    <td>
                                        <span id=""lblTagClass"" style=""color: var(--q-green) !important; float: left;""></span>

                                        <span>&nbsp; Issuer Bank |</span>
                                        <span id=""lblIssuesBank"" style=""color: #c2c9d2 !important;""></span>

                                    </td>

                                    <td id=""tdTagReadTime"" hidden");
            WriteLiteral(@">Tag Read Time |</td>
                                    <td id=""lblTagTime"" hidden><label id=""lblTagReadTime"" style=""width:144px;""></label></td>
                                    <td id=""tdMapClass"" hidden>Map. Class |</td>
                                    <td id=""lblMapClass"" hidden><label id=""lblMapperClass"" style=""color:var(--q-green) !important""></label></td>

                                </tr>
                            </table>
                        </fieldset>

                        <fieldset id=""panelMonthly"" style=""display:block;"">
                            <legend style=""color:#d0d023;"">Monthly Pass</legend>
                            <table>
                                <tr>
                                    <td class=""w80"">Pass No. |</td>
                                    <td class=""w120""><label id=""lblCardNumber"" class=""highlight""></label></td>

                                    <td class=""w80"">Card Type |</td>
                                    <td cl");
            WriteLiteral(@"ass=""w150""><label id=""lblCardType"">Smart Card</label></td>

                                    <td class=""w100"">Trips |</td>
                                    <td><label id=""lblTrips"" class=""w3-red""></label></td>
                                </tr>
                                <tr>
                                    <td>Class |</td>
                                    <td><label id=""lblClass"" class=""highlight"">Car/Jeep</label></td>


                                    <td>Plate |</td>
                                    <td><label id=""lblPlateMPass""></label></td>

                                    <td>Expiry |</td>
                                    <td><label id=""lblPaymentMeans""></label></td>
                                </tr>
                                <tr>
                                    <td>Vehicle |</td>
                                    <td><label id=""lblVehicle"">N/A</label></td>
                                </tr>
                            </table>
 ");
            // The WIM panel, shown by the loader. The overload image icon opens the same popup as
            // the exemption document.
            WriteLiteral(@"                       </fieldset>

                        <div style=""padding:4px 0 0 10px;"">
                            <div class=""w3-col s6 panelWIM"" style=""display: none; background: #25282b; border: 1px solid olive; height: 135px !important; overflow-x: scroll; padding: 2px; border-radius: 6px;"">
                                <div class=""validation_heading"" style=""color:#d0d023;"">WIM</div>

                                <div>
                                    <span id=""spnOverloadImg"" style=""display:none""><i class=""fa fa-image"" title=""View Overload Image"" style=""cursor:pointer"" onclick=""OpenExDocImgPopup()""></i></span>
                                </div>

                                <table style=""margin-top:2px"">
                                    <tr>
                                        <td class=""w80"">Overloaded |</td>
                                        <td class=""w60""> <input id=""chkOverloaded"" class=""w3-check chkcss"" type=""checkbox"" disabled></td>
             ");
            WriteLiteral(@"                           <td>Total-Weight |</td>
                                        <td><label id=""lblWeight"" style=""color:var(--q-green) !important""></label></td>
                                    </tr>
                                    <tr>
                                        <td class=""w80"">Penalty Type |</td>
                                        <td><label id=""lblWimPenaltyType"" style=""color:var(--q-green) !important""></label></td>
                                        <td>Axle-Weight |</td>
                                        <td rowspan=""3"">
                                            <div id=""divAlxeWeight"">
                                                <table>
                                                    <tbody id=""AxlWt"">
                                                    </tbody>
                                                </table>
                                            </div>
                                        </td>
                    ");
            WriteLiteral(@"                </tr>
                                    <tr>
                                        <td style=""height:25px"">Amount |</td>
                                        <td style=""height:25px""><label id=""lblWimAmount"" style=""color:var(--q-green) !important""><i class=""fa fa-rupee""></i>250</label></td>
                                    </tr>
                                    <tr>
                                        <td>Paid Status |</td>
                                        <td><label id=""lblWimPaidAmount"" style=""color:var(--q-green) !important""><i class=""fa fa-rupee""></i></label></td>
                                    </tr>

                                    <tr>
                                        <td style=""width: 95px;"">Payment Method |</td>
                                        <td><label id=""lblWimPaymentMean"">Wallet-PayTm</label></td>
                                    </tr>
                                </table>

                                <span c");
            // Cancelled WIM sits inside DisablePanel, which the loader shows only when WIM
            // cancelling is allowed.
            WriteLiteral(@"lass=""DisablePanel""><input id=""chkCancelledWIM"" class=""w3-check checkBox chkcss"" type=""checkbox"" style=""height:14px;""> Cancelled WIM</span>
                            </div>

                            <div class=""w3-col s6 panelSWB"" style=""display: none; background: #252a30; border: 1px solid olive; padding: 2px; width: 49%; float: right; border-radius: 6px;"">

                                <div class=""validation_heading"" style=""color:#d0d023;"">SWB</div>

                                <table style=""margin-top:25px"">
                                    <tr>
                                        <td>SWB Trxn No |</td>
                                        <td><label id=""lblSWBTrxnNo"" style=""color:var(--q-green) !important"">0</label></td>

                                        <td>SWB User |</td>
                                        <td><label id=""lblSWBUserID"" style=""color:var(--q-green) !important"">0</label></td>
                                    </tr>
                         ");
            WriteLiteral(@"           <tr>
                                        <td>Class |</td>
                                        <td><label id=""lblSwbClass"">N/A</label></td>

                                        <td>Penalty Refund |</td>
                                        <td><label id=""lblPenaltyRefund""><i class=""fa fa-rupee""></i>0</label></td>
                                    </tr>
                                    <tr>
                                        <td>Weight |</td>
                                        <td><label id=""lblSwbWeight""></label></td>

                                        <td>Run-Through |</td>
                                        <td> <input id=""chkRunThrough"" class=""w3-check chkcss"" type=""checkbox"" disabled></td>
                                    </tr>
                                    <tr>
                                        <td>Penalty Amount |</td>
                                        <td><label id=""lblSwbPaidAmount""></label></td>

               ");
            // The span around Cancelled SWB carries id chkSWB, the element the loader shows or
            // hides.
            WriteLiteral(@"                     </tr>
                                    <tr>
                                        <td> </td>
                                        <td> </td>
                                        <td> </td>
                                        <td> </td>
                                    </tr>

                                </table>
                                <span class=""DisablePanel"" id=""chkSWB""><input id=""chkCancelledSWB"" class=""w3-check checkBox chkcss"" type=""checkbox""> Cancelled SWB</span>
                            </div>
                        </div>

                        <fieldset id=""fdPlazainout"" style=""height:50px;margin-left: 7px; clear:both; display:none;"">
                            <legend id=""lgPlazaDtl""> Details</legend>
                            <table style=""margin-top:-8px;"">
                                <tr>
                                    <td class=""w80"">PLaza Name |</td>
                                    <td class=""w150""><labe");
            WriteLiteral(@"l id=""lblPlazaname""></label></td>

                                    <td class=""w80"">Datetime |</td>
                                    <td class=""w150""><label id=""lblDatetimec""></label></td>

                                    <td class=""w100"">Vehicle No |</td>
                                    <td class=""w170""><label id=""lblVehicleno""></label></td>
                                </tr>
                            </table>
                        </fieldset>
                </tr>
            </table>
        </div>
    </div>
    <div class=""w3-col"" style=""width:23%"">
        <div class=""w3-container panelValidate"" style=""background: #293314;border: 1px solid #1c1f22;color: #000"">
            <fieldset>
                <legend style=""color:olive;font-size:20px;font-weight:bold;"">Audit</legend>
                <fieldset style=""border: transparent;padding-left: 0px;padding-right: 0px;padding-bottom: 0px;"" id=""panelValidateCtrl"">
                    <table>
                        <tr ");
            // panelValidateCtrl is disabled after a successful cancel and enabled again by
            // navigation.
            WriteLiteral(@"id=""tr_chkCancelTransaction"" style=""display:none;"">
                            <td><span style=""color:red; font-weight:bold; font-size:17px;"">Cancel this transaction |</span></td>
                            <td> <input id=""chkCancelTransaction"" class=""w3-check chkcss"" type=""checkbox""></td>
                        </tr>
                    </table>

                    <table");
            BeginWriteAttribute("class", " class=\"", 171452, "\"", 171460, 0);
            EndWriteAttribute();
            // The class dropdown calls AmountBind on change. The vehicle number box accepts at
            // most 15 characters.
            WriteLiteral(@" style=""padding:7px; width:100%"">
                        <tr>
                            <td id=""tdAuditCls"" style=""width:60px"">Class |</td>
                            <td>
                                <select id=""ddlAuditClass"" style=""background-color:#293313;"" onchange=""AmountBind()"">
                                    <option>-Select-</option>
                                </select>
                            </td>

                            <td id=""tdAuditVeh"" hidden>Veh No</td>
                            <td id=""tdddlAuditVeh"" hidden><input type=""text"" id=""ddlAuditVehNo"" maxlength=""15"" style=""width: 59px;"" autocomplete=""off""></td>

                        </tr>
                        <tr id=""divddlMOP"" style=""display:none;"">
                            <td>MOP |</td>
                            <td>
                                <select id=""ddlMOP"" style=""background-color:#293313;"">
                                    <option>-Select-</option>
                           ");
            // The MOP row is hidden, but the script still sets and locks its value.
            WriteLiteral(@"     </select>
                            </td>
                        </tr>
                    </table>

                    <table class=""IsCancelled"" style=""padding:7px; width:100%"">
                        <tr>
                            <td style=""width:60px"">Blacklist |</td>
                            <td style=""width:35px""> <input id=""chkBlacklist"" class=""w3-check chkcss"" type=""checkbox""></td>
                            <td><span class=""isBlackListItem"">Reason </span></td>
                            <td>
                                <select id=""ddlBlackList"" class=""isBlackListItem"" style=""width: 100px;padding-top: 1px;background-color:#293313;"">
                                    <option>-Select-</option>
                                </select>
                            </td>
                        </tr>
                        <tr>
                            <td style=""width:62px;""><span class=""cslComment"">Comment |</span></td>
                            <td colspan");
            WriteLiteral(@"=""3"">
                                <textarea id=""txtComment"" maxlength=""50"" rows=""1"" class=""cslComment"" style=""float:left;resize:none; margin-left:10px; width:96%""> </textarea>
                            </td>
                        </tr>
                    </table>

                    <table class=""IsCancelled"">
                        <tr>
                            <td>Trxn-Amt |</td>
                            <td><label id=""lblTranAmount"" class=""money""><i class=""fa fa-rupee""></i>100</label></td>

                            <td>WIM-Amt |</td>
                            <td><label id=""lblWimAmt"" class=""money"">0</label></td>
                        </tr>

                        <tr>
                            <td>Auditor-Amt |</td>
                            <td><label id=""lblValidatorAmount"" class=""money""><i class=""fa fa-rupee""></i>0</label></td>

                            <td>Diff-Amt |</td>
                            <td style=""background:red""><label id=""lblDiffAmount");
            // The SOLRIVIO manual check starts ticked, and each navigation ticks it again.
            WriteLiteral(@""" class=""money w3-text-red blinkText""><i class=""fa fa-rupee""></i>0</label></td>
                        </tr>

                        <tr>
                            <td>WIM Diff-Amt |</td>
                            <td><label id=""lblWimDiffAmount"" class=""money"">0</label></td>
                            <td id=""divchkSOLRIVIOManualTXn"">SOLRIVIO Manual TXn |</td>
                            <td><input id=""chkSOLRIVIOManualTXn"" class=""w3-check chkcss"" type=""checkbox"" checked></td>
                        </tr>
                        <tr id=""divNote"">
                            <td>Note |</td>
                            <td colspan=""2"" style=""color:#14d9e3;"">Verify LPICImg with TC Vrn</td>

                        </tr>
                    </table>

                    <table class=""w3-small w3-border w3-border-dark-gray IsCancelled"" style=""padding:7px; margin-top:3px; width:100%"">
                        <tr>
                            <td><button type=""button"" id=""btnExemptionReject"" onclick=");
            // The buttons call the functions above directly. Several start disabled until a row
            // load enables them.
            WriteLiteral(@"""SetExemptionReject()"" title=""Convert EX/DR/MF into SJ"" disabled>Conv. EX/DR/MF</button> </td>
                            <td><button type=""button"" id=""btnFakeViolation"" onclick=""FakeViolation()"" title=""Mark Fake Violation"" disabled>Fake Violation</button></td>
                            <td><button type=""button"" id=""btnAcceptTc"" class=""IsCancelled"" title=""Select TC Class as Audit Class"" onclick=""SetAuditClass()"" disabled>TC Class</button> </td>
                        </tr>
                    </table>
                    <table class=""w3-small w3-border w3-border-dark-gray"" style=""padding:7px; width:102%"">
                        <tr>

                            <td><button type=""button"" id=""btnAVCTcAccept"" class=""IsCancelled"" title=""Select AVC Class as Audit Class"" onclick=""SetAVCTcClass()"">AVC Class</button></td>
                            <td><button type=""button"" id=""btnConfirm"" title=""Confirm Transaction"" onclick=""ValidateTransaction()"">Confirm</button></td>
                            <t");
            // Prev and Next go through GoPrevious and btnGoNext.
            WriteLiteral(@"d><button type=""button"" id=""btnPrev"" onclick=""GoPrevious()"" title=""Previous transaction details"" style=""background:orange""><< Prev</button> </td>
                            <td><button type=""button"" id=""btnNext"" onclick=""btnGoNext()"" title=""Next transaction details"" style=""background:orange"">Next >></button></td>
                        </tr>
                    </table>
                </fieldset>

                <div id=""divSwbTrxnImg"" style=""display:block;"">
                    <div class=""imageHeader"" style=""color:#d0d023;"">SWB Trxn-Image</div>
                    <img id=""SWBtrxnImage"" src=""/Img/no-image.png"" onerror=""this.src='/Img/no-image.png'"" class=""validate_video  zoomTranImage"">
                    <div id=""btnSwbImgPrevious"" class=""previous round aClass"" style=""margin-top: -100px;float:left;"">‹</div>
                    <div id=""btnSwbImgNext"" class=""next round aClass"" style=""margin-top: -100px; float:right"">›</div>
                </div>
            </fieldset>

        </div>
 ");
            // maiDIv is the zoom popup shared by the main, axle, profiler and ICS images. Its
            // close label calls CloseAxlePopup.
            WriteLiteral(@"   </div>
</div>

<div id=""maiDIv"" style=""display:none;"">
    <label id=""lblClose"" class=""clsClose ZoomImage1s"" title=""Close"" onclick=""CloseAxlePopup()"" style=""background-color:white;color:black;left: 1089px;height: 3px; width: 3px;z-index: 1000;"">X</label>
    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1200555", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_8);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_9);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_10);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The popup arrows btnImgnext1 and btnImgprevious1 step through the axle list.
            WriteLiteral(@"
    <a href=""#"" id=""btnImgnext1"" class=""next round ZoomImage1s"" style=""margin-top: -283px;margin-left: 656px;position: absolute;z-index: 1000;color: white;border-width: 0px;/* background-color: #b1424200; */font-size: 40px;"">›</a>
    <a href=""#"" id=""btnImgprevious1"" class=""previous round ZoomImage1s"" style=""margin-top: -297px;margin-left: -275px;position: absolute;z-index: 1000;font-size: 40px;color: white;border-width: 0px;"">‹</a>
</div>

<div id=""SwbZoomDiv"" style=""display:none;"">
    <label id=""lblClose"" class=""clsClose ZoomImage1s"" title=""Close"" onclick=""CloseSWbPopup()"" style=""background-color:white;color:black;left: 1089px;height: 3px; width: 3px;z-index: 1000;"">X</label>
    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1202565", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_11);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_9);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_10);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The SWB popup arrows switch between the front and rear images. The exemption popup's
            // close control calls CloseExDocImgPopup.
            WriteLiteral(@"
    <a href=""#"" id=""btnSwbImgNext1"" class=""next round ZoomImage1s"" style=""margin-top: -283px;margin-left: 656px;position: absolute;z-index: 1000;color: white;border-width: 0px;/* background-color: #b1424200; */font-size: 40px;"">›</a>
    <a href=""#"" id=""btnSwbImgPrevious1"" class=""previous round ZoomImage1s"" style=""margin-top: -297px;margin-left: -275px;position: absolute;z-index: 1000;font-size: 40px;color: white;border-width: 0px;"">‹</a>
</div>

<div id=""ExDocImgDiv"" style=""display:none;"">
    <div id=""lblClose"" class=""clsClose ZoomImage1s"" title=""Close"" onclick=""CloseExDocImgPopup()"" style=""background-color: white; color: black; left: 1316px; height: 3px; width: 3px; z-index: 1000; margin-top: -447px; cursor:pointer;""><label style=""margin-top: -18px; margin-left: -7px; font-size: x-large; cursor: pointer;"">X</label></div>
    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("img", Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagOnly, "82b500b885b27e9aabd48d4ec06f0a0cbe6e19d1204726", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_12);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_2);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_7);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_9);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_13);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // ZoomImage1s positions the popup parts absolutely above the page.
            WriteLiteral(@"
</div>

<style>

    th {
        color: var(--q-green);
    }

    .chkcss {
        height: 14px !important;
    }

    .ZoomImage1s {
        margin-top: -429px;
        padding: 15px;
        padding-right: 10px;
        border: 0px groove olive;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 0px 0px 0px;
        left: 413px;
        border-width: 3px;
    }

    .ZoomImage1s {
        animation-direction: reverse;
    }

    .ZoomImage1s {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        position: absolute;
        z-index: 100;
    }

    .aClass {
        text-decoration: none;
        padding: 8px 10px;
        font-weight: bold;
        z-index: 1000;
        position: relative;
        font-size: 40px;
    }

        .aClass:hover {
            background-color: #ddd;
            color: black;
            cursor: pointer
        }

    .previous {
        back");
            WriteLiteral(@"ground-color: #4caf5047;
        color: black;
    }

    .next {
        background-color: #4caf5047;
        color: black;
    }

    .round {
        border-radius: 50%;
    }

    .slides {
        padding: 0;
        height: 326px;
        display: block;
        margin: 0 auto;
        position: relative;
    }

        .slides * {
            user-select: none;
            -ms-user-select: none;
            -moz-user-select: none;
            -khtml-user-select: none;
            -webkit-user-select: none;
            -webkit-touch-callout: none;
        }

        .slides input {
            display: none;
        }

    .slide-container {
        display: block;
    }

    .slide {
        top: 0;
        opacity: 0;
        height: 420px;
        display: block;
        position: absolute;
        transform: scale(0);
        transition: all .7s ease-in-out;
    }

        .slide img {
            width: 100%;
            height: 44%;
        }

 ");
            WriteLiteral(@"   .nav label {
        width: 75px;
        height: 57%;
        display: none;
        position: absolute;
        opacity: 0;
        z-index: 9;
        cursor: pointer;
        transition: opacity .2s;
        color: #FFF;
        font-size: 156pt;
        text-align: center;
        line-height: 170px;
        font-family: ""Varela Round"", sans-serif;
        background-color: rgba(255, 255, 255, .3);
        text-shadow: 0px 0px 15px rgb(119, 119, 119);
    }

    .slide:hover + .nav label {
        opacity: 0.5;
    }

    .nav label:hover {
        opacity: 1;
    }

    .nav .next {
        right: 0;
    }

    input:checked + .slide-container .slide {
        opacity: 1;
        transform: scale(1);
        transition: opacity 1s ease-in-out;
    }

    input:checked + .slide-container .nav label {
        display: block;
    }

    .nav-dots {
        width: 100%;
        bottom: 9px;
        height: 141px;
        display: block;
        position: absol");
            WriteLiteral(@"ute;
        text-align: center;
    }

        .nav-dots .nav-dot {
            top: -5px;
            width: 11px;
            height: 11px;
            margin: 0 4px;
            position: relative;
            border-radius: 100%;
            display: inline-block;
            background-color: rgba(0, 0, 0, 0.6);
        }

            .nav-dots .nav-dot:hover {
                cursor: pointer;
                background-color: rgba(0, 0, 0, 0.8);
            }

    input#img-1:checked ~ .nav-dots label#img-dot-1,
    input#img-2:checked ~ .nav-dots label#img-dot-2,
    input#img-3:checked ~ .nav-dots label#img-dot-3,
    input#img-4:checked ~ .nav-dots label#img-dot-4,
    input#img-5:checked ~ .nav-dots label#img-dot-5,
    input#img-6:checked ~ .nav-dots label#img-dot-6 {
        background: rgba(0, 0, 0, 0.8);
    }

    .carousel__cell table td select {
        margin: 0px !important;
        height: 29px;
        width: 97%;
        background: transparent;
       ");
            // message-box covers the whole viewport at z-index 9999, so the page cannot be used
            // while an LSDU reply is awaited.
            WriteLiteral(@" -moz-appearance: none;
        -webkit-appearance: none;
        outline: none;
        font-size: inherit;
    }

    .message-box {
        position: fixed;
        top: 0;
        left: 0;
        right: 0;
        bottom: 0;
        background-color: rgba(0, 0, 0, 0.5); /* Semi-transparent background */
        display: flex;
        justify-content: center;
        align-items: center;
        z-index: 9999;
    }

    .message-content {
        background-color: dimgrey;
        padding: 20px;
        border-radius: 5px;
        text-align: center;
        box-shadow: 0 4px 8px rgba(0, 0, 0, 0.1);
    }
</style>");
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
