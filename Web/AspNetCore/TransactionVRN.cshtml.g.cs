#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
    #line default
    #line hidden
    #line 2 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\_ViewImports.cshtml"
    #line default
    #line hidden
    #line 1 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
using System.Data;

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2a2bdedc33c0bdfe16bf31ff891cab3251ad53ea", @"/Areas/Reporting/Views/ReportViewer/TransactionVRN.cshtml")]
    public class Areas_Reporting_Views_ReportViewer_TransactionVRN : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 3 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
 

#line default
#line hidden
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Rallelor Information System\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : TransactionVRN Report .\r\n      Created By\t\t\t\t\t    : Jordan Lee\r\n      Date                              : 26-11-2020\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n");
#line 12 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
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
    $(document).ready(function () {
        GetCurrentPageName(3);
        BindComboDataReporting(""ddlShift"", ""ShiftId"", ""ShiftsType"", ""moperationshift"", ""Active=1 And IsApproved=1"", true, true);
        BindComboDataReporting(""ddlLaneName"", ""TollLaneID"", ""LaneName"", ""MLaneConfiguration"", ""Active=1 And IsApproved=1"", true);
        BindComboDataReporting(""ddlUser"", ""UserID"", ""UserID"", ""MUserInfo as  m inner join MUserRole as  mr on m.UserRoleID=mr.UserRoleID"", ""mr.UserRoleID IN (2,7,3) and m.Active=1 and m.isApproved=1"", true, true);
        BindTwoColumn(""ddlOperationType"", ""MTTTID,TypeID,Description"", ""mtollxperttabletype"", ""TypeID=29 and Active");
            WriteLiteral(@"=1 and isApproved=1"");
        BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                {
                    transactionvrn();
                }
            }
        });
        GetCurrentSystemDate();
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-3 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-4 > button > span"").textContent = ""All"";
        });

        $(""#ddlClosetollPlazaList"").on(""change"", function () {
            debugger;

            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
            if (PlazaList == ""0"") {
          ");
            WriteLiteral(@"      BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1"");
            }
            else {
                BindComboDataReporting(""ddlLaneDirection"", ""LaneDirectionID"", ""Description"", ""mlanedirection"", ""Active=1 And isApproved=1 and PlazaID IN ("" + PlazaList + "")"");
            }
        });


         if (");
#line 62 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2) {
            $(""#DivPlaza"").show();
        }
        BindPlazaClosedtolling(""ddlClosetollPlazaList"", ""select"", 0);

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
                <span><a href=""/Reporting/ReportViewer/TransactionVRN"">< Back</a></span>
            </div>
        </div>
    </div>
    <div class=""carousel"">
        <div class=""carousel__cell"">
            <div id=""divSetScrollBar"" style=""overflow-y:scroll; overflow-x: hidden;"">
                <d");
            WriteLiteral(@"iv class=""q-container-scroll"">

                    <!--------FILTER OPTIONS AREA------------------------------------------------------------------------------------------------->
                    <form method=""post""");
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4192, "\"", 4209, 0);
            EndWriteAttribute();
            WriteLiteral(" enctype=\"multipart/form-data\"");
            BeginWriteAttribute("asp-action", " asp-action=\"", 4240, "\"", 4253, 0);
            EndWriteAttribute();
            WriteLiteral(@" id=""frmValidateTransaction"">
                        <div class=""w3-container"">
                            <div class=""w3-row"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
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
                                            <label>To Date<span style=""col");
            WriteLiteral(@"or:red;"">*</span></label>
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
                                            <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                               ");
            WriteLiteral(@" <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Operation Type<span style=""color:red;"">*</span></label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlOperationType"" style=""width:170px; height:32px"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                         
                            <div cl");
            WriteLiteral(@"ass=""w3-row space"">
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>Shift</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlShift"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s3"">
                                            <label>User</label>
                                      ");
            WriteLiteral(@"  </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlUser"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                                <option>-Select-</option>
                                            </select>
                                        </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"">
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Lane Direction</label>
                                        </div>
                                        <div class=""w3-col s3"">
                                            <select id=""ddlLaneDirection"" style=""width:170px;"">-SELECT-</select>
      ");
            WriteLiteral(@"                                  </div>
                                    </div>
                                </div>

                                <div class=""w3-col s3"" id=""DivPlaza"" hidden>
                                    <div class=""w3-row"">
                                        <div class=""w3-col s4"">
                                            <label>Plaza Name</label>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <select id=""ddlClosetollPlazaList"" name=""basic[]"" multiple=""multiple"" style=""display:none"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                           
                            <div class=""w3-col s2 w3-right"">
                                <button type=""reset"" id=");
            WriteLiteral(@"""btnCancelForm"" class=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                                <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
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
        function GetCurrentSystemDate() {
            var today = new Date();
            document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
            document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        }
        $('form').on('reset', f");
            WriteLiteral(@"unction (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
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
        var cellHeight = carousel.offsetHeight;
        var isHorizontal = true;
        var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
        var radius, theta;
        var etcTransactionList = [];

        $('.tran-filter').click(function () {
            // isHorizontal = true;");
            WriteLiteral(@"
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
            $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
        }

        $('.previous-button').click(function () {
            selectedIndex--
            rotateCarousel();
        });

        $('.next-button').click(function () {
           ");
            WriteLiteral(@" //selectedIndex++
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
                    cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
                } else {
                    // hidden cell
                    cell.style.opacity = 0;
                    cell.style.transform = 'none';
                }
            }

            rotateCarousel();
        }


     function IsValidControl(");
            WriteLiteral(@") {
        var status = true;
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
         if (status == true) status = RequiredDropdown(""ddlOperationType"", ""Operation type required"");
         if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
         if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
         if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
        return status;
    }


    function transactionvrn() {
        debugger;
        var l = document.querySelector(""#ms-list-2 > div > a"").text;
        var s = document.querySelector(""#ms-list-1 > div > a"").text;
        var u = document.querySelector(""#ms-list-3 > div > a"").text;

   ");
            WriteLiteral("     var ProjectID = ");
#line 411 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                   Write(Context.Session.GetInt32("ProjectID"));

#line default
#line hidden
            WriteLiteral(@";
        var fromDate = $(""#txtFromDate"").val();
        var toDate = $(""#txtToDate"").val();


        if (l == ""Unselect All"") {
            var Lane = 0;
        }
        else {
            var Lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        }
        if (s == ""Unselect All"") {
            var Shift = 0;
        }
        else {
            var Shift = GetComboItems(""ddlShift"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlShift"").replace(/,\s*$/, """");
        }
        if (u == ""Unselect All"") {
            var User = 0;
        }
        else {
            var User = GetComboItems(""ddlUser"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlUser"").replace(/,\s*$/, """");
        }
        if (s == ""Unselect All"") {
            var ShiftTypeText = ""All"";
        }
        else {
            var ShiftTypeText = GetComboItemsText(""ddlShift"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItems");
            WriteLiteral(@"Text(""ddlShift"").replace(/,\s*$/, """");
        }
        var Validate = $(""#ddlOperationType"").val().split(""-"");



         var p = """";

        if (");
#line 444 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1)\r\n        {\r\n            p = \"Unselect All\";\r\n        }\r\n        if (");
#line 448 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
        Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@"== 2)
        {
            p = document.querySelector(""#ms-list-4 > div > a"").text;
        }

        if (p == ""Unselect All"")
        {
            var plazaName = ""All"";
        }
        else
        {
            var plazaName = GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        if (p == ""Unselect All"") {
            var PlazaList = 0;
        }
        else {
            var PlazaList = GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlClosetollPlazaList"").replace(/,\s*$/, """");
        }

        var LaneDirection = $(""#ddlLaneDirection"").val() == """" ? 0 : $.trim($(""#ddlLaneDirection"").val());
        var DirectionName = $(""#ddlLaneDirection :selected"").text() == """" ? ""All"" : $(""#ddlLaneDirection :selected"").text();

        var parameter = [];
        debugger;
        parameter.push({ Param: ""ProjectID"", Value: ProjectID, Db");
            WriteLiteral(@"Type: ""int32"" });

        parameter.push({ Param: ""FROMDATE"", Value: fromDate, DbType: ""date"" });
        parameter.push({ Param: ""TODATE"", Value: toDate, DbType: ""date"" });
        parameter.push({ Param: ""SHIFT"", Value: Shift, DbType: ""string"" });
        parameter.push({ Param: ""LANEID"", Value: Lane, DbType: ""string"" });
        parameter.push({ Param: ""USERID"", Value: User, DbType: ""string"" });
        parameter.push({ Param: ""ShiftTypeText"", Value: ShiftTypeText, DbType: ""string"" }); //Parameter for getting ShiftType text on Report viewer
        parameter.push({ Param: ""VALIDATE"", Value: Validate[0], DbType: ""int32"" });
        parameter.push({ Param: ""PlazaName"", Value: plazaName, DbType: ""string"" });
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
#line 474 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                                                     Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""LaneDirection"", Value: LaneDirection, DbType: ""int32"" });
        parameter.push({ Param: ""DirectionName"", Value: DirectionName, DbType: ""string"" });


         if (");
#line 479 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 1)\r\n             {\r\n             parameter.push({ Param: \"PlazaID\", Value: ");
#line 481 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                                              Write(ViewData["PlazaID"]);

#line default
#line hidden
            WriteLiteral(", DbType: \"string\" });\r\n             GenerateReport(\'transactionvrn\', parameter, $(\"#heading\").text());\r\n             }\r\n\r\n            if (");
#line 484 "C:\Users\builduser\Desktop\tms-web\tms-webapp\Areas\Reporting\Views\ReportViewer\TransactionVRN.cshtml"
                         Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");

#line default
#line hidden
            WriteLiteral("== 2)\r\n              {\r\n                parameter.push({ Param: \"PlazaID\", Value: PlazaList, DbType: \"string\" });\r\n                GenerateReport(\'TransactionvrnCT\', parameter);\r\n             }\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
