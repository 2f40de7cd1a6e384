/*
 * Renders the add or edit form for pass parameters, with scripts that validate it, save it and let
 * the user rearrange its fields. On document ready the script loads the saved layout, fills the
 * pass type dropdown, and attaches the save handler, the keypress filters and the layout buttons.
 * The hidden txtStatus holds "0" for a new record, or the row ID once DisplayEditData has filled
 * the form. SaveUpdatePassParameters reads that value to choose insert (1) or update (2), builds a
 * single-quoted object string and hands it to SaveUpdateData. The edit-layout button makes fields
 * draggable, and the update button stores the form HTML through SavePassParametersLayout, then
 * reloads the layout.
 */
#pragma checksum "/Areas/POS/Views/PassParameters/CreatePassParameters.cshtml" "SHA1" "4de4e4a25ec697e0271f4f6cfe1eb8a9647dfe98"

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "/Areas/POS/Views/_ViewImports.cshtml"

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4de4e4a25ec697e0271f4f6cfe1eb8a9647dfe98", @"/Areas/POS/Views/PassParameters/CreatePassParameters.cshtml")]
    public class Areas_POS_Views_PassParameters_CreatePassParameters : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The 1998 warning is disabled because this method only writes literals and never awaits.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Save first requires IsValidControl to return true. With the default txtStatus "0",
            // both comparisons are false, because "0" != 0 is false under loose equality, so mode
            // 1 (insert) runs. With an ID such as "15", the first comparison is true and mode 2
            // (update) runs. The keypress filters call validName for the two text fields and
            // validNumber for the fee. btnUpdateUI saves the layout before calling GetUILayout
            // again, so the reload shows the stored arrangement.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"PassParameters\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlPassType\", \"tollxpert\", 4, true);\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdatePassParameters(2);\r\n                } else {\r\n                    SaveUpdatePassParameters(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtShortDesc\").keypress(function (event) {\r\n            validName(\"txtShortDesc\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtFeeAmount\").keypress(function (event) {\r\n            validNumber(\"txtFeeAmount\", \"Only numeric values are allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SavePassParametersLayout();\r\n            GetUILayout(\"PassParameters\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"PassParametersForm2\"");
            // Begins and ends the form's class attribute with no values in between, so it renders
            // as an empty class.
            BeginWriteAttribute("class", " class=\"", 1370, "\"", 1378, 0);
            EndWriteAttribute();
            // The reset button stays hidden until edit mode starts. The back link returns to the
            // list page at /POS/PassParameters.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Pass Parameters</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/POS/PassParameters"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""PassParametersForm""");
            // As with the header form, the class attribute is opened and closed with zero values,
            // so it renders empty.
            BeginWriteAttribute("class", " class=\"", 2703, "\"", 2711, 0);
            EndWriteAttribute();
            // txtStatus starts at "0", which is what makes a fresh form save as an insert. Each
            // field sits in a .draghere inside a .drophere cell, three cells per row, and the
            // empty .draghere cells are places a field can be dropped into. Each edit icon's id
            // matches the class of its .draghere and is passed to ShowModel.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""PassParametersMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PassType"">
                                <div class=""w3-col s4"">
                                    <label>POS Pass Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PassType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPassType"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div");
            // Empty second and third cells of the pass type row, left as drop targets.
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
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
          ");
            // Description is capped at 50 characters here; before sending, the save code also
            // collapses its whitespace.
            WriteLiteral(@"                          <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" required />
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
                        <div class=""drophere"">
                            <div clas");
            // Short description has the same 50-character cap, and the fee field is limited to 10
            // characters on top of the numeric keypress filter.
            WriteLiteral(@"s=""draghere ShortDesc"">
                                <div class=""w3-col s4"">
                                    <label>Short Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortDesc"" maxlength=""50"" required />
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
                        <div class=""drophere"">
                            <div class=""draghere FeeAmount"">
                                <div class=""w3-col s4"">
                                    <label>Fee Amount</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""FeeAmount"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFeeAmount"" maxlength=""10"" required />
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
");
            // The checked radio's value, "1" (default) or "0", is sent as Active; DisplayEditData
            // reselects the radio whose value equals the row's Active.
            WriteLiteral(@"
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
            <div class=""w3-row");
            // SavePassParametersLayout swaps characters before sending the form HTML, so <div
            // class="x"> is stored as (div class=~x~). btnResetUI reloads the page, which drops
            // unsaved drag changes. The edit button turns on dragging, shows the update and reset
            // buttons, and hides edit, save and cancel so a record cannot be saved
            // mid-rearrangement. It also outlines every drop cell.
            WriteLiteral(@""">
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
    function SavePassParametersLayout() {
        var HtmlData = $(""#PassParametersForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#PassParametersForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid");
            // Edit mode shows the parent of every drop cell, every span inside a field and every
            // edit icon, so fields that were hidden become visible and can be moved.
            // IsValidControl checks pass type, description, short description and fee in that
            // order, and stops at the first failure, so only one message appears at a time.
            // SaveUpdatePassParameters reads the record ID from txtStatus as passId; the variable
            // name is split across this literal and the next.
            WriteLiteral(@" #888"" });
        $('.w3-col > .drophere').each(function () {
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
        if (status == true) status = RequiredDropdown(""ddlPassType"", ""POS pass type required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = RequiredValue(""txtShortDesc"", ""Short description required"");
        if (status == true) status = RequiredValue(""txtFeeAmount"", ""Fee amount required"");
        return status;
    }

    function SaveUpdatePassParameters(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var passI");
            // Only the part of the dropdown value before "-" is sent: "7-4" gives PassTypeID 7.
            // Inner whitespace is collapsed and trimmed, so "  Day   pass " becomes "Day pass".
            // Update requires DisplayEditData to have stored localStorage.item first. When the
            // edited description matches the stored one, ignoring case, checkDupli is false and
            // the duplicate check is skipped. Field values are placed inside single quotes; the
            // description and short name have backslashes and apostrophes escaped.
            WriteLiteral(@"d = $(""#txtStatus"").val();
        var typeId = ($(""#ddlPassType"").val()).split(""-"");
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var shortDesc = $(""#txtShortDesc"").val().replace(/\s+/g, ' ').trim();
        var fee = $(""#txtFeeAmount"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'PassTypeID':'"" + typeId[0] + ""','Description':'"" + esc(description) + ""','ShortDescription':'"" + esc(shortDesc) + ""','FeeAmount':'"" + fee + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'PassTypeID':'"" + typeId[0] + ""','Description':'"" + esc(description) + ""','ShortDescription':'"" + esc(shortDesc) + ""','FeeAmount':'"" + fee + ""','Active':'"" + status + ""','ID':""");
            // In update mode the ID is appended without quotes, so passId "15" ends the string
            // with 'Active':'1','ID':15}. Both modes post to /POS/PassParameters/SaveUpdatePass,
            // with checkDupli passed along. DisplayEditData stores the row's Description in
            // localStorage.item for the later comparison and copies trimmed row values into the
            // fields. It sets the dropdown value to the ID plus "-4", so PassTypeID 7 becomes
            // "7-4", which the save split turns back into 7. It also puts the row ID into
            // txtStatus, so the next save is an update, and it relabels the save button and the
            // heading.
            WriteLiteral(@" + passId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/POS/PassParameters/SaveUpdatePass"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MPOSCMID
        $(""#ddlPassType"").val($.trim(editRow.PassTypeID) + ""-4"");
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtShortDesc"").val($.trim(editRow.ShortDescription));
        $(""#txtFeeAmount"").val($.trim(editRow.FeeAmount));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Pass Parameters</strong>"");
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator assigns these helpers before ExecuteAsync runs; the markup of this
        /// view uses none of them.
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
