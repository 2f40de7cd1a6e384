/*
 * Renders the admin "Add New State" page as one Razor page whose ExecuteAsync writes markup,
 * jQuery script and CSS to the response in order. In the browser, the ready handler loads the
 * saved layout and binds the country list. Picking a country fills a small state-list popup. Save
 * runs the IsValidControl chain, then SaveStateData builds a single-quoted payload and passes it
 * to SaveUpdateData for /Admin/State/SaveUpdateState. DisplayEditData fills the fields for an edit
 * and stores the original row in localStorage, which SaveStateData reads back. Edit-layout mode
 * makes fields draggable, and SaveStateLayout serializes the rearranged form for SaveUILayout.
 */
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
    /// <summary>
    /// Ties this page class to the view path shown and to a SHA1 checksum of that view's source.
    /// The Razor hosting layer uses this pairing to match the class to its .cshtml file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c2043528e3f518037c9b19115ff087d84e5b741f", @"/Areas/Admin/Views/State/_SaveState.cshtml")]
    public class Areas_Admin_Views_State__SaveState : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom as literal chunks plus a few empty attributes. There is no
        /// await anywhere, so the task completes synchronously. The dynamic model is never read, so
        /// output is the same for every request.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The ready handler wires every control after the DOM exists. Save is gated on
            // IsValidControl returning true, so SaveStateData never runs with a missing or blank
            // required field. The country change handler fetches states only for ids above 0, so
            // the "-select-" entry with value 0 never triggers a lookup.
            WriteLiteral("\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        GetUILayout(\"State\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlCountryName\", \"Country\");\r\n\r\n        $(\"#ddlCountryName\").on(\"change\", function () {\r\n            var id = $(\"#ddlCountryName\").val();\r\n            if (id > 0) {\r\n                BindDDL(\"ddlStateName\", \"state\", id, true);\r\n            } else { $(\"#ddlStateName\"); $(\"#ddlStateName\").val(0); }\r\n        });\r\n        // BindDropDown(\"ddlCountryName\", \"/Admin/State\", [\"StateID\", \"Description\"]);\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveStateData(2);\r\n                } else {\r\n                    SaveStateData(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            $('.draghere').draggable({ cancle:");
            // Update-layout saves the current positions first and only then calls
            // GetUILayout("State") to redraw from the stored layout. The keypress filters call
            // validName on the name and code boxes and validNumber on the GST box, so rejected
            // keys are handled before they reach the inputs.
            WriteLiteral(@" 'div' });
            SaveStateLayout();
            GetUILayout(""State"");
        });

        $(""#txtStateName"").on(""keypress"", function (event) {
            validName(""txtStateName"", ""Only characters allowed"", event);
        });
        $(""#txtstateCode"").on(""keypress"", function (event) {
            validName(""txtstateCode"", ""Only characters allowed"", event);
        });
        $(""#txtGstCode"").keypress(function (e) {
            validNumber(""txtGstCode"", ""Only numeric values are allowed"", e);
        });

        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlCountryName"").on('change', function () {
            $(""#ddlStateName option[value='0']"").remove();
            var ddlValue = $(""#ddlCountryName"").val();
            if (ddlValue != ""0"") {
                $(""#txtStateName"").css(""width"", ""212px"");
                $(""#getState"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getState"").hide()");
            // A second change handler on ddlCountryName runs after the first, in binding order. It
            // removes the value-0 option from ddlStateName. For a real country it narrows
            // txtStateName from 220px to 212px to make room for the eye icon. For "0" it hides the
            // icon and the popup and restores 220px.
            WriteLiteral(@";
                $(""#divStateDtl"").hide();
                $(""#txtStateName"").css(""width"", ""220px"");  
            }
        });

        $(""#getState"").click(function () {
            $(""#divStateDtl"").show();
        });
        // -----------------------end----------------------------

        $(""#formActionButton"").click(function () {
            $(""#divStateDtl"").hide();
            $(""#getState"").hide();
        });

    });

    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divStateDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });

</script>
<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""StateForm2""");
            // Opens the layout toolbar form StateForm2. With zero attribute values, the prefix and
            // suffix are written back to back, so the element gets class="".
            BeginWriteAttribute("class", " class=\"", 3004, "\"", 3012, 0);
            EndWriteAttribute();
            // The heading holds three layout icons. btnResetUI starts hidden and btnEditUI starts
            // visible; the edit-mode handler swaps them. The back link returns to /Admin/State
            // without saving anything.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New State</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit btnEditUI fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/State\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!----------------- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!-------------------------------------------------------------->\r\n<div class=\"row\">");
            // divMessage and lblMessage form the alert box, and its × calls Hide(). The form that
            // follows is never submitted; its values are read field by field in SaveStateData.
            WriteLiteral(@"
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post""");
            // asp-controller and asp-action are written as plain empty attributes, so the browser
            // receives them literally with no values.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4262, "\"", 4279, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 4280, "\"", 4293, 0);
            EndWriteAttribute();
            // StateForm's inner HTML is exactly what SaveStateLayout serializes. Any markup added
            // inside this form becomes part of the saved layout.
            WriteLiteral(" id=\"StateForm\"");
            BeginWriteAttribute("class", " class=\"", 4309, "\"", 4317, 0);
            EndWriteAttribute();
            // txtStatus holds the record id, defaulting to 0 for a new state. DisplayEditData
            // writes EditRow.ID into it, and SaveStateData sends it as 'ID' in an update payload.
            // Each draghere block is a movable field, and each empty draghere is a free slot it
            // can be dropped into.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""StateMaster""></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere cname"" id=""State"">
                                <div class=""w3-col s4"">
                                    <label>Country Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""cname"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCountryName"">
                                        <option value=""0"">-select-</option>
                                        <option value=""1"">INDI");
            // These static country options are what the list holds until BindDDL runs for
            // "Country" on ready. Value 0 is the placeholder that RequiredDropdown and both change
            // handlers treat as "nothing chosen".
            WriteLiteral(@"A</option>
                                    </select>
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
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere sName""");
            // The State Name block is written with an empty id.
            BeginWriteAttribute("id", " id=\"", 6317, "\"", 6322, 0);
            EndWriteAttribute();
            // txtStateName is capped at 50 characters. The eye icon starts hidden and is shown
            // only after a non-zero country is picked. Clicking it opens divStateDtl, and Escape
            // or a click on formActionButton closes it.
            WriteLiteral(">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>State Name</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"sName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtStateName\" maxlength=\"50\" required />\r\n                                    <i id=\"getState\" hidden style=\"cursor:pointer; color:#ec9108;\" title=\"Click to view selected country state list\">\r\n                                        <span class=\"fa fa-eye\"></span>\r\n                                    </i>\r\n                                    <div id=\"divStateDtl\" class=\"InformationWindow\" style=\"display:none\">\r\n                                        <span style=\"float:right; color:red; margin-top:-17px;\">* Press Esc to close</span>\r\n                                        <label>State Na");
            // ddlStateName is a three-row list box that starts empty. BindDDL fills it with the
            // chosen country's states so the user can see existing names before typing a new one.
            WriteLiteral(@"me</label>
                                        <select id=""ddlStateName"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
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
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere stateCode"">
                                <div class=""w3-col s4"">
                                    <label>State Code</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""stateCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtstateCode"" maxlength=""2"" required />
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
                <div clas");
            // txtstateCode and txtGstCode are each limited to two characters by maxlength. Their
            // content is also checked by the keypress filters and by IsValidControl.
            WriteLiteral(@"s=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere GstCode"">
                                <div class=""w3-col s4"">
                                    <label>GST Code</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""GstCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtGstCode"" maxlength=""2"" required />
                                </div>
                            </div>
    ");
            // The Status field is draggable like the others but has no edit icon or required
            // marker. A value is always present because one radio starts checked.
            WriteLiteral(@"                    </div>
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
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"" id=""Class"">
                                <div class=""w3-col s4 "">
                                    <label>Status</label>
                                </div>
                       ");
            // The checked radio's value, 1 for Active or 0 for InActive, is read in SaveStateData
            // and sent quoted, for example 'Active':'1'. DisplayEditData selects the radio whose
            // value equals EditRow.Active.
            WriteLiteral(@"         <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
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

        </form>
        <div class=""w3-row"">
            <div class=""w3-");
            // formActionButton starts empty. The ready handler binds a click on it that hides the
            // state popup and the eye icon.
            WriteLiteral(@"third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                     <div id=""formActionButton""></div>
                </div>
            </div>
        </div>
    </div>

</div>




<script type=""text/javascript"">

    function SaveStateLayout() {
        var HtmlData = $(""#StateForm"").html();
        HtmlData = HtmlData.replace(/class=""draghere ui-draggable ui-draggable-handle""/g, ""class='draghere'"");
        HtmlData = HtmlData.replace(/style=""border: 1px solid rgb(136, 136, 136); display: block;""/g, ""style=''"");
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#StateForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
     ");
            // Entering edit mode hides Save and Cancel so data cannot be saved while fields are
            // being moved. It gives each .drophere a 1px #888 border and display:block, and shows
            // empty slots as drop targets. The browser serializes that border as rgb(136, 136,
            // 136), which is the exact text SaveStateLayout strips. The reset icon reloads the
            // page, dropping any unsaved moves.
            WriteLiteral(@"   $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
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
        if (status == true) status = RequiredDropdown(""ddlCountryName"", ""Country name  required"");
        if (status == true) status = Required");
            // Each check runs only while status is still true, so at most one message appears: the
            // first failing rule in this order. Presence checks come before the whitespace-only
            // checks.
            WriteLiteral(@"Value(""txtStateName"", ""State name required"");
        if (status == true) status = RequiredValue(""txtstateCode"", ""State code required"");
        if (status == true) status = RequiredValue(""txtGstCode"", ""GST code required"");
        if (status == true) status = ShortNameValidate(""txtStateName"", ""txtstateCode"", ""Short name should be less than or equal to state code"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtStateName"", ""State Name cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtstateCode"", ""State Code cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtGstCode"", ""GST Code cannot contain only spaces."");

        if (status == true) {
            var code = $(""#txtGstCode"").val();
            if ($(""#txtGstCode"").val() != """") {
                if (code == 0) {
                    Message(""Gst code can not be 0"", ""Alert"");
                    $(""#txtGstCode"").focus();
  ");
            // The GST zero test uses loose equality, so "0" and "00" both convert to 0 and are
            // rejected, while "07" passes. The outer != "" guard is needed because an empty string
            // also compares equal to 0.
            WriteLiteral(@"                  status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function SaveStateData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var stateId = $(""#txtStatus"").val();
        var countryID = $(""#ddlCountryName"").val();
        var stateName = $(""#txtStateName"").val().replace(/\s+/g, ' ').trim();
        var stateCode = $(""#txtstateCode"").val().replace(/\s+/g, ' ').trim();
        var GstCode = $(""#txtGstCode"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        // when changes make on ui then check for duplicate in database.

        switch (OperationType) {
            case 1: { jsonData = ""{'CountryID':"" + countryID + "",'StateName':'"" + esc(stateName) + ""','StateCode':'"" + esc(stateCode) + ""','GSTCode':'"" + GstCode + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
");
            // On update the duplicate check is skipped only when the name (ignoring case and outer
            // spaces) and the GST code both equal what DisplayEditData stored in
            // localStorage.item. stateOldData is read here and removed after a successful update, so
            // a later edit never reuses it.
            WriteLiteral(@"                if (JSON.parse(localStorage.item).StateName != undefined && JSON.parse(localStorage.item).GSTCode != undefined) {
                    if (JSON.parse(localStorage.item).StateName.toUpperCase().trim() == stateName.toUpperCase().trim() && JSON.parse(localStorage.item).GSTCode == GstCode) { checkDupli = false }
                }               
                jsonData = ""{'StateName':'"" + esc(stateName) + ""','StateCode':'"" + esc(stateCode) + ""', 'GSTCode':'"" + GstCode + ""' ,'Active':'"" + status + ""','CountryID':"" + countryID + "",'ID':"" + stateId + ""}"";
                oldstateData = localStorage.getItem('stateOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/State/SaveUpdateState"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldstateData, stateId); localStorage.removeItem('stateOldData'); }
        if (isSuccess == """);
            // After any successful save, every form on the page is reset and focus returns via
            // TextBoxFocus. A failed save leaves the entered values in place for correction.
            // Inside SaveStateData, runs of whitespace collapse to one space before trimming, so "
            // Tamil   Nadu " becomes "Tamil Nadu". esc doubles backslashes before escaping quotes,
            // so O'Neil becomes O\'Neil and the inserted backslash is not doubled again. countryID
            // and ID are inserted unquoted as numbers. In SaveStateLayout, the class and style
            // replacements must run before double quotes become "~", because both patterns contain
            // double quotes. After that, < and > become ( and ).
            WriteLiteral(@"success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(EditRow) {
        BindDDL(""ddlCountryName"", ""country"");
        localStorage.item = """";
        localStorage.item = JSON.stringify({ ""StateName"": EditRow.StateName, ""GSTCode"": EditRow.GSTCode });
        $(""#txtStatus"").val($.trim(EditRow.ID));
        $(""#ddlCountryName"").val(EditRow.CountryID);
        $(""#txtStateName"").val($.trim(EditRow.StateName));
        $(""#txtstateCode"").val($.trim(EditRow.StateCode));
        $(""#txtGstCode"").val($.trim(EditRow.GSTCode));
        $(""input[name='status'][value='"" + EditRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        //$("".HeadTitle"").html(""<strong>Edit State</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""");
            // The CSS places divStateDtl absolutely at 20% width with z-index 100, so the popup
            // floats over neighbouring fields instead of pushing them down. The scrollbar rules
            // style the state list inside it in WebKit browsers. In DisplayEditData, stateOldData
            // receives the whole EditRow, while localStorage.item keeps only StateName and GSTCode
            // for the duplicate-skip comparison.
            WriteLiteral("stateOldData\", JSON.stringify(EditRow));\r\n    }\r\n\r\n</script>\r\n\r\n<style>\r\n\r\n    #divStateDtl {\r\n        margin-top: -94px;\r\n        padding: 15px;\r\n        padding-top: 18px;\r\n        padding-right: 10px;\r\n        border: 0px groove #3c6f82;\r\n        box-shadow: 0px 0px 0px 0px var(--q-green);\r\n        border-radius: 0px 20px 0px 20px;\r\n        left: 630px;\r\n        border-width: 3px;\r\n    }\r\n\r\n    #divStateDtl {\r\n        animation-direction: reverse;\r\n    }\r\n\r\n    #divStateDtl {\r\n        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);\r\n        min-height: 120px;\r\n        width: 20%;\r\n        position: absolute;\r\n        z-index: 100;\r\n    }\r\n\r\n    /* width */\r\n    #divStateDtl ::-webkit-scrollbar {\r\n        width: 15px;\r\n    }\r\n\r\n    /* Track */\r\n    #divStateDtl ::-webkit-scrollbar-track {\r\n        box-shadow: inset 0 0 5px #e0d011;\r\n        border-radius: 8px;\r\n    }\r\n\r\n    /* Handle */\r\n    #divStateDtl ::-webkit-scrollbar-thumb {\r\n        background: black;\r\n   ");
            // Closes the style block, which ends the page output.
            WriteLiteral("     border-radius: 8px;\r\n    }\r\n</style>\r\n\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each property marked RazorInject is set by the Razor view activator when the page is
        /// created. The private setters keep the rest of the page from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to the page's dynamic model. It is available to page code, but the markup
        /// written by ExecuteAsync never calls it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
