/*
 * Renders the shift-end details report page as a Razor page with a dynamic model. ExecuteAsync
 * writes the output strictly top to bottom. It sets the shared layout and emits a script tag for
 * ShiftEndDetails.js through the URL-resolution tag helper. It then writes the static markup,
 * styles and client script, splicing in the session's ProjectID and ProjectTypeID and
 * ViewData["PlazaID"]. In the browser, Generate validates the operation day, then either exports
 * through GeneratedExcel or builds a parameter list and passes it to ShiftEndGenerate.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    #line hidden
    /// <summary>
    /// Ties this class to the view path under the Reporting area and records a SHA1 checksum of
    /// that view's source.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5a10a6d870eb500a8fc098edc93f44100b8d3804", @"/Areas/Reporting/Views/ReportViewer/ShiftEndDetails.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ShiftEndDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Holds the context of the tag helper element being rendered; Begin sets it and End
        /// restores the enclosing one.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        /// <summary>
        /// Runs the processing of every tag helper added to a given execution context.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Static and shared by all renders; the value is an HtmlString, so it is written without
        /// further encoding, and the "~/" prefix lets the URL-resolution helper rewrite it against
        /// the application base path.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ShiftEndDetails.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private string __tagHelperStringValueBuffer = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Created lazily on first use and bound to the page's own writing-scope methods, so a tag
        /// helper's child content is captured in a separate writer instead of going straight to the
        /// response.
        /// </summary>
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
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Every Write and WriteLiteral appends to the response in call order, so moving a call
        /// moves that fragment in the HTML. The opening literal is an HTML comment and reaches the
        /// browser as part of the page source.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<!------------------------------------------------------------------------------------------------
      Company                           : Sample Corp
      Page Name     			        : Transaction
      Description           	        : Transaction Report .
      Created By					    : Jane Doe & John Roe
      Date                              : 18-10-2022
 ------------------------------------------------------------------------------------------------>

");
            // The layout renders after this method and places everything written here as its body.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // Opens a scope for a script element with an empty body; the string argument is the
            // element's unique id within this page.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "5a10a6d870eb500a8fc098edc93f44100b8d38044096", async() => {
            }
            );
            // The helper is created per render and attached before its attribute, and both must be
            // in place before RunAsync processes the element.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Lets the URL-resolution helper process the element, which is where the "~/js/..."
            // src is resolved.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // When no helper replaced the element's content, the empty child delegate is run so
            // the output still gets its (empty) body.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Must pair with Begin above; it pops the scope and restores the enclosing execution
            // context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // On document ready the operation day is set to today, the shift list is filled by
            // BindDDL, shift "1" is preselected, and any option whose value is '0' is removed. On
            // Generate, validation must pass first; the "csv" radio exports, and any other choice
            // (pdf or view) goes through ShiftEndDetail.
            WriteLiteral(@"

<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script>
    $(document).ready(function () {
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        BindDDL(""ddlShift"", ""shift"", 0, false, false, false);
        $(""#ddlShift"").val(""1"");

        var select = document.getElementById('ddlShift');
        Array.from(select.options).forEach(function (option, index) {
            if (option.value == '0') {
                select.remove(index);
            }
        });


        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('ShiftEndDetails');
                }
                else {
                    ShiftEndDetail();
              ");
            // GetCurrentSystemDate pads month and day with slice(-2). For example, March 5 gives
            // '0'+3 → "03" and '0'+5 → "05", while day 12 gives "012" → "12", producing a
            // yyyy-mm-dd value that a date input accepts.
            WriteLiteral(@"  }
            }
        });
    });


    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtOperationDay"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }



</script>
<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ReportViewer/ShiftEndDetails"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('ShiftEndDetails');"" title");
            // The Back link reloads this same report page, and Export calls the same
            // GeneratedExcel path as the csv option.
            WriteLiteral(@"=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post"" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row space"">
                                <div class=""w3-col s3"" id=""divOperationDay"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Day<span style=""color:red;"">*</span></label>
                                        </div>
                      ");
            // The operation day input is required and autofocused; its value is filled by script
            // rather than by the markup.
            WriteLiteral(@"                  <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtOperationDay"" style=""width:140px;"" required autocomplete=""off"" autofocus />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""divShift"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShift"" name=""basic[]"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                ");
            // The Excel radio is checked by default, so Generate exports unless PDF or View is
            // chosen.
            WriteLiteral(@"                    </div>
                                </div>
                                <div class=""w3-col s5 w3-right"">
                                    <div class=""download_report"">
                                        <div class=""download_report"" style=""margin-top:-0px"">
                                            Download
                                            <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                            <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                        </div>
                                        <input type=""radio"" name=""report"" value=""view"" />View
                                    </div>

                                    <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                    <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""f");
            // The reset handler defers GetCurrentSystemDate with setTimeout because the browser
            // clears the inputs after the reset event fires; calling it directly would be
            // overwritten. IsValidControl runs its checks in order and stops at the first failure,
            // so only one message shows.
            WriteLiteral(@"a fa-search""></i>Generate ></button>
                                </div>

                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"">
            </div>
        </div>
    </div>
</div>


<script>
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var parameter = [];
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtOperationDay"", ""Operation date required"");
        if (status == true) status = DateVerification(""txtOperationDay"", ""Operation date should not be greater than current date"");
        return status;
    }

    /*****************************************************************************/
    /*change div view / flip */
    /****************************************************************");
            // cellCount is fixed at 3, while the markup holds two .carousel__cell elements. With
            // 3, theta becomes 120 degrees, and both cells (indices 0 and 1) count as visible.
            WriteLiteral(@"*************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var etcTransactionList = [];

    $('.tran-filter').click(function () {
        // isHorizontal = true;
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        // isHorizontal = false;
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        // isHorizontal = true;
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
       ");
            // changeCarousel spaces the cells around a prism. For example, with a carousel 1200px
            // wide: theta = 360/3 = 120, and radius = round(600 / tan(π/3)) = round(346.4) = 346.
            // rotateCarousel then turns the whole carousel by -theta × selectedIndex, so index 2
            // gives -240deg. The next button always jumps to index 2, and .tran-count-details is
            // shown only when the index is above 0.
            WriteLiteral(" var angle = theta * selectedIndex * -1;\r\n        carousel.style.transform = \'translateZ(\' + -radius + \'px) \' +\r\n            rotateFn + \'(\' + angle + \'deg)\';\r\n        $(\'.tran-count-details\').css(\"visibility\", (selectedIndex > 0 ? \"visible\" : \"hidden\"));\r\n    }\r\n\r\n    $(\'.previous-button\').click(function () {\r\n        selectedIndex--\r\n        rotateCarousel();\r\n    });\r\n\r\n    $(\'.next-button\').click(function () {\r\n        //selectedIndex++\r\n        selectedIndex = 2;\r\n        rotateCarousel();\r\n    });\r\n\r\n    changeCarousel();\r\n\r\n    function changeCarousel() {\r\n        //cellCount = cellsRange.value;\r\n        theta = 360 / cellCount;\r\n        var cellSize = isHorizontal ? cellWidth : cellHeight;\r\n        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));\r\n        for (var i = 0; i < cells.length; i++) {\r\n            var cell = cells[i];\r\n            if (i < cellCount) {\r\n                // visible cell\r\n                cell.style.opacity = 1;\r\n                var cellAngle = theta * i;\r\n   ");
            WriteLiteral(@"             cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }
    function GetParam() {
        parameter = [];
        var dateStart = $(""#txtOperationDay"").val();
        var projectId = ");
            // The session's ProjectID is written straight into the script as the literal assigned
            // to projectId.
            Write(Context.Session.GetInt32("ProjectID"));
            // GetComboItems returns a comma-separated string, and the regex strips a trailing
            // comma plus whitespace. For example, "2, " becomes "2", and an empty result becomes
            // "0".
            WriteLiteral(";\r\n        var shift = GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlShift\").replace(/,\\s*$/, \"\");\r\n        parameter.push({ Param: \"PLAZAID\", Value: ");
            // PlazaID from ViewData is inserted unquoted, so it becomes whatever script literal
            // its text forms.
            Write(ViewData["PlazaID"]);
            // Parameters are pushed in a fixed order (PLAZAID, ProjectID, Operationday,
            // ProjectTypeID, Shift), each tagged with a DbType name.
            WriteLiteral(@", DbType: ""string"" });
        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""Operationday"", Value: dateStart, DbType: ""date"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // ProjectTypeID is written as a bare number; if it is absent from the session, null
            // is written, so the object literal still has a Value.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // GetParam resets the shared parameter array on each call, so repeated Generate clicks
            // do not pile up entries. ShiftEndDetail passes the #heading text as the report title.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""int32"" });
        return parameter;
    }

    function ShiftEndDetail() {
        parameter = GetParam();
        ShiftEndGenerate('ShiftEndDetails', parameter, $(""#heading"").text());
    }



  
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are set by the Razor activator through the inject attribute before
        /// ExecuteAsync runs; their setters are private.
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
