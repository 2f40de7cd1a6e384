/*
 * Renders the TAMS bank transaction list page (headed Cash On Plaza List) inside the shared
 * layout. It contains a hidden plaza dropdown, a search box, a ui-grid container and a hidden
 * addEditData section holding the _CreateBankTransaction partial. The script ties grid visibility
 * to the plaza selection: the grid is shown only when its angular scope holds rows with a
 * ProjectID. Choosing a plaza asks the grid scope to reload from /TAMS/BankTransaction/GetList for
 * that plaza. FetchGridData starts the initial load and registers a cancel action with its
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
    /// <summary>
    /// Ties this class to the view path /Areas/TAMS/Views/BankTransaction/Index.cshtml together
    /// with a SHA1 checksum of that view.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0d0c155ad1070fd810698ab74911119f51afe65a", @"/Areas/TAMS/Views/BankTransaction/Index.cshtml")]
    public class Areas_TAMS_Views_BankTransaction_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes markup and script in order; the only server-side rendering in the body is the
        /// Html.Partial call for the create form.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System LLP\r\n        Name of the page\t\t\t    : Index.cshtml  --TAMS/BankTransaction/Index.cshtml\r\n        Description of the page \t    : User interface page for bank transaction module TAMS .\r\n        Created By\t\t\t\t\t    : Alex Morgan\r\n        Page                            : Bank Transaction TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n\r\n");
#line 7 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\TAMS\Views\BankTransaction\Index.cshtml"
  
    // Places this page inside the shared layout, which the script relies on for helpers such as
    // BindPlaza, FetchGridData and GetCurrentPageName, none of which are defined here.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // divSelectCloseTollPlaza starts hidden with a single -SELECT- option. BindPlaza in
            // the ready handler fills it, and later ready code sets its value from the grid's
            // first row.
            WriteLiteral(@"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:30%;top:100px; display:block;"">
            <select ng-controller=""uigridCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
            </div>
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Cash On Plaza List</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""w");
            WriteLiteral(@"idth:310px;"" autofocus />

                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length >= 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
");
            // addEditData starts hidden, so the create form rendered into it is in the DOM but not
            // visible until other script reveals it.
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">      \r\n        ");
#line 62 "E:\TMSEL\3.0.0.2\tms-webapp\Areas\TAMS\Views\BankTransaction\Index.cshtml"
   // Html.Partial renders _CreateBankTransaction synchronously at this point. Its markup becomes
   // part of this response, inside the hidden addEditData div.
   Write(Html.Partial("_CreateBankTransaction"));

#line default
#line hidden
            // Every grid check first tests angular.element(...)[0] != undefined, because myGrid
            // sits inside an ng-if and may be absent; only then is .scope().users read. When the
            // first row has no ProjectID, the grid is hidden and the plaza select is reset to 0.
            // For project type 2, the add button appends the selected plaza's text as a label to
            // divShowPlazaName.
            WriteLiteral(@"
    </div>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {     
        if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
            if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                angular.element(document.getElementById('myGrid')).show();
            } else {
               
                angular.element(document.getElementById('myGrid')).hide();
                $(""#divSelectCloseTollPlaza"").val(0);
            }
        }
        $(""#btnAddData"").on(""click"", function () {
            debugger
            if (currentProjectTypeID == 2) {
                $(""#divShowPlazaName"").show();
          
                $(""#divShowPlazaName"").append(` <label><strong>Plaza : ` + $(""#divSelectCloseTollPlaza option:selected"").text() + ` </strong></label>`);
            }
        });

        GetCurrentPageName();
        BindPlaza(""divSelectCloseTollPlaza"",");
            // After BindPlaza fills the list, an empty grid hides itself and resets the select to
            // 0. Otherwise the select takes users[0].PlazaID, so a first row with PlazaID 7 shows
            // plaza 7; a null PlazaID hides the grid instead.
            WriteLiteral(@" ""select plaza"", 0);
        if (angular.element(document.getElementById('myGrid'))[0] != undefined) {          
            if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                angular.element(document.getElementById('myGrid')).hide();                
                $('select[id=""divSelectCloseTollPlaza""]')[0].value = 0;
            }
            else {
                if (angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID == null) {
                    angular.element(document.getElementById('myGrid')).hide();
                } else {
                    $('select[id=""divSelectCloseTollPlaza""]').val(angular.element(document.getElementById('myGrid')).scope().users[0].PlazaID);
                }                
            }
        }

        $(""#divSelectCloseTollPlaza"").on(""change"", function () {
           
            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != u");
            // Choosing a plaza other than 0 calls the grid scope's ShowCloseTollPlaza with that
            // plaza id, the GetList URL and the same index list given to FetchGridData below. The
            // grid is then shown only if the reloaded users have a ProjectID. Choosing 0 leaves
            // the grid as it was.
            WriteLiteral(@"ndefined ) {          
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/BankTransaction/GetList"", [1, 2, 3, 8, 9, 10, 11, 12, 14], [""default""]);
                   
                    if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                        angular.element(document.getElementById('myGrid')).show();
                    } else {
                        angular.element(document.getElementById('myGrid')).hide();
                    }
                  
                } else {
                    angular.element(document.getElementById('myGrid')).hide();
                    //angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(0, ""/TAMS/BankTransaction/GetList"", [1, 2, 3, 8, 9, 10, 11, 12], [""default""]);
                }
            } else {
                //  angular.element(document.getElementById('myGrid')).hide();               
            }
           ");
            // Whichever branch ran, this final check hides the grid when it has no rows. Pressing
            // Escape in the dropdown also hides the grid. FetchGridData is called outside the
            // ready handler with the base URL, the index list, the action name cancel and its
            // confirmation text.
            WriteLiteral(@" if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();
                  
                }
            }
        });

        $(""#divSelectCloseTollPlaza"").on('keydown', function (event) {
            if (event.key == ""Escape"") {
                angular.element(document.getElementById('myGrid')).hide();
            }
        });
    });
    FetchGridData(""/TAMS/BankTransaction"",[1, 2,3,8,9,10,11,12, 14],false,true,false,""cancel"",""Do you want to cancel this amount?"");
</script>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are marked for injection by the Razor view activator before
        /// ExecuteAsync runs. Html is the helper the Partial call above uses.
        /// </summary>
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
