#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4a18159110c55988e44ae060faef61f9623f5c9f", @"/Areas/Reporting/Views/ReportViewer/ConsolidatedRevenue.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_ConsolidatedRevenue : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ConsolidatedRevenue.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        public async override System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
#nullable restore
#line 3 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "4a18159110c55988e44ae060faef61f9623f5c9f3609", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral(@"
<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    var QRole = """";
    var PRole = """";
    // for Gernal Parameter NH2
    var IsGerParam = """";
      // Session for NH2.

    $(document).ready(function () {

        BindComboDataReporting(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"", true, true);
        BindComboDataReporting(""ddlShiftType"", ""ShiftID"", ""ShiftsType"", ""MOperationShift"", ""Active=1 And IsApproved=1"", true);
        BindComboDataReporting(""ddlUserId"", ""UserID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1"", true, true);
        BindComboDataReporting(""ddlClass"", ""mcs.SubClassID"", ""mcs.ShortDescription"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order");
            WriteLiteral(":mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder\", true);\r\n        BindTwoColumn(\"ddlOperationType\", \"MTTTID,TypeID,Description\", \"mtollxperttabletype\", \"TypeID=29 and Active=1 and isApproved=1\");\r\n        BindComboDataReporting(\"ddlLaneDirection\", \"LaneDirectionID\", \"Description\", \"mlanedirection\", \"Active=1 And isApproved=1\");\r\n          if (");
#nullable restore
#line 40 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
       Write(Context.Session.GetInt32("IsHO"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 0) {
              BindComboDataReporting(""ddlMop"", ""PaymentMeansID"", ""Description"", ""mplazapaymentmeans"", ""Active=1 And IsApproved=1 And ProjectTypeID=1"");
        }
        else {
              BindComboDataReporting(""ddlMop"", ""PaymentMeansID"", ""Description"", ""mplazapaymentmeans"", ""Active=1 And IsApproved=1 And ProjectTypeID=2"");
        }
        GetCurrentSystemDate();
        GetCurrentPageName(3);
         IsGerParam= ");
#nullable restore
#line 48 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                Write(Context.Session.GetString("IsNH_2_Configuration") ?? "0");

#line default
#line hidden
#nullable disable
            WriteLiteral(@";
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    ExcelExport();
                }
               else {
                    GetRevenueData();
                }
            }
        });

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            var Plazaid = $(""#ddlClosetollPlazaList"").val();
            BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID="" + Plazaid);
        });


        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";");
            WriteLiteral(@"
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
        });

        BindPlaza(""ddlClosetollPlazaList"", ""select"", 0);

         BindComboDataReporting(""ddlDestinationPlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
        QRole = """);
#nullable restore
#line 81 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
            Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n        PRole = \"");
#nullable restore
#line 82 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
            Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n        if (PRole == \"open\" || ");
