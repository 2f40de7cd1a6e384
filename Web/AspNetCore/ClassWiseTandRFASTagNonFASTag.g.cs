#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Http;
    #line 3 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
    using Microsoft.AspNetCore.Http.Extensions;

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b43e278b678ed0dbd380c223ee41e8309ca4d81b", @"/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ClassWiseTandRFASTagNonFASTag : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ClassWiseTandRFastagAndNonFastag.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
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
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "b43e278b678ed0dbd380c223ee41e8309ca4d81b3464", async() => {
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
            WriteLiteral("\r\n\r\n");
#nullable restore
#line 4 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n");
            WriteLiteral(@"<style>
    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }
</style>

<script type=""text/javascript"">
    var QRole = "" "";
    var PRole = "" "";
    var PlazaType = "" "";
    $(document).ready(function () {
        BindComboDataReporting(""ddlShift"", ""ShiftId"", ""ShiftsType"", ""moperationshift"", ""Active=1 And IsApproved=1"", true);
        BindComboDataReporting(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"", true, true);
        BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
        BindComboDataReporting(""ddlUser"", ""UserID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1"", true, true);
        BindTwoColumn(""ddlOperationType"", ""MTTTID,TypeID,Description"", ""mtollxperttabletype"", """);
            WriteLiteral(@"TypeID=29 and Active=1 and isApproved=1"");
        //BindComboDataReporting(""ddlClass"", ""mcs.SubClassID"", ""mcs.ShortDescription"", ""MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID"", ""order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder"", true);
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    ClassWiseTandRFASTagNonFASTag();
                }
            }
        });


        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        });

      QRole = """);
#nullable restore
#line 24 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
          Write(Context.Session.GetString("QRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n      PRole = \"");
#nullable restore
#line 25 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
          Write(Context.Session.GetString("PRole").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n      PlazaType = \"");
#nullable restore
#line 26 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
              Write(Context.Session.GetString("PlazaType").ToLower());

#line default
#line hidden
#nullable disable
            WriteLiteral("\";\r\n\r\n    if (PRole == \"open\" && QRole == \"open\" &&  (");
#nullable restore
#line 28 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(")== 1) {\r\n        $(\"#ddlsourceplaza\").hide();\r\n        $(\"#DivDestinationPlaza\").hide();\r\n        $(\"#DivSourcePlaza\").hide();\r\n        }\r\n      else if (PRole == \"si\"  &&  QRole == \"si\"  &&  ");
#nullable restore
#line 32 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@" == 2) {
        $(""#ddlsourceplaza"").show();
        $(""#DivDestinationPlaza"").show();
        BindComboDataReporting(""ddlDestinationPlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
        }
    else if (PRole == ""msi"" &&  QRole == ""msi""  &&  ");
#nullable restore
#line 36 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                                 Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2  &&  PlazaType == ""h"") {
        $(""#ddlSourcePlaza"").attr(""disabled"", false);
        $(""#divUser"").hide();
        $(""#otplazaId"").hide();
        $(""#DivSourcePlaza"").show();
        $(""#DivDestinationPlaza"").hide();
        $(""#divOperationType"").hide();
        BindComboDataReporting(""ddlSourcePlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
        BindComboDataReporting(""ddlDestinationPlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
        $(""#DivLaneDirection"").hide();
        $('#ddlSourcePlaza ').on('change', function () {
            var plazaid = $(""#ddlSourcePlaza"").val();
            if (plazaid != 0) {

                BindComboDataReporting(""ddlDestinationPlaza"", ""PlazaID"", ""Description"", ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0 and PlazaID!="" + plazaid + """");
            }
            else {
                BindComboDataReporting(""ddlDestinationPlaza"", ""PlazaID"", ""Description"",");
            WriteLiteral(@" ""mplazas"", ""Active=1 and IsApproved=1 and IsSource=0"");
            }
        });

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
                <span><a href=""/Reporting/ExcelExportReport/ClassWiseTandRFASTagNonFASTag"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel()"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">
        ");
            WriteLiteral(@"    <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <div class=""q-container-scroll"">
                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 5301, "\"", 5318, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 5349, "\"", 5362, 0);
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
                                            <input type=""date"" id=""txtFromDate"" style=""width:155px;"" required />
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
                                            <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multipl");
            WriteLiteral(@"e"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""divUser"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>User</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
");
            WriteLiteral(@"                                </div>
                            </div>
                            <br />
                            <div class=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s7"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivLaneDirection"">
                                    <div class=""w3-row"">
");
            WriteLiteral(@"                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:172px;"">-SELECT-</select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""divOperationType"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:175px;height:32");
            WriteLiteral(@"px"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"" id=""DivSourcePlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlSourcePlaza"" style=""width: 175px; height: 32px "" disabled>
                                                <option");
            BeginWriteAttribute("value", " value=\"", 11229, "\"", 11257, 1);
#nullable restore
#line 216 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
WriteAttributeValue("", 11237, ViewData["PlazaID"], 11237, 20, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(" id=\"otplazaId\">");
#nullable restore
#line 216 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                                                               Write(Context.Session.GetString("PlazaName"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                            </div>
                            <div class=""w3-row space"">
                                
                                <div class=""w3-col s3"" id=""DivDestinationPlaza"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Dest. Plaza</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlDestinationPlaza"" style=""width:175px; height:32px "">
                                            </select>
                                        </div>
                                    </div>
                                </div>
        ");
            WriteLiteral(@"                    </div>
                            <br />
                            <br />
                            <div class=""w3-col s2 w3-right"">
                                <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                            </div>
                        </div>
                    </form>
                </div>
            </div>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer"" style=""overflow-y:auto!important; overflow-x:hidden!important;margin-top:20px; height:450px""></div>
        </div>
    </div>
</div>

<script>

     function GetCurrentSystemDate() {
         var today = new Date();
         document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.g");
            WriteLiteral(@"etMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
         document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
     }
     $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
        var windHeight = $(window).height();
        $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

        /*****************************************************************************/
        /*change div view / flip */
        /*****************************************************************************/
        var carousel = document.querySelector('.carousel');
        var cells = carousel.querySelectorAll('.carousel__cell');
        var cellCount = 3; // cellCount set from cells-range input value
        var selectedIndex = 0;
        var cellWidth = carousel.offsetWidth;
        var cellHeight ");
            WriteLiteral(@"= carousel.offsetHeight;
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
            var angle = theta * selectedIndex * -1;
            carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
                rotateFn + '(' + angle + 'deg)';
            $('.tran-count-details').");
            WriteLiteral(@"css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
        }

        $('.previous-button').click(function () {
            selectedIndex--
            rotateCarousel();
        });

        $('.next-button').click(function () {
            //selectedIndex++
            selectedIndex = 2;
            rotateCarousel();
        });

        changeCarousel();

        function changeCarousel() {
            //cellCount = cellsRange.value;
            theta = 360 / cellCount;
            var cellSize = isHorizontal ? cellWidth : cellHeight;
            radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
            for (var i = 0; i < cells.length; i++) {
                var cell = cells[i];
                if (i < cellCount) {
                    // visible cell
                    cell.style.opacity = 1;
                    var cellAngle = theta * i;
                    cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)'");
            WriteLiteral(@";
                } else {
                    // hidden cell
                    cell.style.opacity = 0;
                    cell.style.transform = 'none';
                }
            }

            rotateCarousel();
        }


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");       
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        if (QRole == ""msi""");
            WriteLiteral(" && PRole==\"msi\" && ");
#nullable restore
#line 407 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2 && PlazaType == ""h"")
        {
            //if (status == true) status = RequiredDropdown(""ddlSourcePlaza"", ""Source plaza required"");
        }
         else {
            if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
         }

        return status;
    }

    var parameter = [];
    var LaneNo;
    var user;
    var reportName;
    function ClassWiseTandRFASTagNonFASTag() {
        parameter = [];
        var l = document.querySelector(""#ms-list-2 > div > a"").text;
        var s = document.querySelector(""#ms-list-1 > div > a"").text;

        var ProjectID = ");
#nullable restore
#line 426 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var Lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var Shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
              LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");

        var validate = $(""#ddlOperationType"").val().split(""-"");
        user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text");
            WriteLiteral(@"() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var destinationPlazaId = $(""#ddlDestinationPlaza"").val();

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""FromDate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift"", Value: Shift, DbType: ""string"" });
        parameter.push({ Param: ""LaneID"", Value: Lane, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: user, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });       
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#nullable restore
#line 448 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                      Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"DestinationPlazaID\", Value: destinationPlazaId == null ? 0 : destinationPlazaId, DbType: \"int32\" });\r\n\r\n\r\n        if (");
#nullable restore
#line 451 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 1)
        {
            parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
            parameter.push({ Param: ""PlazaID"", Value:  ");
#nullable restore
#line 454 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                   Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
            reportName = 'ClassWiseTRFasTagNoNFastTag';
            GenerateReport(reportName, parameter, $(""#heading"").text());
        }
        if (PRole == ""si"" && QRole == ""si"" && ");
#nullable restore
#line 457 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2) {
          parameter.push({ Param: ""Validate"", Value: validate[0], DbType: ""int32"" });
          parameter.push({ Param: ""PlazaID"", Value:");
#nullable restore
#line 459 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
#nullable disable
            WriteLiteral(@", DbType: ""int32"" });
          reportName = 'ClassWiseTRFasTagNoNFastTag';
          GenerateReport(reportName, parameter, $(""#heading"").text());
      }
      if (PRole == ""msi"" && QRole == ""msi"" &&  ");
#nullable restore
#line 462 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2 && PlazaType == ""h"") {
          var SourcePlazaName = $(""#ddlSourcePlaza :selected"").text() == """" ? ""All"" : $(""#ddlSourcePlaza :selected"").text();
          var PlazaIDS = $(""#ddlSourcePlaza :selected"").val() == """" ? All : $(""#ddlSourcePlaza :selected"").val();
          var destinationPlazaName = $(""#ddlDestinationPlaza :selected"").text() == """" ? ""All"" : $(""#ddlDestinationPlaza :selected"").text();
          parameter.push({ Param: ""Validate"", Value: 1, DbType: ""int32"" });
          parameter.push({ Param: ""PlazaIDS"", Value: PlazaIDS, DbType: ""int32"" });
          parameter.push({ Param: ""SourcePlazaName"", Value: SourcePlazaName, DbType: ""string"" });
          parameter.push({ Param: ""destinationPlazaName"", Value: destinationPlazaName, DbType: ""string"" });
          reportName = 'ClassWiseTRFasTagNoNFastTagMSI';
          GenerateReport(reportName, parameter, $(""#heading"").text());
      }
    }



    function GeneratedExcel(asyncronous = true) {
        $.ajax({
            type: 'POST',
");
            WriteLiteral(@"            url: ""/Reporting/ExcelExportReport/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            async: asyncronous,
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""Enaabled"", true); },
            success: function (Result) {
                var data = JSON.parse(Result);              
                if (data != "" "") {
                    $("".loader"").hide();
                    if (PRole == ""open"" || ");
#nullable restore
#line 503 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                       Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 1) {\r\n                        GenerateExelOpen(data);\r\n                    }\r\n                    else if (PRole == \"si\" && ");
#nullable restore
#line 506 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral("== 2) {\r\n                        GenerateExelOpen(data);\r\n                    }\r\n                    else if (QRole == \"msi\" && PRole == \"msi\" && ");
#nullable restore
#line 509 "/Areas/Reporting/Views/ExcelExportReport/ClassWiseTandRFASTagNonFASTag.cshtml"
                                                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
#nullable disable
            WriteLiteral(@"== 2 && PlazaType == ""h"") {
                        GenerateExelMSI(data);
                    }
                }
                else {
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $("".loader"").hide();
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });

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
