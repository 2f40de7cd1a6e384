/*
 * Renders the admin classes list page in the shared layout, using the same search box, ui-grid and
 * watermark arrangement as the other list pages, with the _CreateClasses partial placed in a
 * hidden addEditData div. The closing script is assembled from the current session, with QRole,
 * PRole, PlazaType and ProjectTypeID written straight into JavaScript text. The browser therefore
 * evaluates a condition built from server state at render time, and that condition decides which
 * array is passed to FetchGridData.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Records a SHA1 checksum of /Areas/Admin/Views/Classes/Index.cshtml so the runtime can match
    /// this class to that view file.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"fc07e65b8f17e416a00658e063444eecc85f01a5", @"/Areas/Admin/Views/Classes/Index.cshtml")]
    public class Areas_Admin_Views_Classes_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
#line 2 "/Areas/Admin/Views/Classes/Index.cshtml"
 
    // The layout is applied after the body has run, so it still takes effect even though two line
    // breaks are written before it is set.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Unlike the city page, this grid also enables ui-grid-selection, and the page has no
            // message alert block.
            WriteLiteral("<div class=\"q-container\" ng-app=\"uigridApp\">\r\n    <div id=\"viewGridData\">\r\n        <div ng-controller=\"uigridCtrl\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4 w3-animate-zoom\">\r\n                        <div id=\"heading\"><strong>Classes List</strong></div>\r\n                    </div>\r\n                    <div class=\"w3-col s8 w3-right-align\">\r\n                        <div id=\"HeaderButton\">\r\n                            <input type=\"search\" id=\"search\" name=\"search\" placeholder=\"Search..\" autocomplete=\"off\" ng-model=\"searchText\" max=\"50\" ng-change=\"refreshData()\" style=\"width:310px;\">\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <br />\r\n            <div>\r\n                <div>\r\n                    <div ng-if=\"gridOptions.data.length > 0\" ui-grid=\"gridOptions\" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=\"myGrid\" id=\"myGrid\" style=\"font-size:10px; \">\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
#line 41 "/Areas/Admin/Views/Classes/Index.cshtml"
   Write(Html.Partial("_CreateClasses"));

#line default
#line hidden
            // The three variables are first declared as empty strings and then reassigned with the
            // quoted session values written by the Write calls that follow.
            WriteLiteral(@"
    </div>

</div>



<script type=""text/javascript"">
    GetCurrentPageName(1);
    var QRole = """";
    var PRole = """";
    var PlazaType = """";
     QRole = """);
#line 55 "/Areas/Admin/Views/Classes/Index.cshtml"
          // The session should hold QRole, PRole and PlazaType before this page renders; GetString
          // returns null for a missing key and an empty value is then written. The values are
          // lowercased so that the tests against "msi" and "h" below ignore case.
          Write(Context.Session.GetString("QRole")?.ToLower());

#line default
#line hidden
            // This literal closes the quoted QRole value and opens the quote for PRole.
            WriteLiteral("\";\r\n     PRole = \"");
#line 56 "/Areas/Admin/Views/Classes/Index.cshtml"
          Write(Context.Session.GetString("PRole")?.ToLower());

#line default
#line hidden
            // This literal closes the PRole value and opens the quote for PlazaType.
            WriteLiteral("\";\r\n     PlazaType = \"");
#line 57 "/Areas/Admin/Views/Classes/Index.cshtml"
          Write(Context.Session.GetString("PlazaType")?.ToLower());

#line default
#line hidden
            // This literal opens the if test, and the following Write supplies the left side of
            // the == 2 comparison.
            WriteLiteral("\";\r\n    if (QRole == \"msi\" && PRole == \"msi\" && ");
#line 58 "/Areas/Admin/Views/Classes/Index.cshtml"
                                         // GetInt32 returns int?, so it is cast to object to let
                                         // ?? fall back to the text "null". With ProjectTypeID 2
                                         // the browser sees 2== 2. With no value it sees null== 2,
                                         // which is false, so the else branch runs.
                                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            // The two FetchGridData calls differ only by the 7 in the array. The route and every
            // other number are repeated in both branches, so a change to either must be made in
            // both.
            WriteLiteral("== 2 && PlazaType == \"h\") {\r\n        FetchGridData(\"/Admin/Classes\", [1, 9, 10, 11, 12, 13, 14, 15], false);\r\n    }\r\n    else {\r\n        FetchGridData(\"/Admin/Classes\", [1,7, 9, 10, 11, 12, 13, 14, 15], false);\r\n    }\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These injected properties are set before ExecuteAsync runs. The session values above are
        /// read through the page's Context property, not through any of these.
        /// </summary>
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
