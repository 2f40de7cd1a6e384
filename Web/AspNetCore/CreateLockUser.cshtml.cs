/*
 * Renders the lock-user edit panel: a header with layout-editing labels, a form that shows one
 * user's ID, employee code and name read-only, with Locked and Logged In checkboxes, and the
 * scripts that drive it. A grid row is loaded through DisplayEditData, which stores the record ID
 * in the hidden txtStatus field and enables only the checkboxes that are currently set. The Save
 * handler runs IsValidControl and then UpdateLockUser, which hands both flags and the ID to
 * SaveUpdateData with the /Admin/LockUser/UpdateUnlockUser path. The drophere/draghere cells let
 * field blocks be rearranged, and SaveUserLayout passes the form's markup to SaveUILayout.
 */
namespace AspNetCore {
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Ties this class by path and SHA1 checksum to
    /// /Areas/Admin/Views/LockUser/CreateLockUser.cshtml, the view the list page names in
    /// Html.Partial("CreateLockUser").
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"abc932c73dc3ad3dcfdd910c78dba510fe9d34bd", @"/Areas/Admin/Views/LockUser/CreateLockUser.cshtml")]
    public class Areas_Admin_Views_LockUser_CreateLockUser : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole panel in one pass with no await, hence the CS1998 suppression. No model
        /// is read, so every field starts empty and is filled later in the browser.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The ready callback runs GetUILayout("LockUser") and FormSaveMode() before binding
            // #btnSave. A direct jQuery .on attaches only to a #btnSave that exists at that
            // moment. Clicking #btnUpdateUI calls SaveUserLayout first and GetUILayout second, in
            // that order.
            WriteLiteral("<style>\r\n    .q-container .heading span {\r\n        float: right !important;\r\n    }\r\n</style>\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"LockUser\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) { UpdateLockUser(); }\r\n        });\r\n        //DefaultStatus();\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveUserLayout();\r\n            GetUILayout(\"LockUser\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"LockUserForm2\"");
            // Writes an empty class attribute on the header form: with zero values, the Begin/End
            // pair writes only the prefix and the closing quote, giving class="". Every
            // BeginWriteAttribute needs its EndWriteAttribute.
            BeginWriteAttribute("class", " class=\"", 684, "\"", 692, 0);
            EndWriteAttribute();
            // The Update, Edit and Reset controls are labels with no associated input, so clicking
            // them does not submit LockUserForm2. #btnResetUI starts hidden until edit mode
            // reveals it.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Lock User</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/LockUser\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!-------------------------------------");
            // The alert is closed through Hide(). LockUserForm is the element whose inner HTML
            // SaveUserLayout copies, so everything written up to its closing tag becomes part of
            // the saved layout.
            WriteLiteral(@"--------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""LockUserForm""");
            BeginWriteAttribute("class", " class=\"", 2001, "\"", 2009, 0);
            EndWriteAttribute();
            // txtStatus holds the record ID, not a status. It starts at "0", DisplayEditData
            // overwrites it with editRow.ID, and UpdateLockUser sends nothing while it is not
            // above 0. Each draghere block carries its field name as a class and as its edit
            // icon's id, which ShowModel(this) receives. The text inputs are disabled, so the
            // identity fields can be shown but not edited.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LockUserMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Userid"">
                                <div class=""w3-col s4"">
                                    <label>User ID</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Userid"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtUserid"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
    ");
            // Empty draghere cells pad each row to three columns, so every row offers drop targets
            // while the layout is being rearranged.
            WriteLiteral(@"            <div class=""w3-third"">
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
                            <div class=""draghere EmployeeCode"">
                                <div class=""w3-col s4"">
                                    <label>Employee Code</label>
                                    <span class=""editIcon  fa fa-edit"" id=""EmployeeCode"" onclick=""ShowModel(this)""></span>
                ");
            WriteLiteral(@"                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtEmployeeCode"" disabled />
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
                        <div class=""drophe");
            // txtUserName is filled from the trimmed editRow.UserName, like the ID and employee
            // code fields above.
            WriteLiteral(@"re"">
                            <div class=""draghere UserName"">
                                <div class=""w3-col s4"">
                                    <label>User Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""UserName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtUserName"" disabled />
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
    ");
            // The Status checkbox carries the Locked flag. UpdateLockUser finds it by
            // name="status" and DisplayEditData by id="Status", so renaming either attribute
            // breaks one of the two.
            WriteLiteral(@"                        <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>User Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""status"" id=""Status"" />&nbsp;&nbsp;&nbsp;Locked
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""d");
            // LoginStatus uses the same string for name and id. The name is used to read it on
            // save and the id to set it on load.
            WriteLiteral(@"raghere""></div>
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Login Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" name=""LoginStatus"" id=""LoginStatus"" />&nbsp;&nbsp;&nbsp;Logged In
                                </div>
                            </div>
        ");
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

</");
            // SaveUserLayout copies LockUserForm's inner HTML and replaces every double quote with
            // ~, every < with ( and every > with ) before calling SaveUILayout with 1; for example
            // <div class="a"> becomes (div class=~a~). The reset label reloads the page, dropping
            // unsaved moves, and its handler is delegated from LockUserForm2. Edit mode calls
            // makeDraggable, hides Edit, Save and Cancel, shows Update and Reset, and outlines
            // each drop cell.
            WriteLiteral("div>\r\n\r\n<script type=\"text/javascript\">\r\n    function SaveUserLayout() {\r\n        var HtmlData = $(\"#LockUserForm\").html();\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n        var jsonData = HtmlData;\r\n        SaveUILayout(jsonData, 1);\r\n    }\r\n\r\n    $(\"#LockUserForm2\").on(\'click\', \'#btnResetUI\', function () { location.reload() });\r\n    $(\"#btnEditUI\").on(\'click\', function () {\r\n        makeDraggable();\r\n        $(\"#btnUpdateUI\").slideDown();\r\n        $(\"#btnResetUI\").slideDown();\r\n        $(\"#btnEditUI\").hide();\r\n        $(\"#btnSave\").hide();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\".drophere\").css({ \"border\": \"1px solid #888\" });\r\n        $(\'.w3-col > .drophere\').each(function () {\r\n            $(this).parent().show();\r\n        });\r\n        $(\".drophere > .draghere\").each(function () {\r\n            if ($(this).html() == \'\') {\r\n                $(this).parent().parent().css(\"display\");\r\n            ");
            // UpdateLockUser reads each checkbox as 1 or 0 and the ID from txtStatus. Id > 0
            // compares a string with a number: "12" passes, while "0", an empty value or
            // non-numeric text fails and calls Message("No record found") instead. With Status
            // checked, ID 12 and LoginStatus unchecked, SaveUpdateData receives {'Locked':1
            // ,'ID':12 ,'LoginStatus':0}.
            WriteLiteral(@"    //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        return status;
    }

    function UpdateLockUser(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var Id = $(""#txtStatus"").val();
        var LoginStatus = $(""input[name='LoginStatus']"").is("":checked"") == true ? 1 :0;
        var status = $(""input[name='status']"").is("":checked"") == true ? 1 : 0;

        if (Id > 0) {
           // if ($(""input[name='status']"").is("":checked"") || $(""input[name='LoginStatus']"").is("":checked"")) {
                //status = 0;
                jsonData = ""{'Locked':"" + status + "" ,'ID':"" + Id + "" ,'LoginStatus':"" + LoginStatus + ""}"";
                SaveUpdateData(jsonData, 1, ""/Admin/LockUser/UpdateUnlockUser"", false);
           /");
            // DisplayEditData takes a grid row with ID, UserID, EmployeeCode, UserName, Locked and
            // LoginStatus. It resets localStorage.item to "{}", trims each text value, and checks
            // a box for any flag not equal to 0. A box whose flag is 0 is also disabled, so this
            // form can unlock a user or clear the logged-in flag but not set either. For example,
            // Locked 1 with LoginStatus 0 leaves Status checked and editable, and LoginStatus
            // unchecked and disabled.
            WriteLiteral(@"/ }
            //else {
            //    Message(""Atleast one checkbox is checked"", """", 1500);
            //}
        } else { Message(""No record found"", """", 1500); }
    }


    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({});
        $(""#txtStatus"").val($.trim(editRow.ID));        //ID Is UserInfoID
        $(""#txtUserid"").val($.trim(editRow.UserID));
        $(""#txtEmployeeCode"").val($.trim(editRow.EmployeeCode));
        $(""#txtUserName"").val($.trim(editRow.UserName));
        (editRow.Locked == 0) ? $(""#Status"").prop(""checked"", false) : $(""#Status"").prop(""checked"", true);
        (editRow.LoginStatus == 0) ? $(""#LoginStatus"").prop(""checked"", false) : $(""#LoginStatus"").prop(""checked"", true);
        if (editRow.Locked == 0) {
            $(""#Status"").attr(""disabled"", true);

        }
        else {
            $(""#Status"").attr(""disabled"", false);
   ");
            // Switches the form to edit wording: the .btnSave text becomes Update, Back is shown,
            // Cancel is hidden and the heading reads Edit Lock User, all before
            // GetCurrentPageNameEdit runs.
            WriteLiteral(@"     }
        if (editRow.LoginStatus == 0) {
            $(""#LoginStatus"").attr(""disabled"", true);

        }
        else {
            $(""#LoginStatus"").attr(""disabled"", false);
        }
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lock User</strong>"");
        GetCurrentPageNameEdit();
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These injected helpers are set by the view engine before ExecuteAsync runs.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
