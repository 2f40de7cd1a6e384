/*
 * Renders the page for adding or editing an operation configuration: a header with layout-edit
 * buttons, a form whose role grid is built in the browser, and the script that builds, checks and
 * submits that grid. ExecuteAsync writes the page as fixed text chunks in order, and the chunks
 * split mid-rule and mid-statement, so the markup and script are only valid once every chunk is
 * written. In the browser, a ready handler calls BindRole for plaza 0 when the plaza selector
 * reads "0", while DisplayEditData clears the grid and rebinds it for a chosen plaza.
 * SaveOperation reads each grid row back into a quoted object string, and validateDataBeforeSave
 * must pass before the list is posted. The hidden txtStatus field holds the plaza ID that binding
 * sets and saving reads.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    /// <summary>
    /// Ties the class to its view source path through a SHA1 checksum of that source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9b657c599b53aefb1f003dbe6f5720e52a5de8d6", @"/Areas/TAMS/Views/OperationConfig/CreateOperation.cshtml")]
    public class Areas_TAMS_Views_OperationConfig_CreateOperation : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page into the response in source order; nothing is awaited, which is
        /// why warning 1998 is switched off around it, and no model value or helper is used, so
        /// every request gets the same text.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Grid and heading styles; doubled quotes in these verbatim strings come out as single
            // quote characters, and the padding declaration is left open here and finished by the
            // next chunk.
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
      Company                           : Rallelor Information System LLP
      Page Name			                : CreateOperation.cshtml
      Description	                    :
      Created By					    :
      Page                              :
    Modify By                           :
  ----------------------------------------------------------------------------------------------->

<style>
    #divDataGridHeading span {
        margin-right: 20px;
        font-size: 16px;
        color: var(--q-green);
        padding: 1px 5px;
        border: groove 1px grey;
    }

    #dataGrid label {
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

    #dataGrid tr td {
        padding: ");
            // Besides the remaining styles, this chunk starts the first ready handler: BindRole(0)
            // runs only when the selected plaza option has value "0"; otherwise the grid stays
            // empty until DisplayEditData fills it.
            WriteLiteral(@"2px 10px;
        border-bottom: solid #888 0.5px
    }

    #dataGrid tr td {
        background-color: transparent;
        border: solid 0.5px;
        border-bottom: solid #888 0.5px;
    }

    #dataGrid input[type=""checkbox""] {
        transform: scale3d(1.6,1.1,2.3);
    }

    #divheading tr td {
        padding: 6px 20px;
        border-bottom: solid #888 0.5px;
    }

    #divheading tr td {
        background-color: transparent;
        border: solid 0.5px;
        border-bottom: solid #888 0.5px;
    }

    #dataGrid table {
        margin-top: 5px;
        width: 82%;
        border-collapse: collapse;
        background-color: var(--q-sidebar);
        color: #FFF;
        text-align: left;
    }
</style>

<script type=""text/javascript"">

        $(document).ready(function () {
            if ($(""#divSelectCloseTollPlaza  option:selected"").val() == ""0"") {
                BindRole(0);
            } else {

            }
            //  BindRole(0);
    ");
            // Save calls SaveOperation(1) once IsValidControl returns true; both status branches
            // pass the same 1. The update-layout button saves the layout and then calls
            // GetUILayout for "Operation" again.
            WriteLiteral(@"        GetUILayout(""Operation"");
            FormSaveMode();
            $(""#btnSave"").on(""click"", function () {
                if (IsValidControl() == true) {
                    var Status = $(""#txtStatus"").val();
                    if (Status != ""0"" || Status != 0) {
                        SaveOperation(1);
                    } else {
                        SaveOperation(1);
                    }
                }
                //DefaultStatus();
            });

            $(""#btnUpdateUI"").click(function () {
                SaveOperationLayout();
                GetUILayout(""Operation"");
            });
        });


</script>


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""OperationForm2""");
            // A value count of 0 means no value parts follow, so the form gets an empty class
            // attribute.
            BeginWriteAttribute("class", " class=\"", 2884, "\"", 2892, 0);
            EndWriteAttribute();
            // Edit is shown and reset is hidden at first; the edit-mode handler later reveals
            // update and reset and hides edit, save and cancel.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add Operation Configuration</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/TAMS/OperationConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------");
            // txtStatus starts at "0", which SaveOperation reads as plaza 0 until DisplayEditData
            // stores a real plaza ID there.
            WriteLiteral(@"------------------------------------->


<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""OperationForm""");
            BeginWriteAttribute("class", " class=\"", 4222, "\"", 4230, 0);
            EndWriteAttribute();
            // The empty containers below are filled only by script. BindRole then sorts the
            // records so rows with a nonzero OCOrder come first in ascending order and rows with
            // OCOrder 0 follow by RoleName; for example orders 0 (Clerk), 2, 0 (Admin), 1 become
            // 1, 2, Admin, Clerk. Column names come from the keys of the first record, so every
            // position test below depends on that key order.
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""OperationMaster""></div>

            <div>
                <div id=""divDataGridHeading""></div>
                <div id=""dataGrid"">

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
$(document).ready(function () {
        GetCurrentPageName();
    });
function BindRole(plazaID, editRow) {

    var allrecords = GetData(""/TAMS/OperationConfig/GetUserRole"", { 'plazaID': plazaID }, false);

    // Filter records with OCOrder equal to 0
    var zeroOrderRecords = allrecords.filter(function (record) {
        return record.OCOrder === 0;
    });

    // Filter records with OCOrder not equal to 0
    var nonZeroOrderRecords = allrecords.filter(function (record) {
        return record.OCOrder !== 0;
    });

    // Sort zeroOrderRecords by RoleName alphabetically
    zeroOrderRecords.sort(function (a, b) {
        return a.RoleName.localeCompare(b.RoleName);
    });

    // Sort nonZeroOrderRecords by OCOrder in ascending order
    nonZeroOrderRecords.sort(function (a, b) {
        return a.OCOrder - b.OCOrder;
    });

    // Combine the sorted arrays into one
    allrecords = [...nonZeroOrderRecords, ...zeroOrderRecords];


    var columnsName = [], newColumnsName = [];
    if (allrecords.length > 0) {
        for (var key in allrecords[0]) { columnsName.push(key); }
        $(""#divDataGridHeading"").append(""<span>Plaza &rarr; "" + (editRow ? editRow.Plaza : """") + ");
            // Lane totals in the heading come from the first record only. Header labels split
            // camelCase keys into words, "Day Total" is renamed "Require User", and TotalLanes,
            // UserRoleID and any key at position 9 or later get no header cell.
            WriteLiteral(@""" </span><span>Total Lane  &rarr; "" + allrecords[0].TotalLanes + ""</span><span> Up Lanes &rarr; "" + allrecords[0].TotalUPLanes + ""</span> <span> Down Lanes &rarr; "" + allrecords[0].TotalDownLanes + ""</span>"");
        var table = document.createElement(""TABLE"");
        table.id = ""tblOperationConfig"";
        var row = table.insertRow(-1);
        row.id = 'row_Header_';
        for (var i in columnsName) {
            newColumnsName.push(columnsName[i].replace(/([A-Z])/g, ' $1').trim());
            newColumnsName[i] = (newColumnsName[i] == ""Day Total"") ? ""Require User"" : newColumnsName[i];
            if (columnsName[i] != ""TotalLanes"" && columnsName[i] != ""UserRoleID"" && i < 9) { var cell = row.insertCell(-1); cell.innerHTML = newColumnsName[i]; cell.style = 'width:auto;'; }
        }

        $(allrecords).each(
            function () {
                debugger;
                var row = table.insertRow(-1); row.setAttribute('class', 'controls');
                for (var i in columnsName) {
");
            // Every data row gets class "controls", the selector SaveOperation reads. Empty values
            // show as 0. Keys at positions 5 to 7 become two-character text boxes whose class is
            // the key name and whose id is txt_ followed by the values at positions 4, 0 and 1
            // joined with underscores; SaveOperation splits that id to recover TotalLane,
            // UserRoleID and Description. The box at position 6 is disabled.
            WriteLiteral(@"                    if (columnsName[i] != ""TotalLanes"" && columnsName[i] != ""UserRoleID"") {
                        var textValue = (this[columnsName[i]] == """") ? 0 : this[columnsName[i]];
                        if (i == 5 || i == 6 || i == 7) {
                            if (i == 6) {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""text"" maxlength=""2"" onkeydown=""handleKeyPress(event, this)"" onkeypress=""validateOcOrder(event, this)"" id=""txt_' + this[columnsName[4]] + '_' + this[columnsName[0]] + '_' + this[columnsName[1]] + '"" value=""' + textValue + '"" class=""' + columnsName[i] + '"" disabled style=""width:70px;"" />'; cell.style = 'width:auto;';
                            }
                            else if (i == 7) {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""text"" maxlength=""2"" onkeydown=""handleKeyPress(event, this)"" onkeypress=""validateOcOrder(event, this)"" id=""txt_' + ");
            // Position 7 and the fallback branch (position 5) give editable boxes. Position 8
            // gives a disabled checkbox that is checked when the record's Active equals 1.
            WriteLiteral(@"this[columnsName[4]] + '_' + this[columnsName[0]] + '_' + this[columnsName[1]] + '"" value=""' + textValue + '"" class=""' + columnsName[i] + '"" style=""width:70px;"" />'; cell.style = 'width:auto;';
                            }
                            else {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""text"" maxlength=""2"" onkeydown=""handleKeyPress(event, this)"" onkeypress=""validateOcOrder(event, this)"" id=""txt_' + this[columnsName[4]] + '_' + this[columnsName[0]] + '_' + this[columnsName[1]] + '"" value=""' + textValue + '"" class=""' + columnsName[i] + '"" style=""width:70px;"" />'; cell.style = 'width:auto;';
                            }

                        }
                        else if (i == 8) {
                            if (this.Active == 1) {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chkStatus' + this[columnsName[0]] + '"" checked disabled />'; cell.style =");
            // Position 2 gives a disabled checkbox for FloatStatus, with id chk_ plus the key name
            // plus the value at position 0.
            WriteLiteral(@" 'width:auto;';
                            } else {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chkStatus' + this[columnsName[0]] + '"" disabled />'; cell.style = 'width:auto;';
                            }
                        }
                        else if (i == 2) {
                            if (this.FloatStatus == true) {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chk_' + columnsName[i] + this[columnsName[0]] + '"" checked disabled />'; cell.style = 'width:auto;';
                            } else {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chk_' + columnsName[i] + this[columnsName[0]] + '""  disabled/>'; cell.style = 'width:auto;';
                    ");
            // Position 3 does the same for VaultStatus; other positions below 9 become plain text
            // cells, and later positions get no cell, matching the header.
            WriteLiteral(@"        }
                        }
                        else if (i == 3) {
                            if (this.VaultStatus == true) {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chk_' + columnsName[i] + this[columnsName[0]] + '"" checked disabled />'; cell.style = 'width:auto;';
                            } else {
                                var cell = row.insertCell(-1); cell.innerHTML = ' <input type=""checkbox"" name=""status"" class=""' + columnsName[i] + '"" id=""chk_' + columnsName[i] + this[columnsName[0]] + '""  disabled/>'; cell.style = 'width:auto;';
                            }
                        }
                        else if (i < 9) { var cell = row.insertCell(-1); cell.textContent = this[columnsName[i]]; cell.style = 'width:auto;'; }

                    }

                    //  $(""#chkStatus"" + this[columnsName[0]]).prop(""checked"", true);
                    //(t");
            // After the table is added to dataGrid, every input in every table row on the page
            // gets a tabindex of its cell index plus one, and inputs holding 0 are blanked, so
            // unset orders show as empty boxes that SaveOperation turns back into 0. The second
            // header cell is then relabelled "Float Status".
            WriteLiteral(@"his.FloatStatus == true) ? $(""#chk_FloatStatus"" + this[columnsName[0]]).prop(""checked"", true) : $('#chk_FloatStatus' + this[columnsName[0]]).prop(""checked"", false);
                    //$('#chk_VaultStatus' + this[columnsName[0]]).attr(""checked"", this.VaultStatus);
                }
            }

        );
    }
    var dvTable = document.getElementById('dataGrid');
    dvTable.append(table);

    $(function () {
        $('tr').each(function () {
            $(this).find('td').each(function (i) {
                $(this).find('input').attr('tabindex', i + 1);
                var txtvalue = $(this).find('input').val();
                (txtvalue == 0) ? $(this).find('input').val("""") : """";
            });
        });
    });
    $(""#tblOperationConfig tr:first td"")[1].innerHTML = ""Float Status""
}



function SaveOperationLayout() {
    var HtmlData = $(""#OperationForm"").html();
    HtmlData = HtmlData.replace(/""/g, ""~"");
    HtmlData = HtmlData.replace(/</g, ""("");
    HtmlData = H");
            // Layout saving replaces double quotes with ~ and angle brackets with parentheses, so
            // the stored form markup holds none of those characters. Reset reloads the page; edit
            // mode calls makeDraggable, shows the update and reset buttons, hides edit, save and
            // cancel, and outlines the drop targets.
            WriteLiteral(@"tmlData.replace(/>/g, "")"");
    var jsonData = HtmlData;
    SaveUILayout(jsonData, 1);
}

$(""#OperationForm2"").on('click', '#btnResetUI', function () { location.reload() });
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



function SaveOperation(oper");
            // Each "controls" row becomes a string such as {'FloatStatus' : '1' ,'OCOrder' : '3'
            // ,'UserRoleID': '7', ...}: checkboxes give 1 or 0, blank boxes give 0, and every text
            // box appends UserRoleID, Description and TotalLane from its id, so a row with three
            // boxes repeats those keys three times with the same values.
            WriteLiteral(@"ationType) {
    var checkDupli = true;
    var objFooterList = [];
    var index = 0;
    var controls;
    var plazaID = $(""#txtStatus"").val();
    $(""#dataGrid tr[class=controls]"").each(function (e) {
        controls = ""{"";
        $(this).find(""td input:text,td input:checkbox"").each(function () {
            textVal = this.value;
            inputName = $(this).attr(""name"");
            if (this.type == ""checkbox"") {
                var checked = (this.checked == true) ? 1 : 0;
                controls += ""'"" + $(this).attr(""class"") + ""' : '"" + checked + ""' ,"";
            } else {
                var textboxValue = (this.value == """") ? 0 : this.value;
                controls += ""'"" + $(this).attr(""class"") + ""' : '"" + textboxValue + ""' ,"";
                controls += ""'UserRoleID': '"" + $(this).attr(""id"").split(""_"")[2] + ""','Description': '"" + $(this).attr(""id"").split(""_"")[3] + ""' ,'TotalLane': '"" + $(this).attr(""id"").split(""_"")[1] + ""' ,"";
            }
        });
        controls ");
            // PlazaID is '0' unless txtStatus is above zero, and the trailing comma is cut before
            // the closing brace. The strings keep single quotes, so the posted JSON is an array of
            // strings. DisplayEditData empties the grid and heading before BindRole so a second
            // edit does not add a second table.
            WriteLiteral(@"+= (plazaID > 0) ? ""'PlazaID': '"" + plazaID + ""' ,"" : ""'PlazaID': '0' ,"";
        controls = controls.replace(/,\s*$/, """");
        controls += ""}"";
        objFooterList.push(controls);
        index = index + 1;
    });

    if (validateDataBeforeSave(objFooterList)) {
        SaveOperations(""/TAMS/OperationConfig/SaveOperation"", operationType, checkDupli, JSON.stringify(objFooterList));
    }
}



/// displayEditData To bind ui controls with data .
/// call method in ui grid scope.
function DisplayEditData(editRow) {

    localStorage.item = JSON.stringify({});
    $(""#txtStatus"").val($.trim(editRow.PlazaID));
    $(""#dataGrid"").empty(); $(""#divDataGridHeading"").empty();
    BindRole(editRow.PlazaID, editRow);
    $("".btnSave"").text(""Update""); $(""#btnBack"").show(); $(""#btnCancelForm"").hide();
    GetCurrentPageNameEdit();
}


function validateOcOrder(event, element) {
    var inputValue = event.which || event.keyCode;

    // Get the current value of the input field
    var c");
            // Runs on keypress and rebuilds the value as it would be after the key by splicing the
            // typed character over the selection. Keys other than digits, 8, 9 and 16 are blocked;
            // a value that would be just "0" is blocked, so typing 0 in an empty box fails but
            // "10" is allowed.
            WriteLiteral(@"urrentValue = element.value;

    // Get the position where the new character will be inserted
    var selectionStart = element.selectionStart;
    var selectionEnd = element.selectionEnd;
    // Construct the new value if this key is pressed
    var newValue = currentValue.substring(0, selectionStart) +
        String.fromCharCode(inputValue) +
        currentValue.substring(selectionEnd);

    if (!(inputValue >= 48 && inputValue <= 57) && inputValue !== 8 && inputValue !== 9 && inputValue !== 16) {
        event.preventDefault();
        Message(""Only numeric values are allowed"", '', 2000);
    }

    // Prevent '0' as the leading character unless it's the only character
    if (newValue.length === 1 && newValue.charAt(0) == '0') {
        event.preventDefault();  // Prevent input that starts with '0' followed by other numbers
        Message('Leading zeroes are not allowed', '', 2000);
    }

    // Prevent spaces (inputValue == 32)
    if (inputValue === 32) {
        event.prevent");
            // Runs on keydown; only Backspace is checked, by splicing character code 8 in at the
            // selection. If the third character of the result is '0' the key is blocked and the
            // box cleared: with "10" and the caret after the 1, "1" + code 8 + "0" puts '0' third,
            // so the box empties instead of leaving "0".
            WriteLiteral(@"Default();  // Prevent space
        Message('space not allowed', '', 2000);
        return;
    }
}



function handleKeyPress(event, element) {
    var key = event.which || event.keyCode; // For cross-browser compatibility

    // Check if the Backspace key is pressed
    if (key === 8) {  // 8 is the key code for Backspace
        // Get the current value of the input field
        var currentValue = element.value;

        // Get the position where the new character will be inserted
        var selectionStart = element.selectionStart;
        var selectionEnd = element.selectionEnd;
        // Construct the new value if this key is pressed
        var newValue = currentValue.substring(0, selectionStart) +
            String.fromCharCode(key) +
            currentValue.substring(selectionEnd);

        // Prevent '0' as the leading character unless it's the only character
        if (newValue.length >1 && newValue.charAt(2) == '0') {
            event.preventDefault();  // Prevent");
            // Each saved row string is parsed after swapping single quotes for double quotes.
            // OCOrder values that are empty or '0' are not collected, so the every() test is true
            // only for an empty list, and the duplicate check runs whenever any nonzero order was
            // entered.
            WriteLiteral(@" input that starts with '0' followed by other numbers
            Message('Leading zeroes are not allowed', '', 2000);
            element.value = """";
        }
    }
}



function validateDataBeforeSave(dataArray) {
    var ocOrderValues = [];

    // Iterate through each item in the array (which are JSON-like strings)
    for (var i = 0; i < dataArray.length; i++) {
        // Parse the string into a valid JSON object
        var dataString = dataArray[i].replace(/'/g, '""');  // Replace single quotes with double quotes
        var dataObject = JSON.parse(dataString);  // Convert to a JSON object

        // Check if 'OCOrder' exists and push it to the ocOrderValues array
        if (dataObject.OCOrder && dataObject.OCOrder != '0') {
            ocOrderValues.push(dataObject.OCOrder);
        }
    }

    // If all OCOrder values are '0', bypass the duplicate check
    var allZeros = ocOrderValues.every(function (value) {
        return value === '0';
    });

    if (!allZeros) ");
            // A value whose first index differs from its own index is a repeat: for '1', '2', '1',
            // indexOf('1') is 0 at index 2, so a message is shown and false stops the save.
            WriteLiteral(@"{
        // Check for duplicate OCOrder values if not all are '0'
        var hasDuplicate = ocOrderValues.some(function (value, index) {
            return ocOrderValues.indexOf(value) !== index;
        });

        // If duplicate OCOrder is found, show an error and prevent saving
        if (hasDuplicate) {
            Message('Duplicate OC Order is not allowed', '', 2000);
            return false;  // Prevent save
        }
    }

    // No duplicates, proceed with saving the data
    return true;
}



</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework assigns these inject-marked properties when the page is activated; the
        /// page body above reads none of them.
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
#pragma warning restore 1591
