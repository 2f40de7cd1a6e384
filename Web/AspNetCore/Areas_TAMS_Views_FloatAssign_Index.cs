/*
 * Renders the TAMS float assignment list page as a Razor page whose body is fixed HTML and script,
 * written in source order into the shared layout. The markup hosts an AngularJS app (uigridApp
 * with uigridCtrl) made of a search box, a from/to date filter, and a ui-grid that appears only
 * when its data array is non-empty, plus a hidden add/edit panel filled by the _FloatAssign
 * partial. On document ready, the page script fills the plaza selector and routes the New Float
 * button through a server authorization check before opening the add form. It also shows or hides
 * the grid based on the users array held on the grid element's Angular scope. FetchGridData at the
 * end loads the grid from the FloatAssign endpoints and attaches a cancel action with a
 * confirmation prompt.
 */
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
    #line 1 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 2 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 3 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 4 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 5 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 6 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 7 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 8 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 9 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 10 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 11 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 12 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 13 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

#line default
#line hidden
    #nullable disable
    #nullable restore
    #line 2 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\FloatAssign\Index.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
    #nullable disable
    /// <summary>
    /// Ties this page class to its .cshtml source through a SHA1 checksum of that file. The page is
    /// typed RazorPage&lt;dynamic&gt; and reads no Model values itself, so the list rows reach the
    /// browser through the script's calls rather than through the view model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"52f0edd73ec5cf6d4f3fe867b0506eedd5e30481", @"/Areas/TAMS/Views/FloatAssign/Index.cshtml")]
    public class Areas_TAMS_Views_FloatAssign_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole body in order: the header comment block, the layout choice, the list
        /// markup, the _FloatAssign partial, then the page script. Nothing is awaited, which is why
        /// warning 1998 is suppressed around it.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Sends an HTML comment block ahead of the page content; browsers do not render it,
            // but it stays visible in the page source.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Sample Corp\r\n        Name of the page\t\t\t    : Index.cshtml   /TAMS/ FloatAssign / index.cshtml\r\n        Description of the page \t    : User interface page for float assing in TAMS module.\r\n        Created By\t\t\t\t\t    : Alex Morgan\r\n        Page                            : Float assing TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n\r\n");
