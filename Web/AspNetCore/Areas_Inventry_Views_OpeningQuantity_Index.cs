#pragma checksum "/Areas/Inventry/Views/OpeningQuantity/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "126e446d9fe250b3674f3e58f81a7dd8eece56ae"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/_ViewImports.cshtml"

#line default
#line hidden
#line 3 "/Views/_ViewImports.cshtml"

#line default
#line hidden
    using Microsoft.AspNetCore.Razor.Hosting;
    /// <summary>
    /// Links this class to the view path "/Areas/Inventry/Views/OpeningQuantity/Index.cshtml" and
    /// the SHA1 checksum of that view's text, which Razor hosting uses to match the class to the
    /// path it serves.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"126e446d9fe250b3674f3e58f81a7dd8eece56ae", @"/Areas/Inventry/Views/OpeningQuantity/Index.cshtml")]
    public class Areas_Inventry_Views_OpeningQuantity_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // An HTML comment block, so it is sent in the page source but shows nothing in the
            // browser.
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Rallelor Information System LLP
        Name of the page			    : Index.cshtml
        Description of the page 	    : User interface page for Opening Quantity.
        Created By					    : Sam Example
        Page                            : Opening Quantity.
------------------------------------------------------------------------------------------------->
");
#line 22 "/Areas/Inventry/Views/OpeningQuantity/Index.cshtml"
  
    // Wraps this page's output in the shared layout. The script below calls jQuery, select2 and
    // global helpers such as BindDDL, BindComboData, Message, RequiredDropdown, RequiredValue,
    // ClearTextBoxes and TextBoxFocus, so all of them must be present on the rendered page before
    // the ready handler runs.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Static top of the form. divMessage is the alert area and its close span calls
            // Hide(). divTransDtl starts hidden and is the container openPopup fills with
            // serial-number inputs. ddlType holds only the "0" placeholder until the ready handler
            // fills it through BindDDL. divLane is hidden until a type whose first part is 2 is
            // chosen.
            WriteLiteral("\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div id=\"divTransDtl\" class=\"InformationWindow\" style=\"display:none;\"></div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Opening Quantity</strong></div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"w3-row\" style=\"margin-top: 10px;\">\r\n        <div class=\"w3-third\">\r\n            <div class=\"w3-col s4\">\r\n                <label>Equipment Type</label><span style=\"color:red;\">*</span>\r\n            </div>\r\n            <div class=\"w3-col s8\">\r\n                <select id=\"ddlType\">\r\n                    <option value=\"0\">-SELECT-</option>\r\n                </select>\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"w3-third\" id=\"divLane\" hidden>\r\n            <div class=\"w3-col s4\">\r\n                <label>Lane</label");
            // ddlLane is filled on page load, and choosing a lane fills divGridView with the
            // hardware table and divOtherDetails with the item-category table. divAccessoriesDtl,
            // the single plaza-item form, stays hidden until a type whose first part is 4 is
            // chosen.
            WriteLiteral(@"><span style=""color:red;"">*</span>
            </div>
            <div class=""w3-col s8"">
                <select id=""ddlLane"">
                    <option value=""0"">-SELECT-</option>
                </select>
            </div>
        </div>

    </div>

    <br />
    <div class=""divGeneralInformation"">
        <div id=""divGridView"">
        </div>

        <div id=""divOtherDetails"">
        </div>


        <div id=""divAccessoriesDtl"" hidden>
            <button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"">Plaza Item Details <span style=""color:red;""></span></button>
            <div id=""document"" class=""w3-container"" style=""border:solid 1px grey; border-top:none;"">

                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <input type=""hidden"" i");
            // The hidden idvalue input keeps the value "0" as rendered here. openPopup reads it to
            // choose between editable serial inputs (0) and disabled ones prefilled from pp, and
            // IsValidControl reads it to choose its serial checks. ddlAccessories is filled when
            // type 4 is chosen, and its change handler calls AccessList.
            WriteLiteral(@"d=""idvalue"" value=""0"" />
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
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>Quantity</label><span style=""color:red;"">*</");
            // txtQuantity allows at most three characters, so 999 is the largest quantity that can
            // be typed, and validNumber filters keys. Its blur handler further down uses this
            // value to switch between one serial box and the popup holding one box per unit.
            WriteLiteral(@"span>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtQuantity"" autocomplete=""off"" maxlength=""3"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" />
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
                                        <label>Serial No</label><span style=""color:red;"">*</span>
                                    </div>
                                    <di");
            // txtSerial, limited to 45 characters, is the serial box used when the quantity is 1.
            // SerialNumberPopUp holds btnSerial, which calls openPopup to show or rebuild the
            // per-unit serial inputs when the quantity is above 1.
            WriteLiteral(@"v class=""w3-col s8"">
                                        <div class=""w3-col s8"" id=""SerialNumberList"">
                                            <input type=""text"" id=""txtSerial"" autocomplete=""off"" style=""width:130px"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" maxlength=""45"" />
                                        </div>
                                        <div class=""w3-col s8"" id=""SerialNumberPopUp"" hidden>
                                            <button title=""Click to fill serial numbers"" onclick=""openPopup()"" id=""btnSerial"" style=""height: 30px; background-color: #aeaeae""><i class='fa fa-eye'></i>Click to View</button>
");
            // Asset number field, up to 45 characters, with ValidateSplChar filtering each key
            // press. SaveDetails sends its value as AssetNo for a plaza item.
            WriteLiteral(@"                                        </div>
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
                                            <input type=""text"" id=""txtAssetNo"" autocomplete=""off"" maxlength=""45"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" />
                                        </div>
");
            // Make field, up to 50 characters; ValidateAddress allows only the punctuation named
            // in its message, which is ()+-;:.,/ .
            WriteLiteral(@"                                    </div>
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
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMake"" autocomplete=""off"" maxlength=""50"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" />
                                        </div>
                                    </div>
                                </div>
                ");
            // Model field, with the same 50-character limit and key filter as Make.
            WriteLiteral(@"            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>Model</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtModel"" autocomplete=""off"" maxlength=""50"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </d");
            // A date input holds its value as yyyy-mm-dd, which is why the ready handler and
            // AccessList write today's date or the date part of a server timestamp in exactly that
            // form.
            WriteLiteral(@"iv>

                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>Purchase Date</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""date"" id=""txtPurchaseDate"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                    ");
            // MRP field, up to 10 characters, filtered by validNum. SaveDetails sends 0 when it is
            // left empty.
            WriteLiteral(@"            <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>MRP</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMrp"" maxlength=""10"" onkeypress=""validNum(this,'Only numeric allowed.',event)"" />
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
                                        <label>Remarks</");
            // Remarks field, then the Save and Reset buttons. The script reaches Save through both
            // its id and its btnSave class: the class toggles the disabled state and its text is
            // compared with "Update" in IsValidControl.
            WriteLiteral(@"label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtRemarks"" autocomplete=""off"" maxlength=""50"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </div>


        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save Data""><i class=""fa fa-floppy-o""></i>Save</button>
                    <button type=""button"" id=""btnReset"" class=""btnCancelForm "" style=""color: gray; backgr");
            // Script globals: type stays 0 until a branch sets 1 (lane hardware) or 2 (plaza
            // item), and SaveDetails branches on it. accessList is read by SelectDdl, and isReset
            // and isSave make openPopup rebuild the serial inputs. On ready the lane list and the
            // equipment-type list are bound, the purchase date gets today's date padded to two
            // digits (month index 2 becomes "03", and "011".slice(-2) gives "11"), and Save only
            // calls SaveDetails when IsValidControl returns true.
            WriteLiteral(@"ound-color: transparent; border: 1px solid gray; "" title=""Reset Form""><i class=""fa fa-refresh""></i>Reset</button>
                </div>
            </div>
        </div>

    </div>

</div>

<script type=""text/javascript"">
    var type = 0;
    var accessList = [];
    var isReset = 0;
    var isSave = 0;
    $(document).ready(function () {
        
        BindDDL(""ddlLane"", ""laneconfiguration"");
        BindDDL(""ddlType"", ""tollxpert"", 18, true, ""4,2"");

        var today = new Date();
        document.getElementById(""txtPurchaseDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);

        //AccessList();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveDetails();
            }
        });
        GetCurrentPageName(4);

        // - Change the UI Layout according ddl.--------------------------------
        $(""#ddlType"").on('change', functio");
            // The option value is split on "-" and its first part picks the layout; SaveDetails
            // later sends that first part as HTypeID and the second as MTTTIDHT. The first part is
            // a string, and loose == makes "2" equal the number 2. The lane branch shows ddlLane,
            // resets it to "0", clears both table containers, hides the plaza form and re-enables
            // the quantity and serial fields. It also empties the serial popup and sets isReset so
            // the next openPopup builds fresh inputs.
            WriteLiteral(@"n () {
            var ddlValue = $(""#ddlType"").val();
            if (ddlValue.split(""-"")[0] == 2) {
                $(""#divLane"").show();
                $(""#divGridView"").hide();
                $(""#ddlLane"").val(0);
                $(""#divGridView"")[0].innerHTML = """";
                $(""#divAccessoriesDtl"").hide();
                $(""#txtQuantity"").val("""").attr(""disabled"", false);
                $(""#txtSerial"").val("""").attr(""disabled"", false);
                $(""#txtAssetNo"").val("""");
                $(""#txtRemarks"").val("""");
                $(""#SerialNumberPopUp"").hide();
                $(""#SerialNumberList"").show();
                $(""#divTransDtl"").empty();
                $(""#divTransDtl"").hide();
                $(""#divOtherDetails"")[0].innerHTML = """";
                $(""#divOtherDetails"").hide();
                isReset = 1;
                $("".btnSave"").attr(""disabled"", false);
            }
            else if (ddlValue.split(""-"")[0] == 4) {
                $(""#divAccessori");
            // The plaza-item branch shows the single-item form, resets and hides the lane and both
            // table containers, and loads the plaza item list into ddlAccessories.
            WriteLiteral(@"esDtl"").show();
                $(""#ddlLane"").val(0);
                $(""#divGridView"")[0].innerHTML = """";
                $(""#divGridView"").hide();
                $(""#divLane"").hide();
                $(""#divOtherDetails"")[0].innerHTML = """";
                $(""#divOtherDetails"").hide();
                //    var table = ` <button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"">Plaza Accessories Details <span style=""color:red;""></span></button>
                //<div id=""document"" class=""w3-container"" style=""border:solid 1px grey; border-top:none;"">
                //    <table id=""documentTable"">
                //        <tbody>
                //            <tr>
                //                <td>Accessories</td>
                //                <td>Quantity</td>
                //                <td>Asset No</td>
                //                <td>Serial No</td>
                //                <td>Remarks</td>
                //                <td></td>
");
            WriteLiteral(@"                //            </tr>

                //            <tr>
                //                <td><select id=""ddlAccessories_1"" onchange=""SelectDdl(this,event)"" name=""ddlAccessories[]"" class=""AccessoriesDDL"" title=""Accessories""></select></td>
                //                <td><input type=""text"" name=""Quantity[]"" id=""txtQuantity_1"" autocomplete=""off"" title=""Quantity"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                //                <td><input type=""text"" name=""Asset[]"" id=""txtAsset_1"" title=""Asset No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //                <td><input type=""text"" name=""Serial[]"" id=""txtSerial_1"" title=""Serial No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //                <td><input type=""text"" name=""Remarks[]"" id=""txtRemarks_1"" title=""Remarks"" ");
            WriteLiteral(@"autocomplete=""off"" style=""width:95%"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                //                <td style=""width:7%""><i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i></td>
                //            </tr>
                //        </tbody>
                //    </table>
                //</div>`; $(""#divGridView"").append(table);
                //BindComboData(""ddlAccessories"", ""ACCESSID"", ""Description"", ""mplazaaccessories"", "" Active=1 AND isApproved=1 AND HTYPEID=4"");
                BindDDL(""ddlAccessories"", ""plazaaccessories"", 0, true);
                //BindComboData(""ddlAccessories"", ""MPA.ACCESSID"", ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"", ""mplazaaccessories MPA left Join mtollxperttabletype MTTT on MTTT.TypeID = MPA.MTTICID and MTTT.MTTTID = MPA.ICTypeID"", ""MPA.Active=1 and MPA.isApproved=1 AND HTYPEID=4"");
  ");
            // Setting type to 2 makes SaveDetails send the single-item payload. Every other value,
            // including the "0" placeholder, falls to the else branch, which hides the lane and
            // both tables, clears the single-item fields and popup, and sets isReset. type is not
            // changed in that branch or in the lane branch; it becomes 1 only once a lane is
            // picked.
            WriteLiteral(@"              type = 2;
            }
            else {
                $(""#divLane"").hide();
                $(""#divGridView"").hide();
                $(""#ddlLane"").val(0);
                $(""#divGridView"")[0].innerHTML = """";
                $(""#divAccessoriesDtl"").hide();
                $(""#txtQuantity"").val("""").attr(""disabled"", false);
                $(""#txtSerial"").val("""").attr(""disabled"", false);
                $(""#txtAssetNo"").val("""");
                $(""#txtRemarks"").val("""");
                $(""#SerialNumberPopUp"").hide();
                $(""#SerialNumberList"").show();
                $(""#divTransDtl"").empty();
                $(""#divTransDtl"").hide();
                $(""#divOtherDetails"").hide();
                $(""#divOtherDetails"")[0].innerHTML = """";
                $("".btnSave"").attr(""disabled"", false);
                isReset = 1;
            }
        });


        // - Change the UI Layout according ddl.---------------------------------
        $(""#ddlLane"").on('chan");
            // For the "0" placeholder, "0" != 0 and "0" != "0" are both false, so the tables are
            // hidden; any other lane clears and shows both containers before BindHardware rebuilds
            // them. BindHardware posts with async:false, so both tables exist by the time type is
            // set to 1. The delegated .addDocument click handler that follows scans every control
            // inside the item-category table cells before allowing a new row.
            WriteLiteral(@"ge', function () {
            if ($(""#ddlLane"").val() != 0 || $(""#ddlLane"").val() != ""0"") {
                $(""#divGridView"").show();
                $(""#divGridView"")[0].innerHTML = """";
                $(""#divOtherDetails"").show();
                $(""#divOtherDetails"")[0].innerHTML = """";
                BindHardware($(""#ddlLane"").val());
                type = 1;
            }
            else {
                $(""#divGridView"").hide();
                $(""#divGridView"")[0].innerHTML = """";
                $(""#divOtherDetails"").hide();
                $(""#divOtherDetails"")[0].innerHTML = """";
            }
        });


        //#region Add New Accessories and Validate Details ---------------------------------------------.
        $(document).on('click', '.addDocument', function () {
            var addControl = true;
            $('table#itemCategoryTable tr td').children().each(function () {
                var nodeName = this.nodeName.toLowerCase();
                if (nodeName == ""i");
            // An empty Quantity[] input or a select still on index 0 shows "<title> Required",
            // focuses that control and sets addControl to false. Returning false ends the jQuery
            // each loop, so only the first problem found is reported.
            WriteLiteral(@"nput"") {
                    if (this.name.toLowerCase() == 'quantity[]') {
                        if ($(this).val() == """") {
                            Message(this.title + "" Required"", """", 2000);
                            $(this).focus();
                            if (addControl == true) addControl = false;
                            return false;
                        }
                    }
                }
                if (nodeName == ""select"") {
                    if (this.selectedIndex == '0') {
                        Message(this.title + "" Required"", """", 2000);
                        if (addControl == true) addControl = false;
                        $(this).focus();
                        return false;
                    }
                }
            });
            if (addControl) {
                // $(this).attr('class', 'fa fa-trash-o del');
                var id = this.parentElement.parentElement.parentElement.parentElement.rows.length;
                ");
            // Going up four parents from the clicked icon gives icon → td → tr → tbody → table, so
            // rows counts the header too. With a header and one data row it is 2, and the new
            // row's controls get the suffix _2. The plus icon is removed from the row that was
            // clicked so that it stays only on the newest row, and the new row gets both plus and
            // trash icons.
            WriteLiteral(@"if (this.parentElement.parentElement.parentElement.parentElement.rows.length >= 2) {
                    $(this).remove();
                    var ddl = $("".ItemCategoryDDL"");
                    var appendTxt = `<tr>
                    <td style=""width:7%""><i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add New""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i></td>
                    <td><select id=""ddlItemCategory_` + id + `"" name=""ddlItemCategory[]"" onchange=""SelectDdl(this,event)"" class=""ItemCategoryDDL"" title=""Item Category""></select></td>
                    <td><input type=""text"" name=""Quantity[]"" title=""Quantity"" id=""txtQuantity_` + id + `"""" autocomplete=""off"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                    <td><input type=""text"" id=""txtAsset_` + id + `"""" name=""Asset[]"" title=""Asset No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" />");
            // The column order Quantity, Asset, Serial, Make, Model, PurchaseDate,
            // InstallationDate, MRP, Remarks has to stay as it is. SaveDetails reads these inputs
            // by index 0 to 8, and IsValidControl compares indexes 5 and 6 as purchase and
            // installation dates.
            WriteLiteral(@"</td>
                    <td><input type=""text"" name=""Serial[]"" id=""txtSerial_` + id + `"""" autocomplete=""off"" title=""Serial No"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                    <td><input type=""text"" name=""Make[]"" id=""txtMake_` + id + `"""" autocomplete=""off"" title=""Make"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                    <td><input type=""text"" name=""Model[]"" id=""txtModel_` + id + `"""" autocomplete=""off"" title=""Model"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                    <td><input type=""date"" name=""PurchaseDate[]"" id=""txtPurchaseDate_` + id + `"""" /></td>
                    <td><input type=""date"" name=""InstallationDate[]"" id=""txtInstallationDate_` + id + `"""" /></td>
                    <td><input type=""text"" name=""MRP[]"" title=""MRP"" id=""txtMrp_` + id + `"""" autocomplete=""off"" maxlength=""10"" onkeypress=""validNum(this,'Only numeric allowed.',event)"" /></td>
");
            // The new row goes after the last existing row. BindComboData fills its dropdown from
            // approved, active plaza items whose ICTypeID is not 3, each labelled as the
            // table-type description joined to the item description with "- ".
            WriteLiteral(@"                    <td><input type=""text"" name=""Remarks[]"" id=""txtRemarks_` + id + `"""" autocomplete=""off"" title=""Remarks"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                    </tr>`;
                    $(""#itemCategoryTable tr:last"").after(appendTxt);
                    // type = 2;
                   // BindComboData(""ddlItemCategory_"" + id + """", ""MPA.ACCESSID"", ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"", ""mplazaaccessories MPA left Join mtollxperttabletype MTTT on MTTT.TypeID = MPA.MTTICID and MTTT.MTTTID = MPA.ICTypeID"", ""MPA.Active=1 and MPA.isApproved=1 and MPA.ICTypeID!=3"");
                      BindComboData(""ddlItemCategory_"" + id + """", ""MPA.ACCESSID"", ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"",
                        ""mplazaaccessories MPA left Join mtollxperttabletype MTTT on MTTT.TypeID = MPA.MTTICID and MTTT.MTTTID = MPA.ICTypeID"",
                        ""MPA.Active=1 and M");
            // select2 is applied to the new dropdown by id right after its options are requested.
            // In the delete handler that follows, rowIdx is the clicked row's position in the
            // whole table, header included, and totalRow is the number of rows in that table.
            WriteLiteral(@"PA.isApproved=1 and MPA.ICTypeID!=3"", false, false, ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"");

                    //#endregion
                    $(""#ddlItemCategory_"" + id).select2();
                }
            }
        });
        //#endregion



        //#region Remove Accessories Details Row.-------------------------------------------------//
        $(document).on('click', '.del', function () {
            var rowIdx = this.parentElement.parentElement.rowIndex;
            var totalRow = this.parentElement.parentElement.parentElement.parentElement.rows.length;
            if (this.parentElement.parentElement.parentElement.parentElement.rows.length <= 2) {
                if (this.parentElement.parentElement.parentElement.parentElement.id == ""documentTable"") {
                    var ddl = $("".AccessoriesDDL"");
                    $(this).parent().parent().remove();
                    $(this).attr('class', 'fa fa-trash-o add');
                    var ");
            // When a table has at most a header and one row, only the hardware table
            // (documentTable) acts: its row is replaced by a fresh one built from the first
            // .AccessoriesDDL markup with the suffix _1. In the item-category table that last row
            // cannot be deleted, because nothing happens for any other table id.
            WriteLiteral(@"appendTxt = `<tr> <td>` + ddl[0].outerHTML + `</td> <td><input type=""text"" id=""txtQuantity_1"" name=""Quantity[]"" title=""Quantity"" autocomplete=""off"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td> <td><input type=""text"" name=""Asset[]"" id=""txtAsset_1"" title=""Asset No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td> <td><input type=""text"" name=""Serial[]"" id=""txtSerial_1"" autocomplete=""off"" title=""Serial No"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td> <td><input type=""text"" name=""Remarks[]"" autocomplete=""off"" title=""Remarks"" id=""txtRemarks_1"" style=""width:95%"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td> <td style=""width:7%""><i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add New""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i></td></tr>`;
                    $(""#documentTable ");
            // With more than one data row, any row that is not the last is simply removed.
            // Removing the last row works only in documentTable, where the plus and trash icons
            // are first copied onto the row above so that a row can still be added.
            WriteLiteral(@"tr:last"").after(appendTxt);
                }
            }
            else if (this.parentElement.parentElement.parentElement.parentElement.rows.length > 2) {
                if (rowIdx < totalRow - 1) {
                    $(this).parent().parent().remove();
                }
                else {
                    if (this.parentElement.parentElement.parentElement.parentElement.id == ""documentTable"") {
                        this.parentElement.parentElement.parentElement.parentElement.rows[this.parentElement.parentElement.parentElement.parentElement.rows.length - 2].lastElementChild.innerHTML = `<i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add New""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i>`;
                        $(this).parent().parent().remove();
                    }
                    //this.parentElement.parentElement.parentElement.parentElement.rows[this.parentElement.parentElement.parentElement.parentElement.rows.length - 2].lastElement");
            // SelectDdl records every selected value in isSelect. It then walks the controls in
            // the hardware table's cells and looks up accessList entries whose HDOPID equals the
            // value chosen in the changed dropdown.
            WriteLiteral(@"Child.innerHTML = `<i class=""fa fa-plus add"" aria-hidden=""true"" title=""Add New""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i>`;
                    //$(this).parent().parent().remove();
                }
            }
        });
        //#endregion


    });


    var isSelect = [];
    function SelectDdl(ddlId, event) {
        var filterArray = [];
        isSelect.push(ddlId.selectedOptions[0].value);
        $('table#documentTable td').children().each(function () {
            var nodeName = this.nodeName.toLowerCase();
            if (nodeName == ""select"") {
                if (this.selectedIndex != '0') {
                    var id = ddlId.selectedOptions[0].value;
                    //for (let i = 0; i < isSelect.length; i++) {
                    //    if (isSelect[i] == id) {
                    //        Message(""Already selected"", alert)
                    //    }
                    //}
                }
            }
            for (let i = ");
            // When matches exist, the first one fills the row's fields. The row and its inputs are
            // found through the numeric suffix of the dropdown's id: ddlItemCategory_3 gives "3",
            // which selects table row 3 and #txtQuantity_3, #txtAsset_3 and so on. Quantity is
            // filled from OPQTY, and Asset from AssetNo.
            WriteLiteral(@"0; i < accessList.length; i++) {
                if (accessList[i].HDOPID == id) {
                    filterArray.push(accessList[i]);
                }
            }
            if (filterArray.length != 0) {
                if (nodeName == ""input"") {
                    if (this.name.toLowerCase() == 'quantity[]') {
                        //$(this).val(filterArray[0].OPQTY);
                        $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtQuantity_"" + ddlId.id.split(""_"")[1] + """")).val(filterArray[0].OPQTY);
                    }
                    else if (this.name.toLowerCase() == 'asset[]') {
                        // $(this).val(filterArray[0].AssetNo);
                        $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtAsset_"" + ddlId.id.split(""_"")[1] + """")).val(filterArray[0].AssetNo);
                    }
                    else if (this.name.toLowerCase() == 'serial[]') {
                        //  $(this).");
            // Serial and remarks are filled from SerialNo and Remarks of the same first match.
            // When nothing matches, the else branch clears quantity, asset, serial and remarks in
            // that row, so choosing an item with no stored opening data blanks the fields.
            WriteLiteral(@"val(filterArray[0].SerialNo);
                        $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtSerial_"" + ddlId.id.split(""_"")[1] + """")).val(filterArray[0].SerialNo);
                    }
                    else if (this.name.toLowerCase() == 'remarks[]') {
                        //$(this).val(filterArray[0].Remarks);
                        $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtRemarks_"" + ddlId.id.split(""_"")[1] + """")).val(filterArray[0].Remarks);
                    }
                }
            }
            else {
                $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtQuantity_"" + ddlId.id.split(""_"")[1] + """")).val("""");
                $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtAsset_"" + ddlId.id.split(""_"")[1] + """")).val("""");
                $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtSerial_"" + ddlId.id.spli");
            // BindHardware posts the lane id with async:false, which blocks the page until the
            // response is handled. The lane change handler relies on this, since it sets type
            // straight after the call. The loader is shown before the request, and on success
            // divGridView is emptied before the hardware table is built as one string.
            WriteLiteral(@"t(""_"")[1] + """")).val("""");
                $(""#documentTable"").find(""tr:eq("" + ddlId.id.split(""_"")[1] + "")"").find($(""#txtRemarks_"" + ddlId.id.split(""_"")[1] + """")).val("""");
            }
        });
    }



    //For binding the Lane Hardware Details
    function BindHardware(laneId) {
        $.ajax({
            type: 'POST',
            url: ""/Inventry/OpeningQuantity/GetHardwareDetail/"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'laneId': laneId }),
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (result) {

                //#region Bind Hardware Details ---------------------------------------------.

                $(""#divGridView"")[0].innerHTML = """";
                var table = `<button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"" style=""width: 208% !important;"">Hardware Details <span style=""color:re");
            // Header row of the hardware table. The checkboxes in the Purchase Date and
            // Installation Date headers call PCheckbox and ICheckbox, which copy the last date
            // entered into every row.
            WriteLiteral(@"d;""></span></button>
                <div id=""document"" class=""w3-container"" style="" border-top:none;"">
                <table id=""documentTable"">
                    <tbody>
                        <tr>
                            <td></td>
                            <td style=""width:35%"">Hardware</td>
                            <td>Quantity</td>
                            <td>Asset No</td>
                            <td>Serial No</td>
                            <td>Make</td>
                            <td>Model</td>
                            <td>Purchase Date  <input type='checkbox' title=""Click checkbox to fill all Purchase Date(s)"" onclick=""PCheckbox(this)"" style='float: right;' ></td>
                            <td>Installation Date <input type='checkbox' title=""Click checkbox to fill all Installation Date(s)"" onclick=""ICheckbox(this)"" style='float: right;'></td>
                            <td>MRP</td>
                            <td style=""width:44%"">Remarks</td>
              ");
            // Each hardware row gets a checkbox hardwareCheckedBox_(i+1), checked by default.
            // Because table row 0 is the header, SaveDetails can read the checkbox for table row n
            // as hardwareCheckedBox_n and skip unticked rows. The hardware input's id is the
            // LaneConfigID that SaveDetails sends as ID, and an OPQTY of 0 is shown as 1 in the
            // disabled quantity field.
            WriteLiteral(@"              <td></td>
                        </tr>`;
                for (var i = 0; i < result.HardwareType.length; i++) {
                    table = table + `<tr>

                            <td><input style=""padding:-1px; width: 34px; height: 12px;"" align='left' type=""checkbox"" id=""hardwareCheckedBox_`+ (i + 1) + `"" name="""" value="" "" checked ></td>
                            <td><input style="""" type=""text"" name=""Hardware[]"" title=""Hardware""  id=""` + htmlEncode(result.HardwareType[i].LaneConfigID) + `"" value=""` + htmlEncode(result.HardwareType[i].Description) + `"" disabled/></td>
                            <td><input type=""text"" name=""Quantity[]"" title=""Quantity"" disabled value=""` + htmlEncode(result.HardwareType[i].OPQTY == 0 ? 1 : result.HardwareType[i].OPQTY) + `"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                            <td><input type=""text"" name=""Asset[]"" title=""Asset No"" autocomplete=""off"" value=""` + htmlEncode(result.HardwareType[i].AssetNo == null ?");
            // Every server value is passed through htmlEncode before it goes into an attribute, so
            // quotes or angle brackets in stored text cannot end the value early. Null asset,
            // serial, make and model become empty strings.
            WriteLiteral(@" """" : result.HardwareType[i].AssetNo) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                            <td><input type=""text"" name=""Serial[]"" title=""Serial No"" autocomplete=""off"" value=""` + htmlEncode(result.HardwareType[i].SerialNo == null ? """" : result.HardwareType[i].SerialNo) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                            <td><input type=""text"" name=""Make[]"" title=""Make"" autocomplete=""off"" value=""` + htmlEncode(result.HardwareType[i].Make == null ? """" : result.HardwareType[i].Make) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                            <td><input type=""text"" name=""Model[]"" title=""Model"" autocomplete=""off"" value=""` + htmlEncode(result.HardwareType[i].Model == null ? """" : result.HardwareType[i].Model) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                            <td><input type=""date"" title=""Purchase Date""");
            // Dates come back with a time part, and split("T")[0] keeps only the part before it,
            // so "yyyy-mm-ddThh:mm:ss" becomes the "yyyy-mm-dd" a date input accepts. onblur
            // records the last date left in a column, for the fill-all checkboxes to copy. Inputs
            // per row are, by index: checkbox 0, hardware 1, quantity 2, asset 3, serial 4, make
            // 5, model 6, purchase 7, installation 8, MRP 9, remarks 10, which is the order
            // SaveDetails and IsValidControl use.
            WriteLiteral(@" onblur=""showPurchaseBox(this)"" value=""` + htmlEncode(result.HardwareType[i].PurchaseDate == null ? """" : result.HardwareType[i].PurchaseDate.split(""T"")[0]) + `"" /></td>
                            <td><input type=""date"" title=""Installation Date"" onblur=""showInstallationBox(this)"" value=""` + htmlEncode(result.HardwareType[i].InstallationDate == null ? """" : result.HardwareType[i].InstallationDate.split(""T"")[0]) + `"" /></td>
                            <td><input type=""text"" name=""MRP[]"" title=""MRP"" value=""` + htmlEncode(result.HardwareType[i].MRP == null ? """" : result.HardwareType[i].MRP) + `"" maxlength=""10"" onkeypress=""validNum(this,'Only numeric allowed.',event)"" /></td>
                            <td><input type=""text"" name=""Remarks[]"" title=""Remarks"" autocomplete=""off"" value=""` + htmlEncode(result.HardwareType[i].Remarks == null ? """" : result.HardwareType[i].Remarks) + `"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                        </tr>`;
                }

                //f");
            WriteLiteral(@"or (var i = 0; i < result.AccessType.length; i++) {
                //    table = table + `<tr>
                //            <td><input type=""text"" name=""tst_`+ result.AccessType[i].ACCESSID + `_26"" title=""Hardware"" disabled id=""` + result.AccessType[i].ACCESSID + `"" value=""` + result.AccessType[i].Description + `"" /></td>
                //            <td><input type=""text"" name=""Quantity[]"" title=""Quantity"" disabled value=""` + (result.AccessType[i].OPQTY == 0 ? 1 : result.AccessType[i].OPQTY) + `"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                //            <td><input type=""text"" name=""Asset[]"" title=""Asset No"" autocomplete=""off"" value=""` + (result.AccessType[i].AssetNo == null ? """" : result.AccessType[i].AssetNo) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //            <td><input type=""text"" name=""Serial[]"" title=""Serial No"" autocomplete=""off"" value=""` + (result.Ac");
            WriteLiteral(@"cessType[i].SerialNo == null ? """" : result.AccessType[i].SerialNo) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //            <td><input type=""text"" name=""Make[]"" title=""Make"" autocomplete=""off"" value=""` + (result.HardwareType[i].Make == null ? """" : result.HardwareType[i].Make) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //            <td><input type=""text"" name=""Model[]"" title=""Model"" autocomplete=""off"" value=""` + (result.HardwareType[i].Model == null ? """" : result.HardwareType[i].Model) + `"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                //            <td><input type=""text"" name=""Remarks[]"" title=""Remarks"" autocomplete=""off"" value=""` + (result.AccessType[i].Remarks == null ? """" : result.AccessType[i].Remarks) + `"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                //        <");
            // After the hardware table is closed and appended, the item-category section is built.
            // A non-empty AccessType list produces a table of already stored items, and an empty
            // list produces one blank row for new entry.
            WriteLiteral(@"/tr>`;
                //}

                table = table + `</tbody></table></div>`;
                $(""#divGridView"").append(table);

                //#endregion


                //#region Bind Plaza Item Category Details---------------------------------------------.
                var table1 = """";
                //For existing items
                if (result.AccessType.length > 0) {
                    table1 = ` <button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"" style=""width: 208% !important;"">Plaza Item Category Details <span style=""color:red;""></span></button>
                <div id=""document"" class=""w3-container"" style=""border:solid 1px grey; border-top:none;width: 208% !important;"">
                    <table id=""itemCategoryTable"">
                        <tbody>
                            <tr>
                                <td></td>
                                <td>Item Category <span style=""color:red;"">*</span></td>
                      ");
            // Among stored rows, only the last one gets a plus icon and none get a trash icon. New
            // rows are therefore added below the stored ones, and stored rows cannot be deleted
            // from here.
            WriteLiteral(@"          <td>Quantity <span style=""color:red;"">*</span></td>
                                <td>Asset No</td>
                                <td>Serial No</td>
                                <td>Make</td>
                                <td>Model</td>
                                <td>Purchase Date</td>
                                <td>Installation Date</td>
                                <td>MRP</td>
                                <td>Remarks</td>
                            </tr>`;

                    for (var i = 0; i < result.AccessType.length; i++) {
                        table1 = table1 + `<tr>`;

                        if (i == result.AccessType.length - 1) {
                            table1 = table1 + `<td style=""width:7%""><i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add""></i></td>`;
                        }
                        else {
                            table1 = table1 + `<td style=""width:7%""></td>`;
                        }
          ");
            // Every field in a stored row is disabled. IsValidControl and SaveDetails test that
            // disabled state to skip these rows, so only rows added after them are checked and
            // posted. A stored row has an extra ItemCategory text input at index 0 and no select,
            // so its input indexes run one higher than in new rows.
            WriteLiteral(@"              


                        table1 = table1 + `<td><input type=""text"" disabled value=""` + htmlEncode(result.AccessType[i].Description == null ? """" : result.AccessType[i].Description) + `"" name=""ItemCategory[]"" id=""txtItemCategory_1"" autocomplete=""off"" title=""Item Category"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                                <td><input type=""text"" disabled value=""` + htmlEncode(result.AccessType[i].OPQTY == 0 ? 1 : result.AccessType[i].OPQTY) + `"" name=""Quantity[]"" id=""txtQuantity_1"" autocomplete=""off"" title=""Quantity"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                                <td><input type=""text"" disabled name=""Asset[]"" value=""` + htmlEncode(result.AccessType[i].AssetNo == null ? """" : result.AccessType[i].AssetNo) + `"" id=""txtAsset_1"" title=""Asset No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
");
            // Serial, make and model for stored rows, each null-checked and encoded the same way
            // as above.
            WriteLiteral(@"                                <td><input type=""text"" disabled name=""Serial[]"" id=""txtSerial_1"" value=""` + htmlEncode(result.AccessType[i].SerialNo == null ? """" : result.AccessType[i].SerialNo) + `"" title=""Serial No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""text"" disabled name=""Make[]"" id=""txtMake_1"" value=""` + htmlEncode(result.AccessType[i].Make == null ? """" : result.AccessType[i].Make) + `"" title=""Make"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""text"" disabled name=""Model[]"" id=""txtModel_1"" value=""` + htmlEncode(result.AccessType[i].Model == null ? """" : result.AccessType[i].Model) + `"" title=""Model"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""date"" disabled name=""PurchaseDate[]"" value=""` + htmlEncode(result.AccessType[i].Pur");
            // Stored purchase and installation dates are cut to their date part, and MRP and
            // remarks are encoded. The whole row stays disabled.
            WriteLiteral(@"chaseDate == null ? """" : result.AccessType[i].PurchaseDate.split(""T"")[0]) + `"" id=""txtPurchaseDate_1"" title=""Purchase Date"" /></td>
                                <td><input type=""date"" disabled name=""InstallationDate[]"" value=""` + htmlEncode(result.AccessType[i].InstallationDate == null ? """" : result.AccessType[i].InstallationDate.split(""T"")[0]) + `"" id=""txtInstallationDate_1"" title=""Installation Date"" /></td>
                                <td><input type=""text"" disabled name=""MRP[]"" title=""MRP"" value=""` + htmlEncode(result.AccessType[i].MRP == null ? """" : result.AccessType[i].MRP) + `"" maxlength=""10"" onkeypress=""validNum(this,'Only numeric allowed.',event)"" /></td>
                                <td><input type=""text"" disabled name=""Remarks[]"" id=""txtRemarks_1"" value=""` + htmlEncode(result.AccessType[i].Remarks == null ? """" : result.AccessType[i].Remarks) + `"" title=""Remarks"" autocomplete=""off"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                            </tr> `;
");
            // When the lane has no stored item categories, the else branch builds one editable row
            // with plus and trash icons and an ItemCategory dropdown, and re-enables Save.
            WriteLiteral(@"                    }
                    table1 = table1 + `</tbody></table></div>`;
                   // $(""#btnSave"").attr(""disabled"", true);
                }

                //For new items
                else {
                    table1 = ` <button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"" style=""width: 208% !important;"">Plaza Item Category Details <span style=""color:red;""></span></button>
                <div id=""document"" class=""w3-container"" style=""border:solid 1px grey; border-top:none;width: 208% !important;"">
                    <table id=""itemCategoryTable"">
                        <tbody>
                            <tr>
                                <td></td>
                                <td>Item Category <span style=""color:red;"">*</span></td>
                                <td>Quantity <span style=""color:red;"">*</span></td>
                                <td>Asset No</td>
                                <td>Serial No</td>
             ");
            // Header of the blank item-category table, with the same columns as the stored-items
            // version, so the index rules in SaveDetails hold for both.
            WriteLiteral(@"                   <td>Make</td>
                                <td>Model</td>
                                <td>Purchase Date</td>
                                <td>Installation Date</td>
                                <td>MRP</td>
                                <td>Remarks</td>
                            </tr>`;

                    table1 = table1 + `<tr>
                                <td style=""width:7%""><i class=""fa fa-plus addDocument"" aria-hidden=""true"" title=""Add""></i><i class=""fa fa-trash del"" aria-hidden=""true"" title=""Remove""></i></td>
                                <td><select id=""ddlItemCategory"" <select id=""ddlItemCategory"" style=""width:175px;height:32px""><option>-SELECT-</option</select>
                                 onchange=""SelectDdl(this,event)"" name=""ddlItemCategory[]""
                                class=""ItemCategoryDDL"" multiple=""multiple"" title=""Item Category"" > </select> </td>
                                <td><input type=""text"" name=""Quantity[]"" id=""txtQu");
            // The blank row's inputs use the suffix _1, which SelectDdl and the add handler use to
            // locate them.
            WriteLiteral(@"antity_1"" autocomplete=""off"" title=""Quantity"" onkeyup=""ValidateMaxLenth(this,0,1000)"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                                <td><input type=""text"" name=""Asset[]"" id=""txtAsset_1"" title=""Asset No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""text"" name=""Serial[]"" id=""txtSerial_1"" title=""Serial No"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""text"" name=""Make[]"" id=""txtMake_1"" title=""Make"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""text"" name=""Model[]"" id=""txtModel_1"" title=""Model"" autocomplete=""off"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"" /></td>
                                <td><input type=""date""");
            // Purchase and installation dates, MRP and remarks complete the blank row in the
            // column order SaveDetails expects.
            WriteLiteral(@" name=""PurchaseDate[]"" id=""txtPurchaseDate_1"" title=""Purchase Date"" /></td>
                                <td><input type=""date"" name=""InstallationDate[]"" id=""txtInstallationDate_1"" title=""Installation Date"" /></td>
                                <td><input type=""text"" name=""MRP[]"" title=""MRP"" id=""txtMrp_1"" autocomplete=""off"" maxlength=""10"" onkeypress=""validNum(this,'Only numeric allowed.',event)"" /></td>
                                <td><input type=""text"" name=""Remarks[]"" id=""txtRemarks_1"" title=""Remarks"" autocomplete=""off"" onkeypress=""ValidateAddress(this,'Special characters not allowed except ()+-;:.,/',event)"" /></td>
                            </tr>`;

                    table1 = table1 + `</tbody></table></div>`;
                    $(""#btnSave"").attr(""disabled"", false);
                }

              $(""#divOtherDetails"").append(table1);

                $(""#ddlItemCategory"").select2();
                // BindComboData(""ddlItemCategory"", ""MPA.ACCESSID"", ""CONCAT(MTTT.Description,\");
            // The item-category table is appended before select2 and BindComboData run, because
            // both look up #ddlItemCategory in the document. Errors are ignored and complete hides
            // the loader whatever the outcome. The quantity blur handler compares the text with 1
            // numerically, so "3" > 1 is true; it then hides the single serial box, shows the
            // popup button and opens the popup.
            WriteLiteral(@"""- \"", MPA.Description) as Description"", ""mplazaaccessories MPA left Join mtollxperttabletype MTTT on MTTT.TypeID = MPA.MTTICID and MTTT.MTTTID = MPA.ICTypeID"", ""MPA.Active=1 and MPA.isApproved=1 and MPA.ICTypeID!=3"");
                BindComboData(""ddlItemCategory"", ""MPA.ACCESSID"", ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"",
                    ""mplazaaccessories MPA left Join mtollxperttabletype MTTT on MTTT.TypeID = MPA.MTTICID and MTTT.MTTTID = MPA.ICTypeID"",
                    ""MPA.Active=1 and MPA.isApproved=1 and MPA.ICTypeID!=3 "", false, false, ""CONCAT(MTTT.Description,\""- \"", MPA.Description) as Description"");
                //#endregion

            },
            error: function (data) { },
            complete: function () { $(""#loader"").hide(); }
        });// end ajax
    }



    $(""#txtQuantity"").blur(function () {
        var receivedval = $(""#txtQuantity"").val();
        if (receivedval > 1) {
            $(""#SerialNumberPopUp"").show();
            ");
            // For a quantity of 1, empty or 0, the single serial box is shown and focused instead.
            // The fill-all section keeps install1 as the last purchase date left, and when the
            // header box is ticked, PCheckbox copies it into the inputs titled Purchase Date, once
            // for each row of documentTable.
            WriteLiteral(@"$(""#SerialNumberList"").hide();
            openPopup();
        }
        else {
            $(""#SerialNumberPopUp"").hide();
            $(""#SerialNumberList"").show();
            $(""#txtSerial"").focus();
        }
    });


    //#region Fill all dates---------------------------------------------.

    let install1 = '';
    function showPurchaseBox(v) {

        install1 = v.value;
        console.log(v.value);
    }
    function PCheckbox(va) {
        if (va.checked == true) {
            let rowCount = $('#documentTable tr');
            for (let i = 0; i < rowCount.length; i++) {
                $(""input[title='Purchase Date']"")[i].value = install1;
            }
        }
        else {
            let rowCount = $('#documentTable tr');
            for (let i = 0; i < rowCount.length; i++) {
                $(""input[title='Purchase Date']"")[i].value = 'dd/mm/yyyy';
            }
        }
    }

    let install = '';
    function showInstallationBox(v) {

        in");
            // install holds the last installation date left, and ICheckbox copies it the same way
            // PCheckbox does. Unticking either box writes 'dd/mm/yyyy', which a date input does
            // not accept as a value, so the fields end up empty.
            WriteLiteral(@"stall = v.value;
        console.log(v.value);
    }

    function ICheckbox(va) {
        console.log(va);
        if (va.checked == true) {
            let rowCount = $('#documentTable tr');
            for (let i = 0; i < rowCount.length; i++) {
                $(""input[title='Installation Date']"")[i].value = install;
            }
        }
        else {
            let rowCount = $('#documentTable tr');
            for (let i = 0; i < rowCount.length; i++) {
                $(""input[title='Installation Date']"")[i].value = 'dd/mm/yyyy';
            }
        }
    }

    //#endregion



    //For required field Validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlType"", ""Equipment type required"");

        if ($(""#ddlType"").val().split(""-"")[0] == ""2"") {
            if (status == true) {
                if (status == true) status = RequiredDropdown(""ddlLane"", ""Lane required"");
            }
        ");
            // IsValidControl chains checks through status, and each one runs only while status is
            // still true, so the first failure's message is the one shown. Type 2 needs a lane.
            // Type 4 needs an item and a quantity, and with a quantity above 1 (unless Save reads
            // "Update") every txtseriallist_i from 0 to quantity−1 must hold more than spaces. The
            // first blank box is focused and false is returned.
            WriteLiteral(@"}
        else if ($(""#ddlType"").val().split(""-"")[0] == ""4"") {
            if (status == true) status = RequiredDropdown(""ddlAccessories"", ""Plaza Item required"");
            if (status == true) status = RequiredValue(""txtQuantity"", ""Quantity required"");
            var opQty = $(""#txtQuantity"").val();
            if (opQty > 1) {
                if ($("".btnSave"").text() != ""Update"") {
                    for (var i = 0; i < opQty; i++) {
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
            if (opQty == 1) {
                if (status == true) status = Requ");
            // With a quantity of exactly 1, the single serial box must be filled and must not be
            // spaces only.
            WriteLiteral(@"iredValue(""txtSerial"", ""Serial no required"");
                if (status == true) {
                    if ($(""#txtSerial"").val().trim() == """") {
                        Message(""Serial Number should not accept only space"", alert);
                        $(""#txtSerial"").focus();
                        status = false;
                        return status;
                    }
                }
            }
            // if (status == true) status = RequiredValue(""txtAssestno"", ""Assest no required"");
            if (status == true) {

                if (opQty > 1) {
                    var btn = 0;
                    var GetIdval = $(""#idvalue"").val();
                    if (GetIdval == 0) {
                        $(""#btnSerial"").click(function () {
                            btn = 1;
                        });

                        if (btn == 0) {
                            for (var i = 0; i < opQty; i++) {
                                var tt = $(""#txtseriallist_"" + i)");
            // When idvalue is "0", each popup serial box from 0 to quantity−1 is checked again,
            // and the function returns false at the first empty one.
            WriteLiteral(@".val();
                                var status = true;
                                if (tt == """" || tt == undefined || tt == null) {
                                    Message(""Please fill all serial no"");
                                    $(""#txtseriallist_"" + i).focus()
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
                            for (var i = 0; i < opQty; i++) {
                                var tt = $(""#txtseriallist_"" + i).val();
                                var status = true;
                                if (tt == """" || tt == undefined || tt == null) {
                                    Message(""Ple");
            // With a non-zero idvalue and a Save label other than "Update", the same all-filled
            // rule applies to the popup boxes.
            WriteLiteral(@"ase fill all serial no"");
                                    $(""#txtseriallist_"" + i).focus()
                                    status = false;
                                    return status;
                                }
                            }
                        }
                        if (tst != 0) {
                            for (var i = 0; i < opQty; i++) {
                                var tt = $(""#txtseriallist_"" + i).val();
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

            if ");
            // For new entries with a quantity above 1, all popup serials are collected and must be
            // distinct. For example ["A1","B2","A1"] makes checkIfArrayIsUnique return false, and
            // "Serial no can not be same" is shown.
            WriteLiteral(@"(status == true) {
                if ($("".btnSave"").text() != ""Update"") {
                    if (opQty > 1) {
                        var serial = [];
                        for (var i = 0; i < opQty; i++) {
                            var tt = $(""#txtseriallist_"" + i).val();
                            serial.push(tt);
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
        }

        if (status == true) {
            if ($(""#ddlType"").val().split(""-"")[0] == ""2"") {
                var rowCount = $('#documentTable tr');
                for (let i = 1; i < rowCount.length; i++) {
                    let te");
            // For lane hardware, each data row (from index 1, past the header) compares input 7
            // (purchase) with input 8 (installation) as strings. Zero-padded yyyy-mm-dd strings
            // sort in date order. An empty installation date after a filled purchase date fails,
            // while an empty purchase date passes. The focus index is i−1 because the header row
            // holds no date inputs. Next, each item-category dropdown's value is collected so that
            // the same item cannot be chosen twice.
            WriteLiteral(@"xtBoxId = $(""input"", rowCount[i]);
                    if ((textBoxId[7].value) > (textBoxId[8].value)) {
                        Message(""Installation Date should be greater than Purchase Date"", alert);
                        $(""input[title='Installation Date']"")[i - 1].focus();
                        status = false;
                        return status;
                    }
                }

                var rowsCount = $('#itemCategoryTable tr');
                var arraycount = [];
                var flag = true;
                for (var i = 1; i < rowsCount.length; i++) {
                    var ddlId = $(""select"", rowsCount[i]);
                    for (var j = 0; j < arraycount.length; j++) {
                        if (arraycount[j] == ddlId[0].selectedOptions[0].value) {
                            Message(ddlId[0].selectedOptions[0].text + "" not allowed multiple time"", alert);
                            $(""select"", rowsCount[i])[0].focus();
                            fla");
            // Rows without a select, such as stored item-category rows and the header, are skipped
            // by continue. Otherwise the selected value is added to arraycount, and a later row
            // with the same value fails with "<item> not allowed multiple time".
            WriteLiteral(@"g = false;
                            status = false;
                            return status;
                        }
                    }
                    if (flag == true) {
                        if (ddlId[0] == undefined) {
                            continue;
                        } else {
                            arraycount.push(ddlId[0].selectedOptions[0].value);
                        }
                    }

                }

            }
        }

        if (status == true) {
            if ($(""#ddlType"").val().split(""-"")[0] == ""2"") {
                var today = new Date();
                var curDate = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + (('0' + today.getDate()).slice(-2));

                var rowCount = $('#documentTable tr');
                for (let i = 1; i < rowCount.length; i++) {
                    let textBoxId = $(""input"", rowCount[i]);
                    if ((textBoxId[7].value) > curDate) {
     ");
            // Today's date is built with the same zero padding, so plain string comparison can
            // flag any date in the hardware rows that lies after today.
            WriteLiteral(@"                   Message(""Installation Date should be less than Current Date"", alert);
                        $(""input[title='Installation Date']"")[i - 1].focus();
                        status = false;
                        return status;
                    }
                }

                for (let i = 1; i < rowCount.length; i++) {
                    let textBoxId = $(""input"", rowCount[i]);
                    if ((textBoxId[8].value) > curDate) {
                        Message(""Purchase Date should be less than Current Date"", alert);
                        $(""input[title='Purchase Date']"")[i - 1].focus();
                        status = false;
                        return status;
                    }
                }

            }
        }

        if (status == true) {
            if ($(""#ddlType"").val().split(""-"")[0] == ""2"") {
                var today = new Date();
                var curDate = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-");
            // For item-category rows, only rows whose input 1 is enabled are checked, which
            // excludes stored rows. In new rows inputs 5 and 6 are purchase and installation
            // dates, and a purchase date later than the installation date fails.
            WriteLiteral(@"2) + '-' + (('0' + today.getDate()).slice(-2));

                var rowCount = $('#itemCategoryTable tr');

                for (let i = 1; i < rowCount.length; i++) {
                    let textBoxId = $(""input"", rowCount[i]);
                    if (textBoxId[1].disabled != true) {
                        if ((textBoxId[5].value) > (textBoxId[6].value)) {
                            Message(""Installation Date should be greater than Purchase Date"", alert);
                            //$(""input[title='Installation Date']"")[i].focus();
                            status = false;
                            return status;
                        }
                    }
                    
                }

                for (let i = 1; i < rowCount.length; i++) {
                    let textBoxId = $(""input"", rowCount[i]);
                    if (textBoxId[1].disabled != true) {
                        if ((textBoxId[5].value) > curDate) {
                            Message(""Install");
            // The same enabled new rows must also have purchase and installation dates no later
            // than today. If every check passes, status is still true when it is returned.
            WriteLiteral(@"ation Date should be less than Current Date"", alert);
                            // $(""input[title='Installation Date']"")[i].focus();
                            status = false;
                            return status;
                        }
                    }
                }

                for (let i = 1; i < rowCount.length; i++) {
                    let textBoxId = $(""input"", rowCount[i]);
                    if (textBoxId[1].disabled != true) {
                        if ((textBoxId[6].value) > curDate) {
                            Message(""Purchase Date should be less than Current Date"", alert);
                            // $(""input[title='Purchase Date']"")[i].focus();
                            status = false;
                            return status;
                        }
                    }
                }

            }
        }

        return status;
    }




    //Function for Save Dtl.
    function SaveDetails() {

        var infoJson ");
            // SaveDetails builds infoJson as an array of single-quoted object strings, not
            // objects, and later sends the array through JSON.stringify, so the server receives a
            // JSON array of strings. For type 1, only hardware rows whose tick box
            // hardwareCheckedBox_i is checked are collected.
            WriteLiteral(@"= [];
        var rowCount = $('#documentTable tr');
        //- get Hardware details.
        if (type == 1) {
            for (var i = 1; i < rowCount.length; i++) {
                var textBoxId = $(""input"", rowCount[i]);
                if ($(""#hardwareCheckedBox_"" + i)[0].checked) {
                    if (textBoxId[1].name.split(""_"")[1] == ""tst"") {
                        var id = parseInt(i) + 1;
                        infoJson.push(""{'ID':"" + textBoxId[1].name.split(""_"")[1] + "",'LaneID':"" + $(""#ddlLane"").val() + "",'MTTTIDHT':"" + $(""#ddlType"").val().split(""-"")[1] + "",'HTypeID':"" + 4 + "",'OPQTY':'"" + textBoxId[2].value + ""','AssetNo':'"" + textBoxId[3].value + ""','SerialNo':'"" + textBoxId[4].value + ""','Make':'"" + textBoxId[5].value + ""','Model':'"" + textBoxId[6].value + ""', 'PurchaseDate':'"" + textBoxId[7].value + ""', 'InstallationDate':'"" + textBoxId[8].value + ""', 'MRP':'"" + (textBoxId[9].value == """" ? 0 : textBoxId[9].value) + ""', 'Remarks':'"" + textBoxId[10].value + ""','AccessID':'"" + text");
            // A hardware row sends the hardware input's id as ID, the lane, both parts of the
            // equipment-type value, inputs 2 to 10 as quantity through remarks, and 0 for an empty
            // MRP. Text is concatenated as it is, so a single quote typed into a field ends up
            // inside these quoted strings unescaped.
            WriteLiteral(@"BoxId[1].name.split(""_"")[1] + ""','LaneConfigID':'26' }"");
                    }
                    else {
                        infoJson.push(""{'ID':"" + textBoxId[1].id + "",'LaneID':"" + $(""#ddlLane"").val() + "",'MTTTIDHT':"" + $(""#ddlType"").val().split(""-"")[1] + "",'HTypeID':"" + $(""#ddlType"").val().split(""-"")[0] + "",'OPQTY':'"" + textBoxId[2].value + ""','AssetNo':'"" + textBoxId[3].value + ""','SerialNo':'"" + textBoxId[4].value + ""','Make':'"" + textBoxId[5].value + ""','Model':'"" + textBoxId[6].value + ""', 'PurchaseDate':'"" + textBoxId[7].value + ""', 'InstallationDate':'"" + textBoxId[8].value + ""', 'MRP':'"" + (textBoxId[9].value == """" ? 0 : textBoxId[9].value) + ""', 'Remarks':'"" + textBoxId[10].value + ""' }"");
                    }
                }
            } // end for loop.


            var rowsCount = $('#itemCategoryTable tr');
            for (var i = 1; i < rowsCount.length; i++) {
                var textBoxId = $(""input"", rowsCount[i]);
                if ($(""#"" + textBoxId[0].id).prop('d");
            // In the item-category table, rows whose first input is disabled (stored rows) are
            // skipped. A new row whose dropdown is not "0" is sent with MTTTIDHT 18 and HTypeID 4
            // and reads inputs 0 to 8 in column order. An empty quantity shows "Quantity Required"
            // and returns before any request is made, so nothing is saved.
            WriteLiteral(@"isabled') == true) {
                    continue;
                }

                var ddlId = $(""select"", rowsCount[i]);
                if (ddlId[0].selectedOptions[0].value != ""0"") {
                    if (textBoxId[0].value != """") {
                        infoJson.push(""{'ID':"" + ddlId[0].selectedOptions[0].value + "",'LaneID':"" + $(""#ddlLane"").val() + "",'MTTTIDHT':"" + 18 + "",'HTypeID':"" + 4 + "",'OPQTY':'"" + textBoxId[0].value + ""','AssetNo':'"" + textBoxId[1].value + ""','SerialNo':'"" + textBoxId[2].value + ""','Make':'"" + textBoxId[3].value + ""','Model':'"" + textBoxId[4].value + ""', 'PurchaseDate':'"" + textBoxId[5].value + ""', 'InstallationDate':'"" + textBoxId[6].value + ""', 'MRP':'"" + (textBoxId[7].value == """" ? 0 : textBoxId[7].value) + ""', 'Remarks':'"" + textBoxId[8].value + ""','AccessID':'"" + ddlId[0].selectedOptions[0].value + ""' }"");
                    }
                    else {
                        {
                            return Message(""Quantity Required"", alert);
      ");
            // For a plaza item, the popup serials from 0 to quantity−1 are joined, each followed
            // by a comma, so three boxes holding A, B and C give "A,B,C,".
            WriteLiteral(@"                  }
                    }
                }
            } // end for loop.


        }

        //- get Accessories details.
        else if (type == 2) {
            var row = $(""#txtQuantity"").val();
            var SerialNoArray = """";
            for (var rows = 0; rows < row; rows++) {
                var serialVal = $(""#txtseriallist_"" + rows).val();
                serialVal = serialVal + "","";
                SerialNoArray = SerialNoArray + serialVal;
            }


            var accessInfoJson = [];
            accessInfoJson.push(""{'ID':"" + $(""#ddlAccessories"").val() + "",'LaneID':"" + $(""#ddlLane"").val() + "",'MTTTIDHT':"" + $(""#ddlType"").val().split(""-"")[1] + "",'HTypeID':"" + $(""#ddlType"").val().split(""-"")[0] + "",'OPQTY':'"" + $(""#txtQuantity"").val() + ""','AssetNo':'"" + $(""#txtAssetNo"").val() + ""','SerialNo':'"" + ($(""#txtQuantity"").val() > 1 ? """" : $(""#txtSerial"").val()) + ""','Make':'"" + $(""#txtMake"").val() + ""','Model':'"" + $(""#txtModel"").val() + ""','Remarks':'"" + $");
            // The single-item record leaves SerialNo blank when the quantity is above 1, because
            // those serials travel in SerialList. The request is asynchronous, so SaveDetails
            // returns before the reply arrives, and the 1 or 0 returned inside success goes back
            // to jQuery, not to the Save click handler. A reply whose first element has status
            // "success" clears the form and hides every section.
            WriteLiteral(@"(""#txtRemarks"").val() + ""','PurchaseDate':'"" + $(""#txtPurchaseDate"").val() + ""','MRP':'"" + ($(""#txtMrp"").val() == """" ? 0 : $(""#txtMrp"").val()) + ""' }"");
        }
        $.ajax({
            type: 'POST',
            url: '/Inventry/OpeningQuantity/SaveDetails/',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'infoJson': JSON.stringify(infoJson), 'accessInfoJson': JSON.stringify(accessInfoJson), 'type': type, 'SerialList': SerialNoArray }),
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                $("".loader"").hide();
                if (Result[0].status == ""success"") {
                    $(""form"").trigger(""reset"");
                    Message(Result[0].Message, Result[0].status, 4500);
                    ClearTextBoxes(); TextBoxFocus(); $(""#txtStatus"").val(""0"");
                    $(""#ddlType"").val(0); $(""#ddlLane"").val(0); $(""#divLane"").hide();
  ");
            // After a successful save the tables and popup are cleared and the single serial box
            // comes back. Other replies show the server's message and keep the entered data. error
            // hides .loader and complete hides #loader, so both loader selectors are covered.
            WriteLiteral(@"                  $(""#divGridView"")[0].innerHTML = """"; $(""#divAccessoriesDtl"").hide(); $(""#SerialNumberPopUp"").hide();
                    $(""#SerialNumberList"").show(); $(""#divTransDtl"").hide(); $(""#divOtherDetails"")[0].innerHTML = """";
                    return 1;
                } else { Message(Result[0].Message, Result[0].status, 4500); TextBoxFocus(); return 0; }
            },
            error: function (data) {
                $("".loader"").hide();
            },
            complete: function () { $(""#loader"").hide(); }
        });
    }





    //Function for Reset page.
    $(""#btnReset"").on(""click"", function () {
        $(""#ddlType"").val(0);
        $(""#ddlLane"").val(0);
        $(""#divLane"").hide();
        $(""#divGridView"")[0].innerHTML = """";
        $(""#divAccessoriesDtl"").hide();
        ClearTextBoxes();
        $(""#SerialNumberPopUp"").hide();
        $(""#SerialNumberList"").show();
        $(""#divTransDtl"").empty();
        $(""#divTransDtl"").hide();
        $("".btn");
            // Reset also sets isReset so the next popup starts fresh. Choosing a plaza item calls
            // AccessList, which empties pp and posts the item id with async:false, so its results
            // are in place before anything else runs.
            WriteLiteral(@"Save"").attr(""disabled"", false);
        isReset = 1;
        $(""#txtQuantity"").val("""").attr(""disabled"", false);
        $(""#txtSerial"").val("""").attr(""disabled"", false);
        $(""#divOtherDetails"")[0].innerHTML = """";
    });



    // - Change the UI Layout according ddl.---------------------------------
    $(""#ddlAccessories"").on('change', function () {
        AccessList($(""#ddlAccessories"").val());
    });


    var isEdit = 0;
    //Function for Get Accessories Details on page.
    function AccessList(id) {
        pp = [];
        $.ajax({
            type: 'POST',
            url: ""/Inventry/OpeningQuantity/GetAccessDetail/"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'hId': id }),
            async: false,
            success: function (data) {
                if (data.length != 0) {
                    isEdit = 1;
                    $(""#txtQuantity"").val($.trim(data[0].OPQTY)).attr(""dis");
            // When stock already exists, isEdit becomes 1, the stored values are shown and the
            // quantity is locked. GetSerialNumber runs synchronously with the stored GrnNo, so pp
            // holds that receipt's serials before openPopup can show them. Any quantity other than
            // 1 switches to the popup button.
            WriteLiteral(@"abled"", true);
                    //$(""#txtSerial"").val($.trim(data[0].SerialNo));
                    $(""#txtAssetNo"").val($.trim(data[0].AssetNo));
                    $(""#txtRemarks"").val($.trim(data[0].Remarks));
                    $(""#txtMake"").val($.trim(data[0].Make));
                    $(""#txtModel"").val($.trim(data[0].Model));
                    $(""#txtMrp"").val($.trim(data[0].MRP));
                    $(""#txtPurchaseDate"").val($.trim(data[0].PurchaseDate).split(""T"")[0]);
                    GetSerialNumber($.trim(data[0].GrnNo));
                    var checkQty = $(""#txtQuantity"").val();
                    if (checkQty != 1) {
                        $(""#SerialNumberPopUp"").show();
                        $(""#SerialNumberList"").hide();
                    }
                    else {
                        $(""#txtSerial"").val($.trim(data[0].SerialNo)).attr(""disabled"", true);
                        $(""#SerialNumberPopUp"").hide();
                        $(""#SerialNumberList");
            // An existing item disables Save. Otherwise the quantity, serial, asset, remarks, make
            // and model fields are cleared and unlocked, Save is enabled, the purchase date is
            // reset to today and isEdit returns to 0.
            WriteLiteral(@""").show();
                    }
                    $("".btnSave"").attr(""disabled"", true);
                }
                else {
                    $(""#txtQuantity"").val("""").attr(""disabled"", false);
                    $(""#txtSerial"").val("""").attr(""disabled"", false);
                    $(""#txtAssetNo"").val("""");
                    $(""#txtRemarks"").val("""");
                    $(""#txtMake"").val("""");
                    $(""#txtModel"").val("""");
                    $(""#SerialNumberPopUp"").hide();
                    $(""#SerialNumberList"").show();
                    $("".btnSave"").attr(""disabled"", false);
                    var today = new Date();
                    document.getElementById(""txtPurchaseDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
                    isEdit = 0;
                }
            },
            error: function (data) { },
            complete: function () { }
        });// end aj");
            // GetSerialNumber appends each returned SerialNo to pp in response order. openPopup
            // reads pp[rows] by position, so the nth popup box shows the nth serial.
            WriteLiteral(@"ax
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
                    var result = data[i].SerialNo;
                    pp.push(result);
                }
            },
            error: function () {
            }
        });
    }



    var ibtn = 0;
    var isShow = 0;
    function openPopup() {
        if (isShow == 1) {
            $(""#divTransDtl"").empty();
            ibtn = 0;
        }

        if (isEdit == 0) {
            var test = $(""#txtQuantity"").val();
            var id = $(""#idvalue"").val();
            if (ibtn == 0 || isReset == 1 || isSave == 1) {
                ");
            // After a view-mode popup (isShow 1), openPopup empties the container and clears ibtn
            // so the edit popup is rebuilt. In edit mode a new set of boxes is built when ibtn is
            // 0 or isReset or isSave is 1; a quantity of "3" gives txtseriallist_0 to
            // txtseriallist_2. With idvalue "0" the boxes are editable; otherwise they are
            // disabled and filled from pp, with blanks where pp has no entry.
            WriteLiteral(@"var table = `</div><fieldset>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> Enter Serial No</legend> <div id=""serialid"">`;
                ibtn = 1;
                for (var rows = 0; rows < test; rows++) {

                    if (id == 0) {
                        table = table + ` <input type=""text"" autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
                    else {
                        table = table + ` <input type=""text"" disabled autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" value=""` + htmlEncode(pp[rows] == undefined ? """" : pp[rows]) + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
                    }
 ");
            // If #serialid holds fewer boxes than the quantity, the missing ones are added,
            // continuing the numbering. With 2 boxes and a quantity of 5, total is 3 and the boxes
            // _2, _3 and _4 are added.
            WriteLiteral(@"               }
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

                var total = (inputs.length * 1) - (test * 1);
                for (var rows = inputs.length; rows >= test; rows--) {
      ");
            // If there are more boxes than the quantity, ids are removed from the old count down
            // to the quantity. With 5 boxes and a quantity of 3, _5 (which does not exist), _4 and
            // _3 are removed. animate with 'toggle' switches the popup's visibility on each call
            // before the new markup is appended, and the first box is focused.
            WriteLiteral(@"              var itable = document.getElementById('serialid');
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
            isShow = 1 ? 0 : isShow;
            $(""#divTransDtl"").append(table);
            $(""#txtseriallist_0"").focus();
        }

        else {
            var test = $(""#txtQuantity"").val();
            var id = $(""#idvalue"").val();
            $(""#divTransDtl"").empty();
            var table = `</div><fieldset>
                <span class=""close"" onclick=""document.getElementById('divTransDtl').style.display='none'"" title=""Close"">&times;</span>
                <legend> View Serial No</l");
            // View mode always rebuilds read-only boxes from pp for the current quantity and sets
            // isShow so that the next edit-mode call starts from an empty container.
            WriteLiteral(@"egend> <div>`;
            for (var rows = 0; rows < test; rows++) {
                table = table + ` <input type=""text"" disabled autocomplete=""off"" maxlength=""45"" id=""txtseriallist_` + rows + `"" value=""` + htmlEncode(pp[rows] == undefined ? """" : pp[rows]) + `"" style=""width:150px;margin-right: 5px;margin-top: 5px;"" onkeypress=""ValidateSplChar(this,'Special characters not allowed',event)"">`;
            }
            isShow = 1;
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
           ");
            // Pressing Escape anywhere on the page hides the serial popup. checkIfArrayIsUnique
            // compares every pair of positions and returns false on the first equal pair.
            // htmlEncode turns null or undefined into "" and replaces & first so that the entities
            // added after it are not escaped again; a<"b" becomes a&lt;&quot;b&quot;.
            WriteLiteral(@" }
        });
    });


    function checkIfArrayIsUnique(myArray) {
        for (var i = 0; i < myArray.length; i++) {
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


    function htmlEncode(value) {
        return String(value == null ? """" : value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }



</script>

<style>

    .accordionuser {
        background-color: #2a3139;
        color: #fff;
        cursor: pointer;
        width: 100%;
        transition: 0.4s;
    }

    .divGeneralInformation {
        margin-bottom: 20px;
        overflow-y: scroll;
        height: 75%;
    }

    .accordionuser + div {
        margin-bottom: 20px;
        border-radius: 0 0 5px 5px;
    }

    .active, .accordionuser:hover {
        background-color: transparent !important;
    }

    .accordionuser:after {
 ");
            // When the same property is declared twice in one rule, the later declaration wins, so
            // the accordion header shows the ▼ arrow and the active state shows ▲. paneluser hides
            // its content by keeping max-height at 0.
            WriteLiteral(@"       content: '\002B';
        content: '\25BC';
        color: var(--q-green);
        font-weight: bold;
        margin-left: 5px;
        transition: transform 2.0s ease-out;
        transform: rotateX(180);
    }

    .active:after {
        content: '\2212';
        content: '\25B2';
    }

    .paneluser {
        padding: 0 0px;
        background-color: transparent;
        max-height: 0;
        overflow: hidden;
        transition: max-height 0.2s ease-out;
        margin-top: 10px;
    }

    /* tr td input[type=text], tr td input[type=button], tr td [type=number], optgroup {
        width: auto;
    }*/

    .line {
        border: groove 1px grey;
    }

    div .searchCityList {
        position: relative;
        z-index: 9999;
        background-color: transparent;
        border: solid 2px grey;
        color: white;
        padding: 10px 5px;
        border-radius: 0 5px 0 5px;
    }

    input[type=""text""]:disabled {
        background: #555;
   ");
            // Disabled text inputs, such as stored item-category rows and the hardware name and
            // quantity, get a dark background. The add icons are green and the trash icons red.
            WriteLiteral(@" }

    tr td .addDocument, tr td .add {
        color: #87b331;
    }

    tr td i {
        outline: outset 1px grey;
        outline-offset: 5px;
        cursor: pointer;
        margin: 2px 8px;
    }

        tr td i:hover {
            outline: inset 1px #87b331;
            outline-offset: 5px;
            cursor: pointer;
        }

    tr td .del {
        color: #f00;
    }

    .specialNote {
        position: relative;
        left: 0px;
        font-size: 11px;
        color: var(--q-warning);
        word-spacing: 1px;
        font-family: Oswald;
        letter-spacing: 1px;
    }

    #txtMobileNumber:before {
    }

    #divHO {
        position: absolute !important;
        left: 50% !important;
    }

    .close {
        cursor: pointer;
        position: absolute;
        right: 0%;
        padding: 12px 16px;
        transform: translate(0%, -50%);
        font-size: xxx-large
    }


    th {
        color: var(--q-green);
    }

  ");
            // The three #divTransDtl rules combine into one style, placing the serial popup
            // absolutely above other content at z-index 100 and half the page width.
            WriteLiteral(@"  tr {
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
        /// Injected by the framework when the page is activated and set only there, since the
        /// setter is private.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected for this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// View-component helper injected for this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper injected for this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper injected for this page, typed on the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
