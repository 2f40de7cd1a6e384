/*
 * Renders the POS account status search page inside the shared layout. It shows an AngularJS grid
 * of account records loaded from /POS/AccountVehicleList, plus a form to search by Card ID or
 * Vehicle No. A search posts to GetSearchDetails. On a full result it hides the grid, reveals the
 * CreateAccountVehicleList partial and fills its fields. It also builds vehicle and recharge
 * tables whose cell values pass through htmlText. The page's markup and script are emitted in
 * order as literal text, with the partial written between them, so the script runs after every
 * element it selects exists.
 */
#pragma checksum "/Areas/POS/Views/AccountVehicleList/Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "561b5dd5c84a85c52828f0dc31714b3f7f47a8a0"
namespace AspNetCore
{
    #line 1 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using System;

    #line default
    #line 2 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"

    #line default
    #line 3 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using System.Collections.Generic;

    #line default
    #line 4 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"

    #line default
    #line 5 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using System.Threading.Tasks;

    #line default
    #line 6 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;

    #line default
    #line 1 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"

    #line default
    #line 2 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line 3 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using Microsoft.AspNetCore.Http.Extensions;

    #line default
    #line 4 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
    using Microsoft.AspNetCore.Http.Features;

    #line default
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"561b5dd5c84a85c52828f0dc31714b3f7f47a8a0", @"/Areas/POS/Views/AccountVehicleList/Index.cshtml")]
    public class Areas_POS_Views_AccountVehicleList_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the page top to bottom. Literal chunks split mid-word, such as "t" + "able" or
        /// "10" + "px", join back into one continuous text. No awaits occur, which is why warning
        /// 1998 is switched off around the method.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            #line 2 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
             // Setting Layout makes this output the body of the shared _Layout page rather than a
             // standalone document.
             Layout = "~/Views/Shared/_Layout.cshtml"; 

            #line default
            #line hidden
            // The search box is bound through ng-model and calls refreshData on every change,
            // filtering the grid on the client. The grid only exists while gridOptions.data has
            // rows. An empty data set shows the watermark div instead.
            WriteLiteral(@"
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Account Status List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" autocomplete=""off"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-col s1"">
                    <label>Search With<span style=""color:red;"">*</span></label>
                </div>
                <div class=""w3-col s2"">
            ");
            // Option value "0" is the placeholder; SearchfilterData rejects it before any request
            // is sent.
            WriteLiteral(@"        <select id=""ddlSearch"" style=""width:150px;"">
                        <option value=""0"">-Select-</option>
");
            // The chosen option value is posted as ddlId, so "2" means Card ID and "3" means
            // Vehicle No to the server. The label switch also handles '1', but no option here
            // carries it.
            WriteLiteral(@"                        <option value=""2"">Card ID</option>
                        <option value=""3"">Vehicle No</option>
                    </select>
                </div>

                <div class=""w3-col s1"">
                    <label id=""lblSearch""></label>
                </div>
                <div class=""w3-col s3"">
                    <input type=""text"" id=""txtSearch"" autocomplete=""off"" style=""width:190px;"" />
                </div>

                <button type=""button"" id=""btnSearch"" onclick=""SearchfilterData()"" title=""Search Account details""><i class=""fa fa-search""></i>Search >></button>
            </div>

            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-columns ui-grid-selection class=""myGrid"" id=""myGrid"" style=""font-size:10");
            // The addEditData container starts hidden and is only shown by a successful search,
            // which also hides viewGridData.
            WriteLiteral("px; \">\r\n\r\n                    </div>\r\n                    <div class=\"watermark\" ng-if=\"gridOptions.data.length==0\"></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n    </div>\r\n    <div id=\"addEditData\" style=\"display:none;\">\r\n        ");
            #line 64 "/Areas/POS/Views/AccountVehicleList/Index.cshtml"
   // Html.Partial renders the edit form synchronously into the hidden container, so its inputs
   // such as txtOwnerName and ddlPassType are present when the search result fills them.
   Write(Html.Partial("CreateAccountVehicleList"));

            #line default
            #line hidden
            // htmlText escapes a value through jQuery text() then html(), so names, plates and
            // amounts land as text, not markup; "<b>" becomes "&lt;b&gt;".
            WriteLiteral(@"
    </div>

</div>


<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnAddData"").css({ ""display"": ""none"" });
        var showDiv = localStorage.getItem(""isStart"");
        if (showDiv == ""1"") {
            $(""#divPOSOpBegin"").empty();
        }
    });

    GetCurrentPageName(1);
    FetchGridData(""/POS/AccountVehicleList"", [1, 8, 9, 10, 11, 12, 13, 14, 15], false);

    // ----Change the Label text according Search With Dropdown.--------------------------------
    $(""#ddlSearch"").on('change', function () {
        var ddlValue = $(""#ddlSearch"").val();
        switch (ddlValue) {
            case '0': $(""#lblSearch"").text(""""); break;
            case '1': $(""#lblSearch"").text(""Account ID""); break;
            case '2': $(""#lblSearch"").text(""Card ID""); break;
            case '3': $(""#lblSearch"").text(""Vehicle No""); break;
        }
    });


    function htmlText(value) {
        return $(""<div>"").text(String(value)).html();
    }

    function SearchfilterData() {
        var status = true;
        if (status == true) {
           ");
            // Checks run in order and stop at the first failure. With Card ID chosen and an empty
            // text box, the message is the label text plus " required", giving "Card ID required".
            // The text box is not trimmed, so a value of spaces passes.
            WriteLiteral(@" if ($(""#ddlSearch"").val() == ""0"") {
                Message(""Search with required"", ""alert"", 3000); $(""#ddlSearch"").focus(); status = false;
            }
            else {
                status = true;
            }
            if (status == true) {
                if ($(""#txtSearch"").val() == """") {
                    Message("""" + $(""#lblSearch"").text() + "" required"", ""alert"", 3000); $(""#txtSearch"").focus(); status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (status == true) {
            var ddlId = $(""#ddlSearch"").val();
            var ddlVal = $(""#txtSearch"").val();
            $.ajax({
                type: 'POST',
                url: '/POS/AccountVehicleList/GetSearchDetails',
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                timeout: 1000000,
                async: true,
                beforeSend:");
            // beforeSend shows the loader and disables btnSaveDetail before the request goes out.
            // Success needs AccDetail, VehicleDetail and TrxnDetail all non-empty; if any is
            // empty, the else branch runs instead. Dates shaped like yyyy-MM-ddTHH:mm:ss.fff are
            // shown as yyyy-MM-dd HH:mm:ss by swapping the T for a space and dropping everything
            // after the dot. The pass type select is set to the two IDs joined by a hyphen, so 3
            // and 7 select "3-7".
            WriteLiteral(@" function () { $(""#loader"").show(); $("".loader"").show(); $(""#myModal"").hide(); $('#btnSaveDetail').attr(""disabled"", true); },
                data: ({ 'ddlId': ddlId, 'ddlVal': ddlVal }),
                success: function (Result) {
                    if (Result.AccDetail.length != 0 && Result.VehicleDetail.length != 0 && Result.TrxnDetail.length != 0) {
                        $(""#viewGridData"").hide();
                        $(""#addEditData"").show();
                        TextBoxFocus();
                        $(""#txtStatus"").val(Result.AccDetail[0].AccountID);   //ID Is VListID
                        $(""#txtOwnerName"").val(Result.AccDetail[0].UserName);
                        $(""#txtCardNo"").val(Result.AccDetail[0].CardNo);
                        $(""#txtOpenDate"").val(Result.AccDetail[0].AddedDate.replace(""T"", "" "").replace(""T"", "" "").split(""."")[0]);
                        $(""#ddlPassType"").val(Result.AccDetail[0].PassTypeID + '-' + Result.AccDetail[0].MTTTPassTypeID);
                  ");
            // The card type value always ends in "-24", so a CardStatusID of 1 selects "1-24". The
            // last recharge date comes from the final element of TrxnDetail via slice(-1). An
            // AccntBlackListID of 2 disables btnSave so the account cannot be saved from this
            // view.
            WriteLiteral(@"      $(""#ddlCardType"").val(Result.AccDetail[0].CardStatusID + ""-24"");
                        $(""#txtAccStatus"").val(Result.AccDetail[0].AccountStatus);
                        $(""#txtCurrentBal"").val(Result.AccDetail[0].CurrentBalance);
                        $(""#ddlStatus"").val(Result.AccDetail[0].AccntBlackListID + '-' + Result.AccDetail[0].MTTTCPOSActBlkID);

                        if (Result.CardStatusID == 2) {
                            $(""#txtLastRechDate"").val("""");
                        }
                        else {
                            $(""#txtLastRechDate"").val(Result.TrxnDetail.slice(-1)[0].AddedDate.replace(""T"", "" "").split(""."")[0]);
                        }

                        if (Result.AccDetail[0].AccntBlackListID == 2) {
                            $('#btnSave').attr(""disabled"", true);
                        }
                        $(""#divVehicleDetails"").empty();
                        var table = `<fieldset style=""border: solid 1px #aeaeae; width:500");
            // Every vehicle row repeats the account owner's UserName rather than a per-vehicle
            // name. count++ numbers the rows 1, 2, 3 in the order of VehicleDetail.
            WriteLiteral(@"px; height:100%;"">
                        <legend style=""color: #9dd233; font-size: large;"">Vehicle Details</legend>
                        <table style=""width:100%;"" id=""tblVehicleDetails"">
                          <tr>
                                <th>Sr No.</th>
                                <th>Owner Name</th>
                                <th>Vehicle Number</th>
                                <th>Vehicle Class</th>
                            </tr>`;
                        var count = 1;
                        var id = 1;
                        for (var rows = 0; rows < Result.VehicleDetail.length; rows++) {
                            table = table + ` <tr>
                                            <td>` + count++ + ` </td>
                                            <td>` + htmlText(Result.AccDetail[0].UserName) + ` </label> </td>
                                            <td>` + htmlText(Result.VehicleDetail[rows][""VehiclePlateNumber""]) + ` </td>
                                       ");
            // The recharge fieldset is pulled up by a negative top margin. Its table is rebuilt
            // from scratch on each search, because divRechargeDetails is emptied first.
            WriteLiteral(@"     <td>` + htmlText(Result.VehicleDetail[rows][""Class""]) + ` </td>
                                            </tr> `;
                            id++;
                        }
                        table + `  </table></fieldset>`;
                        $(""#divVehicleDetails"").append(table);

                        $(""#divRechargeDetails"").empty();
                        var table = `<fieldset style=""border: solid 1px #aeaeae; width: 500px; height:auto; margin-top: -200px"">
                        <table style=""width:100%;"" id=""tblRechargeDetails"">
                          <tr>
                                <th>Sr No.</th>
                                <th>Type</th>
                                <th>Date</th>
                                <th>Amount</th>
                            </tr>`;
                        var counts = 1;
                        var ids = 1;
                        for (var rows = 0; rows < Result.TrxnDetail.length; rows++) {
                            t");
            // One row per TrxnDetail entry, in array order, numbered from 1 by counts++. Type,
            // date and PaidAmount each pass through htmlText before insertion, and the date is
            // trimmed the same way as the header dates.
            WriteLiteral(@"able = table + ` <tr>
                                            <td>` + counts++ + ` </td>
                                            <td>` + htmlText(Result.TrxnDetail[rows][""Type""]) + ` </label> </td>
                                            <td>` + htmlText((Result.TrxnDetail[rows][""AddedDate""]).replace(""T"", "" "").split(""."")[0]) + ` </td>
                                            <td>` + htmlText(Result.TrxnDetail[rows][""PaidAmount""]) + ` </td>
                                            </tr> `;
                            ids++;
                        }
                        table + `  </table></fieldset>`;
                        $(""#divRechargeDetails"").append(table);


                        $(""#btnBack"").show();
                        $(""#btnCancelForm"").hide();
                        $("".HeadTitle"").html(""<strong>Edit Account Status</strong>"");
                        GetCurrentPageNameEdit();
                    }
                    else {
                        $("".loader"").hide();
       ");
            // complete runs after either success or error, so the loader is hidden whichever way
            // the request ends. The error handler hides the loader but shows no message.
            WriteLiteral(@"                 Message(""No data found"", alert);
                    }
                },
                complete: function () {
                    $("".loader"").hide();
                },
                error: function (data, status, jqXHR) {
                    $("".loader"").hide();
                }
            });
        }
    }

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework sets these injected helpers before rendering; among them only Html is used
        /// by this page, for the partial.
        /// </summary>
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
