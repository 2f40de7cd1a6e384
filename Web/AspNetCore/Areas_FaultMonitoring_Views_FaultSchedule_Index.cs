/*
 * Renders the Fault Schedule page as a fixed block of styles, markup and client script, with no
 * model data, so every request gets the same output. In the browser, the script fills the fault
 * category dropdown. Choosing a category posts to getincidentdetails and builds a table of lane
 * incidents from a "~"-separated response. That step also sets the page-wide globals active and
 * activeid, which the save path reads later, so a category must be loaded before saving. Save
 * checks the form, sends checked rows with Active 1 and previously listed rows now unchecked with
 * Active 0, then resets. An info icon loads scheduler history into a popup, and download turns the
 * last loaded history into an .xls file.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc.Razor;
    using System;

    /// <summary>
    /// The attribute ties the class to the view path Index.cshtml under
    /// Areas/FaultMonitoring/Views/FaultSchedule, together with a SHA1 checksum of that view.
    /// Deriving from RazorPage&lt;dynamic&gt; makes Model dynamic, so no typed model is bound.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"bb9e4eac0e6b65ee4e749a70a65c1bd7586b8171", @"/Areas/FaultMonitoring/Views/FaultSchedule/Index.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultSchedule_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public async override System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
            // Setting Layout makes this page's output the body of the shared _Layout view, so
            // scripts such as jQuery and helpers like BindDDL are expected to come from there.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // .girdincidentview caps the incident grid at 250px and scrolls vertically, so long
            // incident lists stay inside the panel. #divSchedular is the history popup: a -288px
            // top margin and z-index 2000 lift it over the incident table.
            WriteLiteral(@"
<style>
    #itemCategoryTable {
    }

    .girdincidentview {
        height: 250px;
        overflow-y: scroll;
    }

    #dllIncidentDetails {
        width: 100% !important;
        padding: 5px;
        background-color: #151a2a8c;
        border: 2px solid #266b26;
        font-size: 16px;
        color: aliceblue;
        text-align: left;
        margin: 4px;
        position: relative;
    }

    ::-webkit-scrollbar {
        width: 10px;
        height: 20px;
    }

    background-color: #1f1f1e;
    /* Track */
    /*   ::-webkit-scrollbar-track {
        background: #f1f1f1;
    }*/
    ::-webkit-scrollbar-thumb {
        background: #fff !important;
    }

    /* Handle on hover */
    ::-webkit-scrollbar-thumb:hover {
        background: #9a7777;
    }

    tr {
        background-color: #1f1f1e;
    }

    #divSchedular {
        margin-top: -288px;
        padding: 15px;
        padding-top: 5px;
        padding-right: 10px;
        border: ");
            // Each WriteLiteral appends directly after the previous one, so a chunk boundary
            // inside a declaration joins back into one rule. Here "border: " and "0px groove" form
            // a single declaration. The three #divSchedular rules merge into one set of properties
            // for the same element.
            WriteLiteral(@"0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 132px;
        border-width: 3px;
        overflow-x: auto;
    }

    #divSchedular {
        animation-direction: reverse;
    }

    #divSchedular {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 68%;
        height: 85%;
        position: relative;
        z-index: 2000;
    }
</style>

