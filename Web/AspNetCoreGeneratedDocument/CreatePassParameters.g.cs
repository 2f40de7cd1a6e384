#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
#line 1 "D:\work\TMS-web\New TMS\tms-webapp\Areas\POS\Views\_ViewImports.cshtml"
using tms_webapp;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "D:\work\TMS-web\New TMS\tms-webapp\Areas\POS\Views\_ViewImports.cshtml"
using tms_webapp.Areas.POS.Models;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/POS/Views/PassParameters/CreatePassParameters.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_POS_Views_PassParameters_CreatePassParameters : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        #pragma warning restore 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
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
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"

<script>
    $(document).ready(function () {

        Date.prototype.toShortString = function () { return this.toISOString().split('T'); }
        Date.prototype.toISODateString = function () { return this.toShortString()[0]; }
        Date.prototype.toISOTimeString = function () { return this.toShortString()[1]; }

        var todayDate = new Date();
        var endDateTime = todayDate;
        //endDateTime = endDateTime.setDate(todayDate);
        endDateTime = new Date(new Date(endDateTime).setHours(endDateTime.getHours() + Math.round(endDateTime.getMinutes() / 60)));
        endDateTime.setMinutes(30, 0, 0); // Set mins to the nearest half hour.);

        $("".datetimepicker-input"").val(todayDate.toISODateString());
        $(""#tbstartDate"").val(todayDate.toISODateString());
        $(""#cmbStartTime"").val(todayDate.toISOTimeString());
        $(""#tbenddate"").val(todayDate.toISODateString());
        $(""#cmbEndTime"").val(new Date(endDateTime).toISOTimeString());

        $(""#tbstartDate"").datetimepicker({
            format: ""YYYY-MM-DD"",
            ignoreReadonly: true,
            showClose: true,
            showClear: true,
            showTodayButton: true,
            icons: { clear: 'far fa-trash-alt' }
        });
        $(""#tbenddate"").datetimepicker({
            format: ""YYYY-MM-DD"",
            ignoreReadonly: true,
            showClose: true,
            showClear: true,
            showTodayButton: true,
            icons: { clear: 'far fa-trash-alt' }
        });
        $('#tbstarttime').on('input', function (e) {
            var date = new Date(e.target.value);
            if (!isNaN(date)) {
                $('#cmbStartTime').val(date.toISOTimeString());
            }
        });
        $('#cmbStartTime').change(function () {
            $('#tbstarttime').val($('#cmbStartTime').val());
        });

        $('#tbendtime').on('input', function (e) {
            var date = new Date(e.target.value);
            if (!isNaN(date)) {
                $('#cmbEndTime').val(date.toISOTimeString());
            }
        });
        $('#cmbEndTime').change(function () {
            $('#tbendtime"
            );
            WriteLiteral(@"').val($('#cmbEndTime').val());
        });
        $(""#didSelect"").select2({
            placeholder: ""All"",
            allowClear: true,
            theme: "".selectpicker1"",

        });
        $(""#applySelect"").select2({
            placeholder: ""All"",
            allowClear: true,
            theme: "".selectpicker1"",
        });
        $(""#passproductSelect"").select2({
            placeholder: ""All"",
            allowClear: true,
            theme: "".selectpicker1"",

        });
        $('#applySelect').change(function () {
            debugger
            if ($(this).val() == 1) { //For Transaction
                $(""#passproductSelect"").attr('disabled', 'disabled');
                $(""#passproductSelect"").select2({
                    placeholder: ""All"",
                    allowClear: true,
                    theme: "".selectpicker1"",
                });
                $(""#slabtype"").hide();
                $(""#slabname"").show();

            }

            else if ($(this).val() == 2) {//For Tender
                $(""#passproductSelect"").attr('disabled', 'disabled');
                $(""#passproductSelect"").combo"
            );
            WriteLiteral(@"box({ maxHeight: ""30px"" });
                $(""#slabtype"").show();
                $(""#slabname"").hide();
            } else if ($(this).val() == 3) {//For Item
                $(""#passproductSelect"").prop('disabled', false);
                $(""#passproductSelect"").combobox({ maxHeight: ""30px"" });
                $(""#slabtype"").hide();
                $(""#slabname"").show();
            } else {
                $(""#passproductSelect"").prop('disabled', true);
                $(""#passproductSelect"").combobox({ maxHeight: ""30px"" });
                $(""#slabtype"").hide();
                $(""#slabname"").show();
            }
        });
        function loadSlabs() {
            $.get(""cloudpos/get-pos-pass-slabs"", function (response) {

                if (response.Message == ""SUCCESS"") {
                    var lslabs = """";
                    $
                    for (var i = 0; i < response.Data.length; i++) {
                        ");
            WriteLiteral(@"lslabs += $('<option>', { value: response.Data[i].ID,
                            text: response.Data[i].NAME }).prop('outerHTML');
                    }
                    $(""#passSlabTypeSelect"").html(lslabs);
                }
                else {
                    alert(""No options available to display."");
                }
            });
        }

        $('#passSlabTypeSelect').change(function () {
            $(""#passSlabTypeSelect"").combobox({ maxHeight: ""30px"" });
        });
        loadSlabs();
        $('#applySelect').change(function () {
            if ($(this).val() == 1) {
                $('#passproductSelect').prop('disabled', true);
            }
            else {
                $('#passproductSelect').prop('disabled', false);
            }
        });
        //Fill Employee Combo
        $(function () {
            var tproducts = $.get(""cloudpos/get-pos-products"");
            var tpaymethods = $.get(""cloudpos/get-pos-payment-methods"");
            var tIDfy = $.get(""company/get-doc-id"", {
                action: ""get-doc"",
      ");
            WriteLiteral(@"          tbl: ""Pass"",
                fld: ""ID[0]"",
                cnd: ""0""
            });
            $.when(tproducts, tpaymethods, tIDfy).done(
                function (products, paymethods, idfy) {
                    $(""#tbpassSlabName"").val(idfy[0].Data[0].PRENO.trim() + idfy[0].Data[0].NO.trim());
                    var lproducts = """", lpaymethods = """";
                    products = products[0];
                    paymethods = paymethods[0];
                    for (var i = 0; i < products.length; i++) {
                        lproducts += $('<option>', { value: products[i].ID, text: products[i].NAME }).prop('outerHTML');
                    }
                    $('#passproductSelect').html(lproducts);
                    for (var i = 0; i < paymethods.length; i++) {
                        lpaymethods += $('<option>', { value: paymethods[i].ID, text: paymethods[i].NAME }).prop('outerHTML');
                    }
                    $('#didSelect').html(lpaymethod");
            WriteLiteral(@"s);
                }
            );
        });
        $(""#btnView"").click(function () {
            var tStartDateTime = (new Date($('#tbstartDate').val() + "" "" + $('#cmbStartTime').val()));
            var tEndDateTime = (new Date($('#tbenddate').val() + "" "" + $('#cmbEndTime').val()));
            if (tStartDateTime >= tEndDateTime) {
                Utils.ShowMessage(""ensure that Start date-time is less than End date-time."");

            }
            else {
                if ($('#passInUse').is(':checked')) var lPassInuse=""YES"";
                else var lPassInuse = ""NO"";
                var lid = 0;
                if (($(""#tbPassId"").val() == """") || ($(""#tbPassId"").val()== ""null""))
                    lid = 0;
                else
                    lid = Number($(""#tbPassId"").val());
                var ltmdiAPI =""cloudpos/create-pos-pass-param"";
                var tcreatePassParameters = $.post(ltmdiAPI, {
                    DID: $(""#didSelect"").val(),
                   ");
            WriteLiteral(@" action: ""post-pos-pass-param"",
                    NAME: $(""#tbpassSlabName"").val(),
                    APPLICABLE: $(""#applySelect option:selected"").text(),
                    VALUE: $(""#tbpassSlabValue"").val(),//
                    STARTDATETIME: tStartDateTime,
                    ENDDATETIME: tEndDateTime,
                    VALIDTIME: $(""#tbvalidTime"").val() + "":"" + $(""#tbvalidSec"").val() + "":00"",
                    VALIDITYINDAYS: $(""#tbvalidDays"").val(),
                    REMARKS: $(""#tbremarks"").val(),
                    PRODUCTID: $(""#passproductSelect"").val(),
                    CUVID: $(""#customerSelect"").val(),
                    PRODUCT_REF: $(""#tbprodRef"").val(),
                        APPLICABLEON: $('#applySelect').val(),
                        CATID: $(""#passcategorySelect"").val(),
                        USECOUNT: $(""#tbuseCount"").val(),
                        INUSE: lPassInuse,
                        //PASSSLABTYPE: $(""#passSlabTypeSelect"").val(),
                        SN");
            WriteLiteral(@": $(""#tbsn"").val(),
                    PASSTYPE: $('#slabtype').is(':visible') ? ""SLAB TYPE"" : ""PASS TYPE"", //$(""#tbpasstype"").val(),
                    PARENT: $(""#tbparent"").val(),
                    ID: (lid)

                }, function (data) {
                    if (data.Message == ""SUCCESS"") {
                        if ($(""#selectDisplay"").val()) {
                            settings = {
                                'division': $(""#selectCode option:selected"").text(),
                                'startDateTime': tStartDateTime,
                                'endDateTime': tEndDateTime,
                                'passId': data.Data[0].ID
                            }
                        }
                        $('#divCreatePassParameter').modal('hide');
                        Utils.ShowMessage(data.Message)
                    }
                    else {
                        alert(data.Errors);
                    }

                });



  ");
            WriteLiteral(@"          }


        });
        $(""#btnCancel"").click(function () {
            $(""#divCreatePassParameter"").modal('hide');


        });
    })
  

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
#pragma warning restore 1591
