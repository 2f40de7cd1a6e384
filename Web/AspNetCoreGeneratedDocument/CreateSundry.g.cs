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
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/POS/Views/SundryList/CreateSundry.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_POS_Views_SundryList_CreateSundry : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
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
        function SundryGrid() {
            var lUrl = ""cloudpos/get-pos-sundry"";
            var grid = $(""#gridSundry"").data(""kendoGrid"");

            if (grid != undefined && grid != null)
                grid.setDataSource(new kendo.data.DataSource({
                    transport: {
                        read: {
                            url: lUrl,
                            type: ""POST"",
                            dataType: ""json""
                        }
                    },
                    schema: {
                        model: {
                            fields: {
                                ID: { type: ""number"" },
                                NAME: { type: ""string"" },
                                SUNDRY: { type: ""string"" },
                                SUNDRY_TYPE: { type: ""string"" },
                                DEFAULT_AMOUNT: { type: ""string"" },
                                CREDIT_ACCOUNT:{type:""string""}
                            }
                        }
                    },
                    pageSize: 25,
                    serverPaging: false,
                    serverFiltering: false
               ");
            WriteLiteral(@" }));
            else
                $(""#gridSundry"").kendoGrid().data(""kendoGrid"").destroy();
            $(""#gridSundry"").kendoGrid({
                dataSource: {
                    transport: {
                        read: {
                            url: lUrl,
                            type: ""POST"",
                            dataType: ""json""
                        }
                    },
                    schema: {
                        model: {
                            fields: {
                                ID: { type: ""number"" },
                                NAME: { type: ""string"" },
                                SUNDRY: { type: ""string"" },
                                SUNDRY_TYPE: { type: ""string"" },
                                DEFAULT_AMOUNT: { type: ""string"" },
                                CREDIT_ACCOUNT: { type: ""string"" }
                            }
                        }
                    },
                    pageSize: 25,
                    serverPaging: false,
                    serverFiltering: false
                },
                sortable: true,
                selectable: true,
                pageable: true,
                columns: [
                    { field: ");
            WriteLiteral(@"""NAME"", title: ""Name"", sortable: true },
                    { field: ""SUNDRY"", title: ""Sundry"", sortable: true, hidden: true },
                    { field: ""SUNDRY_TYPE"", title: ""Sundry Type"", sortable: true, hidden: true },
                    { field: ""DEFAULT_AMOUNT"", title: ""Default Amount"", sortable: true },
                    { field: ""CREDIT_ACCOUNT"", title: ""Credit Account"", sortable: true, hidden: true },
                    {
                        command: [{ name: ""edit"", title: """", text: { edit: ""<strong>Change</strong>"" } }], title: ""&nbsp;"", width: ""140px""
                    }
                ]
            }).data(""kendoGrid"");
        }
        SundryGrid();
      $(""#gridSundry"").on(""click"", "".k-grid-edit"", function(e){
          debugger
            var tr =$(e.target).closest(""tr"");
            var data = $(""#gridSundry"").data(""kendoGrid"").dataItem(tr).ID;
          var tproducts = $.get(""cloudpos/get-pos-sundry-details"", { ID: data });
            $.when(tproducts).done(function(products){

                $(""#tbsunID"").val(products[0].ID);
         ");
            WriteLiteral(@"       $(""#tbsundryName"").val(products[0].NAME);
                $(""#tbsundry"").val(products[0].SUNDRY);
                $(""#tbdefaultAmt"").val(products[0].DEFAULT_AMOUNT);
                $(""#sundryType"").val(products[0].SUNDRY_TYPE).trigger('change.select2');
                $(""#tbcreditAccount"").val(products[0].CREDIT_ACCOUNT);
                var todayDate = new Date().toISOString().slice(0, 10);
                if(products[0].CREATION_DATE)
                    $(""#tbcreationDate"").val(products[0].CREATION_DATE.slice(0,10));
                else 
                $(""#tbcreationDate"").val(todayDate);

                if (products[0].CREATION_USER != """")
                    $(""#tbcreationUser"").val(products[0].CREATION_USER);
                else
                    $(""#tbcreationUser"").val(""ADMIN"");

                 $(""#tbupdationDate"").val(todayDate);
                $(""#tbupdationUser"").val(""ADMIN"");
                $(""#divCreateSundry"").modal(""show"").children(""");
            WriteLiteral("#divHeaderSundry\").children(\"h4\").html(\"<strong>Edit Sundry</strong>\");\r\n            });\r\n\r\n        })\r\n\r\n    });\r\n</script>\r\n");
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
