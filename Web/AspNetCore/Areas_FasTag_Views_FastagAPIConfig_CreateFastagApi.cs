/*
 * Writes the add/edit form for a Fastag API configuration entry, together with the script that
 * drives it. The ready handler loads the saved layout, attaches keypress validators and fills the
 * operation date with today. Save runs IsValidControl and then SaveUpdateFastagApi. The hidden
 * txtStatus field starts at 0; DisplayEditData fills the form from a grid row, puts the row's ID
 * into txtStatus and stores the row's API name in localStorage.item. In update mode
 * SaveUpdateFastagApi reads that name back to set the duplicate-check flag. The layout buttons let
 * users drag fields between drophere slots and save the form markup as the layout.
 */
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Razor;

    /// <summary>
    /// Links this page to its cshtml source by SHA1 checksum, so the runtime can tell whether the
    /// source has changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"223588c718af7acc811eb2de5c13c2d69c90e0e6", @"/Areas/FasTag/Views/FastagAPIConfig/CreateFastagApi.cshtml")]
    public class Areas_FasTag_Views_FastagAPIConfig_CreateFastagApi : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Streams the whole page as one ordered sequence of writes, with no awaits. The script
        /// refers to element ids written further down (txtApiName, txtApipath, txtDefaultTime,
        /// txtOperationTime, txtStatus), so renaming an id in the markup also means changing every
        /// script line that uses it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // On document ready, GetUILayout restores any saved field arrangement before the
            // handlers are attached. Save is gated by IsValidControl, so nothing is posted while a
            // required field fails. The date prefill pads month and day to two digits to match the
            // yyyy-MM-dd format a date input needs. getMonth() is zero-based, so it adds 1, and
            // ('0' + 9).slice(-2) gives "09" while ('0' + 12).slice(-2) gives "12". The
            // update-layout button saves the form markup first and then reloads the layout, so the
            // view reflects what was stored.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"FastagAPIConfig\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateFastagApi(2);\r\n                } else {\r\n                    SaveUpdateFastagApi(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        //$(\"#txtDescription\").keypress(function (event) {\r\n        //    validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        //});\r\n        $(\"#txtApiName\").keypress(function (event) {\r\n            ValidateSplChar(\"txtApiName\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtDefaultTime\").keypress(function (event) {\r\n            validNumber(\"txtDefaultTime\", \"Only numeric values are allowed\", event);\r\n        });\r\n        var today = new Date();\r\n        document.getElementById(\"txtOperationTime\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveFastagApiLayout();\r\n            GetUILayout(\"FastagAPIConfig\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"FastagAPIConfigForm2\"");
            // Writes an empty class attribute on the header form; each BeginWriteAttribute must be
            // closed by EndWriteAttribute before more literal output.
            BeginWriteAttribute("class", " class=\"", 1528, "\"", 1536, 0);
            EndWriteAttribute();
            // The HeadTitle label is rewritten to the edit heading by DisplayEditData. btnResetUI
            // starts hidden and is shown only in drag-edit mode, together with btnUpdateUI. The
            // divMessage and lblMessage area holds validation and save messages. The main form,
            // FastagAPIConfigForm, is the element whose inner HTML SaveFastagApiLayout stores.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Fastag API Config</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/FasTag/FastagAPIConfig\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!---------------------" + "------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"FastagAPIConfigForm\"");
            // Same empty class attribute, here on the main form.
            BeginWriteAttribute("class", " class=\"", 2868, "\"", 2876, 0);
            EndWriteAttribute();
            // txtStatus holds 0 for a new entry and the record's ID once DisplayEditData has run;
            // in update mode the ID is sent as the ID field. Each field sits in a draghere block
            // inside a drophere slot so it can be moved. Each editIcon's id matches its block's
            // class and is passed to ShowModel. The API name is capped at 200 characters.
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n            <div class=\"w3-container\" id=\"FastagAPIConfigMaster\"></div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere ApiName\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>API name</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"ApiName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtApiName\" maxlength=\"200\" required />\r\n                                </div>\r\n                            </div>\r\n                        </d");
            // Every row has three thirds, and the empty draghere slots in the outer two are drop
            // targets for moved fields.
            WriteLiteral(@"iv>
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
                            <div class=""draghere Apipath"">
                                <div class=""w3-col s4"">
                                    <label>API Path</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon");
            // The API path allows up to 500 characters. Default Req Time allows 5 characters, and
            // only digits get through its keypress check. Operation Time is a date input, so its
            // value is always read and written as yyyy-MM-dd.
            WriteLiteral(@"  fa fa-edit"" id=""Apipath"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtApipath"" maxlength=""500"" required />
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
                            <div class=""draghere DefaultTime"">
                                <div class=""w3-col s4"">
                                    <label>Default Req Time</label>
                                    <span class=""editIcon  fa fa-edit"" id=""DefaultTime"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDefaultTime"" maxlength=""5"" />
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
                            <div class=""draghere OperationTime"">
                                <div class=""w3-col s4"">
                                    <label>Operation Time</label>
                                    <span class=""editIcon  fa fa-edit"" id=""OperationTime"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtOperationTime"" />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8");
            // Active is checked by default. DisplayEditData checks the radio whose value equals
            // the row's Active value, and SaveUpdateFastagApi reads whichever radio is checked.
            WriteLiteral(@""">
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
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""");
            // SaveFastagApiLayout flattens markup so it can travel as a plain string. Double
            // quotes become ~, < becomes ( and > becomes ), so <div class="x"> is stored as (div
            // class=~x~). Reset reloads the page to discard unsaved drag changes; it is bound by
            // delegation on the header form. Edit mode makes fields draggable, swaps the edit
            // button for update and reset, hides save and cancel so a half-arranged form is not
            // submitted, and outlines each drop slot.
            WriteLiteral(@"w3-col s4"">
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
    function SaveFastagApiLayout() {
        var HtmlData = $(""#FastagAPIConfigForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#FastagAPIConfigForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""b");
            // Shows every column that holds a drop slot, along with all labels and edit icons, so
            // hidden or empty slots can still receive dragged fields.
            WriteLiteral(@"order"": ""1px solid #888"" });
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
        if (status == true) status = RequiredValue(""txtApiName"", ""API name required"");
        if (status == true) status = RequiredValue(""txtApipath"", ""API path required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtApiName"", ""API name cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtApipath"", ""API Path cannot contain only spaces."");
  ");
            // The checks in IsValidControl run in a fixed order and stop at the first failure,
            // because each one runs only while status is still true, so only one message appears
            // at a time. EscapeJsonValue escapes backslashes first so the backslashes it adds for
            // quotes are not doubled; C:\x becomes C:\\x and a'b becomes a\'b. SaveUpdateFastagApi
            // collapses whitespace runs in the path and trims it, so "  /a   b " becomes "/a b".
            // An empty default time is sent as 0. The create payload has no ID, while the update
            // payload adds the ID unquoted.
            WriteLiteral(@"      if (status == true) status = RequiredValueCheckWhiteSpace(""txtDefaultTime"", ""Default Req Time cannot contain only spaces."");
        return status;
    }

    function EscapeJsonValue(value) {
        return String(value).replace(/\\/g, '\\\\').replace(/'/g, ""\\'"").replace(/""/g, '\\""');
    }

    function SaveUpdateFastagApi(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var apiId = $(""#txtStatus"").val();
        var apiName = $(""#txtApiName"").val();
        var apiPath = $(""#txtApipath"").val().replace(/\s+/g, ' ').trim();
        var defaultTime = ($(""#txtDefaultTime"").val() == """") ? 0 : $(""#txtDefaultTime"").val();
        var operation = $(""#txtOperationTime"").val();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ApiName':'"" + EscapeJsonValue(apiName) + ""','ApiPath':'"" + EscapeJsonValue(apiPath) + ""','DefaultReqTime':'"" + defaultTime + ""','OperationTime':'"" + operation + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(lo");
            // In update mode, localStorage.item must already hold JSON, which DisplayEditData
            // writes; JSON.parse throws if it does not. Names are compared trimmed and
            // upper-cased, so "Toll " and "toll" match, and checkDupli becomes false when the name
            // is unchanged. The payload string, the operation type and that flag all go to
            // SaveUpdateData for the SaveUpdateFastagApi route.
            WriteLiteral(@"calStorage.item).ApiName != undefined) {
                    if (JSON.parse(localStorage.item).ApiName.toUpperCase().trim() == apiName.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'ApiName':'"" + EscapeJsonValue(apiName) + ""','ApiPath':'"" + EscapeJsonValue(apiPath) + ""','DefaultReqTime':'"" + defaultTime + ""','OperationTime':'"" + operation + ""','Active':'"" + status + ""','ID':"" + apiId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/FasTag/FastagAPIConfig/SaveUpdateFastagApi"", checkDupli);
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""ApiName"": editRow.ApiName });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is APIID
        $(""#txtApiName"").val($.trim(editRow.ApiName));
        $(""#txtApipath"").val($.trim(editRow.ApiPath));
        $(""#txtDefaultTime"").val($.trim(editRow.DefaultRe");
            // Splitting on "T" keeps only the date part of a value such as yyyy-MM-ddTHH:mm:ss,
            // which is the form the date input accepts. The remaining steps switch the form into
            // edit mode: the button reads Update, back is shown, cancel is hidden and the heading
            // changes.
            WriteLiteral(@"qTime));
        //$(""#txtOperationTime"").val($.trim(editRow.OperationTime));
        $(""#txtOperationTime"").val($.trim(editRow.OperationTime.split(""T"")[0]));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Fastag API Config</strong>"");
        GetCurrentPageNameEdit();
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are set by property injection when the view is activated; this page does
        /// not use them directly.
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
