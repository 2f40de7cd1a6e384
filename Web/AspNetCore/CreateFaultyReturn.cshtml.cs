/*
 * Renders an inventory page that shows one faulty-return record read-only and lets the user submit
 * it as returned. ExecuteAsync writes the markup as a fixed run of HTML fragments with two empty
 * class attributes, and ends with an inline script. In that script, DisplayEditData(editRow)
 * fetches a record, keeps its key ids in page-level variables, and fills and locks the form
 * fields. Ticking the Return box enables Save, and SaveIssueQuantity then posts those ids. The
 * page only works if DisplayEditData has run before Save is clicked; otherwise the ids are still
 * 0. Warning 1591 (missing XML doc comments) is silenced for the whole file and restored at its
 * end.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    /// <summary>
    /// Ties the class to its view source by path and a SHA1 checksum, so ASP.NET Core can tell
    /// whether this class still matches that view file. The class derives from
    /// RazorPage&lt;dynamic&gt;, so the page has no typed model, and nothing in the shown code
    /// reads a model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"888d641d88012b55de81e82135192ab9da0f7ebc", @"/Areas/Inventry/Views/FaultyReturn/CreateFaultyReturn.cshtml")]
    public class Areas_Inventry_Views_FaultyReturn_CreateFaultyReturn : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Warning 1998 is silenced around this method because it is async but awaits nothing.
        /// Every write goes straight into the page output in the order shown, so moving a
        /// WriteLiteral call moves that markup in the response.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Writes the header row and opens a form posting to "/" with id CompanyForm2. The
            // markup around it has to stay in the same order, because the attribute written next
            // lands inside this open tag.
            WriteLiteral("<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CompanyForm2\"");
            // Writes an empty class attribute into the open form tag. With zero attribute values,
            // only the prefix is written here and EndWriteAttribute closes the quote. The numeric
            // arguments are offsets into the view source and do not change the output.
            BeginWriteAttribute("class", " class=\"", 142, "\"", 150, 0);
            EndWriteAttribute();
            // Title plus three icon labels with ids btnUpdateUI, btnEditUI and btnResetUI; only
            // the edit icon starts visible. Their click handlers are not in this page's script.
            // The label txtcurrentBalance starts empty and is hidden after a successful save. The
            // back link returns to the FaultyReturn list. The fragment ends partway through the
            // class attribute of divMessage, and the next literal finishes it.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add Issue Quantity</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div>

        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <label style=""margin-right: 515px; color: #9dd233; font-size: 14px; "" id=""txtcurrentBalance""></label>
            <span><a href=""/Inventry/FaultyReturn"">< Back to List</a></span>
        </div>
    </div>
</div>

<div id=""divMessage"" class=""");
            // Completes divMessage as an alert box whose close button calls Hide(), and which
            // holds lblMessage. divTransDtl starts hidden and is emptied and hidden again after a
            // successful save. It then opens a vertical scroll container and the multipart form
            // VendorForm.
            WriteLiteral("alert\">\r\n    <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n    <label id=\"lblMessage\" />\r\n</div>\r\n<div id=\"divTransDtl\" class=\"InformationWindow\" style=\"display:none;\"></div>\r\n<div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n    <div class=\"q-container-scroll\">\r\n        <form method=\"post\" id=\"VendorForm\"");
            // Same empty class attribute as above, this time inside the VendorForm tag.
            BeginWriteAttribute("class", " class=\"", 1517, "\"", 1525, 0);
            EndWriteAttribute();
            // txtStatus starts at 0, and DisplayEditData overwrites it with the record ID.
            // ddlConfigType holds the equipment type. Its option values are compared as
            // "HTYPEID-MTTHID" pairs, and the part before the dash picks which item select is
            // shown.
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
                                    <label>Equipment Type</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlConfigType"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div");
            // Plaza Item block (divAccessories). It is hidden in markup and shown only when the
            // equipment type prefix is 4. Its select ddlAccessories is filled on load from the
            // plaza accessories source.
            WriteLiteral(@">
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
            // Hardware block (divHardware), also hidden at first. It is shown for any equipment
            // type prefix other than 4, and then ddlHardware carries the record's item id.
            WriteLiteral(@"                      <div class=""draghere"">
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
                <div class=""w3-third"" id=""divLane"" hidden>
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""w3-col s4"">
                                <label>Lane</label><span style=""color:red;"" id=""spanLane"">*</span>
                            </div>
                            <div class=""w3-c");
            // The lane select keeps a fixed "Others" option with value 1000 after -SELECT-. The
            // lane list fetched on load is bound into this same control. The red asterisk spanLane
            // is hidden for prefix-4 records and shown otherwise. The literal then opens the Sub
            // Equipment Item row.
            WriteLiteral(@"ol s8"">
                                <select id=""ddlLane"">
                                    <option value=""0"">-SELECT-</option>
                                    <option value=""1000"">Others</option>
                                </select>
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
                                    <label>Sub Equipment Item</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlSubEquipmentItem"">
                                        <option value=""0"">-SELECT-</option>
                                    </s");
            // Serial No has two controls: a hidden text input limited to 45 characters, and the
            // ddlSerial select. DisplayEditData swaps them, showing the text input filled with the
            // record's serial and hiding the select.
            WriteLiteral(@"elect>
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
                                    <label>Serial No</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtSerial"" style=""width:220px"" maxlength=""45"" hidden />
                                        <select id=""ddlSerial"">
                                            <option value=""0"">-SELECT-</option>
                                        </select>
                                    </div>
   ");
            // ddlVendorName carries class vtype. On success, the save handler uses that class to
            // find the selected option and rename it. Changing this select rebinds the vendor code
            // select.
            WriteLiteral(@"                             </div>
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
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
      ");
            // ddlVendorCode is disabled in markup and class vcode. When a vendor name with id
            // above 0 is chosen, the change handler rebinds this select and sets it to the same
            // id. Otherwise it sets it to 0.
            WriteLiteral(@"              <div class=""w3-row"">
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
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Make</label>
  ");
            // Make is a free-text input limited to 45 characters. Issue Quantity is disabled with
            // a default of 1 and at most 3 characters. DisplayEditData overwrites it with the
            // record's IssueQTY.
            WriteLiteral(@"                              </div>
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
                            <div class=""draghere CompanyName"">
                                <div class=""w3-col s4"">
                                    <label>Issue Quantity</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIssueQty"" class=""issueqty"" disabled value=""1"" maxlength=""3"" />");
            // Asset No (id txtAssestno, spelled as the script expects) is limited to 45
            // characters, then the Scope row opens. These ids are the ones DisplayEditData writes
            // into, so renaming one here breaks the fill.
            WriteLiteral(@"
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
                                    <label>Asset No</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtAssestno"" maxlength=""45"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
          ");
            // Scope input, limited to 45 characters; DisplayEditData fills it from data.Scope and
            // disables it.
            WriteLiteral(@"          <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Scope</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtScope"" maxlength=""45"" />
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
                                    <label>Issue Type</label>
                     ");
            // Issue Type is limited to 30 characters, followed by the Model input.
            WriteLiteral(@"           </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtIssueType"" maxlength=""30"" />
                                    </div>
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
                                    <label>Model</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtModel"" max");
            // MRP is limited to 6 characters, so values such as 999999 fit and longer ones are cut
            // off while typing. Remarks follows.
            WriteLiteral(@"length=""45"" />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>MRP</label>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtMRP"" maxlength=""6"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                         ");
            // Remarks is limited to 50 characters; it is filled and locked from data.Remarks. The
            // Fault Number row opens after it.
            WriteLiteral(@"   <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Remarks</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtRemarks"" maxlength=""50"" />
                                    </div>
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
                                    <label>Fault Number</label>
                                </div>
                        ");
            // Fault Number stays disabled and only displays data.FaultNumber. The Return checkbox
            // is named chkReturn; the change handler enables Save only while it is checked.
            WriteLiteral(@"        <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFaultNumber"" disabled />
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
                                    <label>Return</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkFaultyReturn"" name=""chkReturn"" value=""1"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

            </div>

            <div class=""w3-row"">
                <");
            // formActionButton is an empty container, presumably filled elsewhere, since the
            // script refers to btnSave, btnAddData and btnCancelForm but never creates them. On
            // document ready the script hides Add and Cancel, disables Save, and binds the
            // equipment type and vendor name selects. The vendor change handler keeps the vendor
            // code select in step with the chosen vendor name.
            WriteLiteral(@"div class=""w3-third"">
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
    $(document).ready(function () {
        $(""#btnAddData"").hide();
        $(""#btnCancelForm"").hide();
        $(""#btnSave"").attr(""disabled"", true);

        BindDDL(""ddlConfigType"", ""tollxpert"", 18, true, ""4,2"");
        BindDDL(""ddlVendorName"", ""vendor"");
        $(""#ddlVendorName"").on(""change"", function () {
            var id = $(""#ddlVendorName"").val(); if (id > 0) {
                BindDDL(""ddlVendorCode"", ""vendor"", id, true);
                $(""#ddlVendorCode"").val(id);
            } else { $(""#ddlVendorCode""); $(""#ddlVendorCode"").val(0); }
        });
        BindDDL(""ddlHardware"", ""hardwares"");
        BindDDL(""ddlA");
            // Binds accessories with filter 0 and lane selects, hides btnBack, and wires Save to
            // SaveIssueQuantity. The checkbox handler mirrors its checked state onto Save's
            // disabled attribute. After ready, GRNVal, pp and SerialNoLength are declared with
            // starting values. SaveIssueQuantity reads the module-level ids that DisplayEditData
            // filled in.
            WriteLiteral(@"ccessories"", ""plazaaccessories"", 0, true);
        BindDDL(""ddlLane"", ""laneconfiguration"");
        $('#btnBack').hide();
        $(""#btnSave"").on(""click"", function () {
            SaveIssueQuantity();
        });


        $(""#chkFaultyReturn"").on(""change"", function () {
            if ($(""#chkFaultyReturn"")[0].checked == true) {
                $(""#btnSave"").attr(""disabled"", false);
            }
            else {
                $(""#btnSave"").attr(""disabled"", true);
            }
        });



    });

    var GRNVal = 0;
    var pp = [];
    var SerialNoLength = 0;

    function SaveIssueQuantity() {
        var IsScheduleActivity= $('input[name=""chkReturn""]').is(':checked') ? ""1"" : ""0"";
        var LaneConfigAccessID = tblId;
        var MTTHID = mttId;
        var HTYPEID = htypeId;
        var SerialNo = serialNumber;
        var SubEquipID = subEquipId;
        $.ajax({
            type: 'POST',
            url: ""/Inventry/FaultyReturn/CreateOrUpdate"",
           ");
            // Sends the ids form-encoded with async false, so the browser waits until the success
            // handler has run. The reply is read as an array whose first element holds Message and
            // status. Only status "success" triggers the cleanup. That cleanup resets every form
            // on the page, empties and hides divTransDtl, hides the balance label, and renames the
            // selected vendor options to -SELECT-.
            WriteLiteral(@" contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'LaneConfigAccessID': LaneConfigAccessID, 'MTTHID': MTTHID, 'HTYPEID': HTYPEID, 'SerialNo': serialNumber, 'SubEquipID': SubEquipID }),
            async: false,
            success: function (data) {
                Message(data[0].Message, data[0].status, 1500);
                if (data[0].status == ""success"") {
                    $(""form"").trigger(""reset"");
                    $(""#divTransDtl"").empty();
                    $(""#divTransDtl"").hide();
                    $(""#txtcurrentBalance"").hide();
                    $(""#ddlVendorName"").find($("".vtype :selected"")).text(""-SELECT-"");
                    $(""#ddlVendorCode"").find($("".vcode :selected"")).text(""-SELECT-"");
                }
            },
            error: function () {
            }
        });
    }

    var tblId = 0;
    var htypeId = 0;
    var mttId = 0;
    var serialNumber = 0;
    var subEquipId ");
            // Finishes the shared ids, which all start at 0. DisplayEditData stores the row ID in
            // txtStatus, and saves the serial to localStorage.item as JSON, for example
            // {"SerialNumber":"AB12"}. It then fetches the record synchronously and copies
            // HTYPEID, MTTHID, LaneConfigAccessID and SubEquipID into the shared variables. The
            // serial comes from editRow, not from the reply. After that it binds vendor codes and
            // the sub-equipment list filtered by the record's LaneConfigAccessID.
            WriteLiteral(@"= 0;

    function DisplayEditData(editRow) {
        $(""#txtStatus"").val($.trim(editRow.ID));
        localStorage.item = JSON.stringify({ ""SerialNumber"": editRow.SerialNo });
        $.ajax({
            type: 'POST',
            url: ""/IssueQuantity/GetRecord"",
            data: ({ 'id': $.trim(editRow.ID) }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                htypeId =data.HTYPEID;
                mttId = data.MTTHID;
                tblId = data.LaneConfigAccessID;
                serialNumber = editRow.SerialNo;
                subEquipId = data.SubEquipID;

                GetCurrentPageNameEdit();
                BindDDL(""ddlVendorCode"", ""vendor"", 0, true);
                BindComboData(""ddlSubEquipmentItem"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", ""SubEquipID="" + data.LaneConfigAccessID + """");
                $(""#ddlConfigType"").val($.t");
            // Selects the equipment type by the composed value, for example HTYPEID 4 and MTTHID
            // 12 give "4-12". Splitting on "-" and comparing the first part loosely to 4 picks the
            // accessories branch, which hides the lane asterisk. Any other prefix shows hardware
            // and the asterisk. Both branches show the lane block and put LaneConfigAccessID into
            // the visible select.
            WriteLiteral(@"rim(data.HTYPEID) + ""-"" + $.trim(data.MTTHID)).attr(""disabled"", true);
                var ddlValue = $(""#ddlConfigType"").val();
                if (ddlValue.split(""-"")[0] == 4) {
                    $(""#divAccessories"").show();
                    $(""#divHardware"").hide();
                    $(""#divLane"").show();
                    $(""#ddlAccessories"").val($.trim(data.LaneConfigAccessID)).attr(""disabled"", true);
                    $(""#ddlLane"").val($.trim(data.LaneID)).attr(""disabled"", true);
                    $(""#divLane span"").hide();
                }
                else {
                    $(""#divHardware"").show();
                    $(""#divLane span"").show();
                    $(""#divLane"").show();
                    $(""#divAccessories"").hide();
                    $(""#ddlHardware"").val($.trim(data.LaneConfigAccessID)).attr(""disabled"", true);
                    $(""#ddlLane"").val($.trim(data.LaneID)).attr(""disabled"", true);
                }

                $(""#txtSystemi");
            // Copies each returned field into its input, trimmed, and disables it. The vendor name
            // and code are matched by visible text: every option whose text contains the trimmed
            // value gets the selected attribute and is disabled.
            WriteLiteral(@"p"").val($.trim(data.SystemIP)).attr(""disabled"", true);
                $(""#txtMRP"").val($.trim(data.MRP)).attr(""disabled"", true);
                $(""#txtIssueQty"").val($.trim(data.IssueQTY)).attr(""disabled"", true);
                $(""#txtIssueType"").val($.trim(data.IssueType)).attr(""disabled"", true);
                $('#ddlVendorName').find('option:contains(""' + $.trim(data.VendorName) + '"")').attr('selected', 'selected').attr(""disabled"", true);
                $('#ddlVendorCode').find('option:contains(""' + $.trim(data.VendorCode) + '"")').attr('selected', 'selected').attr(""disabled"", true);
                $(""#txtMake"").val($.trim(data.Make)).attr(""disabled"", true);
                $(""#txtModel"").val($.trim(data.Model)).attr(""disabled"", true);
                $(""#txtScope"").val($.trim(data.Scope)).attr(""disabled"", true);
                $(""#txtAssestno"").val($.trim(data.AssetNo)).attr(""disabled"", true);
                $(""#ddlVendorName"").attr(""disabled"", true);
                // $(""#txtSerial"").v");
            // Sets the sub-equipment select from SubEquipID, and shows the serial as locked text
            // in place of ddlSerial. It relabels elements with class btnSave to "Update".
            // BindComboDataInv defaults a missing filter to "1 = 1", so the lookup is unfiltered
            // unless a filter is passed.
            WriteLiteral(@"al($.trim(data.SerialNo));
                $(""#ddlSubEquipmentItem"").val($.trim(data.SubEquipID)).attr(""disabled"", true);
                $(""#txtFaultNumber"").val($.trim(data.FaultNumber));
                $(""#txtSerial"").show();
                $(""#txtSerial"").val($.trim(data.SerialNo)).attr(""disabled"", true);
                $(""#ddlSerial"").hide();
                $(""#txtRemarks"").val($.trim(data.Remarks)).attr(""disabled"", true);
                $("".btnSave"").text(""Update"");
            },
            error: function (data, status, jqXHR) {
            }
        });
    }



    //function for Dropdown
    //fucntion Added by Jordan Sample
    // parameters ( id, value, filter, tableName )
    function BindComboDataInv(controlId, idColumnName, valueColumnName, tableName, filterOption, isMultiSelect = false, isDistinct = false) {
        var data;
        if (filterOption == undefined)
            filterOption = ""1 = 1""
        $.ajax({
            type: 'POST',
            url: """);
            // Posts the column names, table, filter and distinct flag to /GetComboItems
            // synchronously, so the select is filled before the function returns. The target
            // control is emptied first. A -SELECT- option with value 0 is added only for single
            // selects.
            WriteLiteral(@"/GetComboItems"", //Method defined in Default Controller
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'idCoumnName': idColumnName, 'valueColumnName': valueColumnName, 'tableName': tableName, 'filterOptions': filterOption, 'isDistinct': isDistinct }),
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + controlId).empty();
                if (isMultiSelect != true) {
                    $('#' + controlId).append($('<option >').text(""-SELECT-"").attr('value', 0));
                }
                for (var index in AllList) {
                    if (AllList[index].length > 2) {
                        if (AllList[index][3] == 0 || AllList[index][4] == 0) {
                            $('#' + controlId).append($('<option >').text(AllList[index][1]).attr('value', AllList[index][0]).attr('d");
            // Each row is treated as an array: index 0 is the value and index 1 the text. Rows
            // longer than two become disabled when index 3 or 4 equals 0, so [5,"Camera",x,0,1] is
            // added but greyed out. A "Control Room" option with value 1000 is always appended
            // last. Multi-selects are then turned into a searchable checkbox list.
            WriteLiteral(@"isabled', true));
                        } else {
                            $('#' + controlId).append($('<option >').text(AllList[index][1]).attr('value', AllList[index][0]));
                        }
                    }
                    else {
                        $('#' + controlId).append($('<option >').text(AllList[index][1]).attr('value', AllList[index][0]));
                    }
                }
                $('#' + controlId).append($('<option >').text(""Control Room"").attr('value', 1000));
                if (isMultiSelect == true) {
                    multiDropdownWithCheckbox(controlId);// Call this
                    function multiDropdownWithCheckbox(elementName) {
                        $(""#"" + elementName).multiselect({
                            columns: 1,
                            placeholder: 'Select ',
                            search: true,
                            searchOptions: {
                                'default': 'Search '
           ");
            // Finishes the multiselect options with select-all enabled. Request errors are
            // ignored, which leaves the control emptied only if the success handler had started.
            WriteLiteral(@"                 },
                            selectAll: true
                        });
                    }
                }

            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }


</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Like the four properties below, it is set by the framework through dependency injection
        /// when the page is activated. The private setter keeps page code from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper for this page; the markup above writes its links as fixed strings instead of
        /// using it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Helper for rendering view components from this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Helper for writing values as JSON into the page.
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
