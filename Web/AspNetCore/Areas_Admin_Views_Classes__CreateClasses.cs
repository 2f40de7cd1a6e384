/*
 * Renders the admin "Add New Class" form as fixed HTML plus embedded jQuery, with no model data,
 * so all behaviour runs in the browser. The script checks the text fields on each keypress and
 * again on save. It then builds a single-quoted object string and passes it to SaveUpdateData for
 * /Admin/Classes/SaveUpdateClasses, choosing insert or update from the hidden txtStatus value.
 * DisplayEditData fills the same form from a grid row and keeps the original name and row in
 * localStorage. SaveClassesData later reads these to decide on the duplicate check and to write
 * change history. Fields can be rearranged by drag and drop, and SaveClassesLayout re-encodes the
 * form markup and hands it to SaveUILayout.
 */
namespace AspNetCore
{
    #line hidden
    /// <summary>
    /// Links the class to the view at /Areas/Admin/Views/Classes/_CreateClasses.cshtml through a
    /// SHA1 checksum of that view's source, which lets the Razor runtime tell whether the source
    /// has changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6f4531b41aab2aa098759fc00738ca1aa844efbc", @"/Areas/Admin/Views/Classes/_CreateClasses.cshtml")]
    public class Areas_Admin_Views_Classes__CreateClasses : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Contains no await and reads no model or injected helper; it only writes literal text in
        /// sequence. The breaks between WriteLiteral calls fall inside identifiers and tags (for
        /// example "$(\"#txtC" followed by "lassOrder"). No single call is valid HTML or script on
        /// its own, so the calls must stay in this order and be edited as one continuous text.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // On save, nothing is sent unless IsValidControl passes. The hidden txtStatus holds
            // "0" for a new class; under loose comparison "0" fails both tests, so only that value
            // calls SaveClassesData(1). Any other value, such as an ID like "12" set by
            // DisplayEditData, calls SaveClassesData(2). The keypress handlers pass each field and
            // its message to a validator: names allow ()=/-, and max weight allows digits and a
            // dot.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        GetUILayout(\"Classes\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var status = $(\"#txtStatus\").val();\r\n                if (status != \"0\" || status != 0) {\r\n                    SaveClassesData(2);\r\n                } else {\r\n                    SaveClassesData(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtClassName\").keypress(function (event) {\r\n            validateClasses(\"txtClassName\", \"Special characters not allowed except ()=/-\", event);\r\n        });\r\n        $(\"#txtShortName\").keypress(function (event) {\r\n            validateClasses(\"txtShortName\", \"Special characters not allowed except ()=/-\", event);\r\n        });\r\n        $(\"#txtMaxWeight\").keypress(function (e) {\r\n            validNum(\"txtMaxWeight\", \"Only numeric values are allowed except .\", e);\r\n        });\r\n        $(\"#txtC");
            // Class order uses the digits-only validator and PCU factor rejects special
            // characters. btnUpdateUI saves the current arrangement and then calls
            // GetUILayout("Classes") again to reload it. The layout buttons sit in ClassesForm2,
            // apart from ClassesForm, so they are never part of the HTML that SaveClassesLayout
            // captures. btnResetUI starts hidden and appears only in edit mode. Class Name is
            // required, marked with a red asterisk, and capped at 100 characters.
            WriteLiteral(@"lassOrder"").keypress(function (event) {
            validNumber(""txtClassOrder"", ""Only numeric values are allowed"", event);
        });
        $(""#txtPcuFactor"").keypress(function (event) {
            ValidateSplChar(""txtPcuFactor"", ""Special characters not allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveClassesLayout();
            GetUILayout(""Classes"");
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ClassesForm2"" class="""">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Class</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/Classes"">< Back to List</a></span>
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
        <form method=""post"" id=""ClassesForm"" class="""">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ClassesMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ClassName"">
                                <div class=""w3-col s4"">
                                    <label>Class Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ClassName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtClassName"" maxlength=""100"" required />
                                </div>
                            </div>
                        </di");
            // Each row has three thirds, and only the first holds a field. The other two are empty
            // draghere cells that act as drop targets when the layout is being edited. The edit
            // handler finds them by checking for html() == ''.
            WriteLiteral(@"v>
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
                                    <span class=""edit");
            // The edit icon's id (ShortName) matches the field cell's class, so ShowModel(this)
            // receives an element whose id names the field. Short name is required and capped at
            // 50 characters; IsValidControl also runs ShortNameValidate against the class name.
            WriteLiteral(@"Icon  fa fa-edit"" id=""ShortName"" onclick=""ShowModel(this)""></span>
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
                <div class=""");
            // Max Weight is required and capped at 10 characters. Its keypress filter allows
            // digits and a dot, and IsValidControl separately rejects a value that is only a dot.
            WriteLiteral(@"w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere MaxWeight"">
                                <div class=""w3-col s4"">
                                    <label>Max Weight</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""MaxWeight"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtMaxWeight"" maxlength=""10"" required />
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
                    </d");
            // Class Order has no asterisk and is not checked by IsValidControl. SaveClassesData
            // sends 0 when it is blank. maxlength 2 combined with the digits-only keypress filter
            // limits typed values to 0–99.
            WriteLiteral(@"iv>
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
                            <div class=""draghere ClassOrder"">
                                <div class=""w3-col s4"">
                                    <label>Class Order</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ClassOrder"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtClassOrder"" maxlength=""2"" />
                                </div>
                 ");
            // Closes the Class Order row, whose two right-hand cells stay empty drop targets. The
            // PCU Factor row follows, also optional.
            WriteLiteral(@"           </div>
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
                            <div class=""draghere PcuFactor"">
                                <div class=""w3-col s4"">
                                    <label>PCU Factor</label>
                                    <sp");
            // txtPcuFactor allows up to 10 characters. On save its whitespace is collapsed and
            // trimmed, but IsValidControl does not check it, so an empty value is sent as an empty
            // string.
            WriteLiteral(@"an class=""editIcon  fa fa-edit"" id=""PcuFactor"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPcuFactor"" maxlength=""10"" />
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
                <div cl");
            // POS Status defaults to value 1 (True) and is sent as POSActive. DisplayEditData
            // ticks the radio whose value attribute equals editRow.POSActive. If the row holds
            // anything other than 1 or 0, no radio matches and the previous selection stays.
            WriteLiteral(@"ass=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>POS Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""posStatus"" value=""1"" checked=""checked"" />True
                                    <input type=""radio"" name=""posStatus"" value=""0"" />False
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
                <div class=""w3");
            // Status defaults to 1 (Active) and is sent as Active. When a row is edited, it is
            // matched by value in the same way as POS Status.
            WriteLiteral(@"-third"">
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
                        </div>
                    </div>
          ");
            // formActionButton is an empty container inside the form. The script refers to the
            // save and cancel buttons by id (btnSave, btnCancelForm) rather than through this
            // markup.
            WriteLiteral(@"      </div>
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

<script type=""text/javascript"">
    function SaveClassesLay");
            // Before saving the layout, the inner HTML of ClassesForm is rewritten so it contains
            // no double quotes or angle brackets. For example, <div class="x"> becomes (div
            // class=~x~). The reset handler is delegated from ClassesForm2 and reloads the page,
            // which drops any unsaved arrangement. Entering edit mode makes the cells draggable,
            // shows the update and reset icons, hides the edit, save and cancel buttons, and draws
            // borders on every drop zone.
            WriteLiteral(@"out() {
        var HtmlData = $(""#ClassesForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ClassesForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
      ");
            // Edit mode also shows every span inside the draggable cells and all edit icons. In
            // IsValidControl, each check runs only while every earlier one has passed, so only the
            // first failure's message appears. For example, an empty class name shows "Class name
            // required" and ShortNameValidate never runs. The required checks come before the
            // length comparison, so that comparison always gets two non-empty values.
            WriteLiteral(@"      }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtClassName"", ""Class name required"");
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");
        if (status == true) status = RequiredValue(""txtMaxWeight"", ""Max weight required"");
        if (status == true) status = ShortNameValidate(""txtClassName"", ""txtShortName"", ""Short name should be less than or equal to class name"");
        if (status == true) status = ValidateNotOnlySplChar(""txtClassName"", ""Class name should be alphanumeric except ()=/-"");
        if (status == true) status = ValidateNotOnlySplChar(""txtShortName"", ""Short name should be alphanumeric except ()=/-"");
        if (status == true) status = ValidateNotOnlySplChar(""txtMaxWeight"", ""Max weight not allowed only dot."");
  ");
            // The whitespace-only checks run last. SaveClassesData reads the record ID from
            // txtStatus and collapses runs of whitespace in the text fields before trimming them.
            // For example, "  Light   Truck " becomes "Light Truck". Because of this, duplicate
            // comparison and storage use the normalised form.
            WriteLiteral(@"      if (status == true) status = RequiredValueCheckWhiteSpace(""txtClassName"", ""Class name cannot contain only spaces.""); //added 27-08-2024
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortName"", ""Short name cannot contain only spaces.""); //added 27-08-2024
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtMaxWeight"", ""Max weight cannot contain only spaces.""); //added 27-08-2024
        return status;
    }

    function SaveClassesData(operationType) {
        var jsonData = """";
        var checkDupli = true;
        var classId = $(""#txtStatus"").val();
        var className = $(""#txtClassName"").val().replace(/\s+/g,' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g,' ').trim();
        var maxWeight = $(""#txtMaxWeight"").val().replace(/\s+/g, ' ').trim();
        var order = ($(""#txtClassOrder"").val() == """") ? 0 : $(""#txtClassOrder"").val();
        var pcuFactor = $(""#txtPcuFactor"").val().replace(/\s+/g, ' ').trim();
   ");
            // esc first doubles backslashes and then puts a backslash before single quotes. If the
            // order were reversed, the backslashes it adds would be doubled again. For example,
            // O'Neil becomes O\'Neil. It is applied only to ClassName and ShortName. On update, if
            // the name stored by DisplayEditData matches the typed name ignoring case and edge
            // spaces (for example "Car" and "CAR"), checkDupli is false, so an unchanged name is
            // not checked as a duplicate. Both cases send the same fields; the update also adds
            // ID.
            WriteLiteral(@"     var posStatus = $(""input[name='posStatus']:checked"").val();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (operationType) {
            case 1: { jsonData = ""{ 'ClassName':'"" + esc(className) + ""','ShortName':'"" + esc(shortName) + ""','MaxWeight':'"" + maxWeight + ""','Active':'"" + status + ""' ,'POSActive':'"" + posStatus + ""','ClassOrder':'"" + order + ""','PCUFactor':'"" + pcuFactor + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).ClassName != undefined) {
                    if (JSON.parse(localStorage.item).ClassName.toUpperCase().trim() == className.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'ClassName':'"" + esc(className) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""','MaxWeight':'"" + maxWeight + ""','POSActive':'"" + posStatus + ""','ClassOrder':'"" + order + ""','PCUFactor':'"" + pcuFactor + """);
            // ClassesOldData is removed once an update succeeds, so a later save cannot reuse an
            // earlier row. Change history is written only for updates that SaveUpdateData reports
            // as "success", and it receives the row as it was before editing. The ID is appended
            // without quotes, as a number.
            WriteLiteral(@"' ,'ID':"" + classId + ""}"";
                oldClassesData = localStorage.getItem('ClassesOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, operationType, ""/Admin/Classes/SaveUpdateClasses"", checkDupli);
        if (isSuccess == ""success"" && operationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldClassesData, classId); localStorage.removeItem('ClassesOldData'); }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""ClassName"": editRow.ClassName });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is ClassID
        $(""#txtClassName"").val($.trim(editRow.ClassName));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""#txtMaxWeight"").val($.trim(editRow.MaxWeight));
        $(""#txtClassOrder"").val($.trim(editRow.ClassOrder));
        $(""#txtPcuFactor"").val($.trim(editRo");
            // DisplayEditData keeps only the original ClassName in localStorage.item for the
            // duplicate decision, puts the row ID into txtStatus so the next save takes the update
            // path, and trims each text value as it fills it. Radios are selected by matching
            // value, and the labels switch to Update and Edit Classes. The full row is stored as
            // ClassesOldData last, and SaveClassesData reads it as the pre-edit snapshot for
            // change history.
            WriteLiteral(@"w.PCUFactor));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $(""input[name='posStatus'][value='"" + editRow.POSActive + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Classes</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""ClassesOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the view activator through RazorInject before the page runs, since the
        /// setter is private; ExecuteAsync never reads it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected in the same way; the markup uses literal paths such as /Admin/Classes instead
        /// of this helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected like the other helpers; the page renders no view components.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected like the other helpers; the script builds its object strings by concatenation
        /// rather than through this helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected and typed to dynamic, matching the page's RazorPage&lt;dynamic&gt; base; no
        /// HTML helper call appears in the output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
