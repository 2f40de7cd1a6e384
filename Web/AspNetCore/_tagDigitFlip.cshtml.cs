/*
 * Renders an admin form that records a tag digit flip: an incorrect tag ID and its class, the
 * correct tag ID and its class, a vehicle number, a date and an active flag, together with the
 * browser script that drives the form. ExecuteAsync writes the markup as literal chunks in a fixed
 * order, and emits the empty id, class and title attributes through begin/end attribute pairs. In
 * the browser, the script fills in the date and both class lists on load, validates the inputs,
 * and packs them into a single-quoted JSON-like string. It sends that string through
 * SaveUpdateData, and on success it resets the form, sets a cookie and reloads the page. The
 * injected helper properties are assigned before ExecuteAsync runs.
 */
#pragma checksum "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\_tagDigitFlip.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "28ac5ff05d7a9b232170fc03a2e3651fec34cc96"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using System.Web;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 81 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 3 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\_tagDigitFlip.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\_tagDigitFlip.cshtml"
using Microsoft.Extensions.Primitives;

#line default
#line hidden
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\_tagDigitFlip.cshtml"
using System.Text.Encodings.Web;

#line default
#line hidden
    /// <summary>
    /// Ties the class to the view path and a SHA1 of the view's source text, so the hosting layer
    /// can tell whether the view file has changed since this class was built.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"28ac5ff05d7a9b232170fc03a2e3651fec34cc96", @"/Areas/Admin/Views/TagDigitFlip/_tagDigitFlip.cshtml")]
    public class Areas_Admin_Views_TagDigitFlip__tagDigitFlip : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The page model is dynamic, so nothing here reads a typed model. The method contains no
        /// await, so it completes synchronously, and the 1998 warning is switched off around it.
        /// Output order is the order of the Write calls below, so moving a chunk moves its markup.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // Opens the header with a form posting to the root path, followed by the update, edit
            // and reset icon labels and a back link. The markup continues into the message box and
            // the main form's opening tag.
            WriteLiteral("<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\"");
            // Writes the attribute prefix and then zero values. The offsets locate the attribute
            // in the view source, and the final 0 is the value count. The form therefore gets an
            // empty id.
            BeginWriteAttribute("id", " id=\"", 124, "\"", 129, 0);
            // Closes the attribute begun above by writing its closing quote. Without this call the
            // tag would be left open and the rest of the markup would fall inside the attribute.
            EndWriteAttribute();
            // Same empty-attribute pattern as the id above, here for class.
            BeginWriteAttribute("class", " class=\"", 130, "\"", 138, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong></strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/TagDigitFlip\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <!--Message alert box-->\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lbl" +
@"Message"" />
        </div>

        <form method=""post"" id=""tagDigitForm""");
            // Gives the tagDigitForm form an empty class attribute, using the same begin/end
            // pairing.
            BeginWriteAttribute("class", " class=\"", 1264, "\"", 1272, 0);
            EndWriteAttribute();
            // Writes the hidden status field (value 0), the required date input and the two tag ID
            // inputs. The tag inputs are capped at 24 characters and are shown uppercased only
            // through CSS; the values are converted to uppercase later in SavetagData.
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere Date\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Date</label><span style=\"color:red;\">*</span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"date\" id=\"dtdate\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <di" +
@"v class=""draghere Incorrecttagid"">
                                <div class=""w3-col s4"">
                                    <label>Incorrect Tag ID</label><span style=""color:red;"">* </span>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIncorrectTagID"" style=""text-transform:uppercase"" maxlength=""24"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CorrectTagID"">
                                <div class=""w3-col s4"">
                                    <label>Correct Tag ID</label><span style=""color:red;"">*</span>
                                </div>
                                <div c" +
@"lass=""w3-col s8"">
                                    <input type=""text"" id=""txtCorrectTagID"" style=""text-transform:uppercase"" maxlength=""24"" required />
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
                            <div class=""draghere Date"">
                                <div class=""w3-col s4"">
                                    <label>Class(Tag Flip)</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClass"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                        ");
            // Continues the class rows: the Class(Actual Tag) select starts with only the
            // "-SELECT-" option (value 0), and the script fills in the rest on load.
            WriteLiteral(@"        </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Date"">
                                <div class=""w3-col s4"">
                                    <label>Class(Actual Tag)</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlActualClass"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
            ");
            // Writes the vehicle number input, which is required, capped at 20 characters and
            // shown uppercased.
            WriteLiteral(@"            <div class=""drophere"">
                            <div class=""draghere VehicleNo"">
                                <div class=""w3-col s4"">
                                    <label>Vehicle No</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVehicleNo"" style=""text-transform:uppercase"" maxlength=""20"" required />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
             ");
            // Writes the Active/InActive radio pair named status, with Active (value 1) checked by
            // default. The script reads whichever one is checked and inserts its value unquoted
            // into the payload.
            WriteLiteral(@"                   </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4 "">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""btntagdefault"">
                            <button type=""button"" id=""btnSave"" class=""btnSave""");
            // Gives the Save button an empty title attribute.
            BeginWriteAttribute("title", " title=\"", 7210, "\"", 7218, 0);
            EndWriteAttribute();
            // The Reset button is of type reset, so it clears the form natively in addition to
            // running its click handler.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                            <button type=""reset"" id=""btnCancel"" class=""btnCancel""");
            // Empty title for the Reset button.
            BeginWriteAttribute("title", " title=\"", 7346, "\"", 7354, 0);
            EndWriteAttribute();
            // Begins a second button block that starts hidden; its button uses the same id and
            // class as the Save button above.
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
                        </div>
                        <div id=""btntagdeedit"" hidden>
                            <button type=""button"" id=""btnSave"" class=""btnSave""");
            // Empty title for the Update button.
            BeginWriteAttribute("title", " title=\"", 7567, "\"", 7575, 0);
            EndWriteAttribute();
            // Starts the script. On document ready, today's date is filled in and both class
            // selects are loaded from the same source with the same filter, so both list the same
            // classes. GetCurrentSystemDate builds yyyy-mm-dd: getMonth is zero-based, so March
            // gives '0'+3 = "03", and slice(-2) on day 12 turns "012" into "12". The Cancel
            // handler clears the date and then refills it with today.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Update</button>

                        </div>
                    </div>
                </div>
            </div>




        </form>
    </div>

</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentSystemDate();
        BindComboData(""ddlClass"", ""SubClassID"", ""Description"", ""mclassessub"", ""order:Active=1 and isApproved=1 Order By SubClassOrder"");
        BindComboData(""ddlActualClass"", ""SubClassID"", ""Description"", ""mclassessub"", ""order:Active=1 and isApproved=1 Order By SubClassOrder"");
    });

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""dtdate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }

    $('#btnCancel').on('click', function () {
        document.getElementById(""dtdate"").value = """";
        GetCurrentSystemDate();
    })
    $('#btnSave').on('click', function");
            // Save runs SavetagData(1) only when IsValidControl returns true. Each keypress in the
            // three text inputs goes through ValidateSplChar, which receives the field id, the
            // message and the event. IsValidControl chains its checks through status, so the first
            // failing check stops the rest, and the order of the checks decides which message the
            // user sees.
            WriteLiteral(@" () {
        if (IsValidControl() == true) {
            SavetagData(1);
        }
    });

    $(""#txtIncorrectTagID"").keypress(function (event) {
        ValidateSplChar(""txtIncorrectTagID"", ""Special characters are not allowed"", event);
    });
    $(""#txtCorrectTagID"").keypress(function (event) {
        ValidateSplChar(""txtCorrectTagID"", ""Special characters are not allowed"", event);
    });
    $(""#txtVehicleNo"").keypress(function (event) {
        ValidateSplChar(""txtVehicleNo"", ""Special characters are not allowed"", event);
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtIncorrectTagID"", ""Incorrect Tag Id is required"");
        if (status == true) status = RequiredValue(""txtCorrectTagID"", ""Correct Tag Id is required"");
        if (status == true) status = RequiredDropdown(""ddlClass"", ""Class(Tag Flip) is required"");
        if (status == true) status = RequiredDropdown(""ddlActualClass"", ""Class(Actual Tag) is r");
            // After the required checks, the date must pass DateVerification. Last, the two tag
            // IDs are compared as typed; if they match, an alert shows for 3000 ms, focus moves to
            // the incorrect ID field, and the form is not saved. SavetagData then starts by
            // uppercasing both tag IDs and the vehicle number.
            WriteLiteral(@"equired"");
        if (status == true) status = RequiredValue(""txtVehicleNo"", ""Vehicle No is required"");
        if (status == true) status = RequiredValue(""dtdate"", ""Date is required"");
        if (status == true) status = DateVerification(""dtdate"", ""Date should not be greater than current date"");

        if (status == true) {
            if ($(""#txtIncorrectTagID"").val() == $(""#txtCorrectTagID"").val()) {
                Message(""Incorrect and Correct Tag Id should not be same"", ""alert"", 3000);
                $(""#txtIncorrectTagID"").focus();
                status = false;
            }
        }


        return status;
    }


    function SavetagData(operationType) {
        //  var Status;
        var jsonData = """";
        var checkDupli = true;
        var IncorrectTagID = $(""#txtIncorrectTagID"").val().toUpperCase();
        var CorrectTagID = $(""#txtCorrectTagID"").val().toUpperCase();
        var VehicleNo = $(""#txtVehicleNo"").val().toUpperCase();
        var dtdate = $(""#dt");
            // esc doubles backslashes first and then escapes single quotes, so the backslashes it
            // adds for quotes are not doubled again. For example, O'B\1 becomes O\'B\\1. Date,
            // status and the two class ids go in without esc, and the class ids and status are
            // unquoted so that they read as numbers. Case 1 builds the payload without an ID.
            WriteLiteral(@"date"").val();
        var classId = $(""#ddlClass"").val();
        var actualClassId = $(""#ddlActualClass"").val();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

        switch (operationType) {
            case 1: { jsonData = ""{'date':'"" + dtdate + ""' ,'IncorrectTagID':'"" + esc(IncorrectTagID) + ""','CorrectTagID':'"" + esc(CorrectTagID) + ""','VehicleNo':'"" + esc(VehicleNo) + ""','Active':"" + status + "",'IncorrectClassID':"" + classId + "",'CorrectClassID':"" + actualClassId + "" }""; break; }

            case 2: {
                jsonData = ""{'date':'"" + dtdate + ""','IncorrectTagID':'"" + esc(IncorrectTagID) + ""','CorrectTagID':'"" + esc(CorrectTagID) + ""','VehicleNo':'"" + esc(VehicleNo) + ""','Active':"" + status + "",'IncorrectClassID':"" + classId + "",'CorrectClassID':"" + actualClassId + "" }""; break;
            }

        }
        var isSuccess = SaveUpdateData(jsonData, operationType, ""/Admin/TagDigitFlip/SaveUpdatetagflip"", checkDupli, false, false);
        if (isSuccess == ""success"") {

            $(""form"").");
            // On a "success" result, every form on the page is reset, the "force" cookie is set to
            // 0, and the page reloads after 1000 ms. EdittagData runs IsValidControl itself, and
            // unlike SavetagData it sends the values without uppercasing them.
            WriteLiteral(@"trigger(""reset"");
            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
            window.setTimeout(function () {
                window.location.reload();
            }, 1000);
        }


    }
    function EdittagData(operationType, id) {
        if (IsValidControl() == true) {
            var jsonData = """";
            var checkDupli = true;
            var IncorrectTagID = $(""#txtIncorrectTagID"").val();
            var CorrectTagID = $(""#txtCorrectTagID"").val();
            var VehicleNo = $(""#txtVehicleNo"").val();
            var classId = $(""#ddlClass"").val();
            var actualClassId = $(""#ddlActualClass"").val();
            var dtdate = $(""#dtdate"").val();
            var status = $(""input[name='status']:checked"").val();
            var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };

            switch (operationType) {
                case 2: {
                    jsonData = ""{'ID':"" + id + "",'date':'"" + dtdate + ""','IncorrectTagID':'"" + esc(IncorrectTagID) + ""','CorrectTagID':'"" + esc(CorrectTagID) + ""','VehicleNo':'""");
            // The edit payload places the given id first as an unquoted ID. The duplicate-check
            // argument is passed as false here, while checkDupli stays unused in this function. A
            // successful edit follows the same reset, cookie and reload path as a save.
            WriteLiteral(@" + esc(VehicleNo) + ""','Active':"" + status + "",'IncorrectClassID':"" + classId + "",'CorrectClassID':"" + actualClassId + "" }""; break;

                }
            }

            var isSuccess = SaveUpdateData(jsonData, operationType, ""/Admin/TagDigitFlip/SaveUpdatetagflip"", false, false, false);
            if (isSuccess == ""success"") {

                $(""form"").trigger(""reset"");
                docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                window.setTimeout(function () {
                    window.location.reload();
                }, 1000);
            }
        }
    }
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the view activator before ExecuteAsync runs; private set leaves assignment
        /// to that injection.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links from routes.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for serialising values to JSON in markup.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