<div class=""q-container"">
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Fault Schedule</strong></div>
            </div>
        </div>
    </div>
    <form id=""formincident"">
        <div class=""w3-row w3-margin"">
            <div class=""w3-col s5"">
                <div class=""w3-col s4""><label> Fault Category</label> <span style=""color:red;"">*</span></div>
                <div class=");
            // ddlfaultselector starts with just the "0" Select option, and the script fills it.
            // #incidenttable stays hidden until a category is chosen. #IncidentCol receives the
            // built grid, and #divSchedular stays hidden until InfoPenalty fills it.
            WriteLiteral(@"""w3-col s6"">
                    <select id=""ddlfaultselector"">
                        <option value=""0""> Select </option>
                    </select>
                </div>
            </div>
        </div>

        <div id=""incidenttable"" class=""w3-margin W3-row"" style=""display: none; height: 297px;"">
            <div class=""w3-col"" id=""dllIncidentDetails"">
                Incident Details<i class=""fa fa-caret-down"" aria-hidden=""true"" style=""color: #13c110;""></i>
            </div>
            <div class=""w3-row w3-margin"" id=""IncidentCol"">
            </div>
            <div id=""divSchedular"" class=""InformationWindow"" style=""display:none;""> </div>
        </div>
");
            // Both buttons are type="button", so clicking them does not submit the form; their
            // behaviour comes only from the click handlers in the script.
            WriteLiteral(@"        <div class=""w3-col s8"">
            <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save Data""><i class=""fa fa-floppy-o""></i>Save</button>
            <button type=""button"" id=""btnReset"" class=""btnCancelForm "" style=""color: gray; background-color: transparent; border: 1px solid gray; "" title=""Reset Form""><i class=""fa fa-refresh""></i>Reset</button>
        </div>
");
            // On ready, the dropdown is filled from "faultincidentcategory", and each change shows
            // the table and reloads incidents for the new value. Save runs faultIncidentsave only
            // when IsValidControl returns true. redata is shared by Reset and by a successful
            // save. It rebinds the dropdown with the filter "Active = 1 AND isApproved = 1", then
            // empties and hides the grid, which clears any unsaved checkbox edits.
            WriteLiteral("    </form>\r\n</div>\r\n\r\n\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        BindDDL(\"ddlfaultselector\", \"faultincidentcategory\");\r\n        $(\'#ddlfaultselector\').on(\'change\', function () {\r\n            $(\'#incidenttable\').css(\'display\', \'block\');\r\n            incidents($(\'#ddlfaultselector\').val(),);\r\n        });\r\n        GetCurrentPageName(4);\r\n        docCookies.setItem(\"force\", 0, \'Fri, 31 Dec 9999 23:59:59 GMT\');\r\n    });\r\n\r\n\r\n    $(\'#btnSave\').on(\'click\', function () {\r\n        if (IsValidControl() == true) {\r\n            faultIncidentsave();\r\n        }\r\n    });\r\n\r\n    $(\"#btnReset\").on(\"click\", function () {\r\n        redata();\r\n    });\r\n\r\n    function redata() {\r\n        BindComboData(\"ddlfaultselector\", \"FIncidentID\", \"Description\", \"faultincidentcategory\", \" Active = 1 AND isApproved = 1\");\r\n        $(\'#IncidentCol\').empty();\r\n        $(\'#incidenttable\').css(\'display\', \'none\');\r\n    }\r\n\r\n    function incidents(incidentval) {\r\n        $.ajax({\r\n            type: \"POST\",\r\n");
            // The response is one string split on "~" into four JSON parts. Part 0 holds the
            // incident rows, part 2 the schedule type list, and cell [0][2] of part 3 sets active.
            // activeid and active have no declaration, so they become globals that IsValid,
            // faultIncidentsave and datasave read. activeid is reset here on each load. When
            // active is 1, an info icon calls InfoPenalty with the selected category value.
            WriteLiteral(@"            url: ""/FaultMonitoring/FaultSchedule/getincidentdetails"",
            data: ({ 'incident': incidentval }),
            success: function (result) {
                activeid = [];
                let resultdata = result.split(""~"");
                let datatable = JSON.parse(resultdata[0]); // Main data Table.
                let gernalcount = JSON.parse(resultdata[1]);
                let mtolxpert = JSON.parse(resultdata[2]);
                let IsScheduleActivity = JSON.parse(resultdata[3]); // Is Shedule Acitive.
                active = (IsScheduleActivity[0][2]); // if isShedular is True;
                var tabledata = `<div>`;
                if (active == 1) { tabledata += ` <i class=""fa fa-info-circle"" title=""Click to view Maintenance Schedular Details"" style=""font-size:20px; color:#53b9a1; cursor: pointer !important; position: absolute; z-index: 12; left: 366px; top: 214px;"" aria-hidden=""true"" onclick=""InfoPenalty(` + incidentval + `)""></i>` };
                tabledata += `<i");
            // The Schedule Type and Alert Day headers are added only when active is 1. Each row's
            // second column shows cell [1], passed through jQuery text() and html() to escape
            // markup, with quotes changed to &quot; so it fits inside value="...". For example, a
            // "b" <c> becomes a &quot;b&quot; &lt;c&gt;. Rows fall into three cases: [2] set and
            // [4] equal to 1 gives a checked row; [2] set and [4] equal to 0 gives an unchecked
            // row; any other row is unchecked and editable.
            WriteLiteral(@"nput type=""text"" id=""myInput"" onkeyup=""myFunction()"" placeholder=""Search..."" title=""Search..."" style=""position: absolute;z-index: 10; right:42px; top:210px;""></div><div class=""girdincidentview"">
                                      <table id=""itemCategoryTable""><tbody><tr><th></th><th style=""text-align: left;"">Lane Incidents</th>`;
                if (active == 1) { tabledata += `<th style=""text-align: left;"">Schedule Type</th><th style=""text-align: left;"">Alert Day</th></tr>` };

                for (var i in datatable) {
                    if (datatable[i][2] != null && datatable[i][4] == 1) {
                        tabledata += ` <tr> <td><input  type=""checkbox"" style=""padding:1px;width: 34px; height: 12px; align='left'""  id=""incidentcheck"" name=""faultitem[]"" value=""` + datatable[i][0] + `"" checked></td>
                                 <td><input style=""width:500px;"" type=""text"" name=""` + datatable[i][0] + `"" title="""" id=""dllincident` + datatable[i][0] + `"" value=""` + $('<div>').text(String(datatable[i][1])).html().replace(/""/g, '&quot;') + `"" disabl");
            // When [6] is set, the schedule type select is disabled and holds only type [3]. Its
            // label is read at mtolxpert[[3]-1], so the list must be ordered with id n at index
            // n-1; for example, type 3 reads mtolxpert[2]. The alert day box allows at most two
            // characters, and validNumber checks them on keypress.
            WriteLiteral(@"ed /></td>`;
                        if (active == 1) {
                            if (datatable[i][6] != null) {
                                tabledata += `<td><select id=""ddlmtolxpert_` + datatable[i][0] + `"" style=""background-color: #1f1f1e;"" disabled><option value=""` + datatable[i][3] + `"">` + mtolxpert[datatable[i][3] - 1][1] + ` </option>
                                            </select></td><td><input style=""color: #fff !important; width:70px; text-align:right;"" type=""text"" name="""" title="""" id=""ddlalert_` + datatable[i][0] + `"" value=""` + datatable[i][5] + `"" maxlength=""2"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>`
                            }
                            else {
                                tabledata += `<td><select id=""ddlmtolxpert_` + datatable[i][0] + `""style=""background-color: #1f1f1e;""><option value=""` + datatable[i][3] + `"">` + mtolxpert[datatable[i][3] - 1][1] + `</option>`;
                                for (let j = 0; j < mtolxpe");
            // When [6] is null, the select is editable. The current type [3] is listed first, then
            // every other type with an id that differs from it, so none appears twice. For
            // example, with types 1, 2 and 3 and current type 2, the option order is 2, 1, 3.
            WriteLiteral(@"rt.length; j++) {
                                    if (mtolxpert[j][0] != datatable[i][3]) {
                                        tabledata += `<option value=""` + mtolxpert[j][0] + `""> ` + mtolxpert[j][1] + `</option>`;
                                    }
                                }
                                tabledata += `<td><input style=""color: #fff !important; width:70px; text-align:right;"" type=""text"" name="""" title="""" id=""ddlalert_` + datatable[i][0] + `"" value=""` + datatable[i][5] + `"" maxlength=""2"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>`
                            }                           
                        };

                        tabledata += `</tr>`;
                        activeid.push((datatable[i][0]).toString());
                    }
                    else if (datatable[i][2] != null && datatable[i][4] == 0) {
                        tabledata += ` <tr> <td><input  type=""checkbox"" style=""padding:1px;width: 34px; heigh");
            // A row with [4] equal to 0 is drawn unchecked, but its id still goes into activeid.
            // If it is left unchecked at save time, it ends up in the difference list and is sent
            // with Active 0.
            WriteLiteral(@"t: 12px; align='left'""  id=""incidentcheck"" name=""faultitem[]"" value=""` + datatable[i][0] + `""></td>
                        <td><input style=""width:500px;"" type=""text"" name=""` + datatable[i][0] + `"" title="""" id=""dllincident` + datatable[i][0] + `"" value=""` + $('<div>').text(String(datatable[i][1])).html().replace(/""/g, '&quot;') + `"" disabled /></td>`;
                        if (active == 1) {
                            tabledata += ` <td><select id=""ddlmtolxpert_` + datatable[i][0] + `"" style=""background-color: #1f1f1e;"" disabled><option value=""` + datatable[i][3] + `"">` + mtolxpert[datatable[i][3] - 1][1] + ` </option>
                                            </select></td><td><input style=""color: #fff !important; width:70px; text-align:right;"" type=""text"" name="""" title="""" id=""ddlalert_` + datatable[i][0] + `"" value=""` + datatable[i][5] + `"" maxlength=""2"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>
                                            <td><input style=""width:0px;"" type=""text"" name=""` + datatable[i][4] + `"" title="""" id=""d");
            // The hidden dllincidentActive input holds the row's [4] value. Ids are pushed as
            // strings so they compare equal to checkbox values when faultIncidentsave filters
            // activeid.
            WriteLiteral(@"llincidentActive"" value=""` + datatable[i][4] + `"" hidden /></td>`
                        };
                        tabledata += `</tr >`;
                        activeid.push((datatable[i][0]).toString());
                    }
                    else {
                        tabledata += ` <tr> <td><input  type=""checkbox"" style=""padding:1px;width: 34px; height: 12px; align='left'""  id=""incidentcheck"" name=""faultitem[]"" value=""` + datatable[i][0] + `""></td>
                                 <td><input style=""width:500px;"" type=""text"" name=""` + datatable[i][0] + `"" title="""" id=""dllincident` + datatable[i][0] + `"" value=""` + $('<div>').text(String(datatable[i][1])).html().replace(/""/g, '&quot;') + `"" disabled /></td>`;
                        if (active == 1) {
                            tabledata += `<td><select id=""ddlmtolxpert_` + datatable[i][0] + `""style=""background-color: #1f1f1e;""><option value=""0"">Select</option>`;
                            for (let j = 0; j < mtolxpert.length; j++) {
                                tabledata += `<option va");
            // Rows in this last case start their select at the "0" Select option, followed by
            // every schedule type. These ids are never added to activeid, so an unchecked row here
            // is not sent at all. After the loop, #IncidentCol is emptied before appending, so
            // picking another category replaces the grid rather than adding to it.
            WriteLiteral(@"lue=""` + mtolxpert[j][0] + `""> ` + mtolxpert[j][1] + `</option>`;
                            }
                            tabledata += `</select></td><td><input style=""color: #fff !important; width:70px; text-align:right;"" type=""text"" name="""" title="""" id=""ddlalert_` + datatable[i][0] + `"" value=""` + datatable[i][5] + `"" maxlength=""2"" onkeypress=""validNumber(this,'Only numeric allowed.',event)"" /></td>`
                        };
                        tabledata += `<td><input style=""width:0px;"" type=""text"" name=""` + datatable[i][4] + `"" title="""" id=""dllincidentActive"" value=""` + datatable[i][4] + `"" hidden /></td>`;
                        tabledata += ` </tr>`;
                    }
                }

                tabledata += `</tbody></table> </div>`;
                $(""#IncidentCol"").empty();
                $(""#IncidentCol"").append(tabledata);


            },
            error: function (err) {
                console.log(err);
            }

        });
    }

    function I");
            // IsValidControl checks only the category dropdown. myFunction filters rows by a
            // case-insensitive substring match on the second cell, using the input's value
            // attribute text or else the cell's text. For example, typing "ab" keeps a row reading
            // "CAB". The header row has only th cells, so td is undefined and the header always
            // stays visible.
            WriteLiteral(@"sValidControl() {
        let status = true;
        if (status == true) status = RequiredDropdown(""ddlfaultselector"", ""Fault Category required"");
        return status;
    }
    // Search Event Handle.
    function myFunction() {
        var input, filter, table, tr, td, i, txtValue;
        input = document.getElementById(""myInput"");
        filter = input.value.toUpperCase();
        table = document.getElementById(""itemCategoryTable"");
        tbody = table.getElementsByTagName('tbody')[0];
        tr = tbody.getElementsByTagName(""tr"");
        for (i = 0; i < tr.length; i++) {
            td = tr[i].getElementsByTagName(""td"")[1];
            if (td) {
                txtValue = td.childNodes[0].defaultValue || td.innerText;
                if (txtValue.toUpperCase().indexOf(filter) > -1) {
                    tr[i].style.display = """";
                } else {
                    tr[i].style.display = ""none"";
                }
            }
        }
    }

    // faultIncident ");
            // An empty selection becomes 0; otherwise the trimmed value is used. FIncidentID has
            // no declaration, so it becomes a global. MTTTID collects the values of checked
            // checkboxes, which are incident ids as strings. difference keeps activeid entries
            // that are not checked. For example, activeid ["5","7"] with ["7","9"] checked gives
            // ["5"]. LIncidentID stays an empty array.
            WriteLiteral(@"save
    function faultIncidentsave() {
        FIncidentID = $(""#ddlfaultselector"").val() == """" ? 0 : $.trim($(""#ddlfaultselector"").val());
        var MTTTID = [];
        var LIncidentID = [];
        var inc = [];

        var LIncidentcount = 0;
        var n = $('input:checkbox[id^=""incidentcheck""]:checked').length;
        LIncidentcount = n; // count of checked checkboxes
        let alertday = $(""#ddlalert"").val();
        $('input:checkbox[id^=""incidentcheck""]:checked').each(function () {
            MTTTID.push($(this).attr(""value""));
        });

        let difference = activeid.filter(x => MTTTID.indexOf(x) === -1);

        if (IsValid(MTTTID) == true) {
            datasave(FIncidentID, MTTTID, alertday, LIncidentcount, LIncidentID, difference);

        }
    }

    // validation for dropdown Shedule Type.
    function IsValid(MTTTID) {
        let status = true;
        if (active == 1) {
            for (var k in MTTTID) {
                if (status == true) stat");
            // IsValid applies only when active is 1. Once one RequiredDropdown check fails, status
            // stays false and later rows are not checked, so at most one message appears. datasave
            // builds one entry per checked id. If that row has no schedule select (the grid was
            // built while active was not 1), .val() is undefined and all three values are 0.
            // Otherwise the selected type, the fixed ScheduleTypeID 44 and parseInt of the alert
            // box are used; an empty box gives NaN.
            WriteLiteral(@"us = RequiredDropdown(""ddlmtolxpert_"" + MTTTID[k], ""Select Schedule Type Required"");
            }
        }

        return status;
    }

    // save the data into table
    function datasave(FIncidentID, MTTTID, alertday, LIncidentcount, LIncidentID, difference) {
        var infoJson = [];
        for (let i of MTTTID) {
            let MID, SID, ADay = 0;
            if (typeof ($(""#ddlmtolxpert_"" + i).val()) === ""undefined"") {
                MID = 0; SID = 0; ADay = 0;
            } else {
                MID = $(""#ddlmtolxpert_"" + i).val(); SID = 44; ADay = parseInt($(""#ddlalert_"" + i).val());
            }
            infoJson.push(""{ 'MTTTID' : "" + MID + "", 'ScheduleTypeID' : "" + SID + "", 'AlertDay' : "" + ADay + "", 'AlertGeneratedStatus' : "" + 0 + "", 'FIncidentID' : "" + FIncidentID + "", 'LIncidentID' : "" + i + "", 'Active' : "" + 1 + ""}"");
        }
        if (difference.length > 0) {
            for (let ds of difference) {
                let MID, SID, ADay = 0;
              ");
            // Each entry is a string with single-quoted keys, not an object. For example, id 7,
            // type 2, alert 5 and category 3 give "{ 'MTTTID' : 2, 'ScheduleTypeID' : 44,
            // 'AlertDay' : 5, ... 'LIncidentID' : 7, 'Active' : 1}". Entries from difference have
            // the same shape with Active 0. The update post sends the category, the checked ids as
            // a JSON array, their count, and infoJson as a JSON array of these strings. Because
            // dataType is json, Result arrives already parsed.
            WriteLiteral(@"  if (typeof ($(""#ddlmtolxpert_"" + ds).val()) === ""undefined"") {
                    MID = 0; SID = 0; ADay = 0;
                } else {
                    MID = $(""#ddlmtolxpert_"" + ds).val(); SID = 44; ADay = parseInt($(""#ddlalert_"" + ds).val());
                }
                infoJson.push(""{ 'MTTTID' : "" + MID + "", 'ScheduleTypeID' : "" + SID + "", 'AlertDay' : "" + ADay + "", 'AlertGeneratedStatus' : "" + 0 + "", 'FIncidentID' : "" + FIncidentID + "", 'LIncidentID' : "" + ds + "", 'Active' : "" + 0 + ""}"");
            }
        }

        $.ajax({
            type: ""POST"",
            url: ""/FaultMonitoring/FaultSchedule/update"",
            data: ({ 'FIncidentID': FIncidentID, 'LIncidentID': JSON.stringify(MTTTID), 'LIncidentcount': LIncidentcount, 'JsonData': JSON.stringify(infoJson) }),
            dataType: ""json"",
            success: function (Result) {
                if (Result[0].status == ""success"") {
                    //  reset();
                    redata();
                   ");
            // On "success", the form is reset before the message shows; otherwise the message
            // shows and TextBoxFocus runs. UpdateLaneUserDt removes every activeid entry whose
            // IncidentId equals lane, then adds the new entry; both branches push the same object.
            // dv-- after splice keeps the next element from being skipped. For example, two
            // entries for lane 4 are both removed: splice at 0, dv goes to -1, then back to 0 and
            // splice again. tablesdata keeps the last InfoPenalty result for download.
            WriteLiteral(@" Message(Result[0].Message, Result[0].status, 4500);
                } else { Message(Result[0].Message, Result[0].status, 4500); TextBoxFocus(); }
            },
            error: function (err) {
                console.log(err);
            }
        });
    }

    function UpdateLaneUserDt(lane, details) {
        if (activeid.length > 0) {
            for (let dv = 0; dv < activeid.length; dv++) {
                if (activeid[dv]['IncidentId'] == lane) {
                    activeid.splice(dv, 1);
                    dv--;
                }
            }
            activeid.push({ 'IncidentId': lane, 'Acitve': details });
        }
        else {
            activeid.push({ 'IncidentId': lane, 'Acitve': details });
        }
    }
    var tablesdata = [];
    function InfoPenalty(incidentid) {

        $.ajax({
            type: 'POST',
            url: ""/FaultMonitoring/FaultSchedule/InfoPenalty"",
            data: ({ 'fincidentid': incidentid }),
            contentType:");
            // The request is form-encoded with no dataType, so Result is the raw string and is
            // parsed here. The loader shows before sending and is hidden in both the empty and
            // non-empty branches. An empty string shows "No record found" instead of the popup.
            WriteLiteral(@" ""application/x-www-form-urlencoded; charset=utf-8"",
            /*   dataType: ""json"",*/
            async: true,
            beforeSend: function () { $("".loader"").show(); },
            success: function (Result) {
                if (Result != """") {
                    $("".loader"").hide();
                    var data = JSON.parse(Result);
                    tablesdata = data;
                    $(""#divSchedular"").empty();
                    var tables = `<fieldset> <legend><span style=""font-size: 12px!important; padding:5px;"">Incident Scheduler</span><i class=""fa fa-file-excel-o"" style=""319px; cursor: pointer !important; color: #9dd233; font-size:15px"" title=""Export to Excel"" onclick=""download()""></i>
                     </legend><span onclick=""document.getElementById('divSchedular').style.display='none'""  class=""close-win""><i class=""fa fa-close "" style=""float: right; margin-top: -23px; margin-right:-1px ;cursor:pointer""></i></span>
                     <div> <table style=""width:100%;""><t");
            // Header cells come from the keys of data[0], in that object's property order. Five
            // known keys get readable titles, and any other key is shown as it is. If data is an
            // empty array, data[0] is undefined, for...in runs zero times, and the header is
            // empty.
            WriteLiteral(@"head>`;
                    for (var key in data[0]) {
                        if (key == ""ShortDescription"") {
                            tables += `<th style=""text-align:center; color: var(--q-green);}"">Incident</th>`;
                        }
                        else if (key == ""UserID"") {
                            tables += `<th style=""text-align:center; color: var(--q-green);}""> Schedule Created By</th>`;
                        }
                        else if (key == ""AlertGeneratedDate"") {
                            tables += `<th style=""text-align:center; color: var(--q-green);}"">Alert Generated Date</th>`;
                        }
                        else if (key == ""ScheduleDate"") {
                            tables += `<th style=""text-align:center; color: var(--q-green);}"">Scheduled Date</th>`;
                        }
                        else if (key == ""Addeddate"") {
                            tables += `<th style=""text-align:center; color: var(--q-green);}"">");
            // For the two date-only keys, "T00:00:00" becomes a space, and the default
            // "0001-01-01" is blanked. For example, "0001-01-01T00:00:00" becomes "0001-01-01 "
            // and then only spaces, so an unset date shows as blank.
            WriteLiteral(@"Schedule Create Date</th>`;
                        }
                        else {
                            tables += `<th style=""text-align:center; color: var(--q-green);}"" >` + key + `</th>`;
                        }
                    }
                    tables += `</tr></thead><tbody>`;

                    for (var i = 0; i < data.length; i++) {

                        tables += `<tr>`;

                        for (var key in data[i]) {
                            if (key == ""AlertGeneratedDate"") {
                                tables += `<td style=""text-align:center;"">` + (data[i][key].replace(""T00:00:00"", "" "")).replace(""0001-01-01"", "" "") + `</td>`;
                            }
                            else if (key == ""ScheduleDate"") {
                                tables += `<td style=""text-align:center;"">` + (data[i][key].replace(""T00:00:00"", "" "")).replace(""0001-01-01"", "" "") + `</td>`;
                            }
                            else if (key == ""Adde");
            // String.replace with a string pattern replaces only the first match, so only the
            // first "T" in Addeddate becomes a space. Other values are escaped through jQuery
            // text() and html() before going into the cell. divSchedular is emptied before the
            // table is built and shown before appending. It closes through its close icon or the
            // Escape key handler.
            WriteLiteral(@"ddate"") {
                                tables += `<td style=""text-align:center;"">` + data[i][key].replace(""T"", "" "") + `</td>`;
                            }
                            else {
                                tables += `<td style=""text-align:center;"">` + $('<div>').text(String(data[i][key])).html() + `</td>`;
                            }

                        }
                    }
                    tables += `</tbody><tfoot> </tfoot> </table></fieldset>`;
                    $(""#divpenalty"").animate({
                        bottom: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1
                    });
                    $(""#divSchedular"").show();
                    $(""#divSchedular"").append(tables);


                }

                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }

            }
        });

    }


    function download() {

        var");
            // download uses the first entry from GetPlazaDetailForReport for the caption's name,
            // address and phone, and for PrintedBy. It works from tablesdata, so it exports
            // whatever InfoPenalty loaded last; with nothing loaded, the table has no rows.
            WriteLiteral(@" plazaDetail = GetPlazaDetailForReport();
        var result = `<style type=""text/css"">#ReportData table
                                    {background-color:#FFF; border-collapsed:collapsed; font-size:12px; border:solid .5px black;}
                                    #ReportData table tr {text-align:left;}
                                    #ReportData table tr td{text-align:left; border:solid .5px black;} #ReportData table tr th{text-align:left; border:solid .5px black;}
                                    #ReportData table caption{background-color:#fff;height:180px;}
                                    </style>`;
        result += `<div id=""ReportData""><table><caption><b>` + plazaDetail[0].PlazaName + `</b><br />` + plazaDetail[0].PlazaAddress + `<br /> ` + plazaDetail[0].PhoneNo + `</caption>`;
        result += `<tr style='border-top:thin solid gray; border-bottom:thin solid #555;font-size:12px;height:15px;'><td>Incident Scheduler</td> <td style='text-align:right;' colspan='1'>Printed By : ` +");
            // The printed date and time come from SetCurrentDateTimeToControl(["NoControl"], 3)
            // inside the template literal. Header titles use the same key mapping as the on-screen
            // popup, so the export's columns match the table's columns.
            WriteLiteral(@" plazaDetail[0].PrintedBy + `</td><td style='text-align:right;' colspan='2'>Printed Date & Time : ${SetCurrentDateTimeToControl([""NoControl""], 3)}</td > </tr>`;
        result += `<tr>`;
        result += `</tr>`;

        for (var key in tablesdata[0]) {
            if (key == ""ShortDescription"") {
                result += `<th style=""text-align:center; "">Incident</th>`;
            }
            else if (key == ""UserID"") {
                result += `<th style=""text-align:center;""> Schedule Created By</th>`;
            }
            else if (key == ""AlertGeneratedDate"") {
                result += `<th style=""text-align:center;"">Alert Generated Date</th>`;
            }
            else if (key == ""ScheduleDate"") {
                result += `<th style=""text-align:center;"">Scheduled Date</th>`;
            }
            else if (key == ""Addeddate"") {
                result += `<th style=""text-align:center;"">Schedule Create Date</th>`;
            }
            else {
                res");
            // Date-only values are stripped of "T00:00:00" and formatted with formatDate, and a
            // result equal to "1/1/2001" is replaced with a space. Addeddate goes through
            // formatDateTime. Values for other keys are added to the markup as they are.
            WriteLiteral(@"ult += `<th style=""text-align:center;"">` + key + `</th>`;
            }
        }
        result += `</tr>`;

        for (var i = 0; i < tablesdata.length; i++) {

            result += `<tr>`;

            for (var key in tablesdata[i]) {
                if (key == ""AlertGeneratedDate"") {
                    result += `<td style=""text-align:center;"">` + (formatDate(tablesdata[i][key].replace(""T00:00:00"", "" ""))).replace(""1/1/2001"", "" "") + `</td>`;
                }
                else if (key == ""ScheduleDate"") {
                    result += `<td style=""text-align:center;""> ` + (formatDate(tablesdata[i][key].replace(""T00:00:00"", "" ""))).replace(""1/1/2001"", "" "") + `</td>`;
                }
                else if (key == ""Addeddate"") {
                    result += `<td style=""text-align:center;"">` + formatDateTime(tablesdata[i][key].replace(""T"", "" "")) + `</td>`;
                }
                else {
                    result += `<td style=""text-align:center;"">` + tablesdata[i][key] ");
            // today becomes a zero-padded dd-mm-yyyy string. Colons in the local time string
            // become dots so none reach the file name. The HTML is URI-encoded into an
            // application/octet-stream data URL, and clicking an anchor with a download name saves
            // it as .xls without adding the anchor to the page.
            WriteLiteral(@"+ `</td>`;
                }

            }
        }
        result += `</table>`;
        var today = new Date();
        today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
        let a = document.createElement('a');    // define a as anchor tag.
        a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
        var fileName = 'Incident Scheduler ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
        a.download = fileName;
        a.click();
    }


    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divSchedular"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });


    // for formating the date and datetime in dd/mm/yy.
    function formatDate(timestamp) {
        var x = new Date(timestamp);
     ");
            // Neither formatter pads with zeros, and getFullYear returns the full four-digit year.
            // getMonth is zero-based, hence the +1. For example, 5 March at 9:04:07 gives "5/3/"
            // plus the year, then " 9:4:7".
            WriteLiteral(@"   var dd = x.getDate();
        var mm = x.getMonth() + 1;
        var yy = x.getFullYear();
        return dd + ""/"" + mm + ""/"" + yy;
    }
    function formatDateTime(timestamp) {
        var x = new Date(timestamp);
        var dd = x.getDate();
        var mm = x.getMonth() + 1;
        var yy = x.getFullYear();
        var hh = x.getHours();
        var MM = x.getMinutes();
        var ss = x.getSeconds();
        return dd + ""/"" + mm + ""/"" + yy + "" "" + hh + "":"" + MM + "":"" + ss;
    }
 //End
</script>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set by the framework from dependency injection when
        /// the page is activated. Their private setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed IHtmlHelper&lt;dynamic&gt; to match the page's dynamic model.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
