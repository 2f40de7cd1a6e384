#pragma warning disable 1591

namespace AspNetCore
{
    using Microsoft.AspNetCore.Http;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e1ad92e4c667af7cea7665e74a3e13f1f2ef3252", @"/Areas/Reporting/Views/Cashup/Index.cshtml")]
    public class Areas_Reporting_Views_Cashup_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {

            WriteLiteral("\r\n\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(@"<div class=""q-container"">
    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->

    <div id=""divShowReprintCashupReport"" class=""w3-animate-left"" style=""display:none;"">
        <div class=""w3-col s12 w3-right-align"" id=""btnBackToList"">
            <span><button id=""btnReprintCashupBack"">&lt; Back to List</button></span>
        </div>
        <div id=""divReportContainer""></div>
    </div>
    <div id=""viewGridData"" ng-app=""uigridAppCashup"" class=""w3-animate-right"">
        <div ng-controller=""uigridCtrlcash"">
            <div class=""heading"">
                <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:30%;top:14px; display:block;"">
                    <select ng-controller=""uigridCtrlcash"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
                </div>
                <div class=""w3-row"">");
            WriteLiteral(@"
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Re Print</strong></div><div id='loader123' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <div id=""divSearchUser"">
");
            WriteLiteral(@"                            </div>
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshDatacashup()"" style=""width:310px;"" autofocus autocomplete=""off"" />
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row w3-border-bottom"" style=""height: 39px;"">
                <div class=""w3-quarter"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere tFromdate"">
                                <div class=""w3-col s4"">
                                    <label id=""lblFromDate"">From Date</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s1"">
");
            WriteLiteral(@"                                    <input type=""date"" ng-model=""recashupDateFromDate"" id=""ddlFromDate"" style=""width:150px;"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-quarter"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label id=""lblToDate"">To Date</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s1"">
                                    <input type=""date"" ng-model=""recashupDateToDate"" id=""ddlToDate"" style=""width:150px;"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>


               ");
            WriteLiteral(@" <div class=""w3-row  w3-right"">
                    <div class=""w3-col s2"">
                        <button ng-click=""recashupFilterDataSearch()"" type=""button"" id=""btnSearch"" title=""Search transaction details""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </div>


            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />

                    </div>
                    <div ng-if=""gridOptions.data.length >= 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" style=""display:none;"">No records found</div>
");
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<script>\r\n    var IsGerParam = \"\";\r\n    var records = GetData(\"/TAMS/ReCashupDeclaration/GetListReprint\", \"1=1\", false);\r\n    if (records.length > 0)\r\n        BindReCashupGridView(records, [1, 2, 3, 4, 10, 11,12,13], \'reprint\');\r\n    $(document).ready(function () {\r\n         IsGerParam= ");
            Write(Context.Session.GetString("IsNH_2_Configuration") ?? "null");
            WriteLiteral(@";
        $(""#btnReprintCashupBack"").on(""click"", function () {
            $(""#divShowReprintCashupReport"").hide();
            $(""#viewGridData"").show();
        });
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        ShowCloseTollingGrid();
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {
            if (this.value != 0) {
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/ReCashupDeclaration/GetListReprint"", [1, 2, 3, 4, 10, 11], [""reprint""]);
                    if (angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                        angular.element(document.getElementById('myGrid')).show();
                    } else {
                        angular.element(document.getElementById('myGrid')).hide();
                    }

                } else {
      ");
            WriteLiteral(@"              angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }
            if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();

                }
            }
        });

    });

    $(document).ready(function () {
        GetCurrentPageName();
    });

    function ShowReprintCashupReport(row) {
        var GetParametersResult = GetData(""/TAMS/ManualCashup/GetTokenDetailForReport"", { 'userid': row.UserId, 'shiftid': parseInt(row.ShiftID), 'currentdate': row.SOperationDate, 'plazaID': parseInt(row.PlazaID), 'shiftToken': row.ShiftFloatNo }, false);
        var parameter = [];
        if (currentProjectTypeID > 0) {
            parameter.push({ Param: ");
            WriteLiteral(@"""ProjectTypeID"", Value: parseInt(currentProjectTypeID), DbType: ""int32"" });
        } else {
            Message(""Could not found project type"", ""alert"", 4500);
            return 0;
        }

        var currentPageName = $(""#heading"").text().replace(""List"", """");
        parameter.push({ Param: ""ProjectID"", Value: parseInt(row.ProjectID), DbType: ""int32"" });
        parameter.push({ Param: ""PlazaID"", Value: parseInt(row.PlazaID), DbType: ""int32"" });
        parameter.push({ Param: ""OperationMonth"", Value: (row.SOperationDate), DbType: ""datetime"" });
        parameter.push({ Param: ""UserName"", Value: (row.UserId), DbType: ""string"" });
        parameter.push({ Param: ""FloatTokenNo"", Value: (row.ShiftFloatNo), DbType: ""int64"" });
        parameter.push({ Param: ""ReportType"", Value: (""Re Print Cashup""), DbType: ""string"" });
        if (GetParametersResult.length > 0) {
            if (GetParametersResult[0].OperationTypeID == 3) {
                if (IsGerParam == 1) {
                    result");
            WriteLiteral(@" = GenerateReport(""Cashup_NH2"", parameter, currentPageName, false);
                }
                else {
                    result = GenerateReport(""Cashup"", parameter, currentPageName, false);
                }
            } else if (GetParametersResult[0].OperationTypeID == 6) {
                result = GenerateReport(""CashupSWB"", parameter, currentPageName, false);
            } else if (GetParametersResult[0].OperationTypeID == 1) {
                if (IsGerParam == 1) {
                    result = GenerateReport(""Cashup_NH2"", parameter, currentPageName, false);
                }
                else {
                    result = GenerateReport(""Cashup"", parameter, currentPageName, false);
                }
            }
            else if (GetParametersResult[0].OperationTypeID == 2) {
                result = GenerateReport(""CashupPOS"", parameter, currentPageName, false);
            }
        }

    }
    function changeCarousel() {
        $(""#divShowReprintCashupReport"")");
            WriteLiteral(".show();\r\n        $(\"#viewGridData\").hide();\r\n    }\r\n</script>\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
