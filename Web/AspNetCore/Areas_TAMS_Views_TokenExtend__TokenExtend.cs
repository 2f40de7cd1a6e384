/*
 * Renders the Float Extend partial page of the TAMS area by writing fixed CSS, markup and two
 * inline scripts to the response in order, with no model data or server-side logic mixed in. In
 * the browser, choosing a plaza or shift calls FetchExtendUserList. That function synchronously
 * posts to /TAMS/TokenExtend/GetTokenExtendUser and builds a user table where each row has a
 * checkbox, an extend-minutes box and a computed new end time. GetTokenParameters then fills every
 * box with the default minutes and stores the same value as that box's upper limit. Each row id
 * packs plaza, shift, token and user keys joined by underscores, and the save, info and keyup
 * handlers recover those keys by splitting ids at '_' by position. Saving collects the ticked rows
 * and passes them to SaveUpdateData for /TAMS/TokenExtend/SaveUpdateTokenTime.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\Users\DELL\Desktop\3.0.0.2\op2\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.Extensions.Configuration;
    
    /// <summary>
    /// Records a SHA1 checksum of the source view together with its app-relative path; the page
    /// derives from RazorPage&lt;dynamic&gt;, so it has no typed model.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"22486a12a50f89d860b1d81e5f1e2ed784822da5", @"/Areas/TAMS/Views/TokenExtend/_TokenExtend.cshtml")]
    public class Areas_TAMS_Views_TokenExtend__TokenExtend : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page through WriteLiteral calls in a fixed order. Nothing is awaited
        /// and nothing from a model or ViewData is inserted, so every request gets the same text
        /// and all dynamic behaviour lives in the inline scripts.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opens with an HTML comment block and the card CSS: .card rotates around its right
            // edge when it has is-flipped, and each face hides its back side so only one face
            // shows at a time.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Example Systems LLP\r\n        Name of the page\t\t\t    : _TokenExtend.cshtml\r\n        Description of the page \t    : User interface partial page for token extend module TAMS .\r\n        Created By\t\t\t\t\t    : Sample Developer\r\n        Page                            : Partial page for extend token in TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n    <style type=\"text/css\">\r\n        /*----------------------------------------*/\r\n.scene {  /*width: 200px;  height: 260px;   margin: 40px 0;  perspective: 600px;*/ }\r\n.card { position: relative;  width: 100%;  height: 100%;  cursor: pointer;  transform-style: preserve-3d;  transform-origin: center right;  transition: transform 1s;}\r\n.card.is-flipped {  transform: translateX(-100%) rotateY(-180deg);}\r\n.card__face {  position: absolute;  width: 100%;  height: 10");
            // The search box is 80px wide and widens to 550px while focused. The user table's
            // first row, which FetchExtendUserList builds as the header, gets the dark header
            // colour through tr:first-child.
            WriteLiteral("0%;  /*line-height: 260px; color: white;  text-align: center;  font-weight: bold;  */   backface-visibility: hidden;}\r\n.card__face--front {  background: red;}\r\n.card__face--back {  background: blue;  transform: rotateY(180deg);}\r\n /*----------------------------------------*/\r\n.innerfieldset { border: none; border-top: solid .5px grey; border-color: gray; border-radius: 10px;}\r\n input[type=search] { width: 80px;   /*background-image: url('searchicon.png');*/  /*background-position: 10px 10px;*/   background-repeat: no-repeat;   -webkit-transition: width 0.4s ease-in-out;  transition: width 0.7s ease-in-out;}\r\n input[type=search]:focus {width: 550px;}\r\n #tblTokenExtenUserDetail { border-collapse: collapse;    margin-top:5px;}\r\n#tblTokenExtenUserDetail tr:hover {background-color: black;   cursor: pointer;  }\r\n#tblTokenExtenUserDetail tr:first-child {background-color:#323f38;    color: white;     padding:1px 0px;  }\r\n#tblTokenExtenUserDetail tr td {border-bottom: solid 1px grey;}\r\n#divShowInformation table  {bord");
            // This first plaza select is hidden and tied to an Angular controller named
            // uigridCtrl; the plaza list the scripts actually read is divSelectCloseTollPlazaDDL
            // further down.
            WriteLiteral("er-collapse: collapse; margin-top:5px; }\r\n #divShowInformation table tr:first-child { background-color:#323f38; color: white; padding:1px 0px; }\r\n\r\n    </style>\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n            </div>\r\n            <form action=\"/\" method=\"post\" id=\"TamsOperationTypeForm2\"");
            // Emits an empty class attribute on the form tag; the same Begin/EndWriteAttribute
            // pair with a zero value count appears below for empty id, style and value attributes.
            BeginWriteAttribute("class", " class=\"", 2696, "\"", 2704, 0);
            EndWriteAttribute();
            // The three icon labels drive layout editing (save positions, drag-and-drop edit,
            // reset), and only edit is visible at first. divSelectCloseTollPlazaDDL is the plaza
            // list read by FetchExtendUserList and hidden by the ready handler when
            // currentProjectTypeID is 1.
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Float Extend</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:40%;top:100px; display:block;\">\r\n            <select id=\"divSelectCloseTollPlazaDDL\" style=\"display:block;\"><option>-SELECT-</option></select>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r");
            // divShowInformation is the hidden panel that the info-icon handler fills and toggles,
            // and divMessage holds the alert whose close button calls Hide(). The user grid sits
            // on the front face of the card inside frmTAMSTokenExtendForm.
            WriteLiteral("\n" + @"            <span><a href=""/TAMS/TokenExtend"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-12"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""frmTAMSTokenExtendForm"" class=""w3-animate-zoom"">
            <div class=""scene scene--card"">
                <div class=""card"">
                    <div class=""card__face card__face--front"">
                        <!---------------- ------------------------------------------------------------------>
                        <input type=""hidden""");
            // txtStatus starts at 0, which SaveTokenExtendDetail reads to choose operation type 1;
            // any other value gives 2.
            WriteLiteral(@" class=""txtStatus"" id=""txtStatus"" value=""0"" />
                        <div class=""w3-container"" id=""TamsOperationTypeMaster""></div>
                        <div></div>
                        <div class=""w3-row """);
            BeginWriteAttribute("id", " id=\"", 4969, "\"", 4974, 0);
            EndWriteAttribute();
            BeginWriteAttribute("style", " style=\"", 4975, "\"", 4983, 0);
            EndWriteAttribute();
            WriteLiteral(">                                                          \r\n                                <div class=\"w3-row\">\r\n                                    <div");
            BeginWriteAttribute("class", " class=\"", 5139, "\"", 5147, 0);
            EndWriteAttribute();
            // txtSearch filters the user table in place. FetchExtendUserList hides it when a shift
            // has no records and shows it again when rows load.
            WriteLiteral(">\r\n                                        <div class=\"w3-threequarter\">\r\n                                            <div id=\"divSearchUser\">\r\n                                                <input type=\"search\" id=\"txtSearch\" name=\"name\" placeholder=\"Search\"");
            BeginWriteAttribute("value", " value=\"", 5408, "\"", 5416, 0);
            EndWriteAttribute();
            // Enter in the search box goes to enterpressalert, and every key release re-filters
            // rows through Search_Gridview. ddlPlazaShift option values are split at '_' by the
            // scripts into a shift ID and a 'start — end' time text.
            WriteLiteral(@" onKeyPress=""enterpressalert(event,'tblTokenExtenUserDetail')"" onkeyup=""Search_Gridview(this, 'tblTokenExtenUserDetail')"" />
                                            </div>
                                        </div>
                                        <div class=""lblShiftName"">
                                            <div class=""w3-rest"">
                                                <label>Shift  </label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblShiftName"" onclick=""ShowModel(this)""></span>
                                                <select id=""ddlPlazaShift"" class=""ShiftID header"" style=""width:90px;"">
                                                    <option>-Select-</option>
                                                </select>                                             
                                              
                                            </div>
                    ");
            // divTokenExtendUserDetail is replaced wholesale on each fetch, either by the table or
            // by a not-found message. Its 360px maximum height with vertical scrolling keeps long
            // user lists inside the card.
            WriteLiteral(@"                        
                                        </div>
                                    </div>
                                </div>  
                                <div id=""divTokenExtendUserDetail"" style=""max-height:360px;overflow-y:scroll;overflow-x: hidden;"">
                                    <h4>No record found.</h4>
                                </div>
                       <br />
                            <div class=""w3-row"" id=""divFooterControl"">
                                <div class=""w3-third"">
                                    <div class=""w3-col s4"">
                                        &nbsp;
                                    </div>
                                    <div class=""w3-col s8"">
                                        <div id=""formActionButton""></div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
 ");
            // On ready, the plaza list is hidden when currentProjectTypeID equals 1, and a plaza
            // change reloads the users and then the defaults. At start the page binds plazas,
            // resets the form and loads once. FetchExtendUserList must run before
            // GetTokenParameters, because the latter fills inputs inside tblTokenExtenUserDetail.
            // That table exists only after the fetch, whose ajax call is synchronous, so it is in
            // place when the next line runs. #btnSave saves only when IsValidControl returns true.
            WriteLiteral(@"                   <div class=""card__face card__face--back"">
                        <!--------------------------------------------------------------------------------------------------------->
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>
<script type=""text/javascript"">
    $(document).ready(function () {
        if (currentProjectTypeID == 1) {
            $(""#divSelectCloseTollPlazaDDL"").hide();
        }
        $(""#divSelectCloseTollPlazaDDL"").on(""change"", function () {
            FetchExtendUserList(""tblTokenExtenUserDetail"");  
            GetTokenParameters();
        });
        BindPlaza(""divSelectCloseTollPlazaDDL"", ""select plaza"", 0);
         FormResetMode();
         FetchExtendUserList(""tblTokenExtenUserDetail"");  
         GetTokenParameters();
         $(""#btnSave"").on(""click"", function () {
             if (IsValidControl() == true) {
                 SaveTokenExtendDetail();
             }
         });
   ");
            // A shift change with a non-zero value copies the time part after '_' into
            // txtShiftTime and reloads; value 0 only clears that field. The info handler is bound
            // on document because its icons are created later by FetchExtendUserList. From an icon
            // id such as infoToken_42, it passes 42, the UserInfoID, to GetDataSummary and turns
            // the icon green.
            WriteLiteral(@" 
        $(""#ddlPlazaShift"").on(""change"", function (e) {
            if (this.value != 0) {
                $(""#txtShiftTime"").val(this.value.split('_')[1]);
                FetchExtendUserList(""tblTokenExtenUserDetail""); 
                 GetTokenParameters();
            } else {
                $(""#txtShiftTime"").val("""");
            }

        });
         $(document).on(""click"", "".infoToken"", function (e) {
             $(this).attr(""style"", ""color:var(--q-green)"");
             var allData = GetDataSummary(""/TAMS/TokenExtend/GetTokenExtendDetail"", this.id.split(""_"")[1], infoid = 0);
             if (allData.length > 0) {
                 var table = document.createElement(""TABLE"");
                 table.id = ""tblTokenExtendDetails""; table.style = ""width:100%"";
                 var row = table.insertRow(-1);
                 row.id = 'row_Header_';
                 var cell = row.insertCell(-1); cell.innerHTML = 'S.No.';   cell = row.insertCell(-1); cell.innerHTML = 'User ID';
     ");
            // Each detail row gets an id built from its record's keys joined by '_'. Values go in
            // through textContent, so server text shows literally and is not parsed as HTML.
            // EndTime is cut at the first '.', so '14:00:00.000' shows as '14:00:00'.
            WriteLiteral(@"            cell = row.insertCell(-1); cell.innerHTML = 'Float No'; cell = row.insertCell(-1); cell.innerHTML = 'Shift'; cell = row.insertCell(-1); cell.innerHTML = 'Time'; cell = row.insertCell(-1); cell.innerHTML = 'Extended Date';
                 cell = row.insertCell(-1); cell.innerHTML = 'Extended Time'; 
                 var i = 1;
                 $(allData).each(function () {
                     row = table.insertRow(-1);
                     var uniqueid = this.PlazaID + '_' + this.STSTHID + '_' + this.ShiftID + '_' + this.ShiftTokenNo + '_' + this.UserInfoID + '_' + this.UserId;
                     row.id = 'row_Detail_Token' + uniqueid;                    
                     cell = row.insertCell(-1); cell.textContent = i++; cell = row.insertCell(-1); cell.textContent = this.UserId;
                     cell = row.insertCell(-1); cell.textContent = this.ShiftTokenNo; cell = row.insertCell(-1); cell.textContent = this.Shift; cell = row.insertCell(-1); cell.textContent = this.EndTime.split(""."")[0]");
            // ExtendedShiftEndTime is split at 'T': the part before it fills Extended Date and the
            // part after fills Extended Time. The panel is emptied before the new table goes in,
            // so only the latest detail shows. The animate call toggles the panel, so a second
            // click hides it again.
            WriteLiteral(@" ;cell = row.insertCell(-1); cell.textContent = this.ExtendedShiftEndTime.split(""T"")[0];
                     cell = row.insertCell(-1); cell.textContent = this.ExtendedShiftEndTime.split(""T"")[1];
                  
                 });
                 $(""#divShowInformation"").empty();
                 var dvTable = document.getElementById('divShowInformation');
                 dvTable.appendChild(table);
                 $(""#divShowInformation"").append('<br/><br/><span>Press ESC to close</span>');
             }
             else {
                 $(""#divShowInformation"").empty();
                 $(""#divShowInformation"").append(""<h3>Record not found</h3>"");
                
             }
             $(""#divShowInformation"").animate({
                 left: 'toggle', transform: 'toggle' ,  width: 'toggle', height:'toggle', transform: 'toggle', duration: 1200
             }
             );
         });

         $(document).on('keyup', function (e) {
             if (e.keyCode == 27) {
");
            // Esc (key code 27) anywhere on the page hides the info panel. FormResetMode loads the
            // layout, switches to save mode, loads operation config and binds the current-shift
            // list. It then removes the first option of ddlPlazaShift, so the select starts on the
            // entry after it. FetchExtendUserList takes the text before '_' of the selected shift
            // as the shift ID and the text after it as the time range. The request is form-encoded
            // and synchronous (async: false).
            WriteLiteral(@"                 $(""#divShowInformation"").hide();
             }
         });

        });
</script>
<script type=""text/javascript"">
     function FormResetMode() {
        GetUILayout(""Country"");
        FormSaveMode();
        var today = new Date();
      //  document.getElementById(""txtOperationDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        GetOperationConfigDetail();
         BindDropDown(""ddlPlazaShift"", ""/TAMS/FloatAssign/GetCurrentShiftList"", ""id=1"", false, false);
         $(""#ddlPlazaShift"").children().first().remove();
    }
    function FetchExtendUserList(tableName) {
        var shift = $(""#ddlPlazaShift"").val().split(""_"")[0];
        var stime = $(""#ddlPlazaShift"").val().split(""_"")[1];
        var endtime = $(""#ddlPlazaShift"").val().split(""_"")[1];
        var selectedPlaza = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
        $.ajax({
        type: 'POST',
            url: ");
            // On success, the returned array becomes a new table with the id passed in. Its first
            // row is the header, which Search_Gridview skips and the CSS first-child rule styles.
            WriteLiteral(@"""/TAMS/TokenExtend/GetTokenExtendUser"",
            data: ({ 'shiftID': shift, 'plazaID': selectedPlaza }),
        contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (Result) {
                var allData = (Result);
                if (allData.length > 0) {
                    var table = document.createElement(""TABLE"");
                    table.id = tableName; table.style = ""width:100%"";
                    var row = table.insertRow(-1);
                    row.id = 'row_Header_';
                    var cell = row.insertCell(-1); cell.innerHTML = ''; var cell = row.insertCell(-1); cell.innerHTML = 'SN'; cell = row.insertCell(-1); cell.innerHTML = 'Name';
                    cell = row.insertCell(-1); cell.innerHTML = 'User ID';
                    cell = row.insertCell(-1); cell.innerHTML = 'Float No'; cell = row.insertCell(-1); cell.innerHTML = 'Start Time'; cell = row.insertCell(-1); cell.i");
            // Each row id is row_Detail_ followed by PlazaID, STSTHID, ShiftID, ShiftTokenNo,
            // UserInfoID, TokenToUserID and STSTHID again, joined by '_'. SaveTokenExtendDetail
            // reads these back by position, and the extend-box handler reads positions 6 and 7 of
            // its own id, so reordering them here breaks both. The row's checkbox, text box and
            // labels reuse the same suffix.
            WriteLiteral(@"nnerHTML = 'End Time'; cell = row.insertCell(-1); cell.innerHTML = 'Extend (Minutes)';
                    cell = row.insertCell(-1); cell.innerHTML = 'Extend Time'; cell = row.insertCell(-1); cell.innerHTML = 'View';
                    var i = 1;
                    $(allData).each(function () {
                        // var checkID = this.ID + ""_"" + this.UserID + ""_"" + this.UserRoleID + ""-"" + (this.Role).replace(/ +/g, """");
                        row = table.insertRow(-1);
                        var uniqueid = this.PlazaID + '_' + this.STSTHID + '_' + this.ShiftID + '_' + this.ShiftTokenNo + '_' + this.UserInfoID + '_' + this.TokenToUserID + '_' + this.STSTHID;
                        row.id = 'row_Detail_' + uniqueid;
                        cell = row.insertCell(-1); cell.innerHTML = '<input type =""checkbox"" class="""" /> '; $(cell).find('input').attr('id', 'chk_' + uniqueid);
                        cell = row.insertCell(-1); cell.textContent = i++; cell = row.insertCell(-1); cell.textContent = this.Name; cell = row.insertC");
            // Start and end times come from the shift's time text split at ' — '; for example,
            // '06:00 — 14:00' gives 06:00 and 14:00 for every row. The minutes box takes up to
            // three characters. Its result label starts at 0 until GetTokenParameters fills it.
            WriteLiteral(@"ell(-1); cell.textContent = this.TokenToUserID; cell = row.insertCell(-1); cell.textContent = this.ShiftTokenNo;
                        cell = row.insertCell(-1); cell.textContent = stime.split("" — "")[0]; cell = row.insertCell(-1); cell.innerHTML = '<span></span>'; $(cell).find('span').attr('id', 'lblShiftEndTime_' + uniqueid + 'EndTime').text(stime.split("" — "")[1]);
                        cell = row.insertCell(-1); cell.innerHTML = '<input type=""text"" style=""width:50px;height:20px"" maxlength=""3""  />'; $(cell).find('input').attr('id', 'txtExtendTime_' + uniqueid);
                        cell = row.insertCell(-1); cell.innerHTML = '<span>0</span>'; $(cell).find('span').attr('id', 'lblExtendTime_' + uniqueid);
                        cell = row.insertCell(-1); cell.innerHTML = '<i class=""infoToken fa fa-info-circle"" title=""View token extend detail""></i>'; $(cell).find('i').attr('id', 'infoToken_' + this.UserInfoID);
                    });
                  
                    $(""#divTokenExtendUserDetail"").empty();
                    var dvTable = document.getElementById('divTokenExtendUserDetail');
      ");
            // After the table replaces the container, handlers are attached to every row's extend
            // box. On keypress, the key goes to validNumber with a numeric-only message. On keyup,
            // Esc empties the box before the limit check runs.
            WriteLiteral(@"              dvTable.appendChild(table);                  
                    $(""#divFooterControl"").show();
                    $(""#txtSearch"").show();
                }
                else {
                    $(""#divTokenExtendUserDetail"").empty();
                    $(""#divTokenExtendUserDetail"").append(""<h4>Record not found for this shift </h4>"");
                      $(""#divFooterControl"").hide();  $(""#txtSearch"").hide();
                }
                        $(function () { 
         $(""#tblTokenExtenUserDetail tr"").each( function (e) {
             $(this).find('input[id^=txtExtendTime_]').on('keypress', function (e) {
                 var res = validNumber(this, 'Only numeric allowed', event)     
    
                    });
             $(this).find('input[id^=txtExtendTime_]').on('keyup', function (e) {
                  if (e.keyCode == 27) {
                      $(this).val('');
                      
        }
                 if (parseInt($(this).val()) > parseIn");
            // The box's class attribute holds the maximum minutes. Typing past it shows a message
            // and drops the last character, so with a limit of 30, typing 45 leaves 4. Otherwise
            // the end time is rebuilt on a fixed date as shift end plus the entered minutes; 14:00
            // plus 4 gives '14:4:0', since the parts are joined without zero padding. labelid is
            // '_' plus id parts 6 and 7, so span[id$=...] finds this row's lblExtendTime span;
            // lblShiftEndTime ids end in 'EndTime' and do not match.
            WriteLiteral(@"t(this.className)) {
                     Message(""Allow only upto "" + this.className + "" minute(s) for extend"", ""alert"", 5000, this.id);
                     $(this).val($(this).val().slice(0,-1));
                 }
                 else
                 {
                
                 var stime = $(""#ddlPlazaShift"").val().split(""_"")[1];
                 var today = timeToSeconds(stime.split("" — "")[1]);
                     var endDate = new Date(""1/1/1900 "" + stime.split("" — "")[1]);
                     var labelid =  ""_"" + this.id.split(""_"")[6] + ""_"" + this.id.split(""_"")[7];
                 if ($(this).val() != """") {
                     endDate.setMinutes(endDate.getMinutes() + parseInt($(this).val()));
                     $(""span[id$="" + labelid + ""]"").text(endDate.getHours() + ':' + (endDate.getMinutes()) + ':' + endDate.getSeconds());
                 } else {
                     endDate.setMinutes(endDate.getMinutes() + parseInt(0));
                     $(""span[id$="" + labelid");
            // An empty box adds 0 minutes, so the label shows the shift end unchanged. On a failed
            // request, the global JsonData is set to an empty string and the table is left as it
            // was. enterpressalert reads keyCode, falling back to which, and acts only on 13
            // (Enter). Search_Gridview lower-cases the query and splits it at spaces into terms.
            WriteLiteral(@" + ""]"").text(endDate.getHours() + ':' + (endDate.getMinutes()) + ':' + endDate.getSeconds());

                 }
             }           
                    });
             
         });  
});
                 
        },
        error: function (data, status, jqXHR) {
            JsonData = """";
            // alert(jqXHR + ""    error"" + data + Status);
        }
        });
       
    }
 function enterpressalert(e, strGV) { 
            var code = (e.keyCode ? e.keyCode : e.which);
            if (code == 13) { //Enter keycode 
                // e.preventDefault(); 
                   var tblData = document.getElementById(strGV);
                var rowData;
                $(""#tblData tr:nth-child(3)"").find(""input[type=checkbox]"").checked = true;
            }
        }
      function Search_Gridview(strKey, strGV) {  
            var strData = strKey.value.toLowerCase().split("" "");
            var tblData = document.getElementById(strGV);
            var rowData;
       ");
            // Rows from index 1 on are checked, skipping the header. A row stays visible only if
            // every term occurs in its lower-cased innerHTML, so 'ram 12' needs both terms; the
            // first missing term hides the row and ends the inner loop. An empty query splits to
            // one empty string, which indexOf finds at 0, so all rows show. GetTokenParameters
            // synchronously fetches settings and copies the first record's DefaultValue into each
            // extend box as both its value and its class.
            WriteLiteral(@"     for (var i = 1; i < tblData.rows.length; i++) {
                rowData = tblData.rows[i].innerHTML;
                var styleDisplay = 'none';
                for (var j = 0; j < strData.length; j++) {
                    if (rowData.toLowerCase().indexOf(strData[j]) >= 0)
                        styleDisplay = '';
                    else {
                        styleDisplay = 'none';
                        break;
                    }
                }
                tblData.rows[i].style.display = styleDisplay;
            }

    }
     function GetTokenParameters() {
         var allData = GetData(""/TAMS/TokenExtend/GetTokenParameters"", ""{1=1}"", false);
        $(""#tblTokenExtenUserDetail input[id^=txtExtendTime_]"").each(function (e) {
            $(this).val(allData[0].DefaultValue);
            $(this).attr(""class"", allData[0].DefaultValue);
        });
         $(""#tblTokenExtenUserDetail span[id^=lblExtendTime_]"").each(function (e) {            
             var stime =");
            // Each result label gets the shift end time plus DefaultValue minutes on a fixed date;
            // end 14:00 with 30 gives '14:30:0', the same text the keyup handler produces for that
            // value. In SaveTokenExtendDetail, operationType is 1 while txtStatus is 0, and 2
            // otherwise.
            WriteLiteral(@" $(""#ddlPlazaShift"").val().split(""_"")[1];
              var today = timeToSeconds(stime.split("" — "")[1]);
             var endDate = new Date(""1/1/1900 "" + stime.split("" — "")[1]);
             endDate.setMinutes(endDate.getMinutes() + parseInt(allData[0].DefaultValue));
             $(this).text(endDate.getHours() + ':' + (endDate.getMinutes()) + ':' + endDate.getSeconds());
            
        }); 
    }

    function timeToSeconds(time) {
    time = time.split(/:/);
    return time[0] * 3600 + time[1] * 60 + time[2];
    }

    function SaveTokenExtendDetail() {
        var date = $(""#txtOperationDate"").val();
        var shiftid = $(""#ddlPlazaShift"").val().split(""_"")[0];
        var operationType = 0;
        var i = 0;
        var collection = [];
        var sShiftHeader;
        var shiftFooter = [], shiftHeader = [];
        var len = $(""#tblTokenExtenUserDetail tr[class^=row_Detail_"").length;
        if ($(""#txtStatus"").val() == 0) { operationType = 1; } else { operationType = ");
            // Only rows whose id starts with row_Detail_ and whose chk_ box is ticked become
            // records. Splitting the row id gives PlazaID at index 2, ShiftID at 4, UserInfoID at
            // 6, and TokenToUserID at 7, sent as UserId. TSTHID is assigned from index 3 and again
            // from index 8, both STSTHID, and the later assignment stands. ExtendedShiftEndTime is
            // the row's label text, such as '14:30:0'.
            WriteLiteral(@"2; }
        if ($(""#tblTokenExtenUserDetail tr[id^=row_Detail_"").length > 0) {
            $(""#tblTokenExtenUserDetail tr[id^=row_Detail_"").each(function () {
                if ($(this).find(""input[id^=chk_]"")[0].checked == true) {

                    TokenToUserID: this.className.split(""_"")[3],
                        sShiftHeader = {
                            PlazaID: this.id.split(""_"")[2],  TSTHID: this.id.split(""_"")[3],  ShiftID: this.id.split(""_"")[4],  UserInfoID: this.id.split(""_"")[6],
                        UserId: this.id.split(""_"")[7],  TSTHID:this.id.split(""_"")[8], IsShiftTokenExtend: 1,
                            ExtendedShiftEndTime: $(this).find(""span[id^=lblExtendTime_]"").text()
                        };
                    shiftHeader.push(sShiftHeader);
                }         
            });
            var totalitems =
            {
                ShiftHeader: shiftHeader,
                ShiftFooter: shiftFooter
            }
            if ($(""input[id^=chk_]");
            // The records go to SaveUpdateData only when at least one chk_ box on the page is
            // ticked. With no ticked boxes, or with no rows at all, Message shows a prompt
            // anchored to the table instead.
            WriteLiteral(@":checked"").length > 0) {
                SaveUpdateData(shiftHeader, 1, ""/TAMS/TokenExtend/SaveUpdateTokenTime"", false, false); 
            } else {
                Message(""Please select user for extend float."", """", 4500, ""tblTokenExtenUserDetail"");
            }                        
         
        } else {
            Message(""Please add the user for float."", """", 4500, ""tblTokenExtenUserDetail"");
        }
    }
     function IsValidControl() {
        var status = true;       
        return status;
    }
    function DisplayEditData(row, mode = ""edit"") {

    }
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are assigned by the MVC page activator before ExecuteAsync
        /// runs; the private setters keep other code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed to dynamic, matching the page's dynamic model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
