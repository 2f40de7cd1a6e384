#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line hidden
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\Index.cshtml"
using Microsoft.Extensions.Configuration;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Inventry/Views/IssueQuantity/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Inventry_Views_IssueQuantity_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 2 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\Index.cshtml"
  
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n");
            WriteLiteral("\r\n");
#nullable restore
#line 7 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\Index.cshtml"
Write(Html.Partial("CreateIssueQuantity"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"

<script type=""text/javascript"">
    $(document).ready(function () {
        debugger

        $.ajax({
            url: '");
            WriteLiteral(@"',

        }).done(function (data) {
            $(""#divgridIssuequantityView"").html('');
            // Page.isValidateForm();
            $(""#divgridIssuequantityView"").html(data);


        }).fail(function (xhr, status, error) {
            console.log(""Error fetching Issue Quantity data: "");
        });
    });


    $(""#MdIssueQtyId"").val(2);
$(""#MdRRTS"").val(3);
$(""#LaneId"").val(0);
    $(""#sbmt"").show();
    $(""#lblIssueQuantity"").show();
    $(""#lblMdRRTS"").show();
    $(""#lblLaneId"").show();
    $(""#rlsubmit"").show();
    $(""#rlcancel"").show();

    $(document).ready(function () {

        debugger
        ddlDischargertLorry = $(""#MdIssueQtyId"").val();
        //$(""#IssueQuantity"").css(""border-color""," + " \"\")" + @"

        if (ddlDischargertLorry == 2) {
            $(""#lblIssueQuantity"").show();
            $(""#lblMdRRTS"").show();
            $(""#lblLaneId"").show();
            $(""#sbmt"").show();
            $(""#rlsubmit"").show();
            $(""#rlcancel"").show();
        }
        else if (ddlDischargertLorry == 1 || ddlDischargertLorry == 3) {
            $(""#lblIssueQuantity"").show();
            $(""#lblMdRRTS"").show();
            $(""#lblLaneId"").hide();
            $(""#sbmt"").show();
            $(""#rlsubmit"").show();
            $(""#rlcancel"").show();
        }
        else {
            $(""#lblIssueQuantity"").hide();
            $(""#lblMdRRTS"").hide();
            $(""#lblLaneId"").hide();
            $(""#sbmt"").hide();
            $(""#rlsubmit"").hide();
            $(""#rlcancel"").hide();
        }

    });




    $(""#MdIssueQtyId"").change(function () {

        debugger

        $(""#MdIssueQty"").timepicker({
            timeFormat: 'HH:mm',
            interval: 60,
            minTime: '10:00', // 10:00am
            maxTime: '3:00pm',
            defaultTime: '11', // 11:00am
            startTime: '8:00', // 8:00am
            dynamic: false,
            dropdown: true,
            scrollbar: true,
            change: function (time) {
                debugger
                $.ajax({
                    url: '");
            WriteLiteral(@"',
                    type: ""post"",
                    cache: true,
                    data: {},
                    success: function (Datas) {
                        if (Datas == 0) {
                            $(location).prop('href', '");
            WriteLiteral(@"',true)
                        }
                        else {
                            $(""#ddlIssuingLocation"").empty();
                            $(""#ddlIssuingLocation"").append(""<option value='0' > Select </option>"");
                            for (var i = 0; i < Datas.length; i++) {

                                $(""#ddlIssuingLocation"").append(
                                    ""<option value='"" + Datas[i].CityId + ""'>"" + Datas[i].CityName + ""</option>""
                                );
                            }
                        }
                    }

                    , error: function (xhr, textStatus, thrownError) {
                        Page.notification(""not-success"", textStatus);
                    }
                });

                $(""#dptDate"").val(time.toLocaleString('en-UK', { hour: 'numeric', minute: 'numeric', hour12: true }));
            }
        });

    });



    $(""#dptDate"").change(function () {
        debugger
        ddl = $(""#MdIssueQtyId"").val();

        if (ddl == 2) {
            $(""#lblDepartureTime"").show();
        }
        else {
            $(""#lblDepartureTime"").hide();
        }
    });

    $(""#MdRRTS"").change(function () {
        debugger
        ddl = $(""#MdRRTS"").val();

        if (ddl == 2) {
            $(""#LaneId"").val(0);
            $(""#lblLaneId"").show();
        }
        else {
            $(""#lblLaneId"").hide();
        }
    });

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
