/*
 * Renders a user access-rights form. ExecuteAsync streams one fixed block of HTML, CSS and
 * JavaScript through consecutive WriteLiteral calls, with no model data mixed in. In the browser,
 * the first script posts to /Admin/User/UserRole and builds the grid: for each active module it
 * adds a header row and a hidden panel, and the panel holds one row per active page with Module,
 * Read, Write, Excel, Pdf and Html checkboxes. The second script keeps those checkboxes in step.
 * Module header boxes drive their page boxes, page boxes feed back into their header, and hidden
 * top-level boxes set whole columns. The properties marked for injection are assigned by the
 * framework when the page is activated.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    
    #line 1 "C:\Users\QUALIXLLP2296\Source\Repos\xerowebapi_outbounds_trm\xerowebapi_outbounds_trm\Tenant\Areas\Admin\Views\User\_FormAccessRight.cshtml"
    
    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum and the app-relative path of the view source this page class belongs
    /// to, so the Razor runtime can match the class to its view file.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b190bce74a9543cf7c632f6238ed209f68347f13", @"/Areas/Admin/Views/User/_FormAccessRight.cshtml")]
    public class Areas_Admin_Views_User__FormAccessRight : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The method is async but never awaits, which is why warning 1998 is switched off around
        /// it. Each WriteLiteral call writes its text as-is to the response. The JavaScript and
        /// markup are split across the calls at arbitrary points, so a statement can start in one
        /// chunk and end in the next; the chunks must stay in this order.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The HTML comment banner is sent to the client unchanged. The style rules widen
            // search inputs from 80px to 80% on focus, with a 0.4s transition, and give checkboxes
            // a pointer cursor.
            WriteLiteral(@"<!------------------------------------------------------------------------------------------------
       Company                              : Rallelor Information System LLP
       Name of the page			            : FormAccessRight.cshtml
       Description                          : Define the user rights. display roles for edit.
       Created By					        : Alex Carter
       Page                                 :
 -------------------------------------------------------------------------------------------------->

<style>
    input[type=search] {
        width: 80px; /*background-image: url('searchicon.png');*/ /*background-position: 10px 10px;*/
        background-repeat: no-repeat;
        -webkit-transition: width 0.4s ease-in-out;
        transition: width 0.4s ease-in-out;
    }

        input[type=search]:focus {
            width: 80%;
        }

    input[type=checkbox]:hover {
        cursor: pointer;
    }

    #dataGrid table tr td {
        width: 10%;
    }

    ");
            // Enlarges grid checkboxes with scale3d and colours the first row of each grid table
            // from the --q-sidebar CSS variable. Tables are transparent with white text, and
            // hovered rows turn gray.
            WriteLiteral(@"#dataGrid table input[type=checkbox] {
        transform: scale3d(1.5, 1.3, 1.3);
    }

    #dataGrid table tr:first-child {
        background-color: var(--q-sidebar);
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
    /*.active, .accordion:hover { background-colo");
            // .panel starts hidden with display:none, so every module's page table stays collapsed
            // until ShowHideUser adds w3-show. The ready handler's request uses async:false. That
            // makes $.ajax block until success has built the whole grid, so the uncheck-all and
            // click bindings that follow can find the new checkboxes. #loader is shown before the
            // request and hidden on completion. Each element of the response carries a user object
            // (the module) and a page array.
            WriteLiteral(@"r: #cca;  }*/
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
</style>

