/*
 * Renders the add/edit form for one OS integrator, together with the client script that validates
 * and saves it. On document ready, the script requests the stored control layout and wires
 * key-press and blur validators to the three text inputs. Save runs IsValidControl first and then
 * SaveUpdateOsIntegrator. The hidden #txtStatus holds the record ID: it starts at "0" for a new
 * record, and DisplayEditData fills it when a grid row is edited, which switches Save from insert
 * (1) to update (2). An edit mode lets the user drag the field blocks around and store the form's
 * HTML as the new layout.
 */
#pragma checksum "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\CreateOsIntegrator.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "df0438331e8552e742788a49ec1a255f48fb7fc0"
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    #line 2 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\CreateOsIntegrator.cshtml"

#line default
#line hidden
#line 1 "E:\original\TalsaZo\DCSApplication\DCSApplication\tms-ui\Areas\Admin\Views\OSIntegrator\CreateOsIntegrator.cshtml"

#line default
#line hidden

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"df0438331e8552e742788a49ec1a255f48fb7fc0", @"/Areas/Admin/Views/OSIntegrator/CreateOsIntegrator.cshtml")]
    public class Areas_Admin_Views_OSIntegrator_CreateOsIntegrator : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        /// <summary>
        /// Writes the markup and script in source order. The first script block binds inside
        /// $(document).ready, so it can reach elements that this method writes further down.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The save mode comes from #txtStatus. For the initial "0", both comparisons are false
            // ("0" != "0", and "0" != 0 under loose comparison), so the handler calls
            // SaveUpdateOsIntegrator(1). For an ID such as "12", the first comparison is true and
            // the handler chooses 2. The key-press validators check each key as it is typed;
            // IsValidControl checks the required fields again when Save is clicked.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"OSIntegrator\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateOsIntegrator(2);\r\n                } else {\r\n                    SaveUpdateOsIntegrator(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtIntegratorName\").keypress(function (event) {\r\n           validName(\"txtIntegratorName\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtSiCode\").keypress(function (event) {\r\n            ValidateSplChar(\"txtSiCode\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtAddress\").keypress(function (event) {\r\n            ValidateAddress(\"txtAddress\", \"Special characters not allowed except ()+-;:.,/\", event);\r\n        });\r\n        $(\"#t");
            // The address is also checked when it loses focus. The update icon first saves the
            // form HTML as the layout and then calls GetUILayout again, in that order, so the
            // layout request happens after the save call.
            WriteLiteral(@"xtAddress"").blur(function (event) {
            ValidateAlphaNumeric(""txtAddress"", ""Address should be alphanumeric"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveOsIntegratorLayout();
            GetUILayout(""OSIntegrator"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""OSIntegratorForm2""");
            // With zero value parts, the class attribute is written with an empty value; the two
            // numbers are positions in the view source.
            BeginWriteAttribute("class", " class=\"", 1484, "\"", 1492, 0);
            EndWriteAttribute();
            // These icon labels drive the layout editor. btnEditUI starts visible and btnResetUI
            // starts hidden. The edit handler further down slides update and reset into view and
            // hides edit.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New OS Integrator</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/OSIntegrator"">< Back to List</a></span>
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
        <form method=""post"" id=""OSIntegratorForm""");
            // As above, this writes an empty class attribute, here on #OSIntegratorForm.
            BeginWriteAttribute("class", " class=\"", 2813, "\"", 2821, 0);
            EndWriteAttribute();
            // #txtStatus carries the record ID, not a status, and "0" means a new record. Each row
            // has three w3-third cells, and each cell holds a .drophere target. Fields sit in
            // .draghere blocks, and the empty blocks are spare slots for moving fields in edit
            // mode. ShowModel receives the edit icon, whose id names the field. Description
            // accepts at most 50 characters.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""OSIntegratorMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere IntegratorName"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""IntegratorName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIntegratorName"" maxlength=""50"" required />
                                </div>
                            </div>
        ");
            // Empty .draghere blocks in the second and third columns give the drag-and-drop editor
            // places to drop fields.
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
                            <div class=""draghere SiCode"">
                                <div class=""w3-col s4"">
                                    <label>SI Code</label><span style=""color:red;"">*</span>
                                    <sp");
            // SI Code accepts at most 6 characters and is required both here and in
            // IsValidControl.
            WriteLiteral(@"an class=""editIcon  fa fa-edit"" id=""SiCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtSiCode"" maxlength=""6"" required />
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
                <div ");
            // Address accepts up to 100 characters. IsValidControl adds three checks to the
            // browser's required attribute: present, alphanumeric, and not only special
            // characters.
            WriteLiteral(@"class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Address"">
                                <div class=""w3-col s4"">
                                    <label>Address</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Address"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAddress"" maxlength=""100"" required />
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
                    </di");
            // The status radios share the name "status", and Active (value 1) is checked by
            // default. SaveUpdateOsIntegrator sends the value of whichever radio is checked, and
            // DisplayEditData checks the radio whose value equals the row's Active.
            WriteLiteral(@"v>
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
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
            ");
            // #formActionButton is an empty container placed under the field column at the foot of
            // the form.
            WriteLiteral(@"            </div>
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

<s");
            // SaveOsIntegratorLayout takes the inner HTML of #OSIntegratorForm and replaces every
            // double quote with ~, every < with ( and every > with ). For example, <div
            // class="w3-row"> becomes (div class=~w3-row~). The result goes to SaveUILayout with
            // 1. The edit handler calls makeDraggable, hides save and cancel, outlines each
            // .drophere and shows the edit icons. Reset just reloads the page, which discards
            // moves that were not saved.
            WriteLiteral(@"cript type=""text/javascript"">
    function SaveOsIntegratorLayout() {
        var HtmlData = $(""#OSIntegratorForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#OSIntegratorForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        $("".");  WriteLiteral(@"drophere > .draghere"").each(function () {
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
        if (status == true) status = RequiredValue(""txtIntegratorName"", ""Description required"");
        if (status == true) status = RequiredValue(""txtSiCode"", ""SI code required"");
        if (status == true) status = RequiredValue(""txtAddress"", ""Address required"");
        if (status == true) status = ValidateAlphaNumeric(""txtAddress"", ""Address should be alphanumeric"");
        if (status == true) status = ValidateNotOnlySplChar(""txtAddress"", ""Address should be alphanumeric except ()+-;:.,/"");
        return status;
    }

    function SaveUpdateOsIntegrator(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var osIntegratorId = $(""#txtStatus"").val();
        var int");
            // Each text value has runs of whitespace collapsed to one space and is then trimmed,
            // so "  Main   Gate " becomes "Main Gate". Insert (1) sends no ID, while update (2)
            // adds the unquoted ID from #txtStatus. Any other OperationType leaves jsonData empty,
            // but SaveUpdateData is still called. For an update, checkDupli becomes false when the
            // trimmed, upper-cased description equals the one that DisplayEditData stored in
            // localStorage.item; an unchanged name therefore reaches SaveUpdateData with false.
            WriteLiteral(@"egratorName = $(""#txtIntegratorName"").val().replace(/\s+/g, ' ').trim();
        var siCode = $(""#txtSiCode"").val().replace(/\s+/g, ' ').trim();
        var address = $(""#txtAddress"").val().replace(/\s+/g,' ').trim();       
        var status = $(""input[name='status']:checked"").val();       

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {          
            case 1: { jsonData = ""{'Description':'"" + EscapeOsIntegratorValue(integratorName) + ""','Active':'"" + status + ""','SICode':'"" + EscapeOsIntegratorValue(siCode) + ""' ,'Address':'"" + EscapeOsIntegratorValue(address) + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == integratorName.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'Description':'"" + EscapeOsIntegratorValue(integratorName) + ""','Address':'"" + EscapeOsIntegratorValue(address) + ""','SICode':'"" + EscapeOsIntegratorValue(siCode) + ""','Active':'"" + status + ""' ,'I");
            // EscapeOsIntegratorValue doubles backslashes before it escapes single quotes. The
            // order matters: escaping quotes first would turn the added backslash into two,
            // leaving the quote unescaped. For example, O'B\x becomes O\'B\\x. DisplayEditData
            // stores the row's Description for the duplicate comparison, puts the row ID into
            // #txtStatus so the next Save chooses update, fills in the trimmed values, and
            // relabels the form for editing.
            WriteLiteral(@"D':"" + osIntegratorId + ""}""; break;
            }
        }
        SaveUpdateData(jsonData, OperationType, ""/Admin/OSIntegrator/SaveUpdateOsIntegrator"", checkDupli);
    }

    function EscapeOsIntegratorValue(value) {
        return value.replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));        //ID Is OSIntegratorID  
        $(""#txtIntegratorName"").val($.trim(editRow.Description));
        $(""#txtSiCode"").val($.trim(editRow.SICode));
        $(""#txtAddress"").val($.trim(editRow.Address));      
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit OS Integrator</strong>"");
        GetCurrentPageNameEdit();
    }

</script>
");
        }
        #pragma warning restore 1998
        #line hidden
        /// <summary>
        /// These properties are filled by dependency injection when the page is activated; none of
        /// them is read by this view.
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
