/*
 * Renders an admin page for granting and withdrawing one user's per-page rights; ExecuteAsync
 * writes fixed CSS, markup and script into the shared layout. In the browser, a synchronous POST
 * to /Admin/User/UserRole builds one header row per active module and one row per active page,
 * each with six checkboxes: Module, Read, Write, Excel, Pdf and Html. Picking a user fills the
 * Full Name and Roll Name boxes and starts the search, which loads that user's current rights into
 * the grid. Clicking a box gives its row a tempstatus of 0, and Save posts only rows with that
 * mark. Warning 1591, for public members without XML comments, is off for the whole file and
 * restored at its end.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Razor;
    /// <summary>
    /// Binds this class to the view file at the listed path through a SHA1 checksum of that file's
    /// text, so any edit to the view makes the two disagree.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2a503cc601d3e7f2b126b5c5fe3b6541e7cb1816", @"/Areas/Admin/Views/User/RemoveRights.cshtml")]
    public class Areas_Admin_Views_User_RemoveRights : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in source order. The body has no await, which is why warning 1998
        /// is switched off around it.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // These two line breaks are written before the layout is assigned, so they belong to
            // this page's body.
            WriteLiteral("\r\n\r\n");
            // The layout wraps everything this method writes; the path is relative to the
            // application root.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // Writes the style block and the first script block. Its ready handler builds the grid
            // only for users and pages whose Active is 1. For a page with ID 12, GroupID 3 and
            // ModuleID 7, the row gets class row_12_3_7_, and its boxes get ids
            // chk_<name>_12_3_7_<index>_1 to _6, where the last part names the column. Module
            // header boxes have an empty id and names such as Read_ followed by UserModuleID, and
            // DisplayEditData looks them up by that name. escHtml escapes &, <, >, double quotes
            // and single quotes before names go into the markup. Once the call returns, every
            // checkbox is unchecked.
            WriteLiteral(@"<style type=""text/css"">
    #dataGrid table tr td {
        width: 10%;
    }

    table {
        border: none !important;
        margin-top: 10px;
        width: 100%;
        border-collapse: collapse;
        border-left: none;
        border-right: none;
        background-color: transparent;
        color: #FFF;
        text-align: left;
    }

        table tr:hover {
            background-color: gray;
            cursor: pointer;
        }

        table tr th {
            margin-bottom: 5px;
        }

    .accordion {
        margin-top: 10px;
        background-color: #eee;
        background-color: transparent;
        cursor: pointer;
        padding: 5px 10px;
        width: 100%;
        border: none;
        text-align: left;
        outline: none;
        font-size: 15px;
        transition: 0.4s;
    }
    .panel {
        padding: 5px 0px;
        display: none;
        background-color: transparent;
        overflow: hidden;
        color: white;
    }

    .checked {
        color: green;
    }

    input[type=""text""]:disabled {
        background: #555;
    }
</style>

<script type=""text/javascript"">
    $(document).ready(function () {
        $.ajax({
            type: 'POST',
            url: ""/Admin/User/UserRole"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (getAllData) { // getAllData :: all modules and its pages detail.

                for (var i = 0; i < 1; i++) {
                    //#region group header show module name.

                    for (var data = 0; data < getAllData.length; data++) { // for first dimension
                        var setClass = escHtml(getAllData[data].user.Description);
                        if (getAllData[data].user.Active == 1) {
                            $(""#dataGrid"").append(`<span style=""background-color:none;"">
        <table style=""width:100%;"">
            <!----------------Module lavel heading------------------------------------->
            <tr style=""background-color:#2a3139;"" id=""header_`+ setClass + `"">
               <td style=""width:25%""> <span  class=""accordion"" onclick=""ShowHideUser(` + escHtml(JSON.stringify(getAllData[data].user.Description)) + `)"" ><i class=""fa fa-plus-square-o"" id=""` + setClass + `_1""></i> ` + setClass + `</span></td>
               <td style=""width:10%""><input type=""checkbox"" id  name =""Active_` + getAllData[data].user.UserModuleID + `"" class=""Module ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Read_` + getAllData[data].user.UserModuleID + `"" class=""Read ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Write_` + getAllData[data].user.UserModuleID + `"" class=""Write ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Excel_` + getAllData[data].user.UserModuleID + `"" class=""Excel ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Pdf_` + getAllData[data].user.UserModuleID + `"" class=""Pdf ` + setClass + `""/></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Html_` + getAllData[data].user.UserModuleID + `"" class=""Html ` + setClass + `""/></td>
            </tr>
        </table>
 </span>
<div class=""panel"" id=""`+ setClass + `""></div>`);
                            var table = document.createElement(""TABLE"");
                            table.id = getAllData[data].user.Description;
                            var columnCount = getAllData[data].user.length;

                            //Add the data rows.
                            var len = getAllData[data].page.length;
                            for (var rows = 0; rows < getAllData[data].page.length; rows++) { // for second dimension
                                if (getAllData[data].page[rows][""Active""] == 1) {
                                    row = table.insertRow(-1);
                                    row.style = ""border-bottom:solid #888 0.5px;"";
                                    var getPageName = escHtml($.trim(getAllData[data].page[rows][""PageName""]));
                                    var name = getAllData[data].page[rows][""ID""] + '_' + getAllData[data].page[rows][""GroupID""] + '_' + getAllData[data].page[rows][""ModuleID""];
                                    row.className = 'row_' + getAllData[data].page[rows][""ID""] + '_' + getAllData[data].page[rows][""GroupID""] + '_' + getAllData[data].page[rows][""ModuleID""] + '_';
                                    row.id = 'row_' + getAllData[data].page[rows][""PageName""] + '_' + getAllData[data].page[rows][""ID""] + '_' + getAllData[data].page[rows][""GroupID""] + '_' + getAllData[data].page[rows][""ModuleID""] + '_' + data + '_' + rows;
                                    var cell = row.insertCell(-1); cell.style = ""width:25%"";
                                    cell.innerHTML = '<span style=""margine-left:25px""><i class=""fa fa-angle-right w3-tiny""></i>  ' + getPageName + ""</span>"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_1') + '"" class=""Module ' + setClass + ' child' + '"" onclick="""" />'; //chkRead_pageId_
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_2') + '"" class=""Read child ' + setClass + '"" onclick="""" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_3') + '"" class=""Write child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_4') + '"" class=""Excel child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_5') + '"" class=""Pdf child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_6') + '"" class=""Html child ' + setClass + '"" />';
                                }
                            }

                            var dvTable = document.getElementById(getAllData[data].user.Description);
                            // dvTable.innerHTML = """";
                            dvTable.appendChild(table);
                        }

                    }
                    //#endregion
                }


            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });// end ajax

        $('input:checkbox').each(function () { $(this).prop('checked', false) });
    });
    //  var GetAllData =  FetchGridData(""/Admin/User/UserRole"", [0], false,false);

    function escHtml(s) {
        return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

    function ShowHideUser(id) {
        var x = document.getElementById(id);
        var isExpandId = document.getElementById(id + '_1');

        if (x.className.indexOf("" w3-show"") == -1) {
            x.className += "" w3-show"";
            isExpandId.className = ""fa fa-minus-square-o");
            // This literal continues the string cut off at the end of the previous one, so nothing
            // may be written between the two calls. Header_Disabled can only reach the module
            // header rows because the first handler's synchronous call has already built them.
            // Choosing a user clears every class from the Roll Name box and then stores
            // Result[0][3] to [7] there, joined with hyphens; SaveRightsData and Search read that
            // class back later. For example, the values 5, 2, 9, 41 and 9 give the class
            // 5-2-9-41-9. Select2 can be applied here even though its script tag comes last,
            // because ready handlers run only after the document, including that script, has been
            // parsed.
            WriteLiteral(@""";
        }
        else {
            x.className = x.className.replace("" w3-show"", """");
            isExpandId.className = ""fa fa-plus-square-o"";
        }
    }


    $(document).ready(function () {
        Header_Disabled();
        BindDDL(""ddlUserList"", ""aruser"");

        $(""#ddlUserList"").select2();
        document.getElementById(""ddlUserList"").focus();
        // change dropdown value.
        $(""#ddlUserList"").change(function () {
            var userInfoId = $('#ddlUserList').val();
            $(""#txtEmployeeCode"").removeClass();
            if (userInfoId == 0) {
                $(""#dataGrid"").hide();
                $(""#txtFullName"").val("""");
                $(""#txtEmployeeCode"").val("""");
            }
            else {
                $.ajax({
                    type: 'POST',
                    url: ""/UserRoleDetailsById"",
                    contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                    dataType: ""json"",
                    async: false,
                    data: { 'userInfoId': userInfoId },
                    success: function (Result) {
                        var class_value = Result[0][3] + ""-"" + Result[0][4] + ""-"" + Result[0][5] + ""-"" + Result[0][6] + ""-"" + Result[0][7];
                        $(""#ddlUserList"").val();
                        $(""#txtFullName"").val(Result[0][1]);
                        $(""#txtEmployeeCode"").val(Result[0][2]);
                        $(""#txtEmployeeCode"").addClass("""" + class_value + """");
                        if (userInfoId != 0) {
                            $(""#btnRoleSearch"").click();
                        }
                    },
                    error: function (data, status, jqXHR) {
                        //alert(jqXHR + ""    error"" + data + status);
                    }
                });
            }


        });
    });

</script>

<div class=""q-container"" ng-controller=""uigridCtrl"">
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <label class=""HeadTitle w3-margin-right""><strong>Rights</strong></label>
            </div>

        </div>
    </div>
    <br />
    <div class=""w3-row"">
        <div class=""w3-quarter"">
            <div class=""w3-row"">
                <div class=""w3-col s2"">
                    <label>User</label>
                </div>
                <div class=""w3-col s4"">
                    <select id=""ddlUserList"">
                        <option>-Select-</option>
                    </select>
                </div>
            </div>
        </div>
        <div class=""w3-third"">
            <div class=""w3-row"">
                <div class=""w3-col s3"">
                    <label>Full Name</label>
                </div>
                <div class=""w3-col s9"">
                    <input type=""text"" id=""txtFullName"" disabled />
                </div>
            </div>
        </div>

        <div class=""w3-third"">
            <div class=""w3-row"">
                <div class=""w3-col s2"">
                    <label>Roll Name</label>
                </div>
                <div class=""w3-col s8"">
                    <input type=""text"" id=""txtEmployeeCode"" disabled class=""0"" />
                </div>
                <div class=""w3-col s2"">
                    <button type=""button"" id=""btnRoleSearch"" class=""btnSave""");
            // Writes an empty title attribute; with a value count of 0, only the prefix and suffix
            // are written.
            BeginWriteAttribute("title", " title=\"", 11709, "\"", 11717, 0);
            // Ends the Search button's attribute. The search runs DisplayEditData, which first
            // clears every box and mark. For each returned record, it finds the row by class
            // row_FormID_GroupID_ModuleID_ and sets the row's six boxes from Active, Read, Write,
            // ExportExcel, ExportPDF and ExportHTML. When a page box is checked, it also checks
            // the matching module header box, such as Read_7. SetCheckBoxChecked then checks a top
            // header box only if every box whose class starts with its name is checked. Its
            // counter resets on any unchecked box, so checked, unchecked, checked ends at 1, not
            // 3.
            EndWriteAttribute();
            // The top header boxes have the ids Module, Read, Write, Excel, Pdf and Html. The
            // click switch and SetCheckBoxChecked match these by name.
            WriteLiteral(@"><i class=""fa fa-search""></i>Search</button>
                </div>
            </div>
        </div>

    </div>

    <div style=""height:350px; overflow-y: auto; margin-top:3px"">
        <div id=""dataGrid"" class=""w3-text-white"">
            <table style=""width: 100%; position: sticky; top: 0px; z-index: 999;"">
                <tr style=""background-color:#2a3139; height:30px; border-radius:5px;"">
                    <!--Top level heading row-->
                    <td style=""width:25%""> </td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Module"" title=""Select All"" />Module</td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Read"" />Read</td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Write"" />Write</td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Excel"" />Export Excel</td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Pdf"" />Export PDF</td>
                    <td style=""width:10%""><input type=""checkbox"" id=""Html"" />Export Html</td>
                </tr>
            </table>
        </div>

    </div>
    <br />
    <button type=""button"" id=""btnSave"" class=""btnSave""");
            // Writes the Save button's empty title attribute. SaveRightsData reads PageID, GroupID
            // and ModuleID from parts 2, 3 and 4 of each marked row's id, which has the form
            // row_<name>_12_3_7_<module index>_<row index>. It reads UserRoleID, ProjectID,
            // PlazaID, UserID and CPlazaID from parts 0 to 4 of the Roll Name class, so 5-2-9-41-9
            // sends UserRoleID 5 and UserID 41. For a row whose ID part is 350, PWrite is sent as
            // 0 whatever its box shows. With no marked rows, it shows a message and posts nothing.
            BeginWriteAttribute("title", " title=\"", 12944, "\"", 12952, 0);
            // Ends the Save button's attribute. Clicking Save runs IsValidControl, then asks for
            // confirmation naming the selected user, and only on a yes calls SaveRightsData.
            // Save_User_Rights posts the row strings as one JSON array under userRightsDetail. A
            // url argument of true selects /Admin/User/SaveUserRights, and any other value is used
            // as the address. It hides the .btnSave buttons while the call is open and shows them
            // again when it completes or fails. A success status resets the form; any other status
            // calls TextBoxFocus.
            EndWriteAttribute();
            // The clearing is done by Reset_Form, which is bound to this button's click.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm""");
            // Writes the Reset button's empty title attribute. Reset_Form runs on this click and
            // after a successful save. It unchecks every grid box, drops all tempstatus marks and
            // sets the user list to 0. It also restores the Roll Name class to 0 as in the initial
            // markup, hides the grid, and clears both text boxes and the Select2 label.
            BeginWriteAttribute("title", " title=\"", 13064, "\"", 13072, 0);
            // Ends the Reset button's attribute. The Search handler in the next literal passes
            // parseInt of the Roll Name class to DisplayEditData. A class of 5-2-9-41-9 gives 5,
            // and the initial class 0 gives 0. The user list value is sent alongside it as userID.
            EndWriteAttribute();
            // Writes the closing markup and the second script block. Its ready handler runs after
            // the first one has built the grid, so its three checkbox click handlers bind to grid
            // boxes too and run in binding order. The first marks the clicked row:
            // chk_Name_12_3_7_0_1 yields tr.row_12_3_7_ with tempstatus 0. Empty-id module boxes
            // use their first two classes, so a box with classes Read M1 sets .Read.M1.child. In
            // the second handler, a Module-column page box, whose third class is child, checks and
            // enables its module's Module box while any box of that exact class is checked. The
            // third handler copies a page-row Module box's state to its row and disables the other
            // boxes when it is unchecked.
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
</div>

<script type=""text/javascript"">

    $(document).ready(function () {
        GetCurrentPageName(3);
        $(""#dataGrid"").hide();
        $(""#curDate"").blur(function (e) { GetCurrentDate(""curDate"") });
        $('input[type=""checkbox""]').on('click', function (e) {
            var rowid = ""row_"" + this.id.split(""_"")[2] + ""_"" + this.id.split(""_"")[3] + ""_"" + this.id.split(""_"")[4] + ""_"";
            $(""tr[class='"" + rowid + ""']"").attr(""tempstatus"", ""0"");
            // set module checkbox active inactive.
            var find_checkbox = $(this).closest(""tr"", ""class"").find(""input[type='checkbox']:checked"").length;
            if (find_checkbox == 1) { $(this).closest(""tr"", ""class"").find(""input[type='checkbox']:first"").prop(""checked"", $(this).prop('checked')); }
            switch (this.id.toLocaleLowerCase()) {
                case 'module':
                    $('.' + this.id).prop('checked', this.checked);
                    (this.checked) ? $('#dataGrid .child').prop(""disabled"", false) : $('#dataGrid .child').prop(""disabled"", true); break;
                case 'read': $('.' + this.id).prop('checked', this.checked); break;
                case 'write': $('.' + this.id).prop('checked', this.checked); break;
                case 'excel': $('.' + this.id).prop('checked', this.checked); break;
                case 'pdf': $('.' + this.id).prop('checked', this.checked); break;
                case 'html': $('.' + this.id).prop('checked', this.checked); break;
                default:
                    if (this.id.toLocaleLowerCase() == """") {
                        var result = ($(this).attr('class'));
                        result = result.split("" "");
                        $('input[type=""checkbox""].' + result[0] + '.' + result[1] + '.child').prop('checked', this.checked);
                    }
                    break;
            }
        });

        $(""#btnRoleSearch"").on('click', function () {
            if (IsValidControl() == true) {
                var userInfoId = parseInt($(""#txtEmployeeCode"").attr('class'));
                DisplayEditData(userInfoId);
            }
        });

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                confirmDialog(""Do you want to modify rights for user: "" + $('#ddlUserList option:selected').text(), (ans) => {
                    if (ans) { SaveRightsData(); }
                });
            }
        });

        $(""#btnCancelForm"").on(""click"", function () { Reset_Form(); });

        $('input[type=""checkbox""]').on('click', function (e) {

            switch (this.id.toLocaleLowerCase()) {
                case 'module':
                    $('.' + this.id).prop('checked', this.checked);
                    (this.checked) ? $('#dataGrid .child').prop(""disabled"", false) : $('#dataGrid .child').prop(""disabled"", true);
                    $('#dataGrid .Module').prop(""disabled"", false);
                    break;
                case 'read': $('.' + this.id).prop('checked', this.checked); break;
                case 'write': $('.' + this.id).prop('checked', this.checked); break;
                case 'excel': $('.' + this.id).prop('checked', this.checked); break;
                case 'pdf': $('.' + this.id).prop('checked', this.checked); break;
                case 'html': $('.' + this.id).prop('checked', this.checked); break;
                default:
                    if (this.id.toLocaleLowerCase() == """") {
                        var result = ($(this).attr('class'));
                        result = result.split("" "");
                        $('input[type=""checkbox""].' + result[0] + '.' + result[1] + '.child').prop('checked', this.checked).closest(""tr"").attr(""tempstatus"", ""0"");
                        // $('input[type=""checkbox""].' + result[0] + '.' + result[1] + '.child').prop('disabled', false);
                    }
                    break;
            }
            if (this.classList[2] == ""child"") {
                var checkedStatus = 0;
                var controls = $(""input[type='checkbox'][class='"" + this.className + ""']"");
                $(controls).each(function () {
                    if (this.checked == true) { checkedStatus++ };
                });
                $(""input[type='checkbox'][class='"" + this.classList[0] + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                $(""input[type='checkbox'][class='"" + this.classList[0] + "" "" + this.classList[1] + ""']"").prop(""disabled"", !checkedStatus);
            }
        });
        $('input:checkbox').on('click', function () {
            var stat = $(this).prop('checked');
            var cname = (this).className.split("" "");
            if (cname[0] == ""Module"") {
                var chkbox = $('input[type=checkbox][id*=chk_]', $(this).closest('tr'));
                chkbox.each(function () {
                    $(this).prop('checked', stat);
                    if ($(this)[0].classList[0] != ""Module"") { $(this).prop('disabled', !stat); }
                });
            }

        });
    });
    //#region displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        Reset_All_Checkbox();
        $(""#dataGrid"").show();
        $.ajax({
            type: 'POST',
            url: ""/Admin/User/Get_User_RoleDetails"",
            data: { 'id': editRow, 'userID': $('#ddlUserList').val() },
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (getAllData) {
                var rowCount = $('#dataGrid tr[id^=""row_""]');
                for (var i = 0; i < getAllData.length; i++) {
                    var rowValue = getAllData[i].FormID + ""_"" + getAllData[i].GroupID + ""_"" + getAllData[i].ModuleID + ""_""; // moduleid = page id.
                    var dataRow = $('tr.row_' + rowValue, '#dataGrid');
                    var checkBoxId = $('input[type=checkbox][id*=chk_]', dataRow);
                    if (checkBoxId[0] != undefined) {
                        $(""input[id='"" + checkBoxId[0].id + ""']"").prop(""checked"", getAllData[i].Active);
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
                        if ($(""input[id='"" + checkBoxId[1].id + ""']"")[0].checked == true) {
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
                            }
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

                SetCheckBoxChecked(['Module', 'Read', 'Write', 'Excel', 'Pdf', 'Html']);
            },
            error: function (data) { },
            complete: function () { $(""#loader"").hide(); }
        });   // end ajax
    }
    //#endregion

    function SetCheckBoxChecked(checkboxID) {
        $.each(checkboxID, function (index, value) {
            var totalModuleCheckbox = $(""input[class^='"" + value + ""']"").length;
            var counter = 0;
            $(""input[class^='"" + value + ""']"").each(function () { (this.checked == true) ? counter++ : counter = 0; });
            if (totalModuleCheckbox == counter) { $(""#"" + value).prop(""checked"", true); } else { $(""#"" + value).removeProp(""checked""); }
        });

    }
    function Reset_All_Checkbox(checkboxID = ""none"") {
        if (checkboxID == ""none"") {
            $(""#dataGrid input[type='checkbox']"").each(function () {
                $(this).prop(""checked"", false);
            });
            $(""#dataGrid tr"").each(function () {
                $(this).removeAttr(""tempstatus"");
            });
        }
    }

    //#region save user role and role detail.
    function SaveRightsData() {
        var jsonData = """";
        var checkDupli = false;
        var allControls = $("".frmUserRole input[type=text], .frmUserRole input[type=checkbox]"");
        var role_Details = [];
        var class_detail = $(""#txtEmployeeCode"").attr(""class"").split(""-"");
        var rowCount = $('#dataGrid tr[tempstatus=""0""]');
        if (rowCount.length == 0) { Message(""No one right(s) selected for add or remove."", """", 4500); } else {
            for (var i = 0; i < rowCount.length; i++) {
                var checkboxId = $('input[type=checkbox][id*=chk_]', rowCount[i]);
                var read = (checkboxId[1].checked == true) ? 1 : 0;
                var write = (rowCount[i].id.split(""_"")[2] == 350 ? 0 : (checkboxId[2].checked == true) ? 1 : 0); //Condition added by Alex Carter (01-Feb-2022) for not showing Add new buton in Grid
                var exportexcel = (checkboxId[3].checked == true) ? 1 : 0;
                var exportpdf = (checkboxId[4].checked == true) ? 1 : 0
                var exporthtml = (checkboxId[5].checked == true) ? 1 : 0;
                var active = (checkboxId[0].checked == true) ? 1 : 0
                role_Details.push(""{'ProjectID':"" + class_detail[1] + "",'PlazaID':"" + class_detail[2] + "",'UserID':"" + class_detail[3] + "", 'UserRoleID':"" + class_detail[0] + "",'ModuleID':"" + rowCount[i].id.split(""_"")[4] + "",'GroupID':"" + rowCount[i].id.split(""_"")[3] + "",'PageID':"" + rowCount[i].id.split(""_"")[2] + "",'PRead':"" + read + "",'PWrite':"" + write + "",'ExportExcel':"" + exportexcel + "",'ExportPDF':"" + exportpdf + "",'ExportHTML':"" + exporthtml + "",'PermisionRemove':"" + active + "", 'CPlazaID':"" + class_detail[4] + "" }"");

            } // end for loop.
            // save role detail
            Save_User_Rights(role_Details, true, true);
        }
    }
    //#endregion saveData().

    // save add/ remove user rights.
    //#region Add remove user rights.
    function Save_User_Rights(role_Details, async = false, url = true) {
        url = (url == true) ? ""/Admin/User/SaveUserRights"" : url;
        $.ajax({
            type: 'POST',
            url: url,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            timeout: 1000000,
            data: ({ 'userRightsDetail': JSON.stringify(role_Details) }),
            async: async,
            beforeSend: function () { $("".loader"").show(); $('.btnSave').hide(); },
            success: function (getAllData) {
                Message(getAllData[0].Message, getAllData[0].status, 1500);
                if (getAllData[0].status == ""success"") {
                    Reset_Form();
                } else { TextBoxFocus(); }
            },
            error: function (getAllData) { $("".loader"").hide(); $('.btnSave').show(); },
            complete: function () { $("".loader"").hide(); $('.btnSave').show(); }
        });// end ajax
    }

    //#endregion
    function Reset_Form() {
        Reset_All_Checkbox();
        $('#ddlUserList').val(0);
        $(""#txtEmployeeCode"").attr(""class"", ""0"");
        $(""#dataGrid"").hide();
        $(""#txtFullName"").val("""");
        $(""#txtEmployeeCode"").val("""");
        $(""#select2-ddlUserList-container"").text(""-SELECT-"");
    }
    function IsValidControl() {
        var status = true;
        if (status == true) { status = RequiredDropdown(""ddlUserList"", ""User required.""); }
        return status;
    }
    function Header_Disabled() {
        $(""input[id='Module']"").prop('disabled', true);
        $(""input[id='Read']"").prop('disabled', true);
        $(""input[id='Write']"").prop('disabled', true);
        $(""input[id='Excel']"").prop('disabled', true);
        $(""input[id='Pdf']"").prop('disabled', true);
        $(""input[id='Html']"").prop('disabled', true);
        $(""tr[id^='header_']"").each(function () {
            var row = $(this);
            row.find('input[type=""checkbox""]').each(function () {
                $(this).prop('disabled', 'disabled');
            });
        });
    }
</script>


<script src=""https://cdnjs.cloudflare.com/ajax/libs/select2/4.0.13/js/select2.min.js""></script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled in through RazorInject when the page is activated; this
        /// class never assigns them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected IUrlHelper for building URLs from routes within the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected IViewComponentHelper for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected IJsonHelper for writing values into the page as JSON.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The helper is typed to dynamic to match the page's RazorPage&lt;dynamic&gt; model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
