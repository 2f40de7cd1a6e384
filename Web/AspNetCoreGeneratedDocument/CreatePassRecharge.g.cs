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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/POS/Views/PassRecharge/CreatePassRecharge.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_POS_Views_PassRecharge_CreatePassRecharge : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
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
        var todayDate = new Date().toISOString().slice(0, 10);
        $("".datetimepicker-input"").val(todayDate);
        //Extend prototype for Date object
        Date.prototype.toShortString = function () { return this.toISOString().split('T'); };
        Date.prototype.toISODateString = function () { return this.toShortString()[0]; };
        Date.prototype.toISOTimeString = function () { return this.toShortString()[1]; };
        $(""#tbsDate"").val(todayDate);
        $(""#tbeDate"").val(todayDate);
        $(""#startTime"").val(todayDate);
        $('#tbstarttime').on('input',function (e) {
            // Convert user input string to JavaScript Date object
            var date = new Date(e.target.value);
            // Check that the conversion was successfull
            if (!isNaN(date)) {
                // Set clock input values using ISO time string
                $('#startTime').val(date.toISOTimeString());
            }
        });
        $('#startTime').change(function () {
            $('#tbstarttime').val($('#startTime').val());
        });
        var tendtime = new Date();
        tendtim");
            WriteLiteral(@"e.setHours(tendtime.getHours() + Math.round(tendtime.getMinutes() / 60));
        tendtime.setMinutes(30, 0, 0); // Set mins to the nearest half hour.

        $(""#endTime"").val(new Date(tendtime).toISOTimeString());
        $('#tbendtime').on('input',function (e) {
            // Convert user input string to JavaScript Date object
            var date = new Date(e.target.value);
            // Check that the conversion was successfull
            if (!isNaN(date)) {
                // Set clock input values using ISO time string
                $('#endTime').val(date.toISOTimeString());
            }
        });
        $('#endTime').change(function () {
            $('#tbendtime').val($('#endTime').val());
        });
        $(""#selectPaymentMethod"").select2({
            theme: "".selectpicker1"",
            allowClear: true,
            placeholder: ""All Payment Method""
        });
        $(""#selectProduct"").select2({
            theme: "".selectpicker1"",
            allowClear: true,
            placeholder: ""All Products""

");
            WriteLiteral(@"        });
        $(""#tbcurrentDate"").val(todayDate);
        $(""#tbreportOn"").val(todayDate);


        //Fill Combo
        $(function () {
            var tpaymentmethod = $.get(""cloudpos/get-pos-payment-methods"");
            var tproduct = $.get(""cloudpos/get-pos-products"");
            $.when(tpaymentmethod, tproduct).done(function (paymentmethod, product) {
                paymentmethod = paymentmethod[0]; product = product[0];
                var html=""<option value='0'></option>"";
                for (var i = 0; i < paymentmethod.length; ++i) {
                    html += $('<option>', { value: paymentmethod[i].ID, text: paymentmethod[i].NAME }).prop('outerHTML');
                }
                $(""#selectPaymentMethod"").html(html);
                var html = "" "";
                for (var i = 0; i < product.length; ++i) {
                    html += $('<option>', { value: product[i].ID, text: product[i].NAME }).prop('outerHTML');
                }
                $(""#selectProduct"").html(html);
            });
        });
        function loadSlabs(SlabType) {
            $.get(""cloudpos/get-pos-pass-slabs"",
                   ");
            WriteLiteral("{ action: \"get  slab by slab type\", SLABTYPE: SlabType, FLD: \'PARENT\', CND: \'0\' }, function (response) {\r\n                if (response.Message == \"SUCCESS\") {\r\n\r\n                    var lslabs = \"<option value=\'\'></option>\";\r\n\r\n                    for (var i = 0; i < response.Data.length; i++) {\r\n                        lslabs += $(\'<option>\', { value: response.Data[i].ID,\r\n                            text: response.Data[i].NAME }).prop(\'outerHTML\');\r\n                    }\r\n                    $(\"#POSPassSlabTypes\").html(lslabs);\r\n                }\r\n                else {\r\n                    alert(\"No options available to display.\");\r\n                }\r\n            });\r\n        }\r\n        $(\"#slabtype1\").change(function () {\r\n            if ($(this).prop(\'checked\') == true) {\r\n                $(\"#jsslabs\").hide();\r\n                $(\"#posslabs\").show();\r\n                $(\"#POSPassSlabTypes\").select2({\r\n                    theme: \".selectpicker1\",\r\n                    allowClear: true,\r\n                    placeholder:\"POS Slabs\"\r\n                });\r\n                loadSlabs();\r\n            }\r\n        })\r\n        $(\"#slabtype2\").change(fun");
            WriteLiteral(@"ction () {
            if ($(this).prop('checked') == true) {
                $("".modal-title"").html('Edit Open Slab');
                $(""#jsslabs"").show();
                $(""#posslabs"").hide();
                $(""#selectJSPassSlabTypes"").select2({
                    theme: "".selectpicker1"",
                    allowClear: true,
                    placeholder: ""Open Slabs""
                });
                loadSlabs('1');
            }
        })
        

        $(""#btnCreateRecharge"").click(function () {
            var lstartDateTime = (new Date(new Date($('#tbsDate').val()).toISODateString() + "" "" + new Date($('#startTime').val()).toISOTimeString()));
            var tendDateTime = (new Date(new Date($('#tbeDate').val()).toISODateString() + "" "" + new Date($('#endTime').val()).toISOTimeString()));
            var lPARENT = 0;
            if ($(""#slabtype1"").prop('checked') == true) {
                lPARENT = $(""#POSPassSlabTypes"").val();
            }
            else if ($(""#slabtype2"").prop('checked') == true) {
                lPARENT = $(""#selectJSPassSlabTypes"").val();
            }
            $.post(""cloudpos/create-pos-pass-recharge"", {
    ");
            WriteLiteral(@"            STARTDATETIME: lstartDateTime,
                ENDDATETIME: tendDateTime,
                 action: ""post-pos-pass-recharge"",
                 DID: $(""#selectPaymentMethod"").val(),
                SLABTYPE: $(""#slabtype1"").prop('checked') == true ? ""POSPASS"" : ""JSPASS"",
                PARENT: lPARENT,//$(""#POSPassSlabTypes"").val()
                EXTENDED: $(""#tbextended"").val(),
                PRODUCTID:$(""#tbproductId"").val(),
                REMARKS: $(""#tbremarks"").val()

            }, function (response) {
                if (response.Message == ""SUCCESS"") {
                    Utils.ShowMessage(response.Message);
                    $(""#tbcurrentDate"").val($(""#tbsDate"").val());
                    $(""#tbreportOn"").val($(""#tbeDate"").val());
                    $(""#starttime"").val($(""#tbstarttime"").val());
                    $(""#endtime"").val($(""#tbendtime"").val());
                    passRecharge();

                    $(""#divClosePassRecharge"").modal('hide');



                }
            });

        });
        $(""#btnCancelRecharge");
            WriteLiteral("\").click(function () {\r\n            $(\"#divClosePassRecharge\").modal(\'hide\');\r\n\r\n        })\r\n    });\r\n</script>\r\n");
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
