/*
 * Renders the license activation page as a script include followed by an inline jQuery script and
 * a few containers. ExecuteAsync first writes a script element whose src is resolved by the URL
 * tag helper, then writes the script text, splicing the session integer "ReachLicLimit" into it
 * three times so the browser's branch picks which license message fills the divLic container. The
 * browser script then posts an entered key to UpdateLicense and redirects on success. The tag
 * helper fields are shared only within the single ExecuteAsync pass.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden

    #line 1 "/Views/Home/Key.cshtml"

    #line default
    #line hidden

    #line 2 "/Views/Home/Key.cshtml"

    #line default
    #line hidden
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Each attribute ties this class to a source view file by its SHA1 checksum.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3511a9cca2062714e2dc0b404797bcead34bacf4", @"/Views/Home/Key.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ce4076d1139f6499a6c8ba24553aaf657f5f28e4", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Key : Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        /// <summary>
        /// Shared across instances because the attribute value never varies; the tilde path is
        /// resolved at render time by the URL tag helper.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/site.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the context of the element being rendered; it is replaced by Begin and restored by
        /// End in ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Backing field for the lazily built scope manager below; it stays null until the first
        /// access.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The manager is created on first access only, so one manager serves every Begin
                // and End pair on this page instance.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The manager receives the page's writing-scope callbacks so it can capture
                    // child content into a buffer.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opens a scope for a script element with both tags; the empty lambda means the
            // element has no child content to render.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "3511a9cca2062714e2dc0b404797bcead34bacf43618", async() => {
            }
            );
            // The URL helper is attached before the src attribute is added, so it can rewrite
            // "~/js/site.js" to an app-relative path.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // Default content is produced only when no helper has replaced it; here that content
            // is empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops the scope and returns the enclosing context, which at the top level of the
            // page has none.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // The literal breaks off at "if ( " so the session value written next completes the
            // script's comparison.
            WriteLiteral("\r\n<script>\r\n    $(\".drag\").css(\"display\", \"none\");\r\n    $(\"#q-container-sidebar\").css(\"display\", \"none\");\r\n    $(\"#txtLicense\").focus();\r\n    $(document).ready(function () {\r\n        var message = \'<div style=\"color:red; font-size:22px; margin:0 0 25px 0;\"><i class=\"fa fa-lock\"></i> Software license</div>\';\r\n        var input = \'To activate the software, please enter valid license key<br /><textarea rows=\"10\" style=\"width:750px\" id=\"txtLicense\"></textarea>  <br />  <button type=\"button\" id=\"btnLicense\" title=\"License\"><i class=\"fa arrow-alt-circle-up\"></i>Update License</button>\';\r\n        if ( ");
#line 23 "/Views/Home/Key.cshtml"
            // GetInt32 reads an integer from session state and writes it into the script text; for
            // a value of 2, the browser sees "if ( 2 == 1)" and falls through to the next branch.
            Write(Context.Session.GetInt32("ReachLicLimit"));

#line default
#line hidden
            // Value 1 shows the lock heading, the machine-limit notice and the key input, in that
            // order.
            WriteLiteral(@" == 1) {
            $('#divLic').html(message + '<div style=""color:red; font-size:22px; margin:55px 0 0 0;"">And also the application has already configured in maximum permissible machines. <br />Please contact system administrator!</div>' + input);
        }
        else if ( ");
#line 26 "/Views/Home/Key.cshtml"
               // The same session value is written again for the second comparison, since each
               // branch tests it afresh.
               Write(Context.Session.GetInt32("ReachLicLimit"));

#line default
#line hidden
            // Value 2 shows only the configured message and no input, so no key can be submitted.
            WriteLiteral(@" == 2)
            {
            $('#divLic').html('<div style=""color:red; font-size:22px; margin:0 0 25px 0;""><i class=""fa fa-check""></i> This machine has already configured the software license</div>' );

        }
        else if ( ");
#line 30 "/Views/Home/Key.cshtml"
               // Written a third time for the expiry branch.
               Write(Context.Session.GetInt32("ReachLicLimit"));

#line default
#line hidden
            // Value 3 shows the expiry notice plus the input; any other value appends the default
            // heading and input. A trimmed empty key calls RequiredValue without sending a
            // request. Otherwise the key is posted synchronously as form data, and the reply's
            // status field chooses between setting the "force" cookie to 0 and redirecting to the
            // root after 5000 ms, or showing the reply's message.
            WriteLiteral(@" == 3)
            {
            $('#divLic').html('<div style=""color:red; font-size:22px; margin:0 0 25px 0;""><i class=""fa fa-exclamation-triangle""></i>Software license has been expired!</div>' + input);

            }
        else {
                $('#divLic').append(message + input);
        }
    });
    $(document).on('click', ""#btnLicense"", function () {
        VeridateLicense();
    });

    function VeridateLicense() {
        var key = $('#txtLicense').val().trim();
        
        if (key == """") {
            RequiredValue(""txtLicense"", ""Enter license key"");
        }
        else {

            $.ajax({
                type: 'POST',
                url: ""UpdateLicense"",
                data: ({ 'key': key }),
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                async: false,
                success: function (Result) {
                    if (Result.status == 'success') {
                        $('#btnLicense').hide();
                        Message(""License key has configured successfully. Redirecting to Login page..."", ""success"");
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        setTimeout(function () {
                            window.location.href = ""/"";
                        }, 5000);
                    }
                    else {
                        $('#txtLicense').focus();
                        Message(Result.message, ""Alert"");
                    }
                },
                error: function (data, status, jqXHR) {
                    $('#txtLicense').focus();
                    Message(""Failed to update license."", ""Alert"");
                }
            });
        }
    }

</script>

<div class=""q-body"">
</div>
<div id=""divMessage"" class=""alert"">
    <span class=""closebtn"" onclick=""Hide()"">&times;</span>
    <label id=""lblMessage"" />
</div>
<div class=""w3-container w3-twothird w3-display-topmiddle"" style=""margin-top:100px;"">
    <div id=""divLic""></div>
</div>

");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked with this attribute are filled in by the view activator before
        /// ExecuteAsync runs.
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
        /// Typed to object because the page's model type is object.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
