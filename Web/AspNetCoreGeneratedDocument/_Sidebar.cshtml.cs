/*
 * Renders a shared sidebar fragment. It first writes a script tag for the site's script file,
 * whose ~/ path is resolved by a tag helper. It then writes an inline script that shows or hides
 * the element with id sidebar, and hides any nav.w3-sidebar once the pointer leaves it.
 * ExecuteAsync writes in document order: it opens a tag-helper scope for the script element, runs
 * the helper, writes its output and closes the scope, and only then writes the literal script
 * text. The inline script calls $(document).ready, so jQuery must already be defined on the page
 * when it runs.
 */
#pragma warning disable 1591
#pragma warning disable 1998

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [RazorCompiledItemMetadata("Identifier", "/Views/Shared/_Sidebar.cshtml")]
    [CreateNewOnMetadataUpdate]
    internal sealed class Views_Shared__Sidebar : RazorPage<object>
    {
        /// <summary>
        /// This is added as a plain HTML attribute rather than a bound property, so it stays in the
        /// output. UrlResolutionTagHelper rewrites its leading ~/ against the request's path base,
        /// so with a path base of /app the tag renders src="/app/js/site.js".
        /// </summary>
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("src", new HtmlString("~/js/site.js"), HtmlAttributeValueStyle.DoubleQuotes);

        private TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private TagHelperScopeManager __backed__tagHelperScopeManager;
        private UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        private TagHelperRunner __tagHelperRunner = new TagHelperRunner();

        /// <summary>
        /// Created on first use because its constructor takes this page's
        /// StartTagHelperWritingScope and EndTagHelperWritingScope methods. It holds the stack of
        /// tag-helper contexts that Begin pushes and End pops.
        /// </summary>
        private TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }

        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Begin pushes a context for the script element; the empty body lambda gives the
            // element no child content. Every Begin needs the matching End below, or later scopes
            // would nest under this one.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", TagMode.StartTagAndEndTag, "48189efe03e0f159ceb7e08055da75b0736f420cc3dfb7562ac3159f1b99c65e3895", async () =>
            {
            });
            // A new helper instance is created for each render and attached to the context so that
            // RunAsync processes it.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // The body is rendered only when no helper has already set the content, so it is
            // written once.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops this context and returns the enclosing one, which is null here since the
            // script tag is not nested.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n    <script>\r\n        function openFunc() {\r\n            document.getElementById(\"sidebar\").style.display = \"block\";\r\n        }\r\n");
            WriteLiteral("        function closeFunc() {\r\n            document.getElementById(\"sidebar\").style.display = \"none\";\r\n        }\r\n");
            // The handler is bound after the DOM is ready so the nav exists. It hides every nav
            // with the w3-sidebar class, such as the one Views_Shared__SidebarNew writes, not only
            // the element with id sidebar.
            WriteLiteral("\r\n        // Make main screen menu work\r\n        $(document).ready(function () {\r\n");
            WriteLiteral("            $('nav.w3-sidebar').on('mouseleave', function () {\r\n                $(this).css('display', 'none');\r\n            });\r\n");
            WriteLiteral("        });\r\n");
            WriteLiteral("    </script>\r\n");
        }

        /// <summary>
        /// The RazorInject properties are set by the view activator before ExecuteAsync runs.
        /// </summary>
        [RazorInject]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }

        [RazorInject]
        public IUrlHelper Url { get; private set; }

        [RazorInject]
        public IViewComponentHelper Component { get; private set; }

        [RazorInject]
        public IJsonHelper Json { get; private set; }

        [RazorInject]
        public IHtmlHelper<object> Html { get; private set; }
    }
}

#pragma warning restore 1998
#pragma warning restore 1591
