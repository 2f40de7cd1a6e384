#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6fcd19277c43aa36333dfef490f589151b9b25e5", @"/Areas/Configuration/Views/OSIntegLaneConfig/_AddIntegLane.cshtml")]
    public class Areas_Configuration_Views_OSIntegLaneConfig__AddIntegLane : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        #pragma warning restore 0169
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Rallelor Information System LLP
        Name of the page			    : _AddIntegLane.cshtml   
        Description of the page 	    : 
        Created By					    : Alex Writer
        Page                            :
------------------------------------------------------------------------------------------------->

<style>
#divTabDetail table tr td { width: 10%; padding: 3px 0px; }
#divTabDetail table tr td input[type=checkbox], input[type=radio] { transform: scale3d(1.4, 1.4,1.4);  }
#divTabDetail table tr:first-child { background-color: var(--q-sidebar);    }
table {border: none !important;margin-top: 10px;width: 100%;border-collapse: collapse;border-left: none;border-right: none;background-color: transparent;color: #FFF;text-align: left;width: 100%;    }
table tr {    border-bottom: solid 0.5px grey;}
table tr:hover {background-color: var(--q-sidebar); cursor:");
            WriteLiteral(@" pointer;}
table tr th {margin-bottom: 5px;}
table tr td input[type=text], input[type=password] {width: 100px;height: 20px;}
.accordion {margin-top: 10px;background-color: #eee;background-color: transparent;cursor: pointer;padding: 5px 10px;width: 100%;border: none;text-align: left;outline: none;font-size: 15px;transition: 0.4s;    }
/*.active, .accordion:hover { background-color: #cca;  }*/
.panel {padding: 5px 0px;display: none;background-color: transparent;overflow: hidden;color: white;   }
.checked {   color: green;    }
.collapsible {background-color: #777;color: white;cursor: pointer;width: 90%;border: none;text-align: left;outline: none;font-size: 14px; }
#ddlClasslist button {  background-color: transparent;}
 .active, .collapsible:hover { background-color: #555;}
 .content {margin-top: 10px;width: auto;padding: 0px 5px;max-height: 0;overflow: hidden;transition: max-height 0.5s ease-out;background-color: #f1f1f1;border-radius: 5px;color: #000;   }
.content label {width: auto;  margin-right:");
            WriteLiteral(@" 0px;  }
.content input[type=checkbox] {margin: 10px 8px;padding: 0px 5px;transform: scale3d(1.4,1.4,1.4);cursor: pointer;        }
.hide-password { display: none;}
#divHO {position:absolute !important; left:50% !important;}
</style>
<script type=""text/javascript"">
</script>
<div class=""showLaneDetail w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:50%;top:106px; display:none;"">
    <span id=""lblPlazaName""></span>&emsp;<span id=""lblLaneDetails""></span>&emsp;<span id=""lblLaneIP""></span>&emsp;<span id=""lblLaneType""></span>
</div>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form method=""post"" id=""frmAddConfig4""");
            BeginWriteAttribute("class", " class=\"", 2782, "\"", 2790, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong></strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <!--   <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit btnEditUI fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label> -->
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/OSIntegLaneConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents             ----------------------------->
<div id=""showUIModal""></div>
<!-------------------------------------------------------- -->
<div ");
            WriteLiteral(@"class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <br/>
        <form method=""post"" id=""frmAddConfig3"" ng-app=""uigridApp"">
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>OSI Lane ID</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtOsilaneid"" maxlength=""50"" onkeypress=""validNumber('txtOsilaneid', 'O");
            WriteLiteral(@"nly numeric allowed',this)"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
         ");
            WriteLiteral(@"                       <div class=""w3-col s4"">
                                    <label>OSI Lane Direction</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit""  onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtOsilanedirection"" maxlength=""50"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere""");
            WriteLiteral(@">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Lane Status</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtOsistatus"" maxlength=""50"" required />
                                </div>
                            </div>
                        </div>
                    </div>
 ");
            WriteLiteral(@"               </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4 "">
                                    <label>Status</label>
                                </div>
                ");
            WriteLiteral(@"                <div class=""w3-col s8 "">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />&nbsp; Active
                                    <input type=""radio"" name=""status"" value=""0"" />&nbsp; InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>
            </div>
        </");
            WriteLiteral(@"form>

        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnSaveDetail"" class=""btnSaveConfigDetail""");
            BeginWriteAttribute("title", " title=\"", 10257, "\"", 10265, 0);
            EndWriteAttribute();
            WriteLiteral("><i class=\"fa fa-floppy-o\"></i>Save</button>\r\n");
#nullable restore
#line 232 "C:\Work_Empty\tms-webapp\tms-webapp\Areas\Configuration\Views\OSIntegLaneConfig\_AddIntegLane.cshtml"


#line default
#line hidden
#nullable disable
            WriteLiteral(@"                    <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                </div>
            </div>
        </div>
    </div>

</div>


<script type=""text/javascript"">
    // click on lane configuration method.
    // find operation mode 1- save mode. 2- edit mode, 0-none.
    var operationMode = 0;
    var getParametersString = """"; // get parameter detail when click confing.
    var saveparametersString = """"; // get parameter detail when clic save button.
    $(function () { }); 
    $(document).ready(function () {
        FormSaveMode();
        $(""#btnSaveDetail"").on(""click"", function () {
            if (IsValidControl()) {

            }
        });
    });

    //#region Process to validate the input controls.---->>>>>>
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOsilaneid");
            WriteLiteral(@""", ""Lane ID required"");
        if (status == true) status = RequiredValue(""txtOsilanedirection"", ""Lane direction required"");
        if (status == true) status = RequiredValue(""txtOsistatus"", ""Lane status  required"");
        if (status == true) status = validNumber(""txtOsilaneid"", ""Only numeric allowed"");      

        return status;
    }
    //#endregion

</script>");
        }
        #pragma warning restore 1998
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
