/*
 * Emits the add/edit page for lane operation modes as fixed HTML and inline jQuery through a chain
 * of WriteLiteral calls, with no model data involved. The markup holds a header form with layout
 * edit, update and reset icons, and a main form whose Description, Short Description and Status
 * fields sit in drag-and-drop cells. The scripts tie these together. DisplayEditData loads a grid
 * row into the fields and localStorage, the save button sends the fields through
 * SaveUpdateLaneOperation, and the layout icons save or reload the cell arrangement. The hidden
 * txtStatus input carries the row ID from loading to saving.
 */
namespace AspNetCore
{
    #line hidden
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Abstractions;

#line default
#line hidden
    /// <summary>
    /// Ties this class to the CreateLaneOperation.cshtml path through a SHA1 checksum of that
    /// source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"48011a77119a119fb7f4e2282aa677e0f853f7c7", @"/Areas/Configuration/Views/LaneOperation/CreateLaneOperation.cshtml")]
    public class Areas_Configuration_Views_LaneOperation_CreateLaneOperation : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom in one pass. The body never awaits, which is why warning
        /// 1998 is disabled around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // On document ready the stored layout for "LaneOperation" is loaded before any handler
            // is bound. The save handler reads txtStatus, which starts at "0" and is set to the
            // row ID by DisplayEditData, and passes an operation type of 1 or 2 to
            // SaveUpdateLaneOperation. Both text boxes filter keystrokes through validName.
            // Clicking btnUpdateUI saves the current arrangement first and then calls GetUILayout
            // again, so the page shows what was stored.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"LaneOperation\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveUpdateLaneOperation(2);\r\n                } else {\r\n                    SaveUpdateLaneOperation(1);\r\n                }\r\n            }\r\n            //DefaultStatus();\r\n        });\r\n\r\n        $(\"#txtDescription\").keypress(function (event) {\r\n            validName(\"txtDescription\", \"Only characters allowed\", event);\r\n        });\r\n        $(\"#txtShortDesc\").keypress(function (event) {\r\n            validName(\"txtShortDesc\", \"Only characters allowed\", event);\r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveLaneOperationLayout();\r\n            GetUILayout(\"LaneOperation\");\r\n        });\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n<div class=\"head");
            // LaneOperationForm2 is the element the reset icon's delegated click handler is bound
            // to further down, so its id must stay in step with that script.
            WriteLiteral(@"ing"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneOperationForm2""");
            // Zero attribute values follow the prefix, so the form is written with an empty class
            // attribute. LaneOperationForm uses the same pattern.
            BeginWriteAttribute("class", " class=\"", 1156, "\"", 1164, 0);
            EndWriteAttribute();
            // btnResetUI starts hidden and btnEditUI visible, and the edit handler below swaps
            // them. DisplayEditData replaces the HeadTitle text with an edit heading.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Lane Operation Mode</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LaneOperation"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!--------------");
            // divMessage and lblMessage make up the message area. txtStatus defaults to "0", so a
            // fresh form carries no row ID.
            WriteLiteral(@"-------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""LaneOperationForm""");
            BeginWriteAttribute("class", " class=\"", 2501, "\"", 2509, 0);
            EndWriteAttribute();
            // Each editable cell pairs a draghere class with an editIcon span whose id is the same
            // word, here Description, and ShowModel receives that span. The Description input is
            // capped at 50 characters by maxlength.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneOperationMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""50"" />
                                </div>
                            </div>
                        </div>
                    </div>");
            WriteLiteral(@"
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
                            <div class=""draghere ShortDesc"">
                                <div class=""w3-col s4"">
                                    <label>Short Description</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this");
            // Short Description is capped at 15 characters. The empty draghere cells beside it are
            // drop targets for moving fields around while the layout is being edited.
            WriteLiteral(@")""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortDesc"" maxlength=""15"" />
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
           ");
            // Active (value 1) is checked by default. DisplayEditData checks whichever radio has a
            // value equal to editRow.Active, and SaveUpdateLaneOperation sends the checked value
            // as Active.
            WriteLiteral(@"             <div class=""drophere"">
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
                        <div class=""dr");
            // SaveLaneOperationLayout takes the inner HTML of LaneOperationForm and swaps double
            // quotes for ~, < for ( and > for ). For example, <div class="a"> becomes (div
            // class=~a~), and that text is passed to SaveUILayout with 1. The reset handler is
            // delegated through LaneOperationForm2 and just reloads the page.
            WriteLiteral(@"ophere"">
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
    function SaveLaneOperationLayout() {
        var HtmlData = $(""#LaneOperationForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LaneOperationForm2"").on('click', '#btnResetUI', function () { location.");
            // Entering edit mode calls makeDraggable, shows the update and reset icons, and hides
            // the edit, save and cancel buttons. It also gives every drop zone a border so empty
            // cells can be seen, and shows every span inside the cells and every editIcon.
            WriteLiteral(@"reload() });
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
        return status;
    }

    function SaveUpdateLaneOperation(OperationType) {
        var jsonData = """";
        var ");
            // Runs of whitespace in both text fields collapse to one space and the ends are
            // trimmed, so "  Lane   One " becomes "Lane One". The object text uses single quotes,
            // so esc doubles each backslash and puts a backslash before each single quote: O'Neil
            // is sent as O\'Neil. Type 1 sends Description, ShortDesc and Active. Type 2 also
            // sends ID from txtStatus. When the description, compared case-insensitively, equals
            // the one in localStorage.item, type 2 passes checkDupli as false to SaveUpdateData.
            WriteLiteral(@"checkDupli = true;
        var operationId = $(""#txtStatus"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g,' ').trim();
        var shortDesc = $(""#txtShortDesc"").val().replace(/\s+/g,' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Description':'"" + esc(description) + ""','ShortDesc':'"" + esc(shortDesc) + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }              
                jsonData = ""{'Description':'"" + esc(description) + ""','ShortDesc':'"" + esc(shortDesc) + ""','Active':'"" + status + ""','ID':"" + operationId + ""}"";
                oldLaneOperationData = loca");
            // The old row is read here and removed after a successful update, so each edit's snapshot is used once.
            // History is written only for updates where SaveUpdateData returns "success", so that
            // call must return its result directly rather than through a callback. DisplayEditData
            // is called from the grid scope. It stores the loaded description in localStorage.item
            // for the duplicate comparison above.
            WriteLiteral(@"lStorage.getItem('LaneOperationOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/LaneOperation/SaveUpdateLaneOperation"", checkDupli);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneOperationData, operationId); localStorage.removeItem('LaneOperationOldData'); }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is LaneOptModeID
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtShortDesc"").val($.trim(editRow.ShortDesc));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCa");
            // After the fields are filled, the heading changes to Edit Lane Operation Mode and the
            // save button text to Update. The full row is then stored as LaneOperationOldData,
            // which SaveUpdateLaneOperation reads in update mode and hands to
            // SaveChangeHistoryData.
            WriteLiteral(@"ncelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Operation Mode</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""LaneOperationOldData"", JSON.stringify(editRow));
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view activator fills the five properties below through RazorInject before
        /// ExecuteAsync runs. Their setters are private, so page code only reads them.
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
        public IHtmlHelper<object> Html { get; private set; }
    }
}
