/*
 * Renders a sidebar menu as a nav element holding a menu button and a column of q-module blocks,
 * each wrapping one anchor built by AnchorTagHelper. The first link targets the Index action of
 * the Country controller in the Admin area. The eight after it all point to the Mainscreen action
 * and differ only in label and scope id. ExecuteAsync writes the markup in order and hands each
 * Mainscreen anchor to WriteMainscreenLinkAsync, which shares the page's context and helper
 * fields. The awaits must therefore stay sequential, so that each Begin is closed by its End
 * before the next one starts.
 */
#pragma warning disable 1591
#pragma warning disable 1998

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.Internal;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Hosting;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [RazorCompiledItemMetadata("Identifier", "/Views/Shared/_SidebarNew.cshtml")]
    [CreateNewOnMetadataUpdate]
    internal sealed class Views_Shared__SidebarNew : RazorPage<object>
    {
        /// <summary>
        /// Closes the current q-module div and opens the next, so writing it between two links
        /// gives each link its own block.
        /// </summary>
        private const string ModuleSeparator = "\r\n            </div>\r\n            <div class=\"q-module\">\r\n                ";

        /// <summary>
        /// These four attributes are bound to AnchorTagHelper properties rather than rendered
        /// as-is. Being static, they are shared by every render of this page.
        /// </summary>
        private static readonly TagHelperAttribute __tagHelperAttribute_0 = new TagHelperAttribute("asp-area", "Admin", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_1 = new TagHelperAttribute("asp-controller", "Country", HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly TagHelperAttribute __tagHelperAttribute_2 = new TagHelperAttribute("asp-action", "Index", HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Only the action is given for the Mainscreen links, so URL generation takes the
        /// controller and area from the current request's route values. Their href therefore
        /// depends on the page the menu appears on.
        /// </summary>
        private static readonly TagHelperAttribute __tagHelperAttribute_3 = new TagHelperAttribute("asp-action", "Mainscreen", HtmlAttributeValueStyle.DoubleQuotes);

        private TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private TagHelperScopeManager __backed__tagHelperScopeManager;
        private AnchorTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper;
        private TagHelperRunner __tagHelperRunner = new TagHelperRunner();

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
            WriteLiteral("\r\n    <nav class=\"w3-sidebar w3-bar-block w3-card w3-animate-left w3-top w3-hide-large\" style=\"z-index:3;max-width:25%\" id=\"dropdown_sidenav_second_level_1\">\r\n        <div class=\"q-close-btn\">\r\n            <button class=\"menu-icon\" type=\"button\">\r\n                <i class=\"fa fa-bars w3-xxlarge\"></i>\r\n            </button>\r\n        </div>\r\n");
            WriteLiteral("            <div class=\"q-module\">\r\n                ");
            // Opens the scope for the Country anchor. Its body lambda writes the icon and label
            // only when SetOutputContentAsync asks for child content.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, "b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc6279", async () =>
            {
                WriteLiteral("<i class=\"fa fa-chevron-right w3-tiny\"></i> Country");
            });
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<AnchorTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
            // Each value is assigned to the helper property and also recorded with
            // AddTagHelperAttribute, which keeps the bound asp-* attribute out of the rendered
            // anchor. The helper turns area, controller and action into the href.
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Area = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Controller = (string)__tagHelperAttribute_1.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_1);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_2.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_2);
            // RunAsync lets the helper write the href into the output. If the helper leaves the
            // content unmodified, the body lambda is rendered afterwards.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n            </div>\r\n");
            WriteLiteral("            <div class=\"q-module\">\r\n                ");
            // Eight links follow, separated by seven ModuleSeparator writes. The literal after the
            // last link closes both the final q-module and the nav, so a new link needs one call
            // plus one separator before it.
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc9665", " <i class=\"fa fa-chevron-right w3-tiny\"></i> Settings");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc11152", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Admin");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc12648", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Shipment");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc14141", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Customer");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc15644", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Quotation");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc17137", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Carrier");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc18615", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Vendor");
            WriteLiteral(ModuleSeparator);
            await WriteMainscreenLinkAsync("b63eb41421bc5a3c4c3b7c97e8746f2bce207a2db5c250c35ef163bd5b10cebc20104", "<i class=\"fa fa-chevron-right w3-tiny\"></i> Reports");
            WriteLiteral("\r\n            </div>\r\n\r\n    </nav>\r\n");
        }

        /// <summary>
        /// Writes one Mainscreen anchor with content as its inner markup and uniqueId as its scope
        /// id. It overwrites the shared context and helper fields, and End restores the outer
        /// context before it returns, so callers can write literal markup right after awaiting it.
        /// WriteLiteral emits content unencoded, so content must already be valid HTML.
        /// </summary>
        private async Task WriteMainscreenLinkAsync(string uniqueId, string content)
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("a", TagMode.StartTagAndEndTag, uniqueId, async () =>
            {
                WriteLiteral(content);
            });
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper = CreateTagHelper<AnchorTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_AnchorTagHelper.Action = (string)__tagHelperAttribute_3.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_3);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
        }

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
