#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    using global::Microsoft.AspNetCore.Html;

#line default
#line hidden


    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"75c17fffd65d5772142671379d0826e1862517d7", @"/Areas/Configuration/Views/LaneConfig/_AddConfig.cshtml")]
    public class Areas_Configuration_Views_LaneConfig__AddConfig : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<!--\r\nCreate lane     \r\n-->\r\n    <style type=\"text/css\">\r\n        input[type=checkbox]{transform: scale3d(1.4, 1.4,1.4);}\r\n         .accordionuser {background-color:#2a3139;  color: #fff;  cursor: pointer;   width: 100%;     transition: 0.4s;    }\r\n    .divGeneralInformation {  margin-bottom: 20px; }\r\n    .accordionuser + div { margin-bottom: 20px;  border-radius: 0 0 5px 5px; }\r\n    .active, .accordionuser:hover { background-color: transparent !important;  }\r\n    .accordionuser:after { content: \'\\002B\';  content: \'\\25BC\';   color:var(--q-green); font-weight: bold;  margin-left: 5px;  transition: transform 2.0s ease-out;   transform:rotateX(180);    }\r\n    .active:after  {   content: \'\\2212\';  content: \'\\25B2\'; }\r\n    .paneluser { padding: 0 0px; background-color: transparent; max-height: 0;  overflow: hidden;     transition: max-height 0.2s ease-out; margin-top: 10px;   }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n         \r\n        $(function () {\r\n            localStorage.item = JSON.stringify({ \"");
            WriteLiteral("laneName\": \"\" });\r\n            GetLaneConfigParameters();\r\n            FormSaveMode();\r\n            BindDDL(\"ddlLaneType\", \"tollxpert\", 19, true);\r\n            BindDDL(\"ddlLanedirection\", \"lanedirection\");\r\n            $(\".btnSave\").on(\"click\", function () {\r\n                var res = IsValidControl();              \r\n                if ( IsValidControl() == true) {\r\n                    SaveUpdateConfig();\r\n                }             \r\n            });\r\n            $(\"#txtLaneWidth\").on(\'keypress\', function (event) { validNum(this, \"Only numeric values allowed\", event); });\r\n            $(\"#txtLaneIP\").on(\'blur\', function (event) { ValidateIp(\"txtLaneIP\"); });\r\n            $(\"#txtCRIMSIP\").on(\'blur\', function (event) { ValidateIp(\"txtCRIMSIP\"); });\r\n            $(\"#txtLaneName\").on(\'keypress\', function (event) { validAlfaName(this, \"Only alpha numeric allowed\", event); });\r\n            $(\"#txtAliasName\").on(\'keypress\', function (event) { validAlfaName(this, \"Only alpha numeric allowed\", event); });\r\n        ");
            WriteLiteral(@"    $(""#txtComputerName"").on('keypress', function (event) { validAlfaName(this, ""Only alpha numeric allowed"", event); });
            $(""#txtReversible"").on('keypress', function (event) { validNumber(this, ""Only numeric value allowed"", event); });
            $(""#txtCCHLane"").on('keypress', function (event) { validNumber(this, ""Only numeric value allowed"", event); });
            $(""#txtShift"").on('keypress', function (event) { validNumber(this, ""Only  numeric value allowed"", event); });             
            $(""#txtReceipt"").on('keypress', function (event) { validNumber(this, ""Only numeric value allowed"", event); }); 
            $(""#txtTransaction"").on('keypress', function (event) { validNumber(this, ""Only numeric value allowed"", event); });   
            $(""#txtOfflineFloat"").on('keypress', function (event) { validNumber(this, ""Only numeric value allowed"", event); });   
            $(""#txtTLCPort"").on('keypress', function (event) { validAlfaName(this, ""Only alpha numeric value allowed"", event);");
            WriteLiteral(@" }); 
            $(""#txtLaneIP"").on('keypress', function (event) { EnterOnlyIP(this, event); }); 
            $(""#txtCRIMSIP"").on('keypress', function (event) { EnterOnlyIP(this, event); }); 
            
        });
    </script>
<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form method=""post"" id=""frmAddConfig2""");
            BeginWriteAttribute("class", " class=\"", 3442, "\"", 3450, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Create Lane</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit btnEditUI fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"">
            <span><a href=""/Configuration/LaneConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents             ----------------------------->
<div id=""showUIModal""></div>
<!-------------------------------------------------------- -->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <div id=""divSetScrollLane"" style=""max-height:390px;overflow-y:scroll auto; overflow-x: hidden;"">
            <form method=""post"" id=""frmAddConfig"">
                <div id=""divAddConfig"">
                    <div class=""w3-container w3-row"">
                        <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" /> <input type=""hidden"" class=""txtSelectedPlaza"" id=""txtSelectedPlaza"" value=""0"" />
                    </div>
                    <div class=""w3-container""></div>
                    <button type=""button"" onclick=""myFunction('general',this)"" class=""w3-left-align accordionuser active""> Required Detail </button>
                    <div id=""general"" class=""w3-container w3-show"" style=""border:solid 1px grey; border-top:none;"">
                        <div class=""w3-row"" id=""1"">
                            <div class=""w3-third"" id=""101"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere lblLaneType"">
                                            <div class=""w3-col s4"">
                                                <label>Lane Type</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblLaneType"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <select id=""ddlLaneType"" class=""LaneTypeID"">
                                                    <option>-Select-</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""102"">
                                    <div class=""drophere"">
                                        <div class=""draghere lblLaneName"">
                                            <div class=""w3-col s4"">
                                                <label>Lane Name</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblLaneName"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtLaneName"" class=""LaneName"" autocomplete=""off"" maxlength=""20"" />
                                            </div>
                                        </div>
            ");
            WriteLiteral(@"                        </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""103"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblAliasName"">
                                                <label>Alias Name</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblAliasName"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtAliasName"" class=""AliasName"" autocomplete=""off"" maxlength=""20"" />
                                            </div>
                                        </div>
   ");
            WriteLiteral(@"                                 </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""101"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblLaneip"">
                                                <label>Lane IP</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblLaneip"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  ""> 
                                                <input type=""text"" id=""txtLaneIP"" class=""LaneIP"" autocomplete=""off"" maxlength=""20"" />
             ");
            WriteLiteral(@"                               </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""102"">
                                    <div class=""drophere"">
                                        <div class=""draghere lblDBName"">
                                            <div class=""w3-col s4"">
                                                <label>Lane Database Name</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblDBName"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtDBName"" class=""LaneDatabaseName"" autocomplete=""off"" maxlength=""25"" /");
            WriteLiteral(@">
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""103"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Virtual</label><span style=""color:red;"">*</span>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <select id=""ddlVirtal"" class=""IsVirtual"">
                                                    <option value=""1"">Yes</option>
                                                    <option value=""0"" selected>No</option>
          ");
            WriteLiteral(@"                                      </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>                 
                    <button type=""button"" onclick=""myFunction('optionalDetail',this)"" class=""w3-left-align accordionuser""> Optional Detail </button>
                    <div id=""optionalDetail"" class=""w3-container w3-hide"" style=""border:solid 1px grey; border-top:none;"">

                        <div class=""w3-row"" id=""2"">
                            <div class=""w3-third"" id=""201"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                        ");
            WriteLiteral(@"        <label>Lane Position</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <select id=""ddlLanePosition"" class=""LanePosition"">
                                                    <option value=""0"">-SELECT-</option>
                                                    <option value=""1"">In</option>
                                                    <option value=""2"">Out</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
             ");
            WriteLiteral(@"                   <div id=""202"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblLaneDirection"">
                                                <label>Lane Direction</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblLaneDirection"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <select id=""ddlLanedirection"" class=""LaneDirectionID"">
                                                    <option>-Select-</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                   ");
            WriteLiteral(@"             </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""203"">
                                    <div class=""drophere"">
                                        <div class=""draghere lblCode"" id=""Country"">
                                            <div class=""w3-col s4"">
                                                <label>Plaza Direction</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <select id=""ddlPlazaDirection"" class=""PlazaDirection"">
                                                    <option value=""0"">-SELECT-</option>
                                                    <option value=""1"">Up</option>
           ");
            WriteLiteral(@"                                         <option value=""2"">Down</option>
                                                    <option value=""3"">Both</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>Computer Name</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lb");
            WriteLiteral(@"lCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtComputerName"" class=""ComputerName"" autocomplete=""off"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblMacAddress"">
                                                <label>Mac Address</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblMa");
            WriteLiteral(@"cAddress"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtMacAddress"" class=""MacAddress"" autocomplete=""off"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblWidth"">
                                                <label>Lane Width</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblWidth"" ");
            WriteLiteral("onclick=\"ShowModel(this)\"></span>\r\n                                            </div>\r\n                                            <div class=\"w3-col s8  \">\r\n                                                <input type=\"text\" id=\"txtLaneWidth\" class=\"LaneWidth\"");
            BeginWriteAttribute("placeholder", " placeholder=\"", 19071, "\"", 19085, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Reversible</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <select id=""ddlReversible"" class=""IsReversible"">
                                                    <option value=""1"">Yes</option>
                          ");
            WriteLiteral(@"                          <option value=""0"" selected>No</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>Reversible Lane ID</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
               ");
            WriteLiteral("                                 <input type=\"text\" id=\"txtReversible\" class=\"ReversibleLaneID\"");
            BeginWriteAttribute("placeholder", " placeholder=\"", 21229, "\"", 21243, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" onkeyup=""SetMaxLength(0,255,this) "" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 lblCCHLane"">
                                                <label>CCH Lane ID</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCCHLane"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type");
            WriteLiteral("=\"text\" id=\"txtCCHLane\" class=\"CCHLaneID\" autocomplete=\"off\"");
            BeginWriteAttribute("value", " value=\"", 22328, "\"", 22336, 0);
            EndWriteAttribute();
            WriteLiteral(@" maxlength=""10"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere lblCode"">
                                            <div class=""w3-col s4 "">
                                                <label>Is CRIMS</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <select id=""ddlCrims"" class=""IsCrims"">
                                                    <option value=""1"">Yes</option>
                     ");
            WriteLiteral(@"               <option value=""0"" selected>No</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>CRIMS IP</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                      ");
            WriteLiteral(@"                          <input type=""text"" id=""txtCRIMSIP"" class=""CRIMSIP"" autocomplete=""off"" maxlength=""20"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>TLC Port</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                   ");
            WriteLiteral(@"             <input type=""text"" id=""txtTLCPort"" class=""TLCPort"" autocomplete=""off"" maxlength=""10""  />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere lblCode"">
                                            <div class=""w3-col s4"">
                                                <label>Offline Float No</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
          ");
            WriteLiteral("                                  <div class=\"w3-col s8  \">\r\n                                                <input type=\"text\" id=\"txtOfflineFloat\" class=\"OfflineFloatNumber\"");
            BeginWriteAttribute("placeholder", " placeholder=\"", 26608, "\"", 26622, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>Receipt No</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtReceipt"" class=""ReceiptNumber""");
            BeginWriteAttribute("placeholder", " placeholder=\"", 27625, "\"", 27639, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" maxlength=""20"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4"">
                                                <label>Transaction No</label><span style=""color:red;""></span>
                                                <span class=""editIcon  fa fa-edit"" id=""lblCode"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8  "">
                                                <input type=""text"" id=""txtTransaction"" class=""Transaction");
            WriteLiteral("Number\"");
            BeginWriteAttribute("placeholder", " placeholder=\"", 28671, "\"", 28685, 0);
            EndWriteAttribute();
            WriteLiteral(@" autocomplete=""off"" maxlength=""20"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Central</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <select id=""ddlIscenteral"" class=""IsCenteral"">
                                                    <option value=""1"">Yes</option>
");
            WriteLiteral(@"                                                    <option value=""0"" selected>No</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Cash Lane</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <select id=""ddlCashlane"" class=""IsCashLane"">
                                                    <option value=");
            WriteLiteral(@"""1"">Yes</option>
                                                    <option value=""0"" selected>No</option>
                                                </select>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Lane Disaster</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <input type=""checkbox"" name=""chkIsDisaster"" value=""0"" />
                                ");
            WriteLiteral(@"            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

");
            WriteLiteral(@"                        </div>
                        <div class=""w3-row"">
                            <div class=""w3-third"" id=""301"">
                                <div class=""w3-row "">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Status</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                                <input type=""radio"" name=""status"" value=""0"" />InActive
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>");
            WriteLiteral(@"
                            <div class=""w3-third"">
                                <div id=""302"">
                                    <div class=""drophere"">
                                        <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>BlackList Required</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <input type=""checkbox"" name=""chkIsBlackList"" value=""0"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-third"">
                                <div id=""303"">
                                    <div class=""drophere"">
                                   ");
            WriteLiteral(@"     <div class=""draghere"">
                                            <div class=""w3-col s4 "">
                                                <label>Is Data Move</label>
                                            </div>
                                            <div class=""w3-col s8 "">
                                                <input type=""checkbox"" name=""chkIsDataMove"" value=""0"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                        <br />
                    </div>
</form>
        </div><br />
        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""bt");
            WriteLiteral(@"nSave"" class=""btnSave """);
            BeginWriteAttribute("title", " title=\"", 35441, "\"", 35449, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm """);
            BeginWriteAttribute("title", " title=\"", 35578, "\"", 35586, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
                    <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                </div>
            </div>
        </div>
    </div>

</div>
<script type=""text/javascript"">
      function IsValidControl() {
          var status = true;
          if (status == true) { status = RequiredDropdown(""ddlLaneType"", ""Lane type required""); }
          if (status == true) { status = RequiredValue(""txtLaneName"", ""Lane name required""); }
          if (status == true) { status = RequiredValue(""txtLaneIP"", ""Lane IP required""); }
          if (status == true) { status = RequiredValue(""txtDBName"", ""Lane database required""); }
         
        return status;
    }

    function SaveUpdateConfig() {       
        var operationType=0;       
        var allcontrols = $(""#divAddConfig  input[type=text],select , not[class='ng-pristine n");
            WriteLiteral(@"g-untouched ng-valid']"");    
        var status = $(""input[name='status']:checked"").val();      
        var checkDupli = true;
        var laneType = ($(""#ddlLaneType"").val()).split(""-"");
        var id = $(""#txtStatus"").val();
        var selectedPlazaID = $(""#txtSelectedPlaza"").val();
        var configdetail = ""{"";       
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        for (var i = 0; i < allcontrols.length; i++) {
            if (allcontrols[i].id != """" && allcontrols[i].id != ""divSelectCloseTollPlaza"" && allcontrols[i].className != ""ng-pristine ng-untouched ng-valid"") { 
            if (allcontrols[i].id != ""ddlLaneType"") {
                if (allcontrols[i].className != ""ng-pristine ng-untouched ng-valid"" && allcontrols[i] != ""ng-valid ng-dirty ng-valid-parse ng-touched"") {
                    if (allcontrols[i].type == ""text"") {
                        if ($.trim(allcontrols[i].value) == """" || $.trim(allcontrols[i].value) == "" "") { configdetail += ""'"" + allcontrols[i].className + ""': '0' ,""; }
                        else if (");
            WriteLiteral(@"$.trim(allcontrols[i].value) != """") { configdetail += ""'"" + allcontrols[i].className + ""':'"" + esc(allcontrols[i].value) + ""' ,""; }
                    }
                    else { var ddlValue = (allcontrols[i].value == """" || allcontrols[i].value == null || allcontrols[i].value == false) ? 0 : allcontrols[i].value; configdetail += ""'"" + allcontrols[i].className + ""':"" + ddlValue + "" ,""; }
                }
            }
        }
        }
      
        var dataMove = ($(""input[type=checkbox][name='chkIsDataMove']"")[0].checked==true) ? 1 : 0;
        var blackList = ($(""input[type=checkbox][name='chkIsBlackList']"")[0].checked == true) ? 1 : 0;
        var disaster = ($(""input[type=checkbox][name='chkIsDisaster']"")[0].checked == true) ? 1 : 0;
        configdetail += ""'PlazaID':"" + selectedPlazaID + "",'ShiftCreationNo':0, 'LaneTypeID':'"" + laneType[0] + ""','MTTIDLT':'"" + laneType[1] + ""','Active':"" + status + "",'ID':"" + id + "",'IsDataMove': "" + dataMove + "",'IsBlackListReq': "" + blackList + "",'IsLaneDi");
            WriteLiteral(@"saster': "" + disaster;
        configdetail += ""}"";
       var existLaneName = $(""#txtLaneName"").attr(""name"");
        if (existLaneName != undefined) {
            if (existLaneName.toUpperCase().trim() == $(""#txtLaneName"").val().toUpperCase()) { checkDupli = false; }     
        }
      
        if (id == 0) {
            var currentProjectType = GetData(""/Home/FindCurrentProjectType"", ""1=1"", false);
            if (currentProjectType != undefined) {
                if (currentProjectType == ""2"") {                   
                    operationType = 5;
                    SaveUpdateData(configdetail, operationType, ""/Configuration/LaneConfig/SaveLaneConfig"", checkDupli, true, true, true);
                } else {
                    confirmDialog(""Do you want to create all lane with these hardware and parameters?"", (ans) => {
                        if (ans) {
                            operationType = 5;
                            SaveUpdateData(configdetail, operationType, ""/Configu");
            WriteLiteral(@"ration/LaneConfig/SaveLaneConfig"", checkDupli, true, true, true);
                        }
                        else {
                            operationType = 0;
                            SaveUpdateData(configdetail, operationType, ""/Configuration/LaneConfig/SaveLaneConfig"", checkDupli, true, true, true);
                        }
                    });

                }
            }
  
        } else {
            operationType = 0;
            var isSuccess = SaveUpdateData(configdetail, operationType, ""/Configuration/LaneConfig/SaveLaneConfig"", checkDupli);
            oldLaneConfigData = localStorage.getItem('LaneConfigOldData');
            if (isSuccess == ""success"") { SaveChangeHistoryData(""/Createdatahistory"", oldLaneConfigData, id); localStorage.removeItem('LaneConfigOldData'); }
        }
         

                           
    }

    function DisplayEditData(EditRow) {
        
        $("".HeadTitle"").html(""<strong>Edit Lane</strong>"");
        $(");
            WriteLiteral(@"""#ddlLaneType"").val(0);
        BindDDL(""ddlLaneType"", ""tollxpert"", 19, true);
        //localStorage.item.clear();        
        $(""#txtLaneName"").attr(""name"", EditRow.LaneName);
        $(""#txtStatus"").val($.trim(EditRow.ID));
        $(""#txtSelectedPlaza"").val($.trim(EditRow.PlazaID));
        $(""input[name='status'][value='"" + EditRow.Active + ""']"").prop(""checked"", true);
     
         var Columns = [];
           $.ajax({
               type: 'POST',
               url: ""/Configuration/LaneConfig/UpdateLaneConfig/"" + EditRow.ID,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
               dataType: ""json"",
               data: ({ 'id': EditRow.ID, 'PlazaID': EditRow.PlazaID }),
               async: false,
               success: function (getAllData) {                 
                  
                   if (getAllData != null) {
                       var lanetype = getAllData.LaneTypeID + ""-"" + getAllData.MTTIDLT;
                                ");
            WriteLiteral(@"          
                       $(""input[name='chkIsBlackList']"").prop(""checked"", getAllData.IsBlackListReq);
                       $(""input[name='chkIsDataMove']"").prop(""checked"", getAllData.IsDataMove);

                       for (var key in getAllData) { Columns.push(key); }
                       for (var i = 0; i < Columns.length; i++) {                           
                           var controls = $(""."" + Columns[i]);
                           if (controls != undefined) {                               
                               $(""#ddlVirtal"").val(getAllData[Columns[19]]);
                               if (getAllData[Columns[39]] == 1) {
                                   $(""input[name='chkIsDisaster']"").prop(""checked"", true);
                               }
                               else {
                                   $(""input[name='chkIsDisaster']"").prop(""checked"", false);
                               }                              
                      ");
            WriteLiteral(@"         if (controls.tagName == ""SELECT"") {
                                   var ddlValue = $.trim(getAllData[Columns[i]]);
                           $(""#divAddConfig  ."" + Columns[i]).val(ddlValue); 
                               } else {
                                   var textvalue = (getAllData[Columns[i]] == 0) ? """" : getAllData[Columns[i]];
                                   $(""#divAddConfig  ."" + Columns[i]).val(textvalue);
                                   $(""#ddlLanePosition  ."" + Columns[i]).val(getAllData[Columns[i]]);
                                   $(""#ddlPlazaDirection  ."" + Columns[i]).val(getAllData[Columns[i]]);
                                   $(""#ddlLanedirection  ."" + Columns[i]).val(getAllData[Columns[i]]);
                               }
                           }
                       }
                       $(""#ddlLaneType"").val($.trim(lanetype));
                } else {
                   
                   }                   
            },
    ");
            WriteLiteral(@"        error: function (data) {
                
            },
           });// end ajax
        localStorage.setItem(""LaneConfigOldData"", JSON.stringify(EditRow));
        $(""#btnSave"").text(""Update"");
    }
        function GetLaneConfigParameters() {
            var allData = GetData(""/Configuration/LaneConfig/GetLaneParameters"", ""{1=1}"", false);
            if (allData[0] != undefined) {
                $(""#txtTransaction"").val(allData[0].DefaultValue);
            }
    } 
     //------------------------- Expandible  division
    function myFunction(id,element, openStat = false) {
        var x = document.getElementById(id);  
        if (openStat == true) {
            x.className += "" w3-show"";
        } else {

            if (x.className.indexOf(""w3-show"") == -1) {
                x.className = x.className.replace("" w3-hide"", "" "");
                x.className += "" w3-show"";
                element.className += "" active"";
            } else {
                x.className = x.");
            WriteLiteral("className.replace(\" w3-show\", \" w3-hide\");\r\n                element.className = element.className.replace(\" active\",\" \");\r\n            }\r\n        }\r\n\r\n    }\r\n</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
