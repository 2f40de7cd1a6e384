/*
 * Renders the admin form for adding or editing a user designation as fixed HTML and client script.
 * ExecuteAsync writes everything in order through WriteLiteral calls, with two empty class
 * attributes written between them. In the browser, the ready handler first applies the saved
 * "UserDesignation" layout. Save then runs IsValidControl and calls SaveUpdateUserDesig with an
 * operation type: 1 builds an insert payload, and 2 adds the ID. DisplayEditData fills the fields,
 * sets the hidden txtStatus ID and stores the row in localStorage, which the update path reads
 * back for its duplicate check and change history. The edit, update and reset labels let fields be
 * dragged between drophere slots and the arrangement saved.
 */
#pragma checksum "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "3dced9e0f7506cdd56c4f9514fea5142349aeed3"
namespace AspNetCore {
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3dced9e0f7506cdd56c4f9514fea5142349aeed3", @"/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml")]
    public class Areas_Admin_Views_UserDesignation_CreateUserDesig : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic> {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page as literal chunks. Warning 1998 is disabled because this async
        /// method never awaits.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The saved field layout for "UserDesignation" is loaded before the handlers are
            // wired, so later code sees the rearranged form. The hidden txtStatus holds the record
            // ID: it starts as "0" and DisplayEditData sets it. The layout button saves the
            // current arrangement and then reloads it.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"UserDesignation\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateUserDesig(2);\r\n                } else {\r\n                    SaveUpdateUserDesig(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtUserDesig\").keypress(function (event) {\r\n            validName(\"txtUserDesig\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtShortName\").keypress(function (event) {\r\n            validName(\"txtShortName\", \"Only characters allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveUserDesigLayout();\r\n            GetUILayout(\"UserDesignation\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"UserDesigForm2\"");
            // Zero attribute values, so this pair renders an empty ` class=""`. The numbers are
            // positions in the .cshtml source.
            BeginWriteAttribute("class", " class=\"", 1140, "\"", 1148, 0);
            // Closes the attribute opened above by writing its suffix quote. The id was already
            // written inside the preceding literal, so the tag so far reads <form action="/"
            // method="post" id="UserDesigForm2" class="" and the next literal finishes it with >.
            EndWriteAttribute();
            // btnResetUI stays hidden until edit mode. Reset reloads the page, which drops any
            // drag changes that were not saved.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New User Designation</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/UserDesignation"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!----------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""UserDesigForm""");
            // Same empty class attribute as the header form. 2472 and 2480 are source positions.
            BeginWriteAttribute("class", " class=\"", 2472, "\"", 2480, 0);
            // Closes the empty class attribute on UserDesigForm. The attribute has to be written
            // between the two literal writes, because the literal after it begins with > to end
            // the form's opening tag.
            EndWriteAttribute();
            // Each field sits in a draghere block inside a drophere slot, three slots per row; the
            // empty slots are drop targets. SaveUserDesigLayout swaps characters in the form's
            // inner HTML before SaveUILayout, so <input id="x"> becomes (input id=~x~). Each
            // IsValidControl check runs only while the earlier ones returned true.
            // SaveUpdateUserDesig collapses whitespace runs and escapes backslashes and single
            // quotes, since payload fields are single-quoted. In update mode, a name equal to the
            // stored one, ignoring case, turns off the duplicate check. After a "success" update,
            // the old row goes to /Createdatahistory and is removed from localStorage.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""UserDesigMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere UserDesig"">
                                <div class=""w3-col s4"">
                                    <label>Designation Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""UserDesig"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtUserDesig"" maxlength=""50"" required />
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
                            <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>Short Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortName"" maxlength=""10"" />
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
    function SaveUserDesigLayout() {
        var HtmlData = $(""#UserDesigForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#UserDesigForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtUserDesig"", ""Designation name required"");        
        if (status == true) status = ShortNameValidate(""txtUserDesig"", ""txtShortName"", ""Short name should be less than or equal to designation name"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtUserDesig"", ""Designation name cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortName"", ""Short name cannot contain only spaces."");
        return status;
    }

    function SaveUpdateUserDesig(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var userDesigId = $(""#txtStatus"").val();
        var userDesig = $(""#txtUserDesig"").val().replace(/\s+/g, ' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g,' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'DesignationName':'"" + esc(userDesig) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).DesignationName != undefined) {
                    if (JSON.parse(localStorage.item).DesignationName.toUpperCase().trim() == userDesig.toUpperCase().trim()) { checkDupli = false }
                }            
                jsonData = ""{'DesignationName':'"" + esc(userDesig) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""' ,'ID':"" + userDesigId + ""}"";
                oldDesignationData = localStorage.getItem('DesignationOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/UserDesignation/SaveUpdateUserDesig"", checkDupli);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldDesignationData, userDesigId); localStorage.removeItem('DesignationOldData'); }    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""DesignationName"": editRow.DesignationName });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is UserDesigID
        $(""#txtUserDesig"").val($.trim(editRow.DesignationName));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
       

        GetCurrentPageNameEdit();
        localStorage.setItem(""DesignationOldData"", JSON.stringify(editRow));
    }

</script>
");
        }
        #pragma warning restore 1998
        #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
            /// <summary>
            /// The RazorInject properties are assigned when the page is activated, before
            /// ExecuteAsync runs.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
            /// <summary>
            /// Assigned by the page activator like the property above, not by this class.
            /// IUrlHelper builds URLs from routes for the current request, while the links and post
            /// targets in this page are written as fixed paths inside the literals.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
            /// <summary>
            /// IViewComponentHelper invokes view components from within a view. Its setter is
            /// private, so code outside this class cannot assign it through the public API; the
            /// framework sets it through the RazorInject attribute when the page is activated.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
            /// <summary>
            /// IJsonHelper serializes a value to JSON text for embedding in the page. The payloads
            /// sent by the script above are built as strings in the browser instead, so they do not
            /// pass through this helper.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        #line default
        #line hidden
        #line 1 "/Areas/Admin/Views/UserDesignation/CreateUserDesig.cshtml"
            /// <summary>
            /// The dynamic type argument matches the RazorPage&lt;dynamic&gt; base, because the
            /// page declares no model type of its own. Like the other injected helpers, it is set
            /// before ExecuteAsync runs, so it is available to any code in the page body.
            /// </summary>
            [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