<script type=""text/javascript"">
    $(document).ready(function () {
        debugger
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
                        if (g");
            // Only modules with user.Active == 1 get a header row. The escaped Description
            // (setClass) becomes the module's class name and panel id. For the onclick arguments,
            // JSON.stringify adds quotes and escHtml turns them into &quot;, which keeps the
            // attribute intact. Example: Sales gives onclick="ShowHideUser(&quot;Sales&quot;)",
            // and the browser runs ShowHideUser("Sales"). The Module header box is named Active_
            // plus UserModuleID and has class "Module Sales".
            WriteLiteral(@"etAllData[data].user.Active == 1) {
                            $(""#dataGrid"").append(`<span style=""background-color:none;"">
        <table style=""width:100%"">
            <!----------------Module lavel heading------------------------------------->
            <tr style=""background-color:#2a3139;"" id=""header_`+ setClass + `"">
               <td style=""width:25%""> <span  class=""accordion"" onclick=""ShowHideUser(` + escHtml(JSON.stringify(getAllData[data].user.Description)) + `)"" ><i class=""fa fa-plus-square-o"" id=""` + setClass + `_1""></i> ` + setClass + `</span></td>
               <td style=""width:10%""><input type=""checkbox"" id onclick=""myclickfunction(this,` + escHtml(JSON.stringify(getAllData[data].user.Description)) + `);"" name =""Active_` + getAllData[data].user.UserModuleID + `"" class=""Module ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Read_` + getAllData[data].user.UserModuleID + `"" class=""Read");
            // The remaining header boxes are named Write_, Excel_, Pdf_ and Html_ plus
            // UserModuleID, with class "<Column> <module>". None has an id value, so the second
            // script sees an empty id for them. The empty div that follows, with class panel and
            // id setClass, is where the page table gets appended.
            WriteLiteral(@" ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Write_` + getAllData[data].user.UserModuleID + `"" class=""Write ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Excel_` + getAllData[data].user.UserModuleID + `"" class=""Excel ` + setClass + `"" /></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Pdf_` + getAllData[data].user.UserModuleID + `"" class=""Pdf ` + setClass + `""/></td>
               <td style=""width:10%""><input type=""checkbox"" id name =""Html_` + getAllData[data].user.UserModuleID + `"" class=""Html ` + setClass + `""/></td>
            </tr>
        </table>
 </span>
<div class=""panel"" id=""`+ setClass + `""></div>`);");
            // Builds one table per module, with the raw Description as its id. Later handlers find
            // a module's page checkboxes through these non-empty table ids. Only pages with Active
            // == 1 get a row. name joins ID, GroupID and ModuleID with underscores.
            WriteLiteral(@"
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
                                    row.className ");
            // Row ids also carry the module and page indexes. Example: page Orders with ID 7,
            // GroupID 2 and ModuleID 3, in module 0 at position 4, gives class row_7_2_3_ and id
            // row_Orders_7_2_3_0_4. Each checkbox id appends rows plus a column number from 1 to
            // 6, so the Read box is chk_Orders_7_2_3_4_2.
            WriteLiteral(@"= 'row_' + getAllData[data].page[rows][""ID""] + '_' + getAllData[data].page[rows][""GroupID""] + '_' + getAllData[data].page[rows][""ModuleID""] + '_';
                                    row.id = 'row_' + getAllData[data].page[rows][""PageName""] + '_' + getAllData[data].page[rows][""ID""] + '_' + getAllData[data].page[rows][""GroupID""] + '_' + getAllData[data].page[rows][""ModuleID""] + '_' + data + '_' + rows;
                                    var cell = row.insertCell(-1); cell.style = ""width:25%"";
                                    cell.innerHTML = '<span style=""margine-left:25px""><i class=""fa fa-angle-right w3-tiny""></i>  ' + getPageName + ""</span>"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_1') + '"" class=""Module ' + setClass + ' child' + '"" onclick="""" />'; //chkRead_pageId_
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_2') + '");
            // The page-level Module box has class "Module <module> child", but the other five
            // boxes use "<Column> child <module>". The second script tells them apart by where
            // child falls: classList[2] for Module, classList[1] for the rest.
            WriteLiteral(@""" class=""Read child ' + setClass + '"" onclick="""" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_3') + '"" class=""Write child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_4') + '"" class=""Excel child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_5') + '"" class=""Pdf child ' + setClass + '"" />';
                                    cell.style = ""width:10%"";
                                    cell = row.insertCell(-1); cell.innerHTML = '<inpu");
            // After the last cell, the finished table is placed inside the module's panel div,
            // found by Description. Once the synchronous request returns, every checkbox is
            // cleared. The first click handler then treats a box whose first class is Module as a
            // select-all for its own row.
            WriteLiteral(@"t type=""checkbox"" id=""chk_' + getPageName + '_' + name + '_' + (rows + '_6') + '"" class=""Html child ' + setClass + '"" />';
                                }
                            }
                            //-----------------------------------------------------------
                            //-----------------------------------------------------------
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
        // -Select all ");
            // For a page-level Module box, every checkbox in the same row whose id contains chk_
            // takes that box's state. A header Module box's row has no chk_ ids, so nothing
            // changes there. escHtml replaces & first so the entities added for <, >, " and ' are
            // not escaped again. Example: a<b"c becomes a&lt;b&quot;c. ShowHideUser toggles the
            // w3-show class on the panel whose id it receives.
            WriteLiteral(@"checkboxes in a row.
        $('input:checkbox').on('click', function () {
            var stat = $(this).prop('checked');
            var cname = (this).className.split("" "");
            if (cname[0] == ""Module"") {
                var chkbox = $('input[type=checkbox][id*=chk_]', $(this).closest('tr'));
                chkbox.each(function () {
                    $(this).prop('checked', stat);
                    // if ($(this)[0].classList[0] != ""Module"") { $(this).prop('disabled', !stat); }
                });
            }

        });
    });  //-End document ready .
    //  var GetAllData =  FetchGridData(""/Admin/User/UserRole"", [0], false,false);

    function escHtml(s) {
        return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

    function ShowHideUser(id) {
        var x = document.getElementById(id);
        var isExpandId = document.getElementById(id + '_1');
        if (x.className.indexOf("" w3-show"") == -1) {
            x.className += "" w3-show"";
            isExpandId.className = ""fa fa-minus-square-o"";
        }
        else {
            x.className");
            // Swaps the header icon (id plus _1) between plus and minus to match. The sticky top
            // table holds hidden select-all boxes. Their ids (Module, Read, Write, Excel, Pdf,
            // Html) double as the class names the second script selects on.
            WriteLiteral(@" = x.className.replace("" w3-show"", """");
            isExpandId.className = ""fa fa-plus-square-o"";
        }
    }
</script>

<div>
    <div id=""dataGrid"" class=""w3-text-white"" style=""max-height:360px;overflow-y:scroll;    overflow-x: hidden;"">
        <table style=""width:100%;position:sticky;top:0px;z-index:999;"">
            <tr style=""background-color:#2a3139; height:30px; border-radius:5px;border-bottom:solid .5px;"">
                <!--Top level heading row-->
                <td style=""width:25%""> </td>
                <td style=""width:10%""><input type=""checkbox"" id=""Module"" title=""Select All"" style=""display:none;"" /> Module</td>
                <td style=""width:10%""><input type=""checkbox"" id=""Read"" style=""display:none;"" /> Read</td>
                <td style=""width:10%""><input type=""checkbox"" id=""Write"" style=""display:none;"" /> Write</td>
                <td style=""width:10%""><input type=""checkbox"" id=""Excel"" style=""display:none;"" /> Export Excel</td>
                <td style=""width:10%");
            // The second ready handler binds a blur on #curDate that calls GetCurrentDate, then
            // one click handler for every checkbox in the grid. If the clicked box is the only
            // checked one in its row, the row's first box takes its state. Example: checking just
            // Read on a page row also checks that row's Module box.
            WriteLiteral(@"""><input type=""checkbox"" id=""Pdf"" style=""display:none;"" /> Export PDF</td>
                <td style=""width:10%""><input type=""checkbox"" id=""Html"" style=""display:none;"" /> Export Html</td>
            </tr>
        </table>
    </div>
    <br />
    <button type=""button"" id=""btnSave"" class=""btnSave""><i class=""fa fa-floppy-o""></i>Save</button>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        debugger
        $(""#curDate"").blur(function (e) { GetCurrentDate(""curDate"") });
        $('input[type=""checkbox""]').on('click', function (e) {
            try {
                // set module checkbox active inactive.
                var find_checkbox = $(this).closest(""tr"", ""class"").find(""input[type='checkbox']:checked"").length;
                if (find_checkbox == 1) { $(this).closest(""tr"", ""class"").find(""input[type='checkbox']:first"").prop(""checked"", $(this).prop('checked')); }
                switch (this.id.toLocaleLowerCase()) {
                    case 'module':
");
            // The module case checks or clears every Module-class box and every .child box, then
            // enables the Module boxes. Each column case sets every box carrying that column's
            // class. The default case acts only on an empty id, which matches the module header
            // boxes; page boxes have chk_ ids and skip it.
            WriteLiteral(@"                        $('.' + this.id).prop('checked', this.checked);               
                        $('#dataGrid .child').prop('checked', this.checked);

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
                            $('input[type=""checkbox""].' + result[0] + '.' + result[");
            // For a header box with class "Read Sales", result is [Read, Sales]. The first step
            // sets every .Read.Sales.child box, and the next line also sets every page-level
            // Module box of that module. The test then checks whether any header-or-page Module
            // box of the module is checked and whether the first match's class is exactly "Module
            // Sales".
            WriteLiteral(@"1] + '.child').prop('checked', this.checked);
                            // $('input[type=""checkbox""].' + result[0] + '.' + result[1] + '.child').prop('disabled', false);

                            //-------for Module Checkbox Select Unselect----
                            //******







                            //var result1 = ($(this).attr('class'));
                            results = 'Module';
                            $('input[type=""checkbox""].Module.' + result[1] + '.child').prop('checked', this.checked); // Or false to uncheck
                            if ($('input[type=""checkbox""].' + results + '.' + result[1]).is(':checked') == true &&
                                $('input[type=""checkbox""].' + results + '.' + result[1]).attr('class') == results + ' ' + result[1]) {

                                $('input[type=""checkbox""].' + results + '.' + result[1] + '.child').prop('checked', true);
                                $(""#Module"").prop(""checked"", true);
            ");
            // If that test fails, the module's page Module boxes and the top #Module box are
            // cleared. The code then walks every grid table with a non-empty id, which means only
            // the per-module page tables, to decide the state of the top box for this column.
            WriteLiteral(@"                }
                            else {

                                $('input[type=""checkbox""].' + results + '.' + result[1] + '.child').prop('checked', false);
                                $(""#Module"").prop(""checked"", false);
                            }
                            //********
                            var divId = 'dataGrid';  // Dynamically fetched or given id

                            // Fetch all tables inside the div with the given ID, but only those that have an ID attribute
                            var tablesWithId = $(""#"" + divId).find(""table"").filter(function () {
                                return $(this).attr(""id"") !== undefined && $(this).attr(""id"") !== """"; // Ensure table has a non-empty id
                            });
                            var allChecked = true;
                            // Loop through each table that has an id
                            tablesWithId.each(function (index) {
                            ");
            // hasClass receives a class string that contains spaces, so it matches only when those
            // class names appear together in exactly that order. For Read in table Sales this is
            // "Read child Sales", which is the page boxes' class order. For Module it is "Module
            // Sales", which matches the start of "Module Sales child".
            WriteLiteral(@"    console.log(""Table "" + (index + 1) + "" with ID: "" + $(this).attr(""id""));
                                var tableId = $(this).attr(""id"");
                                if (result[0] == 'Module') {
                                    var dynamicClass = result[0] + ' ' + tableId; // Construct the dynamic class name
                                }
                                else {
                                    var dynamicClass = result[0] + ' child ' + tableId; // Construct the dynamic class name
                                }

                                // Find all checkboxes with the dynamic class inside the current table
                                var checkboxes = $(this).find(""input[type='checkbox']"").filter(function () {
                                    // Check if the element has the class that includes the space

                                    return $(this).hasClass(dynamicClass);
                                });

                               ");
            // allChecked starts true, and any unchecked matching page box in any module sets it to
            // false. A table with no matching boxes leaves it unchanged. The result sets the
            // hidden top box whose id equals result[0].
            WriteLiteral(@" // Loop through each checkbox and check if it's checked or not
                                checkboxes.each(function () {
                                    // var checkboxId = $(this).attr(""id"");      // Get the checkbox id

                                    var isChecked = $(this).is("":checked"");   // Check if the checkbox is checked
                                    if (!isChecked) {
                                        allChecked = false;
                                    }

                                    console.log(""Checked: "" + isChecked);
                                });
                                // If any checkbox is unchecked, execute the specified action

                            });
                            if (allChecked == false) {
                                $(""#"" + result[0]).prop(""checked"", false); // Assuming you want to check a specific element with tableId
                            } else {
                                $(""#"" + res");
            // For a page Module box (class "Module Sales child"), the code counts checked boxes
            // with exactly that class string. The count then sets the module's header Module box
            // and its five column header boxes. Example: 0 checked clears them, while 1 or more
            // checks them.
            WriteLiteral(@"ult[0]).prop(""checked"", true); // Assuming you want to uncheck a specific element with tableId if not all are checked
                            }

                        }

                        break;
                }
                if (this.classList[2] == ""child"") {
                    debugger
                    var checkedStatus = 0;
                    var controls = $(""input[type='checkbox'][class='"" + this.className + ""']"");
                    $(controls).each(function () {
                        if (this.checked == true) { checkedStatus++ };
                    });
                    $(""input[type='checkbox'][class='"" + this.classList[0] + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                    //  $(""input[type='checkbox'][class='"" + this.classList[0] + "" "" + this.classList[1] + ""']"").prop(""disabled"", !checkedStatus);




                    $(""input[type='checkbox'][class='"" + 'Read' + "" "" + this.classList[1] + ""']"").prop(""checked"", checked");
            // The last of the six header updates. The next branch covers the five column page
            // boxes (class "Read child Sales"). It counts the checked boxes sharing that exact
            // class.
            WriteLiteral(@"Status);
                    $(""input[type='checkbox'][class='"" + 'Write' + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                    $(""input[type='checkbox'][class='"" + 'Excel' + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                    $(""input[type='checkbox'][class='"" + 'Pdf' + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                    $(""input[type='checkbox'][class='"" + 'Html' + "" "" + this.classList[1] + ""']"").prop(""checked"", checkedStatus);
                   


                }

                if (this.classList[1] == ""child"") {
                    debugger
                    var checkedStatus = 0;
                    var controls = $(""input[type='checkbox'][class='"" + this.className + ""']"");
                    $(controls).each(function () {
                        if (this.checked == true) { checkedStatus++ };
                    });


                    $(""input[type='checkbox'][class='"" + this.clas");
            // The count sets the module's header box for the column ("Read Sales") and the hidden
            // top box for that column. The module header Module box and the top #Module box then
            // follow whether any page Module box in this module is checked. Any error in the
            // handler is caught and dropped.
            WriteLiteral(@"sList[0] + "" "" + this.classList[2] + ""']"").prop(""checked"", checkedStatus);
                    $(""#"" + this.classList[0]).prop(""checked"", checkedStatus);                  
                    if ($('input[type=""checkbox""].Module.' + this.classList[2] + '.' + this.classList[1]).is(':checked') == true) {
                        $(""input[type='checkbox'][class='"" + 'Module' + "" "" + this.classList[2] + ""']"").prop(""checked"", true);
                        $(""#Module"").prop(""checked"", true);
                    }
                    else {
                        $(""input[type='checkbox'][class='"" + 'Module' + "" "" + this.classList[2] + ""']"").prop(""checked"", false);
                        $(""#Module"").prop(""checked"", false);
                    }

                }
              
            } catch (e) {

            }
        });
    });


    function myclickfunction(checkbox, result) {
        var isChecked = checkbox.checked;  // This gives true if checked, false if unchecked

        //");
            // Called by a module header Module box's onclick with the module name. The box's state
            // is copied to all six page-level columns of that module, then to the module's six
            // header boxes, so the header row and all its pages match.
            WriteLiteral(@" Update the child checkboxes based on the parent checkbox state
        $('input[type=""checkbox""].Module.' + result + '.child').prop('checked', isChecked);
        $('input[type=""checkbox""].Read.' + result + '.child').prop('checked', isChecked);
        $('input[type=""checkbox""].Write.' + result + '.child').prop('checked', isChecked);
        $('input[type=""checkbox""].Excel.' + result + '.child').prop('checked', isChecked);
        $('input[type=""checkbox""].Pdf.' + result + '.child').prop('checked', isChecked);
        $('input[type=""checkbox""].Html.' + result + '.child').prop('checked', isChecked);

        // Update the parent checkboxes
        $('input[type=""checkbox""].Module.' + result).prop('checked', isChecked);
        $('input[type=""checkbox""].Read.' + result).prop('checked', isChecked);
        $('input[type=""checkbox""].Write.' + result).prop('checked', isChecked);
        $('input[type=""checkbox""].Excel.' + result).prop('checked', isChecked);
        $('input[type=""checkbox""].Pdf.' + r");
            // The last parent update. The change bindings attach at parse time to the hidden
            // top-level boxes, which already exist above this script. change fires on user
            // interaction, not on the .prop calls elsewhere. OnChangeCommon, run for any column
            // box, makes every module's Module boxes follow the top #Module box.
            WriteLiteral(@"esult).prop('checked', isChecked);
        $('input[type=""checkbox""].Html.' + result).prop('checked', isChecked);
    }

    $('#Read').on('change', function () {
        debugger;
        OnChangeCommon();
    });
    $('#Write').on('change', function () {
        debugger;
        OnChangeCommon();
    });
    $('#Excel').on('change', function () {
        debugger;
        OnChangeCommon();
    });
    $('#Pdf').on('change', function () {
        debugger;
        OnChangeCommon();
    });
    $('#Html').on('change', function () {
        debugger;
        OnChangeCommon();
    });
    $('#Module').on('change', function () {
        debugger;
        OnChangeModule();
    });

    function OnChangeCommon() {
        debugger;
        if ($('#Module').prop('checked')) {
            var divId = 'dataGrid';  // Dynamically fetched or given id

            // Fetch all tables inside the div with the given ID, but only those that have an ID attribute
            var tablesWith");
            // Only grid tables with a non-empty id are used, which are the per-module page tables.
            // For table Sales, "Module Sales" becomes the selector .Module.Sales. It matches both
            // the header box "Module Sales" and the page boxes "Module Sales child", and all of
            // them are checked.
            WriteLiteral(@"Id = $(""#"" + divId).find(""table"").filter(function () {
                return $(this).attr(""id"") !== undefined && $(this).attr(""id"") !== """" && $(this).attr(""id"") !== """"; // Ensure table has a non-empty id
            });
            var allChecked = true;
            // Loop through each table that has an id
            tablesWithId.each(function (index) {
                console.log(""Table "" + (index + 1) + "" with ID: "" + $(this).attr(""id""));
                var tableId = $(this).attr(""id"");

                var dynamicClass = 'Module' + ' ' + tableId; // Construct the dynamic class name


                // Replace space with a dot to form a valid jQuery class selector
                var classSelector = '.' + dynamicClass.replace(/\s+/g, '.');


                $(classSelector).prop('checked', true); // To check the checkbox


            });


        }
        else {
            var divId = 'dataGrid';  // Dynamically fetched or given id
            // Fetch all tables inside the");
            // When the top Module box is unchecked, the same walk over page tables clears every
            // header and page Module box in each module.
            WriteLiteral(@" div with the given ID, but only those that have an ID attribute
            var tablesWithId = $(""#"" + divId).find(""table"").filter(function () {
                return $(this).attr(""id"") !== undefined && $(this).attr(""id"") !== """" && $(this).attr(""id"") !== """"; // Ensure table has a non-empty id
            });
            var allChecked = true;
            // Loop through each table that has an id
            tablesWithId.each(function (index) {
                console.log(""Table "" + (index + 1) + "" with ID: "" + $(this).attr(""id""));
                var tableId = $(this).attr(""id"");

                var dynamicClass = 'Module' + ' ' + tableId; // Construct the dynamic class name

                // Replace space with a dot to form a valid jQuery class selector
                var classSelector = '.' + dynamicClass.replace(/\s+/g, '.');

                $(classSelector).prop('checked', false); // To check the checkbox
            });
        }
    }

    function OnChangeModule() {
        ");
            // OnChangeModule is bound to the top Module box. It sets the five column classes in
            // every module to the Module box's new state. The checked branch first gathers the
            // page tables by their non-empty ids.
            WriteLiteral(@"if ($('#Module').prop('checked')) {
            var divId = 'dataGrid';  // Dynamically fetched or given id

            // Fetch all tables inside the div with the given ID, but only those that have an ID attribute
            var tablesWithId = $(""#"" + divId).find(""table"").filter(function () {
                return $(this).attr(""id"") !== undefined && $(this).attr(""id"") !== """" && $(this).attr(""id"") !== """"; // Ensure table has a non-empty id
            });
            var allChecked = true;
            // Loop through each table that has an id
            tablesWithId.each(function (index) {
                //  console.log(""Table "" + (index + 1) + "" with ID: "" + $(this).attr(""id""));
                var tableId = $(this).attr(""id"");

                var dynamicClassRead = 'Read' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassWrite = 'Write' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassExcel = 'Excel' + ' ' + tableId;");
            // The class-name pairs become two-class selectors, such as .Read.Sales. Each one
            // matches the module header box and all of that module's page boxes for the column.
            WriteLiteral(@" // Construct the dynamic class name
                var dynamicClassPdf = 'Pdf' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassHtml = 'Html' + ' ' + tableId; // Construct the dynamic class name

                // Replace space with a dot to form a valid jQuery class selector
                var classSelectorRead = '.' + dynamicClassRead.replace(/\s+/g, '.');
                var classSelectorWrite = '.' + dynamicClassWrite.replace(/\s+/g, '.');
                var classSelectorExcel = '.' + dynamicClassExcel.replace(/\s+/g, '.');
                var classSelectorPdf = '.' + dynamicClassPdf.replace(/\s+/g, '.');
                var classSelectorHtml = '.' + dynamicClassHtml.replace(/\s+/g, '.');


                $(classSelectorRead).prop('checked', true); // To check the checkbox
                $(classSelectorWrite).prop('checked', true); // To check the checkbox
                $(classSelectorExcel).prop('checked', true); // To check the checkbox
       ");
            // Every column's header and page boxes in the module are checked, and the five hidden
            // top column boxes are checked as well; this is repeated for each table. The else
            // branch gathers the same page tables so it can clear them.
            WriteLiteral(@"         $(classSelectorPdf).prop('checked', true); // To check the checkbox
                $(classSelectorHtml).prop('checked', true); // To check the checkbox
                $('#Read').prop('checked', true);
                $('#Write').prop('checked', true);
                $('#Excel').prop('checked', true);
                $('#Pdf').prop('checked', true);
                $('#Html').prop('checked', true);

            });


        }
        else {
            var divId = 'dataGrid';  // Dynamically fetched or given id

            // Fetch all tables inside the div with the given ID, but only those that have an ID attribute
            var tablesWithId = $(""#"" + divId).find(""table"").filter(function () {
                return $(this).attr(""id"") !== undefined && $(this).attr(""id"") !== """" && $(this).attr(""id"") !== """"; // Ensure table has a non-empty id
            });
            var allChecked = true;
            // Loop through each table that has an id
            tablesWithId.each(");
            // Builds the same five column class names for the module, this time to clear them.
            WriteLiteral(@"function (index) {
                //  console.log(""Table "" + (index + 1) + "" with ID: "" + $(this).attr(""id""));
                var tableId = $(this).attr(""id"");

                var dynamicClassRead = 'Read' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassWrite = 'Write' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassExcel = 'Excel' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassPdf = 'Pdf' + ' ' + tableId; // Construct the dynamic class name
                var dynamicClassHtml = 'Html' + ' ' + tableId; // Construct the dynamic class name



                // Replace space with a dot to form a valid jQuery class selector
                var classSelectorRead = '.' + dynamicClassRead.replace(/\s+/g, '.');
                var classSelectorWrite = '.' + dynamicClassWrite.replace(/\s+/g, '.');
                var classSelectorExcel = '.' + dynamicClassExcel.replace(/\s+/g, '.');
    ");
            // Every header and page box for the five columns is cleared in each module, along with
            // the five hidden top column boxes. The Module boxes themselves are left as they are.
            WriteLiteral(@"            var classSelectorPdf = '.' + dynamicClassPdf.replace(/\s+/g, '.');
                var classSelectorHtml = '.' + dynamicClassHtml.replace(/\s+/g, '.');


                $(classSelectorRead).prop('checked', false); // To check the checkbox
                $(classSelectorWrite).prop('checked', false); // To check the checkbox
                $(classSelectorExcel).prop('checked', false); // To check the checkbox
                $(classSelectorPdf).prop('checked', false); // To check the checkbox
                $(classSelectorHtml).prop('checked', false); // To check the checkbox
                $('#Read').prop('checked', false);
                $('#Write').prop('checked', false);
                $('#Excel').prop('checked', false);
                $('#Pdf').prop('checked', false);
                $('#Html').prop('checked', false);
            });

        }
    }

</script>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Assigned by the framework when the page is activated. The private setter means only that
        /// injection sets it. It provides model expressions for tag helpers.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper for building links and action URLs. It is set on activation like the
        /// other injected properties.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected helper for invoking view components from this page.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected helper for serializing values to JSON in page output.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper, typed over a dynamic model. It is set on activation.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
