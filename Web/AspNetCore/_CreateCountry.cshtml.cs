/*
 * Renders the add/edit country panel as fixed HTML and script text with no server-side data.
 * ExecuteAsync writes the markup in order: the ready handler, the header and layout buttons, the
 * field grid, the Save/Reset/Back buttons, and the functions that validate, save and load a
 * country. The hidden txtStatus field holds the country ID, and the class of divParameterDetail
 * holds the name, short name and ISD code from edit time. Both are written by DisplayEditData and
 * read by SaveCountryData to choose between insert and update and to decide on the duplicate
 * check. Edit mode makes the field blocks draggable, and SaveCountryLayout stores the resulting
 * form markup.
 */
#pragma checksum "/Areas/Admin/Views/Country/_CreateCountry.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "a6fedfc21036e7d3e7c3cdef74e39330f1d2aae7"
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
     
    #line 1 "/Areas/Admin/Views/_ViewImports.cshtml"
    
    #line 2 "/Areas/Admin/Views/_ViewImports.cshtml"
        
    #nullable enable

    #nullable restore
    #line 1 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 2 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 3 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 4 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 5 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 6 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 7 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 8 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 9 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 10 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 11 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 12 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 13 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 14 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 15 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    
    #line 17 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    using System.Net.Http;
    
    #line 18 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    using System.Net.Http.Headers;
    
    
    
    #line 32 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"
    using Microsoft.Extensions.Configuration;

