/*
 * Renders the page for adding or editing a received-material record. ExecuteAsync writes, in
 * order, a heading, a form of dropdowns and text inputs, an inline script and a style block. The
 * script fills the dropdowns on load and shows the hardware or plaza-item field according to the
 * numeric prefix of the equipment-type value. For repaired items it loads serial numbers and
 * faulty-received details. Serial numbers for quantities above one go into a popup of text boxes,
 * are checked by IsValidControl and are posted by SaveRecvQty. DisplayEditData fills the form for
 * editing and relabels the save button Update, and several functions branch on that label and on
 * globals such as isFaulty, FtRecvGrnNo, ibtn, isReset, isSave and pp.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Rendering;
    
    #line default
    #line hidden
    /// <summary>
    /// Associates the page class with its view path and a SHA1 checksum of that view's content.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7d5fff5e48bcd43fa499867e7be0dc93f0073313", @"/Areas/Inventry/Views/ReceivingQuantity/CreateReceivedMaterial.cshtml")]
    public class Areas_Inventry_Views_ReceivingQuantity_CreateReceivedMaterial : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page synchronously: the method contains no await, so warning 1998 is
        /// suppressed around it and the returned task is complete once the last literal is written.
        /// Markup, script and style are written in document order, so handlers the script binds
        /// outside document ready still find their elements by id, because those elements come
        /// before the script.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Opens the heading row: a small form holding the page title and three icon labels for
            // saving, editing and resetting the control layout. The form's class attribute is
            // written separately just after this.
            WriteLiteral("<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CompanyForm2\"");
            // Writes an empty class attribute on the heading form; with a value count of zero, the
            // prefix and suffix are written with nothing between them, giving class with an empty
            // value.
            BeginWriteAttribute("class", " class=\"", 142, "\"", 150, 0);
            // Writes the closing quote that completes the empty attribute begun above.
            EndWriteAttribute();
            // Finishes the heading with a link back to the received-quantity list, then writes the
            // divMessage alert box, whose close span calls Hide. It then begins divTransDtl, the
            // container that openPopup later fills with serial-number boxes.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add Received Material</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Inventry/ReceivingQuantity\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div id=\"divMessage\" class=\"alert\">\r\n    <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n    <label id=\"lblMessage\" />\r\n</div>\r\n<div id=\"divTransDtl\" class=\"Inf");
            // Completes divTransDtl, hidden until toggled, then opens a vertically scrolling
            // wrapper and the main VendorForm, whose class attribute follows.
            WriteLiteral(@"ormationWindow"" style=""display:none;""></div>
<div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
    <div class=""q-container-scroll"">
        <form method=""post"" id=""VendorForm""");
            // Empty class attribute for VendorForm, written the same way as the heading form's.
            BeginWriteAttribute("class", " class=\"", 1377, "\"", 1385, 0);
            EndWriteAttribute();
            // Gives the main form multipart encoding and adds the hidden txtStatus field and the
            // empty ReceivedMaterialMaster container. Received Type offers New or Repaired. The
            // script treats Repaired as the path that pulls serial numbers and asset numbers from
            // faulty-received records. Each select starts with a -SELECT- option of value 0.
            WriteLiteral(@" enctype=""multipart/form-data"">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ReceivedMaterialMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Received Type</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlReceivedType"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""New"">New</option>
                                        <option value=""Repaired"">Repaired</op");
            // The Equipment Type list is filled at load. Its option values are read as two parts
            // joined by a hyphen: a type number and then an id, and a type of 2 selects the
            // hardware path. The hidden idvalue holds 0 for a new entry. DisplayEditData
            // overwrites it with the GRN number being edited, and openPopup and IsValidControl
            // both branch on whether it is 0.
            WriteLiteral(@"tion>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <input type=""hidden"" id=""idvalue"" value=""0"" />
                                <div class=""w3-col s4"">
                                    <label>Equipment Type</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlConfigType"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </d");
            // The Plaza Item column starts hidden. The equipment-type change handler shows it when
            // the type prefix is anything other than 2, and shows the following Hardware column
            // instead for prefix 2, so only one of the two is visible at a time.
            WriteLiteral(@"iv>
                    </div>
                </div>

                <div class=""w3-third"" id=""divAccessories"" hidden>
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Plaza Item</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlAccessories"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"" id=""divHardware"" hidden>
                    <div class=""w3-row"">
                        <div class=""drophere"">
");
            // Hardware list, followed by the Sub Equipment Item row. That select has the id
            // lblSubEquipmentItem, and the script reads its selected value '0' as no sub-item,
            // which switches on the serial-number requirements in IsValidControl and the serial UI
            // on quantity blur.
            WriteLiteral(@"                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Hardware</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlHardware"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"" id=""divlblSubEquipmentItem"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Sub Equipme");
            // Vendor Name carries the class vtype; SaveRecvQty reads the selected option's text
            // through that class rather than its value.
            WriteLiteral(@"nt Item</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""lblSubEquipmentItem"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Vendor Name</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlVendorName"" class=""vtype"">
                                        <option value=""0"">-SELECT-</option>
");
            // Vendor Code is disabled, so the user cannot pick it directly. The vendor-name change
            // handler rebinds it and sets it to the same id as the chosen vendor, and SaveRecvQty
            // reads its selected text through the vcode class.
            WriteLiteral(@"                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Vendor Code</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlVendorCode"" disabled class=""vcode"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class");
            // Make, and the Model field that follows, are required by IsValidControl and limited
            // to 45 characters. Keypress handlers in the script pass both through ValidateSplChar.
            WriteLiteral(@"=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Make</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtMake"" maxlength=""45"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-c");
            // Model input, then the Received Quantity cell. The quantity drives the serial-number
            // UI: one text box for a quantity of 1 and a popup of boxes for more.
            WriteLiteral(@"ol s4"">
                                    <label>Model</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtModel"" maxlength=""45"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ReceivedQty"">
                                <div class=""w3-col s4"">
                                    <label>Received Quantity</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                   ");
            // The quantity input allows at most three characters, so 999 is the largest count it
            // can hold, and a keypress handler applies a numeric check. The Serial No cell holds
            // SerialNumberList, the single txtSerial box used when the quantity is 1.
            WriteLiteral(@"                 <input type=""text"" id=""txtReceivedQty"" required maxlength=""3"" />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Serial No</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"" id=""SerialNumberList"">
                                        <input type=""text"" id=""txtSerial"" style=""width:130px"" maxlength=""45"" />
                                    </div>
                                    <div class=""w3-col");
            // SerialNumberPopUp, hidden by default, holds the button that opens the serial popup.
            // Clicking it also sets tst to 1 through a handler bound at load. From then on,
            // IsValidControl rechecks the popup boxes for edited records.
            WriteLiteral(@" s8"" id=""SerialNumberPopUp"" hidden>
                                        <button title=""Click to fill serial numbers"" onclick=""openPopup()"" id=""btnSerial"" style=""height: 30px; background-color: #aeaeae""><i class='fa fa-eye'></i>Click to View</button>
");
            // ddlSerial stays hidden until a repaired hardware or plaza item is chosen. The script
            // then fills it with serial numbers and shows it in place of the text box and popup
            // button. Asset No follows, and the ddlSerial handler fills and locks it from
            // faulty-received data.
            WriteLiteral(@"                                    </div>
                                    <select id=""ddlSerial"" hidden>
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Asset No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtAssestno"" maxlength=""45"" />
                                    </div>
                               ");
            // The Scope list is filled at load. SaveRecvQty sends the selected option's text, or
            // an empty string for -SELECT-, and DisplayEditData selects it again by matching text.
            WriteLiteral(@" </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Scope</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <select id=""ddlScope"" style=""width:220px;"">
                                            <option value=""0"">-SELECT-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>");
            // PO Number is limited to 20 characters and filtered for special characters; the
            // Purchase Date cell follows.
            WriteLiteral(@"

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PO"">
                                <div class=""w3-col s4"">
                                    <label>PO Number</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPO"" maxlength=""20"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PurchaseDate"">
                                <div class=""w3-col s4"">
                                    <label>Purchase Date</label>

                     ");
            // A native date input, whose value is the yyyy-mm-dd string that GetCurrentSystemDate
            // writes and IsValidControl compares with today. MRP follows, limited to 10 characters
            // with a numeric keypress filter.
            WriteLiteral(@"           </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtPurchaseDate"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Mrp"">
                                <div class=""w3-col s4"">
                                    <label>MRP</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtMrp"" maxlength=""10"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
          ");
            // Purchase Cost is limited to 10 characters with a numeric keypress filter; Box Number
            // follows.
            WriteLiteral(@"      <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PurchaseCost"">
                                <div class=""w3-col s4"">
                                    <label>Purchase Cost</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPurchaseCost"" maxlength=""10"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Box Number</label>
                                </div>
                      ");
            // Box Number input, then Remarks, limited to 50 characters.
            WriteLiteral(@"          <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtBox"" maxlength=""45"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Remarks</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtRemarks"" maxlength=""50"" />
                                    </div>
                                </div>");
            // Item Source maps Store to 1 and Market to 2. SaveRecvQty sends the option text, and
            // DisplayEditData converts the stored text back to these numbers.
            WriteLiteral(@"
                            </div>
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
                                    <label>Item Source</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <select id=""ddlItemSource"" style=""width:220px;"">
                                            <option value=""0"">-SELECT-</option>
                                            <option value=""1"">Store</option>
                                            <option value=""2"">Market</option>
                                        </select>
       ");
            // The IsFinalClose wrapper is hidden at load and shown only by DisplayEditData, which
            // also disables the Update button when the edited row is final-closed. SaveRecvQty
            // sends 1 when the box is checked and 0 otherwise.
            WriteLiteral(@"                             </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"" id=""IsFinalClose"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>IsFinal Close</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input id=""chkIsFinalClose"" name=""IsFinalClose"" class=""w3-check"" type=""checkbox"" style=""height:14px;width:15px;margin-left:5px;"">
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div cla");
            // Closes the form with an empty formActionButton container and opens the script. tst,
            // isReset and isSave are page-level flags read by IsValidControl and openPopup. On
            // document ready, BindDDL is called for each list, the final-close row is hidden and
            // the vendor-name change handler is registered. Choosing a vendor id above 0 rebinds
            // the code list for that id.
            WriteLiteral(@"ss=""w3-third"">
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
    var tst = 0;
    var isReset = 0;
    var isSave = 0;
    $(document).ready(function () {
       
        BindDDL(""ddlConfigType"", ""tollxpert"", 18, true, ""4,2"");
        BindDDL(""ddlAccessories"", ""plazaaccessories"", 0, true);
        BindDDL(""ddlHardware"", ""hardwares"");
        BindDDL(""ddlVendorName"", ""vendor"");
        BindDDL(""ddlScope"", ""tollxpert"", 51, true);
        $(""#IsFinalClose"").hide();

        $(""#btnSerial"").click(function () {
            tst = 1;
        });

       
        $(""#ddlVendorName"").on(""change"", function () {
            var id = $(""#ddlVendorName"").val(); if (id > 0) {
                BindDDL(");
            // The code list is then set to the same id; with no vendor chosen, it goes back to 0.
            // Clicking the save button, found by id, runs SaveRecvQty. Keypress filters follow:
            // numeric checks for cost and quantity, and special-character checks for the text
            // fields.
            WriteLiteral(@"""ddlVendorCode"", ""vendor"", id, true);
                $(""#ddlVendorCode"").val(id);

            } else { $(""#ddlVendorCode""); $(""#ddlVendorCode"").val(0); }
        });
        $('#btnBack').hide();

        $(""#btnSave"").on(""click"", function () {
            SaveRecvQty();
        });

        $(""#txtPurchaseCost"").keypress(function (e) {
            validNum(""txtVendorName"", ""Only numeric values are allowed"", event);
        });
        $(""#txtReceivedQty"").keypress(function (event) {
            validNumber(""txtReceivedQty"", ""Only numeric values are allowed"", event);
        });
        $(""#txtPO"").keypress(function (event) {
            ValidateSplChar(""txtPO"", ""Special characters not allowed"", event);
        });
        $(""#txtMake"").keypress(function (event) {
            ValidateSplChar(""txtMake"", ""Special characters not allowed"", event);
        });
        $(""#txtModel"").keypress(function (event) {
            ValidateSplChar(""txtModel"", ""Special characters not allowed"", event");
            // Continues the special-character filters for asset number, box, serial and remarks;
            // each passes the field id, the message to show and the key event.
            WriteLiteral(@");
        });
        //$(""#txtScope"").keypress(function (event) {
        //    ValidateSplChar(""txtScope"", ""Special characters not allowed"", event);
        //});
        $(""#txtAssestno"").keypress(function (event) {
            ValidateSplChar(""txtAssestno"", ""Special characters not allowed"", event);
        });
        $(""#txtBox"").keypress(function (event) {
            ValidateSplChar(""txtBox"", ""Special characters not allowed"", event);
        });
        $(""#txtSerial"").keypress(function (event) {
            ValidateSplChar(""txtSerial"", ""Special characters not allowed"", event);
        });
        $(""#txtRemarks"").keypress(function (event) {
            ValidateSplChar(""txtRemarks"", ""Special characters not allowed"", event);
        });
        //$(""#txtPurchaseNo"").keypress(function (event) {
        //    ValidateSplChar(""txtPurchaseNo"", ""Special characters not allowed"", event);
        //});
        $(""#txtMrp"").keypress(function (event) {
            validNum(""txtMrp"", ""Only nu");
            // After the filters, the purchase date is set to today and the cancel button calls
            // Reset. The form reset handler refills the date inside setTimeout because the reset
            // event fires before fields return to their defaults; without the delay, the date
            // would be cleared after being set. Equipment-type change reads the part before the
            // hyphen: 2 shows Hardware, and anything else shows Plaza Item. Received-type change
            // sets isFaulty to 0 for New and to 1 otherwise.
            WriteLiteral(@"meric values are allowed"", event);
        });
        $(""#txtReceivedType"").keypress(function (event) {
            ValidateSplChar(""txtReceivedType"", ""Special characters not allowed"", event);
        });
        GetCurrentSystemDate();

        $(""#btnCancelForm"").click(function () {
            Reset();
        });

    });

    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });

    $(""#ddlConfigType"").on('change', function () {
        var ddlValue = $(""#ddlConfigType"").val();
        if (ddlValue.split(""-"")[0] == 2) {
            $(""#divHardware"").show();
            $(""#divAccessories"").hide();
        }
        else {
            $(""#divAccessories"").show();
            $(""#divHardware"").hide();
        }
    });




    $(""#ddlReceivedType"").on('change', function () {
        var ddlValue = $(""#ddlReceivedType"").val();
        if (ddlValue == ""New"") {
            isFaulty = 0;
        }
        else {
            isFaulty =");
            // isFaulty and FtRecvGrnNo are declared with var, so both exist as globals from the
            // start of the script. FtRecvGrnNo holds the faulty-received id found for the chosen
            // serial and is posted as GrnNumber. Hardware change shows the sub-item list and
            // reloads it. For a Repaired item, the quantity is fixed at 1 and locked, and
            // ddlSerial is filled from the hardware id plus the id and type parts of the equipment
            // type, replacing the text box and popup button.
            WriteLiteral(@" 1;
        }
    });



    //For binding Faulty Received Data.
    var FtRecvGrnNo = 0;
    var isFaulty = 0;
    $(""#ddlHardware"").on('change', function () {
        
        $(""#divlblSubEquipmentItem"").show();
        BindSubEquipmentItemColumnData(""lblSubEquipmentItem"");
        var ddlValue = $(""#ddlHardware"").val();
        if ($(""#ddlReceivedType"").val() == ""Repaired"") {
            $(""#txtReceivedQty"").val(1).attr(""disabled"", true);
            BindTwoTableComboData(""ddlSerial"", ddlValue, $(""#ddlConfigType"").val().split(""-"")[1], $(""#ddlConfigType"").val().split(""-"")[0] + """");
            $(""#ddlSerial"").show();
            $(""#SerialNumberPopUp"").hide();
            $(""#SerialNumberList"").hide();
        }
    });

    $(""#ddlAccessories"").on('change', function () {
        var ddlValue = $(""#ddlAccessories"").val();
        if ($(""#ddlReceivedType"").val() == ""Repaired"") {
            $(""#txtReceivedQty"").val(1).attr(""disabled"", true);
            BindTwoTableComboData(""ddlS");
            // Plaza-item change does the same for Repaired items, using the accessory id. For
            // Repaired items only, ddlSerial change posts the serial and the type and id parts to
            // GetFaultyReceivedDtl synchronously, so the form is updated before the handler
            // returns.
            WriteLiteral(@"erial"", ddlValue, $(""#ddlConfigType"").val().split(""-"")[1], $(""#ddlConfigType"").val().split(""-"")[0] + """");
            $(""#ddlSerial"").show();
            $(""#SerialNumberPopUp"").hide();
            $(""#SerialNumberList"").hide();
        }
    });


    $(""#ddlSerial"").on('change', function () {
        var ddlValue = $(""#ddlSerial"").val();
        if ($(""#ddlReceivedType"").val() == ""Repaired"") {
            $.ajax({
                type: 'POST',
                url: '/Inventry/ReceivingQuantity/GetFaultyReceivedDtl/',
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'ID': ddlValue, 'TypeID': $(""#ddlConfigType"").val().split(""-"")[0], 'MTTID': $(""#ddlConfigType"").val().split(""-"")[1] }),
                async: false,
                success: function (data) {
                    if (data.length != 0) {
                        $(""#txtReceivedQty"").val(1).attr(""disabled"", true);
                        $(");
            // When a record comes back, its asset number is filled and locked, its id is stored in
            // FtRecvGrnNo and isFaulty is cleared, which lets SaveRecvQty proceed. With no record,
            // the user is told, the serial and asset fields are cleared and unlocked, FtRecvGrnNo
            // goes back to 0 and isFaulty becomes 1, so a new save is refused until another serial
            // is chosen. IsValidControl begins here and reads the quantity as test.
            WriteLiteral(@"""#txtAssestno"").val($.trim(data[0].AssetNo)).attr(""disabled"", true);
                        FtRecvGrnNo = $.trim(data[0].ID);
                        isFaulty = 0;
                    }
                    else {
                        Message(""There is no Faulty Received item"", alert);
                        $(""#txtReceivedQty"").val(1).attr(""disabled"", true);
                        $(""#txtSerial"").val("""").attr(""disabled"", false);
                        $(""#txtAssestno"").val("""").attr(""disabled"", false);
                        FtRecvGrnNo = 0;
                        isFaulty = 1;
                    }
                },
                error: function () {
                }
            });
        }
    });



    function IsValidControl() {
        
        var test = $(""#txtReceivedQty"").val();
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlReceivedType"", ""Received type required"");
        if (status == true) status = RequiredDropdown(""dd");
            // Each check runs only while status is still true, so the first failure stops the rest
            // and its message is the one shown. Type prefix 2 requires a hardware choice and 4
            // requires a plaza item. For a new entry with more than one item and no sub-item,
            // every box from txtseriallist_0 to the last must hold a value; the first empty box
            // gets focus and the function returns false at once.
            WriteLiteral(@"lConfigType"", ""Equipment type required"");

        if ($(""#ddlConfigType"").val().split(""-"")[0] == 2) {
            if (status == true) status = RequiredDropdown(""ddlHardware"", ""Hardware required"");
        }
        else if ($(""#ddlConfigType"").val().split(""-"")[0] == 4) {
            if (status == true) status = RequiredDropdown(""ddlAccessories"", ""Plaza Item required"");
        }
        // if (status == true) status = RequiredDropdown(""ddlVendorName"", ""Vendor name required"");
        if (status == true) status = RequiredValue(""txtMake"", ""Make required"");
        if (test > 1) {
            if ($("".btnSave"").text() != ""Update"" && $(""#lblSubEquipmentItem :selected"").val() == '0') {
                for (var i = 0; i < test; i++) {
                    var tt = $(""#txtseriallist_"" + i).val();
                    var status = true;
                    if (tt == """" || tt == undefined || tt == null) {
                        Message(""Please fill all serial no"");
                        $(""#txtserial");
            // After Model and quantity, a quantity of exactly 1 applies one of two serial rules. A
            // new Repaired entry needs a ddlSerial choice. Any other entry without a sub-item
            // needs txtSerial filled.
            WriteLiteral(@"list_"" + i).focus()
                        status = false;
                        return status;
                    }
                }
            }
        }
        if (status == true) status = RequiredValue(""txtModel"", ""Model required"");
        if (status == true) status = RequiredValue(""txtReceivedQty"", ""Received quantity required"");
        var receivedval = $(""#txtReceivedQty"").val();
        if (receivedval == 1) {
            if ($(""#ddlReceivedType"").val() == ""Repaired"" && $("".btnSave"").text() != ""Update"") {
                if (status == true) status = RequiredDropdown(""ddlSerial"", ""Serial no required"");
            }
            else {
                if (status == true && $(""#lblSubEquipmentItem :selected"").val() == '0') status = RequiredValue(""txtSerial"", ""Serial no required"");
                if (status == true && $(""#lblSubEquipmentItem :selected"").val() == '0') {
                    if ($(""#txtSerial"").val().trim() == """") {
                        Message(""Serial Number s");
            // txtSerial must also be non-blank after trimming, so three spaces fail. Then, with
            // status still true and more than one item, the popup boxes are checked again using
            // trimmed values. For a new record, where idvalue is 0, with no sub-item, every box
            // must be non-blank.
            WriteLiteral(@"hould not accept only space"", alert);
                        $(""#txtSerial"").focus();
                        status = false;
                        return status;
                    }
                }
            }
        }

        // if (status == true) status = RequiredValue(""txtAssestno"", ""Assest no required"");
        if (status == true) {

            if (test > 1) {
                var btn = 0;
                var GetIdval = $(""#idvalue"").val();
                if (GetIdval == 0) {
                    $(""#btnSerial"").click(function () {
                        btn = 1;
                    });

                    if (btn == 0 && $(""#lblSubEquipmentItem :selected"").val() == '0') {
                        for (var i = 0; i < test; i++) {
                            var tt = $(""#txtseriallist_"" + i).val().trim();
                            var status = true;
                            if (tt == """" || tt == undefined || tt == null) {
                                Message(");
            // For an edited record, the boxes are checked unless the button reads Update. Each
            // loop returns false at the first blank box and moves focus to it, so later boxes are
            // not examined.
            WriteLiteral(@"""Please fill all serial no"");
                                $(""#txtseriallist_"" + i).focus();
                                status = false;
                                return status;
                            }
                        }
                    }
                    else {
                        status = true;
                    }
                }
                else {
                    if ($("".btnSave"").text() != ""Update"") {
                        for (var i = 0; i < test; i++) {
                            var tt = $(""#txtseriallist_"" + i).val().trim();
                            var status = true;
                            if (tt == """" || tt == undefined || tt == null) {
                                Message(""Please fill all serial no"");
                                $(""#txtseriallist_"" + i).focus()
                                status = false;
                                return status;
                            }
                        }
");
            // tst stays 1 after the first click of the serial button, so from then on this loop
            // also checks the boxes of an edited record in Update mode.
            WriteLiteral(@"                    }
                    if (tst != 0) {
                        for (var i = 0; i < test; i++) {
                            var tt = $(""#txtseriallist_"" + i).val().trim();
                            var status = true;
                            if (tt == """" || tt == undefined || tt == null) {
                                Message(""Please fill all serial no"");
                                $(""#txtseriallist_"" + i).focus()
                                status = false;
                                return status;
                            }
                        }
                    }
                }
            }
        }

        if (status == true) {
            if ($("".btnSave"").text() != ""Update"" && $(""#lblSubEquipmentItem :selected"").val() == '0') {
                if (test > 1) {
                    var serial = [];
                    for (var i = 0; i < test; i++) {
                        var tt = $(""#txtseriallist_"" + i).val();
              ");
            // For a new entry with no sub-item and more than one item, all popup values are
            // collected and passed to checkIfArrayIsUnique, and any repeated serial fails with a
            // message. Finally, the purchase date must not be after today. curDate is built as
            // yyyy-mm-dd with month and day padded by ('0' + n).slice(-2), so 7 becomes 07 and 12
            // stays 12, and both strings go through Date.parse. An empty date parses to NaN, so
            // the comparison is false and the check passes.
            WriteLiteral(@"          serial.push(tt);
                    }
                    var isDupli = checkIfArrayIsUnique(serial);
                    if (isDupli == false) {
                        Message(""Serial no can not be same"");
                        status = false;
                    }
                    else {
                        status = true;
                    }
                }
            }
        }

        if (status == true) {
            pDate = $(""#txtPurchaseDate"").val();
            var today = new Date();
            var curDate = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);

            if (Date.parse(pDate) > Date.parse(curDate)) {
                Message(""Purchase date can not be greater than current date"", ""Alert"");
                $(""#txtPurchaseDate"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }
        return s");
            // Leaving the quantity field with no sub-item chosen switches the serial UI: a count
            // above 1 shows the popup button and opens the popup at once, while any other count
            // shows and focuses the single text box. SaveRecvQty validates first and, for anything
            // but an Update, refuses to save while isFaulty is 1. Vendor name and code are taken
            // from the selected option text.
            WriteLiteral(@"tatus;
    }




    $(""#txtReceivedQty"").blur(function () {
        if ($(""#lblSubEquipmentItem :selected"").val() == '0') {
            var receivedval = $(""#txtReceivedQty"").val();
            if (receivedval > 1) {
                $(""#SerialNumberPopUp"").show();
                $(""#SerialNumberList"").hide();
                openPopup();
            }
            else {
                $(""#SerialNumberPopUp"").hide();
                $(""#SerialNumberList"").show();
                $(""#txtSerial"").focus();
            }
        }
        
    });




    function SaveRecvQty() {
        
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {

            if ($("".btnSave"").text() != ""Update"") {
                if (isFaulty == 1) {
                    Message(""There is no Faulty Received item"", alert);
                    return;
                }
            }

            var vendorN = $(""#ddlVendorName"").find($("".vtype :selected"")).text();
     ");
            // The -SELECT- placeholder becomes an empty string. SerialNoArray appends a comma
            // after each popup value, so quantity 3 with A, B and C gives A,B,C, with a trailing
            // comma, and this string is posted as SerialList. srNo, the single serial, comes from
            // ddlSerial for a new Repaired entry and from trimmed txtSerial otherwise.
            WriteLiteral(@"       var vendorC = $(""#ddlVendorCode"").find($("".vcode :selected"")).text();
            if (vendorN == ""-SELECT-"") {
                vendorN = vendorN.replace(""-SELECT-"", """");
            }
            if (vendorC == ""-SELECT-"") {
                vendorC = vendorC.replace(""-SELECT-"", """");
            }
            var row = $(""#txtReceivedQty"").val();
            var SerialNoArray = """";
            for (var rows = 0; rows < row; rows++) {
                var tt = $(""#txtseriallist_"" + rows).val();
                tt = tt + "","";
                SerialNoArray = SerialNoArray + tt;
                // SerialNoArray.push(tt);
            }
            var srNo = 0;
            if ($("".btnSave"").text() != ""Update"") {
                if ($(""#ddlReceivedType"").val() == ""Repaired"") {
                    srNo = $(""#ddlSerial"").val();
                }
                else {
                    srNo = $(""#txtSerial"").val().trim();
                }
            }
            if ($("".btnSave"").tex");
            // In Update mode, both received types read srNo from txtSerial. FinalClose is sent as
            // the string 1 or 0 from the checkbox. The equipment-type value is split on the
            // hyphen: for 2-7, HTYPEID is 2 and MTTHID is 7, and type 2 sends the hardware id as
            // LaneConfigAccessID while any other type sends the plaza-item id.
            WriteLiteral(@"t() == ""Update"") {
                if ($(""#ddlReceivedType"").val() == ""Repaired"") {
                    srNo = $(""#txtSerial"").val().trim();
                }
                else {
                    srNo = $(""#txtSerial"").val().trim();
                }
            }
            var FinalClose = ($(""input[name='IsFinalClose']:checked"").val() == ""on"") ? ""1"" : ""0"";
            var SubEquipItem = ($(""#lblSubEquipmentItem :selected"").val() == ""-SELECT-"" ? """" : $(""#lblSubEquipmentItem"").val());
            var value = {

                ID: $(""#idvalue"").val(),
                MTTHID: $(""#ddlConfigType"").val().split(""-"")[1],
                HTYPEID: $(""#ddlConfigType"").val().split(""-"")[0],
                LaneConfigAccessID: ($(""#ddlConfigType"").val().split(""-"")[0] == 2) ? $(""#ddlHardware"").val() : $(""#ddlAccessories"").val(),
                PurchaseDate: $(""#txtPurchaseDate"").val(),
                /*   PurchaseNo: $(""#txtPurchaseNo"").val().trim(),*/
                PurchaseCost: $(""#txtPurch");
            // Free-text fields are trimmed before sending. Scope and Item Source send the selected
            // text rather than the value, with -SELECT- turned into an empty string, so Market is
            // sent as Market rather than 2.
            WriteLiteral(@"aseCost"").val().trim(),
                MRP: $(""#txtMrp"").val().trim(),
                ReceivedQTY: $(""#txtReceivedQty"").val().trim(),
                ReceivedType: $(""#ddlReceivedType"").val(),
                PONo: $(""#txtPO"").val().trim(),
                VendorName: vendorN,
                VendorCode: vendorC,
                Make: $(""#txtMake"").val().trim(),
                Model: $(""#txtModel"").val().trim(),
                Scope: ($(""#ddlScope :selected"").text() == ""-SELECT-"" ? """" : $(""#ddlScope :selected"").text()),
                AssetNo: $(""#txtAssestno"").val().trim(),
                BoxNo: $(""#txtBox"").val().trim(),
                SerialNo: srNo,
                Remarks: $(""#txtRemarks"").val().trim(),
                ItemSource: ($(""#ddlItemSource :selected"").text() == ""-SELECT-"" ? """" : $(""#ddlItemSource :selected"").text()),
                SubEquipID: SubEquipItem,
                IsFinalClose: FinalClose,

                /*   SubEquipmentItem = $(""#lblSubEquipmentItem"").val(");
            // The record, the serial string and FtRecvGrnNo are posted to CreateOrUpdate
            // synchronously. The first element of the reply supplies the message and status. Only
            // a status of success resets the form, empties and hides the serial popup, relabels
            // the selected vendor options as -SELECT- and puts the serial cell back to the
            // single-box view.
            WriteLiteral(@").split(""-""),*/
            };
            $.ajax({
                type: 'POST',
                url: ""/Inventry/ReceivingQuantity/CreateOrUpdate"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'SerialList': SerialNoArray, 'GrnNumber': FtRecvGrnNo }),
                async: false,
                success: function (data) {
                    Message(data[0].Message, data[0].status, 1500);
                    if (data[0].status == ""success"") {
                        $(""form"").trigger(""reset"");
                        $(""#divTransDtl"").empty();
                        $(""#divTransDtl"").hide();
                        $(""#ddlVendorName"").find($("".vtype :selected"")).text(""-SELECT-"");
                        $(""#ddlVendorCode"").find($("".vcode :selected"")).text(""-SELECT-"");
                        $(""#SerialNumberPopUp"").hide();
                        $(""#SerialNumberList"").show();
");
            // A successful save also hides ddlSerial, sets the purchase date to today and sets
            // isSave to 1, which makes the next openPopup rebuild the serial boxes.
            // GetSerialNumber posts a GRN number and appends each returned SerialNo to pp, which
            // openPopup uses to prefill boxes for an edited record. pp is appended to, never
            // emptied, in the shown script.
            WriteLiteral(@"                        $(""#ddlSerial"").hide();
                        var today = new Date();
                        document.getElementById(""txtPurchaseDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
                        isSave = 1;
                    }
                },
                error: function () {
                }
            });
        }
    }




    var pp = [];
    function GetSerialNumber(grn) {
        $.ajax({
            type: 'POST',
            url: '/Inventry/ReceivingQuantity/GetSerialNumber/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'grnno': grn }),
            async: false,
            success: function (data) {
                for (var i = 0; i < data.length; i++) {
                    var tt = data[i].SerialNo;
                    pp.push(tt);
                }
            },
   ");
            // Reset sets isReset so that openPopup rebuilds its markup. It puts the vendor and
            // serial UI back to the single-box state, clears and unlocks quantity, serial and
            // asset number, hides ddlSerial and restores today's date.
            WriteLiteral(@"         error: function () {
            }
        });
    }



    function Reset() {
        isReset = 1;
        $(""#ddlVendorName"").find($("".vtype :selected"")).text(""-SELECT-"");
        $(""#ddlVendorCode"").find($("".vcode :selected"")).text(""-SELECT-"");
        $(""#SerialNumberPopUp"").hide();
        $(""#SerialNumberList"").show();
        $(""#divTransDtl"").empty();
        $(""#divTransDtl"").hide();
        $(""#txtReceivedQty"").val("""").attr(""disabled"", false);
        $(""#txtSerial"").val("""").attr(""disabled"", false);
        $(""#txtAssestno"").val("""").attr(""disabled"", false);
        $(""#ddlSerial"").hide();
        var today = new Date();
        document.getElementById(""txtPurchaseDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }



    function DisplayEditData(editRow) {
        
        $(""#idvalue"").val($.trim(editRow.GrnNo));
        $.ajax({
            type: 'POST',
            url: ""/Invent");
            // DisplayEditData stores the row's GrnNo in idvalue first, because openPopup and
            // IsValidControl treat a nonzero idvalue as an edited record. It then loads the full
            // record synchronously from GetRecord. The equipment type is rebuilt as
            // HTYPEID-MTTHID, the two-part form the dropdown uses. Type 2 shows and sets the
            // hardware list, and other types show and set the plaza-item list.
            WriteLiteral(@"ry/ReceivingQuantity/GetRecord"",
            data: ({ 'id': $.trim(editRow.GrnNo) }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                BindDDL(""ddlVendorCode"", ""vendor"", 0, true);
                $(""#ddlConfigType"").val($.trim(data.HTYPEID) + ""-"" + $.trim(data.MTTHID));

                if ($.trim(data.HTYPEID) == 2) {
                    $(""#divHardware"").show();
                    $(""#divAccessories"").hide();
                    $(""#ddlHardware"").val($.trim(data.LaneConfigAccessID));
                }
                else {
                    $(""#divAccessories"").show();
                    $(""#divHardware"").hide();
                    $(""#ddlAccessories"").val($.trim(data.LaneConfigAccessID));
                }

                GetSerialNumber($.trim(editRow.GrnNo));

                $(""#txtPurchaseDate"").val($.trim(data.PurchaseDate).replace(""T00");
            // PurchaseDate has its T00:00:00 suffix removed so the date input receives a plain
            // yyyy-mm-dd value. The quantity is filled and locked, and any count other than 1
            // shows the popup button instead of the single box. Vendor name and code are selected
            // by matching option text with :contains.
            WriteLiteral(@":00:00"", """"));
                /* $(""#txtPurchaseNo"").val($.trim(data.PurchaseNo));*/
                $(""#txtPurchaseCost"").val($.trim(data.PurchaseCost));
                $(""#txtMrp"").val($.trim(data.MRP));
                $(""#txtReceivedQty"").val($.trim(data.ReceivedQTY)).attr(""disabled"", true);
                //$('#btnSerial').click();
                var checkReceived = $(""#txtReceivedQty"").val();
                if (checkReceived != 1) {
                    //$(""#btnSerial"").click();
                    $(""#SerialNumberPopUp"").show();
                    $(""#SerialNumberList"").hide();
                }
                $(""#ddlReceivedType"").val($.trim(data.ReceivedType));
                $(""#txtPO"").val($.trim(data.PONo));
                $('#ddlVendorName').find('option:contains(""' + $.trim(data.VendorName) + '"")').attr('selected', 'selected');
                $('#ddlVendorCode').find('option:contains(""' + $.trim(data.VendorCode) + '"")').attr('selected', 'selected');
                $(""#");
            // Scope is also selected by text; an empty stored scope is replaced with 0 before
            // matching. The sub-item list is reloaded for the hardware now selected and then set
            // from the row. The serial is filled and locked, and the save button is relabelled
            // Update, which switches IsValidControl, SaveRecvQty and openPopup to their Update
            // branches.
            WriteLiteral(@"txtMake"").val($.trim(data.Make));
                $(""#txtModel"").val($.trim(data.Model));
                /* $(""#ddlScope"").val($.trim(data.Scope));*/
                var ItemValue = $.trim(data.Scope);
                if ($.trim(data.Scope) == """") {
                    ItemValue = 0
                }
                $('#ddlScope').find('option:contains(""' + ItemValue + '"")').attr('selected', 'selected');
                $(""#divlblSubEquipmentItem"").show();
                BindSubEquipmentItemColumnData(""lblSubEquipmentItem"");
                $(""#lblSubEquipmentItem"").val($.trim(editRow.SubEquipID));
                $(""#txtAssestno"").val($.trim(data.AssetNo));
                $(""#txtBox"").val($.trim(data.BoxNo));
                $(""#txtSerial"").val($.trim(data.SerialNo)).attr(""disabled"", true);
                $(""#txtRemarks"").val($.trim(data.Remarks));
                $("".btnSave"").text(""Update"");
                GetCurrentPageNameEdit();
                var ItemValue = 0;
                i");
            // The stored item-source text is mapped back to 1 for Store, 2 for Market and 0 for
            // anything else. The final-close row is shown and its box follows the row's
            // IsFinalClose. A value of 1 also disables the Update button; any other value enables
            // it.
            WriteLiteral(@"f (data.ItemSource == ""Store"") {
                    ItemValue = 1;
                }
                else if (data.ItemSource == ""Market"") {
                    ItemValue = 2;
                }
                else {
                    ItemValue = 0;
                }
                $(""#ddlItemSource"").val(ItemValue)

                $(""#IsFinalClose"").show();
                $(""input[name='IsFinalClose']"").prop(""checked"", editRow.IsFinalClose);

                if (editRow.IsFinalClose == 1) {

                    $("".btnSave"").text(""Update"").attr(""disabled"", true);
                }
                else {
                    $("".btnSave"").text(""Update"").attr(""disabled"", false);
                }




            },
            error: function (data, status, jqXHR) {
            }
        });
    }



    var ibtn = 0;
    function openPopup() {
        
        if ($("".btnSave"").text() != ""Update"") {
            var test = $(""#txtReceivedQty"").val();
            var i");
            // openPopup has two branches keyed on the save button label. For a new entry, it
            // builds fresh markup when ibtn is 0 or when a reset or save has set its flag: a close
            // control, a legend and one box per item, with ids numbered from txtseriallist_0. With
            // idvalue 0 the boxes are empty and editable; otherwise they are disabled and
            // prefilled from pp, or left empty where pp has no entry.
            WriteLiteral(@"d = $(""#idvalue"").val();
            if (ibtn == 0 || isReset == 1 || isSave == 1) {
                var table = `</div><fieldset>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> Enter Serial No</legend> <div id=""serialid"">`;
                ibtn = 1;
                for (var rows = 0; rows < test; rows++) {

                    if (id == 0) {
                        table = table + ` <input type=""text"" autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
                    else {
                        table = table + ` <input type=""text"" disabled autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" value=""` + (pp[rows] == undefined ? """" : pp[rows]) + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;""");
            // When #serialid already exists, its box count is matched to the quantity. Missing
            // boxes are appended with ids that continue the sequence: 3 boxes and a quantity of 5
            // add txtseriallist_3 and txtseriallist_4.
            WriteLiteral(@" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
                }
            }

            var inputs = $(""#serialid"").find($(""input""));
            if (inputs.length < test) {
                if (inputs.length < test) {
                    var id = inputs.length;
                    var total = (test * 1) - (inputs.length * 1);
                    for (var rows = 0; rows < total; rows++) {
                        var itable = document.getElementById('serialid');
                        var newrow = $('<input type=""text"" autocomplete=""off"" maxlength=""45"" id=""txtseriallist_' + (id) + '"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,""Special characters not allowed"",event)"">');
                        newrow.appendTo(itable);
                        id = id + 1;
                    }
                }
            }
            else if (inputs.length > test) {

                var total = (inputs.le");
            // Extra boxes are removed by id, counting down from inputs.length to the quantity.
            // With 5 boxes and a quantity of 2, ids 5, 4, 3 and 2 are tried, and id 5 matches
            // nothing. The container's visibility is then toggled with an animation, isReset and
            // isSave are set to 0, any markup built above is appended and the first box gets
            // focus.
            WriteLiteral(@"ngth * 1) - (test * 1);
                for (var rows = inputs.length; rows >= test; rows--) {
                    var itable = document.getElementById('serialid');
                    var id = (""#txtseriallist_"" + rows).trim();
                    $(id).remove();
                }
            }

            $(""#divTransDtl"").animate({
                bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
            });
            table + ` </table></div></fieldset>`;
            isReset = 1 ? 0 : isReset;
            isSave = 1 ? 0 : isSave;
            $(""#divTransDtl"").append(table);
            $(""#txtseriallist_0"").focus();
        }

        else {
            var test = $(""#txtReceivedQty"").val();
            var id = $(""#idvalue"").val();
            if (ibtn == 0) {
                var table = `</div><fieldset>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Clo");
            // In Update mode, the markup is built only when ibtn is 0, so a reset or save does not
            // force a rebuild. Boxes are prefilled from pp whenever idvalue is nonzero.
            WriteLiteral(@"se"">&times;</span>
                <legend> Enter Serial No</legend> <div id=""serialid"">`;
                ibtn = 1;
                for (var rows = 0; rows < test; rows++) {

                    if (id == 0) {
                        table = table + ` <input type=""text"" autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
                    else {
                        table = table + ` <input type=""text"" disabled autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" value=""` + (pp[rows] == undefined ? """" : pp[rows]) + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
                }
            }

            var inputs = $(""#serialid"").find($(""input""));
            if (inputs.length < test) {
            ");
            // Matches the box count to the quantity in the same way as the new-entry branch,
            // numbering new boxes after the existing ones.
            WriteLiteral(@"    if (inputs.length < test) {
                    var id = inputs.length;
                    var total = (test * 1) - (inputs.length * 1);
                    for (var rows = 0; rows < total; rows++) {
                        var itable = document.getElementById('serialid');
                        var newrow = $('<input type=""text"" autocomplete=""off"" maxlength=""45"" id=""txtseriallist_' + (id) + '"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,""Special characters not allowed"",event)"">');
                        newrow.appendTo(itable);
                        id = id + 1;
                    }
                }
            }
            else if (inputs.length > test) {

                var total = (inputs.length * 1) - (test * 1);
                for (var rows = inputs.length; rows >= test; rows--) {
                    var itable = document.getElementById('serialid');
                    var id = (""#txtseriallist_"" + rows).trim();
                 ");
            // After the removal step, the container is toggled and the markup appended, without
            // moving focus. Pressing Escape anywhere hides the serial popup. GetCurrentSystemDate
            // writes today's local date as yyyy-mm-dd into the purchase date, the format a date
            // input accepts.
            WriteLiteral(@"   $(id).remove();
                }
            }

            $(""#divTransDtl"").animate({
                bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
            });
            table + ` </table></div></fieldset>`;
            $(""#divTransDtl"").append(table);
        }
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


    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtPurchaseDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }



    function checkIfArrayIsUnique(myArray) {
        for (var i = 0; i < myArray.len");
            // checkIfArrayIsUnique compares every pair of distinct positions and returns false at
            // the first equal pair, and true otherwise. For A, B, A it stops at positions 0 and 2,
            // and an empty or one-item array counts as unique. Values are compared with ==, so the
            // string 1 and the number 1 count as equal. BindTwoTableComboData posts the item id,
            // the id part, the type part and querytype 2 to GetComboSerialNo synchronously.
            WriteLiteral(@"gth; i++) {
            for (var j = 0; j < myArray.length; j++) {
                if (i != j) {
                    if (myArray[i] == myArray[j]) {
                        return false; // means there are duplicate values
                    }
                }
            }
        }
        return true; // means there are no duplicate values.
    }




    //function for Dropdown
    //fucntion Added by Sam Example
    // parameters ( id, value, filter, tableName )
    function BindTwoTableComboData(controlId, id, mttId, TypeId) {
        var data;
        $.ajax({
            type: 'POST',
            url: ""/FaultyReceived/GetComboSerialNo"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'Id': id, 'mttId': mttId, 'TypeId': TypeId, 'querytype': 2 }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var filterList =");
            // The reply is serialized to JSON text and parsed back. Null and empty entries are
            // then dropped, and the target list is rebuilt with -SELECT- at value 0 plus one
            // option per entry, using the entry as both text and value.
            // BindSubEquipmentItemColumnData begins here and always queries with the hardware
            // list's current value.
            WriteLiteral(@" JSON.parse(data);
                const AllList = filterList.filter(el => {
                    return el != null && el != '' && el != undefined;
                });
                $('#' + controlId).empty();
                $('#' + controlId).append($('<option >').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    if (AllList[index].length > 2) {
                        $('#' + controlId).append($('<option >').text(AllList[index]).attr('value', AllList[index]));
                    }
                    else {
                        $('#' + controlId).append($('<option >').text(AllList[index]).attr('value', AllList[index]));
                    }
                }
            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }
    function BindSubEquipmentItemColumnData(controlId) {
        
        var data;
    ");
            // Posts SubEquipID to /GetSubEquipmentItem synchronously. After a -SELECT- option of
            // value 0, each returned entry is read as a pair, with element 0 as the option value
            // and element 1 as its text.
            WriteLiteral(@"    var SubEquipID = $(""#ddlHardware"").val();
        $.ajax({
            type: 'POST',
            url: ""/GetSubEquipmentItem"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'SubEquipID': SubEquipID }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + controlId).empty();
                $('#' + controlId).append($('<option>').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    $('#' + controlId).append($('<option>').text(AllList[index][1]).attr('value', (AllList[index][0])));
                }
            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }

</script>


<style>

    .close {
     ");
            // Styles the popup's close control at the top right and gives divTransDtl absolute
            // positioning, z-index 100 and half the page width, so the serial popup floats over
            // the form instead of pushing it down.
            WriteLiteral(@"   cursor: pointer;
        position: absolute;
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
        /// The framework fills inject-marked properties before the page runs, and the private
        /// setters keep page code from assigning them. This one provides model expressions for
        /// helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper for building links from routes, set by injection like the other properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for invoking view components from the page, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Helper for writing values as JSON into the page, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed to the page's dynamic model, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
