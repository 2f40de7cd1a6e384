/*
 * Renders the add/edit form for plaza class mappings and the script that drives it. On document
 * ready the script loads the saved control layout, sets save mode, fills the class and sub-class
 * dropdowns, and attaches the Save button and per-field keypress filters. DisplayEditData fills
 * the form from a row object and stores both that row's MCID and the whole row in localStorage.
 * SaveUpdatePlazaMapping reads both back to decide whether to check for duplicates and what to log
 * as history. A layout mode lets fields be dragged between drop zones and saves the arranged form
 * HTML.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Collections.Generic;

#line default
#line hidden
#line 3 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 4 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Threading.Tasks;

#line default
#line hidden
#line 5 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Builder;

#line default
#line hidden
#line 6 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Hosting;

#line default
#line hidden
#line 7 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 8 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc;

#line default
#line hidden
#line 9 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 10 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

#line default
#line hidden
#line 11 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.Extensions.Configuration;

#line default
#line hidden
#line 12 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.Extensions.DependencyInjection;

#line default
#line hidden
#line 13 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 14 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 15 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 16 "J:\VIPADMIN App\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#pragma warning restore 1591

    /// <summary>
    /// Links this class to /Areas/Admin/Views/PlazaMappingClass/CreatePlazaMapping.cshtml through a
    /// SHA1 checksum of that file, so the Razor hosting layer can detect when the view source no
    /// longer matches.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"cfc192c29f99bf9c0922915222d7c0f3d6610917", @"/Areas/Admin/Views/PlazaMappingClass/CreatePlazaMapping.cshtml")]
    public class Areas_Admin_Views_PlazaMappingClass_CreatePlazaMapping : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits the page as fixed text in three parts: the ready-handler script, then the form
        /// markup, then the function definitions. The handler can refer to elements and functions
        /// written after it because it runs only once the document is ready.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // GetUILayout for PlazaMappingClass is called before FormSaveMode and the dropdown
            // binding. The Save handler reaches SaveUpdatePlazaMapping only after IsValidControl
            // returns true, so an empty required field stops the save before any payload is built.
            // Each keypress handler passes its field id, a message and the key event to a
            // validator, so the typed character is judged on that same event.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""PlazaMappingClass"");
        FormSaveMode();
        BindDDL(""ddlClassName"", ""classes"");
        BindDDL(""ddlSubClassName"", ""subclasses"");
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdatePlazaMapping(2);
                } else {
                    SaveUpdatePlazaMapping(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtMappingClass"").keypress(function (event) {
            validNumber(""txtMappingClass"", ""Only numeric values are allowed"", event);
        });
        $(""#txtMappingClassDesc"").keypress(function (event) {
            validateClasses(""txtMappingClassDesc"", ""Special characters not allowed except ()=/-"", event);
        });
        $(""#txtNpciClass"").keypress(func");
            // PCU Factor uses validNum rather than validNumber, with a message that permits a
            // decimal point. The update button saves the current form HTML as the layout and then
            // calls GetUILayout again. In the header the reset button starts hidden until edit
            // mode slides it down. The hidden txtStatus input starts at "0", and DisplayEditData
            // later writes the row ID into it.
            WriteLiteral(@"tion (event) {
            validateClasses(""txtNpciClass"", ""Special characters not allowed except ()=/-"", event);
        });
        $(""#txtPcuFactor"").keypress(function (event) {
            validNum(""txtPcuFactor"", ""Only numeric values are allowed except ."", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SavePlazaMappingLayout();
            GetUILayout(""PlazaMappingClass"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""PlazaMappingClassForm2"" class="""">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Class Mapping</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/PlazaMappingClass"">< Back to List</a></span>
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
        <form method=""post"" id=""PlazaMappingClassForm"" class="""">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""PlazaMappingClassMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ClassName"">
                                <div class=""w3-col s4"">
                                    <label>Class Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ClassName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClassName"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                       ");
            // Each field wrapper carries a draghere class named after the field, plus an editIcon
            // span whose id is that same name, and ShowModel receives the icon element itself. The
            // empty draghere cells in each row are free drop targets for the drag-and-drop layout
            // mode.
            WriteLiteral(@"     </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere SubClassName"">
                                <div class=""w3-col s4"">
                                    <label>Sub Class Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""SubClassName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlSubClassName"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-thi");
            // Mapping Class ID is limited to two characters and marked required. Together with the
            // digits-only keypress filter it takes values such as 7 or 42, and IsValidControl
            // rejects an empty value before saving.
            WriteLiteral(@"rd"">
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
                            <div class=""draghere MappingClass"">
                                <div class=""w3-col s4"">
                                    <label>Mapping Class ID</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""MappingClass"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtMappingClass"" maxlength=""2"" required />
                                </div>
                           ");
            // The description allows 50 characters. On save, runs of whitespace become one space
            // and the ends are trimmed, so "  Car   Jeep " is sent as "Car Jeep".
            WriteLiteral(@" </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere MappingClassDesc"">
                                <div class=""w3-col s4"">
                                    <label>Mapping Class</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""MappingClassDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtMappingClassDesc"" maxlength=""50"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                ");
            // NPCI Class is optional and capped at 10 characters; unlike the description, it is
            // only escaped on save, not whitespace-collapsed.
            WriteLiteral(@"        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere NpciClass"">
                                <div class=""w3-col s4"">
                                    <label>NPCI Class</label>
                                    <span class=""editIcon  fa fa-edit"" id=""NpciClass"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtNpciClass"" maxlength=""10"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            ");
            // PCU Factor holds up to seven characters, for example 12.5000; when left empty it is
            // sent as the number 0 rather than an empty string.
            WriteLiteral(@"    <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PcuFactor"">
                                <div class=""w3-col s4"">
                                    <label>PCU Factor</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PcuFactor"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPcuFactor"" maxlength=""7"" />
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
                </div>");
            // Both flag radio groups default to Yes with value 1, and the checked value is sent as
            // a quoted string, so the payload carries '1' or '0'.
            WriteLiteral(@"
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Fastag Map</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""fastag"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""fastag"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                               ");
            // DisplayEditData checks the ediMap radio whose value equals editRow.IsEDIMap, so only
            // a row value of 1 or 0 selects a button; any other value leaves the current choice
            // unchanged.
            WriteLiteral(@" <div class=""w3-col s4"">
                                    <label>Is EDI Map</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""ediMap"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""ediMap"" value=""0"" />No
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
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""drag");
            // Status defaults to Active. The checked value becomes the Active field of the
            // payload, and on edit the radio matching editRow.Active is checked in the same way as
            // the two flags.
            WriteLiteral(@"here"">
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
             ");
            // SavePlazaMappingLayout stores the inner HTML of the form, not the field values.
            // Double quotes become ~ and angle brackets become parentheses before SaveUILayout, so
            // <div class="x"> is saved as (div class=~x~). The reset button's click is delegated
            // through the header form and reloads the page, dropping any unsaved arrangement.
            WriteLiteral(@"           </div>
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
    function SavePlazaMappingLayout() {
        var HtmlData = $(""#PlazaMappingClassForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#PlazaMappingClassForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeD");
            // Entering layout edit mode calls makeDraggable, slides in the update and reset
            // buttons, and hides the edit, save and cancel buttons, so a record cannot be saved
            // while fields are being rearranged. Drop zones get a border, and every draghere span
            // and editIcon is shown. IsValidControl checks the two required fields in order and
            // stops at the first failure, so only one message appears at a time.
            WriteLiteral(@"raggable();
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
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtMappingClass"", ""Mapping class id required"");
        if (status == true) status = RequiredValue(""txtMappingClassDesc"", ""Mapping class required"");
");
            // The payload is built as a single-quoted string by concatenation, which is why
            // backslashes are doubled and single quotes escaped in the description and NPCI class:
            // O'Neil is sent as O\'Neil. The class and sub-class names become empty strings when
            // the selected option text is -SELECT-.
            WriteLiteral(@"        return status;
    }

    function SaveUpdatePlazaMapping(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var plazaMappingId = $(""#txtStatus"").val();
        var mappingClassId = $(""#txtMappingClass"").val();
        var mappingClassDesc = $(""#txtMappingClassDesc"").val().replace(/\s+/g, ' ').trim().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var classId = $(""#ddlClassName"").val();
        var className = ($(""#ddlClassName option:selected"").text() == ""-SELECT-"") ? """" : $(""#ddlClassName option:selected"").text();
        var subClassId = $(""#ddlSubClassName"").val();
        var subClassName = ($(""#ddlSubClassName option:selected"").text() == ""-SELECT-"") ? """" : $(""#ddlSubClassName option:selected"").text();
        var fastag = $(""input[name='fastag']:checked"").val();
        var ediMap = $(""input[name='ediMap']:checked"").val();
        var npciClass = $(""#txtNpciClass"").val().replace(/\\/g, '\\\\').replace(/'/g, ""\\'"");
        var pcuFactor = ($(""#txtPcuFactor"").val() == """") ? 0 : $(""#txtPcuFactor"").val().replace(/\s+/g, ' ').trim()");
            // Mode 1 builds a new-record payload with no ID. Mode 2 appends the txtStatus value as
            // an unquoted ID and relies on DisplayEditData having stored localStorage.item. When
            // the stored MCID equals the entered one, checkDupli becomes false. Editing a row with
            // MCID 5 and keeping 5 skips the duplicate check, while changing it to 6 asks
            // SaveUpdateData to run it.
            WriteLiteral(@";
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'MCID':'"" + mappingClassId + ""','MappingClass':'"" + mappingClassDesc + ""','Active':'"" + status + ""','QCLASSID':'"" + classId + ""','ClassName':'"" + className + ""','QCLASSSubID':'"" + subClassId + ""','SubClassName':'"" + subClassName + ""','IsFastagMap':'"" + fastag + ""','IsEDIMap':'"" + ediMap + ""','PcuFactor':'"" + pcuFactor + ""', 'NpciClass':'"" + npciClass + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).MCID != undefined) {
                    if (JSON.parse(localStorage.item).MCID == mappingClassId) { checkDupli = false }
                }
                jsonData = ""{'MCID':'"" + mappingClassId + ""','MappingClass':'"" + mappingClassDesc + ""','Active':'"" + status + ""','QCLASSID':'"" + classId + ""','ClassName':'"" + className + ""','QCLASSSubID':'"" + subClassId + ""',");
            // The old-row snapshot is read here and removed after a successful update, so each edit
            // supplies it to at most one history entry. History is written only after an update reports
            // success, and every form on the page is reset on success.
            WriteLiteral(@"'SubClassName':'"" + subClassName + ""','IsFastagMap':'"" + fastag + ""','IsEDIMap':'"" + ediMap + ""','PcuFactor':'"" + pcuFactor + ""','NpciClass':'"" + npciClass + ""' ,'ID':"" + plazaMappingId + ""}"";
                oldPlazaMappingClassData = localStorage.getItem('PlazaMappingClassOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/PlazaMappingClass/SaveUpdatePlazaMapping"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldPlazaMappingClassData, plazaMappingId); localStorage.removeItem('PlazaMappingClassOldData'); }

        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindDDL(""ddlClassName"", ""classes"");
        BindDDL(""ddlSubClassName"", ""subclasses"");");
            // localStorage.item keeps only MCID and MappingClass for the duplicate check, while
            // txtStatus receives the row ID that mode 2 sends as ID. Each value is trimmed with
            // $.trim before it fills its field, and the dropdowns are set right after BindDDL is
            // called for them. The save button text, the back and cancel buttons and the heading
            // switch to edit wording.
            WriteLiteral(@"
        localStorage.item = JSON.stringify({ ""MCID"": editRow.MCID, ""MappingClass"": editRow.MappingClass });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MPMCID
        $(""#txtMappingClass"").val($.trim(editRow.MCID));
        $(""#txtMappingClassDesc"").val($.trim(editRow.MappingClass));
        $(""#ddlClassName"").val($.trim(editRow.QCLASSID));
        $(""#ddlSubClassName"").val($.trim(editRow.QCLASSSubID));
        $(""#txtPcuFactor"").val($.trim(editRow.PcuFactor));
        $(""#txtNpciClass"").val($.trim(editRow.NpciClass));
        $(""input[name='fastag'][value='"" + editRow.IsFastagMap + ""']"").prop(""checked"", true);
        $(""input[name='ediMap'][value='"" + editRow.IsEDIMap + ""']"").prop(""checked"", true);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Class Mapping</strong>"");
        GetCurrentPa");
            // The full row is stored under PlazaMappingClassOldData after the fields are filled.
            // Each call overwrites it, so the snapshot logged on the next successful update is the
            // row most recently opened for editing.
            WriteLiteral("geNameEdit();\r\n        localStorage.setItem(\"PlazaMappingClassOldData\", JSON.stringify(editRow));\r\n    }\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These RazorInject properties are set by dependency injection before ExecuteAsync runs;
        /// this page writes only literal text and calls none of them.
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
