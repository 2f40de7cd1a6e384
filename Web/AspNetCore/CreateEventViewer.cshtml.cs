/*
 * Renders an admin page for adding an event viewer entry: a module drop-down, from and to
 * date-time fields, and a script that validates them and posts them to
 * /Admin/EventViewer/SaveUpdateEvent. The same script offers a drag-and-drop layout editor that
 * turns the form's markup into a string and hands it to SaveUILayout. The page expects
 * GetUILayout, FormSaveMode, BindDDL, makeDraggable, ShowModel, RequiredDropdown, RequiredValue,
 * SaveUILayout and SaveUpdateData to be in the page before its ready handler runs. Warning 1591,
 * for missing XML docs, is off for this whole file and restored at its end.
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
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    #line 1 "/Areas/Admin/Views/EventViewer/CreateEventViewer.cshtml"

    #line default
    #line hidden

    #line default
    #line hidden

    #line default
    #line hidden
    using System.Net.Http;

    #line default
    #line hidden
    /// <summary>
    /// Ties the class to the .cshtml path and to a SHA1 checksum of that source.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"04759248cb8b0f8d6dd7f4705a7e8d0eacd93911", @"/Areas/Admin/Views/EventViewer/CreateEventViewer.cshtml")]
    public class Areas_Admin_Views_EventViewer_CreateEventViewer : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page as a sequence of WriteLiteral calls. The chunks break at arbitrary
        /// points, even inside words such as "EventView" plus "er" or ".split", so they must keep
        /// this order for the markup and script to come out whole.
        /// </summary>
        public async override Task ExecuteAsync()
        {
            // On ready, the saved layout is loaded first, then the form is put in save mode and
            // the module list is filled. The save button posts only when IsValidControl returns
            // true, and picks the operation from the hidden txtStatus. The update button saves the
            // layout, then reloads it. Every input named date8 gets the picker, with weeks
            // starting on day 1 and minutes in steps of 10.
            WriteLiteral("\r\n\r\n <!-------------------------------------------------------Not In Use--------------------------------------------------------------------------->\r\n\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        GetUILayout(\"EventViewer\");\r\n        FormSaveMode();\r\n        BindDDL(\"ddlModuleName\", \"module\");\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                var Status = $(\"#txtStatus\").val();\r\n                if (Status != \"0\" || Status != 0) {\r\n                    SaveEventData(2);\r\n                } else {\r\n                    SaveEventData(1);\r\n                }\r\n            }\r\n           \r\n        });\r\n\r\n        $(\"#btnUpdateUI\").click(function () {\r\n            SaveEventLayout();\r\n            GetUILayout(\"EventViewer\");\r\n        });\r\n\r\n    });\r\n\r\n    //Function for Date Time Calendar\r\n    $(function () {\r\n        $('*[name=date8]').appendDtpicker({\r\n            \"firstDayOfWeek\": 1,\r\n            \"minuteInterval\": 10,\r\n ");
            // This picker format is the one that SaveEventData splits apart later, so the two must
            // change together. The small EventViewerForm2 holds the layout buttons. Reset starts
            // hidden and is shown only in edit mode.
            WriteLiteral(@"           ""dateFormat"": ""DD/MM/yyyy HH:mm"",
        });
    });


</script>


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""EventViewerForm2"" class="""">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Event Viewer</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/EventView");
            // showUIModal is the container for the modal that ShowModel opens from a field's edit
            // icon.
            WriteLiteral(@"er"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-------------------------------");
            // divMessage and lblMessage form the alert area, which is closed through Hide().
            // Hidden txtStatus starts at 0. SaveEventData reads it as the event id and sends it as
            // ID in an update.
            WriteLiteral(@"--------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""EventViewerForm"" class="""">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""EventViewerMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ModuleName"">
                 ");
            // Each row has three drophere cells. A filled draghere holds a label, an edit icon
            // whose id names the field, and the control. Empty draghere cells are targets for
            // dragging. Both date inputs share the name date8, so one picker setup covers both.
            // SaveEventLayout swaps double quotes for ~ and angle brackets for parentheses before
            // SaveUILayout, so the stored layout holds those characters in their place. Edit mode
            // hides the save and cancel buttons and outlines every drop zone.
            WriteLiteral(@"               <div class=""w3-col s4"">
                                    <label>Module Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ModuleName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlModuleName"">
                                        <option>-Select-</option>
                                    </select>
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
                            <div class=""draghere ShiftsStartTime"">
                                <div class=""w3-col s4"">
                                    <label>From Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""FromDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFromDate"" name=""date8"" maxlength=""50"" required autocomplete=""off"" autofocus />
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
                            <div class=""draghere ShiftsEndTime"">
                                <div class=""w3-col s4"">
                                    <label>To Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ToDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtToDate"" name=""date8"" maxlength=""50"" required autocomplete=""off"" autofocus />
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
    function SaveEventLayout() {
        var HtmlData = $(""#EventViewerForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#EventViewerForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        $('.draghere  span').each(function (");
            // IsValidControl checks module, then from date, then to date. Once one check fails,
            // status stays false and the later checks are skipped, so only the first missing field
            // gets a message. SaveEventData turns "DD/MM/yyyy HH:mm" into "yyyy-MM-dd
            // HH:mm:00.000". Splitting on "/" gives [DD, MM, "yyyy HH:mm"], and the third part is
            // split again on the space. A value without two slashes and a space makes the [2]
            // access undefined, and the call then throws.
            WriteLiteral(@") {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlModuleName"", ""Module Name required"");
        if (status == true) status = RequiredValue(""txtFromDate"", ""From Date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To Date required"");
        return status;
    }

    function SaveEventData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var eventId = $(""#txtStatus"").val();
        var moduleId = $(""#ddlModuleName"").val();
        var dateOutStart = $(""#txtFromDate"").val().split(""/"");
        var tempOutStart = dateOutStart[2].split("" "");
        var startdate = tempOutStart[0] + ""-"" + dateOutStart[1] + ""-"" + dateOutStart[0] + "" "" + tempOutStart[1] + "":"" + ""00.000"";

        var dateOutEnd = $(""#txtToDate"").val().split(""/"");
        var tempOutEnd = dateOutEnd[2].");
            // checkDupli becomes false only when the ModuleID stored in localStorage.item matches
            // the chosen module. localStorage.item must hold parseable JSON, or JSON.parse throws
            // before anything is sent. Operation 1 sends ModuleID, FromDate and ToDate. Operation
            // 2 also sends Active and the ID from txtStatus. Both payloads are strings built with
            // single-quoted keys and passed to SaveUpdateData with the operation and duplicate
            // flag.
            WriteLiteral(@"split("" "");
        var enddate = tempOutEnd[0] + ""-"" + dateOutEnd[1] + ""-"" + dateOutEnd[0] + "" "" + tempOutEnd[1] + "":"" + ""00.000"";

        var fromDate = startdate;
        var toDate = enddate;

        // when changes make on ui then check for duplicate in database.
        if (JSON.parse(localStorage.item).ModuleID != undefined) {
            if (JSON.parse(localStorage.item).ModuleID == moduleId) { checkDupli = false }
        }       
        switch (OperationType) {
            case 1: { jsonData = ""{ 'ModuleID':"" + moduleId + "", 'FromDate':'"" + fromDate + ""', 'ToDate':'"" + toDate + ""' }""; break; }
            case 2: { jsonData = ""{ 'FromDate':'"" + fromDate + ""', 'ToDate':'"" + toDate + ""','Active':'"" + status + ""', 'ModuleID':"" + moduleId + "" ,'ID':"" + eventId + ""}""; break; }
        }
        SaveUpdateData(jsonData, OperationType, ""/Admin/EventViewer/SaveUpdateEvent"", checkDupli);
    }

</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks these properties to be set from the service container when the page is
        /// activated. Their private setters keep other code from replacing them.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url builds URLs relative to the current request.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component invokes view components from the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json serializes values for output into the page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic to match the page's model type.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
