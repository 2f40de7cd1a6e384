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
    #line 1 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 2 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 7 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"0eeb1d716f167a63b4181a442ae5de6f2c7f96bb", @"/Areas/Reporting/Views/ReportViewer/MasterTransactionDetails.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_MasterTransactionDetails : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new Microsoft.AspNetCore.Html.HtmlString("~/js/MasterTransactionDetails.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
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
#line 3 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "0eeb1d716f167a63b4181a442ae5de6f2c7f96bb3651", async() => {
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
            WriteLiteral("\r\n\r\n<style>\r\n    .ms-options-wrap > button[disabled] {\r\n        background-color: #e5e9ed47;\r\n        color: #ffffff;\r\n        opacity: 0.6;\r\n    }\r\n</style>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"divMessage\" class=\"alert\">\r\n        <span class=\"closebtn\"");
            BeginWriteAttribute("onclick", " onclick=\"", 401, "\"", 411, 0);
            EndWriteAttribute();
            WriteLiteral(">&time;</span>\r\n        <label id=\"lblMessage\" />\r\n    </div>\r\n    <div class=\"heading\">\r\n        <div class=\"w3-row\">\r\n            <div class=\"w3-col s4\">\r\n                <div id=\"heading\"><strong>Transaction Status Report</strong></div><div id=\'loader\' style=\'display: none;background-color:red;\'><h1>Wait .................</h1></div>\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n                <span><a href=\"/Reporting/ReportViewer/MasterTansactionDetails\">< Back</a></span>\r\n                <span id=\"btnExportData\" onclick=\"GeneratedExcel(\'\');\" title=\"Export data\">  Export <i class=\"fa fa-file-excel-o\"></i> </span>\r\n\r\n            </div>\r\n            <div class=\"w3-col s8 w3-right-align\" hidden id=\"btnBack\">\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n        <div class=\"q-container-scroll\">\r\n            <!--------FILTER OPTIONS AREA------------------------------------------------------>\r\n            <form method=\"post\"");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 1476, "\"", 1493, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 1524, "\"", 1537, 0);
            EndWriteAttribute();
            WriteLiteral(" id=\"frmValidateTransaction\">\r\n                <div class=\"w3-container\">\r\n\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\" style=\"margin-left: 0px;width: 113px;top:0px;margin-top: -6px;\">\r\n                            <div class=\"w3-col s6\">\r\n                                <label style=\"font-size: 14px;\">RealTime</label>\r\n                            </div>\r\n                            <div class=\"w3-col s3\">\r\n                                <input id=\"chkRealTime\" class=\"w3-check\" type=\"checkbox\" style=\"height:13px;width:15px;margin-left:80px;\">\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s8\" id=\"DivPlateNoDiscrepancy\">\r\n                            <div class=\"w3-col s2\" style=\"margin-left: 250px;\">\r\n                                <label>Discrepancy </label>\r\n                            </div>\r\n                            <div class=\"w3-col s1\">\r\n                                <input id=\"chkPlateNoDiscrepancy\" class=\"w3-check\" type=\"checkbox\" style=\"margin-left: -8px; height: 13px;\">\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <br />\r\n                    <div class=\"w3-row\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>From Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"date\" id=\"txtFromDate\" style=\"width:135px;\" required />\r\n                                </div>\r\n                                <div class=\"w3-col s2\" id=\"divFromTime\" style=\"display: none;margin-left:-42px;\">\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input type=\"time\" id=\"txtStartTimeTrans\" maxlength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 3662, "\"", 3673, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 3693, "\"", 3705, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>To Date<span style=\"color:red;\">*</span></label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"date\" id=\"txtToDate\" style=\"width:135px;\" required />\r\n                                </div>\r\n                                <div class=\"w3-col s2\" id=\"divToTime\" style=\"margin-left: 40px; display: none; margin-left: -42px;\">\r\n                                    <div class=\"w3-col s3\">\r\n                                        <input type=\"time\" id=\"txtEndTimeTrans\" maxlength=\"50\"");
            BeginWriteAttribute("required", " required=\"", 4743, "\"", 4754, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 4774, "\"", 4786, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"width: 100px;\">\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Vehicle Number</label>\r\n                                </div>\r\n                                <div class=\"w3-col s3\">\r\n                                    <input type=\"text\" id=\"txtVehicleNo\" style=\"width:170px;\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                    </div>\r\n                    <br />\r\n\r\n                    <div class=\"w3-row space\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Tag ID</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"text\" id=\"txtTagNo\" style=\"width:170px;\" required />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Shift</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <select id=\"ddlShiftType\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>All</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane No</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <select id=\"ddlLaneName\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                        <option>All</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <br />\r\n\r\n                    <div class=\"w3-row\">\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Journey Type</label>\r\n                                    <span class=\"editIcon  fafa-edit\"></span>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <select id=\"ddlMOP\" style=\"width:170px;\">\r\n                                        <option>All</option>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-row\">\r\n                                    <div class=\"w3-col s4\">\r\n                                        <label>Class</label>\r\n                                    </div>\r\n                                    <div class=\"w3-col s6\">\r\n                                        <select id=\"ddlTCclass\" name=\"basic[]\" multiple=\"multiple\" class=\"col active\">\r\n                                            <option>All</option>\r\n                                        </select>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Lane Direction</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <select id=\"ddlLaneDirection\" style=\"width:170px;\">-SELECT-</select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <br />\r\n\r\n                    <div class=\"w3-row space\">\r\n                        <div class=\"w3-col s4\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Transaction No</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input type=\"text\" id=\"txtTransactionNo\" style=\"width:170px;\" maxlength=\"25\" />\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s4\" id=\"divImageType\" hidden>\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Type of Images</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <select id=\"ddlImageType\" multiple>\r\n                                    </select>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                        <div class=\"w3-col s4\" id=\"AnnualPass\">\r\n                            <div class=\"w3-row\">\r\n                                <div class=\"w3-col s4\">\r\n                                    <label>Annual Pass</label>\r\n                                </div>\r\n                                <div class=\"w3-col s6\">\r\n                                    <input id=\"chkAnnualPass\" class=\"w3-check\" type=\"checkbox\" style=\" width: 13px; margin-top: -4px;\">\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n\r\n");
            WriteLiteral("                    </div>\r\n                    <br />\r\n\r\n\r\n                    <div class=\"w3-row space\">\r\n                        <div class=\"w3-col s4 w3-right\">\r\n\r\n                            <div class=\"download_report\">\r\n                                <div class=\"download_report\" style=\"margin: 0px -1px 0px -130px \">\r\n                                    Download\r\n                                    <input type=\"radio\" name=\"report\" value=\"csv\" checked=\"checked\" />CSV\r\n                                </div>\r\n                                <input type=\"radio\" name=\"report\" value=\"html\" />HTML\r\n                            </div>\r\n                            <button type=\"reset\" id=\"btnCancelForm\" title=\"Reset form\"><i class=\"fa fa-refresh\"></i>Reset</button>\r\n                            <button type=\"button\" id=\"btnGenerateReport\" title=\"Generate\"><i class=\"fa fa-search\"></i>Generate </button>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n\r\n    ");
            WriteLiteral(@"        <div id=""divShowData"" hidden>

            </div>

        </div>
    </div>

</div>


<script>

    GetCurrentSystemDate();
    GetCurrentPageName(3);

    $(document).ready(function () {
          BindDDL(""ddlImageType"", ""master"", 48, true, false, true);
          $(""#ddlImagetype"").val(""1-48"");
          BindDDL(""ddlShiftType"", ""shift"", 0, false, false, true);
          BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
          BindDDL(""ddlMOP"", ""paymentmeans"", 0, false, false, false);
          BindDDL(""ddlTCclass"", ""auditsubclass"", 0, false, false, true);
          BindDDL(""ddlLaneDirection"", ""lanedirection"", 0, false, false, false, true);

          docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');

           //Generate Report in Excel/HTML
          $(""#btnGenerateReport"").on(""click"", function () {
              if (IsValidControl() == true) {
                  {
                      var download = $('input[name=report]:checked', '.download_report');
                      if (download.val() == ""csv"") {
                          MasterTranx();
                      }
                      if (download.val() == ""html"") {
                          ");
            WriteLiteral(@"ShowhtmlData(1);
                      }
                  }
              }
          });



          $(""form input:radio"").change(function () {
              if ($(this).val() == ""csv"") {
                  $('#divImageType').hide();
              } else {
                  $('#divImageType').show();
              }
          });


        //to get current time
        GetCurrentPageName();
        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                $(""#txtStartTimeTrans"").show();
                $(""#txtEndTimeTrans"").show();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");
            }
            else {
                $('#div");
            WriteLiteral(@"FromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });

      });

    function GetCurrentSystemDate() {
        var today = new Date();
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); $('#divImageType').hide(); }) });

   







    $(""#btnCancelForm"").on(""click"", function () {
        $(""#txtStartTimeTrans"").hide();
        $(""#txtEndTimeTrans"").hide();
        document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
        document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";

    });

    //Function for Client Side Validation
    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
    ");
            WriteLiteral(@"    if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (status == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
        }
        return status;
    }



    // Function for Downloading report in HTMl Formate
    var parameter = [];
            function ShowhtmlData(operation_type) {
                parameter = [];
                var ProjectID = ");
#line 262 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
       Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
                var FromDate = $(""#txtFromDate"").val();
                var ToDate = $(""#txtToDate"").val();
                var trxnNo = $(""#txtTransactionNo"").val();
                var VehicleNo = $(""#txtVehicleNo"").val();
                var TagNo = $(""#txtTagNo"").val();
                var fromTime = $(""#txtStartTimeTrans"").val();
                var ToTime = $(""#txtEndTimeTrans"").val();
                var ImageType = GetComboItemsText(""ddlImageType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlImageType"").replace(/,\s*$/, """");                                        //imagetype
                var Shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
                var LaneNo = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
                var mop = $(""#ddlMOP"").val() == """" ? 0 : $.trim($(""#ddlMOP"").val())
                var TCclassMulti = GetComboItems(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ");
            WriteLiteral(@"""0"" : GetComboItems(""ddlTCclass"").replace(/,\s*$/, """");
                var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
                var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
                var isRealTime = $('#chkRealTime').prop('checked');
                if (isRealTime == true) {
                    var FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
                    var ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
                }
                else {
                    var FromDate = $(""#txtFromDate"").val();
                    var ToDate = $(""#txtToDate"").val();
                }
                var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
                var TCclassText = GetComboItemsText(""ddlTCclass"").repla");
            WriteLiteral(@"ce(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """");
                // var LaneNo = GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlLaneName"").replace(/,\s*$/, """");
                var JourneyType = GetComboItemsText(""ddlMOP"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlMOP"").replace(/,\s*$/, """");
                var Discrepancy = $('#chkPlateNoDiscrepancy').prop('checked');// chnged after stqc
                var AnnualPass = $('#chkAnnualPass').prop('checked');

                parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""FromDate"", Value: FromDate, DbType: ""datetime"" });
                parameter.push({ Param: ""ToDate"", Value: ToDate, DbType: ""datetime"" });
                parameter.push({ Param: ""OperationType"", Value: operation_type, DbType: ""int32"" });
                parameter.push({ Param: ""Plaza");
            WriteLiteral("ID\", Value:  ");
#line 309 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""TransactionNumber"", Value: trxnNo == """" ? 0 : trxnNo, DbType: ""int64"" });
                parameter.push({ Param: ""VehicleNumber"", Value: VehicleNo == """" ? 0 : VehicleNo, DbType: ""string"" });
                parameter.push({ Param: ""TagID"", Value: TagNo == """" ? 0 : TagNo, DbType: ""string"" });
                parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
                parameter.push({ Param: ""ImageType"", Value: ImageType, DbType: ""string"" });
                parameter.push({ Param: ""Shift"", Value: Shift, DbType: ""string"" });
                parameter.push({ Param: ""LaneID"", Value: LaneNo, DbType: ""string"" });
                parameter.push({ Param: ""PaymentMean"", Value: mop, DbType: ""int32"" });
                parameter.push({ Param: ""TCClass"", Value: TCclassMulti, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: D");
            WriteLiteral("irectionName, DbType: \"string\" });\r\n                parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" });\r\n                parameter.push({ Param: \"TCclassText\", Value: TCclassText, DbType: \"string\" });\r\n                parameter.push({ Param: \"JourneyType\", Value: JourneyType, DbType: \"string\" });\r\n                parameter.push({ Param: \"Discrepancy\", Value: (Discrepancy == true ? \"Yes\" : \"No\"), DbType: \"string\" });\r\n                parameter.push({ Param: \"AnnualPass\", Value: (AnnualPass == true ? 1 : 0), DbType: \"int32\" });\r\n\r\n                if (");
#line 328 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
               Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 1) {
                    $.ajax({
                        type: 'POST',
                        url: "" /Reporting/ReportViewer/GeneratedExcel"",
                        data: ({ 'reportName': 'MasterTransactionDetails', 'spParam': parameter }),
                        async: true,
                        beforeSend: function () { $("".loader"").show(); },
                        success: function (Result) {
                            if (Result != """") {
                                $("".loader"").hide();
                                downloadZipFile(Result, 'TransactionDetailReport');
                            }
                            else {
                                $("".loader"").hide();
                                Message(""No record found"", ""Alert"");
                            }
                        }
                    });
                }
    }



    //Function for search button click after filter on UI
    function MasterTranx() {

        if (useTransactionReportSp_custom == true) {
            ope");
            WriteLiteral(@"ration_type = 3;
        } else {
            operation_type = 2;
        }

         parameter = [];
                var ProjectID = ");
#line 378 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
       Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
                var FromDate = $(""#txtFromDate"").val();
                var ToDate = $(""#txtToDate"").val();
                var trxnNo = $(""#txtTransactionNo"").val();
                var VehicleNo = $(""#txtVehicleNo"").val();
                //var VehicleNo = $(""#txtVehicleNo"").val() == """" ? ""0"" : $.trim($(""#txtVehicleNo"").val());
                var TagNo = $(""#txtTagNo"").val();
                var fromTime = $(""#txtStartTimeTrans"").val();
                var ToTime = $(""#txtEndTimeTrans"").val();
                var ImageType = GetComboItemsText(""ddlImageType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlImageType"").replace(/,\s*$/, """");                                        //imagetype
              // var ShiftType = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
                var shift = GetComboItems(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShiftType"").replace(/,\s*$/, """");
                v");
            WriteLiteral(@"ar LaneNo = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
                var mop = $(""#ddlMOP"").val() == """" ? 0 : $.trim($(""#ddlMOP"").val())
                var TCclassMulti = GetComboItems(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlTCclass"").replace(/,\s*$/, """");
                var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
                var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();
                var isRealTime = $('#chkRealTime').prop('checked');
                if (isRealTime == true) {
                    var FromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
                    var ToDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
                }
                else {
                    var FromDate = $(""#txtFromDate"").val();
                    var ToDate = $(""");
            WriteLiteral(@"#txtToDate"").val();
                }

        //Parameter
        var ShiftTypeText = GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlShiftType"").replace(/,\s*$/, """");
        var TCclassText = GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlTCclass"").replace(/,\s*$/, """");
        var JourneyType = GetComboItemsText(""ddlMOP"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlMOP"").replace(/,\s*$/, """");
        var Discrepancy = $('#chkPlateNoDiscrepancy').prop('checked') == true ? ""Yes"" : ""No"";
        var AnnualPass = $('#chkAnnualPass').prop('checked');
               parameter.push({ Param: ""ProjectID"", Value: ProjectID, DbType: ""int32"" });
                parameter.push({ Param: ""FromDate"", Value: FromDate, DbType: ""datetime"" });
                parameter.push({ Param: ""ToDate"", Value: ToDate, DbType: ""datetime"" });
                parameter.push({ Param: ""OperationType"", Value: ");
            WriteLiteral("operation_type, DbType: \"int32\" });\r\n                parameter.push({ Param: \"PlazaID\", Value:  ");
#line 412 "C:\OCR\RoSuCourse_NewOCR\tms-webapp\Areas\Reporting\Views\ReportViewer\MasterTransactionDetails.cshtml"
                       Write(ViewData["PlazaiD"]);

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
                parameter.push({ Param: ""TransactionNumber"", Value: trxnNo == """" ? 0 : trxnNo, DbType: ""int64"" });
                parameter.push({ Param: ""VehicleNumber"", Value: VehicleNo == """" ? 0 : VehicleNo, DbType: ""string"" });
                parameter.push({ Param: ""TagID"", Value: TagNo == """" ? 0 : TagNo, DbType: ""string"" });
                parameter.push({ Param: ""IsRealTime"", Value: isRealTime == true ? 1 : 0, DbType: ""int32"" });
                parameter.push({ Param: ""ImageType"", Value: ImageType, DbType: ""string"" });
                parameter.push({ Param: ""Shift"", Value: shift, DbType: ""string"" });
                parameter.push({ Param: ""LaneID"", Value: LaneNo, DbType: ""string"" });
                parameter.push({ Param: ""PaymentMean"", Value: mop, DbType: ""int32"" });
                parameter.push({ Param: ""TCClass"", Value: TCclassMulti, DbType: ""string"" });
                parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
                parameter.push({ Param: ""DirectionName"", Value: D");
            WriteLiteral("irectionName, DbType: \"string\" });\r\n                parameter.push({ Param: \"ShiftTypeText\", Value: ShiftTypeText, DbType: \"string\" });\r\n                parameter.push({ Param: \"TCclassText\", Value: TCclassText, DbType: \"string\" });\r\n                parameter.push({ Param: \"JourneyType\", Value: JourneyType, DbType: \"string\" });\r\n                parameter.push({ Param: \"Discrepancy\", Value: Discrepancy, DbType: \"string\" });\r\n                parameter.push({ Param: \"AnnualPass\", Value: (AnnualPass == true ? 1 : 0), DbType: \"int32\" });\r\n                GeneratedExcel(\'MasterTransactionDetails\', parameter, $(\"#heading\").text());\r\n    }\r\n\r\n\r\n    // Download zip file\r\n    function downloadZipFile(url, filename) {\r\n        const urls = window.location.origin + \"/\" + url;\r\n        window.open(urls, \'_blank\');\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
