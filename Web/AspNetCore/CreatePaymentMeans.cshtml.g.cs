#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "..\..\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3bd68eb481d7c8e57e4b07ea5a8e28d8f6b55fc3", @"/Areas/Admin/Views/PaymentMeans/CreatePaymentMeans.cshtml")]
    public class Areas_Admin_Views_PaymentMeans_CreatePaymentMeans : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 2 "..\..\Areas\Admin\Views\PaymentMeans\CreatePaymentMeans.cshtml"
  
    ViewData["Title"] = "Create";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            BeginContext(62, 8909, true);
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""PaymentMeans"");
        FormSaveMode();
        BindDDL(""ddlPaymentMethod"", ""paymentmethod"");

        if (");
            EndContext();
            BeginContext(8972, 50, false);
#line 14 "..\..\Areas\Admin\Views\PaymentMeans\CreatePaymentMeans.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            EndContext();
            BeginContext(9023, 316, true);
            WriteLiteral(@"== 1) {
            BindDDL(""ddlProjectType"", ""tollxpert"", 5, true, 1);
        }
        else  if (");
            EndContext();
            BeginContext(9340, 50, false);
#line 17 "..\..\Areas\Admin\Views\PaymentMeans\CreatePaymentMeans.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            EndContext();
            BeginContext(9391, 2402, true);
            WriteLiteral(@"== 2) {
            BindDDL(""ddlProjectType"", ""tollxpert"", 5, true, 2);
        }

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SavePaymentMeansData(2);
                } else {
                    SavePaymentMeansData(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtPaymentMeans"").keypress(function (event) {
            validName(""txtPaymentMeans"", ""Only characters allowed"", event);
        });
        $(""#txtShortName"").keypress(function (event) {
            validName(""txtShortName"", ""Only characters allowed"", event);
        });
        $(""#txtvalidateMopIn"").keypress(function (e) {
            validNum(""txtvalidateMopIn"", ""Only numeric values are allowed"", e);
        });
        $(""#txtvalidateMopOut"").keypress(function (e) {
            validNum(""txtvalidateMopOut");
            WriteLiteral(@""", ""Only numeric values are allowed"", e);
        });
        $(""#txtWimMop"").keypress(function (e) {
            validNum(""txtWimMop"", ""Only numeric values are allowed"", e);
        });
        $(""#txtWovmValue"").keypress(function (e) {
            validNum(""txtWovmValue"", ""Only numeric values are allowed"", e);
        });


        $(""#btnUpdateUI"").click(function () {
            SavePaymentMeansLayout();
            GetUILayout(""PaymentMeans"");
        });

    });

</script>


<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""PaymentMeansForm2""");
            EndContext();
            BeginWriteAttribute("class", " class=\"", 2105, "\"", 2113, 0);
            EndWriteAttribute();
            BeginContext(2113, 2075, true);
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Payment Means</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Admin/PaymentMeans"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!-----------------------------");
            WriteLiteral(@"----------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""PaymentMeansForm""");
            EndContext();
            BeginWriteAttribute("class", " class=\"", 3434, "\"", 3442, 0);
            EndWriteAttribute();
            BeginContext(3442, 14514, true);
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""PaymentMeansMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ProjectType"">
                                <div class=""w3-col s4"">
                                    <label>Project Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ProjectType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlProjectType"">
                                        <option>-Select-</option>
                                    </select>
               ");
            WriteLiteral(@"                 </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere PaymentMeans"">
                                <div class=""w3-col s4"">
                                    <label>Payment Means</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PaymentMeans"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtPaymentMeans"" maxlength=""50"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
   ");
            WriteLiteral(@"                 <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>Short Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortName"" maxlength=""50"" required />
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
                            <div class=""draghere PaymentM");
            WriteLiteral(@"ethod"">
                                <div class=""w3-col s4"">
                                    <label>Payment Method</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""PaymentMethod"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlPaymentMethod"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere validateMopIn"">
                                <div class=""w3-col s4"">
                                    <labe");
            WriteLiteral(@"l>Validate MOP IN</label>
                                    <span class=""editIcon  fa fa-edit"" id=""validateMopIn"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtvalidateMopIn"" maxlength=""3"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere validateMopOut"">
                                <div class=""w3-col s4"">
                                    <label>Validate MOP Out</label>
                                    <span class=""editIcon  fa fa-edit"" id=""validateMopOut"" onclick=""ShowModel(this)""></span>
                                </div>
                               ");
            WriteLiteral(@" <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtvalidateMopOut"" maxlength=""3"" />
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
                            <div class=""draghere ShortcutKey"">
                                <div class=""w3-col s4"">
                                    <label>Shortcut Key</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortcutKey"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtShortcutKey"" maxlength=""50"" />
                                </div>
                ");
            WriteLiteral(@"            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere WimMop"">
                                <div class=""w3-col s4"">
                                    <label>Wim MOP</label>
                                    <span class=""editIcon  fa fa-edit"" id=""WimMop"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtWimMop"" maxlength=""3"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                     ");
            WriteLiteral(@"       <div class=""draghere WovmValue"">
                                <div class=""w3-col s4"">
                                    <label>WOVM Value</label>
                                    <span class=""editIcon  fa fa-edit"" id=""WovmValue"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtWovmValue"" maxlength=""3"" />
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
                                    <label>Is MOP Out</label>
                                </di");
            WriteLiteral(@"v>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""mopOut"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""mopOut"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is POS</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""pos"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""pos"" value=""0"" />No
                                ");
            WriteLiteral(@"</div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Manual</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""manual"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""manual"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
         ");
            WriteLiteral(@"               <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Validation</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""validation"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""validation"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Default MOP IN</label>
                                </div>
     ");
            WriteLiteral(@"                           <div class=""w3-col s8"">
                                    <input type=""radio"" name=""defaultMop"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""defaultMop"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Default Mean Out</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""defaultMean"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""defaultMean"" value=""0"" />No
       ");
            WriteLiteral(@"                         </div>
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
                                    <label>Is Barcode</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""barcode"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""barcode"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <di");
            WriteLiteral(@"v class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is Fare Required</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""fare"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""fare"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Is MOP IN</label>
                                </");
            WriteLiteral(@"div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""mopIn"" value=""1"" checked=""checked"" />Yes
                                    <input type=""radio"" name=""mopIn"" value=""0"" />No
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
                                    <label>Is Receipt Print</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""receiptPrint"" value=""1"" checked=""checked"" />Yes
                                    <inp");
            WriteLiteral(@"ut type=""radio"" name=""receiptPrint"" value=""0"" />No
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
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
                 ");
            WriteLiteral(@"   <div>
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
    function SavePaymentMeansLayout() {
        var HtmlData = $(""#PaymentMeansForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#PaymentMeansForm2"").on(");
            WriteLiteral(@"'click', '#btnResetUI', function () { location.reload() });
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
        if (status == true) status = RequiredDropdown(""ddlProjectType"", ""Project ");
            WriteLiteral(@"type required"");
        if (status == true) status = RequiredValue(""txtPaymentMeans"", ""Payment means required"");
        if (status == true) status = RequiredValue(""txtShortName"", ""Short name required"");
        if (status == true) status = RequiredDropdown(""ddlPaymentMethod"", ""Payment method required"");
        if (status == true) status = ShortNameValidate(""txtPaymentMeans"", ""txtShortName"", ""Short name should be less than or equal to payment means name"");
        return status;
    }

    function SavePaymentMeansData(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var paymentMeansId = $(""#txtStatus"").val();
        var projectTypeId = ($(""#ddlProjectType"").val()).split(""-"");");
            WriteLiteral("\r\n        var paymentMeans = $(\"#txtPaymentMeans\").val().replace(/\\s+/g, \' \').trim();\r\n        var shortName = $(\"#txtShortName\").val().replace(/\\s+/g, \' \').trim();\r\n        var paymentMethod = $(\"#ddlPaymentMethod\").val();\r\n        var shortcutKey = ($(\"#txtShortcutKey\").val() == \"\") ? \"N");
            WriteLiteral(@"ULL"" : $(""#txtShortcutKey"").val().replace(/\s+/g, ' ').trim();
        var fare = $(""input[name='fare']:checked"").val();
        var mopIn = $(""input[name='mopIn']:checked"").val();
        var mopOut = $(""input[name='mopOut']:checked"").val();
        var pos = $(""input[name='pos']:checked"").val();
        var manual = $(""input[name='manual']:checked"").val();
        var validation = $(""input[name='validation']:checked"").val();
        var defaultMop = $(""input[name='defaultMop']:checked"").val();
        var defaultMean = $(""input[name='defaultMean']:checked"").val();
        var barcode = $(""input[name='barcode']:checked"").val();
        var validateMopIn = ($(""#txtvalidateMopIn"").val() == """") ? ""0"" : $(""#txtvalidateMopIn"").val().replace(/\s+/g, ' ').trim();
        var validateMopOut = ($(""#txtvalidateMopOut"").val() == """") ? ""0"" : $(""#txtvalidateMopOut"").val().replace(/\s+/g, ' ').trim();
        var wimMop = ($(""#txtWimMop"").val() == """") ? ""0"" : $(""#txtWimMop"").val().replace(/\s+/g, ' ').trim();
        var esc = function (v) { return v.replace(/\\/g, '\\\\').replace(/'/g, ""\\'""); };
");
            WriteLiteral("        var wovmValue = ($(\"#txtWovmValue\").val() == \"\") ? \"0\" : $(\"#txtWovmValue\").val().replace(/\\s+/g, \' \').trim();\r\n        var receiptPrint = $(\"input[name=\'receiptPrint\']:checked\").val();\r\n        var status = $(\"input[name=\'status\']:checked\").val();\r\n\r\n        // when changes make on ui then check for duplicate in database.\r\n        switch (OperationType) {\r\n            case 1: { jsonData = \"{\'ProjectTypeID\':\" + projectTypeId[0] + \", \'paymentMeans\':\'\" + esc(paymentMeans) + \"\',\'ShortName\':\'\" + esc(shortName) + \"\',\'PaymentMethod\':\'\" + paymentMethod + \"\',\'ShortcutKey\':\'\" + esc(shortcutKey) + \"\',\'Active\':\'\" + status + \"\',\'IsFareReq\':\'\" + fare + \"\' ,\'IsMOPIN\':\'\" + mopIn + \"\',\'IsMOPOut\':\'\" + mopOut + \"\' ,\'IsPOS\':\'\" + pos + \"\' ,\'IsManual\':\'\" + manual + \"\' ,\'IsValidation\':\'\" + validation + \"\',\'IsDefaultMOPIN\':\'\" + defaultMop + \"\',\'DefaultMeanOut\':\'\" + defaultMean + \"\',\'IsBarcode\':\'\" + barcode + \"\',\'ValidateMOPIN\':\'\" + validateMopIn + \"\',\'ValidateMOPOut\':\'\" + validateMopOut + \"\',\'WimMOP\':\'\" + wimMop + \"\',\'WOVMValue\':\'\" + wov");
            WriteLiteral(@"mValue + ""','IsReceiptPrint':'"" + receiptPrint + ""' }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).paymentMeans != undefined) {
                    if (JSON.parse(localStorage.item).paymentMeans.toUpperCase().trim() == paymentMeans.toUpperCase().trim()) { checkDupli = false }
                }               
                jsonData = ""{'paymentMeans':'"" + esc(paymentMeans) + ""','ShortName':'"" + esc(shortName) + ""','Active':'"" + status + ""','PaymentMethod':'"" + paymentMethod + ""','ShortcutKey':'"" + esc(shortcutKey) + ""','IsFareReq':'"" + fare + ""','IsMOPIN':'"" + mopIn + ""','IsMOPOut':'"" + mopOut + ""','IsPOS':'"" + pos + ""' ,'IsManual':'"" + manual + ""','IsValidation':'"" + validation + ""','IsDefaultMOPIN':'"" + defaultMop + ""','DefaultMeanOut':'"" + defaultMean + ""','IsBarcode':'"" + barcode + ""','ValidateMOPIN':'"" + validateMopIn + ""', 'ValidateMOPOut':'"" + validateMopOut + ""','WimMOP':'"" + wimMop + ""','WOVMValue':'"" + wovmValue + ""','IsReceiptPrint':'"" + receiptPrint + ""','ProjectTypeID");
            WriteLiteral(@"':"" + projectTypeId[0] + "",'ID':"" + paymentMeansId + ""}"";
                oldPaymentMeansData = localStorage.getItem('PaymentMeansOldData');
                localStorage.removeItem('PaymentMeansOldData');break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/PaymentMeans/SaveUpdatePayment"", checkDupli, false, false);
        oldPaymentMeansData = localStorage.getItem('PaymentMeansOldData');
        localStorage.removeItem('PaymentMeansOldData');
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.

    function DisplayEditData(editRow) {
        BindDDL(""ddlPaymentMethod"", ""paymentmethod"");
        localStorage.item = JSON.stringify({ ""paymentMeans"": editRow.paymentMeans });
        $(""#txtStatus"").val($.trim(editRow.ID));       //ID Is PaymentMeansID
        $(""#ddlProjectType"").val($.trim(editRow.ProjectTyp");
            WriteLiteral("eID) + \"-5\");\r\n        $(\"#txtPaymentMeans\").val($.trim(editRow.paymentMeans));\r\n        $(\"#txtShortName\").val($.trim(editRow.ShortName));\r\n        $(\"#ddlPaymentMethod\").val($.trim(editRow.PaymentMethod));\r\n        (editRow.ShortcutKey == \"NULL\") ? $(\"#txtShortcutKey\").val() : $(\"#txtShortcutKey\").val($.trim(editRow.ShortcutKey));\r\n        $(\"input[name=\'fare\'][value=\'\" + editRow.IsFareReq + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'mopIn\'][value=\'\" + editRow.IsMOPIN + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'mopOut\'][value=\'\" + editRow.IsMOPOut + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'pos\'][value=\'\" + editRow.IsPOS + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'manual\'][value=\'\" + editRow.IsManual + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'validation\'][value=\'\" + editRow.IsValidation + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'defaultMop\'][value=\'\" + editRow.IsDefaultMOPIN + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'defaultMean");
            WriteLiteral("\'][value=\'\" + editRow.DefaultMeanOut + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'barcode\'][value=\'\" + editRow.IsBarcode + \"\']\").prop(\"checked\", true);\r\n        (editRow.ValidateMOPIN == \"0\") ? $(\"#txtvalidateMopIn\").val() : $(\"#txtvalidateMopIn\").val($.trim(editRow.ValidateMOPIN));\r\n        (editRow.ValidateMOPOut == \"0\") ? $(\"#txtvalidateMopOut\").val() : $(\"#txtvalidateMopOut\").val($.trim(editRow.ValidateMOPOut));\r\n        (editRow.WimMOP == \"0\") ? $(\"#txtWimMop\").val() : $(\"#txtWimMop\").val($.trim(editRow.WimMOP));\r\n        (editRow.WOVMValue == \"0\") ? $(\"#txtWovmValue\").val() : $(\"#txtWovmValue\").val($.trim(editRow.WOVMValue));\r\n        $(\"input[name=\'receiptPrint\'][value=\'\" + editRow.IsReceiptPrint + \"\']\").prop(\"checked\", true);\r\n        $(\"input[name=\'status\'][value=\'\" + editRow.Active + \"\']\").prop(\"checked\", true);\r\n        $(\".btnSave\").text(\"Update\");\r\n        $(\"#btnBack\").show();\r\n        $(\"#btnCancelForm\").hide();\r\n        $(\"");
            WriteLiteral(@".HeadTitle"").html(""<strong>Edit Payment Means</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""PaymentMeansOldData"", JSON.stringify(editRow));
    }

</script>
");
            EndContext();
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
