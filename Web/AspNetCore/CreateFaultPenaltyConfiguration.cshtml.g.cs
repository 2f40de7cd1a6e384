#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
    #line 1 "F:\tms-webapp\tms-webapp\Areas\FaultMonitoring\Views\FaultPenaltyConfiguration\CreateFaultPenaltyConfiguration.cshtml"
    using Microsoft.AspNetCore.Http.Extensions;

    #line default
    #line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2b760d76f96a3a755945bfa971f3e999150bec02", @"/Areas/FaultMonitoring/Views/FaultPenaltyConfiguration/CreateFaultPenaltyConfiguration.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultPenaltyConfiguration_CreateFaultPenaltyConfiguration : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
        BindDDL(""ddlFaultIncident"", ""faultincidentcategory"");
        BindDDL(""ddlPenaltyType"", ""tollxpert"", 46, true);

        $(""#ddlPenaltyType"").on(""change"", function () {

            var Typeid = $(""#ddlPenaltyType"").val();
            if (Typeid.split(""-"")[0] == 2) {
                $(""#divPercentage"").show();

            }
            else {
                $(""#divPercentage"").hide();
                $(""#txtPercentage"").val('');
                $(""#txtPercentage"").val('');

            }

            // $(""#divLaneIncidentCategory"").show();
        });

        GetUILayout(""FaultPenaltyConfiguration"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveFaultPenaltyConfigurationData();
            }
        });


        $(""#txtFrom"").keypress");
            WriteLiteral(@"(function (event) {
            validNumber(""txtFrom"", ""Only numeric values are allowed"", event);
        });
        $(""#txtTo"").keypress(function (event) {
            validNumber(""txtTo"", ""Only numeric values are allowed"", event);
        });
        $(""#txtNoOfPendingFault"").keypress(function (event) {
            validNumber(""txtNoOfPendingFault"", ""Only numeric values are allowed"", event);
        });
        $(""#txtNoOfLane"").keypress(function (event) {
            validNumber(""txtNoOfLane"", ""Only numeric values are allowed"", event);
        });
        $(""#txtDeductionPerIncident"").keypress(function (event) {
            validNumber(""txtDeductionPerIncident"", ""Only numeric values are allowed"", event);
        });
        $(""#txtPlazaMonthlyPayment"").keypress(function (event) {
            validNumber(""txtPlazaMonthlyPayment"", ""Only numeric values are allowed"", event);
        });


        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayou");
            WriteLiteral(@"t(""FaultPenaltyConfiguration"");
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FaultPenaltyConfigurationForm2""");
            BeginWriteAttribute("class", " class=\"", 2280, "\"", 2288, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fault Penalty Configuration</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/FaultMonitoring/FaultPenaltyConfiguration"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!-------------------------------------------------------");
            WriteLiteral(@"--->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""FaultPenaltyConfigurationForm""");
            BeginWriteAttribute("class", " class=\"", 3659, "\"", 3667, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""FaultPenaltyConfigurationMaster""></div>
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtId"" id=""txtId"" value=""0"" />
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere FaultIncident"">
                                <div class=""w3-col s4"">
                                    <label>Incident Category</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""FaultIncident"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    ");
            WriteLiteral(@"<select id=""ddlFaultIncident"">
                                        <option value=""0"">-select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere PenaltyType"">
                                <div class=""w3-col s4"">
                                    <label>Penalty Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PenaltyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPenaltyType"" maxlength=""45"" required />
                                </div>
");
            WriteLiteral(@"                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere PenaltyType"">
                                <div class=""w3-col s4"">
                                    <label>Penalty Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PenaltyType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s2"">
                                    <select id=""ddlPenaltyType"" style=""width:99px"">
                                        <option value=""0"">-select-</option>
                                    </select>

                                </div>

                                <div class=""w3-col s4"" id=""divPercentage"" style=""display:none"">
");
            WriteLiteral(@"                                    <input type=""text"" id=""txtPercentage"" style=""width:79px;margin-left:50px"" maxlength=""3"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere From"">
                                <div class=""w3-col s4"">
                                    <label>From Value</label>
                                    <span class=""editIcon  fa fa-edit"" id=""From"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtFrom"" maxlength=""3"" required />
                                </div>
                            </d");
            WriteLiteral(@"iv>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>To Value</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTo"" maxlength=""6"" required />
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
                                    <label> No. of Pending Fa");
            WriteLiteral(@"ult</label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input type=""text"" id=""txtNoOfPendingFault"" maxlength=""6"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>No. of Lane</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtNoOfLane"" maxlength=""6"" required />
                                </div>
                            </div>
                        </div>");
            WriteLiteral(@"

                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Deduction Per Incident</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtDeductionPerIncident"" maxlength=""6"" required />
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
                                    <label>Plaza Monthly Payment</label>
  ");
            WriteLiteral(@"                              </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPlazaMonthlyPayment"" maxlength=""6"" required />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
    ");
            WriteLiteral(@"                            </div>
                            </div>
                        </div>

                    </div>
                </div>
");
            WriteLiteral(@"            </div>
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
    function SaveFasTagLayout() {
        var HtmlData = $(""#FaultPenaltyConfigurationForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#FaultPenaltyConfigurationForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        ");
            WriteLiteral(@"$(""#btnResetUI"").slideDown();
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
        if (status == true) status = RequiredDropdown(""ddlFaultIncident"", ""Incident Category required"");
        if (status == true) status = RequiredValue(""txtPenaltyType"", ""Penalty Description required"");
        if (status == true) status = RequiredDropdow");
            WriteLiteral(@"n(""ddlPenaltyType"", ""Penalty Type required"");

        var penaltyType = $(""#ddlPenaltyType"").val().split(""-"");
        if (penaltyType[0] == 2) {
            if (status == true) status = RequiredValue(""txtPercentage"", ""Penalty Percentage required"");
        }
        return status;
    }



    function SaveFaultPenaltyConfigurationData() {
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {
            var checkDupli = true;
            var penaltyType = $(""#ddlPenaltyType"").val().split(""-"");
            var value = {
                ID: $(""#txtId"").val(),
                FIncidentID: $(""#ddlFaultIncident"").val(),
                PenaltyDescription: $(""#txtPenaltyType"").val(),
                FromValue: $(""#txtFrom"").val(),
                ToValue: $(""#txtTo"").val(),
                NoOfPendingFault: $(""#txtNoOfPendingFault"").val(),
                NoOfLane: $(""#txtNoOfLane"").val(),
                DeductionPerIncident: $(""#txtDeductionPerIncident"").val()");
            WriteLiteral(@",
                PlazaMonthlyPayment: $(""#txtPlazaMonthlyPayment"").val(),
                Active: $(""input[name='status']:checked"").val(),
                PenaltyTypeID: penaltyType[0],
                MTTTPenaltyTypeID: penaltyType[1],
                PenaltyPercentage: $(""#txtPercentage"").val()
            };
            $.ajax({
                type: 'POST',
                url: ""/FaultMonitoring/FaultPenaltyConfiguration/SaveUpdateData"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'checkDupli': checkDupli }),
                async: false,
                success: function (data) {
                    Message(data[0].Message, data[0].status, 1500);
                    if (data[0].status == ""success"") {
                        isSerialReq = 0;
                        $(""form"").trigger(""reset"");
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 ");
            WriteLiteral(@"GMT');
                        window.setTimeout(function () {
                            window.location.reload();
                        }, 5000);
                    }
                },
                error: function () {
                }
            });
        }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindDDL(""ddlPenaltyType"", ""tollxpert"", 46, true);
        BindTwoColumn(""ddlPenaltyType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 46 and Active=1 And IsApproved=1"");
        BindTwoColumn(""ddlPenaltyType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 46 and Active=1 And IsApproved=1"");
        $(""#txtId"").val($.trim(editRow.ID));
        $(""#ddlFaultIncident"").val(editRow.FIncidentID);
        $(""#txtPenaltyType"").val(editRow.PenaltyDescription);
        $(""#txtFrom"").val(editRow.FromValue);
        $(""#txtTo"").val(editRow.ToValue)");
            WriteLiteral(@";
        $(""#txtNoOfPendingFault"").val(editRow.NoOfPendingFault);
        $(""#txtNoOfLane"").val(editRow.NoOfLane);
        $(""#txtDeductionPerIncident"").val(editRow.DeductionPerIncident);
        $(""#txtPlazaMonthlyPayment"").val(editRow.PlazaMonthlyPayment);
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);

        $(""#ddlPenaltyType"").val(editRow.PenaltyTypeID + ""-"" + editRow.MTTTPenaltyTypeID);
        $(""#txtPercentage"").val(editRow.PenaltyPercentage);
        if (editRow.PenaltyTypeID == 2) {
            $(""#divPercentage"").show();
        }
        else {
            $(""#divPercentage"").hide();
        }


        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Fault Penalty Configuration</strong>"");
        GetCurrentPageNameEdit();
    }

</script>
");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
