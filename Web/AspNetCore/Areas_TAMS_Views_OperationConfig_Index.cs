/*
 * Renders the operation configuration page: an AngularJS ui-grid list with a plaza selector and
 * search box, a hidden add/edit area filled from the CreateOperation partial, and a script that
 * wires them together. The script first asks FetchGridData to load the grid from
 * /TAMS/OperationConfig. Once the document is ready, it fills the plaza list and reads the grid
 * scope's users array to choose the preselected plaza and whether the grid shows. Changing the
 * plaza reloads the grid through the scope's ShowCloseTollPlaza, and the add button passes the
 * chosen plaza to BindRole.
 */
namespace AspNetCore
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    #line 2 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"
    using System.Threading.Tasks;

#line default
#line hidden
#line 3 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 4 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#line 5 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"

#line default
#line hidden
    /// <summary>
    /// Razor page with an untyped dynamic model; the attribute pairs the view path with a SHA1
    /// checksum of its source text.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d6a655cc54e085ad195f1952286068ecb0c56529", @"/Areas/TAMS/Views/OperationConfig/Index.cshtml")]
    public class Areas_TAMS_Views_OperationConfig_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            // Emits an HTML comment block describing the page; it is sent to the browser but not
            // rendered.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Company                           : Sample Software Co\r\n      Page Name\t\t\t                : OperationConfig.cshtml\r\n      Description\t                    : Show operation types for user roles.\r\n      Created By\t\t\t\t\t    : Alex Doe\r\n      Page                              : OperationConfig\r\n    Modify By                           : Sam Roe  :: modify the closetoll process.\r\n  ----------------------------------------------------------------------------------------------->\r\n\r\n");
            
            #line 19 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"
  
    // Wraps this output in the shared _Layout view.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // The plaza select starts hidden with only a -SELECT- option until BindPlaza fills it,
            // and every change in the search box calls refreshData through ng-change. This literal
            // ends mid-attribute at width:3 and the next one resumes with 10px, so the two must
            // stay adjacent when edited.
            WriteLiteral("\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n        <div id=\"viewGridData\">\r\n            <div ng-controller=\"uigridCtrl\">\r\n                <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                    <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n                </div>\r\n                <div class=\"heading\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div id=\"heading\"><strong>Operation Configuration List</strong></div>\r\n                        </div>\r\n                        <div class=\"w3-col s8 w3-right-align\">\r\n                            <div id=\"HeaderButton\">\r\n                                <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:3");
            WriteLiteral(@"10px;"">
                            </div>
                        </div>
                    </div>
                </div>
                <br />
                <div>
                    <div>
                        <div ng-if=""gridOptions.data.length >= 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                        </div>
");
            WriteLiteral(@"                    </div>
                </div>
            </div>

        </div>
        <div id=""addEditData"" style=""display:none;"">
            ");
#line 48 "/Areas/TAMS/Views/OperationConfig/Index.cshtml"
       // Inserts the CreateOperation partial view synchronously as the contents of the hidden
       // #addEditData area.
       Write(Html.Partial("CreateOperation"));

#line default
#line hidden
            // FetchGridData is called when the script is parsed, before the ready handler runs. In
            // the ready handler the add button is hidden whenever the .watermark text is not
            // exactly "No record found". The first user's PlazaID then picks the select value.
            // With users [{PlazaID: 7}], the select shows 7 and the grid stays visible. With a
            // null PlazaID, the grid hides and the select is set to 0.
            WriteLiteral(@"
        </div>

    </div>


<script type=""text/javascript"">
    FetchGridData(""/TAMS/OperationConfig"", [1, 2, 3], false, true, false);
    $(document).ready(function () {
        GetCurrentPageName();
        if ($("".watermark"").text() != ""No record found"") {
            if (currentProjectTypeID == 2) {
                $(""#btnAddData"").hide();
            }
            $(""#btnAddData"").hide();
        }
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
            if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                angular.element(document.getElementById('myGrid')).hide();       
                               
            }
            else {
                if (angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID == null) {
                    angular.element(document.getElementById('myGrid')).hide();
              ");
            // On change, a non-zero plaza hides the add button and reloads the grid through the
            // scope's ShowCloseTollPlaza with the GetList URL. Choosing 0 hides the grid and shows
            // the add button unless currentProjectTypeID is 2.
            WriteLiteral(@"      $('select[id=""divSelectCloseTollPlaza""]').val(0);
                }
                else
                $('select[id=""divSelectCloseTollPlaza""]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);
            }
        }
 
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {           
            if (this.value != 0) {                
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    $(""#btnAddData"").hide();
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/OperationConfig/GetList"", [1, 2, 3], [""default""]);
                    angular.element(document.getElementById('myGrid')).show();                 
                } else {
                   angular.element(document.getElementById('myGrid')).hide();
                    if (currentProjectTypeID == 2) {
                        $(""#btnAddData"").hide();
               ");
            // After either branch, if the grid scope's users array is empty at that moment, the
            // grid is hidden again and the add button follows the same project-type rule.
            WriteLiteral(@"     } else {
                        $(""#btnAddData"").show();
                    }
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
                if (currentProjectTypeID == 2) {
                    $(""#btnAddData"").hide();
                } else {
                    $(""#btnAddData"").show();
                }
               
            }
            if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                     angular.element(document.getElementById('myGrid')).hide();
                    if (currentProjectTypeID == 2) {
                        $(""#btnAddData"").hide();
                    } else {
                        $(""#btnAddData"").show();
                    }
                }
            }      
        });

        $(""#divSelectCloseTollPlaza"").on('keydown', function (event) ");
            // Escape in the plaza select only hides the grid and leaves the selection as it was.
            // The add button calls BindRole with the selected value parsed as an integer when it
            // is greater than "0", otherwise with 0.
            WriteLiteral(@"{
            if (event.key == ""Escape"") {
                angular.element(document.getElementById('myGrid')).hide();
            }
        });

        $(""#btnAddData"").on(""click"", function () {
            if ($(""#divSelectCloseTollPlaza option:selected"").val() > ""0"") {
                BindRole(parseInt($(""#divSelectCloseTollPlaza option:selected"").val()));
            } else {
                BindRole(0);
            }
        });
    });
    </script>
















");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are assigned by the framework when the page is activated,
        /// before ExecuteAsync runs; of these, only Html is used by this page's body.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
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