#nullable restore
#line 24 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\FloatAssign\Index.cshtml"
  
    // Wraps this body in the shared site layout. Razor applies the layout after ExecuteAsync
    // returns, so this assignment only has to happen before the method ends.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            // List screen markup. The search box calls refreshData on every change of searchText.
            // The From Date input is bound to recashupDateFromDate. The plaza select starts hidden
            // and is filled later by BindPlaza. This string is joined with the next one
            // mid-attribute, and the last tag continues in the following WriteLiteral call, so
            // each tag must stay whole across those joins when edited.
            WriteLiteral("    <script>\r\n   \r\n    </script>\r\n<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white\" style=\"position:absolute;z-index:1; left:30%;top:100px; display:block;\">\r\n                <select ng-controller=\"uigridCtrl\" id=\"divSelectCloseTollPlaza\" style=\"display:none;\"><option>-SELECT-</option></select>\r\n            </div>\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <div id=\"heading\"><strong>Float Assign List</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" ng-m" +
                "odel=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\" autofocus />\r\n\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div class=\"w3-row w3-black\">\r\n                <div class=\"w3-quarter\">\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere tFromdate\">\r\n                                <div class=\"w3-col s3\">\r\n                                    <label>From Date</label><span style=\"color:red;\">*</span>\r\n                                </div>\r\n                                <div class=\"w3-col s1\">                                   \r\n                                    <input type=\"date\" ng-model=\"recashupDateFromDate\" id=\"ddlFromDate\" style=\"width:150px;\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");
            // Adds the To Date input (recashupDateToDate) and the Search button, which calls
            // tokenAssignDataSearch(1) on the Angular scope. The page script sets both date inputs
            // to today's date on load.
            WriteLiteral(" class=\"w3-quarter\">\r\n                    <div>\r\n                        <div class=\"drophere\">\r\n                            <div class=\"draghere\">\r\n                                <div class=\"w3-col s2\">\r\n                                    <label>To Date</label><span style=\"color:red;\">*</span>\r\n                                </div>\r\n                                <div class=\"w3-col s1\">\r\n                                    <input type=\"date\" ng-model=\"recashupDateToDate\" id=\"ddlToDate\" style=\"width:150px;\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>          \r\n                <div class=\"w3-row  w3-left\">\r\n                    <div class=\"w3-col s2\">\r\n                        <button ng-click=\"tokenAssignDataSearch(1)\" type=\"button\" id=\"btnSearch\" title=\"Search transaction details\" class=\"w3-small\"><i class=\"fa fa-search\"></i>Search >></button>\r\n                    </div>\r\n                ");
            // Adds the divMessage alert box, closed through Hide(), then the grid. The grid div
            // and the No record(s) found watermark use opposite ng-if tests on
            // gridOptions.data.length, so for any numeric length only one of them is in the DOM.
            // When ng-if removes the grid, angular.element(...)[0] is undefined, and the script's
            // checks on it skip their work. The addEditData panel starts hidden.
            WriteLiteral(@"</div>
            </div>
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>

                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length == 0"">No record(s) found</div>
                </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"">       
        ");
#nullable restore
#line 96 "C:\Projects-DRAVANIX\AngularLatestUseTask{9-March-2019}\TMS30\tms-webapp\Areas\TAMS\Views\FloatAssign\Index.cshtml"
   // Renders the _FloatAssign partial into the hidden addEditData panel. This is the same panel
   // the script hides again when the authorization check answers alert.
   Write(Html.Partial("_FloatAssign"));

#line default
#line hidden
#nullable disable
            // Ready script. Both date inputs get the current date, and #btnAddData is relabelled
            // New Float. Its click passes CheckAuthorizationLoginUser to GetData and acts on the
            // returned value directly. A status of alert shows a four-second message, calls
            // PageHeaderTitle(2) and returns to the grid view. Any other non-null result runs
            // GetParameters and then AddNew, and a null result does nothing. BindPlaza then fills
            // the hidden plaza select, and ShowCloseTollingGrid runs before the change handler is
            // bound.
            WriteLiteral("\r\n    </div>\r\n</div>\r\n\r\n<script type=\"text/javascript\">    \r\n    $(document).ready(function () {\r\n\r\n        SetCurrentDateTimeToControl([\"ddlFromDate\", \"ddlToDate\"]);\r\n        $(\"#btnAddData\").text(\"New Float\");\r\n        $(\"#btnAddData\").on(\"click\", function () {\r\n            var checkAuthorization = GetData(\"/TAMS/FloatAssign/CheckAuthorizationLoginUser\", \"1=1\", false);          \r\n            if (checkAuthorization != null) {\r\n                if (checkAuthorization.status == \"alert\") {\r\n                    Message(\"You are not authorize to assign float\", \"alert\", 4000);\r\n                    PageHeaderTitle(2);\r\n                    $(\"#viewGridData\").show();\r\n                    $(\"#addEditData\").hide();\r\n                    $(\"#userSusspend\").hide();\r\n                } else {\r\n                    GetParameters();\r\n                    AddNew();\r\n                }\r\n            }\r\n\r\n        });\r\n\r\n        BindPlaza(\"divSelectCloseTollPlaza\", \"select plaza\", 0);\r\n        ShowCloseTollingGrid();\r\n        $(\"#divS");
            // On plaza change, a nonzero value asks the grid scope's ShowCloseTollPlaza to load
            // /TAMS/FloatAssign/GetList for that plaza, with the column index list and a cancel
            // action. The grid is then shown only when the scope's users array is non-empty and
            // its first entry has a ProjectID. A zero value, or a missing grid element, hides it.
            WriteLiteral(@"electCloseTollPlaza"").on(""change"", function () {        
            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/FloatAssign/GetList"", [1, 2, 3, 6, 7, 8, 13, 14, 15, 16, 17], [""cancel""]);
                    if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                        angular.element(document.getElementById('myGrid')).show();
                    } else {
                        angular.element(document.getElementById('myGrid')).hide();
                    }

                } else {
                    angular.element(document.getElementById('myGrid')).hide();                    
                }
            } else {
                  angular.element(document.getElementById('myGrid')).hide();               
            }
            if (angular.element(do");
            // The handler ends by hiding the grid whenever users is empty. The same show/hide test
            // then runs once at load, also switching the watermark text, and the pager panel is
            // forced visible by swapping ng-hide for ng-show. FetchGridData runs when the script
            // is parsed rather than on document ready. Its column list matches the one given to
            // ShowCloseTollPlaza.
            WriteLiteral(@"cument.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();

                }
            }
        });

        if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
            if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                angular.element(document.getElementById('myGrid')).show();
                $("".watermark"").html("""");
                $("".watermark"").hide();
            } else {
                angular.element(document.getElementById('myGrid')).hide();
                $("".watermark"").show();
                $("".watermark"").html(""No records found"");
            }
        }
        $("".ui-grid-pager-panel"").removeClass(""ng-hide"").addClass(""ng-show"");
       
        
    });
    FetchGridData(""/TAMS/FloatAssign"", [1, 2, 3, 6, 7, 8, 1");
            // Completes the FetchGridData call: the three flags are passed through unchanged, and
            // cancel is the row action whose confirmation text follows it.
            WriteLiteral(@"3, 14, 15, 16, 17], false, true, false, ""cancel"",""Do you want to cancel this float no?"");     
</script>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are set by the Razor view activator through [RazorInject] before
        /// ExecuteAsync runs. The private setters keep page code from reassigning them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the helper that renders the _FloatAssign partial in ExecuteAsync. It is typed to
        /// dynamic to match the page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
