namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f48b21859f3078656c3c17ee062bb8799ef00b9e", @"/Areas/Configuration/Views/LanePenaltyConfig/CreateLanePenaltyConfig.cshtml")]
    public class Areas_Configuration_Views_LanePenaltyConfig_CreateLanePenaltyConfig : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""LanePenaltyConfig"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateLanePenalty(2);
                } else {
                    SaveUpdateLanePenalty(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtFromRange"").keypress(function (event) {
            validNumber(""txtFromRange"", ""Only numeric values are allowed"", event);
        });
        $(""#txtToRange"").keypress(function (event) {
            validNumber(""txtToRange"", ""Only numeric values are allowed"", event);
        });
        $(""#txtPenaltyPercentage"").keypress(function (event) {
            validNumber(""txtPenaltyPercentage"", ""Only numeric values are allowed"", event);
        });
        $(""#txtDescription"").keypress(function (event) {
            ValidateWimDesc(""txtDescription"", ""Special character not allowed except %+"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            Save");
            WriteLiteral(@"LanePenaltyLayout();
            GetUILayout(""LanePenaltyConfig"");
        });

    });



    //Added by Sam Carter
    //validation added for Descriptions where alphanumeric allow and only +% Special character allow
    function ValidateWimDesc(elementName, errMessage, event) {
        var inputValue = event.which;
        if (!(inputValue > 47 && inputValue < 58) && !(inputValue > 64 && inputValue < 91) && !(inputValue > 96 && inputValue < 123) && (inputValue != 32) && (inputValue != 37) && (inputValue != 43)) {
            event.preventDefault();
            Message(errMessage, '', 2000);
            $(""#"" + elementName).focus();
        }
    }

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form ");
            WriteLiteral(@"action=""/"" method=""post"" id=""LanePenaltyConfigForm2""");
            BeginWriteAttribute("class", " class=\"", 2100, "\"", 2108, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Lane HD Down Penalty</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LanePenaltyConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""sho");
            WriteLiteral(@"wUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""LanePenaltyConfigForm""");
            BeginWriteAttribute("class", " class=\"", 3454, "\"", 3462, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LanePenaltyConfigMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PenaltyType"">
                                <div class=""w3-col s4"">
                                    <label>Penalty Type</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PenaltyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPenaltyType"">
                                        <option value=""0"">-SELECT-</option>
                                        <option value=""1"">Critical</option>
                                        <option value=""2"">Non-Critical</option>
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
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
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
                            <div class=""draghere FromRange"">
                                <div class=""w3-col s4"">
                                    <label>From  Range</label>
                                    <span class=""editIcon  fa fa-edit"" id=""FromRange"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFromRange"" maxlength=""5"" />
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
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ToRange"">
                                <div class=""w3-col s4"">
                                    <label>To Range</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ToRange"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtToRange"" maxlength=""5"" />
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
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PenaltyPercentage"">
                                <div class=""w3-col s4"">
                                    <label>Penalty Percentage</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PenaltyPercentage"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPenaltyPercentage"" maxlength=""2"" />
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
                            <div class=""draghere""></div>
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
    function SaveLanePenaltyLayout() {
        var HtmlData = $(""#LanePenaltyConfigForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LanePenaltyConfigForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        return status;
    }

    function SaveUpdateLanePenalty(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var configId = $(""#txtStatus"").val();
        var description = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var jsonDescription = description.replace(/\\/g, ""\\\\"").replace(/'/g, ""\\'"");
        var penaltytype = ($(""#ddlPenaltyType"").val() == ""-Select-"") ? ""0"" : $(""#ddlPenaltyType"").val();
        var fromRange = ($(""#txtFromRange"").val() == """") ? ""0"" : $(""#txtFromRange"").val();
        var toRange = ($(""#txtToRange"").val() == """") ? ""0"" : $(""#txtToRange"").val();
        var penaltyPerc = ($(""#txtPenaltyPercentage"").val() == """") ? ""0"" : $(""#txtPenaltyPercentage"").val();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1: { jsonData = ""{'Description':'"" + jsonDescription + ""','PenaltyType':'"" + penaltytype + ""','FromRange':'"" + fromRange + ""','ToRange':'"" + toRange + ""','PenaltyPercentage':'"" + penaltyPerc + ""','Active':'"" + status + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == description.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'Description':'"" + jsonDescription + ""','PenaltyType':'"" + penaltytype + ""','FromRange':'"" + fromRange + ""','ToRange':'"" + toRange + ""','PenaltyPercentage':'"" + penaltyPerc + ""','Active':'"" + status + ""','ID':"" + configId + ""}"";
                oldLanePenaltyConfigData = localStorage.getItem('LanePenaltyConfigOldData');
                break;
   ");
            WriteLiteral(@"         }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Configuration/LanePenaltyConfig/SaveUpdateLanePenalty"", checkDupli, false, false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldLanePenaltyConfigData, configId); localStorage.removeItem('LanePenaltyConfigOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is MIAFRTypedID
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#ddlPenaltyType"").val($.trim(editRow.PenaltyType));
        $(""#txtFromRange"").val($.trim(editRow.FromRange));
        $(""#txtToRange"").val($.trim(editRow.ToRange));
        $(""#txtPenaltyPercentage"").val($.trim(editRow.PenaltyPercentag");
            WriteLiteral(@"e));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane HD Down Penalty</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""LanePenaltyConfigOldData"", JSON.stringify(editRow));
    }
</script>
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
