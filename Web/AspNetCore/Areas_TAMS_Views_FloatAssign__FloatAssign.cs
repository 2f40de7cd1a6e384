#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 3 "/Areas/TAMS/Views/FloatAssign/_FloatAssign.cshtml"

    #line default
    #line hidden
    using global::System.Linq;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"7d9124c0756cf61e415b0c1a254b838ec3d01c49", @"/Areas/TAMS/Views/FloatAssign/_FloatAssign.cshtml")]
    public class Areas_TAMS_Views_FloatAssign__FloatAssign : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Rallelor Information System LLP
        Name of the page			    : _FloatAssign.cshtml
        Description of the page 	    : User interface partial page for float assign module TAMS .
        Created By					    : Obtero Draridex
        Page                            : Partial page for assign float in TAMS module.
------------------------------------------------------------------------------------------------->
<style type=""text/css"">
 /*----------------------------------------*/  
 
    .scene { /*width: 200px;  height: 260px;   margin: 40px 0;  perspective: 600px;*/ } 
.card { position: relative;  width: 100%;  height: 100%;  cursor: pointer;  transform-style: preserve-3d;  transform-origin: center right;  transition: transform 2.5s; transition-duration:2s;}
.card.is-flipped {  transform: translateX(-100%) rotateY(-180deg);} .card__face {  position: absolute;  w");
            WriteLiteral(@"idth: 100%;  height: 100%;  /*line-height: 260px; color: white;  text-align: center;  font-weight: bold;  */   backface-visibility: hidden;}
.card__face--front {  background: red;  transform: rotateY(0deg);} .card__face--back {  background: blue;  transform: rotateY(180deg);}
 /*----------------------------------------*/
 input[type=search] { width: 80px;   /*background-image: url('searchicon.png');*/  /*background-position: 10px 10px;*/   background-repeat: no-repeat;   -webkit-transition: width 0.4s ease-in-out;  transition: width 0.7s ease-in-out;}
 input[type=search]:focus {  width: 100%;}  input[type=checkbox]:hover {cursor: pointer;}   #tblPlazaDenomination2 { border-collapse: collapse;   background-color: black;    width: 100%; }
  #tblPlazaDenomination2 tr:first-child td { border: solid .5px grey; color: var(--q-green); background-color: var(--q-sidebar); }
  #tblTokenUserDetail {border-collapse: collapse;    margin-top:5px; }
  #tblTokenUserDetail tr:hover {  background-color: black;   cursor: po");
            WriteLiteral(@"inter; }
  #tblTokenUserDetail tr:first-child { background-color: #323f38 ;    color: white;     padding:1px 0px;}
  #tblTokenUserDetail tr td {border-bottom: solid 1px grey;  }
  #divManualRoster { width: 100%;  opacity: 1.0;      font-size: 10px;    position: absolute;   z-index: 100;   color: white; }
  .innerfieldset { border: none;     border-top: solid .5px grey;     border-color: gray;     border-radius: 10px; }
  .legend2 {  position: absolute;  top: -0.2em;  right: 20px;  background: #fff;  line-height:1.2em;}
  fieldset { border-color: gray;     border-radius: 10px; }
    /*table tr:first-child {background-color:black}*/
 #tblPlazaDenomination {  width: 100%; border-collapse: collapse; }
 #tblPlazaDenomination thead tr:nth-child(2) {  border-bottom: solid 1px grey;    color: var(--q-green);   background-color: var(--q-sidebar);   text-align: left;  }
 #tblPlazaDenomination tr td { padding: 0px 5px; border: solid .5px grey;    font-size: 13px; }
 #divManualRosterClose:hover { cursor: pointer;}
 #divSh");
            WriteLiteral(@"owInformation table  {  border-collapse: collapse;    margin-top:5px; }
 #divShowInformation table tr:first-child { background-color:#323f38;    color: white; padding:1px 0px;  }
 #divShowInformation{background-color:var(--q-sidebar); min-height:100px; width:50%;position:absolute;z-index:100;max-height:400px;overflow:auto;}
 #divShowInformation {  margin-top: 20px;   padding:15px;  padding-top: 18px;  padding-right: 10px;  border: 2px groove #323f38;  /*box-shadow:10px 10px 9px 9px #808080;*/  border-radius:10px;}
 #divShowInformation::after { z-index:0;  position: absolute;  top: 14px;  right: -50px;   border-right: 0;  font-size:110px;  color:#323f38;    content: '';}
 table thead { position:sticky; top:-5px; background-color:black;  border-bottom:solid 2px black;z-index:100;margin-bottom:5px; padding-bottom:10px;box-shadow:0px 0px 3px 1px;}
 #tblPlazaDenomination tbody tr:first-child { color: white; font-weight: normal; background-color: transparent ; } 
</style>
<script>
</script>
<div class=""heading"">
    <div c");
            WriteLiteral(@"lass=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""TamsOperationTypeForm2""");
            BeginWriteAttribute("class", " class=\"", 4250, "\"", 4258, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong></strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>

        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/TAMS/FloatAssign"">< Back to List</a></span>
        </div>
        <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:a" +
                "bsolute;z-index:1; left:40%;top:100px; display:block;\">\r\n            <select id=\"divSelectCloseTollPlazaDDL\" style=\"display:block;\"><option>-SELECT-</option></select>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<div id=\"divShowInformation\" class=\"InformationWindow\" style=\"display:none;\">this is information.</div>\r\n<!---------------------------------------------------------->\r\n<!---------------------------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"TamsOperationTypeForm\" class=\"w3-animate-left\">\r\n            <div class=\"scene scene--card\">\r\n                <div class=\"card\">\r\n                    <div class=\"card__face card__face--front\">  <!---------------- --------------->                       \r\n                            <input type=\"hidden\" class=\"txtStatus\" id=\"txtStatus\" value=\"0\" />              ");
            WriteLiteral(@"         
                        <div class=""w3-container"" id=""TamsOperationTypeMaster""></div>
                        <div class=""w3-row"">
                            <fieldset>
                                <legend>Float Assign</legend>
                                <div class=""w3-third"">
                                    <div class=""w3-row"">
                                        <div class=""drophere"">
                                            <div class=""draghere lbldate"">
                                                <div class=""w3-col s3"">
                                                    <label>Operation Date</label><span style=""color:red;"">*</span>
                                                    <span class=""editIcon  fa fa-edit"" id=""lbldate"" onclick=""ShowModel(this)""></span>

                                                </div>
                                                <div class=""w3-col s5"">
                                                    <input type=""date"" id=""txtOperationDate"" maxlength=""50"" class=""TSTDa");
            WriteLiteral(@"teTime header""  required autocomplete=""off"" style=""width:auto"" />
                                                </div>");
            WriteLiteral(@"                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-third"">
                                    <div>
                                        <div class=""drophere"">
                                            <div class=""draghere lblShiftName"">
                                                <div class=""w3-col s5"">
                                                    <label>Shift  </label><span style=""color:red;""></span>
                                                    <span class=""editIcon  fa fa-edit"" id=""lblShiftName"" onclick=""ShowModel(this)""></span>
                                                    <select id=""ddlPlazaShift"" class=""ShiftID header"" style=""width:90px;"">
                                                        <option>-Select-</option>
               ");
            WriteLiteral(@"                                     </select>
                                                </div>
                                                <div class=""w3-col s7"">
                                                    Time
                                                    <input type=""text"" id=""txtShiftTime"" name=""name""");
            BeginWriteAttribute("value", " value=\"", 8878, "\"", 8886, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""width:80%;"" disabled />
                                                </div>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-third"">
                                    <div>
                                        <div class=""drophere"">
                                            <div class=""draghere lblMenual"">
                                                <div class=""w3-col s2"">
                                                    &nbsp;
                                                </div>
                                                <div class=""w3-col s10"">
                                                    <label>Add User</label><span style=""color:red;""></span> &nbsp;<input type=""checkbox"" name=""name"" id=""chkManualToken""");
            BeginWriteAttribute("value", " value=\"", 9832, "\"", 9840, 0);
            EndWriteAttribute();
            WriteLiteral(@" disabled/>
                                                </div>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                                <fieldset class=""innerfieldset"" style=""overflow:auto;height:300px;"">
                                    <legend> Available Vault Amount <span id=""lblLoginUserVault"" class=""w3-badge w3-medium w3-orange w3-padding-small w3-hover-shadow""></span></legend>
                                    <div id=""divPlazaDenomination2"" >
                                    </div>
                                </fieldset>
                            </fieldset>
                        </div>
                        <br />
                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-col s4"">
                                    &nbsp;
           ");
            WriteLiteral(@"                     </div>
                                <div class=""w3-col s8"">
                                    <div id=""formActionButton""></div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""card__face card__face--back""><!------------------------------------------------------------------->
                        <div></div>
                        <div class=""w3-medium w3-container"" id=""divManualRoster"">
                            <div class=""card2"">
                                <div class=""card-body2"">
                                    <div class=""w3-twothird"">
                                        <fieldset>
                                            <legend>User List</legend>
                                            <div id=""divSearchUser"">
                                                <input type=""search"" id=""txtSearch"" name=""name"" placeholder=""Search""");
            BeginWriteAttribute("value", "  value=\"", 12072, "\"", 12081, 0);
            EndWriteAttribute();
            WriteLiteral(@" onKeyPress=""enterpressalert(event,'tblTokenUserDetail')"" onkeyup=""Search_Gridview(this, 'tblTokenUserDetail')"" />
                                            </div>
                                            <div id=""divTokenUserDetail"" style=""max-height:360px;overflow-y:scroll;overflow-x: hidden;"">
                                            </div>
                                        </fieldset>

                                    </div>
                                    <div class=""w3-quarter w3-right"">
                                        <fieldset>
                                            <legend>Required Resource at Plaza</legend>
                                            <table id=""divConfigDetail""> </table>
                                        </fieldset>
                                    </div>
                                </div>
                                <div class=""card-footer"">

                                </div>
                            </div>");
            WriteLiteral(@"
                            
                            <div class=""w3-row""><br />
                                <div class=""w3-third"">
                                    <div class=""w3-col s4"">
                                        &emsp;
                                    </div>
                                    <div class=""w3-col s8"">
                                        <button type=""button"" style=""display:inline-block"" id=""btnAddAssignList"" title=""Add selected user for float"">Add </button>
                                        <button type=""button"" style=""display:inline-block"" id=""btnCancelAssignList"" title=""Back"">Go Back</button>
                                    </div>
                                </div>
                            </div>
                        </div>                     
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
            </div>
            <br />           
        </form>
    </di");
            WriteLiteral("v>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    document.addEventListener(\"DOMContentLoaded\", function () {\r\n        var dateInput = document.getElementById(\"txtOperationDate\");\r\n\r\n        var today = new Date().toISOString().split(\'T\')[0];\r\n        dateInput.setAttribute(\"min\", today);\r\n\r\n        dateInput.addEventListener(\"change\", function () {\r\n            var selectedDate = new Date(this.value);\r\n            var currentDate = new Date();\r\n            currentDate.setHours(0, 0, 0, 0);\r\n\r\n            if (selectedDate < currentDate) {\r\n\r\n                return false;\r\n            }\r\n        });\r\n    });\r\n\r\n\r\n    var isManualFloat = false;\r\n    let gridalldata = 0;\r\n    $(document).ready(function () {\r\n        $(\'#TamsOperationTypeForm\').on(\"reset\", function (e) {\r\n            e.preventDefault();\r\n            FormResetMode();\r\n            //var today = new Date();\r\n            //document.getElementById(\"txtOperationDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\'");
            WriteLiteral(" + (\'0\' + today.getDate()).slice(-2);\r\n });\r\n        \r\n        var today = new Date();\r\n        document.getElementById(\"txtOperationDate\").value = today.getFullYear() + \'-\' + (\'0\' + (today.getMonth() + 1)).slice(-2) + \'-\' + (\'0\' + today.getDate()).slice(-2);\r\n        $(function () {\r\n            if (currentProjectTypeID == 2) {\r\n                BindPlaza(\"divSelectCloseTollPlazaDDL\", \"select plaza\", 0);\r\n                $(\"#divSelectCloseTollPlazaDDL\").show();\r\n            }\r\n            else if (currentProjectTypeID == 1) {\r\n                $(\"#divSelectCloseTollPlazaDDL\").hide();\r\n            }\r\n\r\n        });       \r\n       \r\n       $(function () { \r\n         $(document).on(\"keyup\", function (e) {\r\n             if (e.key === \"Escape\" || e.which == 27) { $(\"#divShowInformation\").hide(400).animate({duration: 1200 }); }\r\n         });          \r\n        });\r\n        FormSaveMode();\r\n        FormResetMode();       \r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n  ");
            WriteLiteral(@"              var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                } else {
                }
            }
            //DefaultStatus();
        });


        $(""#chkManualToken"").on(""click"", function (e) {
         
            // CheckTokenAssignDate();
            if ($(""#divSelectCloseTollPlazaDDL option:selected"").val() == 0) {
                Message(""Please select plaza for assign float"", ""alert"", 4500, ""divSelectCloseTollPlazaDDL"");
                return false;
            }
            if ($(""#ddlPlazaShift"").val() != ""0"") {
                if (this.checked == true) {
                    
                    $(""#divSelectCloseTollPlazaDDL"").hide();
                    //if (CheckTokenAssignBackDate()) {
                    //    confirmDialog(""Do you want to assign float for previous date?"", (ans) => {
                    //        if (ans) {
                    //            if (CheckPreviousDateVault()) {
                ");
            WriteLiteral(@"    //                isManualFloat = true;
                    //                var card = document.querySelector('.card');
                    //              //  card.classList.toggle('is-flipped');
                    //                $(""#divManualRoster"").fadeIn(""slow"");
                    //                ShowTokenAssignUsers();
                    //            } else { this.checked = false; }
                    //        }
                    //        else { this.checked = false; }
                    //    });

                    //}
                  //  else {
                       
                        var selectedPlazaID = 0;
                        if (currentProjectTypeID == 2) {
                            selectedPlazaID = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
                            GetOperationConfigDetail(selectedPlazaID);
                        }
                        var allData = GetData(""/TAMS/FloatAssign/GetLoginUserParameters"", { ");
            WriteLiteral(@"'plazaID': selectedPlazaID }, false);
                        if (allData.length > 0) {
                            isManualFloat = false;
                            var card = document.querySelector('.card');
                          //  card.classList.toggle('is-flipped');
                            $(""#divManualRoster"").fadeIn(""slow"");
                            ShowTokenAssignUsers();
                        }
                        else if (allData.length == 0) {
                            Message(""Please assign the vault for this user"", ""alert"", 5500);
                            this.checked = false;
                        }
                   // }
                }
                else {
                    $(""#ddlPlazaShift"").removeAttr(""disabled"");
                    var findExistRow = $(""tr[name='row_User_Token_Denom']"");
                    if (findExistRow != undefined) { findExistRow.remove(); } ShowTokenAssignList(0);
                    TokenDemominationSingLine();  G");
            WriteLiteral(@"etParameters();
                }
            }
            else
            {
                Message(""Please select the shift"", """", 3500, ""ddlPlazaShift"");
                this.checked = false;
                return;
            }
       

            if (gridalldata.length == 0) {
                Message(""Roster details not found."", """",3500, ""tblTokenUserDetail"");
                this.checked = false;
                return;
            }
            else {
                card.classList.toggle('is-flipped');
            }
        });

        $(""#btnCancelAssignList"").on(""click"", function (e) {
            if (currentProjectTypeID == 2) {
                BindPlaza(""divSelectCloseTollPlazaDDL"", ""select plaza"", 0);
                $(""#divSelectCloseTollPlazaDDL"").show();
            }
            else if (currentProjectTypeID == 1) {
                $(""#divSelectCloseTollPlazaDDL"").hide();
            }          
            var card = document.querySelector('.card');
        ");
            WriteLiteral(@"        card.classList.toggle('is-flipped');
            //$(""#f1_card"").attr(""style"",""transform: rotateY(180deg);box-shadow: -5px 5px 5px #aaa;"");
        });
        $(""#ddlPlazaShift"").on(""change"", function (e) {    // string selectedDate, int shiftID, int plazaID = 0, NHibernate.ISession session = null, bool checkTokenAssigner = true
            //var dateInput = document.getElementById(""txtOperationDate"");
            //var dateValue = dateInput.value;

            //var selectedDate = new Date(dateValue);
            //var currentDate = new Date();
            //currentDate.setHours(0, 0, 0, 0);

            //if (selectedDate < currentDate) {
            //    Message(""Operation Date cannot be a past date."", ""Alert"", 1500, ""txtOperationDate"");
            //    $(this).val(0);
            //    return

            //}
            var selectedDate = $(""#txtOperationDate"").val();
            var shiftID = parseInt($(""#ddlPlazaShift"").val().split(""_"")[0]);
            var shiftName = $(");
            WriteLiteral(@"""#ddlPlazaShift option:selected"").text();
            if (shiftID != ""0"") {
                var getResult = FindExistValue(""/TAMS/FloatAssign/FindShiftConsolidateStatusNew"", { 'selectedDate': selectedDate, 'shiftID': shiftID }, false);
                if (getResult == ""1"") {
                    Message(""Shift "" + shiftName + "" has been consolidated. Float cannot be assign in this shift. "", ""alert"", 5000);  $(""#ddlPlazaShift"").val(""0"");
                } else if (getResult == 2) { Message(""Shift not found. Please check shift."", ""alert"", 5000); $(""#ddlPlazaShift"").val(""0""); }    
                else if (getResult == 3) { Message(""Day has been consolidated. Float cannot be assign in this shift. "", ""alert"", 5000); $(""#ddlPlazaShift"").val(""0""); }
            }          
            //$(""#chkManualToken"").prop(""checked"", false);
            if (this.value != 0) { $(""#txtShiftTime"").val(this.value.split('_')[1]); }
            else { $(""#txtShiftTime"").val(""""); }
            ValidInputDate(e);
         ");
            WriteLiteral(@" 

        });
        $(""#txtOperationDate"").on(""change"", function (e) {  
            $(""#txtShiftTime"").val("""");
            BindDropDown(""ddlPlazaShift"", ""/TAMS/FloatAssign/GetCurrentShiftList"", $(""#txtOperationDate"").val(), false, false);
            document.getElementById(""chkManualToken"").disabled = true;
         });


        $(document).on(""click"",""#tblTokenUserDetail input[type=checkbox]"", function (e) {
            if (this.checked == true) {
                CalculateConfiguration();
                var roleid = this.id.split(""_"")[4];
                var rolecount = parseInt($.trim($(""td span[id$='_"" + roleid + ""']"").html()));                
                if (rolecount > 0) {
                    rolecount = rolecount - 1;
                    $(""td span[id$='_"" + roleid + ""']"").html(rolecount);
                } else {
                    Message(""No more selection allowed"", """", 1500, ""divConfigDetail"");  this.checked = false;
                }

            } else {
     ");
            WriteLiteral(@"           var roleid = this.id.split(""_"")[4];
                var rolecount = parseInt($.trim($(""td span[id$='_"" + roleid + ""']"").text()));
                if (rolecount >= 0) {
                    rolecount = rolecount + 1;
                    $(""td span[id$='_"" + roleid + ""']"").html(rolecount);
                }
            }
        });
        $(""#btnAddAssignList"").on(""click"", function (e) {
            let checkedCheckboxes = $(""#tblTokenUserDetail input[type='checkbox']:checked"");

            if (checkedCheckboxes.length === 0) {
                Message(""Select at least one user"", ""Alert"", 4500);
                return ;
            }
            if (currentProjectTypeID == 2) {
                BindPlaza(""divSelectCloseTollPlazaDDL"", ""select plaza"", 0);
                $(""#divSelectCloseTollPlazaDDL"").show();
            }
            else if (currentProjectTypeID == 1) {
                $(""#divSelectCloseTollPlazaDDL"").hide();
            }          
            ShowTokenAssign");
            WriteLiteral(@"List(1);
            $(""#ddlPlazaShift"").attr(""disabled"", ""disabled"");
             var card = document.querySelector('.card');
                card.classList.toggle('is-flipped');
           //  $(""#divManualRoster"").slideUp(""slow"");
        });

        $(""#btnSave"").on(""click"", function () {  if (IsValidControl() == true) {   SaveTokenAssign(2);  }   });
      $(document).on(""click"", "".infoTokenDetail"", function (e) {
          $(this).attr(""style"", ""color:var(--q-green)"");
          var plazaid = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
          var allData = GetDataSummary(""/TAMS/FloatAssign/GetTokenUserDetail"", this.id.split(""_"")[1], infoid = 0, ""default"", false, plazaid);
          
             if (allData.length > 0) {
                 var table = document.createElement(""TABLE"");
                 table.id = ""tblTokenExtendDetails""; table.style = ""width:100%"";
                 var row = table.insertRow(-1);
                 row.id = 'row_Header_';
                 var");
            WriteLiteral(@" cell = row.insertCell(-1); cell.innerHTML = 'Sr.No.';   cell = row.insertCell(-1); cell.innerHTML = 'Date';
                 cell = row.insertCell(-1); cell.innerHTML = 'User ID'; cell = row.insertCell(-1); cell.innerHTML = 'Float No'; cell = row.insertCell(-1); cell.innerHTML = 'Float Amount';
                 cell = row.insertCell(-1); cell.innerHTML = 'Shift'; cell = row.insertCell(-1); cell.innerHTML = 'Float Assigner';
                 var i = 1;
                 $(allData).each(function () {
                     row = table.insertRow(-1);
                     var uniqueid = this.PlazaID + '_' + this.STSTHID + '_' + this.ShiftID + '_' + this.ShiftTokenNo + '_' + this.UserInfoID + '_' + this.UserID;
                     row.id = 'row_Detail_Token' + uniqueid;                    
                     cell = row.insertCell(-1); cell.textContent = i++; cell = row.insertCell(-1); cell.textContent = this.Date.split("" "")[0];
                     cell = row.insertCell(-1); cell.textContent = this.UserID; cel");
            WriteLiteral(@"l = row.insertCell(-1); cell.textContent = this.FloatNo; cell = row.insertCell(-1); cell.textContent = this.FloatAmount;
                     cell = row.insertCell(-1); cell.textContent = this.Shift; cell = row.insertCell(-1); cell.textContent = this.AssignerID;
                  
                 });
                 $(""#divShowInformation"").empty();
                 $(""#divShowInformation"").append(`<i id=""btnClosePopup"" class=""fa fa-close  w3-right w3-xlarge"" style=""cursor: pointer;"" onclick=""ClosePopup()""></i>`);
                 var dvTable = document.getElementById('divShowInformation');
                 dvTable.appendChild(table);
             }
             else {
                 $(""#divShowInformation"").empty();
                 $(""#divShowInformation"").append(`<i id=""btnClosePopup"" class=""fa fa-close  w3-right w3-xlarge"" style=""cursor: pointer;"" onclick=""ClosePopup()""></i>`);
                 $(""#divShowInformation"").append(""<h3>No Record Found</h3>"");
             }
             $(""#divShowIn");
            WriteLiteral(@"formation"").animate({left:'toggle', transform:'toggle' , width:'toggle', height:'toggle', transform:'toggle', duration:1200 });
      });
      
      
        //$(""#txtOperationDate"").on(""blur"", function (e) {            
        //    if (!$(e.relatedTarget).closest('#btnBackToList').length) {
        //        ValidInputDate(e);
        //    }
        //});
       // ValidInputDate();
       // CheckAuthorizationForModule(""/TAMS/FloatAssign/CheckAuthorizationLoginUser"", ""btnAddData"");
        $(""#divSelectCloseTollPlazaDDL"").on(""change"", function () {
            if ($(this).val() != 0) {                
                GetParameters(parseInt($(this).val()));
            }
        });
        // $(""#TamsOperationTypeForm"").on(""reset"", function (e) { setTimeout(function (e) { SetCurrentDateTimeToControl(""txtOperationDate"", 1); }); });
        $(""#btnCancelForm"").on(""click"", function (e) { setTimeout(function (e) { SetCurrentDateTimeToControl(""txtOperationDate"", 1); });  });
    });

</s");
            WriteLiteral("cript>\r\n<script type=\"text/javascript\">\r\n    function getFormattedCurrentDate() {\r\n        var currentDate = new Date();\r\n        var year = currentDate.getFullYear();\r\n        var month = String(currentDate.getMonth() + 1).padStart(2, \"0\");\r\n        var day = String(currentDate.getDate()).padStart(2, \"0\");\r\n        return `${year}-${month}-${day}`;\r\n    }\r\n    function ValidInputDate(e) {\r\n\r\n        var dateInput = document.getElementById(\"txtOperationDate\");\r\n        var dateValue = dateInput.value;\r\n        var formattedCurrentDate = getFormattedCurrentDate();\r\n        var selectedDate = new Date(dateValue);\r\n        var currentDate = new Date();\r\n        currentDate.setHours(0, 0, 0, 0);\r\n                var allData = GetDataSummary(\"/TAMS/FloatAssign/ValidateTokenDate\", $(\"#txtOperationDate\").val());\r\n                if (allData[0].status == \"no\") {\r\n                    Message(allData[0].Message, \"alert\", 2000,\"txtOperationDate\");\r\n                    $(\"#txtOperationDate\").focus();\r\n                  /");
            WriteLiteral(@"/  $(""#txtOperationDate"").val(formattedCurrentDate); // Set to current date
                    $(""#ddlPlazaShift"").val(0);
                    document.getElementById(""chkManualToken"").disabled = true;
                    $(""#txtShiftTime"").val("""");
                    return;
                    //  document.getElementById('lblInformation').title = allData[0].Message;   
                    
                   
                }
                else { /* document.getElementById('lblInformation').title = allData[0].Message;   */
                    document.getElementById(""chkManualToken"").disabled = false;
                }
            }
 
     function enterpressalert(e, strGV) { 
            var code = (e.keyCode ? e.keyCode : e.which);
            if (code == 13) { //Enter keycode 
                // e.preventDefault(); 
                   var tblData = document.getElementById(strGV);
                var rowData;
                $(""#tblData tr:nth-child(3)"").find(""input[type=checkbox]");
            WriteLiteral(@""").checked = true;
            }
        }
      function Search_Gridview(strKey, strGV) {     
            var strData = strKey.value.toLowerCase().split("" "");
            var tblData = document.getElementById(strGV);
            var rowData;
            for (var i = 1; i < tblData.rows.length; i++) {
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

    function FormResetMode() {
        $(""#txtShiftTime"").val(""""); $(""#chkManualToken"").prop(""checked"", false);
        GetUILayout(""FloatAssign""); 
        GetOperationConfigDetail(0);
      ");
            WriteLiteral(@" BindDropDown(""ddlPlazaShift"", ""/TAMS/FloatAssign/GetCurrentShiftList"", $(""#txtOperationDate"").val(), false, false);
       
        ShowTokenAssignList(0);
        TokenDemominationSingLine();    
        GetParameters();
        SetCurrentDateTimeToControl(""txtOperationDate"", 1);
        var today = new Date();
        document.getElementById(""txtOperationDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        $(""#ddlPlazaShift"").removeAttr(""disabled"");
    }

    function ShowTokenAssignUsers() { // token assign user list. form2
        var selectedDate = $(""#txtOperationDate"").val();
        var shiftID = $(""#ddlPlazaShift"").val().split(""_"")[0];
        var selectedPlazaID = 0;
        if (currentProjectTypeID == 2) {
            selectedPlazaID = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
        }
        var allData = GetData(""/TAMS/FloatAssign/GetFloatUser"", { 'selectedDate': selectedDate, 'sh");
            WriteLiteral(@"iftID': shiftID, 'plazaID': selectedPlazaID }, false);
        gridalldata = allData;
        if (allData.length > 0) {
            var table = document.createElement(""TABLE"");
            table.id = ""tblTokenUserDetail""; table.style = ""width:100%"";
            var row = table.insertRow(-1);
            row.id = 'row_Header_';
            var cell = row.insertCell(-1); cell.innerHTML = ' ';
            cell = row.insertCell(-1); cell.innerHTML = 'User ID ';
            cell = row.insertCell(-1); cell.innerHTML = 'Name '; cell = row.insertCell(-1); cell.innerHTML = 'Designation'; cell = row.insertCell(-1); cell.innerHTML = 'Role'; cell = row.insertCell(-1); cell.innerHTML = '';
            $(allData).each(function () {
                var checkID = this.ID + ""_"" + this.UserID + ""_"" + this.UserRoleID + ""-"" + (this.Role).replace(/ +/g, """") + ""_"" + this.UserRoleID;
                row = table.insertRow(-1);
                row.id = 'row_Header_' + checkID;
                if (this.STSTHID == 0 || th");
            WriteLiteral(@"is.STSTHID == null) {
                    cell = row.insertCell(-1); var chk = document.createElement(""input""); chk.type = ""checkbox""; chk.id = 'chk_' + checkID; chk.className = '1_' + this.UserID + '_' + this.Role; cell.appendChild(chk);
                } else {
                    cell = row.insertCell(-1); var chk = document.createElement(""input""); chk.type = ""checkbox""; chk.id = 'chk_' + checkID; chk.className = '1_' + this.UserID + '_' + this.Role; chk.disabled = true; cell.appendChild(chk);
                    cell.parentElement.style = ""background-color:#888;content:\6754;""                
                }               
                cell = row.insertCell(-1); cell.textContent = this.UserID; cell = row.insertCell(-1); cell.textContent = this.Name; cell = row.insertCell(-1); cell.textContent = this.Designation; cell = row.insertCell(-1); cell.textContent = this.Role;
                cell = row.insertCell(-1); var info = document.createElement(""i""); info.className = ""infoTokenDetail fa fa-info-circle""; info.title = ""Float detail for this user""; info.id = 'infoToken_' + this.ID; cell.appendChild(info);
            });
            $(""#divTokenUserDetail"").empty();
    ");
            WriteLiteral(@"        var dvTable = document.getElementById('divTokenUserDetail');
            dvTable.appendChild(table);
        }
        $(""#tblTokenUserDetail tr td input[type=checkbox]"").each(function () {
            if (this.disabled == true) {
                var roleid = this.id.split(""_"")[4];
                var rolecount = parseInt($.trim($(""td span[id$='_"" + roleid + ""']"").html()));
                if (rolecount > 0) {
                    rolecount = rolecount - 1;
                    $(""td span[id$='_"" + roleid + ""']"").html(rolecount);
                } else {
                  
                }
            }
            });
    }

    function CalculateConfiguration() {

    }
    //---> find the general parameters.
        function GetParameters(plazaID = 0) {
            if (currentProjectTypeID == 2) {
                plazaID = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
            }
            var allData = GetData(""/TAMS/FloatAssign/GetLoginUserParameters"", { 'pla");
            WriteLiteral(@"zaID': plazaID }, false);  
        if (allData.length > 0) {
            var vault = 0;
            $(allData).each(function (e) {
                if (currentProjectTypeID == 1) {
                    var name = this.DeniminationID + ""_"" + this.CurrencyTypeID + ""_"" + this.CurrencyType;
                    if ($('table[id=""tblPlazaDenomination""] td[name*=""_' + name + '""]').length > 0) {
                        $('#tblPlazaDenomination td[name*=""_' + name + '""]').removeClass().attr(""class"", this.Count);
                        $('#tblPlazaDenomination td[name*=""_' + name + '""]')[0].innerText = this.Count;
                        if (this.Count > 0) { $('#tblPlazaDenomination td[name*=""' + name + '""]').attr(""style"", ""color:var(--q-warning);""); }
                    }
                    vault += parseFloat(this.Amount);
                }
                else if (currentProjectTypeID == 2) {
                    if ($(""#divSelectCloseTollPlazaDDL"").val() != ""0"") {
                        var name = ");
            WriteLiteral(@"this.DeniminationID + ""_"" + this.CurrencyTypeID + ""_"" + this.CurrencyType;
                        if ($('table[id=""tblPlazaDenomination""] td[name*=""_' + name + '""]').length > 0) {
                            $('#tblPlazaDenomination td[name*=""_' + name + '""]').removeClass().attr(""class"", this.Count);
                            $('#tblPlazaDenomination td[name*=""_' + name + '""]')[0].innerText = this.Count;
                            if (this.Count > 0) { $('#tblPlazaDenomination td[name*=""' + name + '""]').attr(""style"", ""color:var(--q-warning);""); }
                        }
                        vault += parseFloat(this.Amount);
                    }
                }               
            });
            $(""#lblLoginUserVault"").text(vault); $(""#lblLoginUserVault"").attr(""name"", vault);
        }
        else if (allData.length == 0) {
            $(""#lblLoginUserVault"").text(0);
            //FormResetMode();
            ShowTokenAssignList(0);
            TokenDemominationSingLine();");
            WriteLiteral(@"
            
        }
    }
    //-----> check validation.
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOperationDate"", ""Operation date required"");
        if (status == true) status = RequiredDropdown(""ddlPlazaShift"", ""Please select plaza shift"");      
        if (status == true) {
            if (currentProjectTypeID == 2) {
                status = RequiredDropdown(""divSelectCloseTollPlazaDDL"", ""Please select plaza for process"");
            } else {
               
            }            
        }            
        return status;
    }
    //#region save token assign
    function SaveTokenAssign() {
        try {
            var date = $(""#txtOperationDate"").val();
            var shiftid = $(""#ddlPlazaShift"").val().split(""_"")[0];
            var operationType = ($(""#txtStatus"").val() == 0) ? 1 : 2;
            var plazaid = ($(""#divSelectCloseTollPlazaDDL option:selected"").val() == 0) ? 0 : $(""#divSelectC");
            WriteLiteral(@"loseTollPlazaDDL option:selected"").val();

            var shiftHeader = [];
            var shiftFooter = [];
            var addFooter = false;

            var rows = $(""#tblPlazaDenomination tr[class^=row_Detail_]"");

            if (rows.length > 0) {
                rows.each(function () {
                    var className = this.className;
                    var userInfoID = className.split(""_"")[2];
                    var userId = className.split(""_"")[3];

                    var sShiftHeader = {
                        PlazaID: parseInt(plazaid, 10),
                        Date: date,
                        IsManual: $(""input[id^=chk_mf_"" + className + ""]"").prop(""checked"") ? 1 : 0,
                        ShiftID: shiftid,
                        UserInfoID: parseInt(userInfoID, 10),
                        UserId: userId,
                        TokenAmount: $(""."" + className + "" input[id=txt_Amount_]"").val() || 0
                    };

                    shiftHeader.pus");
            WriteLiteral(@"h(sShiftHeader);

                    var footer = [];
                    $(""."" + className + "" input[type=text].txtfooterdetail"").each(function () {
                        var value = $(this).val().trim() || ""0"";
                        var amt = parseFloat(this.id.split(""_"")[2]);

                        var sShiftFooter = {
                            DeniminationID: this.name.split(""_"")[1],
                            DenoShortDesc: this.name.split(""_"")[0],
                            CurrencyTypeID: this.name.split(""_"")[2],
                            CurrencyType: this.name.split(""_"")[3],
                            Count: parseInt(value, 10),
                            DenomAmt: (amt * parseFloat(value))
                        };

                        footer.push(sShiftFooter);
                        addFooter = true;
                    });

                    if (addFooter) {
                        shiftFooter.push(footer);
                    }
                });

            ");
            WriteLiteral(@"
                var totalitems = {
                    ShiftHeader: shiftHeader,
                    ShiftFooter: shiftFooter
                };

                var saveResult = SaveUpdateData(totalitems, operationType, ""/TAMS/FloatAssign/SaveUpdateUserToken"", false, false);

                if (saveResult === ""success"") {
                    FormResetMode();
                    GetParameters();
                } else if (saveResult === ""fail"") {
                    Message(""Save failed. Please try again."", ""alert"", 4500);
                }
            } else {
                Message(""Please add the user for float."", """", 4500, ""tblPlazaDenomination"");
            }
        } catch (e) {
            Message(""Unexpected error occurred. Please try again."", ""alert"", 4500);
        }
    }

    //#endregion
    //---->
    function EditState(row) {  Message(""You can not edit record"", """", 3000);  }
    function CheckTokenAssignBackDate() {
        var currentDate = new Date();
        v");
            WriteLiteral(@"ar selectedDate = new Date();
        selectedDate = $(""#txtOperationDate"").val();
        currentDate = currentDate.getFullYear() + ""-"" + String(currentDate.getMonth() + 1).padStart(2, '0') + ""-"" + String(currentDate.getDate()).padStart(2, '0');
        if (selectedDate < currentDate)
            return true;
        else
            return false;
    }

        function CheckPreviousDateVault() {
            var selectedPlazaID = 0;
            if (currentProjectTypeID == 2) {
                if ($(""#divSelectCloseTollPlazaDDL option:selected"").val() > 0) {
                    selectedPlazaID = $(""#divSelectCloseTollPlazaDDL option:selected"").val();
                } else {
                    Message(""Please select plaza for process"", ""alert"", 4500, ""divSelectCloseTollPlazaDDL"");
                    return false;
                }
               
            }
        var selectedDate = $(""#txtOperationDate"").val(); var shiftID = $(""#ddlPlazaShift"").val().split(""_"")[0];
        var che");
            WriteLiteral(@"ckStatus = GetData(""/TAMS/FloatAssign/CheckPreviousDateVault"", { 'selectedDate': selectedDate, 'shiftID': shiftID , 'plazaID' : selectedPlazaID}, false);
        if (checkStatus.status == ""alert"") {
            Message(""Please assign vault for selected date or shift "", ""alert"", 4500);
            return false;
        } else {
            return true;
        }
    }
    function ClosePopup() { $(""#divShowInformation"").hide(400).animate({ duration: 1200 }); }
</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
