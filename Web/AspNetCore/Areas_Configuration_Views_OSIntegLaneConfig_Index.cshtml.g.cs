#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e2b51ec7482ea94c853c9f099ce853bf556f60c0", @"/Areas/Configuration/Views/OSIntegLaneConfig/Index.cshtml")]
    public class Areas_Configuration_Views_OSIntegLaneConfig_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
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
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System LLP\r\n        Name of the page\t\t\t    : Index.cshtml  /configuration/osinteglaneconfig/index.cshtml\r\n        Description of the page \t    : User interface page for system integrated lane config in configuration module.\r\n        Created By\t\t\t\t\t    : Alex Writer\r\n        Page                            : \r\n------------------------------------------------------------------------------------------------->\r\n");
#nullable restore
#line 9 "C:\Work_Empty\tms-webapp\tms-webapp\Areas\Configuration\Views\OSIntegLaneConfig\Index.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral(@"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:30%;top:100px; display:block;"">
                <select ng-controller=""uigridCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
            </div>
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>OS Intig</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />

                        </div>
                    </div>
                </div>
            </div>
 ");
            WriteLiteral(@"           <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>

                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length == 0"">No records found</div>
                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"">
        ");
#nullable restore
#line 56 "C:\Work_Empty\tms-webapp\tms-webapp\Areas\Configuration\Views\OSIntegLaneConfig\Index.cshtml"
   Write(Html.Partial("_AddIntegLane"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
    </div>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
    });
    FetchGridData(""/Configuration/OSIntegLaneConfig"", [0], false);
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
