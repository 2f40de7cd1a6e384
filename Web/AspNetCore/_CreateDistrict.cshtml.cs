#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"a87cdd92d38c1f25aea02bd999969778fd4727b8", @"/Areas/Admin/Views/District/_CreateDistrict.cshtml")]
    public class Areas_Admin_Views_District__CreateDistrict : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
        GetUILayout(""District"");
        FormSaveMode();
        BindDDL(""ddlStateName"", ""State"");

        $(""#ddlStateName"").on(""change"", function () {
            var id = $(""#ddlStateName"").val();
            if (id > 0) {
                BindDDL(""ddlDistrictName"", ""district"", id, true);
            } else { $(""#ddlDistrictName""); $(""#ddlDistrictName"").val(0); }
        });

        $("".btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var status = $(""#txtStatus"").val();
                if (status != ""0"" || status != 0) { SaveDistrictData(2); }
                else { SaveDistrictData(1); }
            }
            //DefaultStatus();
        });

        $(""#btnUpdateUI"").click(function () {
            SaveStateLayout();
        });

        $(""#txtDistrictName"").on(""keypress"", function (event) { validName(""txtDistrictName"", ""Only c");
            WriteLiteral("haracters allowed\", event); });\r\n        $(\"#txtShortName\").on(\"keypress\", function (event) { validName(\"txtShortName\", \"Only characters allowed\", event); });\r\n\r\n        // ----Show/hide the Label text according the Dropdown selected text.--------------\r\n        $(\"#ddlStateName\").on(\'change\', function () {\r\n            $(\"#ddlDistrictName option[value=\'0\']\").remove();\r\n            var ddlValue = $(\"#ddlStateName\").val();\r\n            if (ddlValue != \"0\") {\r\n                $(\"#txtDistrictName\").css(\"width\", \"212px\");\r\n                $(\"#getDistrict\").show();\r\n            }\r\n            if (ddlValue == \"0\") {\r\n                $(\"#getDistrict\").hide();\r\n                $(\"#divDistrictDtl\").hide();\r\n                $(\"#txtDistrictName\").css(\"width\", \"220px\");\r\n            }\r\n        });\r\n\r\n        $(\"#getDistrict\").click(function () {\r\n            $(\"#divDistrictDtl\").show();\r\n        });\r\n        // -----------------------end----------------------------\r\n\r\n    \r\n\r\n    });\r\n\r\n    //----------------for close th");
            WriteLiteral(@"e Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divDistrictDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });


</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""DistrictForm2""");
            BeginWriteAttribute("class", " class=\"", 2525, "\"", 2533, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong> Add New </strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/District\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents  may use             ---------------->\r\n<div id=\"showUIModal\"></div>\r\n<!------------------------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-");
            WriteLiteral("4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 3758, "\"", 3775, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 3776, "\"", 3789, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"DistrictForm\"");
            BeginWriteAttribute("class", " class=\"", 3808, "\"", 3816, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""DistrictMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere stateName"">
                                <div class=""w3-col s4"">
                                    <label>State Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""stateName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlStateName"">
                                        <option value=""0"">-select-</option>
                                        <option value=""1"">INDIA");
            WriteLiteral(@"</option>
                                    </select>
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

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere distName"">
                                <div class");
            WriteLiteral(@"=""w3-col s4"">
                                    <label>District Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""distName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtDistrictName"" maxlength=""50"" required />
                                    <i id=""getDistrict"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected state district list"">
                                        <span class=""fa fa-eye""></span>
                                    </i>
                                    <div id=""divDistrictDtl"" class=""InformationWindow"" style=""display:none"">
                                        <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                        <label>District Name</label>
              ");
            WriteLiteral(@"                          <select id=""ddlDistrictName"" style="" overflow-y:scroll;"" size=""3"">
                                        </select>
                                    </div>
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

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                      ");
            WriteLiteral(@"  <div class=""drophere"">
                            <div class=""draghere shortName"">
                                <div class=""w3-col s4"">
                                    <label>Short Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""shortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortName"" maxlength=""10"" required />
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
     ");
            WriteLiteral(@"               <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"" id=""Class"">
                                <div class=""w3-col s4 "">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
            ");
            WriteLiteral(@"    </div>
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
                    <div class=""w3-col s4 "">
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

    function SaveStateLa");
            WriteLiteral(@"yout() {
        var htmlData = $(""#DistrictForm"").html();
        htmlData = htmlData.replace(/""/g, ""~"");
        htmlData = htmlData.replace(/</g, ""("");
        htmlData = htmlData.replace(/>/g, "")"");
        var jsonData = htmlData;
        SaveUILayout(jsonData, ""Distict"", 3);
    }
    $(""#DistrictForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#DistrictForm2"").on('click', '#btnEditUI', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.Country > .w3-col > .drophere').each(function () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"", ""block"");
            }
        });
 ");
            WriteLiteral(@"       $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlStateName"", ""State name  required"");
        if (status == true) status = RequiredValue(""txtDistrictName"", ""District name required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtDistrictName"", ""District name cannot contain only spaces."");//added 27-08-2024
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");
        if (status == true) status = ShortNameValidate(""txtDistrictName"", ""txtShortName"", ""Short name should be less than or equal to district name"");

        if (status == true) status = RequiredValueCheckWhiteSpace(""txtShortName"", ""Short name cannot contain only spaces."");//added 27-08-2024

        return status;
    }
    function SaveDistrictData(operationType) {
  ");
            WriteLiteral(@"      var status;
        var jsonData = """";
        var checkDupli = true;
        var distId = $(""#txtStatus"").val();
        var stateId = $(""#ddlStateName"").val();
        var stateName = $(""#txtDistrictName"").val().replace(/\s+/g, ' ').trim();
        var shortName = $(""#txtShortName"").val().replace(/\s+/g, ' ').trim();
        var status = $(""input[name='status']:checked"").val();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
        switch (operationType) {
            case 1: { jsonData = ""{'ID':"" + distId + "",'StateID':"" + stateId + "",'DistrictName':'"" + esc(stateName) + ""','ShortName':'"" + esc(shortName) + ""','Active':"" + status + "" }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).StateID != undefined && JSON.parse(localStorage.item).DistrictName != undefined) {
                    if (JSON.parse(localStorage.item).StateID == stateId && JSON.parse(localStorage.item).DistrictName.toUpperCase().trim() == stateName.toUpperCase().trim()) { checkDupli = false }
                }                
                ");
            WriteLiteral(@"jsonData = ""{'DistrictName':'"" + esc(stateName) + ""','ShortName':'"" + esc(shortName) + ""','Active':"" + status + "",'StateID':"" + stateId + "",'ID':"" + distId + ""}"";
                olddistrictData = localStorage.getItem('districtOldData');
                break;
            }

        }
        var isSuccess = SaveUpdateData(jsonData, operationType, ""/Admin/District/SaveUpdateDistrict"", checkDupli, false, false);
        if (isSuccess == ""success"" && operationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", olddistrictData, distId); localStorage.removeItem('districtOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); TextBoxFocus();
        }
    }
    //Bind ui controls with editable data.
    function DisplayEditData(editRow) {      
        $("".HeadTitle"").html(""<strong>Edit "" + localStorage.getItem(""currentOpenPageName"") + ""</strong>"");
        BindDDL(""ddlStateName"", ""State"");
        localStorage.item = JSON.stringify({ ""DistID"": editRow");
            WriteLiteral(@".ID, ""StateID"": editRow.StateID, ""DistrictName"": editRow.DistrictName });
        $(""#txtStatus"").val($.trim(editRow.ID));
        $(""#ddlStateName"").val(editRow.StateID);
        $(""#txtDistrictName"").val($.trim(editRow.DistrictName));
        $(""#txtShortName"").val($.trim(editRow.ShortName));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnCancelForm"").hide();
        $(""#btnBack"").show();        
        GetCurrentPageNameEdit();
        localStorage.setItem(""districtOldData"", JSON.stringify(editRow));

    }

</script>

<style>

    #divDistrictDtl {
        margin-top: -94px; padding: 15px; padding-top: 18px;
        padding-right: 10px;  border: 0px groove #3c6f82; box-shadow: 0px 0px 0px 0px var(--q-green);  border-radius: 0px 20px 0px 20px;   left: 630px; border-width: 3px; }

    #divDistrictDtl { animation-direction: reverse;}
    #divDistrictDtl { background: linear-gradient(60deg,#0");
            WriteLiteral(@"00000,#080000,#100000,#000000,#080000,#100000,#000000);
    min-height: 120px;width: 20%; position: absolute; z-index: 100; }

    /* width */
    #divDistrictDtl ::-webkit-scrollbar { width: 15px; }
    /* Track */
    #divDistrictDtl ::-webkit-scrollbar-track {
        box-shadow: inset 0 0 5px #e0d011;
        border-radius: 8px;
    }
    /* Handle */
    #divDistrictDtl ::-webkit-scrollbar-thumb { background: black; border-radius: 8px; }
</style>

");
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
