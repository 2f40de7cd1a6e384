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
#line 1 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\CreateIssueQuantity.cshtml"
using Microsoft.Extensions.Configuration;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Inventry/Views/IssueQuantity/CreateIssueQuantity.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Inventry_Views_IssueQuantity_CreateIssueQuantity : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginWriteAttribute("class", " class=\"", 142, "\"", 150, 0);
            EndWriteAttribute();
            BeginWriteAttribute("class", " class=\"", 1518, "\"", 1526, 0);
            EndWriteAttribute();
#nullable restore
#line 2 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\CreateIssueQuantity.cshtml"
Write(ViewBag.GeneralParameter[0].DefaultValue);

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n\r\n");
            WriteLiteral("\r\n\r\n\r\n");
#nullable restore
#line 7 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\CreateIssueQuantity.cshtml"
Write(ViewBag.GeneralParameter[0].DefaultValue);

#line default
#line hidden
#nullable disable
            WriteLiteral("== 0 ? 0 : $(\"#ddlLane\").val();\r\n\r\n            if (");
#nullable restore
#line 16 "D:\Tms_Final\tms-webapp\Areas\Inventry\Views\IssueQuantity\CreateIssueQuantity.cshtml"
Write(ViewBag.GeneralParameter[0].DefaultValue);

#line default
#line hidden
#nullable disable
            WriteLiteral("$(\"#ddlLane\").val() == 0)\r\n            {\r\n                DefaultValueAlert();\r\n                return false;\r\n            }\r\n");
            WriteLiteral(@"
<script type=""text/javascript"">
$(document).ready(function () {
    $(""#MdIssueQtyId"").val(2);
    $(""#MdRRTS"").val(3);
    $(""#LaneId"").val(0);
    $(""#sbmt"").show();
    $(""#lblIssueQuantity"").show();
    $(""#lblMdRRTS"").show();
    $(""#lblLaneId"").show();
    $(""#rlsubmit"").show();
    $(""#rlcancel"").show();
});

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

//    $(""#MdIssueQty"").timepicker({
//        timeFormat: 'HH:mm',
//        interval: 60,
//        minTime: '10:00', // 10:00am
//        maxTime: '3:00pm',
//        defaultTime: '11', // 11:00am
//        startTime: '8:00', // 8:00am
//        dynamic: false,
//        dropdown: true,
//        scrollbar: true,
//        change: function (time) {
//            //any callback function
//        }
//});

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

function CreateIssueQuantity() {
    debugger;

    var MdIssueQtyId = $(""#MdIssueQtyId"").val();
    var issuequantity = $(""#IssueQuantity"").val();
    var MdRRTsId = $(""#MdRRTS"").val();
    var ");
            WriteLiteral("Id = $(\"#LaneId\").val();\r\n\r\n    $(\"#IssueQuantity\").css(\"border-color\", \"\")\r\n    $(\"#btnSaveQuantity\").css(\"border-color\", \"\")\r\n    $(\"#MU_No\").css(\"border-color\",\"\")\r\n    $(\"#btnSave\").css(\"border-color\",\"\")\r\n    $(\"#MU_No\").css(\"border-color\", \"\")\r\n    $(\"#btnSaveQuantity\").css(\"border-color\", \"\")\r\n\r\n\r\n\r\n\r\nif (MdIssueQtyId == 0) {\r\n\r\n\r\n    $(\"#MdIssueQtyId\").css(\"border-color\", \"Red\");\r\n\r\n   \r\n\r\n\r\n    Page.notification(\"not-success\", \'Please Enter Mode of Issue Quantity\');\r\n\r\n        return false;\r\n}\r\n\r\nelse if (issuequantity == \"\") {\r\n\r\n    $(\"#IssueQuantity\").css(\"border-color\", \"Red\");\r\n\r\n\r\n\r\n\r\n    Page.notification(\"not-success\", \'Please Enter Issue Quantity\');\r\n\r\n        return false;\r\n    }\r\n\r\nelse if (MdRRTsId == 0) {\r\n\r\n    $(\"#MdRRTS\").css(\"border-color\", \"Red\");\r\n\r\n        \r\n\r\n\r\n        Page.notification(\"not-success\", \'Please Enter RRTS\');\r\n\r\n        return false;\r\n\r\n}\r\n\r\nelse if (! ");
            WriteLiteral(@"Id)

{
    $(""#LaneId"").css(""border-color"", ""Red"");

    Page.notification(""not-success"", 'Please Enter Lane');

        return false;

}
    var userDetails = {
        MdIssueQtyId: MdIssueQtyId,
        IssueQuantity: issuequantity,
        MdRRTS: MdRRTsId,
        LaneId: ");
            WriteLiteral("Id\r\n    }\r\n    console.log(JSON.stringify(userDetails));\r\n\r\n    $.ajax({\r\n        url: \'");
            WriteLiteral(@"',
        type: ""POST"",
        data: { userDetails: userDetails },
        dataType: ""JSON"",
        contentType: 'application/x-www-form-urlencoded; charset=utf-8',
        success: function (data) {
            if (data == ""Issue Quantity Created Successfully."") {
                Page.notification(""success"", data);
                $.ajax({
                    url: '");
            WriteLiteral(@"',
                }).done(function (data) {
                    $(""#divgridIssuequantityView"").html('');
                    // Page.isValidateForm();
                    // Page.isValidateForm();
                    $(""#divgridIssuequantityView"").html(data);
                }).fail(function (xhr, status, error) {
                    console.log(""Error fetching Issue Quantity data: "");
                });
            } else if (data == ""Issue Quantity already exists."") {
                Page.notification(""not-success"", data);
            }
        },
        error: function (xhr, status, error) {
            console.log(""Error saving Issue Quantity: "" + error);
        }
    });
}
function clear() {
            debugger
    $(""#IssueQuantity"").css(""border-color"", """")
    $(""#btnSaveQuantity"").css(""border-color"", """")
    $(""#MdIssueQty"").val("""")
    $(""#MdRRTS"").val("""")
    $(""#LaneId"").val("""")
    $(""#RequestedQty"").val("""")
    $(""#ScheduledQty"").val("""")
    $(""#IssueQuantity"").val("""")
    $(""#DriverName"").val("""")
    $(""#DriverMobNo"").val("""")
    $(""#ddlDriver"").val("""")
    $(""#DepartureTime"").val("""")
    $(""#tm_No"").val("""")
    $(""#MU_No"").val("""")
    $(""#MdIssueQtyId"").val(2);
    $(""#MdRRTS"").val(3);
    $(""#LaneId"").val(0);
        $(""#sbmt"").show();
        $(""#lblIssueQuantity"").show();
        $(""#lblMdRRTS"").show();
        $(""#lblLaneId"").show();
        $(""#rlsubmit"").show();
        $(""#rlcancel"").show();
}
</script>");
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
