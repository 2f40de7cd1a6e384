#pragma warning disable 1591

namespace AspNetCore {
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Features;

#line 1 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 1 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#line 1 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 2 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #line 3 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #line 4 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 5 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
#line 6 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #line 7 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #line 8 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    #line 9 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

#line default
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"96cd928325c69859a69f13460f1bf62cbd0de7fb", @"/Areas/Reporting/Views/ExcelExportReport/ANPRAccuracyReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_ANPRAccuracyReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString("~/js/ANPRAccuracy.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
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
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n\r\n");
#line 16 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
   
    Layout = "~/Views/Shared/_Layout.cshtml";
    

#line default
#line hidden
            WriteLiteral("\r\n");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "96cd928325c69859a69f13460f1bf62cbd0de7fb3667", async() => {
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
            WriteLiteral("\r\n\r\n<style>\r\n    .carousel__cell label {\r\n        text-align: left;\r\n    }\r\n\r\n    .ms-options-wrap > .ms-options > ul input[type=\"checkbox\"] {\r\n        left: 0px;\r\n    }\r\n    .q-container .heading span {\r\n        float: right !important;\r\n    }\r\n</style>\r\n");
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n\r\n\r\n\r\n    var QRole = \"\";\r\n    var PRole = \"\";\r\n    ");
            WriteLiteral(@"let isaccuracy = false;
    var chkOneYearflag = false;
    let isaccuracydefaultvlu = 0;
    $(document).ready(function () {
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlUser"", ""audituser"", 0, false, false, true);
        BindDDL(""ddlShift"", ""shift"", 0, false, false, true);
        BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);
        BindDDL(""ddlOperationType"", ""tollxpert"", 29, true);
        BindDDL(""ddlClass"", ""auditsubclass"", 0, false, false, true);


        bulkdatadefaultvalue();

        //let useTransactionReportSp_custom = true;
        $(""#btnGenerateReport"").on(""click"", function () {
          
            var timeDiff = new Date($(""#txtToDate"").val()) - new Date($(""#txtFromDate"").val());
            daysDiff = Math.floor(timeDiff / (1000 * 60 * 60 * 24));
            if (daysDiff > isaccuracydefaultv");
            WriteLiteral(@"lu && chkOneYearflag == false) {
                Message(""Check for records above "" + isaccuracydefaultvlu + "" days."", """", 3000, ''); $(""#"" + ""txtToDate"").focus(); return false;
            }
            else if (daysDiff < isaccuracydefaultvlu && chkOneYearflag == true) {
                Message(""Uncheck for records under "" + isaccuracydefaultvlu + "" days."", """", 3000, ''); $(""#"" + ""txtToDate"").focus(); return false;
            }
            else if (daysDiff > isaccuracydefaultvlu && chkOneYearflag == true) {
                ANPRconfirmDialog(""What do you want to Generate?"", (ans) => {
                    if (ans) {
                        isaccuracy = false;
                    }
                    else {
                        isaccuracy = true;
                    }
                    BulkDataExport();
                });
            }
            else {
                if (IsValidControl() == true) {
                    {
                        AnprAccuracyReport();
                    }
                }
            }

        });
        GetCurrentSystemDate();
        $(""#btnCancelForm"").o");
            WriteLiteral(@"n(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-5 > button > span"").textContent = ""All"";
        });

        GetCurrentPageName(3);
        bulkdatadefaultvalue();



    });

    function ANPRconfirmDialog(message, handler) {
        $(`<div class=""w3-modal fade"" id=""anprmyModal"" role=""dialog"" style =""linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);"">
     <div class=""w3-modal-content w3-animate-zoom w3-card-8 w3-round"" style=""width:30%;"">
       <!-- Modal content--> 
        <div class=""w3-container w3-center w3-transparent   w3-round-large w3-padding"">        
           <div class=""modal-body w3-border-color""> 
             <h4 class=""text-center w3-text-white"" style=""font-family: Oswald; font-size: 15px; letter-spacing: 1px;margin:10px;background-color:var(--q-sidebar);padding:2px;"">${message}");
            WriteLiteral(@"</h4> 
             <div class=""text-center""> 
                <button class=""w3-btn btn-no btn-bg-transparent w3-round"" style=""width:40%;padding:3px 10px;"">Accuracy</button> 
                <button class=""w3-btn btn-yes w3-round"" style=""width:40%;padding:3px 10px;background-color:#9dd233;color:#000;"">Data</button>                
             </div> 
           </div> 
       </div>  
    </div> 
  </div>`).appendTo('body');
        $(""#anprmyModal"").show();
        //Pass true to a callback function
        $("".btn-yes"").click(function () {
            handler(true);
            $(""#anprmyModal"").remove();
        });
        //Pass false to callback function
        $("".btn-no"").click(function () {
            handler(false);
            $(""#anprmyModal"").remove();
        });

        //Remove the modal once it is closed.
        $(""#anprmyModal"").on('hidden.bs.modal', function () {
            $(""#anprmyModal"").remove();
        });

        $("".w3-modal-content .btn-yes"").focus();
    }
    //Function for client side validation
    function IsValidControlbulkdata");
            WriteLiteral(@"() {
        var status = true;

        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");

        // if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");

        return status;
    }
    function bulkdatadefaultvalue() {
        $.ajax({
            url: '/ANPRAccuracybulkdata',
            type: 'POST',
            dataType: ""text"",
            success: function (response) {

                if (response != 0) {
                    isaccuracydefaultvlu = response;
                    $(""#bulkdatalbl"").text(""More than "" + isaccuracydefaultvlu + "" Days"")
                }
                else {
                    isaccuracydefaultvlu = 1;
                    $(""#bulkdatalbl"").text(""More than "" + isaccuracydefaultvlu + "" Days"")
                }
            },
            error: function (xhr, status, error) {
  ");
            WriteLiteral(@"              console.error(""Failed to get TDParaMeter:"", error);
            }
        });
    }
</script>

<div class=""q-container"" ng-app=""uigridTransaction"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>

            <center>

                <div id=""DivchkOneYear"" class=""inline"" style=""margin-bottom:-25px;"">
                    <label id=""bulkdatalbl""></label>
                    <input id=""chkOneYear"" class=""w3-check"" type=""checkbox"" style=""height: 14px;"">
                </div>

            </center>
        </div>
        <div class=""w3-row"">
            <div class=""w3-col s2 tran-count-details"">
                Total Transaction:  <label id=""lblTotalTrans"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s3 tran-count-details"">
                TC Vs ANPR Accuracy(%): <label id=""lblTC");
            WriteLiteral(@"VsANPRAccuracy"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s3 tran-count-details"">
                Audit Vs ANPR Accuracy(%): <label id=""lblAuditAccuracy"" class=""q-font-green w3-large""></label>
            </div>
            <div class=""w3-col s3 tran-count-details"">
                SOLRIVIO Vs ANPR Accuracy(%): <label id=""lblSOLRIVIOVsANPR"" class=""q-font-green w3-large""></label>
            </div>

            <div id=""divTransDtl"" class=""InformationWindow"" style=""display:none;"">this is information </div>

            <div class=""w3-col s1"">
                <div class=""validate_btnHeader tran-validate"">
                    <label id=""lblEtcValidate"" hidden>Transaction </label>
                </div>
                <div class=""validate_btnHeader tran-list""><label id=""lblList"" hidden>List    |</label></div>
                <div class=""validate_btnHeader tran-filter"">Filter    |</div>
                <div class=""validate_btnHeader w3-text-gray");
            WriteLiteral("\"></div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div class=\"w3-padding\"></div>\r\n    <div class=\"carousel\">\r\n\r\n        <!--------FILTER OPTIONS AREA---------------------------------->\r\n        <div class=\"carousel__cell\">\r\n\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 8550, "\"", 8567, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 8598, "\"", 8611, 0);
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
                                    <input type=""date"" id=""txtFromDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>To Date<span style=""color:red;"">*</span></label>
      ");
            WriteLiteral(@"                              <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s3"">
                                    <input type=""date"" id=""txtToDate"" style=""width:175px;"" required />
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""LaneView"">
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
                        <div class=""w3-col s3"" id=""classView"">
                        ");
            WriteLiteral(@"    <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Class</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlClass"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row space"">
                        <div class=""w3-col s3"" id=""ShiftView"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Shift</label>
                                </div>
                                <div class=""w3-col s8"">
                        ");
            WriteLiteral(@"            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""userView"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <label>User</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""DirectionView"">
                            <div class=""w3-row");
            WriteLiteral(@""">
                                <div class=""w3-col s4"">
                                    <label>Lane Direction</label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlLaneDirection"" style=""width:176px;"">-SELECT-</select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s3"" id=""OperationTypeView"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Operation Type<span style=""color:red;"">*</span></label>
                                </div>
                                <div class=""w3-col s3"">
                                    <select id=""ddlOperationType"" style=""width:177px;"">
                                    </select>
                                </div>
                            </div>
             ");
            WriteLiteral(@"           </div>
                    </div>


                    <div class=""w3-col s3 w3-right"">
                        <div class=""download_report"">
                            <div class=""download_report"" style=""margin: 0px -1px 0px -130px "">
                                Download
                                <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" id=""csv"" />CSV

                            </div>                        
                               <input type=""radio"" name=""report"" value=""view"" id=""View"" />
                               <span id=""Viewbutton"">View</span>            
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnGenerateReport"" t");
            WriteLiteral("itle=\"Generate\"><i class=\"fa fa-search\"></i>Generate >></button>\r\n");
            WriteLiteral(@"                    </div>
                </div>
            </form>
        </div>

        <!--------GRID AREA-------------------------------------------->
        <div class=""carousel__cell"">
            <div id=""divController"" ng-controller=""TransactionCtrl"">
                <div>
                    <div>
                        <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" autocomplete=""off"" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px; margin-left: 673px !important;"">
                    </div>
                    <div class=""heading"" style=""padding-top: 0px;margin-top: -0px"">
                        <div>
                            <span id=""btnExportData"" onclick=""angular.element(this).scope().export(this)"" title=""Export data"" style=""margin-top:-27px;"">Export<i class=""fa fa-file-excel-o""></i> </span>
                        </div>
                    </div>
                    <div>
                        <div ng-if=""grid");
            WriteLiteral(@"Options.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                        </div>
                        <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
                    </div>
                </div>
            </div>
        </div>

    </div>
</div>

<script>
    $('#chkOneYear').click(function () {
        if (this.checked == true) {
            chkOneYearflag = true;
            document.querySelector('input[name=""report""][value=""csv""]').checked = true;
            $(""#LaneView"").hide();
            $(""#classView"").hide();
            $(""#ShiftView"").hide();
            $(""#userView"").hide();
            $(""#DirectionView"").hide();
            $(""#View"").hide();
            // $(""#btnGenerateReport"").hide();
            $(""#OperationTypeView"").hide();
            $(""#Viewbutton"").hide();
            // $(""#btnbuldataGenerateReport"").show();
        }
        else {
            chkOneYearflag = false;
            $(""#LaneView"").show();
            $(""#classView"").show();
            $(""#ShiftView"").show");
            WriteLiteral(@"();
            $(""#userView"").show();
            $(""#DirectionView"").show();
            $(""#View"").show();
            // $(""#btnGenerateReport"").show();
            $(""#OperationTypeView"").show();
            $(""#Viewbutton"").show();
            // $(""#btnbuldataGenerateReport"").hide();
        }
    });
    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition");
            WriteLiteral(@""": ""height 1s ease-in-out"" });

    /*****************************************************************************/
    /*change div view / flip */
    /*****************************************************************************/
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;
    var transactionList = [];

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

    //Function for rotat");
            WriteLiteral(@"e views
    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
        $('#DivchkOneYear').css(""visibility"", (selectedIndex <= 0 ? ""visible"" : ""hidden""));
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
            var cell ");
            WriteLiteral(@"= cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none';
            }
        }

        rotateCarousel();
    }

    BindTransactionView([], []); //null for first time page load Grid

    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To ");
            WriteLiteral(@"date should not be less than from date"");
        if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");

        return status;
    }

    var parameter = [];
    var table2;
    function AnprAccuracyReport() {
        parameter = [];
        var l = document.querySelector(""#ms-list-2 > div > a"").text;
        var s = document.querySelector(""#ms-list-1 > div > a"").text;
        var u = document.querySelector(""#ms-list-3 > div > a"").text;
        var c = document.querySelector(""#ms-list-4 > div > a"").text;

        var ProjectID = ");
#line 497 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();

        var lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        var user = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        var vehicleclass = GetComboItems(""ddlClass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClass"").replace(/,\s*$/, """");

        //for getting vehicle class text on Report viewer.
        var vehicleClassText = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");
        var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");




        var LaneDirection = $(""#ddlLaneDirection"").");
            WriteLiteral(@"val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
        var validate = $(""#ddlOperationType"").val().split(""-"");
        var reportName;

        parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        parameter.push({ Param: ""Fromdate"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""ToDate"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
        parameter.push({ Param: ""LaneID"", Value: lane, DbType: ""string"" });
        parameter.push({ Param: ""UserID"", Value: user, DbType: ""string"" });
        parameter.push({ Param: ""vehicleClass"", Value: vehicleclass, DbType: ""string"" });
        parameter.push({ Param: ""VehicleClassText"", Value: vehicleClassText, DbType: ""string"" }); //Parameter for getting vehicle class text on Report viewer
        parameter.push({ Param: ""ShiftTypeText"", Va");
            WriteLiteral(@"lue: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#line 525 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                          Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"Validate\", Value: validate, DbType: \"int32\" });\r\n          parameter.push({ Param: \"PlazaID\", Value:  ");
#line 527 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                        Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""string"" });
              reportName = 'ANPRAccuracy';








        $.ajax({
            type: 'POST',
            url: ""/Reporting/CancelPayment/GenerateExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': parameter }),
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1"");       },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                if (Result != """") {
                    var data = $.parseJSON(Result);
                    var newData = data.Table;
                     table2 = data.Table1;
                    if (newData.length == 0) {
                        $("".loader"").hide();
                        Message(""No record found"", ""Alert"");
                        $(""#btnGenerateReport"").removeAttr(""disabled"", t");
            WriteLiteral(@"rue);
                        selectedIndex = 0;
                    }
                    else {
                        $("".loader"").hide();
                        var download = $('input[name=report]:checked', '.download_report');
                        if (download.val() == ""csv"") {
                            ExportExcelANPRAccuracy(Result);
                            $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                        }
                        else {
                            angular.element($('#divController')).scope().reloadData(newData);
                            selectedIndex = 1;
                            changeCarousel();
                            $(""#lblList"").removeAttr(""hidden"");
                            $(""#lblTotalTrans"").text((newData.length));
                            $(""#lblTCVsANPRAccuracy"").text((table2[0].TCVSANPRAccuracy));
                            $(""#lblAuditAccuracy"").text((table2[0].AuditAccurac");
            WriteLiteral(@"y));
                            $(""#lblSOLRIVIOVsANPR"").text((table2[0].SOLRIVIOVsANPRAccuracy));
                            $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                            $("".loader"").hide();
                        }
                    }
                }
                else {
                    $(""#btnGenerateReport"").removeAttr(""disabled"", true);
                    $("".loader"").hide();
                    Message(""No record found"", ""Alert"");
                    selectedIndex = 0;
                    rotateCarousel();
                    TextBoxFocus();
                }
            },
            complete: function () {

                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {

                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
    }

       var morethansixparameter = [];
    function ");
            WriteLiteral(@"BulkDataExport() {
       morethansixparameter = [];
        var ProjectID = ");
#line 621 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();
        var reportName;


        morethansixparameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
        morethansixparameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""date"" });
        morethansixparameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""date"" });
        morethansixparameter.push({ Param: ""ProjectTypeID"", Value: ");
#line 629 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                                 Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(", DbType: \"int32\" });\r\n        morethansixparameter.push({ Param: \"PlazaID\", Value:  ");
#line 630 "D:\Code\FENDEDEX_17122024\Services\tms-webapp\Areas\Reporting\Views\ExcelExportReport\ANPRAccuracyReport.cshtml"
                               Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""string"" });
        reportName = 'ANPRAccuracy';
        
        $.ajax({
            type: 'POST',
            url: ""/Reporting/CancelPayment/GenerateANPRExcelReport"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            data: ({ 'reportName': reportName, 'spParam': morethansixparameter, 'isaccuracy': isaccuracy }),
            beforeSend: function () { $("".loader"").show(); $(""#btnGenerateReport"").attr(""disabled"", true); $(""body"").css(""opacity"", ""0.8""); $(""body"").css(""pointerEvents"", ""none""); $("".loader"").css(""opacity"", ""1""); },
            success: function (Result) {
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                isaccuracy = false;
                if (Result != """") {
                    var rows = $.parseJSON(Result);

                    rows = rows.Table;
                    if (Array.isArray(rows) && rows.length > 0) {
                        //   if (rows.length > ");
            WriteLiteral(@"0) {

                        rows.forEach(function (row, index) {
                            console.log(""Processing row "" + (index + 1));
                            var fileName = row.FileName.split('/').pop();
                            docCookies.setItem(""force"", 2, 'Fri, 31 Dec 9999 23:59:59 GMT');
                            (function (file) {
                                setTimeout(() => {
                                    let a = document.createElement('a');
                                    a.style.display = 'none';
                                    document.body.appendChild(a);
                                    var url = ExportedTransactionCSVpath + file; // Construct URL
                                    a.href = url;
                                    a.download = file;
                                    a.click();
                                    document.body.removeChild(a); // Clean up
                                }, index * 5000); // Add delay
                            })(fileName);
   ");
            WriteLiteral("                     });\r\n\r\n                        $(\"#btnGenerateReport\").prop(\"disabled\", false);\r\n                    }\r\n                    else {\r\n                        $(\"#btnGenerateReport\").prop(\"disabled\", false);\r\n                        $(\".loader\").hide();\r\n                        Message(\"No record found\", \"Alert\");\r\n                        document.getElementById(\"search\").focus();\r\n                    }\r\n                }\r\n                else {\r\n                    $(\".loader\").hide();\r\n                    $(\"#btnGenerateReport\").prop(\"disabled\", false);\r\n                    Message(\"No record found\", \"Alert\");\r\n                    selectedIndex = 0;\r\n                    rotateCarousel();\r\n                    TextBoxFocus();\r\n                }\r\n            },\r\n            complete: function () {\r\n                $(\".loader\").hide();\r\n                $(\"#btnGenerateReport\").prop(\"disabled\", false);\r\n                $(\"body\").css({ \"opacity\": \"1\", \"pointer-events\": \"auto\" });\r\n            },\r\n            error: f");
            WriteLiteral(@"unction (data, status, jqXHR) {
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
                $(""#btnGenerateReport"").prop(""disabled"", false);
                // alert(jqXHR + ""    error"" + data + status);
            }
        });

    }






    //Function for Transaction for Grid View
    function BindTransactionView(Dataset) {
        var app = angular.module(""uigridTransaction"", [""ui.grid"", ""ui.grid.pagination"", ""ui.grid.moveColumns""]);
        try {
            app.controller(""TransactionCtrl"", function ($scope, $filter, $http) {

                if (false) {
                    Message(""No data or connection available"", """", 2000);

                } else {
                    var jsonData = JSON.stringify(Dataset);
                    var DataInArray = $.parseJSON(jsonData);
                    var Columns = [];
                    var columnMenu = true;
                    Columns.push({ name: 'ID', field: '', enableHiding: true, displayName: '', cellTemplate: '', enableColumnMenu: false, width: '-10%' });
                    ");
            WriteLiteral(@"$scope.gridOptions = {
                        enableRowSelection: true,
                        enableSelectAll: false,
                        showGridFooter: false,
                        paginationPageSizes: [10, 25, 75],
                        columnDefs: [
                            { field: 'TransactionNumber', displayName: 'Transaction Number', cellTemplate: '', enableColumnMenu: false, width: '14%' },
                            { field: 'DateTime', displayName: 'Date & Time', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '13%' },
                            { field: 'LaneNo', displayName: 'Lane No.', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'Shift', displayName: 'Shift', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '6%' },
                            { field: 'TCUserID', displayName: 'TC UserID', enableHiding: false, enableC");
            WriteLiteral(@"olumnMenu: columnMenu, cellTemplate: '', width: '8%' },
                            { field: 'PaymentMeans', displayName: 'Payment Means', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'TCVehicleNumber', displayName: 'TC Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'SOLRIVIOVehicleNumber', displayName: 'SOLRIVIO Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'ANPRVehicleNumber', displayName: 'ANPR Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                            { field: 'AuditVehicleNo', displayName: 'Audit Vehicle No', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '12%' },
                       ");
            WriteLiteral(@"     { field: 'AVCClass', displayName: 'AVC Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'TcClass', displayName: 'Tc Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },
                            { field: 'AuditorClass', displayName: 'Auditor Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '11%' },
                            { field: 'TagClass', displayName: 'Tag Class', enableHiding: false, enableColumnMenu: columnMenu, cellTemplate: '', width: '10%' },

                        ],

                        enableSorting: true,
                        //enableFiltering: true,
                        onRegisterApi: function (gridApi) {
                            $scope.grid1Api = gridApi;
                        }
                    };

                 ");
            WriteLiteral(@"   $scope.users = DataInArray.concat();
                    $scope.gridOptions.data = $scope.users;


                    $scope.reloadData = function (jsonData) {
                        $scope.users = jsonData;
                        $scope.gridOptions.data = $scope.users;
                        $scope.refresh = true;
                        $scope.$apply();
                        $scope.refresh = true;
                        if ($scope.gridOptions.data.length > pageSize * 1)
                            $scope.gridOptions.enablePaginationControls = true;
                        else
                            $scope.gridOptions.enablePaginationControls = false;
                    };

                    $scope.refreshData = function () {

                        if ($scope.users.length > 0) {
                            $scope.gridOptions.data = $filter('filter')($scope.users, $scope.searchText);

                            if ($scope.gridOptions.data.length > pageSize * 1)
                                $scope.gridOptions.enablePaginationControls = true;
                            else
                          ");
            WriteLiteral(@"      $scope.gridOptions.enablePaginationControls = false;

                            if ($scope.gridOptions.data.length > 0) {
                                $("".watermark"").html('');

                            }
                            else {
                                $("".watermark"").html('No record found');
                               /* $(""#btnExportData"").hide();*/
                            }
                        }
                        else {
                            Message(""No record found"", """", 1500);
                          /*  $(""#btnExportData"").hide();*/
                        }
                    };


                    //--Export button in grid view.
                    $scope.export = function (elem) {
                        confirmDialog(""Do you want to export data?"", (ans) => {
                            if (ans) {
                                var CurrentDate = new Date();
            ");
            WriteLiteral(@"                    var ColumnCount = 1;
                                var tempColumn = []; var HideColumns = [];
                                var TableHeading = $(""#heading"").html();
                                var plazaDetail = GetPlazaDetailForReport();

                                var FromDate = $(""#txtFromDate"").val();
                                var ToDate = $(""#txtToDate"").val();
                                var TCclass = GetComboItemsText(""ddlClass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClass"").replace(/,\s*$/, """");


                                var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShift"").replace(/,\s*$/, """");
                                var LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
                   ");
            WriteLiteral(@"             var JourneyType = $(""#ddlMop :selected"").text() == """" ? ""All"" : $(""#ddlMop :selected"").text();
                                var userId = GetComboItems(""ddlUserId"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems(""ddlUserId"").replace(/,\s*$/, """");

                                var LaneDirection = $(""#ddlLaneDirection option:selected"").text();

                                //  var wimStatus = $(""input[type='radio'][name='status']:checked"").val() ? ""1"" : ""0"";
                                var wimStatus = $('input[name=""status""]:checked').val();
                                var WimText = wimStatus == ""1"" ? ""Overload"" : wimStatus == ""0"" ? "" Underload"" : ""All"";


                                var result = ``;

                                result += `Project : ,` + plazaDetail[0].PlazaName + `\nPlaza : ,` + plazaDetail[0].PlazaAddress + `\nPhone : ,` + plazaDetail[0].PhoneNo + `\n`;
                 ");
            WriteLiteral(@"               result += `Report : ,` + $(""#heading"").text() + `,,Printed By : ,` + plazaDetail[0].PrintedBy + `,,Printed Date & Time: , ${CurrentDate.toLocaleString(""IN"").replace(""."", "":"")}  \n`;
                                result += `, Total Records: , ${$scope.users.length}` + `,TC Vs ANPR Accuracy(%):, ` + table2[0].TCVSANPRAccuracy + `,Audit Vs ANPR Accuracy(%):, ` + table2[0].AuditAccuracy + `,SOLRIVIO Vs ANPR Accuracy(%):, ` + table2[0].SOLRIVIOVsANPRAccuracy + `\n`;
                                result += `From Date: ,` + FromDate + `,To Date: ,` + ToDate + `,Operation Type: ,` + $(""#ddlOperationType :selected"").text().split(""-"") + `,Shift: ,` + ShiftTypeText + `,Lane Name: ,` + LaneNo + `,User: ,` + userId + `\n`;
                                result += `,Lane Direction: ,` + LaneDirection + `,TC Class: ,` + TCclass + `\n`;


                                result += `,,,\n`;
                                ColumnCount = 0;
                      ");
            WriteLiteral(@"          HideColumns = "",14,15,"";
                                var isFirstCell = true; var cellValue = '';
                                var separator = ',';
                                for (var key in $scope.users[0]) {
                                    if (HideColumns.indexOf("","" + ColumnCount + "","") == -1) {
                                        if (isFirstCell == true)
                                            separator = '';
                                        else
                                            separator = ',';
                                        if (key == ""TransactionNumber"") {
                                            result += separator + `Transaction Number`;
                                        }
                                        else if (key == ""DateTime"") {
                                            result += separator + `Date Time`;
                                        }
                                        else if (key == ""LaneNo"") {
                                            result += separator + `Lane No.`;
                   ");
            WriteLiteral(@"                     }
                                        else if (key == ""Shift"") {
                                            result += separator + `Shift`;
                                        }
                                        else if (key == ""TCUserID"") {
                                            result += separator + `TC UserID`;
                                        }
                                        else if (key == ""PaymentMeans"") {
                                            result += separator + `Payment Means`;
                                        }
                                        else if (key == ""TCVehicleNumber"") {
                                            result += separator + `TC Vehicle No`;
                                        }
                                        else if (key == ""SOLRIVIOVehicleNumber"") {
                                            result += separator + `SOLRIVIO Vehicle No`;
                                        }
                 ");
            WriteLiteral(@"                       else if (key == ""ANPRVehicleNumber"") {
                                            result += separator + `ANPR Vehicle No`;
                                        }
                                        else if (key == ""AuditVehicleNo"") {
                                            result += separator + `Audit Vehicle No`;
                                        }
                                        else if (key == ""AVCClass"") {
                                            result += separator + `AV CClass`;
                                        }
                                        else if (key == ""TcClass"") {
                                            result += separator + `Tc Class`;
                                        }
                                        else if (key == ""AuditorClass"") {
                                            result += separator + `Auditor Class`;
                                        }
                                     ");
            WriteLiteral(@"   else if (key == ""TagClass"") {
                                            result += separator + `Tag Class`;
                                        }


                                        isFirstCell = false;
                                    }
                                    ColumnCount++;
                                }
                                //body

                                for (var i = 0; i < $scope.users.length; i++) {
                                    var ColCount = 0;
                                    result += `\n`;
                                    isFirstCell = true;
                                    for (var key in $scope.users[0]) {
                                        if (HideColumns.indexOf("","" + ColCount + "","") == -1) {
                                            if (isFirstCell == true)
                                                separator = '';
                                            else
                                     ");
            WriteLiteral(@"         separator = ',';
                                            if (key == ""TransactionNumber"") {
                                                cellValue = $scope.users[i][key];
                                                result += separator + (cellValue == 0 ? '' : `=TRIM(""` + cellValue + `"")`);
                                            }
                                            else {
                                                cellValue = $scope.users[i][key];
                                                result += separator + (cellValue == null ? '' : `""` + cellValue + `""`);
                                            }
                                            isFirstCell = false;
                                        }
                                        ColCount++;
                                    }
                                }
                                //footer
                                var today = new Date();
");
            WriteLiteral(@"                                today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                                let a = document.createElement('a');    // define a as anchor tag.
                                a.href = ""data:text/csv,"" + encodeURIComponent(result);
                                var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.csv';
                                a.download = fileName;
                                a.click();
                            }
                        });
                    }; // end export function.


                    if ($scope.gridOptions.data.length > pageSize * 1)
                        $scope.gridOptions.enablePaginationControls = true;
                    else
                        $scope.gridOptions.enablePaginationControls = false;
                }
            });
        } catch (e) {
            Messag");
            WriteLiteral("e(\"No data found\", \"alert\", 12000);\r\n        }\r\n    }\r\n\r\n\r\n\r\n</script>\r\n\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
