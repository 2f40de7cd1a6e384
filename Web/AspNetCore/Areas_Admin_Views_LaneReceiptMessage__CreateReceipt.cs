/*
 * Renders the admin partial page for adding or editing lane receipt messages: an inline style
 * block, a heading with layout-editing icons, a form with Up and Down direction columns, and the
 * browser script that drives them. The script fills both columns from /GetMessage with one
 * textarea per message type. Up textareas take the returned type ID as their id, and Down
 * textareas take that ID plus an underscore. DisplayEditData must run before an update save,
 * because it stores the edited row in editr and in localStorage, and SaveReceiptData later reads
 * both. A save goes either to SaveLaneMessage with one list per direction or to Edit with a single
 * chosen entry.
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
    #nullable restore
#line 1 "C:\TMS_SOURCE\Source_TMS_3_0\src\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
#line 2 "C:\TMS_SOURCE\Source_TMS_3_0\src\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Records a SHA1 checksum of the template at the given path, so the hosting layer can tell
    /// whether this class still matches that template.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c3dc3474cc5895ad531d77b54f90d37d228a917c", @"/Areas/Admin/Views/LaneReceiptMessage/_CreateReceipt.cshtml")]
    public class Areas_Admin_Views_LaneReceiptMessage__CreateReceipt : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Streams the whole page as literal markup and script, in source order. It reads no model
        /// and awaits nothing, which is why warning 1998 (async method without await) is suppressed
        /// around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Writes the CSS for the direction heading tables and disabled textareas, then opens
            // the first script. On document ready it loads the saved UI layout for
            // "LaneReceiptMessage" and puts the form into save mode. The Save handler passes 2 or
            // 1 to SaveReceiptData depending on the hidden txtStatus value, which starts at 0 and
            // is set to the MessageID by DisplayEditData.
            WriteLiteral("<style>\r\n\r\n    #divheading tr td {\r\n        padding: 6px 20px;\r\n        border-bottom: solid #888 0.5px;\r\n    }\r\n\r\n    #divheading tr td {\r\n        background-color: transparent;\r\n        border: solid 0.5px;\r\n        border-bottom: solid #888 0.5px;\r\n    }\r\n\r\n    #divheading table {\r\n        margin-top: 3px;\r\n        width: 95%;\r\n        border-collapse: collapse;\r\n        background-color: var(--q-sidebar);\r\n        color: #FFF;\r\n        text-align: center;\r\n        text-transform: uppercase;\r\n    }\r\n\r\n    textarea:disabled {\r\n        background: #555;\r\n    }\r\n</style>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        GetUILayout(\"LaneReceiptMessage\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveReceiptData(2);\r\n                } else {\r\n                    SaveReceiptData");
            // Finishes the Save handler and wires btnUpdateUI, which saves the current layout
            // first and then reloads it with GetUILayout, so the page shows what was stored. The
            // Escape-key clearing block stays commented out and has no effect. The chunk ends by
            // opening ReceiptForm2, which only holds the heading icons.
            WriteLiteral(@"(1);
                }
            }
            //DefaultStatus();
        });

        $(""#btnUpdateUI"").click(function () {
            SaveReceiptLayout();
            GetUILayout(""LaneReceiptMessage"");
        });

    });


    //document.addEventListener('keydown', function (e) {
    //    switch (e.keyCode) {
    //        case 27:
    //            $(""#1"").val("""");
    //            $(""#2"").val("""");
    //            $(""#3"").val("""");
    //            $(""#4"").val("""");
    //            $(""#1_"").val("""");
    //            $(""#2_"").val("""");
    //            $(""#3_"").val("""");
    //            $(""#4_"").val("""");
    //            break;
    //    }
    //});

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ReceiptForm2""");
            // Zero value parts are passed, so this writes an empty class attribute on
            // ReceiptForm2.
            BeginWriteAttribute("class", " class=\"", 1882, "\"", 1890, 0);
            EndWriteAttribute();
            // Writes the "Add Lane Message" title (DisplayEditData later rewrites it to "Edit Lane
            // Message") and the three layout icons. The update and reset icons start hidden, while
            // the edit icon shows. Also writes the back link and the empty showUIModal container.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add Lane Message</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/LaneReceiptMessage\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!------------------------------------");
            // Writes the message box that the shared Message helper fills and that Hide() closes,
            // then opens ReceiptForm. SaveReceiptLayout later serialises the inner HTML of this
            // form.
            WriteLiteral(@"---------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ReceiptForm""");
            // Same as above: an empty class attribute, this time on ReceiptForm.
            BeginWriteAttribute("class", " class=\"", 3207, "\"", 3215, 0);
            EndWriteAttribute();
            // The hidden txtStatus starts at "0" and holds the MessageID while a row is being
            // edited. The divUpLaneMessage and divDownLaneMessage containers start empty and are
            // filled by BindUpMessage and BindDownMessage below.
            WriteLiteral(">\r\n            <div class=\"w3-container w3-row\">\r\n                <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />\r\n            </div>\r\n            <div class=\"w3-container\" id=\"ReceiptMaster\"></div>\r\n\r\n\r\n            <div class=\"w3-third\" id=\"divheading\">\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n                            <span>Up Direction</span>\r\n                        </td>\r\n                </table><br />\r\n\r\n                <div id=\"divUpLaneMessage\">\r\n                </div>\r\n            </div>\r\n\r\n\r\n            <div class=\"w3-third\" id=\"divheading\">\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n                            <span>Down Direction</span>\r\n                        </td>\r\n                </table><br />\r\n\r\n                <div id=\"divDownLaneMessage\">\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\" style=\"padding-top: 30px\">\r\n                    ");
            // Closes the form, leaving formActionButton empty, and opens the second script.
            // BindUpMessage is called before its declaration; this works because JavaScript hoists
            // function declarations. The request uses async: false, so the textareas exist before
            // any later statement runs. A first element whose Message is "no" leaves the column
            // untouched.
            WriteLiteral(@"<div class=""w3-col s4"">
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
    BindUpMessage();
    function BindUpMessage() {
        $.ajax({
            type: 'POST',
            url: ""/GetMessage"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (Result) {
                if (Result[0].Message != ""no"") {
                    $('#divUpLaneMessage').empty();
                    for (var i = 0; i < Result.length; i++) {
                        var data = ` <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""d");
            // Each result row is read positionally: index 0 is the label text and tooltip, and
            // index 1 becomes the textarea id. For example, a row ["Header", 1] gives a textarea
            // with id "1". The exact class value UpMessageType is what SaveReceiptData selects on.
            // The error handler's return value is ignored by jQuery, so a failed request just
            // leaves the column empty.
            WriteLiteral(@"rophere"">
                                    <div class=""draghere"">
                                        <div class=""w3-col s4"">
                                            <label>`+ Result[i][0] + `</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                        <textarea  id=""`+ Result[i][1] + `"" tooltip=""` + Result[i][0] + `"" rows=""3"" cols=""50"" style=""resize: none;"" maxlength=""400"" class=""UpMessageType"" ></textarea>
                                     </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>`;
                        $(""#divUpLaneMessage"").append(data);
                    }
                }
            },
            error: function (data, status, jqXHR) {
                return """";
                // alert(jqXHR + ""    error"" + data + Status);
   ");
            // Asks the same /GetMessage endpoint again, synchronously, to build the Down column
            // with the same row layout.
            WriteLiteral(@"         }
        });
    }



    BindDownMessage();
    function BindDownMessage() {
        $.ajax({
            type: 'POST',
            url: ""/GetMessage"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (Result) {
                if (Result[0].Message != ""no"") {
                    $('#divDownLaneMessage').empty();
                    for (var i = 0; i < Result.length; i++) {
                        var data = ` <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere"">
                                        <div class=""w3-col s4"">
                                            <label>`+ Result[i][0] + `</label>
                                        </div>
                                      ");
            // Down textareas get the type ID plus "_" as their id (type 1 becomes "1_"), so they
            // never clash with Up ids. They carry the class DownMessageType. SaveReceiptLayout
            // then encodes the form HTML so it contains no quotes or angle brackets: " becomes ~,
            // < becomes ( and > becomes ). For example, <div id="x"> becomes (div id=~x~).
            WriteLiteral(@"  <div class=""w3-col s8"">
                                        <textarea  id=`+ Result[i][1] + `_ tooltip=""` + Result[i][0] + `"" rows=""3"" cols=""50"" style=""resize: none;"" maxlength=""400"" class=""DownMessageType"" ></textarea>
                                     </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>`;
                        $(""#divDownLaneMessage"").append(data);
                    }
                }
            },
            error: function (data, status, jqXHR) {
                return """";
                // alert(jqXHR + ""    error"" + data + Status);
            }
        });

    }




    function SaveReceiptLayout() {
        var HtmlData = $(""#ReceiptForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = H");
            // The encoded markup goes to SaveUILayout with mode 1. Reset is bound through
            // ReceiptForm2 and reloads the page, which throws away unsaved drag changes. Edit mode
            // calls makeDraggable, swaps the edit icon for the update and reset icons, and hides
            // Save and Cancel so no data save can happen while the layout is being moved. It also
            // outlines every drop target and shows hidden containers, spans and edit icons.
            WriteLiteral(@"tmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ReceiptForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
");
            // Every RequiredValue check is commented out, so IsValidControl returns true and the
            // Save click always reaches SaveReceiptData. Operation 1 collects every Up and Down
            // textarea, with checkDupli set to true.
            WriteLiteral(@"        //if (status == true) status = RequiredValue(""1"", ""Up receipt header required"");
        //if (status == true) status = RequiredValue(""2"", ""Up receipt footer required"");
        //if (status == true) status = RequiredValue(""3"", ""Up ufd default required"");
        //if (status == true) status = RequiredValue(""4"", ""Up after record saved required"");
        //if (status == true) status = RequiredValue(""1_"", ""Down receipt header required"");
        //if (status == true) status = RequiredValue(""2_"", ""Down receipt footer required"");
        //if (status == true) status = RequiredValue(""3_"", ""Down ufd default required"");
        //if (status == true) status = RequiredValue(""4_"", ""Down after record saved required"");
        return status;
    }

    function SaveReceiptData(OperationType) {

        if (OperationType == 1) {
            var checkDupli = true;
            var objHeaderList = [];

            $(""textarea[class=UpMessageType]"").each(function (e) {
                var txtValue =");
            // The selector textarea[class=...] matches the whole class attribute exactly, so a
            // textarea given any extra class is skipped. Down ids lose their first "_" to become
            // the plain MessageTypeID, which lets both lists share type IDs. The two lists are
            // posted to SaveLaneMessage. The other branch builds entries that carry the current
            // MessageID and the edited row's PlazaID and LaneID.
            WriteLiteral(@" $(this).val();
                var typeId = $(this).attr(""id"");
                var objHeader = { LaneMessage: txtValue, MessageTypeID: typeId };
                objHeaderList.push(objHeader);
            });

            var objFooterList = [];
            $(""textarea[class=DownMessageType]"").each(function (e) {
                var txtValue = $(this).val();
                var typeId = $(this).attr(""id"").replace(""_"", """");
                var objFooter = { LaneMessage: txtValue, MessageTypeID: typeId };
                objFooterList.push(objFooter);
            });


            SaveLaneMessage(""/Admin/LaneReceiptMessage/SaveLaneMessage"", OperationType, checkDupli, objHeaderList, objFooterList);
        }

        else {
            debugger;
            var checkDupli = true;
            var objUpData = [];
            $(""textarea[class=UpMessageType]"").each(function (e) {
                var mId = $(""#txtStatus"").val();
                var txtValue = $(this).val();
                ");
            // This branch reads editr, so DisplayEditData has to have run first. Each if below
            // overwrites laneData. Across all eight checks here and in the Down block, laneData
            // ends as the last non-empty entry in the order Up 1–4 then Down 1–4. If all are
            // empty, it stays undefined.
            WriteLiteral(@"var typeId = $(this).attr(""id"");
                var plazaId = editr.PlazaID;
                var laneId = editr.LaneID;
                var direction = editr.Direction;
                var objH = { LaneMessage: txtValue, MessageTypeID: typeId, MessageID: mId, PlazaID: plazaId, LaneID: laneId };
                objUpData.push(objH);
            });
            if (objUpData[0].LaneMessage != """") {
                var laneData = objUpData[0];
            }
            if (objUpData[1].LaneMessage != """") {
                var laneData = objUpData[1];
            }
            if (objUpData[2].LaneMessage != """") {
                var laneData = objUpData[2];
            }
            if (objUpData[3].LaneMessage != """") {
                var laneData = objUpData[3];
            }

            var objDownData = [];
            $(""textarea[class=DownMessageType]"").each(function (e) {
                var mId = $(""#txtStatus"").val();
                var txtValue = $(this).val();
              ");
            // Down entries strip "_" from the id just as in operation 1. After the laneData
            // checks, the pre-edit row that DisplayEditData saved is read back and removed from
            // localStorage. Removing it means a later save cannot reuse it.
            WriteLiteral(@"  var typeId = $(this).attr(""id"").replace(""_"", """");
                var plazaId = editr.PlazaID;
                var laneId = editr.LaneID;
                var objF = { LaneMessage: txtValue, MessageTypeID: typeId, MessageID: mId, PlazaID: plazaId, LaneID: laneId };
                objDownData.push(objF);
            });
            if (objDownData[0].LaneMessage != """") {
                var laneData = objDownData[0];
            }
            if (objDownData[1].LaneMessage != """") {
                var laneData = objDownData[1];
            }
            if (objDownData[2].LaneMessage != """") {
                var laneData = objDownData[2];
            }
            if (objDownData[3].LaneMessage != """") {
                var laneData = objDownData[3];
            }

            oldLaneReceiptMessageData = localStorage.getItem('LaneReceiptMessageOldData');
            localStorage.removeItem('LaneReceiptMessageOldData');
            mId = $(""#txtStatus"").val();
            Edit(""/Admin/Lan");
            // Edit is synchronous, so the history post starts only after the edit request has
            // finished, whatever its outcome. The history post sends the old row and the MessageID
            // to /Createdatahistory. editr is page-global and is shared between DisplayEditData
            // and SaveReceiptData.
            WriteLiteral(@"eReceiptMessage/Edit"", OperationType, checkDupli, laneData);
            if (OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLaneReceiptMessageData, mId); }
        }

    }




    var editr;
    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        debugger;
        editr = editRow;
        localStorage.item = JSON.stringify({ ""LaneMessage"": editRow.LaneMessage });
        $(""#txtStatus"").val($.trim(editRow.MessageID));

        if ((editRow.Direction == 1)) {
            if ((editRow.MessageTypeID == 1)) {
                $(""#1"").val($.trim(editRow.LaneMessage));
                $(""#2"").val("""").attr(""disabled"", true);
                $(""#3"").val("""").attr(""disabled"", true);
                $(""#4"").val("""").attr(""disabled"", true);
                $(""#divDownLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 2)) {
                $(""#2""");
            // The three branches for Direction 1 follow one pattern. The textarea whose id equals
            // MessageTypeID gets the trimmed message; the other three Up textarea ids are cleared
            // and disabled, and the whole Down column is disabled. Only one message is left
            // editable. The branch for type 1 sets no focus.
            WriteLiteral(@").val($.trim(editRow.LaneMessage));
                $(""#1"").val("""").attr(""disabled"", true);
                $(""#3"").val("""").attr(""disabled"", true);
                $(""#4"").val("""").attr(""disabled"", true);
                $(""#2"").focus();
                $(""#divDownLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 3)) {
                $(""#3"").val($.trim(editRow.LaneMessage));
                $(""#1"").val("""").attr(""disabled"", true);
                $(""#2"").val("""").attr(""disabled"", true);
                $(""#4"").val("""").attr(""disabled"", true);
                $(""#3"").focus();
                $(""#divDownLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 4)) {
                $(""#4"").val($.trim(editRow.LaneMessage));
                $(""#1"").val("""").attr(""disabled"", true);
                $(""#2"").val("""").attr(""disabled"", true);
                $(""#3"").val("""").attr(""disabled"", true);
                $(""#4"").");
            // Direction 2 uses the same pattern on ids "1_" to "4_" and disables the whole Up
            // column instead. The opposite column stays disabled until the page reloads, which
            // Edit triggers one second after a successful update.
            WriteLiteral(@"focus();
                $(""#divDownLaneMessage textarea"").attr(""disabled"", true);
            }
        }

        if ((editRow.Direction == 2)) {
            if ((editRow.MessageTypeID == 1)) {
                $(""#1_"").val($.trim(editRow.LaneMessage));
                $(""#2_"").val("""").attr(""disabled"", true);
                $(""#3_"").val("""").attr(""disabled"", true);
                $(""#4_"").val("""").attr(""disabled"", true);
                $(""#1_"").focus();
                $(""#divUpLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 2)) {
                $(""#2_"").val($.trim(editRow.LaneMessage));
                $(""#1_"").val("""").attr(""disabled"", true);
                $(""#3_"").val("""").attr(""disabled"", true);
                $(""#4_"").val("""").attr(""disabled"", true);
                $(""#2_"").focus();
                $(""#divUpLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 3)) {
                $(""#3_"").val($.t");
            // For type 3 and type 4 in the Down direction, as in the branches above, the message
            // is trimmed, the siblings are emptied and disabled, and the edited field receives
            // focus.
            WriteLiteral(@"rim(editRow.LaneMessage));
                $(""#1_"").val("""").attr(""disabled"", true);
                $(""#2_"").val("""").attr(""disabled"", true);
                $(""#4_"").val("""").attr(""disabled"", true);
                $(""#3_"").focus();
                $(""#divUpLaneMessage textarea"").attr(""disabled"", true);
            }

            if ((editRow.MessageTypeID == 4)) {
                $(""#4_"").val($.trim(editRow.LaneMessage));
                $(""#1_"").val("""").attr(""disabled"", true);
                $(""#2_"").val("""").attr(""disabled"", true);
                $(""#3_"").val("""").attr(""disabled"", true);
                $(""#4_"").focus();
                $(""#divUpLaneMessage textarea"").attr(""disabled"", true);
            }
        }

        $.ajax({
            type: 'POST',
            url: ""/Admin/LaneReceiptMessage/GetEditDetails"",
            data: ({ 'id': $.trim(editRow.MessageID), 'LaneID': $.trim(editRow.LaneID), 'PlazaID': $.trim(editRow.PlazaID) }),
            contentType: ""application/x-www-form-urlencoded; ");
            // GetEditDetails is posted synchronously with the trimmed MessageID, LaneID and
            // PlazaID. Its success handler body is commented out, so the response changes nothing
            // on the page.
            WriteLiteral(@"charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (result) {

                //for (var ind in result) {

                //    var typeId = editRow.MessageTypeID;
                //    var message = editRow.LaneMessage;

                //    $(""textarea[class=UpMessageType]"").each(function (e) {
                //        var labValue = $(this).attr(""tooltip"");
                //        if (typeId == labValue) {
                //            $(this).val(message);
                //        }
                //    });
                //}
                //$(""divUpLaneMessage"").after(appendTxt);
            },
            error: function (data, status, jqXHR) {
            }
        });

        $("".btnSave"").text(""Update""); $(""#btnBack"").show(); $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Message</strong>"");
        $(""#divPlazaBox"").css({ ""display"": ""none"", ""transition"": ""width 2s ease-in-out"" });
  ");
            // The untouched editRow is stored under LaneReceiptMessageOldData, which
            // SaveReceiptData reads as the "before" data for change history. Edit posts the
            // operation type, the single laneData entry and checkDupli. The server answer is read
            // from Result[0].status and Result[0].Message.
            WriteLiteral(@"      GetCurrentPageNameEdit();
        localStorage.setItem(""LaneReceiptMessageOldData"", JSON.stringify(editRow));
    }


    function Edit(url, operationType, checkDupli, laneData) {      
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            data: ({ 'operationType': operationType, 'laneData': laneData, 'checkDupli': checkDupli }),
            success: function (Result) {
                if (Result[0].status == ""success"") {
                    window.setTimeout(function () {
                        window.location.reload();
                    }, 1000);
                    $(""form"").trigger(""reset"");
                    Message(Result[0].Message, Result[0].status, 2000, $(this));
                    ClearTextBoxes(); TextBoxFocus(); $(""#txtStatus"").val(""0"");
                } else { Message(Result[0].Message, Result[0].status, 2000");
            // On failure the message is shown for 2000 ms and focus is restored. The form is not
            // cleared and txtStatus keeps the MessageID, so the user can correct the text and save
            // again.
            WriteLiteral(@", $(this)); TextBoxFocus(); }
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected by the view activator through RazorInject. The private setter means only that
        /// activation sets it. It is not used in this page's output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// URL helper injected at activation; the page writes its links as literal paths and does
        /// not call it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// View component helper injected at activation; this page invokes no component.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// JSON helper injected at activation; the script builds its request data in the browser
        /// instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper typed on dynamic, matching the page's dynamic model, injected at activation
        /// and unused by the literal output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