#line default
#line hidden
    /// <summary>
    /// The checksum ties this page class to its Razor view. The page is typed as dynamic and never
    /// reads its model, so every field value is filled in and read by the browser scripts.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a6fedfc21036e7d3e7c3cdef74e39330f1d2aae7", @"/Areas/Admin/Views/Country/_CreateCountry.cshtml")]
    public class Areas_Admin_Views_Country__CreateCountry : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the view as a sequence of literal chunks plus a few empty attributes. Nothing is
        /// awaited, so the method completes synchronously, and the output order is exactly the
        /// order of the calls below.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 19 "/Areas/Admin/Views/Country/_CreateCountry.cshtml"

            // On document ready the page asks for the stored "Country" layout, sets the save mode
            // and fills ddlCurrencyType through BindDDL. It then attaches keypress filters to the
            // name, short name, ISD code and currency image boxes. The filters run per key press,
            // so pasted text skips them and is only checked later by IsValidControl.
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        GetUILayout(""Country"");
        FormSaveMode();
        BindDDL(""ddlCurrencyType"", ""master"", 15);
        $(""#txtCountryName"").blur(function () {
           
        });

        $(""#txtCountryName"").keypress(function (event) {
            validName(""txtCountryName"", ""Only characters allowed"", event);
        });
        $(""#txtCode"").keypress(function (e) {
            validIsdCode(""txtCode"", ""Only numeric values are allowed except +"", e);
        });
        $(""#txtShortName"").keypress(function (e) {
            validName(""txtShortName"", ""Only characters allowed"", e);
        });
        $(""#txtCurrencyImage"").keypress(function (event) {
            validateCurrencyImg(""txtCurrencyImage"", ""Only characters are allowed except -"", event);
        });

      

        //validation added for Currency Image.
        function validateCurrencyImg(elementName, errMessage, event) ");
            // validateCurrencyImg blocks any key whose code is not an ASCII letter (65–90,
            // 97–122), a space, a hyphen (45), Enter (13), backspace (8), tab (9), shift (16) or
            // 0. Example: typing "fa-eur" passes, while "1" (code 49) is blocked and shows the
            // message. Save runs SaveCountryData only when IsValidControl returns true. The layout
            // button saves the current markup first and then reloads the layout, so the reload
            // reflects what was just stored.
            WriteLiteral(@"{
            // $(""#"" + elementName).keypress(function (event) {
            var inputValue = event.which;
            if (!(inputValue >= 65 && inputValue <= 90) && !(inputValue >= 97 && inputValue <= 122) && (inputValue != 32 && inputValue != 0) && (inputValue != 8 && inputValue != 9 && inputValue != 16) && (inputValue != 45) && (inputValue != 13)) {
                event.preventDefault();
                Message(errMessage, '', 2000);
                $(""#"" + elementName).focus();
            }
        }

        $("".btnSave"").on(""click"", function () {

            if (IsValidControl() == true) {
                SaveCountryData();
            }
            //DefaultStatus();
        });

        $(""#btnUpdateUI"").on(""click"", function () {
            $('.draghere').draggable({ cancle: 'div' });
            SaveCountryLayout();
            GetUILayout(""Country"");
        });

        //for image icon show on UI
        $(""#txtCurrencyImage"").keyup(function () {
            var numb");
            // On each key release the preview icon's class becomes "fa " plus the typed text.
            // Example: "fa-eur" gives class "fa fa-eur", so the Font Awesome glyph shows in the
            // preview box as the user types.
            WriteLiteral(@" = """";
            var str = $(""#txtCurrencyImage"").val();
            numb = $(""#image"").attr(""class"", ""fa "" + str);
            $(""#image"").val(numb);
        });

    });
</script>

<div class=""heading"">
    <div id=""divParameterDetail"" class=""0""></div>
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form method=""post"" id=""CountryForm2""");
            // The offsets locate the attribute in the view, and a value count of 0 writes class=""
            // with nothing inside.
            BeginWriteAttribute("class", " class=\"", 2424, "\"", 2432, 0);
            EndWriteAttribute();
            // Header with the layout controls: btnUpdateUI saves the layout, btnEditUI enters drag
            // mode, and btnResetUI starts hidden and reloads the page once shown.
            // divParameterDetail starts with class "0", which SaveCountryData treats as "no edit
            // snapshot".
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Country</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit btnEditUI fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/Country"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents             ----------------------------->
<div id=""showUIModal""></div>
<!-------------------------------------------------------- -->
<div class=""row"">
");
            // divMessage and lblMessage form the message area next to the main form, and the main
            // form CountryForm opens here.
            WriteLiteral(@"    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" asp-controller=""Country"" asp-action=""Create"" id=""CountryForm""");
            // Gives CountryForm the same empty class attribute as CountryForm2.
            BeginWriteAttribute("class", " class=\"", 3742, "\"", 3750, 0);
            EndWriteAttribute();
            // txtStatus starts at "0", which SaveCountryData reads as a new country (operation 1).
            // DisplayEditData replaces it with the row ID, which switches the save to an update
            // (operation 2). The numbered rows and cells (1–4, 101–403) are the drop slots that
            // the drag layout moves field blocks between.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""CountryMaster""></div>

            <div class=""w3-row"" id=""1"">
                <div class=""w3-third"" id=""101"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblCountryName"" id=""Country"">
                                <div class=""w3-col s4"">
                                    <label>Country Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCountryName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtCountryName"" maxlength=""50"" class=""txtCountryName"" required autocomplete=""off"" pattern=""^[a-zA-Z]+$"" a");
            // The first row holds Country Name in cell 101, with empty drop slots 102 and 103. The
            // other rows repeat this three-slot pattern, so a field block can be dragged into any
            // empty cell.
            WriteLiteral(@"utofocus />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""102"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""103"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""2"">
                <div class=""w3-third"" id=""201"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblShortName"" id=""Country"">
                                <div c");
            // Short Name is limited to 10 characters by maxlength. IsValidControl also requires it
            // to be no longer than the country name, through ShortNameValidate.
            WriteLiteral(@"lass=""w3-col s4"">
                                    <label>Short Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblShortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <input type=""text"" id=""txtShortName"" maxlength=""10"" class=""txtShortName"" autocomplete=""off"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""202"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""203"">
                        <div class=""dropher");
            // ISD Code sits in row 3. maxlength 3 means a value with a leading plus can hold at
            // most two digits, for example "+91".
            WriteLiteral(@"e"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""3"">
                <div class=""w3-third"" id=""301"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere lblCode"" id=""Country"">
                                <div class=""w3-col s4"">
                                    <label>ISD Code</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8  "">
                                    <input type=""text"" id=""txtCode"" maxlength=""3"" class=""txtCode"" autocomplete=""off"" required />
                                </div>
                            </div>
                        </");
            // The currency row that follows has no row or cell ids, unlike rows 1 to 4.
            WriteLiteral(@"div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""302"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"">
                    <div id=""303"">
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
                            <div class=""draghere CurrencyType"">
                                <div class=""w3-col s4"">
                                    <label>Currency Type</label>
                                    <span class=""editIcon ");
            // ddlCurrencyType starts with only "-Select-" until BindDDL fills it. SaveCountryData
            // sends whatever value it holds as CurrencyID without quotes.
            WriteLiteral(@" fa fa-edit"" id=""CurrencyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCurrencyType"">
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
                            <div class=""draghere CurrencyImage"">
                                <div class=""w3-col s4"">
                                    <label>Currency Image</label>
                                    <span class=""editIcon  fa fa-edit"" id=""CurrencyImage"" onclick=""ShowModel(this)""></span>
                                </div>
                                <di");
            // The currency image text box (up to 100 characters) drives the large preview icon in
            // the third cell through the keyup handler. An empty value is saved as the text
            // "NULL".
            WriteLiteral(@"v class=""w3-col s8"">
                                    <input type=""text"" id=""txtCurrencyImage"" maxlength=""100"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                Image Icon
                                <div style=""border:ridge 1px;height:90px; width:100px;position:relative;z-index:999;left:120px;top:-25px;"">
                                    <i id=""image"" style=""height:100px; font-size:90px; width:100px;top:0px;left:0px;position:relative""></i>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"" id=""4"">
                <div class=""w");
            // Status radios share the name "status" and carry values 1 (Active, checked by
            // default) and 0 (InActive). SaveCountryData and DisplayEditData find the button by
            // that name and value.
            WriteLiteral(@"3-third"" id=""401"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"" id=""Class"">
                                <div class=""w3-col s4 "">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8 "">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div id=""402"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
         ");
            // The form closes here, so the Save, Reset and Back buttons that follow are outside
            // CountryForm.
            WriteLiteral(@"       <div class=""w3-third"">
                    <div id=""403"">
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <br />

        </form>
        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnSave"" class=""btnSave """);
            // The Save button is type "button", so clicking it never submits the form. Saving
            // happens only through the .btnSave click handler.
            BeginWriteAttribute("title", " title=\"", 12531, "\"", 12539, 0);
            EndWriteAttribute();
            // Reset starts the action row's second button, and DisplayEditData hides it in edit
            // mode.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm """);
            // Writes an empty title attribute on the Reset button.
            BeginWriteAttribute("title", " title=\"", 12668, "\"", 12676, 0);
            EndWriteAttribute();
            // Back to list reloads the current page rather than navigating away. SaveCountryLayout
            // takes CountryForm's inner HTML and removes the draggable classes and the drop-zone
            // border style that edit mode added. It then turns every double quote into "~" before
            // passing the text to SaveUILayout with 1, so the stored markup matches the plain
            // layout.
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
                    <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                </div>
            </div>
        </div>
    </div>

</div>

<script type=""text/javascript"">
    //save layout
    function SaveCountryLayout() {
        var htmlData = $(""#CountryForm"").html();
        htmlData = htmlData.replace(/class=""draghere ui-draggable ui-draggable-handle""/g, ""class='draghere'"");
        htmlData = htmlData.replace(/style=""border: 1px solid rgb(136, 136, 136); display: block;""/g, ""style=''"");
        htmlData = htmlData.replace(/""/g, ""~"");
        var jsonData = htmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#CountryForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
    ");
            // Edit mode swaps Save and Reset for the layout buttons and outlines every drop zone.
            // It forces hidden and empty cells to display so fields can be dropped there, and it
            // shows the edit icons that open ShowModel.
            WriteLiteral(@"    $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(function () {
            $(this).parent().parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            $(this).parent().css(""display"", ""block"");
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"", ""block"");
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
        if (status == true) status = RequiredValue(""txtCountryName"", ""Country name required"", this);
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtCountryName"", ");
            // IsValidControl runs each check only while status is still true, so the first failing
            // check shows its message and the rest are skipped. The order decides which message
            // the user sees. Currency image is only checked for being all spaces, so it may be
            // left empty.
            WriteLiteral(@"""Country name cannot contain only spaces.""); //added 27-08-2024
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortName"", ""Short name cannot contain only spaces."");//added 27-08-2024
        if (status == true) status = ShortNameValidate(""txtCountryName"", ""txtShortName"", ""Short name should be less than or equal to country name"");
        if (status == true) status = RequiredValue(""txtCode"", ""ISD code  required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtCode"", ""ISD code cannot contain only spaces."");//added 27-08-2024
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtCurrencyImage"", ""Currency Image cannot contain only spaces."");//added 27-08-2024


        if (status == true) status = validateIfscCode(""txtCode"", ""Invalid ISD code"");
        if (status == true) status = ValidateNotOnlySplChar(""txtCode"", ""Invalid ISD code"");

        if (");
            // The zero check runs last. Because it uses loose comparison, any code whose numeric
            // value is 0 is rejected. Example: "000" or "+0" both equal 0 and fail, while "+91"
            // passes.
            WriteLiteral(@"status == true) {
            var code = $(""#txtCode"").val();
            if ($(""#txtCode"").val() != """") {
                if (code == 0) {
                    Message(""ISD Code can not be 0"", ""Alert"");
                    $(""#txtCode"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveCountryData() {
        try {
            var status;
            var jsonData = """";
            var checkDupli = true;
            var countryId = $(""#txtStatus"").val();
            var countryName = $(""#txtCountryName"").val().replace(/\s+/g, ' ').trim();
            var shortName = $(""#txtShortName"").val().replace(/\s+/g, ' ').trim();
            var isdCode = $(""#txtCode"").val().replace(/\s+/g, ' ').trim();
            var currencyId = $(""#ddlCurrencyType"").val();
            var imageName = ($(""#txtCurrencyImage"").val() == """") ? ""NULL"" : $");
            // Empty spaces inside the name, short name and code were already collapsed to single
            // spaces and trimmed. operationType is 1 only while txtStatus still reads "0". In the
            // update case, parameters holds the edit-time name, short name and code. A class of
            // "0" splits to ["0"], which loosely equals "0", so the duplicate check stays on for
            // new records. When all three values match the snapshot, checkDupli becomes false and
            // unchanged records skip the duplicate check.
            WriteLiteral(@"(""#txtCurrencyImage"").val();
            var status = $(""input[name='status']:checked"").val();
            var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
            // when changes make on ui then check for duplicate in database.
            var operationType = ($(""#txtStatus"").val() != ""0"" || $(""#txtStatus"").val() != 0) ? 2 : 1;
            var parameters = $(""#divParameterDetail"").attr(""class"").split(""_"");
            switch (operationType) {
                case 1: { jsonData = ""{'ID':"" + countryId + "",'CountryName':'"" + esc(countryName) + ""','ShortName':'"" + esc(shortName) + ""','ISDCode':'"" + isdCode + ""','CurrencyID':"" + currencyId + "",'CurrencyImage':'"" + esc(imageName) + ""','Active':'"" + status + ""' }""; break; }
                case 2: {
                    if (parameters != ""0"") {
                        if (parameters[0].trim() == countryName.trim() && parameters[1].trim() == shortName.trim() && parameters[2].trim() == isdCode.trim()) { checkDupli = false }
                    }
                    jsonData = ""{'CountryName':'"" + esc(countryName) + ""','ShortName':'""");
            // The snapshot in "countryOldData" is read here and removed after a successful update,
            // so it is used once. Change history is written only when the result is "success" and the operation
            // is an update. A successful save clears the icon and resets every form on the page.
            // Errors thrown anywhere in the function are shown through Message.
            WriteLiteral(@" + esc(shortName) + ""','Active':'"" + status + ""','ID':"" + countryId + "",'ISDCode':'"" + isdCode + ""', 'CurrencyID':"" + currencyId + "", 'CurrencyImage':'"" + esc(imageName) + ""' }"";
                    oldcountryData = localStorage.getItem('countryOldData');
                    break;
                }
            }
            var isSuccess = SaveUpdateData(jsonData, operationType, ""/Admin/Country/SaveUpdateCountry"", checkDupli, false, false);
            if (isSuccess == ""success"" && operationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldcountryData, countryId); localStorage.removeItem('countryOldData'); }
            if (isSuccess == ""success"") {
                $(""#image"").attr(""class"", "" "");
                $(""form"").trigger(""reset""); TextBoxFocus();
            }
        }
        catch (e) {
            Message(e, ""alert"", 2000);
        }

    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayE");
            // DisplayEditData loads a grid row into the form. It stores name_short_code in
            // divParameterDetail's class, writes the row ID into txtStatus, and fills each field.
            // When CurrencyImage is "NULL", the text box is left untouched, though the preview
            // still gets class "fa NULL".
            WriteLiteral(@"ditData(editRow) {
        try {
            $(""#divParameterDetail"").attr(""class"", editRow.CountryName + ""_"" + editRow.ShortName + ""_"" + editRow.ISDCode);
            $(""#txtCountryName input[type=text]"").focus();
            $(""#txtCountryName"").focus();
            localStorage.item = JSON.stringify({ ""CountryName"": editRow.CountryName });
            $(""#txtStatus"").val($.trim(editRow.ID));
            $(""#txtCountryName"").val(editRow.CountryName);
            $(""#txtShortName"").val($.trim(editRow.ShortName));
            $(""#txtCode"").val($.trim(editRow.ISDCode));
            $(""#ddlCurrencyType"").val($.trim(editRow.CurrencyID));
            $(""#image"").attr(""class"", ""fa "" + $.trim(editRow.CurrencyImage));  //For Image Icon show
            (editRow.CurrencyImage == ""NULL"") ? $(""#txtCurrencyImage"").val() : $(""#txtCurrencyImage"").val($.trim(editRow.CurrencyImage));
            //$(""#txtCurrencyImage"").val($.trim(editRow.CurrencyImage));          //For Image text
            $(""input[name='st");
            // It then checks the radio matching editRow.Active, relabels Save as Update and
            // changes the heading. It keeps the full row in localStorage as "countryOldData" for
            // SaveCountryData's change history. Any error here is swallowed, so a partly filled
            // form gives no message.
            WriteLiteral(@"atus'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
            $("".btnSave"").text(""Update"");
            $(""#btnBack"").show();
            $(""#btnCancelForm"").hide();
            $("".HeadTitle"").html(""<strong>Edit Country</strong>"");
            GetCurrentPageNameEdit();
            localStorage.setItem(""countryOldData"", JSON.stringify(editRow));


        } catch (e) { }
    }
    $(""#btnUpdate"").on(""click"", function () { UpdateModelValue(); $("".w3-modal"").fadeOut(100); });








    function validIsdCodeLocal(elementName, errMessage, event) {
        var inputValue = String.fromCharCode(event.which);
        var currentValue = $(""#"" + elementName).val();

        // Allow digits, '+', backspace, delete, and arrow keys
        if (event.which >= 48 && event.which <= 57 || event.which === 43 ||
            event.which === 8 || event.which === 46 || event.which === 37 || event.which === 39) {

            // Check the length and content
            if (currentValue.len");
            // validIsdCodeLocal first lets through only digits, plus (43) and codes 8, 46, 37 and
            // 39, and blocks every other key with errMessage. Among allowed keys it requires a
            // plus as the first character and refuses a second plus at length 1. It blocks any key
            // once the box already has 4 characters.
            WriteLiteral(@"gth === 0 && inputValue !== '+') {
                // Must start with '+'
                event.preventDefault();
                Message(""ISD Code Start With +"", '', 2000);
                $(""#"" + elementName).focus();
            } else if (currentValue.length == 1 && inputValue == '+') {
                // Allow '+' at the start
                event.preventDefault();
                Message(""Allow '+' at the start"", '', 2000);
                $(""#"" + elementName).focus();
                return; // Allow the '+' character
            } else if (currentValue.length >= 4) {
                // Prevent any input beyond 4 characters
                event.preventDefault();
                Message(""Only 3 Digits Are Allowed"", '', 2000);
                $(""#"" + elementName).focus();
            } else if (currentValue.length == 1 && inputValue !== '+' && (currentValue.charAt(0) !== '+')) {

                event.preventDefault();
                Message(""Only 3 Digits Are Allowed"", '', 2000);
");
            // Past the first character, value plus key must match a plus followed by at most three
            // digits. Example: "+91" plus "1" gives "+911" and is allowed, while "+91" plus "+"
            // fails. validateIfscCode accepts values with no plus, and otherwise needs exactly one
            // plus at index 0. Example: "+91" passes, while "9+1" and "++9" fail.
            WriteLiteral(@"                $(""#"" + elementName).focus();
            } else if (currentValue.length > 1 && !/^\+\d{0,3}$/.test(currentValue + inputValue)) {
                // Only allow digits after '+'
                event.preventDefault();

                Message(""Only one + allow"", '', 2000);
                $(""#"" + elementName).focus();
            }

        } else {
            event.preventDefault();
            Message(errMessage, '', 2000);
            $(""#"" + elementName).focus();
        }
    }

    function validateIfscCode(elementName) {
        var currentValue = $(""#"" + elementName).val();
        if (currentValue.includes('+')) {
            if (currentValue.indexOf('+') != 0) {
                Message(""Invalid ISD code"", '', 2000);
                $(""#"" + elementName).focus();
                return false;
            }
            else {
                const count = currentValue.split('+').length - 1;
                if (count > 1) {
                    Message(""Invalid ");
            // A failing code shows its own fixed message and moves focus back to the box, and
            // validateIfscCode ignores the message IsValidControl passes in. The script block
            // closes here, ending the page output.
            WriteLiteral("ISD code\", \'\', 2000);\r\n                    $(\"#\" + elementName).focus();\r\n                    return false;\r\n                } else {\r\n                    return true;\r\n                }\r\n            }\r\n        }\r\n        else {\r\n            return true;\r\n        }\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Razor fills in the injected helper properties on page activation, before ExecuteAsync
        /// runs. This view's markup and scripts use none of them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
