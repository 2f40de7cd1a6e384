/*
 * Serves the "Add New Fault Incident Category" page as fixed HTML and inline jQuery script,
 * written to the response in one pass with no server-side values. In the browser, the ready
 * handler resets the "force" cookie, loads the stored field layout and wires keypress filters and
 * the save button. Saving gathers the form fields into one object and posts it synchronously to
 * SaveUpdateData; on success the page resets and reloads. An edit mode lets the user drag fields
 * around, and the update icon stores the form's markup as the new layout. DisplayEditData fills
 * the same controls from a row object to switch the page into editing.
 */
#pragma checksum "/Areas/FaultMonitoring/Views/FaultIncidentCategory/CreateFaultIncidentCategory.cshtml" "{406ea660-64cf-4c82-b6f0-42d48172a799}" "e7cf79e69b1b1b2d16b6ce76164de89f03be52c1"
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    
    /// <summary>
    /// The SHA1 value and view path tie this class to its .cshtml source, so the Razor hosting
    /// layer can tell whether the class still matches that file. The page derives from
    /// RazorPage&lt;dynamic&gt; and reads no model, so every request gets identical markup.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e7cf79e69b1b1b2d16b6ce76164de89f03be52c1", @"/Areas/FaultMonitoring/Views/FaultIncidentCategory/CreateFaultIncidentCategory.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultIncidentCategory_CreateFaultIncidentCategory : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page through consecutive WriteLiteral calls whose outputs join into one
        /// document. Several calls split text mid-word or mid-attribute, so their order must be
        /// kept exactly. Nothing is awaited, so the task is already finished when it is returned.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // On document ready, the script first loads the "FaultIncidentCategory" layout and
            // then runs FormSaveMode. jQuery attaches the #btnSave click handler only to an
            // element that exists when this line runs. This markup has no such button of its own,
            // only the empty #formActionButton container. The description fields reject special
            // characters on keypress, while downtime and amount accept digits only.
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
        GetUILayout(""FaultIncidentCategory"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveFaultIncidentCategoryData(2);               
            }
        });

        $(""#txtDescription"").keypress(function (event) {
            ValidateSplChar(""txtDescription"", ""Special characters not allowed"", event);
        });
        $(""#txtShortDescription"").keypress(function (event) {
            ValidateSplChar(""txtShortDescription"", ""Special characters not allowed"", event);
        });
        $(""#txtPermissibleDownTime"").keypress(function (event) {
            validNumber(""txtPermissibleDownTime"", ""Only numeric values are allowed"", event);
        });
        $(""#txtAmount"").keypress(function (e) {
            validNumber(""txtAmount"", ""Only numeric values are ");
            // Continues the amount message from the previous literal, so the two pieces form one
            // string. Clicking the update icon stores the current layout and then reloads it with
            // the same page key used on ready.
            WriteLiteral(@"allowed"", e);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayout(""FaultIncidentCategory"");
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FaultIncidentCategoryForm2""");
            // With zero attribute values, BeginWriteAttribute and EndWriteAttribute output only
            // the prefix and the suffix, so the layout form tag gets an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 1380, "\"", 1388, 0);
            // Writes the closing quote that ends the empty class value opened above.
            EndWriteAttribute();
            // The header form holds the title and three icon labels. Only the edit icon starts
            // visible and the reset icon starts hidden. The edit-mode handler later shows update
            // and reset and hides edit. The title label has the HeadTitle class so that
            // DisplayEditData can swap its text.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fault Incident Category</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/FaultMonitoring/FaultIncidentCategory"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!");
            // #divMessage is the area behind Message(), and its close span calls Hide(). The inner
            // HTML of FaultIncidentCategoryForm is exactly what SaveFasTagLayout serializes as the
            // layout, so everything up to its closing tag is part of the stored layout.
            WriteLiteral(@"---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""FaultIncidentCategoryForm""");
            // As with the header form, this writes an empty class attribute on the data form
            // because no values are passed between begin and end.
            BeginWriteAttribute("class", " class=\"", 2747, "\"", 2755, 0);
            EndWriteAttribute();
            // The hidden txtId starts at 0 and is posted as ID. DisplayEditData replaces it with
            // the chosen row's ID. The autoCalculate checkbox is never displayed, yet its checked
            // state is posted as IsAutoCalculate and set from the edit row. Each field sits in a
            // drophere/draghere pair that makeDraggable works on.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""FaultIncidentCategoryMaster""></div>
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtId"" id=""txtId"" value=""0"" />
                <input name=""autoCalculate"" type=""checkbox"" style=""display:none"" />
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input typ");
            // Description allows at most 100 characters and Short Description at most 45. The edit
            // icon of each field has an id equal to the field's draghere class, and that element
            // is what ShowModel receives as this.
            WriteLiteral(@"e=""text"" id=""txtDescription"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere ShortDescription"">
                                <div class=""w3-col s4"">
                                    <label>Short Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDescription"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortDescription"" maxlength=""45"" required />
                                </div>
                            </div>
                        </div>
                    <");
            // Permissible DownTime is entered in minutes. With maxlength 3 and digit-only
            // keypresses, the largest value that can be typed is 999.
            WriteLiteral(@"/div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere PermissibleDownTime"">
                                <div class=""w3-col s5"">
                                    <label>Permissible DownTime</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PermissibleDownTime"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtPermissibleDownTime"" placeholder=""Time in Min"" maxlength=""3"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                ");
            // Fixed Amount allows six characters. With digit-only keypresses, the largest typed
            // value is 999999. The Fault Calculation checkbox has no id, so the script finds it by
            // its name.
            WriteLiteral(@"        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Fixed Amount</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAmount"" maxlength=""6"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Fault Calculation</label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input name=""faultCalculation"" class=");
            // The Critical checkbox is read and written through its name, like the other flags. A
            // checked box is posted as "1" and an unchecked one as "0".
            WriteLiteral(@"""w3-check"" style=""width: 15px; height: 15px"" type=""checkbox"">
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Critical</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input name=""critical"" class=""w3-check"" style=""width: 15px; height: 15px"" type=""checkbox"">
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-");
            // The Is SLA checkbox maps to IsSLA in the posted object and in DisplayEditData.
            WriteLiteral(@"row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is SLA</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input name=""sla"" class=""w3-check"" style=""width: 15px; height: 15px"" type=""checkbox"">
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Schedule Required</label>
                                </div>
                                <div class=""w3-col s7"">
                         ");
            // Is Schedule Required maps to IsScheduleActivity. The status radios share one name,
            // and the checked value is posted as Active. Active (value 1) is the default, and a
            // reset of the form returns to it.
            WriteLiteral(@"           <input name=""scheduleActivity"" class=""w3-check"" style=""width: 15px; height: 15px"" type=""checkbox"">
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
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>

                    </div>
                </");
            // Clicking the reset icon reloads the page, which drops any unsaved drag positions.
            // SaveFasTagLayout turns double quotes into "~", "<" into "(" and ">" into ")". For
            // example, <div class="x"> becomes (div class=~x~) before it is passed to SaveUILayout
            // with 1.
            WriteLiteral(@"div>
            </div>

            <div class=""w3-row"">
                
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
    function SaveFasTagLayout() {
        var HtmlData = $(""#FaultIncidentCategoryForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#FaultIncidentCategoryForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
");
            // Edit mode makes fields draggable, outlines every drop zone and shows hidden columns,
            // labels and edit icons. It also hides the save and cancel buttons, so data cannot be
            // saved until the page is reset or reloaded.
            WriteLiteral(@"        makeDraggable();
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
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = RequiredValue(""txtShortDescription"", ""Short Descripti");
            // IsValidControl runs each RequiredValue check only while the status is still true. If
            // Description is empty, Short Description is not checked, so only the first missing
            // field is reported. No other field blocks the save here. Checkbox states become "1"
            // or "0" strings, and text fields are sent as typed.
            WriteLiteral(@"on required"");
        return status;
    }



    function SaveFaultIncidentCategoryData() {       
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {
            var checkDupli = true;

            var value = {
                ID: $(""#txtId"").val(),
                Description: $(""#txtDescription"").val(),
                ShortDescription: $(""#txtShortDescription"").val(),
                Active: $(""input[name='status']:checked"").val(),
                PermissibleDownTime: $(""#txtPermissibleDownTime"").val(),
                IsFaultCalculation: $('input[name=""faultCalculation""]').is(':checked') ? ""1"" : ""0"",
                IsCritical: $('input[name=""critical""]').is(':checked') ? ""1"" : ""0"",
                IsSLA: $('input[name=""sla""]').is(':checked') ? ""1"" : ""0"",
                IsScheduleActivity: $('input[name=""scheduleActivity""]').is(':checked') ? ""1"" : ""0"",
                IsAutoCalculate: $('input[name=""autoCalculate""]').is(':checked') ? ""1"" : ""0"",
     ");
            // Because of the form-urlencoded content type, jQuery sends the nested object as
            // bracketed keys such as objData[Description]. checkDupli is always true from this
            // page. With async false, the browser waits for the reply. A reply whose first element
            // has status "success" resets every form on the page, resets the cookie and reloads
            // after 5000 ms, while the message shows for 1500 ms.
            WriteLiteral(@"           Amount: $(""#txtAmount"").val(),
            };
            $.ajax({
                type: 'POST',
                url: ""/FaultMonitoring/FaultIncidentCategory/SaveUpdateData"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'checkDupli': checkDupli }),
                async: false,
                success: function (data) {
                    Message(data[0].Message, data[0].status, 1500);
                    if (data[0].status == ""success"") {
                        isSerialReq = 0;
                        $(""form"").trigger(""reset"");
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        window.setTimeout(function () {
                            window.location.reload();
                        }, 5000);
                    }
                },
                error: function () {
                }
           ");
            // DisplayEditData fills the same controls the save reads, so one form serves both
            // adding and editing. The ID is trimmed before it goes into txtId. The status radio is
            // picked by matching its value to editRow.Active. Each flag uses loose equality with
            // 1, so both 1 and "1" check the box, and any other value clears it.
            WriteLiteral(@" });
        }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        $(""#txtId"").val($.trim(editRow.ID));
        $(""#txtDescription"").val(editRow.Description);
        $(""#txtShortDescription"").val(editRow.ShortDescription);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $(""#txtPermissibleDownTime"").val(editRow.PermissibleDownTime);
        editRow.IsFaultCalculation == 1 ? $(""input[name='faultCalculation']"").prop(""checked"", true) : $(""input[name='faultCalculation']"").prop(""checked"", false);
        editRow.IsCritical == 1 ? $(""input[name='critical']"").prop(""checked"", true) : $(""input[name='critical']"").prop(""checked"", false);
        editRow.IsSLA == 1 ? $(""input[name='sla']"").prop(""checked"", true) : $(""input[name='sla']"").prop(""checked"", false);
        editRow.IsScheduleActivity == 1 ? $(""input[name='scheduleActivity']"").prop(""checked"", true) :");
            // Switches the page to edit mode: the save button text becomes "Update", the back
            // button shows, the cancel button hides and the heading changes.
            // GetCurrentPageNameEdit then runs last.
            WriteLiteral(@" $(""input[name='scheduleActivity']"").prop(""checked"", false);
        editRow.IsAutoCalculate == 1 ? $(""input[name='autoCalculate']"").prop(""checked"", true) : $(""input[name='autoCalculate']"").prop(""checked"", false);
        $(""#txtAmount"").val(editRow.Amount);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Fault Incident Category</strong>"");
        GetCurrentPageNameEdit();
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks properties that the Razor page activator sets before ExecuteAsync
        /// runs. This one supplies model expressions for tag helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Set by the activator and gives the page an IUrlHelper for building links.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Set by the activator and is used to invoke view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Set by the activator and gives the page an IJsonHelper for serializing values into the
        /// output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Set by the activator with an IHtmlHelper typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
