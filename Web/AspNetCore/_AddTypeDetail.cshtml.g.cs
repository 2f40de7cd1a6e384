#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Abstractions;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "E:\1_TMS3.0\tms-webapp\tms-webapp\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "E:\1_TMS3.0\tms-webapp\tms-webapp\Areas\Admin\Views\LaneConfigType\_AddTypeDetail.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c7f990ff4c9061b41835c2b114c22f48bb314764", @"/Areas/Admin/Views/LaneConfigType/_AddTypeDetail.cshtml")]
    public class Areas_Admin_Views_LaneConfigType__AddTypeDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Company                           : Example Software Ltd\r\n      Page Name\t\t\t                : _AddTypeDetail.cshtml\r\n      Description\t                    : Add or edit new hardware and parameter  detail.\r\n      Created By\t\t\t\t\t    : Jane Doe\r\n      Page                              :\r\n  ----------------------------------------------------------------------------------------------->\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        BindDDL(\"ddlType\", \"tollxpert\", 18, true);\r\n        FormSaveMode();\r\n        ControlDisable(1);\r\n        $(\"#txtDescription\").on('keypress', function (event) { validFareName(this, \"Special characters not allowed except -\", event); });\r\n        $(\"#txtPortName\").on('keypress', function (event) { validFareName(this, \"Special characters not allowed except -\", event); });\r\n        $(\"#txtDefaultValue\").on('keypress', function (event) { valid");
            WriteLiteral("FareName(this, \"Special characters not allowed except -\", event); });\r\n        $(\"#txtDefault1Value\").on('keypress', function (event) { validFareName(this, \"Special characters not allowed except -\", event); });\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                SaveTypeDetail();\r\n            }\r\n        });\r\n\r\n        $(\"#ddlType\").on(\"change\", function () {\r\n            if ($(this).val() != \"0\") {\r\n                $(\"#ddlConfigType\").removeAttr(\"disabled\", false);\r\n                BindDDL(\"ddlConfigType\", \"hardwareconfigtype\", $(this).val().split(\"-\")[1], true, $(this).val().split(\"-\")[0]);\r\n            } else { $(\"#ddlConfigType\").attr(\"disabled\", true); ControlDisable(1); }\r\n        });\r\n        $(\"#ddlConfigType\").on(\"change\", function () {\r\n            if ($(this).val() != \"0\") {\r\n                ControlDisable(2);\r\n            } else { ControlDisable(1); }\r\n            $(\"#ddlConfigType\").removeAttr(\"disabled\", false);\r\n        });\r\n    });\r\n\r\n<");
            WriteLiteral(@"/script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneConfigTypeForm2""");
            BeginWriteAttribute("class", " class=\"", 2209, "\"", 2217, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add Config Type Detail</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"">
            <span><a href=""/Admin/LaneConfigType/TypeDetail"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>

<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""frmConfigTypeDetail""");
            BeginWriteAttribute("class", " class=\"", 3412, "\"", 3420, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneConfigTypeMaster""></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ConfigType"">
                                <div class=""w3-col s4"">
                                    <label>Config Type</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""ConfigType"" onclick=""ShowModel(this)""></span>
        ");
            WriteLiteral(@"                        </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlType"">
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
                            <div class=""draghere"">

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
                    <div class=""w3-row"">
");
            WriteLiteral(@"                        <div class=""drophere"">
                            <div class=""draghere ConfigType"">
                                <div class=""w3-col s4"">
                                    <label>Hardware Type</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""ConfigType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlConfigType"">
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
                            <div class=""draghere"">
                                <div class=""w3-col s4 description"">
                                    <label>Description</label><span style=""color:red;""></span>
                            ");
            WriteLiteral(@"        <span class=""editIcon  fa fa-edit"" id=""description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""100"" required />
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
            <hr class=""line"" />

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4 portname"">
                                    <label>Default Value</label><span sty");
            WriteLiteral(@"le=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""portname"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPortName"" maxlength=""20"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere lblDefault"">
                                <div class=""w3-col s4"">
                                    <label>Default Watermark</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblDefault"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDefaultWatermark"" maxlength=""20"" />
           ");
            WriteLiteral(@"                     </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere lblDefaultValue"">
                                <div class=""w3-col s4"">
                                    <label>Is Default Enabled</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblDefaultValue"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkDefaultEnable"" maxlength=""20"" checked=""checked"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div clas");
            WriteLiteral(@"s=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4 lblDefaultValue1"">
                                    <label>Default Value1</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""lblDefaultValue1"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDefault1Value"" maxlength=""20"" />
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
                                    <label>Default1 Watermark</label><span style=""color:red;""></span>
                                    <span class=""e");
            WriteLiteral(@"ditIcon  fa fa-edit"" id=""portname"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDefault1Watermark"" maxlength=""20"" required />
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
                                    <label>Is Default1 Enabled</label><span style=""color:red;""></span>
                                    <span class=""editIcon  fa fa-edit"" id=""portname"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""checkbox"" id=""chkDefault1Enable"" checked=""checked"" />
                                </div>
                            </div>
                        </div>
 ");
            WriteLiteral(@"                   </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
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
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""drag");
            WriteLiteral(@"here""></div>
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
    function ControlDisable(mode = 1) {
        // enable or disabled ui controls.
        // mode 1- disable control, mode 2- enable control.
        if (mode == 1) {
            $(""#ddlConfigType"").attr(""disabled"", true); $(""#txtDescription"").attr(""disabled"", true); $(""#txtPortName"").attr(""disabled"", true); $(""#txtDefaultValue"").attr(""disabled"", true); $(""#ddlConfigType"").val(0);
            $(""#txtDefaultWatermark"").attr(""disabled"", true); $(""#txtDefault1Watermark"").attr(""disabled"", true); $(""#txtDefault1Value"").attr(""disabled"", true);
        } else {
            $(""#ddlConfigType"").removeAttr(""disabled""); $(""#txtDescription"").removeAttr(""di");
            WriteLiteral(@"sabled""); $(""#txtPortName"").removeAttr(""disabled""); $(""#txtDefaultValue"").removeAttr(""disabled"");
            $(""#txtDefaultWatermark"").removeAttr(""disabled""); $(""#txtDefault1Watermark"").removeAttr(""disabled""); $(""#txtDefault1Value"").removeAttr(""disabled"");
        }
    }
    function IsValidControl() {
        var status = true;
        if (status == true) { if ($(""#txtStatus"").val() == 0) status = RequiredDropdown(""ddlType"", ""Configuration type required""); }
        if (status == true) status = RequiredDropdown(""ddlConfigType"", ""Hardware type required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        return status;
    }

    function SaveTypeDetail() {
        try {
            var checkDupli = true;
            var txtId = $(""#txtStatus"").val();
            var configType = ($(""#ddlConfigType"").val()).split(""-"");
            var descript = $(""#txtDescription"").val();
            var portName = $(""#txtPortName"").val();
            v");
            WriteLiteral(@"ar baudRate = $(""#txtDefault1Value"").val();   // txtDefault1Value
            var defaultWatermark = $(""#txtDefaultWatermark"").val(); var default1Watermark = $(""#txtDefault1Watermark"").val();
            var checkDefault = ($(""#chkDefaultEnable"")[0].checked == true) ? 1 : 0; var checkDefault1 = ($(""#chkDefault1Enable"")[0].checked == true) ? 1 : 0;
            var status = $(""input[name='status']:checked"").val();
            var esc = function (v) { return String(v).replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'""); };
            var typeDetail = ""{'ID':'"" + txtId + ""','LaneConfigID':"" + configType[0] + "",'ConfigType':'"" + configType[1] + ""','Description':'"" + esc(descript) + ""','DefaultValue':'"" + esc(portName) + ""','DefaultValue1':'"" + esc(baudRate) + ""','IsDefault1Enable':'"" + checkDefault + ""','IsDefault2Enable':'"" + checkDefault1 + ""','Default1PlaceHolder':'"" + esc(defaultWatermark) + ""','Default2PlaceHolder':'"" + esc(default1Watermark) + ""','Active':"" + status + ""}"";
            if (txtId > 0) {
                if (JSON.parse(localStorage.item).HardwareName != undefined) {
                    if (JSON.parse(localStorage.item).");
            WriteLiteral(@"HardwareName.toUpperCase().trim() == descript.toUpperCase().trim()) { checkDupli = false }
                }
            } else { checkDupli = false; }
            var result = SaveUpdateData(typeDetail, 1, ""/Admin/LaneConfigType/SaveConfigTypeDetail"", checkDupli);
            if (result == ""success"") { FormSaveMode(); ControlDisable(1); $(""#txtStatus"").val(0); $(""#ddlType"").removeAttr(""disabled""); $(""#ddlType"").val(0); $(""#ddlConfigType"").val(0); }
        } catch (e) {
            Message(""Could not send to server"", """");
        }
    }

    function DisplayEditData(editRow) {
        try {

            localStorage.item = """";
            localStorage.item = JSON.stringify({ ""HardwareName"": editRow.Description });
            $(""#ddlType"").attr(""disabled"", true);
            ControlDisable(2)
            
            BindDDL(""ddlType"", ""laneconfigtype"");            
            BindDDL(""ddlConfigType"", ""hardwareconfigtype"");
            $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is ");
            WriteLiteral(@"LaneConfigID
            var configType = $.trim(editRow.LaneConfigID + ""-"" + editRow.ConfigType);
            $(""#ddlType"").val($.trim(editRow.ConfigType + ""-"" + editRow.ConfigType));
            $(""#ddlConfigType"").val(configType);
            $(""#txtDescription"").val($.trim(editRow.Description));
            $(""#txtPortName"").val($.trim(editRow.DefaultValue));
            $(""#txtDefault1Value"").val($.trim(editRow.DefaultValue1));
            $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
            $(""#txtDefaultWatermark"").val(editRow.Default1PlaceHolder); $(""#txtDefault1Watermark"").val(editRow.Default2PlaceHolder);
            $(""#chkDefaultEnable"")[0].checked = editRow.IsDefault1Enable; $(""#chkDefault1Enable"")[0].checked = editRow.IsDefault2Enable;
            $("".btnSave"").text(""Update"");
            $(""#btnBack"").show();
            $(""#btnCancelForm"").hide();
            GetCurrentPageNameEdit();
            //$("".HeadTitle"").html(""<strong>Edit config ");
            WriteLiteral("type detail</strong>\");\r\n        } catch (e) {\r\n            Message(\"Could not display record on form\", \"\");\r\n        }\r\n\r\n    }\r\n</script>");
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