#nullable restore
#line 84 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1) {
            $(""#DivSourcePlaza"").hide();
            $(""#DivDestinationPlaza"").hide();
        }
        else if (PRole == ""si"" && ");
#nullable restore
#line 87 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                              Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2) {
                $(""#DivSourcePlaza"").show();
                $(""#DivDestinationPlaza"").show();
        }

    });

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
                <span><a href=""/Reporting/ReportViewer/ConsolidatedRevenue"">< Back</a></span>
                <span id=""btnExportData"" onclick=""ExcelExport();"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
     ");
            WriteLiteral(@"       <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA-------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5744, "\"", 5761, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 5792, "\"", 5805, 0);
            EndWriteAttribute();
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>From Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtFromDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div cl");
            WriteLiteral(@"ass=""w3-col s4"">
                                            <label>To Date<span style=""color:red;"">*</span></label>
                                            <span class=""editIcon  fafa-edit""></span>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <input type=""date"" id=""txtToDate"" style=""width:172px;"" required />
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlO");
            WriteLiteral(@"perationType"" style=""width:170px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                 ");
            WriteLiteral(@"           <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShiftType"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Class</");
            WriteLiteral(@"label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUserId"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                      ");
            WriteLiteral(@"          <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Journey Type</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlMop"" style=""width:170px;"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""w3-row ");
            WriteLiteral(@"space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div cla");
            WriteLiteral(@"ss=""w3-col s8"">
                                            <select id=""ddlClosetollPlazaList"" style=""width:170px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Source Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width:170px;"" disabled>
                                                <option");
            BeginWriteAttribute("value", " value=\"", 13825, "\"", 13853, 1);
#nullable restore
#line 274 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
WriteAttributeValue("", 13833, ViewData["PlazaID"], 13833, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 274 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                                                        Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width:170px;"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <br />
                            <div class=""w3-col s5 w3-right"">
               ");
            WriteLiteral(@"                 <div class=""download_report"">
                                    <div class=""download_report"" style=""margin-top:-0px"">
                                        Download
                                        <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                        <input type=""radio"" name=""report"" value=""pdf"" />PDF
                                    </div>
                                    <input type=""radio"" name=""report"" value=""view"" />View
                                </div>
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>

                        </div>
                    </form>
                </div>
            </div>
        <");
            WriteLiteral(@"/div>

        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>
        </div>

    </div>
</div>

<script>
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var car");
            WriteLiteral(@"ousel = document.querySelector('.carousel');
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
        selectedIndex = 0;
        rotateCarousel();
    });
    $('.tran-list').click(function () {
        selectedIndex = 1;
        rotateCarousel();
    });
    $('.tran-validate').click(function () {
        selectedIndex = 2;
        rotateCarousel();
    });

    //Function for rotate views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            ro");
            WriteLiteral(@"tateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    $('.previous-button').click(function () {
        selectedIndex--
        rotateCarousel();
    });

    $('.next-button').click(function () {
        selectedIndex = 2;
        rotateCarousel();
    });

    changeCarousel();

    function changeCarousel() {
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
");
            WriteLiteral(@"        }

        rotateCarousel();
    }


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        return status;
    }

    //Function for search button click after filter on UI
    var parameter = [];
    function GetR");
            WriteLiteral("evenueData() {\r\n        parameter = GetParam();\r\n          switch (");
#nullable restore
#line 444 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
             Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@")
        {
            case 1:
                  parameter.push({ Param: ""PLAZAID"", Value: ");
#nullable restore
#line 446 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                                                 Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"int32\" });\r\n\r\n                  if (IsGerParam == 1) {\r\n                      GenerateReport(\'ConsolidatedRevenue_NH2\', parameter, $(\"#heading\").text());\r\n                  }\r\n                  else {\r\n                      GenerateReport(\'ConsolidatedRevenue\', parameter, $(\"#heading\").text());\r\n                  }\r\n                break;\r\n            case 2:\r\n                  if (PRole == \"si\") {\r\n                      parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 456 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                                                            Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
                      GenerateReport('ConsolidatedRevenue', parameter, $(""#heading"").text());
                      break;
                  }
                  else {
                      parameter.push({ Param: ""PLAZAID"", Value: $(""#ddlClosetollPlazaList"").val(), DbType: ""int32"" });
                      GenerateReport('ConsolidatedRevenueCT', parameter);
                      break;
                  }
            break;
        }
    }

    function GetParam() {
        parameter = [];

         var l = document.querySelector(""#ms-list-1 > div > a"").text;
        var s = document.querySelector(""#ms-list-2 > div > a"").text;
        var u = document.querySelector(""#ms-list-3 > div > a"").text;
        var c = document.querySelector(""#ms-list-4 > div > a"").text;

        var projectId = ");
#nullable restore
#line 484 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                    Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
        var vehicleClass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");
        var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");
        var mop = $(""#ddlMop"").val();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftTyp");
            WriteLiteral(@"e"").replace(/,\s*$/, """");
        var plazaName = $(""#ddlClosetollPlazaList :selected"").text();
        var Plazaid = $(""#ddlClosetollPlazaList"").val();
        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value: projectId, DbType: ""int32"" });
        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""SHIFT"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push");
            WriteLiteral("({ Param: \"USERID\", Value: userId, DbType: \"string\" });\r\n        parameter.push({ Param: \"PaymentMean\", Value: mop, DbType: \"string\" });\r\n        parameter.push({ Param: \"vehicleClass\", Value: vehicleClass, DbType: \"string\" });\r\n        parameter.push({ Param: \"VehicleClassText\", Value: vehicleClassText, DbType: \"string\" }); //Parameter for getting vehicle class text on Report viewer\r\n        parameter.push({ Param: \"VALIDATE\", Value: validate, DbType: \"int32\" });\r\n        parameter.push({ Param: \"OPERATIONTYPE\", Value: 10, DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaName\", Value: plazaName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
#nullable restore
#line 526 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                                                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"LaneDirection\", Value: LaneDirection, DbType: \"int32\" });\r\n        parameter.push({ Param: \"DirectionName\", Value: DirectionName, DbType: \"string\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId, DbType: \"int32\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n    function ExcelExport() {\r\n        if (");
#nullable restore
#line 537 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(") {\r\n            var reportName;\r\n            parameter = GetParam();\r\n            parameter.push({ Param: \"PLAZAID\", Value: ");
#nullable restore
#line 540 "C:\inetpub\wwwroot\devuser\New\tms-webapp.Views\Areas\Reporting\Views\ReportViewer\ConsolidatedRevenue.cshtml"
                                             Write(ViewData["PlazaID"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
            if (IsGerParam == 1) {
                GeneratedExcel('ConsolidatedRevenue_NH2', asyncronous = true);

            }
            else {
                GeneratedExcel('ConsolidatedRevenue', asyncronous = true);

            }
        }
    }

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
