/*
 * Renders the add/edit form for payment methods along with the client script that drives it. On
 * load the script fetches the stored form layout. The save button runs IsValidControl, and when
 * that passes, SaveUpdatePaymentMethods builds a single-quoted JSON string and posts it through
 * SaveUpdateData. An edit begins when the grid calls DisplayEditData, which fills the fields, puts
 * the row id into the hidden txtStatus input and leaves two localStorage entries that the update
 * path reads. A separate edit mode lets fields be dragged between drop zones and stores the
 * rearranged form HTML as the layout.
 */
namespace AspNetCore
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;


    #line 1 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    #line 3 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    #line 4 "/Areas/Admin/Views/PaymentMeans/_ViewImports.cshtml"
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"02a1f53f28bcacd1121c6a80dbab37e34e9db483", @"/Areas/Admin/Views/PaymentMethods/CreatePaymentMethods.cshtml")]
    public class Areas_Admin_Views_PaymentMethods_CreatePaymentMethods : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits a fixed run of literal chunks. The only other output is the empty class attribute
        /// on each of the two forms, so no server data reaches the fields; every value is set by
        /// script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetUILayout and FormSaveMode run first on document ready, before any handler is
            // bound. The save handler does nothing unless IsValidControl returns true. Keypress
            // hooks call validName on the payment method, short name and wallet name inputs, and
            // validNumber on the order input, so input is checked as it is typed.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""PaymentMethods"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdatePaymentMethods(2);
                } else {
                    SaveUpdatePaymentMethods(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtPaymentMethod"").keypress(function (event) {
            validName(""txtPaymentMethod"", ""Only characters allowed"", event);
        });
        $(""#txtShortName"").keypress(function (event) {
            validName(""txtShortName"", ""Only characters allowed"", event);
        });
        $(""#txtWalletName"").keypress(function (event) {
            validName(""txtWalletName"", ""Only characters allowed"", event);
        });
        $(""#txtOrder"").keypress(functio");
            // After the layout is saved it is fetched again with GetUILayout, so the form shows
            // what was stored.
            WriteLiteral(@"n (e) {
            validNumber(""txtOrder"", ""Only numeric values are allowed"", e);
        });

        $(""#btnUpdateUI"").click(function () {
            SavePaymentMethodsLayout();
            GetUILayout(""PaymentMethods"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""PaymentMethodsForm2""");
            // With zero attribute values, BeginWriteAttribute writes only the prefix and
            // EndWriteAttribute only the suffix, so the header form gets an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 1448, "\"", 1456, 0);
            EndWriteAttribute();
            // The header form holds the layout controls. Edit is visible at first and reset starts
            // hidden; the edit handler further down slides update and reset into view. Back to
            // List is a plain link to the list page.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Payment Method</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/PaymentMethods"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------");
            // showUIModal is an empty host element. Each field's edit icon calls ShowModel with
            // itself as the argument, and its id names the field. divMessage with lblMessage is
            // the alert area, closed through Hide.
            WriteLiteral(@"------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""PaymentMethodsForm""");
            // Same empty class attribute as on the header form.
            BeginWriteAttribute("class", " class=\"", 2782, "\"", 2790, 0);
            EndWriteAttribute();
            // txtStatus starts at "0" for a new record. DisplayEditData overwrites it with the row
            // ID, and SaveUpdatePaymentMethods sends that back as ID on update. Each field sits in
            // a draghere box inside a drophere zone, three zones per row.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""PaymentMethodsMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PaymentMethod"">
                                <div class=""w3-col s4"">
                                    <label>Payment Method</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPaymentMethod"" maxlength=""50"" required />
                                </div>
                            </div>
        ");
            // The two empty draghere boxes beside each field are the free slots of its row, where
            // fields can be dropped in edit mode.
            WriteLiteral(@"                </div>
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
                            <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>Short Name</label><span style=""color:red;"">*</span>
                                 ");
            // Short Name is required, and ShortNameValidate also compares it with the payment
            // method; its message says it must not be longer than the payment method.
            WriteLiteral(@"   <span class=""editIcon  fa fa-edit"" id=""ShortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortName"" maxlength=""50"" required />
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

            <div class=""w3-row"">
        ");
            // Wallet Name is optional; when left empty it is sent as an empty string.
            WriteLiteral(@"        <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere WalletName"">
                                <div class=""w3-col s4"">
                                    <label>Wallet Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""WalletName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtWalletName"" maxlength=""50"" />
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
             ");
            WriteLiteral(@"   </div>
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
                            <div class=""draghere Order"">
                                <div class=""w3-col s4"">
                                    <label>Order Number</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Order"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtOrder"" maxlength=""2"" />
                                </div>
                            </div>
             ");
            // The order input holds at most two characters. IsValidControl rejects any value equal
            // to zero, and an empty field is sent as 0.
            WriteLiteral(@"           </div>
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
                                    <label>Is OnLine</label>
                                </div>
                                <div class");
            // Each yes/no radio pair posts its value string, "1" or "0"; Yes is checked by
            // default.
            WriteLiteral(@"=""w3-col s8"">
                                    <input type=""radio"" name=""online"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""online"" value=""0"" />No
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

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
      ");
            // Is Wallet follows the same pattern and defaults to Yes.
            WriteLiteral(@"                  <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Wallet</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""wallet"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""wallet"" value=""0"" />No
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
                        <div class=""dro");
            // Status defaults to Active, value "1". This radio value, not txtStatus, becomes the
            // Active field of the saved data.
            WriteLiteral(@"phere"">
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
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <d");
            // SavePaymentMethodsLayout takes the form's current inner HTML, including any fields
            // moved by dragging, as the layout to store.
            WriteLiteral(@"iv>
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
                    <div class=""w3-col s4"">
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
    function SavePaymentMethodsLayout() {
        var HtmlData = $(""#PaymentMethodsForm"").html();
   ");
            // The replacements turn double quotes into ~ and angle brackets into parentheses
            // before SaveUILayout sends the text with 1. For example, <div class="x"> becomes (div
            // class=~x~). The reset button reloads the page, so unsaved drags are dropped. The
            // edit handler calls makeDraggable, swaps the edit, save and cancel buttons for update
            // and reset, outlines every drop zone and shows all edit icons.
            WriteLiteral(@"     HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#PaymentMethodsForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(function () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each");
            // IsValidControl chains its checks so that only the first failure shows a message:
            // payment method, short name, the length rule, then order. An empty order passes. "0"
            // and "00" fail, because the loose == compares them to 0 as numbers.
            WriteLiteral(@"(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtPaymentMethod"", ""Payment method required"");
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");      
        if (status == true) status = ShortNameValidate(""txtPaymentMethod"", ""txtShortName"", ""Short name should be less than or equal to payment method"");

        if (status == true) {
            var order = $(""#txtOrder"").val();
            if ($(""#txtOrder"").val() != """") {
                if (order == 0) {
                    Message(""Order number can not be 0"", ""Alert"");
                    $(""#txtOrder"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveUpdatePay");
            // SaveUpdatePaymentMethods collapses each run of whitespace to one space and trims, so
            // "  Net   Banking " is sent as "Net Banking". An empty order becomes 0. esc doubles
            // backslashes and escapes single quotes so text fits the single-quoted body: Men's
            // Wallet becomes Men\'s Wallet. Type 1 builds an insert body without an ID. Type 2
            // adds the ID unquoted and can turn the duplicate check off.
            WriteLiteral(@"mentMethods(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var pMethodId = $(""#txtStatus"").val();
        var paymentMethod = $(""#txtPaymentMethod"").val().replace(/\s+/g,' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g,' ').trim();
        var walletName = $(""#txtWalletName"").val().replace(/\s+/g, ' ').trim();
        var order = ($(""#txtOrder"").val() == """") ? 0 : $(""#txtOrder"").val().replace(/\s+/g, ' ').trim();        
        var online = $(""input[name='online']:checked"").val();
        var wallet = $(""input[name='wallet']:checked"").val();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        // status = status == ""1"" ? true : false;

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'PaymentMethod':'"" + esc(paymentMethod) + ""','Active':'"" + status + ""','ShortName':'"" + esc(shortName) + ""','WalletName':'"" + esc(walletName) + ""', 'OrderNum");
            // For an update, the duplicate check is skipped when the order number and the wallet
            // name match the row that was loaded. The wallet name is compared trimmed and ignoring
            // case, so "Paytm " and "PAYTM" count as unchanged. localStorage.item must have been
            // set by DisplayEditData; if it is missing, JSON.parse throws before anything is sent.
            // The old-data snapshot is read here and removed after a successful update.
            WriteLiteral(@"ber':'"" + order + ""' ,'IsOnLine':'"" + online + ""','IsWallet':'"" + wallet + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).OrderNumber != undefined && JSON.parse(localStorage.item).WalletName != undefined) {
                    if (JSON.parse(localStorage.item).OrderNumber == order && JSON.parse(localStorage.item).WalletName.toUpperCase().trim() == walletName.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'PaymentMethod':'"" + esc(paymentMethod) + ""','ShortName':'"" + esc(shortName) + ""','WalletName':'"" + esc(walletName) + ""', 'OrderNumber':'"" + order + ""' ,'Active':'"" + status + ""','IsOnLine':'"" + online + ""','IsWallet':'"" + wallet + ""','ID':"" + pMethodId + ""}"";
                oldPaymentMethodsData = localStorage.getItem('PaymentMethodsOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/Paym");
            // SaveUpdateData gets the body, the operation type, the save URL and the duplicate
            // flag, and its result is compared with "success". Only a successful update posts the
            // old row snapshot with the record id to /Createdatahistory and then removes
            // PaymentMethodsOldData; inserts and failed saves leave localStorage unchanged.
            // DisplayEditData is called from the grid scope with the selected row.
            WriteLiteral(@"entMethods/SaveUpdatePaymentMethods"", checkDupli);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldPaymentMethodsData, pMethodId); localStorage.removeItem('PaymentMethodsOldData'); }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""OrderNumber"": editRow.OrderNumber, ""WalletName"": editRow.WalletName });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is PMethodID
        $(""#txtPaymentMethod"").val($.trim(editRow.PaymentMethod));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""#txtWalletName"").val($.trim(editRow.WalletName));
        $(""#txtOrder"").val($.trim(editRow.OrderNumber));
        $(""input[name='online'][value='"" + editRow.IsOnLine + ""']"").prop(""checked"", true);
        $(""input[name='wallet'][value='"" + editRow.IsWallet + ""']"").prop(""checked"", true);
        $(""input[name='status'][value='"" + editRow.Active + """);
            // DisplayEditData has to run before an update, because it writes both
            // localStorage.item and PaymentMethodsOldData. Radios are chosen by matching value, so
            // a row value other than "1" or "0" selects none and the previous choice stays. The
            // form then switches to edit mode: the button reads Update, the back button shows,
            // cancel hides and the heading changes.
            WriteLiteral(@"']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Payment Methods</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""PaymentMethodsOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are filled by the Razor view activator through property injection before
        /// ExecuteAsync runs; private setters keep page code from replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
