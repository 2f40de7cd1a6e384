namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    #line 1 "/Areas/Configuration/Views/Modules/CreateModules.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ea2c961af4db3ed9a10564b5e6e82ef308c841b3", @"/Areas/Configuration/Views/Modules/CreateModules.cshtml")]
    public class Areas_Configuration_Views_Modules_CreateModules : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        var verDetail = GetVersionDetailForPage();\r\n        $(\"#txtVersion\").val(verDetail[0].Version);\r\n        GetUILayout(\"Modules\");\r\n        FormSaveMode();\r\n        // BindTwoColumn(\"ddlModuleType\", \"MTTTID,TypeID,Description\", \"MTollXperTTableType\", \"TypeID = 27 and Active=1 and isApproved=1\");\r\n        BindDDL(\"ddlModuleType\", \"master\", 27);\r\n\r\n        $(\"#ddlModuleType\").on(\"change\", function () {\r\n            var idx = ($(\"#ddlModuleType\").val()).split(\"-\");\r\n            var id = idx[0];\r\n            if (id > 0) {\r\n                BindComboData(\"ddlModules\", \"ModuleID\", \"ModuleName\", \"mmodules\", \"ModuleType = \" + id);\r\n            } else { $(\"#ddlModules\").val(0); }\r\n        });\r\n        $(\"#ddlModuleType\").on(\"change\", function () {\r\n            var idx = ($(\"#ddlModuleType\").val()).split(\"-\");\r\n            var id = idx[0];\r\n            if (id > 0) {\r\n                BindComboData(\"ddlOrder\", \"ModuleID\", \"ModuleOrder\", \"mmodules\", \"ModuleType = \" + id);\r\n            } else { $(\"#ddlOrder\").val(0); }\r\n        });\r\n\r\n        $");
            WriteLiteral(@"(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateModules(2);
                } else {
                    SaveUpdateModules(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtModuleName"").keypress(function (event) {
            validName(""txtModuleName"", ""Only characters allowed"", event);
        });
        $(""#txtDescription"").keypress(function (event) {
            validName(""txtDescription"", ""Only characters allowed"", event);
        });
        $(""#txtVersion"").keypress(function (event) {
            validNum(""txtVersion"", ""Only numeric values are allowed except ."", event);
        });
        $(""#txtModuleOrder"").keypress(function (event) {
            validNumber(""txtModuleOrder"", ""Only numeric values are allowed"", event);
");
            WriteLiteral(@"        });
        $(""#txtVersion"").blur(function (event) {
            VersionValidate(""txtVersion"", ""Version can not be less than previous version"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveModulesLayout();
            GetUILayout(""Modules"");
        });

        //for image icon show on UI
        $(""#txtImagesName"").keyup(function () {
            var numb = """";
            var str = $(""#txtImagesName"").val();
            numb = $(""#moduleLogo"").attr(""class"", ""fa "" + str);
            $(""#moduleLogo"").val(numb);
        });

        //$(""#formActionButton"").click(function () {
        //    $(""#divModulesDtl"").hide();
        //    $(""#getModules"").hide();
        //});

        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlModuleType"").on('change', function () {
            $(""#ddlModules option[value='0']"").remove();
            var");
            WriteLiteral(@" ddlValue = $(""#ddlModuleType"").val();
            if (ddlValue != ""0"") {
                $(""#getModules"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getModules"").hide();
                $(""#divModulesDtl"").hide();
            }
        });

        $(""#getModules"").click(function () {
            $(""#divModulesDtl"").show();
        });
        // -----------------------end----------------------------


        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlModuleType"").on('change', function () {
            $(""#ddlOrder option[value='0']"").remove();
            var ddlValue = $(""#ddlModuleType"").val();
            if (ddlValue != ""0"") {
                $(""#txtModuleOrder"").css(""width"", ""212px"");
                $(""#getOrder"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getOrder"").hide();
                $(""#divOrderDtl"").hide();
                $(""#txtModuleOrder"")");
            WriteLiteral(@".css(""width"", ""220px"");
            }
        });

        $(""#getOrder"").click(function () {
            $(""#divOrderDtl"").show();
        });
        // -----------------------end----------------------------

    });

    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divModulesDtl"").hide(400).animate({
                    duration: 1200
                });
                $(""#divOrderDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ModulesForm2""");
            BeginWriteAttribute("class", " class=\"", 4950, "\"", 4958, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Modules</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/Modules"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!--------------------------------");
            WriteLiteral(@"-------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ModulesForm""");
            BeginWriteAttribute("class", " class=\"", 6271, "\"", 6279, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ModulesMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ModuleType"">
                                <div class=""w3-col s4"">
                                    <label>Module Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ModuleType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlModuleType"">
                                        <option>-SELECT-</option>
                                    </select>
                        ");
            WriteLiteral(@"        </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ModuleName"">
                                <div class=""w3-col s4"">
                                    <label>Module Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ModuleName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtModuleName"" maxlength=""100"" required style=""width:212px;"" />
                                    <i id=""getModules"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected Modules list"">
                                        <span class");
            WriteLiteral(@"=""fa fa-eye""></span>
                                    </i>
                                    <div id=""divModulesDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>Modules Name</label>
                                        <select id=""ddlModules"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Descr");
            WriteLiteral(@"iption</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""100"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ModuleOrder"">
                                <div class=""w3-col s4"">
                                    <label>Module Order</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ModuleOrder"" onclick=""ShowModel(this)""></span>
                                </div>");
            WriteLiteral(@"
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtModuleOrder"" maxlength=""2"" />
                                    <i id=""getOrder"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view Modules Order"">
                                        <span class=""fa fa-eye""></span>
                                    </i>
                                    <div id=""divOrderDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>Modules Order</label>
                                        <select id=""ddlOrder"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
              ");
            WriteLiteral(@"      </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Version"">
                                <div class=""w3-col s4"">
                                    <label>Version</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Version"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVersion"" maxlength=""15"" required style=""width:212px;"" />
                                    <i class=""fa fa-info-circle"" title=""Version must be updated on all modules"" onclick=""Message('Version must be updated on all modules','warning',4000)""></i>
                                </div>
                            </div>
                        </div>
         ");
            WriteLiteral(@"           </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere VersionRemark"">
                                <div class=""w3-col s4"">
                                    <label>Version Update Remark</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""VersionRemark"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVersionRemark"" maxlength=""200"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-ro");
            WriteLiteral(@"w"">
                        <div class=""drophere"">
                            <div class=""draghere ImagesName"">
                                <div class=""w3-col s4"">
                                    <label>Image Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ImagesName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtImagesName"" maxlength=""100"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                Image Icon
                                <div style=""border:ridge 1px;height:100px; width:140px;position:relative");
            WriteLiteral(@";z-index:999;left:120px;top:-10px;"">
                                    <i id=""moduleLogo"" style=""height:100px; font-size:90px; width:140px;top:0px;left:0px;position:relative""></i>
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
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                             ");
            WriteLiteral(@"   <div class=""w3-col s8"">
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
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
        ");
            WriteLiteral(@"            <div class=""w3-col s4"">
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
    function SaveModulesLayout() {
        var HtmlData = $(""#ModulesForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ModulesForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").cs");
            WriteLiteral(@"s({ ""border"": ""1px solid #888"" });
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
        if (status == true) status = RequiredDropdown(""ddlModuleType"", ""Module type required"");
        if (status == true) status = RequiredValue(""txtModuleName"", ""Module name required"");
        if (status == true) status = RequiredValue(""txtVersion"", ""Version required"");
        if (status == true) status = ValidateNotOnlySplChar(""txtVersion"", ""Version not allowed only dot."");
        //if (status == true) sta");
            WriteLiteral(@"tus = VersionValidate(""txtVersion"", ""Version can not be less than previous version"");
        if (status == true) status = RequiredValue(""txtVersionRemark"", ""Version update remark required"");

        if (status == true) {
            var order = $(""#txtModuleOrder"").val();
            if ($(""#txtModuleOrder"").val() != """") {
                if (order == 0) {
                    Message(""Module order can not be 0"", ""Alert"");
                    $(""#txtModuleOrder"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        return status;
    }

    function EscapeQuotedValue(value) {
        return String(value).replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"");
    }

    function SaveUpdateModules(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var moduleId = $(""#txtStatus"").val();
        var moduleName = $(""#txtModuleName"").val().replace(/\s+/g, ' ').trim();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var moduleOrd");
            WriteLiteral(@"er = ($(""#txtModuleOrder"").val() == """") ? 0 : $(""#txtModuleOrder"").val().replace(/\s+/g, ' ').trim();
        var moduleType = ($(""#ddlModuleType"").val()).split(""-"");
        var version = $(""#txtVersion"").val();
        var versionRemark = $(""#txtVersionRemark"").val();
        var imageName = ($(""#txtImagesName"").val() == """") ? ""NULL"" : $(""#txtImagesName"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'ModuleName':'"" + EscapeQuotedValue(moduleName) + ""','Active':'"" + status + ""','Description':'"" + EscapeQuotedValue(description) + ""','ModuleOrder':'"" + EscapeQuotedValue(moduleOrder) + ""', 'ModuleType':'"" + moduleType[0] + ""' ,'Version':'"" + EscapeQuotedValue(version) + ""','VersionUpdateRemark':'"" + EscapeQuotedValue(versionRemark) + ""','ImagesName':'"" + EscapeQuotedValue(imageName) + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).ModuleOrder != undefined) {
                    if");
            WriteLiteral(@" (JSON.parse(localStorage.item).ModuleOrder == moduleOrder) { checkDupli = false }
                }
                jsonData = ""{'ModuleName':'"" + EscapeQuotedValue(moduleName) + ""','Description':'"" + EscapeQuotedValue(description) + ""','ModuleOrder':'"" + EscapeQuotedValue(moduleOrder) + ""', 'ModuleType':'"" + moduleType[0] + ""' ,'Active':'"" + status + ""','Version':'"" + EscapeQuotedValue(version) + ""','VersionUpdateRemark':'"" + EscapeQuotedValue(versionRemark) + ""','ImagesName':'"" + EscapeQuotedValue(imageName) + ""','ID':"" + moduleId + ""}""; break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/Modules/SaveUpdateModules"", checkDupli, false, false);
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindTwoColumn(""ddlModuleType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 27"");
        localStorage.item = JSON.stringify({ ""ModuleName"": editRow.ModuleN");
            WriteLiteral(@"ame, ""ModuleOrder"": editRow.ModuleOrder });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is ModuleID
        $(""#txtModuleName"").val($.trim(editRow.ModuleName));
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtModuleOrder"").val($.trim(editRow.ModuleOrder));
        $(""#ddlModuleType"").val($.trim(editRow.ModuleType) + ""-27"");
        $(""#txtVersion"").val($.trim(editRow.Version));
        $(""#txtVersionRemark"").val($.trim(editRow.VersionUpdateRemark));
        $(""#moduleLogo"").attr(""class"", ""fa "" + $.trim(editRow.ImagesName));  //For Image Icon show
        (editRow.ImagesName == ""NULL"") ? $(""#txtImagesName"").val() : $(""#txtImagesName"").val($.trim(editRow.ImagesName));  //For Image text
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Modules</strong>"");
        GetCurrent");
            WriteLiteral(@"PageNameEdit();
    }

</script>

<style>

    #divModulesDtl {
        margin-top: -32px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 956px;
        border-width: 3px;
    }

    #divModulesDtl {
        animation-direction: reverse;
    }

    #divModulesDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 100;
    }

        /* width */
        #divModulesDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divModulesDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
        }

        /* Handle */
        #divModulesDtl ::-webkit-scrollbar-thumb {
");
            WriteLiteral(@"            background: black;
            border-radius: 8px;
        }

    #divOrderDtl {
        margin-top: -32px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 592px;
        border-width: 3px;
    }

    #divOrderDtl {
        animation-direction: reverse;
    }

    #divOrderDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 1000;
    }

        /* width */
        #divOrderDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divOrderDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
        }

        /* Handle */
        #divOrderDtl ::-webkit-sc");
            WriteLiteral("rollbar-thumb {\r\n            background: black;\r\n            border-radius: 8px;\r\n        }\r\n</style>");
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
        public IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
