/*
 * Renders an admin panel for creating or editing a user role: a form with a role name, a short
 * name, six yes/no flags and an active status, followed by inline jQuery that validates, saves and
 * reloads it. Clicking the save button runs IsValidControl and then SaveData, which turns the form
 * into a role record and each #dataGrid row into a detail record, then hands both to SaveUserRole.
 * DisplayEditData fills the form and the grid for an existing role and leaves state for SaveData
 * in three places: the class of divUserCookie, the hidden txtStatus field and localStorage. Other
 * handlers let the user drag fields into a new layout and store it through SaveStateLayout. The
 * output is identical on every request, because the page writes only fixed text.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Http;
    
    #line default
    #line hidden
    /// <summary>
    /// Links this class to /Areas/Admin/Views/User/_RoleMaster.cshtml through a SHA1 hash of that
    /// file, so the runtime can tell whether the class still matches the view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"bfa359f818e2deb70e0149fe7d6c4b96b363348b", @"/Areas/Admin/Views/User/_RoleMaster.cshtml")]
    public class Areas_Admin_Views_User__RoleMaster : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole fragment in order through WriteLiteral and the empty-attribute calls.
        /// Nothing is awaited, so it completes synchronously, and warning 1998 is turned off around
        /// it for that reason.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // On document ready, FormSaveMode runs before any handler is bound. Save goes ahead
            // only when IsValidControl returns exactly true. The update-layout button first makes
            // every .draghere draggable and then stores the layout. All of this wiring sits inside
            // a try whose catch does nothing, so an exception stops the later bindings without any
            // message.
            WriteLiteral("<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        try {\r\n           \r\n            FormSaveMode();\r\n            $(\"#btnSave\").on(\"click\", function () {              \r\n                if (IsValidControl() == true) {\r\n                    SaveData();\r\n                }\r\n            });\r\n            $(\"#btnUpdateUI\").click(function () {\r\n                $('.draghere').draggable({ cancle: 'div' });\r\n                SaveStateLayout();\r\n            });\r\n  ");
            // Each name box passes its keypress event to validAlfaName along with the message to
            // show. The divUserCookie class starts as "noclass", which SaveData treats as "not
            // editing". The hidden txtStatus holds the role ID, and 0 means a new role.
            WriteLiteral(@"         $(""#txtRoleName"").keypress(function (event) {
            validAlfaName(""txtRoleName"", ""Only characters and numeric allowed"", event);
        });
        $(""#txtShortName"").keypress(function (event) {
            validAlfaName(""txtShortName"", ""Only characters and numeric allowed"", event);
        });
        } catch (e) {

        }

    });
</script>


<div class=""row""><div id=""divUserCookie"" class=""noclass""></div>
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""UserForm"" class=""frmUserRole"">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""StateMaster""></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class");
            // Each field sits in a .draghere cell inside a .drophere slot; the edit-UI and
            // layout-saving scripts work on these two classes.
            WriteLiteral("=\"w3-row \">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"");
            // With zero attribute values, this call writes only ` id="` and EndWriteAttribute
            // closes it, so the cell gets an empty id attribute. The numbers passed are positions
            // in the view file and don't change the output.
            BeginWriteAttribute("id", " id=\"", 2158, "\"", 2163, 0);
            // Closes the empty id attribute opened on the line above.
            EndWriteAttribute();
            // The input classes Description and ShortDescription become JSON keys in SaveData,
            // because it uses each control's className as the key. Renaming a class therefore
            // changes the payload. The role name accepts up to 50 characters.
            WriteLiteral(">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Role Name</label><span style=\"color:red;\">*</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"userName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtRoleName\" maxlength=\"50\" class=\"Description\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Short Name</label><span style=\"color:red;\">*</span>\r\n         ");
            // The short name accepts at most 10 characters, while the role name accepts 50. The
            // third cell of the first row is an empty drop slot that the layout editor can fill.
            WriteLiteral("                           <span class=\"editIcon  fa fa-edit\" id=\"userName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtShortName\" maxlength=\"10\" class=\"ShortDescription\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\"></div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n  \r\n            <div class=\"w3-row\">\r\n                <div class=\"w3-third\">\r\n                    <div class=\"w3-row \">\r\n                        <div class=\"drophere\">\r\n   ");
            // Starts the cell for the roster flag, the first control in the second row.
            WriteLiteral("                         <div class=\"draghere\"");
            // Gives this cell an empty id in the same way as the role name cell.
            BeginWriteAttribute("id", " id=\"", 4134, "\"", 4139, 0);
            // Closes the empty id attribute.
            EndWriteAttribute();
            // chkRostarRequired is the third input in .frmUserRole order, so SaveData sends its
            // class IsRequiredRoster as the key for val1. DisplayEditData sets it from
            // RosterRequired.
            WriteLiteral(">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label></label><span style=\"color:red;\">&nbsp;</span>\r\n                                    <span class=\"editIcon  fa fa-edit\" id=\"userName\" onclick=\"ShowModel(this)\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"checkbox\" id=\"chkRostarRequired\" class=\"IsRequiredRoster\" />&nbsp; Roster Required ?\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div class=\"w3-third\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n             ");
            // chkFloatRequired is the fourth input, so its class IsFloatRequired carries val2 in
            // the role record.
            WriteLiteral(@"                   <div class=""w3-col s4"">
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit"" id=""userName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkFloatRequired"" class=""IsFloatRequired"" />&nbsp; Float Required ?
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
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit"" id=""userName"" onclick=""S");
            // chktrafficdashobard is the fifth input, and its class IsDashboard is the key for the
            // dashboard flag. DisplayEditData reads that flag from editRow.Dashboard.
            WriteLiteral(@"howModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chktrafficdashobard"" class=""IsDashboard"" />&nbsp; Traffic Dashoboard Required?
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere""");
            // Gives the vault cell the same empty id attribute as the other first-column cells.
            BeginWriteAttribute("id", " id=\"", 6700, "\"", 6705, 0);
            // Closes the empty id attribute.
            EndWriteAttribute();
            // chkVaultRequired is the sixth input, and its class IsVault carries the vault flag.
            WriteLiteral(@">
                                <div class=""w3-col s4"">
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit"" id=""userName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkVaultRequired"" class=""IsVault"" />&nbsp; Vault Required ?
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
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-ed");
            // chkApproverRequired is the seventh input (index 6), so SaveData pairs
            // allControls[6].className, IsApprover, with the approver value. The row ends with an
            // empty drop slot.
            WriteLiteral(@"it"" id=""userName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkApproverRequired"" class=""IsApprover"" />&nbsp; Approver Required ?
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
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"" id=""Class"">
                                <div class=""w3-col s4 "">
                            ");
            // The two radios share the name "status", and Active, with value 1, is checked by
            // default. SaveData turns the checked value into 1 or 0. DisplayEditData selects the
            // radio whose value equals editRow.Active, so any Active other than 1 or 0 leaves both
            // radios as they were.
            WriteLiteral(@"        <label>Status</label>
                                </div>
                                <div class=""w3-col s8 "">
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit""");
            // The edit icon in the deployment cell gets an empty id attribute.
            BeginWriteAttribute("id", " id=\"", 9648, "\"", 9653, 0);
            // Closes the empty id attribute.
            EndWriteAttribute();
            // chkIsDeployment is the eighth input (index 7), and its class IsDeployment carries
            // the deployment flag. After the form closes, a separate row holds the navigation
            // buttons.
            WriteLiteral(@" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkIsDeployment"" class=""IsDeployment"" />&nbsp; Is Deployment ?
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
            <br />
        </form>
        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnnext"" class=""btnnext"" title=""Save record");
            // Access Permission switches to tab2 through openTab, and Back to list reloads the
            // page. SaveStateLayout first strips the class and inline style that the edit mode
            // adds, then swaps " for ~, < for ( and > for ). For example, <div class="x"> becomes
            // (div class=~x~). The two strip steps must run before the quote swap, because their
            // patterns contain double quotes.
            WriteLiteral(" to database\" onclick=\"openTab(event, \'tab2\',1)\"><i class=\"fa fa-next\"></i>Access Permission</button>\r\n                    <button type=\"reset\" id=\"btnCancelForm\" class=\"btnCancelForm \" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                    <button type=\"button\" id=\"btnBack\" class=\"btnBack\" style=\"background-color:transparent;color:grey;border-color:grey;\" onclick=\"window.location.reload()\">Back to list</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n</div>\r\n<script type=\"text/javascript\">\r\n\r\n    function SaveStateLayout() {\r\n        var HtmlData = $(\"#UserForm\").html();\r\n        HtmlData = HtmlData.replace(/class=\"draghere ui-draggable ui-draggable-handle\"/g, \"class=\'draghere\'\");\r\n        HtmlData = HtmlData.replace(/style=\"border: 1px solid rgb(136, 136, 136); display: block;\"/g, \"style=\'\'\");\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n     ");
            // The result goes to SaveUILayout with 1 as its second argument. Edit-UI mode makes
            // fields draggable, swaps the save and cancel buttons for update and reset, borders
            // every slot, and shows every slot, including empty ones, so fields can be dropped
            // into them.
            WriteLiteral(@"   var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#UserForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(function () {
            $(this).parent().parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            $(this).parent().css(""display"", ""block"");
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"", ""block"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();

    });

    //#region check validation
    functio");
            // The checks stop at the first failure, in this order: role name required, short name
            // no longer than the role name, short name required, and then each name not purely
            // numeric. Only the two "required" failures move focus. On any failure the code shows
            // tab1 and clears the red border from the first two .tablink elements. It needs at
            // least two of them.
            WriteLiteral("n IsValidControl() {\r\n        var status = true;         \r\n        if (status == true) {\r\n            status = RequiredValue(\"txtRoleName\", \"Please enter role name\"); if (status == false) { $(\"#txtRoleName\").focus(); }\r\n        }\r\n        if (status == true) status = ShortNameValidate(\"txtRoleName\", \"txtShortName\", \"Short name should be less than or equal to role name\");\r\n        if (status == true) {\r\n            status = RequiredValue(\"txtShortName\", \"Please enter role short name\"); if (status == false) { $(\"#txtShortName\").focus(); }\r\n        }\r\n        if (status == true) status = CheckNameWithCharacter(\"txtRoleName\", \"Role name not allowed only numeric\");\r\n        if (status == true) status = CheckNameWithCharacter(\"txtShortName\", \"Short name not allowed only numeric\");\r\n        if (status == false) {\r\n            openCity(event, \'tab1\');\r\n            var tablinks = document.getElementsByClassName(\"tablink\");\r\n        for (i = 0; i < 2; i++) { tablinks[i].className = tablinks[i].className.replace(\" w3-bo");
            // The first tab is then marked with the red border again. SaveData collects the eight
            // form inputs in document order, which the index-based code below depends on. In edit
            // mode the divUserCookie class, such as "12_Driver_DRV", splits into ID, name and
            // short name. checkDupli turns true when either current text differs; changing the
            // short name to "DR" is one example. For a new role it stays false.
            WriteLiteral(@"rder-red"", """"); }
            tablinks[0].className = ""tablink w3-bottombar w3-border-red"";
        }
       
        return status;
    }
    //#endregion
    //#region save user role and role detail.
    function SaveData() {       
        var jsonData = """";
        var checkDupli = false;
        var allControls = $("".frmUserRole input[type=text], .frmUserRole input[type=checkbox]"");
        var roleId = $(""#txtStatus"").val();
        var status = ($(""input[name='status']:checked"").val() == ""1"") ? 1 : 0; 
        var operationType = ($(""#txtStatus"").val() != ""0"" || $(""#txtStatus"").val() != 0) ? 2 : 1;
        if ($(""#divUserCookie"")[0].className != ""noclass"") {
            var ckname = $(""#divUserCookie"")[0].className.split(""_"");
            if (ckname.length > 0) {
                if (ckname[1] == allControls[0].value && ckname[2] == allControls[1].value) { checkDupli = false; } else { checkDupli = true; }
            }
        }      
        var val1 = ($(""input[type='checkbox'][id");
            // Each remaining flag is read straight from its checkbox as 1 or 0, so an unchecked
            // box is sent as 0 rather than left out.
            WriteLiteral(@"='chkRostarRequired']"")[0].checked == true) ? 1 : 0;        
        var val2 = ($(""input[type='checkbox'][id='chkFloatRequired']"")[0].checked == true) ? 1 : 0;
        var trafficdashboardval = ($(""input[type='checkbox'][id='chktrafficdashobard']"")[0].checked == true) ? 1 : 0;
        var vault = ($(""input[type='checkbox'][id='chkVaultRequired']"")[0].checked == true) ? 1 : 0;
        
        var approver = ($(""input[type='checkbox'][id='chkApproverRequired']"")[0].checked == true) ? 1 : 0;  
        var deployment = ($(""input[type='checkbox'][id='chkIsDeployment']"")[0].checked == true) ? 1 : 0;       
");
            // The payload uses single quotes and is built by concatenation. Text fields and Active
            // are quoted, while ID and the flags are bare numbers, e.g.
            // {'ID':0,'Description':'Driver','ShortDescription':'DRV','IsRequiredRoster':1,...}.
            // Only checkboxes whose id contains "chk_" count as access rights; with none present,
            // nothing is saved. An apostrophe is sent as "': JSON.stringify in SaveUserRole makes
            // it \"' and the server drops the ", so JsonConvert reads \' as an apostrophe.
            WriteLiteral(@"        jsonData = ""{'ID':"" + roleId + "",'"" + allControls[0].className + ""':'"" + allControls[0].value.replace(/'/g, '""\'') + ""','"" + allControls[1].className + ""':'"" + allControls[1].value.replace(/'/g, '""\'') + ""','"" + allControls[2].className + ""':"" + val1 + "",'"" + allControls[3].className + ""':"" + val2 + "",'"" + allControls[4].className + ""':"" + trafficdashboardval + "",'"" + allControls[5].className + ""':"" + vault + "" ,'Active':'"" + status + ""','"" + allControls[7].className + ""':"" + deployment + "",'"" + allControls[6].className + ""':"" + approver + "" }"";
        var roleDetails = [];
        var checkboxcount = $('input[type=checkbox][id*=chk_]');
        if (checkboxcount.length == 0) { Message(""Role Access Rights Required."", """", 2000); } else {       
        var rowCount = $('#dataGrid tr[id^=""row_""]');      
        for (var i = 0; i < rowCount.");
            // A row id is split on "_": index 2 is FormID, 3 is GroupID and 4 is ModuleID, so
            // "row_a_350_2_7" gives FormID 350, GroupID 2 and ModuleID 7. Inside a row, checkboxes
            // 0 to 5 are active, read, write, Excel, PDF and HTML. For FormID 350, Write is always
            // 0. Each detail record carries the form's roleId, which is 0 for a new role.
            WriteLiteral(@"length; i++) {           
            var checkboxId = $('input[type=checkbox][id*=chk_]', rowCount[i]);
            var read = (checkboxId[1].checked == true) ? 1 : 0;
            var write = (rowCount[i].id.split(""_"")[2] == 350 ? 0 : (checkboxId[2].checked == true) ? 1 : 0); //Condition for not showing Add new buton in Grid
            var exportexcel = (checkboxId[3].checked == true) ? 1 : 0;
            var exportpdf = (checkboxId[4].checked == true) ? 1 : 0
            var exporthtml = (checkboxId[5].checked == true) ? 1 : 0;
            var active = (checkboxId[0].checked == true) ? 1 : 0
            roleDetails.push(""{'UserRoleID':"" + roleId + "",'ModuleID':"" + rowCount[i].id.split(""_"")[4] + "",'GroupID':"" + rowCount[i].id.split(""_"")[3] + "",'FormID':"" + rowCount[i].id.split(""_"")[2] + "",'Read':"" + read + "",'Write':"" + write + "",'ExportExcel':"" + exportexcel + "",'ExportPDF':"" + exportpdf + "",'ExportHTML':"" + exporthtml + "",'Active':"" + active + "" }"");
       ");
            // After the loop, SaveUserRole gets the role record, the detail strings and
            // checkDupli. The change history is then sent with the snapshot that DisplayEditData
            // stored under userOldData, which is read before it is removed. Finally the form
            // resets, the first tab opens, and every checkbox on the page is cleared.
            WriteLiteral(@"   
        } // end for loop.
        var headerRow = $('#dataGrid tr[id^=""row_Header_""]');
            for (var j in headerRow) { }
            SaveUserRole(jsonData, roleDetails, checkDupli, true, true);
            olduserData = localStorage.getItem('userOldData');
            localStorage.removeItem('userOldData');
            SaveChangeHistoryData(""/Createdatahistory"", olduserData, roleId);
            $(""#UserForm"").trigger(""reset"");
            $(""#userRoleFirstTab"").trigger(""click"");
            $(""input[type='checkbox']"").each(function () {
                this.checked = false;
            });
            
        } 
    }
    //#endregion saveData().
    //#region displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {        
        $(""#divUserCookie"").removeClass().addClass(editRow.ID + ""_"" + editRow.RoleName + ""_"" + editRow.ShortName);
        localStorag");
            // DisplayEditData encodes ID, RoleName and ShortName into the divUserCookie class for
            // SaveData's change check, and stores a smaller JSON copy under localStorage's "item"
            // key. Each flag box is checked unless its field is exactly "No", so a missing field
            // leaves the box checked.
            WriteLiteral(@"e.item = JSON.stringify({ ""UserRoleID"": editRow.ID, ""Description"": editRow.RoleName, ""ShortDesc"": editRow.ShortName });
        var allControls = $("".frmUserRole input[type=text], .frmUserRole input[type=checkbox]"");
        allControls[0].value = $.trim(editRow.RoleName);
        allControls[1].value = $.trim(editRow.ShortName);
        allControls[2].checked = (editRow.RosterRequired == ""No"") ? false : true;
        allControls[3].checked = (editRow.FloatRequired == ""No"") ? false : true;
        allControls[4].checked = (editRow.Dashboard == ""No"") ? false : true;
        allControls[5].checked = (editRow.VaultRequired == ""No"") ? false : true;
        allControls[6].checked = (editRow.Approver == ""No"") ? false : true;
        allControls[7].checked = (editRow.Deployment == ""No"") ? false : true;
        $(""#txtStatus"").val($.trim(editRow.ID));     
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").s");
            // Writing the ID into txtStatus switches SaveData to update mode. The role-details
            // request is synchronous, so the grid is filled before DisplayEditData returns and
            // before the snapshot is stored. The loader stays visible for the whole request.
            WriteLiteral(@"how();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit User Role</strong>"");
        $.ajax({
            type: 'POST',
            url: ""/Admin/User/GetRoleDetails/?id="" + editRow.ID,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (getAllData) {
               
                var rowCount = $('#dataGrid tr[id^=""row_""]');
                for (var i = 0; i < getAllData.length; i++) {
                    var rowValue = getAllData[i].FormID + ""_"" + getAllData[i].GroupID + ""_"" + getAllData[i].ModuleID + ""_""; // moduleid = page id.
                    var dataRow = $('tr.row_' + rowValue ,'#dataGrid'); 
                    var checkBoxId = $('input[type=checkbox][id*=chk_]', dataRow);
                    if (checkBoxId[0] != undefined) { 
                    $(""input[id='"" + checkBoxId[0].i");
            // Each returned record finds its row by class, for example tr.row_350_2_7_ for FormID
            // 350, GroupID 2 and ModuleID 7. A record with no matching row has no checkboxes and
            // is skipped. The six boxes are set from the record's booleans. A checked Active box
            // also turns on the group box named Active_ plus the ModuleID.
            WriteLiteral(@"d + ""']"").prop(""checked"", getAllData[i].Active);
                    $(""input[id='"" + checkBoxId[1].id + ""']"").prop(""checked"", getAllData[i].Read);
                    $(""input[id='"" + checkBoxId[2].id + ""']"").prop(""checked"", getAllData[i].Write);
                    $(""input[id='"" + checkBoxId[3].id + ""']"").prop(""checked"", getAllData[i].ExportExcel);
                    $(""input[id='"" + checkBoxId[4].id + ""']"").prop(""checked"", getAllData[i].ExportPDF);
                    $(""input[id='"" + checkBoxId[5].id + ""']"").prop(""checked"", getAllData[i].ExportHTML);
                    if ($(""input[id='"" + checkBoxId[0].id + ""']"")[0].checked == true) {
                        if ($('input[type=checkbox][name=""Active_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Active_' + getAllData[i].ModuleID + '""]')[0].checked = true;
                        }
                    }
                    if ($(""input[id='"" + checkBoxId[1].id + ""']"")[0].che");
            // The same rule applies to Read, Write and Excel: a checked row box turns on the
            // matching group box named by prefix and ModuleID. A group box is only ever checked
            // here, never cleared.
            WriteLiteral(@"cked == true) {
                        if ($('input[type=checkbox][name=""Read_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Read_' + getAllData[i].ModuleID + '""]')[0].checked = true;
                        }
                    }
                    if ($(""input[id='"" + checkBoxId[2].id + ""']"")[0].checked == true) {
                        if ($('input[type=checkbox][name=""Write_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Write_' + getAllData[i].ModuleID + '""]')[0].checked = true;
                        }
                    }
                    if ($(""input[id='"" + checkBoxId[3].id + ""']"")[0].checked == true) {
                        if ($('input[type=checkbox][name=""Excel_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Excel_' + getAllData[i].ModuleID + '""]')[0].checked = true;
     ");
            // PDF and HTML follow the same rule. Once every record is applied, SetCheckBoxChecked
            // updates the header boxes from the final row states.
            WriteLiteral(@"                   }
                    }
                    if ($(""input[id='"" + checkBoxId[4].id + ""']"")[0].checked == true) {
                        if ($('input[type=checkbox][name=""Pdf_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Pdf_' + getAllData[i].ModuleID + '""]')[0].checked = true;
                        }
                    }
                    if ($(""input[id='"" + checkBoxId[5].id + ""']"")[0].checked == true) {
                        if ($('input[type=checkbox][name=""Html_' + getAllData[i].ModuleID + '""]')[0].checked == false) {
                            $('input[type=checkbox][name=""Html_' + getAllData[i].ModuleID + '""]')[0].checked = true;
                        }
                    }
                }
                } // end for
               
                SetCheckBoxChecked(['Module', 'Read', 'Write','Excel','Pdf','Html']);
            },
            error: function (data) {     },
         ");
            // A failed request leaves the grid as it was, and complete hides the loader in both
            // cases. The snapshot under userOldData is the full editRow, which SaveData later
            // sends as change history. SetCheckBoxChecked checks the box whose id matches a prefix
            // only when the last box with that class prefix is checked. Because the counter falls
            // back to 0 at each unchecked box, three boxes that are checked, unchecked, checked
            // give 1, not 3, and the header box is cleared.
            WriteLiteral(@"   complete: function () { $(""#loader"").hide(); }
        });   // end ajax
        localStorage.setItem(""userOldData"", JSON.stringify(editRow));
    }
    //#endregion

    function SetCheckBoxChecked(checkboxID) {
        $.each(checkboxID, function (index, value) {
            var totalModuleCheckbox = $(""input[class^='"" + value + ""']"").length;            
            var counter = 0;
            $(""input[class^='"" + value + ""']"").each(function () {  (this.checked == true) ? counter++ : counter = 0;  });
            if (totalModuleCheckbox == counter) { $(""#"" + value).prop(""checked"", true); } else { $(""#"" + value).removeProp(""checked""); }
        });
       
    }
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Filled in by the framework through dependency injection before ExecuteAsync runs. This
        /// fragment's output uses none of these helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected helper for building URLs; the markup here writes its URLs as fixed text.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components, which this fragment does not call.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for JSON serialization; the scripts here build their JSON strings on the
        /// client instead.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper with a dynamic model, matching the RazorPage&lt;dynamic&gt; base,
        /// which gives this page no typed model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
