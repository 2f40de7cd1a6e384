/*
 * Renders the admin page for adding and editing a project: a form of company, client, project and
 * toll fields, plus the script that drives it. On load, the script fills the dropdowns and binds a
 * validator to each field's keystrokes. It also applies the general-parameter default, which can
 * lock the project type and the toll fields. Save runs IsValidControl, then SaveProjectData builds
 * an object string and posts it, as an insert while the hidden txtStatus is "0" and as an update
 * otherwise. DisplayEditData fills the form from a row, puts the row's ID into txtStatus and keeps
 * the row in localStorage, so an update can skip the duplicate check and write change history. A
 * separate edit mode lets the user drag fields around and saves the form's markup as the page
 * layout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    /// <summary>
    /// Carries the SHA1 checksum and the path of the view source that this page renders.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"06f46048b834a07df49bd8fd5584d920325c9ce0", @"/Areas/Admin/Views/Project/CreateProject.cshtml")]
    public class Areas_Admin_Views_Project_CreateProject : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page in one pass and in order: the first script block, then the heading and
        /// form markup, then the second script block. Only two spots are dynamic, and both write
        /// ViewBag.generalParameters.DefaultValue into the script. Nothing is awaited, which is why
        /// the warning for an async method without await is turned off around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Document-ready script. Save picks the operation from the hidden txtStatus using
            // loose comparison: a value of "0" fails both tests and inserts (1), while any other
            // value, such as "17" after DisplayEditData, updates (2). Reset empties and rebinds
            // the project type list and forces plazas to 1 and locked. It then applies the general
            // parameter written just below.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        GetUILayout(\"Project\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlCompanyName\", \"company\");\r\n        BindDDL(\"ddlClientName\", \"client\");\r\n        BindDDL(\"ddlProjectType\", \"master\", 5);\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveProjectData(2);\r\n                } else {\r\n                    SaveProjectData(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n         $(\"#btnCancelForm\").on(\"click\", function () {\r\n\r\n            $(\"#ddlProjectType\").html(\'\');\r\n            $(\"#txtNoofPlazas\").html(\'\');\r\n            $(\"#txtNoofPlazas\").val(1).attr(\"disabled\", true);\r\n            BindDDL(\"ddlProjectType\", \"master\", 5);\r\n         var genralParamVal=");
                       // Writes the default value straight into the script as a bare token, so it
                       // has to render as a number for the script to parse; a value of 1 gives var
                       // genralParamVal=1;. Write HTML-encodes the value, which leaves digits
                       // unchanged.
                       Write(ViewBag.generalParameters.DefaultValue);

            // Reset branch: 0 locks the project type at 1 and leaves plazas at 1, and 1 locks the
            // type at 2 and reopens plazas empty. Unlike the load-time branch, this one does not
            // touch close toll type or payment collection. The keypress bindings that follow check
            // each typed character against one rule per field and pass the message to show.
            WriteLiteral(";\r\n\r\n        if (genralParamVal == 0) {\r\n            $(\"#ddlProjectType\").val(1).attr(\"disabled\", true);\r\n\r\n        }\r\n        else if (genralParamVal == 1) {\r\n            $(\"#ddlProjectType\").val(2).attr(\"disabled\", true);\r\n            $(\"#txtNoofPlazas\").val(\"\").removeAttr(\"disabled\");\r\n        }\r\n\r\n        });\r\n        $(\"#txtProjectCode\").keypress(function (event) {\r\n            ValidateSplChar(\"txtProjectCode\", \"Special characters not allowed\", event);\r\n        });\r\n        $(\"#txtProjectName\").keypress(function (event) {\r\n            validateNames(\"txtProjectName\", \"Special character not allowed except -\", event);\r\n        });\r\n        $(\"#txtShortName\").keypress(function (event) {\r\n            validName(\"txtShortName\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtFromKm\").keypress(function (event) {\r\n            validNum(\"txtFromKm\", \"Only numeric values are allowed except .\", event);\r\n        });    \r\n        $(\"#txtToKm\").keypress(function (event) {\r\n            validNum(\"txtToKm\", \"Only numeric values are allowed except .\", event);\r\n        });");
            // More keystroke validators. The address also gets a blur check, which looks at the
            // whole value once the user leaves the field rather than at each key.
            WriteLiteral(@"
        $(""#txtFromLocation"").keypress(function (event) {
            validName(""txtFromLocation"", ""Only characters allowed"", event);
        });
        $(""#txtToLocation"").keypress(function (event) {
            validName(""txtToLocation"", ""Only characters allowed"", event);
        });
        $(""#txtAddress"").keypress(function (event) {
            ValidateAddress(""txtAddress"", ""Special character not allowed except ()+-;:.,/"", event);
        });
        $(""#txtAddress"").blur(function (event) {
            ValidateAlphaNumeric(""txtAddress"", ""Address should be alphanumeric"", event);
        });
        $(""#txtNoofPlazas"").keypress(function (event) {
            validNumber(""txtNoofPlazas"", ""Only numeric values are allowed"", event);
        });
        $(""#txtRemarks"").keypress(function (event) {
            ValidateSplChar(""txtRemarks"", ""Special characters not allowed"", event);
        });
        $(""#txtProjectID"").keypress(function (event) {
            validNum(""txtProjectID"", ""Only n");
            // Project type change: value '1' locks close toll and payment at 0 and plazas at 1,
            // while '0' and '2' reopen all three and clear plazas. Any other value leaves the
            // fields as they are. The values come from master list 5, which BindDDL loads. Update
            // layout saves the current arrangement and then reads the layout back with
            // GetUILayout.
            WriteLiteral(@"umeric values are allowed"", event);
        });




        // ----CHANGE THE CLOSE TOLL TYPE ACCORDING PROJECT TYPE.--------------------------------
        $(""#ddlProjectType"").on('change', function () {
            var ddlValue = $(""#ddlProjectType"").val();
            switch (ddlValue) {
                case '0': $(""#ddlCloseTollType"").val(0).removeAttr(""disabled""); $(""#ddlPaymentCollection"").val(0).removeAttr(""disabled""); $(""#txtNoofPlazas"").val("""").removeAttr(""disabled""); break;
                case '1': $(""#ddlCloseTollType"").val(0).attr(""disabled"", true); $(""#ddlPaymentCollection"").val(0).attr(""disabled"", true); $(""#txtNoofPlazas"").val(1).attr(""disabled"", true); break;
                case '2': $(""#ddlCloseTollType"").val(0).removeAttr(""disabled""); $(""#ddlPaymentCollection"").val(0).removeAttr(""disabled""); $(""#txtNoofPlazas"").val("""").removeAttr(""disabled"");
            }
        });

        $(""#btnUpdateUI"").click(function () {
            SaveProjectLayout();
            GetUILayout(");
            // Second use of the general parameter, this time at page load. Here the toll type and
            // payment fields follow the locked project type as well.
            WriteLiteral(@"""Project"");
        });


         //----for getting Genral Parameters Default value -------
        var genralParamVal=");
                       // Same bare numeric token as in the reset handler, written again for the
                       // load-time branch.
                       Write(ViewBag.generalParameters.DefaultValue);

            // Load-time rule: 0 fixes every new project as type 1 with one plaza and the toll
            // fields locked at 0, and 1 fixes type 2 and leaves the toll fields and the plaza
            // count to the user. Any other value locks nothing. In the heading below, the update
            // and reset layout buttons start hidden and the edit button starts shown.
            WriteLiteral(@";

        if (genralParamVal == 0) {
            $(""#ddlProjectType"").val(1).attr(""disabled"", true);
            $(""#ddlCloseTollType"").val(0).attr(""disabled"", true);
            $(""#ddlPaymentCollection"").val(0).attr(""disabled"", true);
            $(""#txtNoofPlazas"").val(1).attr(""disabled"", true);
        }
        else if (genralParamVal == 1) {
            $(""#ddlProjectType"").val(2).attr(""disabled"", true);
            $(""#ddlCloseTollType"").val(0).removeAttr(""disabled"");
            $(""#ddlPaymentCollection"").val(0).removeAttr(""disabled"");
            $(""#txtNoofPlazas"").val("""").removeAttr(""disabled"");
        }

    });

</script>


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ProjectForm2""");
            // Writes an empty class attribute on the heading form.
            BeginWriteAttribute("class", " class=\"", 5032, "\"", 5040, 0);
            EndWriteAttribute();
            // Layout toolbar and back link. btnEditUI switches the page into drag mode and
            // btnUpdateUI saves the arrangement. btnResetUI reloads the page, which drops any
            // moves not yet saved. The back link goes straight to the project list.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Project</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/Project"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!----------------------------------------");
            // Message box closed through Hide(). ProjectForm is the form whose inner markup
            // SaveProjectLayout stores.
            WriteLiteral("------------------>\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"ProjectForm\"");
            // Empty class attribute on the main form.
            BeginWriteAttribute("class", " class=\"", 6345, "\"", 6353, 0);
            EndWriteAttribute();
            // txtStatus holds "0" for a new project and the row ID once DisplayEditData runs, and
            // that value decides insert or update. txtMTTTID is sent only with an update. Each
            // field below sits in a drophere/draghere pair that the layout editor moves, and its
            // edit icon calls ShowModel with the field's id. Red asterisks mark the fields that
            // IsValidControl requires.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
                <input type=""hidden"" class=""txtMTTTID"" id=""txtMTTTID"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ProjectMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CompanyName"">
                                <div class=""w3-col s4"">
                                    <label>Company Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""CompanyName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlCompanyName"">
                                        <option>-S");
            // Client list, filled by BindDDL at load. Its value goes into ClientID without quotes,
            // so it has to be numeric for the object string to stay well formed.
            WriteLiteral(@"elect-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ClientName"">
                                <div class=""w3-col s4"">
                                    <label>Client Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ClientName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClientName"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
               ");
            // Project code is optional but may not be spaces only. It allows up to 20 characters
            // and is checked at each key for special characters.
            WriteLiteral(@"             </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ProjectCode"">
                                <div class=""w3-col s4"">
                                    <label>Project Code</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ProjectCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtProjectCode"" maxlength=""20"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w");
            // Project name is enforced by IsValidControl, not by the required attribute: the save
            // button has type="button", so the browser never runs its own form validation. On
            // update, a name that matches the stored one, ignoring case, skips the duplicate
            // check.
            WriteLiteral(@"3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ProjectName"">
                                <div class=""w3-col s4"">
                                    <label>Project Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ProjectName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtProjectName"" maxlength=""200"" required />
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
               ");
            // Short name allows up to 100 characters and only letters at each key, and
            // ShortNameValidate compares it with the project name before save. The project type
            // list below is filled from master list 5, and its option values drive the change
            // handler.
            WriteLiteral(@"                     <label>Short Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortName"" maxlength=""100"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ProjectType"">
                                <div class=""w3-col s4"">
                                    <label>Project Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ProjectType"" onclick=""ShowModel(this)""></span>
                                <");
            // Close toll type follows. SaveProjectData sends "0" whatever is chosen here when the
            // project type is 1.
            WriteLiteral(@"/div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlProjectType"">
                                        <option>-Select-</option>
                                    </select>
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
                            <div class=""draghere CloseTollType"">
                                <div class=""w3-col s4"">
                                    <label id=""lblclose"">Close Toll Type</label>
                                    <span class=""editIcon  fa fa-edit"" id=""CloseTollType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
       ");
            // The values 0, 1 and 2 map to "0", "R" and "S" on save. On edit, "0" selects 0 and "R" 1.
            WriteLiteral(@"                             <select id=""ddlCloseTollType"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""1"">Ramp</option>
                                        <option value=""2"">Straight</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PaymentCollection"">
                                <div class=""w3-col s4"">
                                    <label>Payment Collection Type</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PaymentCollection"" onclick=""ShowModel(this)""></span>
                                </div>
                           ");
            // Payment collection: 0 is sent as the text NULL, 1 as In and anything else as Out.
            // DisplayEditData maps these back and locks the list when the row holds NULL.
            WriteLiteral(@"     <div class=""w3-col s8"">
                                    <select id=""ddlPaymentCollection"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""1"">In</option>
                                        <option value=""2"">Out</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere FromKm"">
                                <div class=""w3-col s4"">
                                    <label>From KM</label>
                                    <span class=""editIcon  fa fa-edit"" id=""FromKm"" onclick=""ShowModel(this)""></span>
                                </div>
                               ");
            // From and To KM allow 18 characters each. An empty value is sent as "0", and when
            // both are filled, IsValidControl needs From to be below To.
            WriteLiteral(@" <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFromKm"" maxlength=""18"" />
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
                            <div class=""draghere ToKm"">
                                <div class=""w3-col s4"">
                                    <label>To KM</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ToKm"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtToKm"" maxlength=""18"" />
                                </div>
                            </div>
               ");
            // From location accepts only letters at each key and up to 150 characters. Like the
            // other text fields, it is whitespace-collapsed and quote-escaped before saving.
            WriteLiteral(@"         </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere FromLocation"">
                                <div class=""w3-col s4"">
                                    <label>From Location</label>
                                    <span class=""editIcon  fa fa-edit"" id=""FromLocation"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFromLocation"" maxlength=""150"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <d");
            // To location follows the same rules as from location.
            WriteLiteral(@"iv class=""draghere ToLocation"">
                                <div class=""w3-col s4"">
                                    <label>To Location</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ToLocation"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtToLocation"" maxlength=""150"" />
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
                            <div class=""draghere Address"">
                                <div class=""w3-col s4"">
                                    <label>Address</label>
                                  ");
            // Address allows the listed punctuation at each key and must be alphanumeric on blur.
            // On save it may not be only special characters or only spaces.
            WriteLiteral(@"  <span class=""editIcon  fa fa-edit"" id=""Address"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAddress"" maxlength=""150"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere NoofPlazas"">
                                <div class=""w3-col s4"">
                                    <label>Number Of Plazas</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""NoofPlazas"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                    ");
            // Plazas take two digits at most, so 1 to 99 once IsValidControl rejects 0, and type 1
            // projects lock the field at 1. Remarks follow, up to 100 characters, with no special
            // characters at each key.
            WriteLiteral(@"                <input type=""text"" id=""txtNoofPlazas"" maxlength=""2"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Remarks"">
                                <div class=""w3-col s4"">
                                    <label>Remarks</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Remarks"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtRemarks"" maxlength=""100"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
         ");
            // This block stays hidden until DisplayEditData shows it. While it is hidden,
            // RequiredValue passes the empty Project ID, so a new project needs none.
            WriteLiteral(@"   </div>

            <div class=""w3-row"">
                <div class=""w3-third"" id=""DivProjectID"" hidden>
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ProjectID"">
                                <div class=""w3-col s4"">
                                    <label>Project ID</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ProjectID"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtProjectID"" maxlength=""2"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
        ");
            // The OS checkbox has no value attribute, so when checked it reads "on", which
            // SaveProjectData turns into "1"; unchecked gives "0".
            WriteLiteral(@"                    <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is OS Required</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""OsRequired"" />&nbsp; Yes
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
     ");
            // Status radios: the checked value, 1 or 0, is sent as Active, and DisplayEditData
            // checks the radio whose value equals the row's Active.
            WriteLiteral(@"                               <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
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
                        <div>
                            <button type=""button"" id=""btnSave"" class=""btnSave""");
            // Empty title on the Save button.
            BeginWriteAttribute("title", " title=\"", 22336, "\"", 22344, 0);
            EndWriteAttribute();
            // The Reset button is handled by the btnCancelForm click handler, since its type is
            // button and not reset.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                            <button type=""button"" id=""btnCancelForm"" class=""btnCancelForm"" style=""background-color:transparent;color:grey;border-color:grey;""");
            // Empty title on the Reset button.
            BeginWriteAttribute("title", " title=\"", 22548, "\"", 22556, 0);
            EndWriteAttribute();
            // Back to list reloads the page. SaveProjectLayout flattens the form markup before
            // storing it by swapping each double quote for ~, each < for ( and each > for ); for
            // example, <div class="x"> becomes (div class=~x~).
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
                            <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                        </div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveProjectLayout() {
        var HtmlData = $(""#ProjectForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ProjectForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#");
            // Edit mode hides Save and Reset so the form cannot be saved while fields are being
            // moved. It outlines every drop zone and shows all columns, labels and edit icons.
            // IsValidControl then runs its checks in order, and each check runs only while status
            // is still true, so at most one failing check runs per save.
            WriteLiteral(@"btnSave"").hide();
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
        if (status == true) status = RequiredDropdown(""ddlCompanyName"", ""Company name required"");
        if (status == true) status = RequiredDropdown(""ddlClientName"", ""Client name required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtProjectCode"", ""Project Code cannot contain only spaces."");
        if");
            // Project name is tested for emptiness and then for spaces only. The short name is
            // compared with it only after type, plazas and Project ID have passed.
            WriteLiteral(@" (status == true) status = RequiredValue(""txtProjectName"", ""Project name required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtProjectName"", ""Project name cannot contain only spaces."");
        if (status == true) status = RequiredDropdown(""ddlProjectType"", ""Project type required"");
        //  if (status == true) status = RequiredDropdown(""ddlPaymentCollection"", ""Payment collection type required"");
        if (status == true) status = RequiredValue(""txtNoofPlazas"", ""Number of plazas required"");
        if (status == true) status = RequiredValue(""txtProjectID"", ""Project ID required"");
        if (status == true) status = NotRequiredZero(""txtProjectID"", ""Please enter valid Project ID"");
        //if (status == true) status = RequiredValue(""txtRemarks"", ""Remark required"");
        if (status == true) status = ShortNameValidate(""txtProjectName"", ""txtShortName"", ""Short name should be less than or equal to project name"");
        if (status == true) status = RequiredValueCheckW");
            // Optional text fields are checked only for being all spaces or, for project name and
            // address, all special characters.
            WriteLiteral(@"hiteSpace(""txtShortName"", ""Short name cannot contain only spaces."");
        if (status == true) status = ValidateNotOnlySplChar(""txtProjectName"", ""Project name should be alphanumeric except -"");
        if (status == true) status = ValidateNotOnlySplChar(""txtAddress"", ""Address should be alphanumeric except ()+-;:.,/"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtFromKm"", ""From KM cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtToKm"", ""To KM cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtFromLocation"", ""From Location cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtToLocation"", ""To Location cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtAddress"", ""Address cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtRemarks"", ""R");
            // The KM comparison runs only when both values are filled and uses parseInt, which
            // drops decimals: From "12.9" and To "12.5" both read 12, 12 >= 12, and the save is
            // refused with focus on To KM. A plaza count of "0" or "00" equals 0 under loose
            // comparison and is refused too.
            WriteLiteral(@"emarks cannot contain only spaces."");
        if (status == true) {
            var fromKm = $(""#txtFromKm"").val();
            var toKm = $(""#txtToKm"").val();
            if ($(""#txtFromKm"").val() != """" && $(""#txtToKm"").val() != """") {
                if (parseInt(fromKm) >= parseInt(toKm)) {
                    Message(""To km should greater than from km"", ""Alert"");
                    $(""#txtToKm"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (status == true) {
            var plazaNumber = $(""#txtNoofPlazas"").val();
            if ($(""#txtNoofPlazas"").val() != """") {
                if (plazaNumber == 0) {
                    Message(""Number of plazas value can not be 0"", ""Alert"");
                    $(""#txtNoofPlazas"").focus();
                    status = false;
                }
                else {
                    status = true;
               ");
            // Returns true only if every check passed. SaveProjectData collapses runs of
            // whitespace and trims the text fields, so "  Ring   Road " becomes "Ring Road", while
            // IDs and the plaza count go as typed.
            WriteLiteral(@" }
            }
        }
        return status;
    }

    function SaveProjectData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var Status = $(""#txtStatus"").val();
        var ProjectID = $(""#txtProjectID"").val();
        var clientId = $(""#ddlClientName"").val();
        var projectCode = $(""#txtProjectCode"").val().replace(/\s+/g, ' ').trim();
        var projectName = $(""#txtProjectName"").val().replace(/\s+/g, ' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g, ' ').trim();
        var projectTypeId = $(""#ddlProjectType"").val();
        var fromKm = ($(""#txtFromKm"").val() == """") ? ""0"" : $(""#txtFromKm"").val().replace(/\s+/g, ' ').trim();
        var toKm = ($(""#txtToKm"").val() == """") ? ""0"" : $(""#txtToKm"").val().replace(/\s+/g, ' ').trim();
        var fromLocation = $(""#txtFromLocation"").val().replace(/\s+/g, ' ').trim();
        var toLocation = $(""#txtToLocation"").val().replace(/\s+/g, ' ').trim();
        var address = $");
            // For project type "1", close toll is "0", matching the locked dropdown. esc doubles
            // backslashes first and then escapes single quotes, so it's becomes it\'s; in the
            // other order, the backslash added for a quote would itself be doubled. The payload is
            // a single-quoted object string, with ClientID and ProjectTypeID unquoted.
            WriteLiteral(@"(""#txtAddress"").val().replace(/\s+/g, ' ').trim();
        var noPlaza = $(""#txtNoofPlazas"").val();
        var MTTTID = $(""#txtMTTTID"").val();
        var remark = $(""#txtRemarks"").val().replace(/\s+/g, ' ').trim();
        //  var closeToll = ($(""#ddlCloseTollType"").val() == ""1"") ? ""R"" : ""S"";
        if (projectTypeId == ""1"") {
            var closeToll = ""0"";
        } else
            var closeToll = ($(""#ddlCloseTollType"").val() == ""0"") ? ""0"" : ($(""#ddlCloseTollType"").val() == ""1"") ? ""R"" : ""S"";
        var paymentCollection = ($(""#ddlPaymentCollection"").val() == ""0"") ? ""NULL"" : ($(""#ddlPaymentCollection"").val() == ""1"") ? ""In"" : ""Out"";
        var companyId = $(""#ddlCompanyName"").val();
        var osRequired = ($(""input[name='OsRequired']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ClientID':""");
            // Insert sends no ID, MTTTID or StatusID. Update parses localStorage.item, which
            // DisplayEditData sets. If the stored name equals the typed one ignoring case and
            // outer spaces, as with "Ring Road" and "ring road ", the duplicate check is turned
            // off so an unchanged name does not clash with its own record.
            WriteLiteral(@" + clientId + "",'ProjectTypeID':"" + projectTypeId + "", 'ProjectCode':'"" + esc(projectCode) + ""', 'ProjectName':'"" + esc(projectName) + ""','ShortName':'"" + esc(shortName) + ""','FromKm':'"" + fromKm + ""','Active':'"" + status + ""','ToKm':'"" + toKm + ""' ,'FromLocation':'"" + esc(fromLocation) + ""' ,'ToLocation':'"" + esc(toLocation) + ""' ,'Address':'"" + esc(address) + ""' ,'NoofPlazas':'"" + noPlaza + ""' ,'Remarks':'"" + esc(remark) + ""','CloseTollType':'"" + closeToll + ""','PaymentCollection':'"" + paymentCollection + ""','CompanyID':'"" + companyId + ""','IsOSRequired':'"" + osRequired + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).ProjectName != undefined) {
                    if (JSON.parse(localStorage.item).ProjectName.toUpperCase().trim() == projectName.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'ProjectCode':'"" + esc(projectCode) + ""', 'ProjectName':'"" + esc(projectName) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""','FromKm':'"" + fromKm + ""' ,'ToKm");
            // 'ProjectOldData' is read here and removed after a successful update. The change history
            // is written only when an update returns "success". After any successful save, the
            // toll fields are unlocked and cleared, and every form on the page is reset. A project
            // type that the general parameter locks is then set back, and its change handler locks
            // or opens the toll fields as on page load.
            WriteLiteral(@"':'"" + toKm + ""','FromLocation':'"" + esc(fromLocation) + ""'  ,'ToLocation':'"" + esc(toLocation) + ""' ,'Address':'"" + esc(address) + ""' ,'NoofPlazas':'"" + noPlaza + ""','Remarks':'"" + esc(remark) + ""', 'CloseTollType':'"" + closeToll + ""','PaymentCollection':'"" + paymentCollection + ""','ProjectTypeID':"" + projectTypeId + "" ,'ClientID':"" + clientId + "",'CompanyID':'"" + companyId + ""','IsOSRequired':'"" + osRequired + ""','ID':"" + ProjectID + "" ,'MTTTID':"" + MTTTID + "",'StatusID':"" + Status + ""}"";
                oldprojectData = localStorage.getItem('ProjectOldData');

                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/Project/SaveUpdateProject"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldprojectData, ProjectID); localStorage.removeItem('ProjectOldData'); }
        if (isSuccess == ""success"") {
            $(""#ddlCloseTollType"").val(0).removeAttr(""disab");
            // DisplayEditData writes the row's ID both into txtStatus, so the next save is an
            // update, and into the Project ID field, whose block it shows. The company list is
            // bound before the company value is set from the row.
            WriteLiteral(@"led"");
            $(""#ddlPaymentCollection"").val(0).removeAttr(""disabled"");
            $(""#txtNoofPlazas"").val("""").removeAttr(""disabled"");
            $(""form"").trigger(""reset""); TextBoxFocus();
            $(""#ddlProjectType:disabled"").val(projectTypeId).trigger(""change"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        $(""#DivProjectID"").show();
        var MTTTID = editRow.MTTTID;
        var StatusID = editRow.ID
        BindDDL(""ddlCompanyName"", ""company"");
        localStorage.item = JSON.stringify({ ""ProjectName"": editRow.ProjectName });
        $(""#txtStatus"").val($.trim(StatusID));            //ID Is ProjectID
        $(""#txtMTTTID"").val($.trim(MTTTID));          //ID Is ProjectID
        $(""#txtProjectID"").val($.trim(editRow.ID));
        $(""#ddlClientName"").val($.trim(editRow.ClientID));
        $(""#ddlCompanyName"").val($.trim(editRow.CompanyID));
        $(""#txtProjectCode"").val($.trim(editRow.ProjectCode));
        $(""#txtProjectName"").val($");
            // A From or To KM of "0" leaves the field as it is, since "0" is how an empty value
            // was saved. A plaza count of "1" locks the field at 1. Project type 1 locks close
            // toll at 0; otherwise any value other than "0" and "R" selects Straight (2).
            WriteLiteral(@".trim(editRow.ProjectName));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""#ddlProjectType"").val($.trim(editRow.ProjectTypeID));
        (editRow.FromKm == ""0"") ? $(""#txtFromKm"").val() : $(""#txtFromKm"").val($.trim(editRow.FromKm));
        (editRow.ToKm == ""0"") ? $(""#txtToKm"").val() : $(""#txtToKm"").val($.trim(editRow.ToKm));
        $(""#txtFromLocation"").val($.trim(editRow.FromLocation));
        $(""#txtToLocation"").val($.trim(editRow.ToLocation));
        $(""#txtAddress"").val($.trim(editRow.Address));
        (editRow.NoofPlazas == ""1"") ? $(""#txtNoofPlazas"").val(1).attr(""disabled"", true) : $(""#txtNoofPlazas"").val($.trim(editRow.NoofPlazas));
        $(""#txtRemarks"").val($.trim(editRow.Remarks));
        if ($(""#ddlProjectType"").val() == 1) {
            $(""#ddlCloseTollType"").val(0).attr(""disabled"", true);
        }
        else { (editRow.CloseTollType == ""0"") ? $(""#ddlCloseTollType"").val(0) : (editRow.CloseTollType == ""R"") ? $(""#ddlCloseTollType"").val(1) : $(""#ddlCloseTollType"").val(2); }
        (editRow.PaymentCollection == ""NULL""");
            // A payment of NULL selects 0 and locks the list, In selects 1 and anything else
            // selects 2. The page then takes its edit look: an Update label, Reset hidden and an
            // Edit heading. The whole row is kept as ProjectOldData for the change history written
            // after an update succeeds.
            WriteLiteral(") ? $(\"#ddlPaymentCollection\").val(0).attr(\"disabled\", true) : (editRow.PaymentCollection == \"In\") ? $(\"#ddlPaymentCollection\").val(1) : $(\"#ddlPaymentCollection\").val(2);\r\n        $(\"input[name=\'OsRequired\']\").prop(\"checked\", editRow.IsOSRequired);\r\n        $(\"input[name=\'status\'][value=\'\" + editRow.Active + \"\']\").prop(\"checked\", true);\r\n        $(\".btnSave\").text(\"Update\");\r\n        $(\"#btnBack\").show();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\".HeadTitle\").html(\"<strong>Edit Project</strong>\");\r\n        GetCurrentPageNameEdit();\r\n        localStorage.setItem(\"ProjectOldData\", JSON.stringify(editRow));\r\n\r\n\r\n    }\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Page helpers marked RazorInject are set by the MVC framework before the page runs; this
        /// one provides model expressions.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper for the page, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed for the page's dynamic model, set by injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
