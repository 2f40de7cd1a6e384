/*
 * Renders the admin page for tag digit flip records. It writes fixed markup for an AngularJS
 * UI-Grid list with a search box and a message area, then places the "_tagDigitFlip" partial in a
 * hidden add/edit container. A closing script loads the grid data and defines DisplayEditData,
 * which copies a chosen row into that partial's form fields. ExecuteAsync writes all of this in
 * one fixed order, and the script only works because the partial's fields are already on the page
 * when it runs.
 */
#pragma checksum "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "bff7497cc401054af70e50632a3a68a8598ed1c2"
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using System.Web;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 81 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 3 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\Index.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\Index.cshtml"
using Microsoft.Extensions.Primitives;

#line default
#line hidden
#line 1 "C:\DorraNor\eZTag50NEW\tms-webapp.v7.0\Areas\Admin\Views\TagDigitFlip\Index.cshtml"
using System.Text.Encodings.Web;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"bff7497cc401054af70e50632a3a68a8598ed1c2", @"/Areas/Admin/Views/TagDigitFlip/Index.cshtml")]
    public class Areas_Admin_Views_TagDigitFlip_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here is awaited, so the method runs synchronously and writes each piece straight
        /// to the output in order.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The layout is set first, so this body is rendered inside the shared layout page.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // This literal stops partway through the id attribute of the message label. The next
            // literal finishes it, so nothing may be written between the two calls.
            WriteLiteral(@"<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>TagDigitFlip</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage");
            // The grid is built only when the data has at least one row. With zero rows, only the
            // watermark element is rendered.
            WriteLiteral(@""" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                </div>
            </div>

        </div>

    </div>
    <div id=""addEditData"" style=""display:none;"">
          ");
            // The partial is written inside the addEditData div, which starts hidden. Its input
            // ids, such as txtIncorrectTagID and ddlClass, are the ones DisplayEditData fills.
            Write(Html.Partial("_tagDigitFlip"));

            // FetchGridData loads the grid from /Admin/TagDigitFlip. DisplayEditData trims the row
            // values and removes "T00:00:00" from the date, so "yyyy-MM-ddT00:00:00" becomes
            // "yyyy-MM-dd" for the date field. It checks the status radio button whose value
            // equals EditRow.Active and swaps the default button for the edit button. The edit
            // button's click handler is removed before a new one is added, so each edit leaves
            // exactly one handler, and that handler calls EdittagData with the current row's ID.
            WriteLiteral("\r\n        </div>\r\n</div>\r\n\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        GetCurrentPageName(2);\r\n        docCookies.setItem(\"force\", 0, \'Fri, 31 Dec 9999 23:59:59 GMT\');\r\n    });\r\n\r\n    FetchGridData(\"/Admin/TagDigitFlip\",[8,9,10], false);\r\n\r\n\r\n    function DisplayEditData(EditRow) {\r\n        $(\"#txtIncorrectTagID\").val($.trim(EditRow.IncorrectTagId));\r\n        $(\"#txtCorrectTagID\").val(EditRow.CorrectTagId);\r\n        $(\"#ddlClass\").val($.trim(EditRow.IncorrectClassID));\r\n        $(\"#ddlActualClass\").val($.trim(EditRow.CorrectClassID));\r\n        $(\"#txtVehicleNo\").val($.trim(EditRow.VehicleNo));        \r\n        $(\"#dtdate\").val($.trim(EditRow.Date).replaceAll(\"T00:00:00\", \'\'));\r\n        $(\"input[name=\'status\'][value=\'\" + EditRow.Active +\"\']\").prop(\"checked\",true) ;\r\n        $(\'#btntagdefault\').hide();\r\n        $(\'#btntagdeedit\').show();\r\n\r\n        $(\'#btntagdeedit\').off(\'click\').on(\'click\', function () {          \r\n                EdittagData(2, EditRow.ID);           \r\n        })\r\n    ");
            // This closes the DisplayEditData function, whose body began in the previous literal,
            // and then closes the script tag.
            WriteLiteral("}\r\n</script>");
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
        /// <summary>
        /// The Html property is injected and renders the partial above. The other injected helpers
        /// are not used by this page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
